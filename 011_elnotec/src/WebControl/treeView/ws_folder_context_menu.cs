/*
 * Reads a table context menu from XML and renders it as a script snippet that hooks the context
 * menu of the first table inside tbl_div_body. The menu collects one ws_folder_context_menu_item
 * per item element, each reading its own attributes and nested children, and GetJson renders an
 * item as a script object literal. get_contextmenu_function joins those literals into the items
 * array, computes a width from the titles and returns a handler that shows the menu, or, with no
 * items, one that only blocks the browser's menu.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using DataInterfaces.Folders;

namespace WebControl.treeView
{
    /// <summary>
    /// Contextmenu pro tabulku.
    /// </summary>
    public class ws_folder_context_menu: IFolderContextMenu
    {
        private List<IFolderContextMenuItem> _items;
        public List<IFolderContextMenuItem> items
        {
            get
            {
                return _items;
            }
            set
            {
                _items = value;
            }
        }

        public ws_folder_context_menu()
        {
            _items=new List<IFolderContextMenuItem>();
        }

        public ws_folder_context_menu(XmlNode menu)
            : this()
        {
            for (var node = menu.FirstChild; node != null; node = node.NextSibling)
            {
                if (node.NodeType == XmlNodeType.Element)
                {
                    switch ((node.Name ?? "").ToLower())
                    {
                        case "item":
                            items.Add(new ws_folder_context_menu_item(node));
                            break;
                        default:
                            continue;
                    }
                }
            }
        }

        public string get_contextmenu_function()
        {
            string items_str = "";
            List<string> arr_titles = new List<string>();
            // The cast in foreach requires every entry to be a ws_folder_context_menu_item; any
            // other IFolderContextMenuItem in items throws InvalidCastException.
            foreach (ws_folder_context_menu_item item in items)
            {
                arr_titles.Add(item.title);
                // A comma goes before every literal except the first, giving a valid array body.
                items_str += (items_str != "" ? "," : "") + item.GetJson();
            }
            // The width is the column-width helper's result for the top-level titles plus 20; e.g.
            // a helper result of 180 gives 200.
            var width = elnotec.common_classes.setting.ws_folder_table_column.get_column_width(
                DataInterfaces.Enums.DataColumnType.text,
                new elnotec.common_classes.windows.tordalor_table_font_definition(),350,arr_titles.ToArray())+20;
            if (items_str != "")
            {


                // The handler replaces the context menu of the first table in tbl_div_body. It
                // shows the menu only while top.global_settings.review_table.selected is defined,
                // and returning false suppresses the browser's own menu either way.
                items_str = "var el = document.getElementById('tbl_div_body');var tbls = el.getElementsByTagName('TABLE');" +
                    "if (tbls!=undefined)tbls[0].oncontextmenu=function(evt){" +
                    "if(top.global_settings.review_table.selected!=undefined)show_context_menu({by_mouse:true,event:evt, name:'cm_body',parent_element:'tbl_div_body'" +
                    string.Format(",width:{0},items:[{1}]",width, items_str) + "});return false;}";
                return items_str;
            }
            else
                return "var el = document.getElementById('tbl_div_body'), tbls = el.getElementsByTagName('TABLE');if (tbls!=undefined)tbls[0].oncontextmenu=function(evt){return false;}";
        }
    }

    /// <summary>
    /// Polozka contextmenu pro tabulku.
    /// </summary>
    public class ws_folder_context_menu_item: IFolderContextMenuItem
    {

        private string _name;
        private string _title;
        private string _click;
        private bool _empty;
        private string _icon;
        public string name
        {
            get
            {
                return _name;
            }
            set
            {
                _name = value;
            }
        }
        public string title
        {
            get
            {
                return _title;
            }
            set
            {
                _title = value;
            }
        }
        public string click
        {
            get
            {
                return _click;
            }
            set
            {
                _click = value;
            }
        }
        public bool empty
        {
            get
            {
                return _empty;
            }
            set
            {
                _empty = value;
            }
        }
        public string icon
        {
            get
            {
                return _icon;
            }
            set
            {
                _icon = value;
            }
        }

        public List<IFolderContextMenuItem> items
        {
            get
            {
                return _items;
            }
            set
            {
                _items = value;
            }
        }
        /// <summary>
        /// Initialised at declaration so the XML constructor can add nested items right away.
        /// </summary>
        private List<IFolderContextMenuItem> _items = new List<IFolderContextMenuItem>();

        public ws_folder_context_menu_item()
        {

        }
        /// <summary>
        /// Attribute names are matched case-insensitively. Every child node, whatever its type,
        /// becomes a nested item; GetJson does not output nested items.
        /// </summary>
        public ws_folder_context_menu_item(XmlNode item)
            : this()
        {

            if (item.Attributes != null)
            {
                foreach (XmlAttribute atr in item.Attributes)
                    switch (atr.Name.ToLower())
                    {
                        case "name":
                            name = atr.Value;
                            break;
                        case "title":
                            title = atr.Value;
                            break;
                        case "onclick":
                            click = atr.Value;
                            break;
                        case "empty":
                            // XmlConvert.ToBoolean throws on text other than true, false, 1 or 0,
                            // and nothing here catches it.
                            empty=XmlConvert.ToBoolean(atr.Value);
                            break;
                        case "icon":
                            icon=atr.Value;
                            break;
                        default:
                            break;
                    }

            }
            for (var node = item.FirstChild; node != null; node = node.NextSibling)
            {
                items.Add(new ws_folder_context_menu_item(node));
            }
        }

        /// <summary>
        /// An empty item becomes a separator literal. Otherwise name is always written with
        /// enabled:true, and title, onclick and icon only when non-empty. Example: name del, title
        /// Delete and onclick remove() give {name:'del',enabled:true, title:'Delete',
        /// onclick:"remove()"}.
        /// </summary>
        public string GetJson()
        {
            if (empty)
                return "{empty:true}";
            else
            {
                var item_str = string.Format("{{name:'{0}',enabled:true", ObjConvertor.JSSafetyStringLB(name));
                if (!string.IsNullOrEmpty(title))
                    item_str += string.Format(", title:'{0}'", ObjConvertor.JSSafetyStringLB(title));
                if (!string.IsNullOrEmpty(click))
                    item_str += string.Format(", onclick:\"{0}\"", click.Replace("'","'").Replace("\"","\\\""));
                if (!string.IsNullOrEmpty(icon))
                    item_str += string.Format(", icon:'{0}'", icon);
                return item_str + "}";
            }
        }
    }

}
