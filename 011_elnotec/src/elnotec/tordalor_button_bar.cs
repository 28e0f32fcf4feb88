using System;
using System.Collections;
using System.Web.UI;
using System.Web.UI.WebControls;
using elnotec.common_classes;
using elnotec.common_classes.setting;
using DataInterfaces.Folders;
using AlsaTro.Authentication;

namespace elnotec
{
    /// <summary>
    /// Toolbar s jednotlivými tlačítky odkazy na funkce spisové
    /// </summary>
    public class tordalor_button_bar : System.Web.UI.WebControls.WebControl
    {
        private ws_user_role _selected_role;
        private Hashtable _variables; 
        private string _language;
        private string _css;


        /// <summary>
        /// Nastavuje, sada tlačítek (ws_folder_button), která se budou zobrazovat
        /// </summary>
        public ws_user_role selected_role
        {
            get { return _selected_role; }
            set { _selected_role = value; }
        }

        /// <summary>
        /// Nastavuje zda se mají zobrazit nebo schovat některá tlačítka
        /// </summary>
        public Hashtable variables
        {
            get { return _variables; }
            set { _variables = value; }
        }

        /// <summary>
        /// Řeč, ve které se mají zobrazovat texty u tlačítek
        /// </summary>
        public string language
        {
            get { return _language; }
            set { _language = value; }
        }

        /// <summary>
        /// Název CSS, kterým bude stylováno toolbar
        /// </summary>
        public string css
        {
            get { return _css; }
            set { _css = value; }
        }

        private string get_css_html
        {
            get { return string.IsNullOrEmpty(_css) ? "" : string.Format(" class=\"{0}\"", _css); }
        }

        /// <summary>
        /// Render the contents of the WebControl into the HtmlTextWriter
        /// </summary>
        /// <param name="writer"></param>
        protected override void Render(HtmlTextWriter writer)
        {
            // The outer table carries the control ID so script can find it; the empty left cell
            // with id dynamic_button_cell_td is filled on the client, and empty-cells:show keeps
            // it laid out while empty.
            string ret = string.Format("<table{0} id=\"{1}\" style=\"empty-cells:show;\">",get_css_html,this.ID);
            ret += "<tr>";
            ret += "<td id=\"dynamic_button_cell_td\"></td>";
            ret += "<td align=\"right\">";
            if (this._selected_role != null)
            {
                if (_selected_role.buttons != null)
                {
                    foreach (ws_folder_button but in _selected_role.buttons)
                    {
                        // A button with a variable_name is shown only when the page value under
                        // the lower-cased name matches variable_value, ignoring case; so variables
                        // must be keyed in lower case. With no variables table every button is
                        // shown.
                        if (this.variables != null && !string.IsNullOrEmpty(but.variable_name))
                        {
                            // A missing key yields null, which ObjConvertor turns into a string
                            // that is then compared, so an absent value hides the button unless
                            // variable_value matches that string.
                            ObjConvertor value = new ObjConvertor(this.variables[but.variable_name.ToLower()]);
                            if (value.asString.Equals(but.variable_value, StringComparison.InvariantCultureIgnoreCase))
                                ret += but.get_html(_language);
                        }
                        else
                            ret += but.get_html(_language);
                    }
                }
            }
            ret += "</td>";
            ret += "</tr>";
            ret += "</table>";

            // The whole table is written in one piece, so the control's own tag, style and
            // attributes are never rendered.
            writer.Write(ret);
        }
    }
}
