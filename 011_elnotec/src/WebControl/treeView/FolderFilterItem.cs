/*
 * Turns one filter-field definition from an XML element into an HTML table row and small script
 * snippets for a folder's filter form. The constructor copies the element's attributes into
 * private fields, and for a subquery type also the attributes of its first child; generate_html
 * then picks a generate_*_field renderer by type. Each renderer prefills its inputs from the
 * earlier submitted values in used_item and takes its labels from get_lang_item. It returns the
 * markup with a definition snippet that links the ids derived from ClientId to column_name and a
 * field-kind number. default_value builds a database parameter under the same id.
 */
using System;
using System.Linq;
using System.Text;
using System.Web;
using System.Xml;
using DataInterfaces.Folders;
using DataInterfaces;
using DataInterfaces.Data;
using DataInterfaces.Enums;
using DataInterfaces.Implementations;
using AlsaTro.Resouces;

namespace WebControl.treeView
{
    public partial class FolderFilterItem : IFolderFilterItem
    {
        /// <summary>
        /// Fallback label texts from the firsttitle and secondtitle attributes; get_lang_item uses
        /// them only when no localized entry exists for lang_id, and the date field shows the
        /// second one beside its second input.
        /// </summary>
        private string _first_title, _second_title;
        private string _lang_id;
        private int _index;
        /// <summary>
        /// Holds the zero-padded form of index once ctId has been read; it is not rebuilt if index
        /// changes afterwards, so index should be final before any id is generated.
        /// </summary>
        private string _ctId = null;
        private string _column_name;
        /// <summary>
        /// Keeps the enum's default value when the element has no type attribute; generate_html
        /// dispatches on it.
        /// </summary>
        private FolderFilterItemType _type;
        /// <summary>
        /// The three subquery fields are filled only from the first child of an element whose type
        /// attribute is columninsubquery.
        /// </summary>
        private string _subquery_param_name;
        private FolderFilterItemType _subquery_param_type;
        private string _subquery_resource_name;
        /// <summary>
        /// Filled lazily from _subquery_resource_name by subquery_resource unless set directly.
        /// </summary>
        private DataInterfaces.Resource.ISimple _subquery_resource=null;
        private bool _no_diacritics = false;

        /// <summary>
        /// index is assigned before the try block, so ClientId and default_value still work when
        /// attribute parsing fails. Attribute names are matched case-insensitively and unknown
        /// names are ignored. Attributes are handled in document order, so any exception, for
        /// example a nodiacritics value XmlConvert cannot parse, ends the loop and leaves the
        /// attributes not yet read at their defaults.
        /// </summary>
        public FolderFilterItem(int index, XmlNode item)
        {
            this.index = index;
            try
            {
                foreach (XmlAttribute field in item.Attributes)
                    switch (field.Name.ToLower())
                    {
                        case "firsttitle":
                            _first_title = field.Value;
                            break;
                        case "secondtitle":
                            _second_title = field.Value;
                            break;
                        case "langid":
                            _lang_id = field.Value;
                            break;
                        case "column":
                            _column_name = field.Value;
                            break;
                        case "nodiacritics":
                            // XmlConvert.ToBoolean accepts true, false, 1 and 0, with surrounding
                            // whitespace allowed, and throws on anything else.
                            no_diacritics =XmlConvert.ToBoolean(field.Value);
                            break;
                        case "defaultvalue":
                            _default_value = field.Value;
                            break;
                        case "defaultvaluetype":
                            // The parsed type is paired with _default_value when default_value
                            // builds its parameter.
                            _default_value_type = DatabaseParameter.GetTypeFromString(field.Value);
                            break;
                        case "type":
                            _type = convert_text_to_item_type(field.Value);
                            // The subquery child is read here, while handling the type attribute,
                            // so it is picked up whatever position type has among the attributes.
                            if (_type == FolderFilterItemType.SubQuery)
                            {
                                if (item.HasChildNodes)
                                {
                                    // Only the first child node is examined, and only its
                                    // attributes; further children are not read.
                                    var subquery = item.FirstChild;
                                    foreach (XmlAttribute attr in subquery.Attributes)
                                    {
                                        switch (attr.Name.ToLower())
                                        {
                                            case "resourcename":
                                                _subquery_resource_name = attr.Value;
                                                break;
                                            case "paramtype":
                                                // paramtype uses the same text mapping as type, so
                                                // unknown values become String.
                                                _subquery_param_type = convert_text_to_item_type(attr.Value);
                                                break;
                                            case "paramid":
                                                _subquery_param_name = attr.Value;
                                                break;
                                                    
                                        }
                                    }
                                }
                            }
                            break;
                        default:
                            break;
                    }
            }
            catch { }
        }



        /// <summary>
        /// Constant true: every item of this kind takes part in filtering.
        /// </summary>
        public bool is_used_to_filter
        {
            get { return true; }
        }

        public string lang_id
        {
            get
            {
                return _lang_id;
            }
            set
            {
                _lang_id = value;
            }
        }

        public int index
        {
            get
            {
                return _index;
            }
            set
            {
                _index = value;
            }
        }

        public string ctId
        {
            get
            {
                if (string.IsNullOrEmpty(_ctId))
                {
                    // Example: index 7 gives "007" and index 42 gives "042"; PadLeft never
                    // shortens, so index 1234 stays "1234".
                    _ctId = (index.ToString() ?? "").PadLeft(3, '0');
                }
                return _ctId;
            }
        }

        /// <summary>
        /// Prefers the localized entry that lang_settings finds for lang and lang_id; otherwise
        /// builds a lang_item for lang from the XML titles. Every generate_*_field method reads its
        /// labels through this.
        /// </summary>
        public lang_item get_lang_item(string lang)
        {
            var item = lang_settings.get_title(lang, this.lang_id);
            if (item != null)
                return item;
            else
                return new lang_item(lang)
                {
                    title = _first_title,
                    second_title = _second_title
                };
        }

        public string column_name
        {
            get
            {
                return _column_name;
            }
            set
            {
                _column_name = value;
            }
        }

        public FolderFilterItemType type
        {
            get
            {
                return _type;
            }
            set
            {
                _type = value;
            }
        }

        public string subquery_param_name
        {
            get
            {
                return _subquery_param_name;
            }
            set
            {
                _subquery_param_name = value;
            }
        }

        public FolderFilterItemType subquery_param_type
        {
            get
            {
                return _subquery_param_type;
            }
            set
            {
                _subquery_param_type = value;
            }
        }

        public bool no_diacritics
        {
            get
            {
                return _no_diacritics;
            }
            set
            {
                _no_diacritics = value;
            }
        }


        /// <summary>
        /// Set only by the constructor from defaultvalue; null means the item has no default and
        /// default_value returns null.
        /// </summary>
        private string _default_value { get; set; }
        /// <summary>
        /// Keeps the enum's default value when defaultvaluetype is absent.
        /// </summary>
        private DataValueType _default_value_type { get; set; }

        /// <summary>
        /// Asks GFResources which replaceable parameters occur in input, then replaces them one
        /// after another, each replacement working on the text left by the previous one. If that
        /// list is empty, input is returned as given.
        /// </summary>
        private string replaceParameteres(string input, IDatabaseParameters pars)
        {
            var result = input;
            var replaceable_params = GFResources.ReadReplaceableParameters(result);
            replaceable_params.ForEach(x =>
            {
                result = GFResources.ReplaceParameter(result, x, pars, false);
            });
            return result;
        }
        /// <summary>
        /// Returns null when no defaultvalue attribute was read or when building the parameter
        /// throws. Otherwise the parameter is named after ClientId, e.g. "fc_007" for index 7,
        /// matching the id of the rendered input. Its value is the default text with parameters
        /// from pars substituted by replaceParameteres.
        /// </summary>
        public IDatabaseParameter default_value(IDatabaseParameters pars)
        {
            try
            {
                if (_default_value!=null)
                    return new DatabaseParameter(string.Format("{0}", ClientId()), _default_value_type, replaceParameteres(_default_value,pars));
            }
            catch { }
            return null;
        }


        public DataInterfaces.Resource.ISimple subquery_resource
        {
            get
            {
                // The resource is looked up by name on first read and cached. A lookup that yields
                // null, or an item that is not an ISimple, is not cached, so the lookup runs again
                // next time. With no resource name the getter returns whatever was set, or null.
                if (_subquery_resource == null && !string.IsNullOrEmpty(_subquery_resource_name))
                    _subquery_resource = GFResources.GetItem(_subquery_resource_name) as DataInterfaces.Resource.ISimple;
                return _subquery_resource;
            }
            set
            {
                _subquery_resource = value;
            }
        }
        /// <summary>
        /// Case-insensitive mapping of the XML type text; the subquery type is written as
        /// columninsubquery, and any unrecognised text, including an empty string, falls back to
        /// String.
        /// </summary>
        private FolderFilterItemType convert_text_to_item_type(string txt)
        {
            switch (txt.ToLower())
            {
                case "date":
                    return FolderFilterItemType.Date;
                case "number":
                    return FolderFilterItemType.Number;
                case "string":
                    return FolderFilterItemType.String;
                case "listofvalues":
                    return FolderFilterItemType.ListOfValues;
                case "upperlike":
                    return FolderFilterItemType.UpperLike;
                case "columninsubquery":
                    return FolderFilterItemType.SubQuery;
                default:
                    return FolderFilterItemType.String;
            }
        }
        public IHtmlCreateResult generate_html(IFilterProcessItem used_item, IDatabaseParameters pars, string lang)
        {
            

            // UpperLike has no case of its own and reaches generate_UL_field through default, as
            // would any other enum value.
            switch (type)
            {
                case FolderFilterItemType.String:
                    return generate_string_field(used_item, pars, lang);
                case FolderFilterItemType.Date:
                    return generate_date_field(used_item, pars, lang);
                case FolderFilterItemType.ListOfValues:
                    return generate_LOF_field(used_item, pars, lang);
                case FolderFilterItemType.Number:
                    return generate_number_field(used_item, pars, lang);
                case FolderFilterItemType.SubQuery:
                    return generate_subquery_field(used_item, pars, lang);
                default:
                    return generate_UL_field(used_item, pars, lang);
            }
        }
        /// <summary>
        /// Base id of the rendered inputs, e.g. "fc_007" for index 7; the generators derive further
        /// ids from it with the suffixes d, _p, _id and _cb, and the definition snippets list them.
        /// </summary>
        public string ClientId()
        {
            return string.Format("fc_{0}", ctId);
        }

        private IHtmlCreateResult generate_string_field(IFilterProcessItem used_item, IDatabaseParameters pars, string lang)
        {
            // used_item is null when no value has been submitted yet, which renders an empty
            // input.
            var value = used_item == null ? "" : used_item.value1;
            var item=get_lang_item(lang);
            // The value attribute is added only for a non-empty value and is
            // HTML-attribute-encoded, so submitted text containing quotes stays inside the
            // attribute.
            var ob_html = string.Format("<tr class=\"fltr_row\"><td align=\"right\"><label class=\"fltr_label\" for=\"{0}\">{1}:</label></td><td><input class=\"fltr_strtb\" type=\"text\" id=\"{0}\"{2}/></td></tr>",
                ClientId(), item.title, string.IsNullOrEmpty(value) ? "" : string.Format(" value=\"{0}\"", HttpUtility.HtmlAttributeEncode(value)));

            // Doubled braces in the format string give literal braces: for index 7 and column NAME
            // the snippet reads {eid:['fc_007'],cid:'NAME',tp:0}. The renderers here emit tp 0 for
            // string, 1 for number, 2 for list and subquery, 3 for date and 4 for the match-mode
            // field.
            return new HtmlCreateResult(ob_html, "definition", string.Format("{{eid:['{0}'],cid:'{1}',tp:0}}", ClientId(), column_name));
        }
        /// <summary>
        /// Renders two date inputs in one row: the first, with id ClientId, takes value1 and the
        /// second, with the suffix d, takes value2; each has a button that calls cal.Show for its
        /// input.
        /// </summary>
        private IHtmlCreateResult generate_date_field(IFilterProcessItem used_item, IDatabaseParameters pars, string lang)
        {
            var ob_html=new StringBuilder();
            var value1 = used_item == null ? "" : used_item.value1;
            var value2 = used_item == null ? "" : used_item.value2;
            var item = get_lang_item(lang);

            ob_html.AppendFormat("<tr class=\"fltr_row\"><td align=\"right\"><label class=\"fltr_label\" for=\"{0}\">{1}</label></td>", ClientId(), item.title);
            ob_html.Append("<td valign=\"top\">");
            ob_html.Append("<table class=\"fltr_dttbl\">");
            ob_html.Append("<tr>");
            ob_html.Append("<td>");
            ob_html.AppendFormat("<input type=\"text\" class=\"fltr_dttb\" id=\"{0}\"{1}/>", ClientId(), string.IsNullOrEmpty(value1) ? "" : string.Format(" value=\"{0}\"", HttpUtility.HtmlAttributeEncode(value1)));
            ob_html.Append("</td><td>");
            // The C# literal \\' writes a backslash before each apostrophe, so for index 7 the
            // markup contains cal.Show(\'fc_007\');.
            ob_html.AppendFormat("<input type=\"button\" class=\"fltr_dttb_bo\" onclick=\"cal.Show(\\'{0}\\');\"/></td>", ClientId());            
            ob_html.Append("<td>&nbsp;</td>");
            ob_html.AppendFormat("<td><label class=\"fltr_label\" for=\"{0}d\">{1}</label></td>", ClientId(), item.second_title);
            ob_html.AppendFormat("<td><input type=\"text\" id=\"{0}d\" class=\"fltr_dttb\"{1} /></td>", ClientId(), string.IsNullOrEmpty(value2) ? "" : string.Format(" value=\"{0}\"", HttpUtility.HtmlAttributeEncode(value2)));
            // The second button passes an extra 'R' argument to cal.Show.
            ob_html.AppendFormat("<td><input type=\"button\" class=\"fltr_dttb_bd\" onclick=\"cal.Show(\\'{0}d\\',\\'R\\');\"/></td>", ClientId());
            ob_html.Append("</tr>");
            ob_html.Append("</table>");            
            ob_html.Append("</td>");
            ob_html.Append("</tr>");
            // Both input ids go into eid, first input before second.
            var j_def = string.Format("{{eid:['{0}','{0}d'],cid:'{1}',tp:3}}",ClientId(),column_name);
            return new HtmlCreateResult (ob_html.ToString(),"definition",j_def);
        }
        /// <summary>
        /// Same markup and snippets as the list-of-values field; only the action sent in the
        /// ComboBox snippet differs.
        /// </summary>
        private IHtmlCreateResult generate_subquery_field(IFilterProcessItem used_item, IDatabaseParameters pars, string lang)
        {
            return generate_LOF_field(used_item, pars, lang, "filter_subquery");
        }
        /// <summary>
        /// Renders a text box with a drop-down button: the visible input shows value1 and the
        /// hidden input with suffix _id keeps value2. Besides the definition snippet it adds a
        /// ComboBox snippet that assigns the script variable combo, which both event handlers call.
        /// action is the only part of that snippet that varies, and it defaults to
        /// filter_combo_list.
        /// </summary>
        private IHtmlCreateResult generate_LOF_field(IFilterProcessItem used_item, IDatabaseParameters pars, string lang, string action = "filter_combo_list")
        {

            var item = get_lang_item(lang);
            var ob_html = new System.Text.StringBuilder();
            var ob = new HtmlCreateResult();
            var value1 = used_item == null ? "" : used_item.value1;
            var value2 = used_item == null ? "" : used_item.value2;
            // One option string is built and inserted into both the keyup and the click handler,
            // so both open the list for the same element and column.
            var combo_init= initialize_string(ClientId(),column_name);
            ob_html.AppendFormat("<tr class=\"fltr_row\"><td align=\"right\"><label class=\"fltr_label\" for=\"{0}\">{1}:</label></td>",ClientId(),item.title);
            ob_html.Append("<td>");
            ob_html.Append("<div style=\"position:relative;\">");
            ob_html.AppendFormat("<input class=\"fltr_combotxt\" type=\"text\" id=\"{0}\" onkeyup=\"return combo.key_up_check({1});\"{2}/>",ClientId(),combo_init,string.IsNullOrEmpty(value1)?"":string.Format(" value=\"{0}\"",HttpUtility.HtmlAttributeEncode(value1)));
            ob_html.Append("<input type=\"button\" class=\"fltr_combobtn\"");
            // After opening the list the handler moves focus back to the text input.
            ob_html.AppendFormat(" onclick=\"combo.create_cb_div({1});document.getElementById(\\'{0}\\').focus();\"/>",ClientId(),combo_init);
            ob_html.AppendFormat("<input type=\"hidden\" id=\"{0}_id\"{1}/>",ClientId(),string.IsNullOrEmpty(value2)?"":string.Format(" value=\"{0}\"",HttpUtility.HtmlAttributeEncode(value2)));
            ob_html.Append("</div></td></tr>");
            ob.html = ob_html.ToString();
            string combo_json="";
            combo_json="combo=new comboBox({";
            combo_json+="window: 'object_filter',";
            combo_json+="defaultDx:16,";
            combo_json+="defaultShiftY:-2,";
            combo_json+="url:'AsyncJSON.ashx',";
            combo_json+="action:'"+action+"',";
            combo_json+="css_sel:'tcsr',";
            combo_json+="css_er:'tcer',";
            combo_json+="css_or:'tcor'";
            combo_json+="});";
            ob.AddCode("ComboBox", combo_json);

            // tp:2 is shared by list and subquery fields; eid lists only the visible input, not
            // the _id one.
            string definition_jsom = string.Format("{{eid:['{0}'],cid:'{1}',tp:2}}",ClientId(),column_name);
            ob.AddCode("definition", definition_jsom);
            return ob;
        }
        
        /// <summary>
        /// Renders a comparison select with id suffix _p next to a number input; value1 fills the
        /// input and value2 chooses the operator.
        /// </summary>
        private IHtmlCreateResult generate_number_field(IFilterProcessItem used_item, IDatabaseParameters pars, string lang)
        {
            var value1 = used_item == null ? "" : used_item.value1;
            var value2 = used_item == null ? "" : used_item.value2;
            var item = get_lang_item(lang);
            var ob_html = string.Format("<tr class=\"fltr_row\"><td align=\"right\"><label class=\"fltr_label\" for=\"{0}\">{1}:</label></td>",ClientId(),item.title);
            
            // The two arrays are paired by index: the ids are what value2 must match, and the
            // names are the shown operators, written as HTML entities because they go into element
            // text.
            string[] params_id={"e","lt","gt","lte","gte"};
            string[] params_name = { "=", "&lt;", "&gt;", "&lt;=", "&gt;=" };
            string params_selects = "";
            for (int i = 0; i < params_id.Length;i++)
            {
                // Example: value2 "gte" marks the fifth option selected; an empty or unknown
                // value2 marks none, so the browser shows the first, "=".
                params_selects+=string.Format(
                    "<option value=\"{0}\"{1}>{2}</option>",
                    params_id[i],
                    (string.IsNullOrEmpty(value2) || (params_id[i] != value2)) ? "" : " selected",
                    params_name[i]);
            }
            ob_html += string.Format("<td><table class=\"fltr_dttbl\" cellpadding=\"0\" cellspacing=\"0\"><col width=\"43\"/><col /><tr><td><select class=\"fltr_nmbrsl\"id=\"{0}_p\">{1}</select></td>",ClientId(),params_selects);
            ob_html += string.Format("<td><input class=\"fltr_nmbrtb\" type=\"text\" id=\"{0}\"{1}/></td></tr></table></td></tr>",ClientId(),string.IsNullOrEmpty(value1)?"":string.Format(" value=\"{0}\"",HttpUtility.HtmlAttributeEncode(value1)));
            // The input is listed before the select in eid.
            var ob_def = string.Format("{{eid:['{0}','{0}_p'],cid:'{1}',tp:1}}", ClientId(), column_name);

            return new HtmlCreateResult(ob_html, "definition",ob_def);
        }

        /// <summary>
        /// Renders a match-mode select with id suffix _cb and a text input; value1 fills the input
        /// and value2 chooses the mode by its key.
        /// </summary>
        private IHtmlCreateResult generate_UL_field(IFilterProcessItem used_item, IDatabaseParameters pars, string lang)
        {
            var value1 = used_item == null ? "" : used_item.value1;
            var value2 = used_item == null ? "" : used_item.value2;
            var item = get_lang_item(lang);
            // The keys pb, pr, pl and pn are what value2 is matched against; each title comes from
            // lang_settings under its sys_filter_* id, with the last argument as fallback text.
            match_mode_option[] types = { 
                               new match_mode_option("pb", lang, "sys_filter_includes", "obsahuje"),
                               new match_mode_option("pr", lang, "sys_filter_begins", "začíná"),
                               new match_mode_option("pl", lang, "sys_filter_ends", "končí"),
                               new match_mode_option("pn", lang, "sys_filter_equals", "je rovno")
                           };
            string ul_options = "";
            foreach (match_mode_option item2 in types)
            {
                // A mode is marked selected only when value2 equals its key exactly; otherwise
                // none is marked and the first option shows.
                ul_options += string.Format(
                    "<option value=\"{0}\"{1}>{2}</option>",
                    item2.key,
                    string.IsNullOrEmpty(value2) ? "" : (value2 == item2.key) ? " selected" : "",
                    item2.value);
            }
            // The object[] form is used because there are four format arguments.
            var ob_html = string.Format("<tr class=\"fltr_row\"><td align=\"right\"><label class=\"fltr_label\" for=\"{0}\">{1}:</label></td><td><table class=\"fltr_dttbl\"><tr><td><select id=\"{0}_cb\">{2}</select></td><td><input class=\"fltr_ultb\" type=\"text\" id=\"{0}\"{3} /></td></tr></table></tr>",
                               new object[]{ClientId(),item.title,ul_options,string.IsNullOrEmpty(value1)?"":string.Format(" value=\"{0}\"",HttpUtility.HtmlAttributeEncode(value1))});

            // eid lists the text input first, then the select.
            var ob_def = string.Format("{{eid:['{0}','{0}_cb'],cid:'{1}',tp:4}}", ClientId(), column_name);
            return new HtmlCreateResult(ob_html, "definition", ob_def);
        }
       
        /// <summary>
        /// Pairs an option key with its display text, resolved once in the constructor.
        /// </summary>
        private class match_mode_option
        {
            private string _key;
            private string _value;
            public string key
            {
                get
                {
                    return _key;
                }
                set
                {
                    _key = value;
                }
            }
            public string value
            {
                get
                {
                    return _value;
                }
                set
                {
                    _value = value;
                }
            }
            public match_mode_option(string key, string lang, string lang_id, string default_value)
            {
                this.key = key;
                var locItem = lang_settings.get_title(lang, lang_id);
                // Uses the localized title when lang_settings has an entry for lang and lang_id,
                // else default_value.
                this.value = locItem != null ? locItem.title : default_value;
            }  
        }
        /// <summary>
        /// Builds the text of a script object literal for the combo handlers. For element fc_007
        /// and column NAME it yields
        /// {ev:event,element:\'fc_007\',shiftX:-4,shiftY:1,listHeight:140,deltaX:16,type:\'sb\',sameWindow:true,int_xml:get_cb_int_xml(selected_node.sel_fce,selected_node.value,\'NAME\')}.
        /// ev:event picks up the event object of the inline handlers this text is placed in.
        /// </summary>
        private string initialize_string(string element, string column_name)
        {
            
            var initString = "{ev:event";
            initString += string.Format(",element:\\'{0}\\'",element);
            initString += string.Format(",shiftX:{0}", -4);
            initString += string.Format(",shiftY:{0}", 1);
            initString += string.Format(",listHeight:{0}",140);
            initString += string.Format(",deltaX:{0}",16);
            initString += ",type:\\'sb\\'";
            initString += ",sameWindow:true";
            initString += string.Format(",int_xml:get_cb_int_xml(selected_node.sel_fce,selected_node.value,\\'{0}\\')",column_name);
            initString += "}";
            return initString;
        }
    }



}
