using System;
using DataInterfaces.Data;
using System.Xml;
using System.Collections;
using AlsaTro.Components;
using auth =AlsaTro.Authentication;
using DataInterfaces.Enums;
using DataInterfaces.Resource;
using DataInterfaces.Implementations;
using AlsaTro.Resouces;

/// <summary>
/// element reprezentující div blok. Vkládá se do _server_side_form, jeho binding je na _id sloupec.
/// </summary>
public class tordalor_av_layout : tordalor_av_placeable_area, spsi_av_select_holder
{
    private string _visibility_column;
    /// <summary>
    /// název sloupce z prvního řádku selectu, ze které se bere hodnota, s kterou se vyhodnocuje zapínaní/vypínání vrstvy
    /// </summary>
    public string visibility_column
    {
        get { return _visibility_column; }
        set { _visibility_column = value; }
    }
    private string[] _visibility_value;
    /// <summary>
    /// hodnoty, které musí visible_column obsahovat, aby se vrstva zapnula
    /// </summary>
    public string[] visibility_value
    {
        get { return _visibility_value; }
        set { _visibility_value = value; }
    }
	
    public tordalor_av_layout(spsi_av_elements parent)
        : base(parent)
    {
    }
    public tordalor_av_layout()
        : base()
    {
    }

    private bool _scrollable;
    /// <summary>
    /// pokud je scrollable true, zapne se overflow a vzniká scrollbar.
    /// </summary>
    public bool scrollable
    {
        get { return _scrollable; }
        set { _scrollable = value; }
    }
    /// <summary>
    /// vrací název objektu scroll baru. Pokud je scroll bar vypnutý, vrací null
    /// </summary>
    public string scrollable_name
    {
        get { return scrollable ? string.Format("sda_{0}", name) : null; }
    }

    private string _select_for_insert;
    /// <summary>
    /// zdroj dat pro insert. Pokud je prázdný, použije se dod select
    /// </summary>
    public string select_for_insert
    {
        get { return _select_for_insert; }
        set { _select_for_insert = value; }
    }
    private string _select_for_update;
    /// <summary>
    /// zdroj dat pro update. Pokud je prázdný, použije se dod select
    /// </summary>
    public string select_for_update
    {
        get { return _select_for_update; }
        set { _select_for_update = value; }
    }
    /// <summary>
    /// vrací true, pokud se má element zobrazit. Pokud není kriterium zadané, nebo je popsáno chybně, je tato funkce z důvodu zpětné kompatibility true.
    /// </summary>
    /// <param name="row"></param>
    /// <param name="lowered_names"></param>
    /// <returns></returns>
    internal bool is_row_visible(IDataObject row, Hashtable lowered_names)
    {
        // Returns true (visible) when there is no data, no name map, no column, or no values. This
        // keeps older forms without the setting working.
        if (row == null || lowered_names == null || string.IsNullOrEmpty(_visibility_column) || _visibility_value == null || (_visibility_value != null && _visibility_value.Length == 0))
            return true;

        IDataConvertor dataConvertor = new ObjConvertor((Exception)null);
        
        // A column missing from lowered_names gives a null index, and the layout is then treated
        // as visible.
        var column_index = new ObjConvertor(lowered_names[visibility_column.ToLower()]);
        if (column_index.isNull)
            return true;

        // Only row 0 is tested. The comparison ignores case, and the layout is visible when any
        // value in the list matches.
        dataConvertor = row.GetValue(0, column_index.asInteger);

        foreach (var value in visibility_value)
        {
            if(value.ToLower()==dataConvertor.asString.ToLower())return true;
        }
        return false;
    }

    private object gFResource;
    public object GFResource
    {
        get { return gFResource; }
        set { gFResource = value; }
    }
    /// <summary>
    /// Vrací html také javascript, jehož obsah odpovídá requestu
    /// </summary>
    /// <param name="action"></param>
    /// <param name="read_only"></param>
    /// <param name="default_tab"></param>
    /// <param name="visible_tabs"></param>
    /// <param name="rows"></param>
    /// <param name="lowered_names"></param>
    /// <param name="sql_params"></param>
    /// <param name="database"></param>
    /// <returns></returns>
    public override tordalor_av_window_prepared html(string action, bool read_only, string default_tab, string[] visible_tabs, IDataObject rows, System.Collections.Hashtable lowered_names, IDatabaseParameters sql_params, IDatabase database)
    {
        if (!is_row_visible(rows, lowered_names))
            return new tordalor_av_window_prepared();

        tordalor_av_window_prepared result = new tordalor_av_window_prepared();
        string select_to_execute=string.Empty;
        
        var lang = AlsaTro.Components.Auxiliary.get_language(sql_params);
        var act = action.ToLower();
        // "u" uses select_for_update, while "i" and "s" use select_for_insert. Any other action,
        // or an empty setting, keeps the rows passed in from the parent.
        switch (act)
        {
            case "u":
                if (!string.IsNullOrEmpty(select_for_update))
                    select_to_execute = select_for_update;
                break;
            case "i":
            case "s":
                if (!string.IsNullOrEmpty(select_for_insert))
                    select_to_execute = select_for_insert;
                break;
            default:
                break;
        }
        var data = rows;
        var ht = lowered_names;

        if (!string.IsNullOrEmpty(select_to_execute))
        {
            var res = GFResources.GetItem(select_to_execute);
            // When the resource is missing, data is still the parent's rows. The error is
            // recorded, but the children still render from those rows.
            if (res != null)
                data = (res as ISimple).GetData(database, sql_params);
            else
                result.error = "Nenalezen zdrojový select!";
            
            // The name map is rebuilt only for data that loaded without error. On error the
            // children get the new data object with the old map.
            if (data.error != null)
                result.error = data.error.Message;
            else
                ht = AlsaTro.Components.Auxiliary.hashed_names(data.columns);
        }
		
        // Each child renders first, and its merged html is then wrapped in this layout's div.
        foreach (spsi_av_elements ctrl in this.controls)
        {
            result.Merge(ctrl.html(action, read_only, default_tab, visible_tabs, data, ht, sql_params, database));
        }
        // The outer div's id comes from scrollable_name ("sda_" + name), and its height leaves
        // 100px for the elements around it.
        if (scrollable)
        result.html = string.Format("<div id=\"{2}\" style=\"height:calc(100% - 100px);\"><div style=\"height:100%;width:100%;overflow-x:auto;overflow-y:auto;\"><div{0}>{1}</div></div></div>", get_attributes_html(lang), result.html,scrollable_name);
        else
        result.html = string.Format("<div{0}>{1}</div>", get_attributes_html(lang), result.html);

        return result;
    }
    internal string combo_script="";

    public override string javascript(string[] visible_tabs)
    {
        return "";
    }

    /// <summary>
    /// parsuje xml elementu
    /// </summary>
    /// <param name="layout"></param>
    public override void parse_xml(XmlNode layout)
    {

        foreach (XmlAttribute attribute in layout.Attributes)
        {
            var attribute_low = attribute.Name.ToLower();
            switch (attribute_low)
            {
                case "selectforinsert":
                    this.select_for_insert = attribute.Value;
                    break;
                case "selectforupdate":
                    this.select_for_update = attribute.Value;
                    break;
                case "name":
                    this.name = attribute.Value;
                    break;
                case "css":
                    this.css = attribute.Value;
                    break;
                case "style":
                    this.style = attribute.Value;
                    break;
                case "scrollable":
                    bool parsed_scrollable = false;
                    if (bool.TryParse(attribute.Value, out parsed_scrollable))
                        scrollable = parsed_scrollable;
                    break;
                case "visibilitycolumn":
                    _visibility_column=attribute.Value;
                    break;
                case "visibilityvalue":
                    // The list is comma-separated with empty entries dropped, and the values are
                    // not trimmed. For example, "a, b" gives "a" and " b", so the second value
                    // never matches "b".
                    _visibility_value=attribute.Value.Split(new char[]{','},StringSplitOptions.RemoveEmptyEntries);
                    break;
            }
        }
    }
}
