/*
 * Builds a folder's filter dialog from an XML definition and turns the filter values the browser
 * sends back into a SQL where clause with bound parameters. The constructor reads the window title
 * and language key from the node's attributes and creates one item for each child "item" element.
 * generate_html merges the items already in use with item defaults, renders a row for each item,
 * and adds a date-range row when the parent folder has a selection interval. It also gathers each
 * item's script code into a single "script" entry. generate_where parses the submitted string into
 * process items, keeps only column names made of word characters and dots, and passes each to a
 * per-type helper that appends to the shared where text, joined by " and ", and adds parameters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;
using DataInterfaces.Folders;
using DataInterfaces.Data;
using DataInterfaces.Implementations;
using elnotec.common_classes.setting;
using System.Text.RegularExpressions;
using elnotec.common_classes.windows;
using DataInterfaces;
using DataInterfaces.Enums;

namespace WebControl.treeView
{
    /// <summary>
    /// Holds the parsed filter items together with the owning role folder, which decides whether
    /// the date bar is rendered.
    /// </summary>
    public class FolderFilter : IFolderFilter
    {
        private IRoleFolder _parent;

        public IRoleFolder parent
        {
            get { return _parent; }
            set { _parent = value; }
        }

        private string _window_title;
        /// <summary>
        /// Looks up a localized title by language and lang_id. The XML windowtitle attribute is
        /// used when the lookup returns null or a title that is null or empty.
        /// </summary>
        public string window_title(string lang)
        {
            var l = lang_settings.get_title(lang, lang_id);
            return l != null ? (String.IsNullOrEmpty(l.title) ? _window_title : l.title) : _window_title;
        }

        /// <summary>
        /// Key into the language settings for the window title, read from the langid attribute.
        /// </summary>
        private string _lang_id;

        public string lang_id
        {
            get { return _lang_id; }
            set { _lang_id = value; }
        }

        /// <summary>
        /// Starts as an empty list so the constructor can add to it. The setter can replace it,
        /// which is why the where helpers check it for null before searching.
        /// </summary>
        private List<IFolderFilterItem> _items=new List<IFolderFilterItem>();

        public List<IFolderFilterItem> items
        {
            get { return _items; }
            set { _items = value; }
        }

        /// <summary>
        /// Attribute names are matched case-insensitively and unknown attributes are ignored. Among
        /// child nodes, only elements named "item" in any casing become items; text, comments and
        /// other elements are skipped. Each item gets the current count as its index, so the first
        /// item gets 0 and the second gets 1.
        /// </summary>
        public FolderFilter(IRoleFolder parent, XmlNode filter)
        {
            this.parent = parent;
            
            //prectu atributy, pokud existuji
            if (filter.Attributes!=null)
                foreach (XmlAttribute a in filter.Attributes)
                {
                    switch (a.Name.ToLower())
                    { 
                        case "windowtitle":_window_title=a.Value;
                        break;
                        case "langid":_lang_id=a.Value;
                        break;
                    }
                }

            //pokud nejsou zadne child node, vyskoc
            if (!filter.HasChildNodes)
                return;

            //projdu childnode
            XmlNode n = filter.FirstChild;
            while (n != null)
            {
                switch (n.Name.ToLower())
                { 
                    case "item":items.Add(new FolderFilterItem(items.Count,n));
                    break;
                }
                n = n.NextSibling;
            }
        }

        public IHtmlCreateResult generate_html(IFilterProcessItem[] used_items, IDatabaseParameters pars, string lang)
        {
            // Starts from a copy of the caller's used items. Any item that has a non-null default
            // and no entry yet for its column (compared case-insensitively) gets a synthetic
            // entry. Text-like types get the exact-match mode "pn", Number gets the operator "e",
            // and Date uses the default as both bounds. SubQuery and any other type get no entry.
            List<IFilterProcessItem> all_countable_items=new List<IFilterProcessItem>(used_items);
            items.ForEach(x=>{
                IDatabaseParameter dp=x.default_value(pars);
                if (dp!=null && !all_countable_items.Exists(a=>a.column.Equals(x.column_name,StringComparison.CurrentCultureIgnoreCase)))
                    switch (x.type)
                    { 
                        case FolderFilterItemType.UpperLike:
                        case FolderFilterItemType.String:
                        case FolderFilterItemType.ListOfValues:
                        all_countable_items.Add(new FilterProcessItem(x.column_name,dp.StringValue(false),"pn",x.type));
                        break;
                        case FolderFilterItemType.Number:
                        all_countable_items.Add(new FilterProcessItem(x.column_name,dp.StringValue(false),"e",x.type));
                        break;
                        case FolderFilterItemType.Date:
                        all_countable_items.Add(new FilterProcessItem(x.column_name,dp.StringValue(false), dp.StringValue(false),x.type));
                        break;
                    }
            });

            //vlastni create result
            HtmlCreateResult r = new HtmlCreateResult();
            
            //pokud je to prihlaska, page-bar
            if (parent != null && parent.selection_date_interval != null)
            {
                // The date bar is shown only when the parent has a selection interval. Its inputs
                // are prefilled from the "dbod" and "dbdo" parameters and left empty when those
                // are null. The labels fall back to fixed Czech texts when the interval titles are
                // null.
                IDatabaseParameter _dbdo = pars.GetParameter("dbdo");
                IDatabaseParameter _dbod = pars.GetParameter("dbod");
                StringBuilder pb = new StringBuilder();
                pb.AppendFormat("<tr class=\"fltr_row_date_bar\" style=\"border-collapse:collapsed\" cellpadding=\"0\" cellspacing=\"0\"><td align=\"right\"><label class=\"fltr_label\" for=\"fc_date_bar_od\">{0}</label></td>", parent.selection_date_interval.date_from.title ?? "V období od");
                pb.Append("<td valign=\"center\">");
                pb.Append("<table class=\"fltr_dttbl\">");
                pb.Append("<col width=\"80\"/>");
                pb.Append("<col width=\"20\"/>");
                pb.Append("<col width=\"35\"/>");
                pb.Append("<col width=\"25\"/>");
                pb.Append("<col width=\"80\"/>");
                pb.Append("<col width=\"20\"/>");
                pb.Append("<tr>");
                pb.AppendFormat("<td><input type=\"text\" class=\"fltr_dttb\" id=\"fc_date_bar_od\" value=\"{0}\"/></td><td><input type=\"button\" class=\"fltr_dttb_bo\" onclick=\"cal.Show(\\'fc_date_bar_od\\');\"/></td>", _dbod.isNull ? "" : _dbod.StringValue(false));
                pb.Append("<td>&nbsp;</td>");
                pb.AppendFormat("<td><label class=\"fltr_label\" for=\"fc_date_bar_do\">{0}</label></td>",parent.selection_date_interval.date_to.title ?? "do");
                pb.AppendFormat("<td><input type=\"text\" id=\"fc_date_bar_do\" class=\"fltr_dttb\" value=\"{0}\" /></td>", _dbdo.isNull ? "" : _dbdo.StringValue(false));
                pb.Append("<td><input type=\"button\" class=\"fltr_dttb_bd\" onclick=\"cal.Show(\\'fc_date_bar_do\\',\\'R\\');\"/></td>");
                pb.Append("</tr>");
                pb.Append("</table>");
                pb.Append("</td>");
                pb.Append("</tr>");
                r.html += pb.ToString();

                // Registers both date inputs under cid 'datebar'. _generate_where_date treats a
                // column named "datebar" as this bar and sets the return's date range instead of
                // adding a where condition.
                r.AddCode("definition", String.Format("{{eid:['fc_date_bar_od','fc_date_bar_do'],cid:'datebar',tp:3}}"));
            }

            //polozka pro zjisteni ¹íky
            List<string> items_titles = new List<string>();
            // For each item, records its localized title for the label-width calculation and
            // renders its row. The matching process item is found by exact, case-sensitive column
            // equality, unlike the case-insensitive check above, so Find may pass null. Code
            // entries keyed "definition" in any casing are chained; all other keys are added as
            // they are.
            foreach (IFolderFilterItem item in items)
            {
                //ulozim titulek
                items_titles.Add(item.get_lang_item(lang).title);

                IHtmlCreateResult result = item.generate_html(all_countable_items.Find(x=>x.column.Equals(item.column_name)), pars,lang);
                foreach (KeyValuePair<string,string> r2 in result.code)
                    switch ((r2.Key??"").ToLower())
                    { 
                        case "definition":r.ChainCode("definition",r2.Value);
                        break;
                        default:r.AddCode(r2.Key,r2.Value);
                        break;
                    }
                r.html += result.html;
            }

            //==HTML
            //poèítám šíøku prvního sloupce podle textu labelù
            tordalor_table_font_definition label_font_definition = new tordalor_table_font_definition();
            label_font_definition.size = 8;
            label_font_definition.weight = "normal";
            // The label column width is measured from all item titles at 8pt normal weight, with
            // 180 passed as given, and 5 is added. The input column is a fixed 270 wide.
            int col_width=ws_folder_table_column.get_column_width(DataColumnType.text, label_font_definition, 180,items_titles.ToArray())+5;

            // The outer two-column table holds a spacer row, the date bar and item rows gathered
            // in r.html, and then a bottom-aligned row with the filter and cancel buttons.
            string html = "<table style=\"margin-left:20px;table-layout:fixed;border-collapse:colapse;\" cellspacing=\"0\" cellpadding=\"0\">";
            html += string.Format("<col width=\"{0}\" />",col_width);
            html += "<col width=\"270\" />";
            html += "<tr style=\"height:10px;\"><td colspan=\"2\"><div></div></td></tr>";
            html += r.html;
            // Button captions come from the language settings. getButtonAttributes falls back to
            // the Czech defaults "Filtrovat" and "Storno" when a lookup returns null.
            lang_item li_filter = lang_settings.get_title(lang, "sys_filter_button_tittle");
            lang_item li_storno= lang_settings.get_title(lang, "sys_storno_button");
            //Filtr a storno buttony
            html +=
                "<tr style=\"height:40px\"><td colspan=\"2\" valign=\"bottom\" align=\"right\">" +
                string.Format("<input type=\"button\"{0} class=\"button_100px\" onclick=\"folder_filter_ok();\"/>",getButtonAttributes(li_filter,"Filtrovat")) +
                string.Format("<input type=\"button\"{0} class=\"button_60px_storno\" onclick=\"WindowStorno(\\'object_filter\\');\"/></td></tr>", getButtonAttributes(li_storno,"Storno"));

            html += "</table>";

            // Separates the definition code from all other code. Each assignment to code_def
            // overwrites the previous one, so only the last "definition" value seen is kept. Other
            // values are concatenated in enumeration order.
            string code_def = "";
            string code_other = "";
            foreach (KeyValuePair<string, string> s in r.code)
                switch (s.Key.ToLower())
                { 
                    case "definition":code_def = s.Value;
                    break;
                    default:code_other += s.Value;
                    break;
                }
            r.html = html;

            // The returned result carries the table HTML plus a "script" entry. The definition
            // text is wrapped in brackets as filter_params, and the other code follows after a
            // semicolon, e.g. "filter_params=[D];X".
            IHtmlCreateResult _result=new HtmlCreateResult(html, "script",String.Format("filter_params=[{0}];{1}",code_def,code_other));
            return _result;
        }

        /// <summary>
        /// Vrati atributy name a value elementu pro zadany jazyk. Pokud je prazdny, vrati vychozi hodnotu
        /// </summary>
        /// <param name="item"></param>
        /// <param name="defaultValue"></param>
        /// <returns></returns>
        private string getButtonAttributes(lang_item item, string defaultValue)
        {
            // Returns attribute text with a leading space so it can be placed straight after
            // type="button". A found item whose title is "OK" and whose tooltip is empty gives '
            // value="OK"'. With no item, only the default value is written and there is no title
            // attribute.
            StringBuilder res = new StringBuilder();
            if (item != null)
            {
                res.AppendFormat(" value=\"{0}\"", item.title);
                if (!String.IsNullOrEmpty(item.tooltip))
                    res.AppendFormat(" title=\"{0}\"", item.tooltip);
            }
            else
            {
                res.AppendFormat(" value=\"{0}\"", defaultValue);
            }
            return res.ToString();
        }

        /// <summary>
        /// Parses the submitted string, or falls back to item defaults when it is null, and builds
        /// a return object with an empty where clause around the caller's parameters. Each helper
        /// appends its condition to that shared where text.
        /// </summary>
        public IFolderFilterReturn generate_where(string json_return, char param_prefix, IDatabaseParameters pars, string lang)
        {
            //zpracuju pozadavky z filtru
            FilterProcessItem[] filteritems = ProcessFilteredItems(json_return, pars);

            //vytvorim si databazovy navratovy element
            tordalor_filter_return retval = new tordalor_filter_return("", pars);

            //projdu nazbirane filtrovaci atributy
            foreach (FilterProcessItem fi in filteritems)
            {
                // A column must consist only of word characters and dots to be used. Anything
                // else, including a missing column, is skipped, so only such names are written
                // into the SQL text.
                if (!Regex.IsMatch(fi.column ?? "", @"^[\w\.]+$"))
                    continue;

                // The parameter name is derived from the column by replacing dots with underscores
                // and lowercasing, e.g. "T.Name" becomes "filter_t_name".
                string param_name="filter_"+(fi.column??"").Replace('.','_').ToLower();
                // ListOfValues is handled the same way as String. SubQuery and any unlisted type
                // value, such as -1 when the type was missing, add nothing.
                switch (fi.type)
	            {
                    case FolderFilterItemType.String:
                        _generate_where_string(retval, fi.value1, fi.column,param_name, param_prefix);
		            break;
                    case FolderFilterItemType.UpperLike:
                        _generate_where_upper_like(retval, fi.value1,fi.value2, fi.column, param_name, param_prefix);
                    break;
                    case FolderFilterItemType.Number:
				    _generate_where_number(retval, fi.value1,fi.value2, fi.column, param_name, param_prefix );
				    break;
                    case FolderFilterItemType.Date:
				    _generate_where_date(retval, fi.value1,fi.value2, fi.column, param_name, param_prefix );
				    break;
                    case FolderFilterItemType.ListOfValues:
				    _generate_where_string(retval, fi.value1, fi.column,param_name, param_prefix);
				    break;
                    case FolderFilterItemType.SubQuery:
				    break;
	            }
            }
            return retval;
        }

        /// <summary>
        /// Needs a non-empty value and column. * becomes % and ? becomes _. The column is compared
        /// in uppercase with like; when the matching item has no_diacritics set, both the column
        /// and the placeholder are wrapped in unaccent.
        /// </summary>
        private void _generate_where_upper_like(tordalor_filter_return result, string v1, string v2, string cl, string param_name, char prefix)
        {
            //hledam svuj item
            IFolderFilterItem item = items != null ? items.Find(x => x.column_name.Equals(cl, StringComparison.CurrentCultureIgnoreCase)) : null;

            //pokud je zadana hodnota
            if (!String.IsNullOrEmpty(v1) && !String.IsNullOrEmpty(cl))
            {
                //priznak like
                string eq = " like ";
                if (Regex.IsMatch(v1, @"[*,?]"))
                    v1 = v1.Replace('*', '%').Replace('?', '_');

                //pripojim k where podminku
                result.where += result.where != "" ? " and " : "";
                if (item!=null && item.no_diacritics)
                    result.where += String.Format("UPPER({0}){1} {2}", unaccent(cl), eq, unaccent(String.Format("{0}{1}", prefix, param_name)));
                else
                    result.where += string.Format("UPPER({0}){1} {2}{3}", cl, eq, prefix, param_name);

                //pokud je zadanej typ podivne uvozovky
                string a = "";
                string b = "";
                // v2 selects where % is added: "pn" adds none, "pl" adds a leading one, "pr" a
                // trailing one. "pb", null and any other text add both. For example, v1 "ab" with
                // "pl" binds "%AB".
                switch ( (v2 ?? "").ToLower())
                {
                    case "pn":
                    break;
                    case "pl":a = "%";
                    break;
                    case "pr":b = "%";
                    break;
                    case "pb":
                    default: a = "%"; b = "%";
                    break;
                }
                result.parameters.CollectParameter(new DatabaseParameter(param_name, DataValueType.text, string.Format("{1}{0}{2}", v1.ToUpper() , a ,b)),true,true);
            }
        }

        private void _generate_where_date(tordalor_filter_return result, string v1, string v2, string cl, string param_name, char prefix)
        {
            // The date bar column never adds a where condition. Each bound that parses is stored
            // as datum_od or datum_do, and a bound that does not parse is left unset.
            if (cl == "datebar")
            {
                DateTime d;
                if (DateTime.TryParse(v1, out d))
                    result.datum_od = d;
                if (DateTime.TryParse(v2, out d))
                    result.datum_do = d;
                return;
            }
            //pokud je zadana hodnota
            if ((!String.IsNullOrEmpty(v1) || !String.IsNullOrEmpty(v2)) && !String.IsNullOrEmpty(cl))
            {
                //pripojim k where podminku
                result.where += result.where != "" ? " and " : "";

                //zkusim prevest text na datum
                string date_condition="";
                DateTime dd, de;
                
                //pokud jsou zadany obe
                if (!string.IsNullOrEmpty(v1) && !string.IsNullOrEmpty(v2))
                {
                    //pripojim podminku
                    date_condition = string.Format("{0} between {1}{2}_df and {1}{2}_dt", cl, prefix, param_name);

                    //pridam parametry
                    result.parameters.AddParameter(DateTime.TryParse(v1, out dd) ? new DatabaseParameter(string.Format("{0}_df", param_name), DataValueType.date, dd) : DatabaseParameter.Empty);
                    result.parameters.AddParameter(DateTime.TryParse(v2, out de) ? new DatabaseParameter(string.Format("{0}_dt", param_name), DataValueType.date, de) : DatabaseParameter.Empty);
                }
                else
                {
                    //jinak jenom jedna
                    if (!string.IsNullOrEmpty(v1))
                    {
                        //pripojim podminku
                        date_condition = string.Format("{0}>={1}{2}_df", cl, prefix, param_name);

                        //pridam parametry
                        result.parameters.AddParameter(DateTime.TryParse(v1, out dd) ? new DatabaseParameter(string.Format("{0}_df", param_name), DataValueType.date, dd) : DatabaseParameter.Empty);
                    }
                    if (!string.IsNullOrEmpty(v2))
                    {
                        //pripojim podminku
                        date_condition = string.Format("{0}<={1}{2}_dt", cl, prefix, param_name);

                        //pridam parametry
                        result.parameters.AddParameter(DateTime.TryParse(v2, out de) ? new DatabaseParameter(string.Format("{0}_dt", param_name), DataValueType.date, de) : DatabaseParameter.Empty);
                    }
                }
                result.where += string.Format("({0})", date_condition);
            }
        }

        /// <summary>
        /// Needs a non-empty value and column. The comparison stays "=" unless the value contains
        /// *, ?, %, _ or a comma; in that case like is used and * and ? become % and _. For
        /// example, "Nov*" binds "Nov%" with like. The value keeps its case and is added with
        /// AddParameter, not CollectParameter.
        /// </summary>
        private void _generate_where_string(tordalor_filter_return result, string v1, string cl, string param_name, char prefix)
        {
            //hledam svuj item
            IFolderFilterItem item = items != null ? items.Find(x => x.column_name.Equals(cl, StringComparison.CurrentCultureIgnoreCase)) : null;
            
            //pokud je zadana hodnota
            if (!String.IsNullOrEmpty(v1) && !String.IsNullOrEmpty(cl))
            {
                //default porovnani
                string eq = "=";
                if (Regex.IsMatch(v1, @"[*,?,%,_]"))
                {
                    v1 = v1.Replace('*', '%').Replace('?', '_');
                    eq = " like ";
                }

                //pripojim k where podminku
                result.where += result.where != "" ? " and " : "";
                if (item != null && item.no_diacritics)
                    result.where += String.Format("{0} {1} {2}", unaccent(cl), eq, unaccent(String.Format("{0}{1}", prefix, param_name)));
                else
                    result.where += string.Format("{0} {1} {2}{3}",cl, eq, prefix, param_name);

                //zakomponuju parametr
                result.parameters.AddParameter(new DatabaseParameter(param_name, DataValueType.text, v1));
            }
        }

        /// <summary>
        /// Wraps an SQL expression so that accents are ignored for the configured database: CONVERT
        /// to US7ASCII on Oracle, a COLLATE clause on MSSQL, and the unaccent function on
        /// PostgreSQL. The PostgreSQL form needs that function to exist in the database. Other
        /// databases get the expression unchanged.
        /// </summary>
        private string unaccent(string input)
        {
            switch (connection_type())
            { 
                case DatabaseConnectionType.Oracle:return String.Format("CONVERT({0},'US7ASCII')",input);
                case DatabaseConnectionType.MSSQL:return String.Format("{0} COLLATE SQL_Latin1_General_Cp1251_CS_AS", input);
                case DatabaseConnectionType.PostgreSQL:return String.Format("unaccent({0})", input);
                default:return input;
            }
        }

        private DatabaseConnectionType connection_type()
        {
            // Reads the connection type from static settings, so every filter follows the same
            // global database setting.
            return SettingPathBuilder.connection_type;
        }

        /// <summary>
        /// Needs a value, an operator code in v2 and a column. The " and " joiner is appended
        /// before the switch, and each branch then appends exactly one condition. gt, lt, gte and
        /// lte map to &gt;, &lt;, &gt;= and &lt;=, "in" builds an inline list, and "e" or any other
        /// code compares with =.
        /// </summary>
        private void _generate_where_number(tordalor_filter_return result, string v1, string v2, string cl, string param_name, char prefix)
        {
            //pokud je zadana hodnota
            if (!String.IsNullOrEmpty(v1) && !String.IsNullOrEmpty(v2) && !String.IsNullOrEmpty(cl))
            {
                //pripojim k where podminku
                result.where += result.where != "" ? " and " : "";
                
                switch ( (v2 ?? "e").ToLower())
                { 
                    case "gt":CreateFilterParameterForInt(result.parameters,prefix, result, cl, v1, ">", param_name);
                    break;
                    case "lt":CreateFilterParameterForInt(result.parameters, prefix, result, cl, v1, "<", param_name ); 
                    break;
                    case "gte":CreateFilterParameterForInt(result.parameters, prefix, result, cl, v1, ">=", param_name); v2=">=";
                    break;
                    case "lte":CreateFilterParameterForInt(result.parameters, prefix, result, cl, v1, "<=", param_name); v2="<=";
                    break;
                    case "in": CreateFilterParameterForIntArray(result, cl, v1, param_name );
                    break;
                    case "e":
                    default:CreateFilterParameterForInt(result.parameters, prefix, result, cl, v1, "=", param_name );
                    break;     
                }
            }
        }

        private void CreateFilterParameterForInt(IDatabaseParameters parameters, char parameter_prefix, tordalor_filter_return result, string cl, string v1, string comparison_operator, string param_name)
        {
            // Writes "col op :param" and binds v1 as a number parameter. The raw text is handed to
            // DatabaseParameter without being parsed here.
            result.where += string.Format("{0} {1} {2}{3}", cl, comparison_operator, parameter_prefix, param_name);
            parameters.AddParameter(new DatabaseParameter(param_name, DataValueType.number, v1));
        }

        private void CreateFilterParameterForIntArray(tordalor_filter_return result, string cl, string v1, string param_name)
        {
            // Splits on commas and semicolons and drops empty pieces. Each piece goes through
            // Convert.ToInt32 and back to a string, so only integer text is written into the SQL,
            // and a piece that is not an integer throws. For example, "1; 2,,3" becomes "col in
            // (1, 2, 3)". No parameter is added.
            string[] ints = v1.Split(new char[]{',',';'},StringSplitOptions.RemoveEmptyEntries);
            int[] i2 =Array.ConvertAll<string, int>(ints, element =>
                {
                    return Convert.ToInt32(element);
                });
            ints = Array.ConvertAll<int, string>(i2, el=>el.ToString());
            result.where += string.Format( "{0} in ({1})", cl, string.Join(", ", ints));
        }

        /// <summary>
        /// Null input means the dialog has not been submitted yet, so items with a default value
        /// act as filters, using the "pn" exact-match mode, or the default as both bounds for a date.
        /// </summary>
        private FilterProcessItem[] ProcessFilteredItems(string filter, IDatabaseParameters pars)
        {
            // When the string is not null, each {...} block becomes one item. Matching is
            // non-greedy, so a block ends at the first "}". Inside a block, fields are split on
            // ";", which means values cannot contain ";" or "}". A string with no blocks yields an
            // empty array.
            List<FilterProcessItem> fpi = new List<FilterProcessItem>();

            //pokud je request prazdny
            if (filter==null)
            {
                //projdu mozne itemy filtru a pokud je tam hndota, vezmu ji jako vychozi
                foreach (IFolderFilterItem filteritem in items)
                {
                    IDatabaseParameter dbpar=filteritem.default_value(pars);
                    // Defaults whose value is null are skipped here. generate_html's merge step
                    // only checks for a missing default.
                    if (dbpar != null && !dbpar.isNull)
                        fpi.Add(new FilterProcessItem(filteritem.column_name, dbpar.StringValue(false), filteritem.type == FolderFilterItemType.Date ? dbpar.StringValue(false) : "pn", filteritem.type));
                }

                //vratim, jak se ma
                return fpi.ToArray();
            }

            //projedu postupne hodnoty predane prohlizecem
            string pattern = @"\{(?<data>.*?)\}";
            if (filter!=null && Regex.IsMatch(filter, pattern, RegexOptions.IgnoreCase))
            {
                //pokud jsou nalezeny nejake hodnoty do filtru
                MatchCollection ms = Regex.Matches(filter, pattern, RegexOptions.IgnoreCase);
                foreach (Match m in ms)
                {
                    //prectu datovy blok
                    string data = m.Groups["data"].Value;

                    //rozpitluje
                    string[] parameters = data.Split(';');
                    // Stays -1 when no "t" field is present. If "t" is present but does not parse,
                    // TryParse sets it to 0.
                    short type = -1;
                    FilterProcessItem fpi_item=new FilterProcessItem();
                    foreach (string param in parameters)
                    {
                        //zjistim jmeno a hodnotu parametru
                        Match m2 = Regex.Match(param, @"(?<n>\w+)¤(?<v>.*)");
                        if (m2.Success)
                            switch (m2.Groups["n"].Value)
                            { 
                                case "c":fpi_item.column=m2.Groups["v"].Value;
                                break;
                                case "v1":fpi_item.value1=m2.Groups["v"].Value;
                                break;
                                case "v2":fpi_item.value2=m2.Groups["v"].Value;
                                break;
                                case "t":short.TryParse(m2.Groups["v"].Value,out type);
                                break;
                            }
                    }
                    // The short is cast to the enum without checking, so a number that is not a
                    // defined member reaches generate_where and matches none of its cases.
                    fpi_item.type = (FolderFilterItemType)type;
                    fpi.Add(fpi_item);
                }
            } 
            return fpi.ToArray();
        }
    }
}
