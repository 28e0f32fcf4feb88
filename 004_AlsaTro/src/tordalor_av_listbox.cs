/*
 * Renders a list of code/text pairs as an HTML select and describes it to client script. The html
 * method picks an initial select resource based on the action. When one is named, it runs that
 * resource and wraps the options in a two-column table with add and remove buttons; otherwise it
 * fills a multi-select straight from the rows passed in. Both paths build the options through
 * get_db_value, which reads column 0 as the value and column 1 as the text. parse_xml must run
 * before html, because it fills the resource names, the button styles and the optional numeric
 * settings that button_add_click_html turns into the client listview_add call.
 */
using System;
using System.Xml;
using System.Web;
using DataInterfaces.Data;
using DataInterfaces.Enums;
using AlsaTro.Resouces;
using DataInterfaces.Resource;
using AlsaTro.Components;
using auth = AlsaTro.Authentication;
using DataInterfaces.Implementations;
using WebControl.treeView;

/// <summary>
/// element reprezentující seznam hodnot (listbox)
/// </summary>
public class tordalor_av_listbox : tordalor_av_render_control, spsi_av_elements
{

    /// <summary>
    /// The value type starts as text here; a valuetype attribute handled later by parse_xml can
    /// override it.
    /// </summary>
    public tordalor_av_listbox(spsi_av_elements parent)
    {
        this.value_type = DataValueType.text;
        this._parent_element = parent;
    }
    private bool _required;
    /// <summary>
    /// oznamuje, zda se při vyhodnocování formuláře na straně klienta, zda se má testovat, zda má textboxu mít vyplněný formulář
    /// </summary>
    public bool required
    {
        get { return _required; }
        set { _required = value; }
    }

    private bool _editable = true;
    /// <summary>
    /// určuje zda lze měnit hodnotu
    /// </summary>
    public bool editable
    {
        get { return _editable; }
        set { _editable = value; }
    }
    /// <summary>
    /// Yields the readonly attribute text only when editing is switched off; with the default
    /// editable value of true it yields an empty string.
    /// </summary>
    public string get_editable_html
    {
        get
        {
            return !_editable ? " readonly=\"true\"" : "";
        }
    }
    private string _css_error;
    /// <summary>
    /// css nastavovaný v případě chyby u klientské validace v elementu, při které uživatel tento element vynechal
    /// </summary>
    public string css_error
    {
        get { return _css_error; }
        set { _css_error = value; }
    }
    private string _button_add_css;

    public string button_add_css
    {
        get { return _button_add_css; }
        set { _button_add_css = value; }
    }
    private string _button_remove_css;

    public string button_remove_css
    {
        get { return _button_remove_css; }
        set { _button_remove_css = value; }
    }
    private string _button_add_click;

    public string button_add_click
    {
        get { return _button_add_click; }
        set { _button_add_click = value; }
    }

    private string _row_css_normal;
    public string row_css_normal
    {
        get { return _row_css_normal; }
        set { _row_css_normal = value; }
    }
    private string _row_css_selected;
    public string row_css_selected
    {
        get { return _row_css_selected; }
        set { _row_css_selected = value; }
    }

    /// <summary>
    /// The four nullable settings below are filled only from integer attributes that parse; while a
    /// setting is null it adds nothing to the add-button call.
    /// </summary>
    private int? _shift_in_x;
    public int? shift_in_x
    {
        get { return _shift_in_x; }
        set { _shift_in_x = value; }
    }
    private int? _shift_in_y;
    public int? shift_in_y
    {
        get { return _shift_in_y; }
        set { _shift_in_y = value; }
    }
    private int? _list_height;
    public int? list_height
    {
        get { return _list_height; }
        set { _list_height = value; }
    }
    private int? _offset_width;
    public int? offset_width
    {
        get { return _offset_width; }
        set { _offset_width = value; }
    }
    private string _initial_select_for_update;
    /// <summary>
    /// zdroj dat pro update
    /// </summary>
    public string initial_select_for_update
    {
        get { return _initial_select_for_update; }
        set { _initial_select_for_update = value; }
    }
    private string _initial_select_for_insert;

    /// <summary>
    /// zdroj dat pro insert
    /// </summary>
    public string initial_select_for_insert
    {
        get { return _initial_select_for_insert; }
        set { _initial_select_for_insert = value; }
    }
    private string _select_for_fill;

    public string select_for_fill
    {
        get { return _select_for_fill; }
        set { _select_for_fill = value; }
    }

    /// <summary>
    /// pracuje se mu jako button_add_click v controlu listview
    /// </summary>
    string button_add_click_html
    {
        get
        {
            // Stays empty when no named placeable area is found, and also when walking the chain
            // throws, because the empty catch swallows any exception.
            string parent_name = "";
            try
            {
                spsi_av_elements element = this.parent_element;

                // Walks up to the nearest tordalor_av_placeable_area that has a non-empty name. The
                // loop stops at the root, so parent_name can also be the root's name when the root
                // is such an area. Any exception leaves parent_name empty.
                while (element != null && element.parent_element != null && ( !(element is tordalor_av_placeable_area) || (element is tordalor_av_placeable_area && string.IsNullOrEmpty((element as tordalor_av_placeable_area).name))))
                    element = element.parent_element;

                // If the walk ended on a root that is not a placeable area, parent_name stays
                // empty; a root area without a name passes its empty name through.
                if (element is tordalor_av_placeable_area)
                    parent_name = (element as tordalor_av_placeable_area).name;
            }
            catch
            {}
            // Doubled braces make string.Format emit a literal JavaScript object. Example: name
            // list1, select_for_fill s1, parent form1, shift_in_x 10 and nothing else set give
            // onclick="listview_add({element:'list1',sql:'s1',parent:'form1',shiftX:10});".
            string result = string.Format(
                " onclick=\"listview_add({{element:'{0}',sql:'{1}',parent:'{2}'{3}{4}{5}{6}}});\"",
                this.name, select_for_fill,parent_name, this.shift_in_x_html, this.shift_in_y_html,this.list_height_html, this.list_width_html);
            return result;
        }
    }

    public string shift_in_x_html
    {
        get
        {
            // Each of these helpers returns a fragment that starts with a comma, so it can be
            // appended directly after the parent key; for example, shift_in_x 5 gives ",shiftX:5".
            return shift_in_x.HasValue ? string.Format(",shiftX:{0}", shift_in_x.Value) : "";
        }
    }
    public string shift_in_y_html
    {
        get
        {
            return shift_in_y.HasValue ? string.Format(",shiftY:{0}", shift_in_y.Value) : "";
        }
    }

    public string list_height_html
    {
        get
        {
            return list_height.HasValue ? string.Format(",listHeight:{0}", list_height.Value) : "";
        }
    }
    public string list_width_html
    {
        get
        {
            // The offset_width value is emitted under the key offsetWidth.
            return offset_width.HasValue ? string.Format(",offsetWidth:{0}", offset_width.Value) : "";
        }
    }
    
    public override string js_control(string lang)
    {
        var y = _lang_item(lang);

        // Builds the client descriptor object. element_code is the name plus the _id suffix, and
        // rq is the required flag lowercased to true or false so it reads as a JavaScript boolean.
        // The required message passes through JSSafetyStringLB before being quoted, and type is
        // the value type converted to its string form.
        return string.Format("{{element:'{0}',lv:true,element_code:'{0}_id',rq:{1},rqm:'{2}',rqc:'{3}',type:'{4}',css:'{5}',elt:2}}",
            name, required.ToString().ToLower(),ObjConvertor.JSSafetyStringLB(y.required_text) ,css_error, tordalor_av_action_value.convert_type_to_string(this.value_type),this.css);
    }
    /// <summary>
    /// Collects every option value that get_db_value emits as a comma-separated list; for example,
    /// codes 3 then 7 give "3,7". As an instance field, it keeps adding values across calls on the
    /// same object.
    /// </summary>
    string _code_list = "";
    #region jádro elementu
    /// <summary>
    /// vrací option list SELECT v html
    /// </summary>
    /// <param name="rows"></param>
    /// <param name="lowered_names"></param>
    /// <param name="pars"></param>
    /// <returns></returns>
    protected override string get_db_value(IDataObject rows, System.Collections.Hashtable lowered_names, IDatabaseParameters pars, string lang)
    {
        try
        {
            string result = "";
            // An error carried by the data object is rethrown so that the catch below turns it
            // into output instead of options.
            if (rows.error != null)
                throw rows.error;
            foreach (var row in rows.data)
            {
                // Each row needs at least two columns: index 0 is the option value and index 1 the
                // display text. A shorter row throws and ends up in the catch.
                var val = new ObjConvertor(row[0]);
                var text = new ObjConvertor(row[1]);

                _code_list += (string.IsNullOrEmpty(_code_list) ? "" : ",") + val.asString;

                // The value is attribute-encoded and the text HTML-encoded, so markup in the data
                // appears as text instead of changing the option tag.
                result += string.Format("<option value=\"{0}\">{1}</option>", HttpUtility.HtmlAttributeEncode(val.asString), HttpUtility.HtmlEncode(text.asString));
            }
            return result;
        }
        catch (Exception e)
        {
            // Any failure, including a null rows argument, replaces the whole option list with a
            // single table row holding the message; options already built in result are dropped.
            return string.Format("<tr><td>{0}</td></tr>", e.Message);
        }
    }

    /// <summary>
    /// empty pro interface
    /// </summary>
    public bool control_for_edit
    {
        get { return true; }
    }

    private spsi_av_elements _parent_element;

    public spsi_av_elements parent_element
    {
        get { return _parent_element; }
    }

    /// <summary>
    /// Vrací html a javascript objektu listbox
    /// </summary>
    /// <param name="action"></param>
    /// <param name="read_only"></param>
    /// <param name="default_tab"></param>
    /// <param name="visible_tabs"></param>
    /// <param name="row"></param>
    /// <param name="sql_params"></param>
    /// <param name="lowered_names"></param>
    /// <param name="database"></param>
    /// <returns></returns>
    public tordalor_av_window_prepared html(string action, bool read_only, string default_tab, string[] visible_tabs, IDataObject row, System.Collections.Hashtable lowered_names, IDatabaseParameters sql_params, IDatabase database)
    {
        string result = "";
        var lang = AlsaTro.Components.Auxiliary.get_language(sql_params);

        string select_to_execute = "";

        // Only action u, in any case, uses the update resource; every other action, including i
        // and s, falls to the insert resource.
        switch (action.ToLower())
        {
            case "u":
                select_to_execute = this.initial_select_for_update;
                break;
            default:
                select_to_execute = this.initial_select_for_insert;
                break;
        }
        if (!string.IsNullOrEmpty(select_to_execute))
        {
            ISimple list_resource = AlsaTro.Resouces.GFResources.GetItem(select_to_execute) as ISimple;

            // Writes the element name and the resource name to the debug log before the query
            // runs.
            Auxiliary.write_debug_message(string.Format("listView: {0} resource name:{1}\r\n",this.name,select_to_execute));
            
            var res=list_resource.GetData(database, sql_params);
            
            // The table has two columns: the first holds the list, and the second, 80px wide,
            // holds the add and remove buttons.
            result = string.Format("<table{0}>", get_attributes_html(lang));
            result += "<col /><col width=\"80px\" />";
            result += string.Format("<tr><td valign=\"top\" style=\"height:100%;\" >", this.name);
            // The select gets the id name_selection, the same suffix the other branch uses, and
            // size 2 so it renders as a list box rather than a drop-down.
            result += string.Format("<select id=\"{0}_selection\" style=\"width:100%;height:100%;border-collapse:collapse\" size=\"2\" >", this.name);

            // In this branch the options come from the initial select's result, not from row.
            // The lowered_names map belongs to the parent rows.
            result += get_db_value(res, lowered_names, sql_params, lang);

            result += "</select></td><td valign=\"top\">";

            // The caption comes from get_lang_title with the sys_list_add key and a built-in
            // fallback text, and the onclick comes from button_add_click_html.
            result += string.Format("<div><input type=\"button\" class=\"{0}\" value=\"{2}\"{1}/></div>", button_add_css, button_add_click_html,AlsaTro.Components.Auxiliary.get_lang_title(lang,"sys_list_add","přidat"));
            // The remove button gets the id name_remove and calls lv.remove_row with the element
            // name; its caption uses the sys_list_remove key with its own fallback.
            result += string.Format("<div><input id=\"{0}_remove\" type=\"button\" class=\"{1}\" value=\"{2}\" onclick=\"lv.remove_row('{0}');\" /></div>", name, button_remove_css,AlsaTro.Components.Auxiliary.get_lang_title(lang,"sys_list_remove","odebrat"));

            result += "</td></tr></table>";
        }
        else
        {

            // Without an initial select the list is a plain multi-select filled from the parent
            // rows, and the size attribute appears only when size is set.
            result += string.Format("<select id=\"{0}_selection\" multiple {1}{2}>", this.name, get_attributes_html(lang),this.get_size_html);
            result += get_db_value(row, lowered_names, sql_params, lang);
            result += "</select>";
        }
        return new tordalor_av_window_prepared(result, this);
    }
    private int? _size;
    public int? size
    {
        get { return _size; }
        set { _size = value; }
    }
    public object get_size_html
    {
        get
        {
            // Returns an empty string while size is unset; size 5 gives a leading space followed
            // by a size attribute with value 5.
            return (!_size.HasValue ? "" : string.Format(" size=\"{0}\"", size.Value));
        }
    }
    private object get_type_html
    {
        get
        {
            // Only the password value type maps to password; every other type, including text,
            // maps to text.
            switch (value_type)
            {
                case DataValueType.password:
                    return "password";
                default:
                    return "text";
            }
        }
    }

    /// <summary>
    /// parsuje xml elementu
    /// </summary>
    /// <param name="listview"></param>
    public void parse_xml(System.Xml.XmlNode listview)
    {
        // Attribute names are matched case-insensitively and unknown ones are ignored; a name that
        // appears again overwrites the earlier value.
        foreach (XmlAttribute attribute in listview.Attributes)
        {
            var attribute_low = attribute.Name.ToLower();
            switch (attribute_low)
            {
                case "name":
                    this.name = attribute.Value;
                    break;
                case "css":
                    this.css = attribute.Value;
                    break;
                case "style":
                    this.style = attribute.Value;
                    break;
                case "dbcolumn":
                    this.db_column = attribute.Value;
                    break;
                case "valuetype":
                    this.value_type = tordalor_av_action_value.decode_type(attribute.Value);
                    break;
                case "valuemaxlength":
                    var parsed_max_length = 0;
                    // Numeric and boolean attributes are applied only when they parse, so a
                    // malformed value keeps the previous setting instead of throwing.
                    if (int.TryParse(attribute.Value, out parsed_max_length))
                        this.max_length = parsed_max_length;
                    break;
                case "valueinterval":
                    this.value_interval = attribute.Value;
                    break;
                case "editable":
                    bool parsed_editable = true;
                    if (bool.TryParse(attribute.Value, out parsed_editable))
                        this.editable = parsed_editable;
                    break;
                case "required":
                    bool parsed_required = true;
                    if (bool.TryParse(attribute.Value, out parsed_required))
                        this.required = parsed_required;
                    break;
                case "requiredmessage":
                    this.required_text = attribute.Value;
                    break;
                case "csserror":
                    this.css_error = attribute.Value;
                    break;
                case "langid":
                    this.lang_id = attribute.Value;
                    break;
                case "addcss":
                    _button_add_css=attribute.Value;
                    break;
                case "addclick":
                    _button_add_click=attribute.Value;
                    break;
                case "rowcssnormal":
                    _row_css_normal=attribute.Value;
                    break;
                case "rowcssselected":
                    _row_css_selected=attribute.Value;
                    break;
                case "removecss":
                    _button_remove_css=attribute.Value;
                    break;
                // The two initial select names decide which resource html runs: one for update and
                // one for every other action.
                case "initialselectforinsert":
                    _initial_select_for_insert=attribute.Value;
                    break;
                case "initialselectforupdate":
                    _initial_select_for_update=attribute.Value;
                    break;
                // addselect fills select_for_fill, which becomes the sql key of the add button's
                // listview_add call.
                case "addselect":
                    _select_for_fill=attribute.Value;
                    break;
                case "shiftinx":
                    int parsed_shift_x = 0;
                    if (int.TryParse(attribute.Value, out parsed_shift_x))
                        _shift_in_x = parsed_shift_x;
                    break;
                case "shiftiny":
                    int parsed_shift_y = 0;
                    if (int.TryParse(attribute.Value, out parsed_shift_y))
                        _shift_in_y = parsed_shift_y;
                    break;
                case "listheight":
                    int parsed_list_height = 0;
                    if (int.TryParse(attribute.Value, out parsed_list_height))
                        _list_height = parsed_list_height;
                    break;
                case "offsetwidth":
                    int parsed_offset_width = 0;
                    if (int.TryParse(attribute.Value, out parsed_offset_width))
                        _offset_width = parsed_offset_width;
                    break;
            }
        }
    }

    #endregion
}
