using System.Xml;
using System.Web.UI;
using System.Collections;

using DataInterfaces.Data;
using DataInterfaces.Enums;
using DataInterfaces.Authentication;

namespace AlsaTro.Components {


   //rozhraní pro akční okno je implementováno na zápis objektů
   public interface spsi_av_elements {
      /// <summary>
      /// tordalor_av_suggestion_field returns null here when created with its parameterless constructor.
      /// </summary>
      spsi_av_elements parent_element { get; }
      /// <summary>
      /// tordalor_av_suggestion_field always returns true here.
      /// </summary>
      bool control_for_edit { get; }
      tordalor_av_window_prepared html(string action, bool read_only,string default_tab, string[] visible_tabs, IDataObject row, Hashtable lowered_names, IDatabaseParameters sql_params, IDatabase database);
      void parse_xml(XmlNode element);
   }
}
