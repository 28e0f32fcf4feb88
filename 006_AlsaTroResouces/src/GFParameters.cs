/*
 * Holds a collection of database parameters in a list, with name lookups that ignore case.
 * AddParameter appends a parameter unless the same name, in exact case, is already present. The
 * CollectParameter overloads instead add a missing parameter or update an existing one in place.
 * GetSelectedCollection builds a subset that shares the same parameter objects, while Clone
 * deep-copies each parameter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DataInterfaces.Data;
using DataInterfaces.Enums;

namespace AlsaTro.Resouces
{
    public class GFParameters : IDatabaseParameters, ICloneable
    {
        #region IDatabaseParameters Members

        List<IDatabaseParameter> _list;
        /// <summary>
        /// Each read returns a new array, so every lookup that goes through list copies the
        /// collection, and changes to the array do not affect it. The parameter objects themselves
        /// are shared.
        /// </summary>
        public IDatabaseParameter[] list { get { return _list.ToArray(); } }

        public IDatabaseParameter GetParameter(string name)
        {
            // Returns the first match in insertion order, or null when no name matches.
            return Array.Find(list, x => x.name.Equals(name, StringComparison.CurrentCultureIgnoreCase));
        }

        public void AddParameter(IDatabaseParameter param)
        {
            // This check compares names case-sensitively, while GetParameter ignores case, so "Id"
            // and "ID" can both be stored and GetParameter returns the one added first.
            if (_list.Exists(x => x.name == param.name))
            {
                return;
            }
            _list.Add(param);
        }

        public void AddParameter(string name, DataValueType type, object value)
        {
            AddParameter(new DataInterfaces.Implementations.DatabaseParameter(name, type, value));
        }

        /// <summary>
        /// Replaces only the value of an existing parameter and keeps its type.
        /// </summary>
        public void CollectParameter(string name, object value)
        {
            CollectParameter(new DataInterfaces.Implementations.DatabaseParameter(name, value), false, true);
        }

        public void CollectParameter(string name, DataValueType type, object value, bool replaceType, bool replaceValue)
        {
            CollectParameter(new DataInterfaces.Implementations.DatabaseParameter(name, type, value), replaceType, replaceValue);
        }
        #endregion

        public GFParameters()
        {
            _list = new List<IDatabaseParameter>();
        }

        /// <summary>
        /// Copies the given references without the duplicate check that AddParameter makes.
        /// </summary>
        public GFParameters(List<IDatabaseParameter> parameters): this()
        {
            _list.AddRange(parameters);
        }

        /// <summary>
        /// Adds the parameter when it is missing. Otherwise it overwrites the value and type only
        /// when replace is true and either the types match or the string values differ. For
        /// example, an existing text "5" meeting an int32 "5" has a different type and the same
        /// string, so nothing changes.
        /// </summary>
        public void CollectParameter(IDatabaseParameter parameter, bool replace)
        {
            IDatabaseParameter parm = GetParameter(parameter.name);
            if (parm == null)
            {
                AddParameter(parameter);
                return;
            }
            if (parm.name.Equals(parameter.name, StringComparison.CurrentCultureIgnoreCase))
                if (((parm.type == parameter.type) || (parm.StringValue(false) != parameter.StringValue(false))) && (replace))
                {
                    parm.value = parameter.value;
                    parm.type = parameter.type;
                }
        }

        /// <summary>
        /// The type and the value are replaced independently. Because the stored object is mutated
        /// in place, anyone holding it sees the change.
        /// </summary>
        public void CollectParameter(IDatabaseParameter parameter, bool replaceType, bool replaceValue)
        {
            IDatabaseParameter parm = GetParameter(parameter.name);
            if (parm == null)
            {
                AddParameter(parameter);
                return;
            }
            if (parm.name.Equals(parameter.name, StringComparison.InvariantCultureIgnoreCase))
            {
                if (replaceValue)
                    parm.value = parameter.value;
                if (replaceType)
                    parm.type = parameter.type;
            }
        }

        public bool ContainsKey(string key)
        {
            return Array.FindIndex(list, x => x.name.Equals(key, StringComparison.InvariantCultureIgnoreCase)) > -1;
        }

        /// <summary>
        /// The result follows the order of the requested names and skips any that are not found. It
        /// shares the same parameter objects, and a name requested twice appears twice.
        /// </summary>
        public IDatabaseParameters GetSelectedCollection(string[] parameters)
        {
            List<IDatabaseParameter> plist = new List<IDatabaseParameter>();

            foreach (string param in parameters)
            {
                IDatabaseParameter p = GetParameter(param);
                if (p != null)
                    plist.Add(p);
            }

            return new GFParameters(plist);
        }

        /// <summary>
        /// Produces text such as "a: 1, b: 2". Any exception while formatting falls back to the
        /// type name.
        /// </summary>
        public override string ToString()
        {
            try
            {
                string t_paras = "";
                foreach (IDatabaseParameter param in list)
                {
                    t_paras += String.Format("{0}{1}: {2}", t_paras != "" ? ", " : "", param.name, param.StringValue(false));
                }
                return t_paras;
            }
            catch
            {
                return base.ToString();
            }
        }



        #region ICloneable Members

        /// <summary>
        /// The copies are added through AddParameter, so entries whose names repeat in exact case
        /// collapse to the first one.
        /// </summary>
        public object Clone()
        {
            GFParameters newCollection = new GFParameters();

            foreach (var par in list)
            {
                newCollection.AddParameter(par.Clone() as IDatabaseParameter);
            }

            return newCollection;
        }

        #endregion
    }
}
