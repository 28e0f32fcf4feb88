/*
 * Text input field with server-driven suggestions for an action window. The parent constructor
 * first applies defaults, then parse_xml overrides them from the node's attributes and an onChange
 * child element. When rendered, html writes the input tag, with its readonly and placeholder
 * attributes and its current value. It also writes an init_suggestion_field script call that
 * carries the encrypted, hex-encoded SQL, the key, the row limit, and the optional delay,
 * parameter name and change handler. Name, style, db_column and the other render members it sets
 * are inherited from the base control.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using System.Text;

using DataInterfaces.Data;
using DataInterfaces.Enums;

namespace AlsaTro.Components.action_windows.SuggestionField {
   internal class tordalor_av_suggestion_field : tordalor_av_render_control, spsi_av_elements {
      #region members

      /// <summary>
      /// Stays null when the parameterless constructor is used.
      /// </summary>
      private spsi_av_elements _parent_element = null;

      #endregion

      #region interface_implementation

      public bool control_for_edit {
         get {
            return true;
         }
      }

      /// <summary>
      /// Defaults: editable, not required, and at most 25 suggestion rows unless a maxrows
      /// attribute overrides them.
      /// </summary>
      public tordalor_av_suggestion_field() {
         editable = true;
         required = false;
         max_rows = 25; // vyhaduje se zadana v autocomplete boxu   
      }

      public tordalor_av_suggestion_field(spsi_av_elements parent, XmlNode node)
         : this() {
         _parent_element = parent;

         parse_xml(node);
      }

      #endregion

      #region my_property

      public spsi_av_elements parent_element {
         get { return _parent_element; }
      }

      public bool editable { get; set; }
      public bool required { get; set; }
      public string css_error { get; set; }
      public string placeholder { get; set; }

      public string sql { get; set; }
      public int max_rows { get; set; }
      /// <summary>
      /// The list geometry is filled from the listwidth, listoffsettop, listloffsetleft and
      /// listheight attributes.
      /// </summary>
      public int list_width {get;set;}
      public int list_top_offset {get;set;}
      public int list_left_offset {get;set;}
      public int list_height {get;set;}
      /// <summary>
      /// Nullable, so the script gets a delay option only when the delay attribute was present.
      /// </summary>
      public int? delay{get;set;}
      public string param_name{get;set;}
      public string on_change { get; set; }
      #endregion

      /// <summary>
      /// Adds readonly when the field is not editable or the whole window is read only. A
      /// placeholder from the language title wins over the configured one. For example, editable
      /// with no title placeholder and placeholder "Hledat" gives ` placeholder="Hledat"`.
      /// </summary>
      public string get_additional_attributes(string lang, bool window_read_only) {
         string result = (!editable || window_read_only) ? " readonly=\"true\"" : "";
         lang_item title = lang_settings.get_title(lang, lang_id);
         if (title != null && !String.IsNullOrEmpty(title.placeholder)) result += String.Format(" placeholder=\"{0}\"", ObjConvertor.JSSafetyStringLB(title.placeholder));
         else if (!String.IsNullOrEmpty(placeholder)) result += String.Format(" placeholder=\"{0}\"",  ObjConvertor.JSSafetyStringLB(placeholder));
         return result;
      }

      #region function for viewing
      /// <summary>
      /// The language is taken from sql_params and then used both for the attribute lookup and for
      /// formatting the row's value into the input.
      /// </summary>
      public tordalor_av_window_prepared html(string action, bool read_only, string default_tab, string[] visible_tabs, IDataObject row, Hashtable lowered_names, IDatabaseParameters sql_params, IDatabase database) {
         string lang = Auxiliary.get_language(sql_params);
         StringBuilder script = new StringBuilder();
         StringBuilder input = new StringBuilder();
         // standardní zobrazení = input type="text"
         input.AppendFormat("<input autocomplete=\"off\" type=\"text\"{0}{1} value=\"{2}\"",
            get_attributes_html(lang),
            get_additional_attributes(lang, read_only),
            get_db_value(row, lowered_names, sql_params, lang)
            );
         //script zapínající suggesce
         script.Append("init_suggestion_field({");
         // The configured sql is written encrypted with its public key, as get_sql_list reads it
         // back, next to the field name and the row limit.
         string private_key = Auxiliary.RijndaelPrivateKey();
         string public_key = Auxiliary.RijndaelKey(private_key);
         // An empty sql is written as sql:'' with no encryption. Otherwise the SQL bytes are
         // written as hex next to the key, so the client can send them back.
         script.AppendFormat("element:'{0}', sql:'{1}', publicKey:'{2}', maxRows:{3}", name, String.IsNullOrEmpty(sql) ? "" : Auxiliary.byteToHex(Auxiliary.EncryptStringToBytes(sql, public_key, private_key)), public_key, max_rows);
         if(delay.HasValue) script.AppendFormat(", delay: {0}",delay.GetValueOrDefault());
         if(!String.IsNullOrEmpty(param_name)) script.AppendFormat(", paramName: '{0}'",param_name);
         // Inserted without quotes, so on_change must be a JavaScript expression such as a
         // function, unlike paramName, which is quoted as a string.
         if (!String.IsNullOrEmpty(on_change)) script.AppendFormat(", onchange: {0}", on_change);
         script.Append("});");
         return new tordalor_av_window_prepared(input.ToString(), this, script.ToString());
      }




      #endregion

      #region parsing

      /// <summary>
      /// Attribute names are lowercased, so matching ignores case, and unknown attributes are
      /// ignored. XmlConvert throws on bad integer or boolean text; it accepts "true", "false", "1"
      /// and "0".
      /// </summary>
      public void parse_xml(XmlNode suggestion) {
         // Attributes is null for non-element nodes, which is why it is checked first.
         if (suggestion.Attributes != null) foreach (XmlAttribute suggestion_attributtes in suggestion.Attributes) {
               switch (suggestion_attributtes.Name.ToLower()) {
                  case "sql":
                     sql = suggestion_attributtes.Value;
                     break;
                  case "maxrows":
                     max_rows = XmlConvert.ToInt32(suggestion_attributtes.Value);
                     break;
                  case "delay":
                     delay = XmlConvert.ToInt32(suggestion_attributtes.Value);
                     break;
                  case "paramname":
                     param_name = suggestion_attributtes.Value;
                     break;

                   case "listwidth":
                      list_width = XmlConvert.ToInt32(suggestion_attributtes.Value);
                      break;

                   case "listoffsettop":
                      list_top_offset = XmlConvert.ToInt32(suggestion_attributtes.Value);
                      break;

                   case "listloffsetleft":
                      list_left_offset = XmlConvert.ToInt32(suggestion_attributtes.Value);
                      break;

                   case "listheight":
                      list_height = XmlConvert.ToInt32(suggestion_attributtes.Value);
                      break;


                  case "langid":
                     lang_id = suggestion_attributtes.Value;
                     break;
                  case "name":
                     name = suggestion_attributtes.Value;
                     break;
                  case "style":
                     style = suggestion_attributtes.Value;
                     break;
                  case "dbcolumn":
                     db_column = suggestion_attributtes.Value;
                     break;
                  case "css":
                     css = suggestion_attributtes.Value;
                     break;
                  case "valuetype":
                     DataValueType parsed_type;
                     // An unrecognized valuetype leaves the current value_type unchanged;
                     // Enum.TryParse here matches case-sensitively.
                     value_type = Enum.TryParse<DataValueType>(suggestion_attributtes.Value, out parsed_type) ? parsed_type : value_type;
                     break;
                  case "valuemaxlength":
                     max_length = XmlConvert.ToInt32(suggestion_attributtes.Value);
                     break;
                  case "placeholder":
                     placeholder = suggestion_attributtes.Value;
                     break;
                  case "editable":
                     editable = XmlConvert.ToBoolean(suggestion_attributtes.Value);
                     break;
                  case "required":
                     required = XmlConvert.ToBoolean(suggestion_attributtes.Value);
                     break;
                  case "requiredmessage":
                     required_text = suggestion_attributtes.Value;
                     break;
                  case "csserror":
                     css_error = suggestion_attributtes.Value;
                     break;
                  case "onchange":
                     on_change = suggestion_attributtes.Value;
                     break;
                  default:
                     break;
               }
            }
         // Children are read after the attributes, so an onChange element's CDATA replaces an
         // onchange attribute; this element name is matched case-sensitively.
         for (XmlNode child = suggestion.FirstChild; child != null; child = child.NextSibling) {
            switch (child.NodeType) {
               case XmlNodeType.Element:
                  switch (child.Name) {
                     case "onChange":
                        on_change = Auxiliary.get_cdata_section(child);
                        break;
                  }
                  break;
            }
         }
      }
      #endregion
   }
}
