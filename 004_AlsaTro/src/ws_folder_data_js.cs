/*
 * Turns folder data into a JavaScript string that defines a client table, adds its columns and
 * calls tbl.draw_body_table with the rendered body. get_tordalor_data counts and selects rows from
 * the database, with optional paging and sorting. create_data_table_for_show_object renders rows
 * that are already loaded. Both map each structured column to a ws_folder_table_column through
 * get_column_index and get_value, store the result in folder.table_columns, and let
 * tordalor_table_request emit the script. folder and the paging, sorting and selection properties
 * must be set before either call.
 */
using DataInterfaces.Data;
using DataInterfaces.Enums;
using DataInterfaces.Folders;
using DataInterfaces.Resource;
using AlsaTro.Components;
using elnotec.common_classes.setting;
using elnotec.common_classes.windows;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using WebControl.treeView;


public class ws_folder_data_js {
  private Boolean _parent_dependency;
  /// <summary>
  /// Shared with the request built in get_tordalor_data, so aliases added there also stay on this
  /// object for later calls.
  /// </summary>
  private choosen_ids _actual_multiselection;
  private IRoleFolder _folder;
  private Int32 _row_count;
  /// <summary>
  /// A one-based page number: page 1 starts the select at row 1.
  /// </summary>
  private Int32 _page;
  private Int32? _cursor_rows;
  private Int32 _page_count;

  /// <summary>
  /// The number of leading result columns left out when no structured columns are defined; with 2,
  /// columns 0 and 1 are skipped.
  /// </summary>
  private Int32 _system_column_count;

  private String _sorted_direction;
  private String _sorted_by;
  private String _selected_column_name;
  private String _selected_column_value;

  public Boolean parent_dependency {
    get { return this._parent_dependency; }

    set { this._parent_dependency = value; }
  }

  public choosen_ids actual_multiselection {
    get { return this._actual_multiselection; }

    set { this._actual_multiselection = value; }
  }

  public IRoleFolder folder {
    get { return this._folder; }

    set { this._folder = value; }
  }

  public Int32 row_count {
    get { return this._row_count; }

    set { this._row_count = value; }
  }

  public Int32 page {
    get { return this._page; }

    set { this._page = value; }
  }

  public Int32? cursor_rows {
    get { return this._cursor_rows; }

    set { this._cursor_rows = value; }
  }

  public Int32 page_count {
    get { return this._page_count; }

    set { this._page_count = value; }
  }

  public Int32 system_column_count {
    get { return this._system_column_count; }

    set { this._system_column_count = value; }
  }

  public String sorted_direction {
    get { return this._sorted_direction; }

    set { this._sorted_direction = value; }
  }

  public String sorted_by {
    get { return this._sorted_by; }

    set { this._sorted_by = value; }
  }

  public String selected_column_name {
    get { return this._selected_column_name; }

    set { this._selected_column_name = value; }
  }

  public String selected_column_value {
    get { return this._selected_column_value; }

    set { this._selected_column_value = value; }
  }

  /// <summary>
  /// A missing key and a null value both give "cze".
  /// </summary>
  private String get_language(Hashtable ht) {
    if (!ht.ContainsKey("lang"))
      return "cze";
    return (ht["lang"]!=null?ht["lang"].ToString():null)??"cze";
  }

  public ws_folder_data_js() { }

  public ws_folder_data_js(IRoleFolder folder)
    : this() {
    this._folder = folder;
  }

  /// <summary>
  /// A shortcut with no parameters, no filter and an empty object file path.
  /// </summary>
  public String get_tordalor_data(DataInterfaces.Data.IDatabase db, Boolean ie) {
    return get_tordalor_data(db,null,"", ie,"");
  }
  /// <summary>
  /// Vytvoří tabulku na základě zadaného resource.
  /// </summary>
  public String create_data_table_for_show_object(IStructured structured, IDataObject rows, String lang, Boolean ie) {
    // This path always uses the normal table template, and a fresh choice list collects the column
    // aliases for this table only.
    tordalor_table_request request = new tordalor_table_request();
    request.deserialize(ws_setting_roles.normal_table_xml);
    request.choice = new choosen_ids();
    List<ws_folder_table_column> columns = new List<ws_folder_table_column>();
    List<String> column_data = new List<String>();
    if (structured.columns != null && structured.columns.Length > 0) {
      foreach (IStructuredDataColumn data_column in structured.columns) {
        String column_name = data_column.name;
        // The title is the key and the column name is the alias; AddKeyAlias does nothing when no
        // key with that title exists.
        if (this.actual_multiselection != null)
          this.actual_multiselection.AddKeyAlias(data_column.title, column_name);
        // An id that points inside the row columns replaces the display name with the database
        // column name; an out-of-range id keeps the structured name.
        if (data_column.id.HasValue)
          if (data_column.id.Value < rows.columns.Length)
            column_name = rows.columns[data_column.id.Value].name;
        // The fallback position is columns.Count. Each structured column adds exactly one entry in
        // either branch, so this equals the loop position.
        int column_index = get_column_index(rows.columns, columns.Count, data_column);
        if (null != request.choice)
          request.choice.AddKeyAlias(data_column.title, data_column.name);
        // A fixed-width column carries only its title and width, and none of its cell values are
        // converted.
        if (data_column.width.HasValue) {
          ws_folder_table_column column1 = new ws_folder_table_column(column_index, column_name, data_column.GetTitle(lang), data_column.width);
          column1.type = data_column.type;
          // The alignment is sent as the upper-cased first letter of the enum member name, so a
          // member named Left becomes L.
          column1.align = System.Enum.GetName(typeof(DataColumnAlign), data_column.align)[0].ToString().ToUpper();
          columns.Add(column1);
        } else {
          column_data.Clear();
          string column_title = data_column.GetTitle(lang);
          column_data.Add(column_title);
          // html and selector columns contribute only their title. Every other type passes each
          // cell through get_value, which formats dates, times, money and percentages.
          switch (data_column.type) {
            case DataColumnType.html:
            case DataColumnType.selector:
              break;
            default:
              for (int j = 0; j < rows.data.Length; j++) {
                IDataConvertor value = get_value(rows.GetValue(j, column_index).asString, data_column.type);
                column_data.Add(value.asJSSafetyString);
              }
              break;
          }
          ws_folder_table_column column2 = new ws_folder_table_column(column_index, column_title ?? column_name, column_data.ToArray());
          column2.type = data_column.type;
          column2.column_name = column_name;
          column2.align = System.Enum.GetName(typeof(DataColumnAlign), data_column.align)[0].ToString().ToUpper();
          column2.column_title = data_column.GetTitle(lang);
          // Clamps the width the column computed from its data. A width of 80 with minWidth 100
          // becomes 100, and a later maxWidth of 90 turns it into 90; a column with no width takes
          // the bound itself.
          if (data_column.minWidth.HasValue)
            column2.column_width = Math.Max(column2.column_width.HasValue ? column2.column_width.Value : Int32.MinValue, data_column.minWidth.Value);
          if (data_column.maxWidth.HasValue)
            column2.column_width = Math.Min(column2.column_width.HasValue ? column2.column_width.Value : Int32.MaxValue, data_column.maxWidth.Value);
          columns.Add(column2);
        }
      }
    } else {
      // With no structured columns, every result column from system_column_count onward is shown,
      // and its type is guessed from the column name by get_column_type.
      for (int i = this._system_column_count; i < rows.columns.Length; i++) {
        ws_column_type_result type = ws_folder_table_column.get_column_type(rows.columns[i].name);
        for (int j = 0; j < rows.data.Length; j++) {
          ObjConvertor value = get_value(rows.data[j][i] ,type.column_type);
          column_data.Add(value.asJSSafetyString);
        }
        ws_folder_table_column column3 = new ws_folder_table_column(i, rows.columns[i].name, request.font_definition, column_data.ToArray());
        column3.type = type.column_type;
        column_data.Clear();
        columns.Add(column3);
      }
    }
    this.folder.table_columns = new ws_folder_table_columns(columns.ToArray());
    // Row index 1 is written below as row_index 0, because the script subtracts one.
    request.selection.row_index = new int?(1);
    request.selection.row_css = null;
    request.table.sorted_by = this.sorted_by;

    // The direction is matched ignoring case. Anything other than asc or desc, including null,
    // means no sorting.
    switch (string.IsNullOrEmpty(this.sorted_direction) ? "" : this.sorted_direction.ToLower()) {
      case "asc":
        request.table.sorted_direction = spse_table_direction.ascending;
        break;
      case "desc":
        request.table.sorted_direction = spse_table_direction.descending;
        break;
      default:
        request.table.sorted_direction = spse_table_direction.none;
        break;
    }
    string str = request.create_table_definition();
    string script = str + request.create_table_columns(this.folder.table_columns);
    
    string script1 = script + "tbl.draw_body_table('" +
                     request.create_table_body(rows, SettingPathBuilder.ObjectsPath).html +
                     "');";
    
    // When the template supplies a selection function, the script selects the first row and places
    // the function text inside the object literals sent to the top window. Otherwise the script
    // clears the selection.
    if (request.selection != null && !string.IsNullOrEmpty(request.selection.function))
      script1 = script1 + string.Format("table_selection={{row_index:{0},css:'{1}'}};top.global_settings.review_table.selected={{{2}}};global_settings.resizing.minimized=false;resize_table();top.get_visible_tabs({{{2}}});", request.selection.row_index.Value - 1, request.selection.row_css, request.selection.function);
    else
      script1 += "table_selection={row_index:null,css:null};top.global_settings.review_table.selected={};top.get_visible_tabs();";
    return script1;
  }
  
  public String get_tordalor_data(DataInterfaces.Data.IDatabase db, DataInterfaces.Data.IDatabaseParameters pars, String filter, Boolean ie, string object_file_path) {
    resource_select_result construct_result = new resource_select_result(null ,null);
    // from stays 0 when paging is off or the count is null.
    Int32 from = 0; int to = ws_setting_roles.records_per_page;
    if (this.folder.allow_paging) {
      // The count uses the same filter and parameters as the select, so page_count matches the
      // rows the query can return.
      IDataConvertor count = this.folder.structured_command().GetCount(db, filter, pars);
      if (!count.isNull) {
        this.row_count = count.asInteger;
        // The page count rounds up and from is one-based: 45 rows at 20 per page give 3 pages, and
        // page 2 starts at row 21.
        this.page_count = (int)Math.Ceiling((Decimal)this.row_count / (Decimal)to);
        from = (this.page - 1) * to + 1;
      }
    }
    if (string.IsNullOrEmpty(this.sorted_by)) {
      construct_result = resource_folder_select_routines.sql(this.folder.structured_command(), filter , out IStructuredDataColumn[] _columns);
    } else {
      construct_result = resource_folder_select_routines.get_sorted_sql(this.folder.structured_command(), filter ,this.sorted_by, this.sorted_direction, out IStructuredDataColumn[] _columns);
    }

    // Parameters are written into the SQL text before it runs, and the same pars are still passed
    // to the select.
    construct_result.sql = Auxiliary.replace_params_in_string(construct_result.sql, pars);

    IDataObject rows = null;
    if (this.folder.allow_paging)
      rows = DataInterfaces.Implementations.DataObject.SafeSelect(db, construct_result.sql, to, from,pars);
    else
      rows = DataInterfaces.Implementations.DataObject.SafeSelect(db, construct_result.sql, pars);

    Auxiliary.write_debug_message(GetType().Name, $"get_tordalor_data [{construct_result.resource.id}]", $"\r\n\tparams: {Auxiliary.get_used_parameters(construct_result.sql ,pars)}\r\ncommand:\r\n{this.folder.structured_command().GetSqlCommand()}\r\n");
    // A failed select returns only an onerror call with state 2 and the message escaped for a
    // JavaScript string; no table script is built.
    if (rows.error != null) {
      if (String.IsNullOrEmpty(construct_result.resource.id))
        Auxiliary.write_debug_message(GetType().Name, "get_tordalor_data", $"\r\n\tparams: {Auxiliary.get_used_parameters(construct_result.sql, pars)}\r\ncommand:\r\n{this.folder.structured_command().GetSqlCommand()}\r\n");
      return String.Format("onerror({{state:2,error:'{0}'}});", ObjConvertor.JSSafetyStringLB(rows.error.Message));
    }

    tordalor_table_request request = new tordalor_table_request();
    // An empty filter selects the normal table template, and any filter selects the filtered one.
    request.deserialize(String.IsNullOrEmpty(filter) ?
      ws_setting_roles.normal_table_xml : ws_setting_roles.filtered_table_xml);
    // The request shares actual_multiselection. The second AddKeyAlias call below therefore adds
    // nothing when both calls hit the same object, because aliases already present are skipped.
    request.choice = this.actual_multiselection;
    List<ws_folder_table_column> columns = new List<ws_folder_table_column>();
    List<String> column_data = new List<String>();
    #region nastavení sloupců tabulky
    string lang = Auxiliary.get_language(pars);
    // The selector column comes first, so positions in folder.table_columns are shifted by one,
    // while column_position still counts only structured columns.
    if (this.folder.allow_multiselect)
      columns.Add(ws_folder_table_column.selector_column);
    if (construct_result.resource.columns != null && construct_result.resource.columns.Length > 0) {
      for (int column_position = 0; column_position < construct_result.resource.columns.Length; column_position++) {
        IStructuredDataColumn resource_column = construct_result.resource.columns[column_position];
        String column_name = resource_column.name;
        if (actual_multiselection != null)
          actual_multiselection.AddKeyAlias(resource_column.title, column_name);
        if (resource_column.id.HasValue)
          if (resource_column.id.Value < rows.columns.Length)
            column_name = rows.columns[resource_column.id.Value].name;
        int column_index = get_column_index(rows.columns, column_position, resource_column);
        if (null !=request.choice)
          request.choice.AddKeyAlias(resource_column.title, resource_column.name);
        if (resource_column.width.HasValue) {
          ws_folder_table_column temp_column = new ws_folder_table_column(column_index, column_name, resource_column.GetTitle(lang), resource_column.width);
          temp_column.type = resource_column.type;
          temp_column.align = Enum.GetName(typeof(DataColumnAlign), resource_column.align)[0].ToString().ToUpper();
          columns.Add(temp_column);
        } else {
          column_data.Clear();
          String column_title = resource_column.GetTitle(lang);
          column_data.Add(column_title);
          switch (resource_column.type) {
            case DataColumnType.html:
            case DataColumnType.selector:
              break;
            default:
              for (int i = 0; i < rows.data.Length; i++) {
                IDataConvertor value = get_value(rows.GetValue(i, column_index).asString, resource_column.type);
                column_data.Add(value.asJSSafetyString);
              }
              break;
          }
          ws_folder_table_column temp_column = new ws_folder_table_column(column_index, column_title ?? column_name, column_data.ToArray());
          temp_column.type = resource_column.type;
          temp_column.column_name = column_name;
          temp_column.align = Enum.GetName(typeof(DataColumnAlign), resource_column.align)[0].ToString().ToUpper();
          temp_column.column_title = resource_column.GetTitle(lang);
          if (resource_column.minWidth.HasValue)
            temp_column.column_width = Math.Max(temp_column.column_width ?? Int32.MinValue, resource_column.minWidth.Value);
          if (resource_column.maxWidth.HasValue)
            temp_column.column_width = Math.Min(temp_column.column_width ?? Int32.MaxValue, resource_column.maxWidth.Value);
          columns.Add(temp_column);
        }
      }
    } else {
      for (int j = this._system_column_count; j < rows.columns.Length; j++) {
        ws_column_type_result type = ws_folder_table_column.get_column_type(rows.columns[j].name);
        for (int i = 0; i < rows.data.Length; i++) {
          ObjConvertor value = get_value(rows.data[i][j], type.column_type);
          column_data.Add(value.asJSSafetyString);
        }
        ws_folder_table_column temp_column = new ws_folder_table_column(j
          , rows.columns[j].name, request.font_definition, column_data.ToArray());
        temp_column.type = type.column_type;
        column_data.Clear();
        columns.Add(temp_column);
      }
    }

    this.folder.table_columns = new ws_folder_table_columns(columns.ToArray());
    #endregion
    // Unlike the show-object path, this selection is keyed by column name and value and has no row
    // index.
    request.selection.column = this.selected_column_name;
    request.selection.value = this.selected_column_value;
    request.selection.row_css = null;
    request.selection.row_index = null;
    request.table.sorted_by = this.sorted_by;
    switch (string.IsNullOrEmpty(this.sorted_direction) ? "" : this.sorted_direction.ToLower()) {
      case "asc": request.table.sorted_direction = spse_table_direction.ascending; break;
      case "desc": request.table.sorted_direction = spse_table_direction.descending; break;
      default: request.table.sorted_direction = spse_table_direction.none; break;
    }
    
    // The body is rendered with the object_file_path argument, whereas the show-object path uses
    // SettingPathBuilder.ObjectsPath.
    return ( request.create_table_definition() + request.create_table_columns(this.folder.table_columns) + "tbl.draw_body_table('" +
      request.create_table_body(rows, object_file_path).html +
      "');");
  }
  #region comment !!!
  private static String IReaderColumnToString(IReaderColumn pf) {
    return pf.name;
  }

  /// <summary>
  /// Resolves a column's index in this order: an explicit id wins, then an empty name falls back to
  /// the position idx, then the name is looked up among the database columns ignoring case. For the
  /// name Title and the columns id, title, the result is 1; an unknown name gives idx again.
  /// </summary>
  private static Int32 get_column_index(IReaderColumn[] db_columns, Int32 idx, IStructuredDataColumn rs_column) {
    if (rs_column.id.HasValue)
      return rs_column.id.Value;
    if (String.IsNullOrEmpty(rs_column.name))
      return idx;
    Int32 temp_idx = db_columns == null ? -1 : Array.FindIndex(db_columns, x => x.name.Equals(rs_column.name, StringComparison.InvariantCultureIgnoreCase));
    return temp_idx > -1 ? temp_idx : idx;
  }

  public static String JSON {
    get {
      return "";
    }
  }

  /// <summary>
  /// A static variant of the column building that works on plain column names and row arrays.
  /// Unlike the instance methods, it skips no system columns and does not store its result on a
  /// folder.
  /// </summary>
  public static ws_folder_table_column[] get_colum_array(String lang, IReaderColumn[] names
    , IStructuredDataColumn[] columns, object[][] rows
    , tordalor_table_font_definition font) {
    List<ws_folder_table_column> ret = new List<ws_folder_table_column>();

    List<string> column_data = new List<string>();
    #region nastavení sloupců tabulky
    if (columns != null && columns.Length > 0) {
      for (int i = 0; i < columns.Length; i++) {
        IStructuredDataColumn rs_column = columns[i];
        String column_name = rs_column.name;
        // Here an id inside the name array takes that column's unified name.
        if (rs_column.id.HasValue)
          if (rs_column.id.Value < names.Length)
            column_name = names[rs_column.id.Value].GetUnifiedName();
        Int32 column_index = get_column_index(names, i, rs_column);
        if (rs_column.width.HasValue) {
          ws_folder_table_column temp_column = new ws_folder_table_column(column_index, column_name
            , rs_column.GetTitle(lang), rs_column.width);
          temp_column.type = rs_column.type;
          temp_column.align = Enum.GetName(typeof(DataColumnAlign), rs_column.align)[0].ToString().ToUpper();
          ret.Add(temp_column);
        } else {
          column_data.Clear();
          column_data.Add(rs_column.GetTitle(lang));

          switch (rs_column.type) {
            case DataColumnType.html:
            case DataColumnType.selector:
              break;
            default:
              for (int j = 0; j < rows.Length; j++) {
                ObjConvertor value = get_value(rows[j][column_index], rs_column.type);
                column_data.Add(value.asJSSafetyString);
              }
              break;
          }
          ws_folder_table_column temp_column = new ws_folder_table_column(column_index, column_name 
            , column_data.ToArray());
          temp_column.type = rs_column.type;
          temp_column.align = Enum.GetName(typeof(DataColumnAlign), rs_column.align)[0].ToString().ToUpper();
          temp_column.column_title = rs_column.GetTitle(lang);
          if (rs_column.minWidth.HasValue)
            temp_column.column_width = Math.Max(temp_column.column_width.Value, rs_column.minWidth.Value);
          if (rs_column.maxWidth.HasValue)
            temp_column.column_width = Math.Min(temp_column.column_width.Value, rs_column.maxWidth.Value);

          ret.Add(temp_column);
        }

      }
    } else {
      // Starts at column 0 and applies the passed font to every column.
      for (int j = 0; j < names.Length; j++) {
        ws_column_type_result type = ws_folder_table_column.get_column_type(names[j].name);
        for (int i = 0; i < rows.Length; i++) {
          ObjConvertor value = get_value(rows[i][j], type.column_type);
          column_data.Add(value.asJSSafetyString);
        }
        ws_folder_table_column temp_column = new ws_folder_table_column(j
          , names[j].name, font, column_data.ToArray());
        temp_column.type = type.column_type;
        column_data.Clear();
        ret.Add(temp_column);

      }
    }
    return ret.ToArray();
    #endregion
  }

  /// <summary>
  /// Converts a cell to its display form. A null or empty value passes through unchanged, markup is
  /// reduced to its inner text, and date, time, money and percent columns get their formats.
  /// </summary>
  private static ObjConvertor get_value(object value, DataColumnType type)
  {
    var cellValue = new ObjConvertor(value);
    if (cellValue.isNull || string.IsNullOrEmpty(cellValue.asString))
      return cellValue;

    var strVal = cellValue.asJSSafetyString;

    // Only strings that contain both angle brackets are tested. For <span
    // style="...">Draft</span>, the greedy match runs from the first > to the last </ and yields
    // Draft. A value that matches only the self-closing form, such as <br/>, becomes empty.
    if (strVal.Contains(">") && strVal.Contains("<"))
    {
      //<span style=\"color:Gray;\">Draft</span>
      var regexText = @"\>(?<text>.*)\</|<.*/>";
      if (System.Text.RegularExpressions.Regex.IsMatch(strVal, regexText))
      {

        var textGroup = System.Text.RegularExpressions.Regex.Match(strVal, regexText).Groups["text"];
        cellValue = new ObjConvertor( textGroup.Success ? textGroup.Value : "");
      }
    }

    switch (type) {
      case DataColumnType.date:
        return new ObjConvertor(cellValue.asDateTime.ToString(ws_setting_roles.date_format));
      case DataColumnType.time:
        return new ObjConvertor(cellValue.asDateTime.ToString(ws_setting_roles.time_format));
      case DataColumnType.money:
        // C2 uses the current culture's currency format with two decimals. P2 multiplies by 100,
        // so 0.125 shows as 12.50 with the culture's percent sign.
        return new ObjConvertor(cellValue.asDouble.ToString("C2"));
      case DataColumnType.percent:
        return new ObjConvertor(cellValue.asDouble.ToString("P2"));
      default:
        return cellValue;
    }
  }
  #endregion comment
}
