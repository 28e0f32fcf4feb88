/*
 * Holds a list of named keys, each with a string array of values and a list of aliases, read from
 * an XML fragment. The XML constructor turns every child element into a choosen_id. Callers later
 * attach aliases with AddKeyAlias, so that key_ids, FindKey and FindIndexes can resolve either a
 * key name or one of its aliases, ignoring case. Clone copies every entry together with its values
 * and aliases, so the copy can gain aliases without changing the original.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using AlsaTro.Resouces;

namespace elnotec.common_classes.setting {
  public class choosen_ids : ICloneable, DataInterfaces.Folders.IChoosenIds {

    private List<DataInterfaces.Folders.IChoosenId> id_list = new List<DataInterfaces.Folders.IChoosenId>();

    public int length { get { return id_list.Count; } }

    public choosen_ids() { }

    /// <summary>
    /// Wraps the fragment in a data root so that several sibling elements parse as one document.
    /// Each child's name becomes the key, and the string GFResources.GetCdataSection returns for it
    /// is split on commas, so "1,3" gives the values "1" and "3".
    /// </summary>
    public choosen_ids(String xml) {
      XmlDocument xd = new XmlDocument();
      xd.LoadXml("<?xml version=\"1.0\" encoding=\"utf-8\"?><data>" + xml + "</data>");
      XmlNode node = xd["data"].FirstChild;
      while (null != node) {
        String[] values = GFResources.GetCdataSection(node).Split(new char[] { ',' });
        id_list.Add(new choosen_id(node.Name, values));
        node = node.NextSibling;
      }
    }

    public String[] key_ids(String key_name) {
      // Matches the entry name or any of its aliases, ignoring case. The returned array is the one
      // stored in the entry, not a copy, and a missing key gives an empty array.
      DataInterfaces.Folders.IChoosenId id = id_list.Find(x => (x.name.Equals(key_name, StringComparison.CurrentCultureIgnoreCase) || x.alias_list.Exists(b => b.Equals(key_name, StringComparison.CurrentCultureIgnoreCase))));
      if (null != id)
        return id.values;
      return new String[0];
    }

    public DataInterfaces.Folders.IChoosenId this[int index] {
      get {
        try {
          // An out-of-range index yields null rather than an exception.
          if (index >= 0 && index < id_list.Count) {
            return id_list[index];
          }
          return null;
        } catch {
        }
        return null;
      }
    }

    public void AddKeyAlias(String key_name, String alias) {
      DataInterfaces.Folders.IChoosenId id = id_list.Find(x => x.name.Equals(key_name, StringComparison.CurrentCultureIgnoreCase));
      if (null != id && !id.alias_list.Exists(x => x.Equals(alias, StringComparison.CurrentCultureIgnoreCase)))
        id.alias_list.Add(alias);
    }

    public Object Clone() {
      choosen_ids ret = new choosen_ids();
      // Entries come only from the XML constructor or from this method, so each one is a
      // choosen_id and the ICloneable cast holds.
      id_list.ForEach(x => ret.id_list.Add(((ICloneable)x).Clone() as DataInterfaces.Folders.IChoosenId));
      return ret;
    }

    public int[] FindIndexes(String[] names) {
      int[] ret = new int[id_list.Count];
      try {
        for (int i = 0; i < id_list.Count; i++) {
          DataInterfaces.Folders.IChoosenId _id = id_list[i];
          // Each result slot gets the position in names of the first name equal to this entry's
          // name or one of its aliases, or -1 if there is none. For entries status and type with
          // names TYPE and x, the result is -1, 0; entries not reached when an exception stops the
          // loop keep 0.
          int idx = Array.FindIndex(names, x => x.Equals(_id.name, StringComparison.CurrentCultureIgnoreCase) || _id.alias_list.Exists(_a => _a.Equals(x, StringComparison.CurrentCultureIgnoreCase)));
          ret[i] = idx;
        }
      } catch {
      }
      return ret;
    }

    public DataInterfaces.Folders.IChoosenId FindKey(String name) {
      return id_list.Find(id => (!String.IsNullOrEmpty(name) && name.Equals(id.name, StringComparison.CurrentCultureIgnoreCase) || id.alias_list.Exists(_a => _a.Equals(name, StringComparison.CurrentCultureIgnoreCase))));
    }
  }
  public class choosen_id : DataInterfaces.Folders.IChoosenId, ICloneable {
    private String _name; private List<String> _alias_list = new List<String>();
    private String[] _values = new String[0];

    public choosen_id(String name, String[] data) {
      this.name = name;
      this.values = data;
    }
    public String name { get { return _name; } set { _name = value; } }

    public List<String> alias_list { get { return _alias_list; } set { _alias_list = value; } }

    public String[] values { get { return _values; } set { _values = value; } }

    public Object Clone() {
      String[] _values = new String[values.Length];
      Array.Copy(values, _values, _values.Length);
      choosen_id ret = new choosen_id(name, _values);
      alias_list.ForEach(x => ret.alias_list.Add(x));
      return ret;
    }
  }
}
