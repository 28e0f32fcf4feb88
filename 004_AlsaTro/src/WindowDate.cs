/*
 * Renders a date field as a text input plus a button whose click calls the client function
 * show_calendar for that input. parse_xml fills the settings from XML attributes. html writes a
 * one-row table whose first cell holds the input, with its database value and readonly and
 * placeholder attributes, and whose second cell holds the button. The button's handler carries the
 * input name, the optional shifts, the alignment and the language. js_control supplies the client
 * validation descriptor for the input.
 */
using System;
using System.Xml;
using System.Web.UI;
using DataInterfaces.Data;
using DataInterfaces.Resource;
using AlsaTro.Components;
using AlsaTro.Resouces;
using AlsaTro;

public class WindowDate : WindowRenderControl, IWindowComponent
{
    public string tag { get { return "date"; } }

    string _placeholder = null;
    public string placeholder { get { return _placeholder; } set { _placeholder = value; } }

    string _button_css = null;
    public string button_css { get { return _button_css; } set { _button_css = value; } }

    string _button_style = null;
    public string button_style { get { return _button_style; } set { _button_style = value; } }

    string _align = null;
    public string align { get { return _align; } set { _align = value; } }

    bool _required = false;
    public bool required { get { return _required; } set { _required = value; } }

    /// <summary>
    /// Prefers the localized item for lang_id when lang_id is set and the item exists. Otherwise it
    /// builds a fresh item for lang that holds only this component's required_text.
    /// </summary>
    public lang_item language_item(string lang) {
        lang_item li = null;
        if (!string.IsNullOrEmpty(lang_id))
            li = lang_settings.get_title(lang, lang_id);
        if (li == null) {
            li = new lang_item(lang);
            li.required_text = required_text;
        }
        return li;
    }

    bool _editable = true;
    public bool editable { get { return this._editable; } set { this._editable = value; } }
    public string get_editable_html(bool read_only)
    {
        // The input is readonly when the field is not editable or the whole window is read-only.
        // The placeholder is attribute-escaped and added only when set.
        string attrs = !this._editable | read_only ? " readonly=\"true\"" : "";
        if (!string.IsNullOrEmpty(this._placeholder))
            attrs += string.Format(" placeholder=\"{0}\"", safe_html_attribute(this._placeholder));
        return attrs;
    }

    int? _shift_x = null;
    public int? shift_x { get { return _shift_x; } set { _shift_x = value; } }

    int? _shift_y = null;
    public int? shift_y { get { return _shift_y; } set { _shift_y = value; } }

    string _css_error = null;
    public string css_error { get { return _css_error; } set { _css_error = value; } }

    public string get_button_attributes(bool read_only, string lang)
    {
        string attrs = "";

        IWindowComponent iwc = parent_element;
        while (!(iwc == null || iwc is WindowLayoutContainer))
            iwc = iwc.parent_element;

        attrs += string.IsNullOrEmpty(button_css) ? "" : string.Format(" class=\"{0}\"", button_css);
        attrs += string.IsNullOrEmpty(button_style) ? "" : string.Format(" style=\"{0}\"", button_style);


        // The handler is added only for editable fields in writable windows; otherwise the button
        // is disabled. For example, name d1, shift_x 5, no shift_y, align left and lang eng give
        // show_calendar({input:'d1',shiftX:5,align:'left',lang:'eng'}). lang is left out when it
        // is empty or cze.
        if (this.editable && !read_only)
            attrs += string.Format("onclick=\"show_calendar({{input:'{0}'{1}{2},align:'{3}'{4}}});\"",
                name,
                shift_x.HasValue ? string.Format(",shiftX:{0}",shift_x.Value) : "",
                shift_y.HasValue ? string.Format(",shiftY:{0}",shift_y.Value) : "",
                align,
                !string.IsNullOrEmpty(lang) && lang != "cze" ? string.Format(",lang:\'{0}\'",lang):"");
        else attrs += " disabled=\"disabled\"";
        return attrs;
    }
    protected override string get_attributes_html(string lang) {
        return base.get_attributes_html(lang);
    }
    /// <summary>
    /// Wraps the base value as a value attribute, or returns nothing when it is empty, so html can
    /// append the result straight into the input tag.
    /// </summary>
    protected override string get_db_value(IDataObject row, IDatabaseParameters pars, string lang)
    {
        string r = base.get_db_value(row, pars, lang);
        return string.IsNullOrEmpty(r) ? "" : string.Format(" value=\"{0}\"", r);
    }
    /// <summary>
    /// rq is written as lower-case true or false for JavaScript. The required message is escaped
    /// for a JS string, and css_error and the normal css class are passed alongside the value type.
    /// </summary>
    public override string js_control(string lang)
    {
        lang_item li = _lang_item(lang);
        return string.Format("{{element:'{0}',rq:{1},rqm:'{2}',rqc:'{3}',type:'{4}',css:'{5}',elt:6}}",
            name, required.ToString().ToLower(), ObjConvertor.JSSafetyStringLB(li.required_text), css_error, tordalor_av_action_value.convert_type_to_string(value_type), css);
    }

    /// <summary>
    /// Always reported as an edit control, whatever editable says.
    /// </summary>
    public bool control_for_edit { get { return true; } }
    IWindowComponent _parent_element = null;
    public IWindowComponent parent_element { get { return _parent_element; } }

    public WindowDate() : base() { }
    public WindowDate(IWindowComponent parent) : this() { _parent_element = parent; }
    public WindowDate(IWindowComponent parent, XmlNode node) : this(parent) { parse_xml(node); }

    public tordalor_av_window_prepared html(string action, bool read_only, string default_tab, string[] visible_tabs,
        DataInterfaces.Data.IDataObject row, DataInterfaces.Data.IDatabaseParameters sql_params, DataInterfaces.Data.IDatabase database)
    {
        string lang = AlsaTro.Components.Auxiliary.get_language(sql_params);

        // Input and button sit in two cells of a single table row with zero cell padding and
        // spacing.
        tordalor_av_window_prepared result = new tordalor_av_window_prepared("<table cellpadding=\"0\" cellspacing=\"0\"><tr>", this);
        result.html += "<td>";
        
        result.html += string.Format("<input type=\"text\"{0}{1}{2}", get_attributes_html(lang), get_db_value(row, sql_params, lang),get_editable_html(read_only));

        result.html += "</td>";

        result.html += string.Format("<td><input {1}type=\"button\"{0}", get_button_attributes(read_only, lang), (!editable)?"disabled=\"disabled\" ":"" );
        result.html +="/></td>";
        result.html += "</tr></table>";

        return result;
    }

    /// <summary>
    /// Unknown attributes are ignored. Numeric and boolean values that fail to parse leave the
    /// previous value, so the defaults (editable true, required false, no shifts) stay in place.
    /// </summary>
    public void parse_xml(XmlNode date)
    {
        foreach (XmlAttribute at in date.Attributes)
        {
            switch (at.Name.ToLower())
            {
                case "name": name = at.Value; break;
                case "css": css = at.Value; break;
                case "style": style = at.Value; break;
                case "dbcolumn": db_column = at.Value; break;
                case "valuetype": value_type = tordalor_av_action_value.decode_type(at.Value); break;
                case "valuemaxlength": int max = 0; if (int.TryParse(at.Value, out max)) max_length = max; break;
                case "langid": lang_id = at.Value; break;
                case "shiftx": int parsed_shift_x = 0; if (int.TryParse(at.Value, out parsed_shift_x)) shift_x = parsed_shift_x; break;
                case "shifty": int parsed_shift_y = 0; if (int.TryParse(at.Value, out parsed_shift_y)) shift_y = parsed_shift_y; break;
                case "align": align = at.Value; break;
                case "btncss": button_css = at.Value; break;
                case "btnstyle": button_style = at.Value; break;
                case "editable": bool edt = true; if (bool.TryParse(at.Value, out edt)) editable = edt; break;
                case "required": bool b = true; if (bool.TryParse(at.Value, out b)) required = b; break;
                case "requiredmessage": required_text = at.Value; break;
                case "csserror": css_error = at.Value; break;

                case "placeholder": placeholder = at.Value; break;
            }
        }
    }

    public IWindowComponent CreateObject(IWindowComponent parent, XmlNode node)
    {
        return new WindowDate(parent, node);
    }
}
