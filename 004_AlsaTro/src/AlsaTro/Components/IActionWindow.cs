using System;
using System.Collections.Generic;
using System.Xml;

using DataInterfaces.Data;

namespace AlsaTro.Components {
   // ActionWindow sjednocuje rozhraní všech actionWindow pro práci s fimi
   public interface IActionWindow {
      string name { get; set; }
      string tag { get; }
      bool used_in_actions { get; }
      /// <summary>
      /// select and action choose which data and which mode the window is prepared for.
      /// </summary>
      tordalor_av_window_prepared prepare(string default_tab, IDatabaseParameters sql_params, string select, string action, string[] visible_tabs, IDatabase database);
      /// <summary>
      /// Called on a prototype; it returns a new window parsed from the node.
      /// </summary>
      IActionWindow CreateObject(XmlNode node, IWindowComponent[] components);
   }
}
