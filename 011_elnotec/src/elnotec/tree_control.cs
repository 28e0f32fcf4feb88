/*
 * Renders a role's folder hierarchy as nested ul/li anchor lists inside a div and registers client
 * script that tracks and highlights the selected folder. Before rendering, the script is built
 * with a selected_node object seeded with the anchor css classes and selected_id, and a
 * make_node_selected function that swaps anchor classes by matching the folder id written in each
 * href. The script also includes a flat map of each folder id to its parent id and expand/collapse
 * handlers for branch buttons. Rendering writes create_node output, whose hrefs call
 * table_row_click with the folder's client_id in exactly the form the script's regular expressions
 * look for. selected_id lives in ViewState, so the highlight survives postbacks.
 */
using System;
using System.Text;
using System.Web.UI;
using System.Web.UI.WebControls;
using elnotec.common_classes.setting;
using System.ComponentModel;
using AlsaTro.Authentication;
using DataInterfaces.Folders;
using DataInterfaces.Data;

namespace elnotec
{
    public class tree_control : System.Web.UI.WebControls.WebControl
    {

        private ws_user_role _user_role;
        private string _root_node_css;
        private IDatabaseParameters _start_parameters;
        private string _lang;
        private string _node_css;
        private string _node_empty_css;
        private string _node_anchor_normal;
        private string _node_anchor_selected;
        private string _row_css_selected;
        private string _selected_css;

        public ws_user_role user_role
        {
            get { return _user_role; }
            set { _user_role = value; }
        }
        /// <summary>
        /// css pro hlavní element uzel stromu
        /// </summary>
        [Category("Folder tree")]
        [Description("Root node in TreeView")]
        public string root_node_css
        {
            get { return _root_node_css; }
            set { _root_node_css = value; }
        }

        /// <summary>
        /// parametry, podle kterých se rozhoduje mají se podpichnout uzly.
        /// </summary>
        [Category("Misc")]
        [Description("Parameters, used for render conditions")]
        public IDatabaseParameters start_parameters
        {
            get { return _start_parameters; }
            set { _start_parameters = value; }
        }

        /// <summary>
        /// Jazyk ve kterém se bude plnit nextLabel
        /// </summary>
        [Description("Language")]
        public string lang
        {
            get { return _lang; }
            set { _lang = value; }
        }


        /// <summary>
        /// Název CSS, pro zobrazení vetve
        /// </summary>
        [Category("Folder tree")]
        [Description("Subnode in TreeView")]
        public string node_css
        {
            get { return _node_css; }
            set { _node_css = value; }
        }

        /// <summary>
        /// Název CSS, pro zobrazení "uzlu" stromu
        /// </summary>
        [Category("Folder tree")]
        [Description("Empty node in TreeView")]
        public string node_empty_css
        {
            get { return _node_empty_css; }
            set { _node_empty_css = value; }
        }

        /// <summary>
        /// Název CSS, pro název odkazu, v klidovém stavu
        /// </summary>
        [Category("Folder tree")]
        [Description("css for anchor in normal node")]
        public string node_anchor_normal
        {
            get { return _node_anchor_normal; }
            set { _node_anchor_normal = value; }
        }

        /// <summary>
        /// Název CSS pro name odkazu, v naeženém stavu
        /// </summary>
        [Category("Folder tree")]
        [Description("css for anchor in selected node")]
        public string node_anchor_selected
        {
            get { return _node_anchor_selected; }
            set { _node_anchor_selected = value; }
        }
        /// <summary>
        /// Walks the folders depth-first and emits 'id':parent pairs separated by commas. For
        /// example, root A with child B gives 'A':null,'B':'A'. Unlike create_node, visibility is
        /// not checked, so every configured folder appears in the map.
        /// </summary>
        private string __get_tree_nodes(IRoleFolder[] folders)
        {
            string ret = "";
            if (folders!=null)
                foreach (IRoleFolder tmp in folders)
                {
                    ret += string.Format("{0}'{1}':{2}",ret!="" ?",":"",tmp.client_id,tmp.prior_folder != null ? string.Format("'{0}'", tmp.prior_folder.client_id) : "null");
                    if (tmp.has_childs) ret += string.Format("{0}{1}", ret!="" ?",":"",__get_tree_nodes(tmp.folders));
                }
            return ret;
        }
        /// <summary>
        /// The block is keyed by the control type's full name, so only the first tree_control on a
        /// page registers its script. Its selected_node therefore refers to that instance's
        /// ClientID.
        /// </summary>
        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            Type t = this.GetType();
            StringBuilder script = new StringBuilder("");
            // Doubled braces produce literal braces in the format string. value becomes the quoted
            // selected_id, or undefined when nothing is selected.
            script.AppendFormat("var selected_node={{parent:'{4}',css_n:'{0}', css_s:'{1}',css:'{3}',value:{2}}};\r\n",node_anchor_normal,node_anchor_selected,string.IsNullOrEmpty(selected_id) ? "undefined" : string.Format("'{0}'",selected_id),selected_css,this.ClientID);
            // An empty id is treated as undefined. Nothing happens when the id is already
            // selected; otherwise the previous id and css are saved in last_value and last_css so
            // the old anchor can be restored.
            script.Append("function make_node_selected(a){\r\nif (a=='') a= undefined;if (selected_node.value!=a){if (selected_node.value!=undefined){selected_node.last_value=selected_node.value;selected_node.last_css=selected_node.css;}selected_node.value = a;");
            // Looks up the tree element; after the anchors are updated, the selection and css are
            // stored in a hidden field named ClientID plus _sv through setValue.
            script.AppendFormat("\r\nvar dtr= document.getElementById('{0}');", this.ClientID);
            script.AppendLine("var alst = dtr.getElementsByTagName('a');for(var i = 0; i<alst.length;i++){var anc=alst[i];var hr = anc.href;if (hr){");
            // Both expressions look for ('id') inside an href, which is the form get_href_string
            // writes, for example javascript:row_click('F7');.
            script.AppendLine("var rxl = new RegExp('\\(\\''+selected_node.last_value+'\\'\\)', 'g'), rxa = new RegExp('\\(\\''+selected_node.value+'\\'\\)', 'g');");
            // The previously selected anchor gets the normal class plus its saved css. The new
            // anchor's second class word, the folder css written by create_node, is saved before
            // the selected class is applied. This depends on anchors having the class order "state
            // foldercss".
            script.AppendLine("if((selected_node.last_value!=undefined)&&(rxl.test(hr))){ anc.className=selected_node.css_n+' '+selected_node.last_css; }");
            script.AppendLine("else if (rxa.test(hr)){var css_spl = anc.className.split(' ');selected_node.css=css_spl[1];anc.className=selected_node.css_s+' '+selected_node.css;}}");
            script.AppendLine("anc=hr=null;}setValue('" + this.ClientID + "_sv',(selected_node.value==undefined?'':selected_node.value)+';'+(selected_node.css||''));dtr=alst=null;}}");
            // Sets the id-to-parent map built by __get_tree_nodes on the top window's
            // selected_node; with no role it is an empty object.
            script.AppendFormat("top.selected_node.tree={{{0}}};",__get_tree_nodes(_user_role != null ? _user_role.folders : null));
            // el is the button inside the anchor, so el.parentNode.parentNode is the li. Only the
            // first nested ul is hidden, and the button is switched to act as an expander.
            script.AppendLine("function BranchCollapse(el){ " +
                                    "\tvar li = el.parentNode.parentNode; " +
                                    "\tvar uls = li.getElementsByTagName('ul'); "+
                                    "\tif(uls.length>0){ " +
                                    "\tuls[0].style.display='none'; " +
                                    "\t} " +
                                    "\tel.className='collapsed';");
            script.AppendFormat("el.title='{0}';", Vyjadrovani.WebControl.Auxiliary.langTitle(lang, "sys_tree_expand_branch", "Rozbalit sekci..."));
            script.Append("el.onclick=function(e){BranchExpand(this);};}");
            script.AppendLine("function BranchExpand(el){var li = el.parentNode.parentNode; " +
                                    "\tvar uls = li.getElementsByTagName('ul'); " +
                                    "\tif(uls.length>0){ " +
                                    "\tuls[0].style.display='block'; " +
                                    "\t} " +
                                    "\tel.className='expanded';");
            script.AppendFormat("el.title='{0}';", Vyjadrovani.WebControl.Auxiliary.langTitle(lang, "sys_tree_collapse_branch", "Sbalit sekci..."));
            script.Append("el.onclick=function(e){BranchCollapse(this);};}");
            if (!this.Page.ClientScript.IsClientScriptBlockRegistered(t,t.FullName))
                    Page.ClientScript.RegisterClientScriptBlock(t, t.FullName, script.ToString(), true);
        }

        #region - table_row -

        /// <summary>
        /// Used by the design-mode preview in RenderContents as the sample table's class.
        /// </summary>
        private string _table_node_css= "node_table";

        /// <summary>
        /// Název CSS pro vybranou položku
        /// </summary>
        [Category("Table row")]
        [Description("Název CSS pro vybranou položku")]
        public string row_css_selected
        {
            get { return _row_css_selected; }
            set { _row_css_selected = value; }
        }

        /// <summary>
        /// Název css tabulky, ve které se nalézá seznam položek této funkce
        /// </summary>
        [Category("Table row")]
        [DefaultValue("")]
        [Description("Název CSS table obsahující strukturu menu")]
        public string table_node_css
        {
            get { return _table_node_css; }
            set { _table_node_css = value; }
        }


        /// <summary>
        /// Name of the client function that each folder anchor calls with its client_id; it
        /// defaults to row_click.
        /// </summary>
        private string _table_row_click = "row_click";

        /// <summary>
        /// Funkce, která se provede po kliku na jednotlivou položku
        /// </summary>
        [Category("Table row")]
        [DefaultValue("")]
        [Description("Název JS funkce, která se bude spouštět po kliku na \"položku menu\"")]
        public string table_row_click
        {
            get { return _table_row_click; }
            set { _table_row_click = value; }
        }
        #endregion

        /// <summary>
        /// GUID otevřeného adresáře
        /// </summary>
        [Category("Misc")]
        [DefaultValue("client_id vybraného adresáře")]
        public string selected_id
        {
            // Backed by ViewState so the selection survives postbacks. It returns an empty string
            // when unset, which the script turns into undefined. create_node compares it with
            // folder.client_id to pick the selected anchor class.
            get {
                if (ViewState["tree_sn"] != null)
                {
                    String str = (String)ViewState["tree_sn"];
                    return ((str == null) ? String.Empty : str);
                }
                return string.Empty;
            }
            set 
            {
                ViewState["tree_sn"] = value; 
            }
        }

        /// <summary>
        /// CSS pro item otevřeného adresáře
        /// </summary>
        [Category("Misc")]
        [DefaultValue("CSS vybraného adresáře - image")]
        public string selected_css
        {
            get { return _selected_css; }
            set { _selected_css = value; }
        }

        // css pro tlačítka v aktivním adresáři
        private string _button_css;

        [Category("Buttons")]
        [DefaultValue("")]
        public string button_css
        {
            get { return _button_css; }
            set { _button_css = value; }
        }

        // css pro tlačítka v aktivním adresáři, které je v aktuální TAB a na které se kliklo
        private string _button_css_selected;

        [Category("Buttons")]
        [DefaultValue("")]
        public string button_css_selected
        {
            get { return _button_css_selected; }
            set { _button_css_selected = value; }
        }

        // css pro tlačítka v aktivním adresáři - element
        private string _button_image_css;

        [Category("Buttons")]
        [DefaultValue("")]
        public string button_image_css
        {
            get { return _button_image_css; }
            set { _button_image_css = value; }
        }

        private string _show_shield_function;

        /// <summary>
        /// Funkce spouštěná po té co se provede click na tlačítko změny funkce
        /// </summary>
        [Category("Buttons")]
        [Description("Funkce spouštěná po té co se provede click na tlačítko změny funkce")]
        public string show_shield_function
        {
            get { return _show_shield_function; }
            set { _show_shield_function = value; }
        }

        /// <summary>
        /// With Div as the tag key, WebControl renders a div wrapper carrying the attributes below,
        /// and RenderContents fills it.
        /// </summary>
        protected override HtmlTextWriterTag TagKey
        {
            get
            {
                return HtmlTextWriterTag.Div;
            }
        }
        /// <summary>
        /// onselectstart returning false stops text selection inside the tree. The base call then
        /// adds the id, class and style attributes.
        /// </summary>
        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            writer.AddAttribute("onselectstart", "return false;");
            writer.AddStyleAttribute(HtmlTextWriterStyle.Position, "relative");
            base.AddAttributesToRender(writer);
        }
        /// <summary>
        /// Design mode shows fixed sample markup instead of real folders. Afterwards the base call
        /// renders any child controls after the tree.
        /// </summary>
        protected override void RenderContents(HtmlTextWriter writer)
        {
            if (this.DesignMode)
            {
                string ret = "<table style=\"table-layout:fixed;width:100%;height:80%;\">";
                ret += "<tr style=\"height:100%\">";
                ret += "<td valign=\"top\">";
                ret += string.Format("<table cellspacing=\"2\" align=\"left\" valign=\"middle\" cellpadding=\"2\" style=\"width:100%;table-layout:fixed;\" class=\"{0}\">",_table_node_css);
                ret += "<col width=\"20\"/><col />";
                ret += "<tr style=\"cursor:pointer;\"><td class=\"node_type_1\"></td><td><b>Větev č. 1</b></td></tr>";
                ret += string.Format("<tr class=\"{0}\" style=\"cursor:pointer;\"><td class=\"node_type_2\"></td><td>Větev č. 2</td></tr>",_row_css_selected);
                ret += "<tr style=\"cursor:pointer;\"><td class=\"node_type_3\"></td><td>Větev č. 3</td></tr>";
                ret += "<tr style=\"cursor:pointer;\"><td class=\"node_type_4\"></td><td>Větev č. 4</td></tr>";
                ret += "</table>";
                ret += "</td>";
                ret += "</tr>";
                ret += "<tr>";
                ret += "<td valign=\"top\">";
                ret += "<div style=\"height:auto;width:100%;\">";
                ret += "<table style=\"width:100%;border-collapse:collapse;table-layout:fixed;\">";
                ret += "<col width=\"40\" />";
                ret += "<col width=\"20\" />";
                ret += "<col />";
                ret += "<tr class=\"push_button_selected\" onclick=\"window.location.href='SpisovaSluzba.aspx?fm_id=101&fce=R';\">";
                ret += "<td></td><td><img src=\"images/transparent.gif\" class=\"button_image role_type_R\" alt=\"\"/></td><td align=\"left\">Referent</td>";
                ret += "</tr>";
                ret += "<tr class=\"push_button\" onclick=\"window.location.href='SpisovaSluzba.aspx?fm_id=101&fce=U';\">";
                ret += "<td></td><td><img src=\"images/transparent.gif\" class=\"button_image role_type_U\" alt=\"\"/></td><td align=\"left\">Univerzál</td>";
                ret += "</tr></table></div>";
                ret += "</td></tr></table>";
                writer.Write(ret);
            }
            else
            {
                writer.Write(create_node(_user_role != null ? _user_role.folders : null));
            }
            base.RenderContents(writer);
        }

        private string get_show_shield_function_atr { get { return string.IsNullOrEmpty(_show_shield_function) ? "" : string.Format("{0}();", show_shield_function); } }

        /// <summary>
        /// Example: with the default click function and client_id "F7", this returns
        /// javascript:row_click('F7');. A folder without client_id gets "#".
        /// </summary>
        private string get_href_string(IRoleFolder folder)
        {
            if (folder.client_id != null)
                return string.Format("javascript:{0}('{1}');", _table_row_click, folder.client_id);
            return "#";
        }
        private string get_click_string(IRoleFolder folder)
        {
            if (folder.client_id != null)
                return string.Format(" onclick=\"javascript:{0}('{1}');\"", _table_row_click, folder.client_id);
            return "";
        }

        private string create_node(IRoleFolder[] folders)
        {
            return create_node(folders, true, false);
        }
        /// <summary>
        /// The expand/collapse button is placed inside the anchor, which is the nesting the Branch
        /// script functions expect. It appears only when ws_setting_roles.collapsible is set, and
        /// its class and handler follow the collapsed flag. Line breaks, tabs and spaces are
        /// trimmed from the ends of the class string.
        /// </summary>
        private string get_anchor_code(string text, string css, string href,bool collapsible,bool collapsed)
        {
            string collapse_button=ws_setting_roles.collapsible ? string.Format("<button class=\"{1}\" type=\"button\" title=\"{0}\" onclick=\"{2}(this)\"></button>", Vyjadrovani.WebControl.Auxiliary.langTitle(lang, "sys_tree_collapse_branch", "Sbalit..."), collapsed?"collapsed":"expanded", collapsed ? "BranchExpand" : "BranchCollapse") : "";
            return string.Format("<a class=\"{0}\" href=\"{1}\">{2}{3}</a>", css.Trim(new char[] { '\n', ' ', '\r', '\t' }), href,text,collapse_button);
        }
        /// <summary>
        /// first selects root_node_css for the top list and node_css for nested lists. A collapsed
        /// list is hidden with display:none. A null folder array renders nothing, while an empty
        /// array renders an empty ul.
        /// </summary>
        private string create_node(IRoleFolder[] folders, bool first,bool collapsed)
        {
            if (folders == null) return "";
            StringBuilder ret = new StringBuilder("");
            ret.AppendFormat("<ul class=\"{0}\"{1}>",first ? root_node_css : node_css,collapsed? " style=\"display:none;\"" : "");
            foreach (IRoleFolder folder in folders)
            {
                // A folder whose condition fails for start_parameters is skipped together with its
                // whole subtree.
                if (!folder.is_folder_visible(start_parameters))
                {
                    continue;
                }
                // Only bold folders that do not show a count are wrapped in <b>; every other
                // folder gets the plain localized title.
                string name = folder.bold ? !folder.show_count ? string.Format("<b>{0}</b>", folder.get_title(lang)) : folder.get_title(lang) : folder.get_title(lang);
                if (folder.has_childs)
                {
                    // Branch class example: selected anchor css "sel" and folder css "docs" give
                    // "sel docs". A null folder css leaves a trailing space, which get_anchor_code
                    // trims. Children start hidden only when the folder is collapsed and
                    // collapsing is enabled globally.
                    string tmp_a = get_anchor_code(name, string.Format("{0} {1}", folder.client_id == selected_id ? node_anchor_selected : node_anchor_normal, folder.css), get_href_string(folder),ws_setting_roles.collapsible,folder.collapsed);
                    ret.AppendFormat("<li>\r\n" +
                                            "{0}\r\n" +
                                            "{1}\r\n" +
                                            "</li>", tmp_a, create_node(folder.folders, false, folder.collapsed && ws_setting_roles.collapsible));
                }
                else
                {
                    // An empty leaf renders a placeholder item with no link, so the script never
                    // selects it.
                    if (folder.empty)
                    {
                        ret.AppendFormat("<li class=\"{0}\">&nbsp;</li>", node_empty_css);
                    }
                    else
                        ret.AppendFormat("<li><a class=\"{3} {0}\" href=\"{1}\">{2}</a></li>",
                            (folder.css ?? "").Trim(new char[] { '\n', ' ', '\r', '\t' }),
                            get_href_string(folder),
                            name,
                            folder.client_id == selected_id ? node_anchor_selected : node_anchor_normal);
                }
            }
            ret.Append("</ul>");
            return ret.ToString();
        }
    }
}
