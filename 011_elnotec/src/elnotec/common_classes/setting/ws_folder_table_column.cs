/*
 * Describes one column of a folder's data table: its index, name, title, alignment, data type and
 * pixel width. A column name may carry a marker such as "[MR]" or "|D|", which get_column_type
 * strips and turns into a data type and an alignment. The marker-parsing constructor applies that
 * result and then sizes the column by measuring the header and value text with GDI+. get_value
 * formats a cell value for a given column type. column_id derives an identifier from the index and
 * title and caches it until either of them is reassigned.
 */
using System;
using DataInterfaces.Enums;
using DataInterfaces.Folders;
using elnotec.common_classes.windows;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using WebControl.treeView;
using System.Drawing;

namespace elnotec.common_classes.setting
{
  public class ws_folder_table_column : IFolderTableColumnItem
  {
    private int _column_index;
    /// <summary>
    /// Default alignment; a parsed marker only ever yields "L", "C" or "R".
    /// </summary>
    private string _align = "L";
    /// <summary>
    /// True while _generated_id matches the current index and title; the column_index and
    /// column_title setters clear it, so the next column_id read hashes again.
    /// </summary>
    private bool initialized = false;
    private string _generated_id = null;

    		private string _column_name;
	
    		private string _column_title;
	
    		/// <summary>
    		/// Stays null when no width is passed, or when the marker-parsing constructor skips
    		/// measuring for the column's type.
    		/// </summary>
    		private int? _column_width;
	
    		private DataColumnType _type;
	
  	public int column_index 
	{ 
		get 
		{ 
			return this._column_index;
		}
		set 
		{ 
			this._column_index = value;
      initialized = false;
		}
	}
  	public string align 
	{ 
		get 
		{ 
			return this._align;
		}
		set 
		{ 
			this._align = value;
		}
	}

  		public string column_name 
	{ 
		get 
		{ 
			return this._column_name;
		}
		set 
		{ 
			this._column_name = value;
		}
	}

  		public string column_title 
	{ 
		get 
		{ 
			return this._column_title;
		}
		set 
		{ 
			this._column_title = value;
      initialized = false;
		}
	}

  		public int? column_width 
	{ 
		get 
		{ 
			return this._column_width;
		}
		set 
		{ 
			this._column_width = value;
		}
	}

  		public DataColumnType type 
	{ 
		get 
		{ 
			return this._type;
		}
		set 
		{ 
			this._type = value;
		}
	}




    /// <summary>
    /// Lowercase hex MD5 digest of "{index}-{title}", always 32 characters, served from
    /// _generated_id while it is still current.
    /// </summary>
    public string column_id
    {
      get
      {
        try
        {
          if (_generated_id != null && initialized)
            return _generated_id;

          // For example, index 3 and title "Amount" give the key "3-Amount", which is then hashed.
          string key = string.Format("{0}-{1}", _column_index, column_title);
          _generated_id = _get_hash(Encoding.UTF8.GetBytes(key));
          initialized = true;
          return _generated_id;
        }
        catch { };

        // Reached only if hashing throws; for index 7 the id becomes "cx_007".
        return string.Format("cx_{0}", _column_index.ToString("000"));
      }
    }
    /// <summary>
    /// Formats each digest byte as two lowercase hex digits, so a 16-byte MD5 digest turns into 32
    /// characters.
    /// </summary>
    private string _get_hash(byte[] input)
    {
      MD5CryptoServiceProvider hash = new MD5CryptoServiceProvider();
      hash.TransformFinalBlock(input, 0, input.Length);
      byte[] Hashed = hash.Hash;
      StringBuilder hex_text = new StringBuilder(Hashed.Length * 2);
      foreach (byte b in Hashed)
        hex_text.AppendFormat("{0:x2}", b);
      return hex_text.ToString();
    }
    /// <summary>
    /// Reads a type and alignment from the first "[xx]" or "|xx|" marker in the name and removes
    /// the marker from the name. A name without a marker is typed system_column if it matches a
    /// configured system column, and text otherwise.
    /// </summary>
    public static ws_column_type_result get_column_type(string name)
    {
      ws_column_type_result result = new ws_column_type_result();

      string regEx = @"(\[|\|)(?<prop>\w+)(\]|\|)";
      if (Regex.IsMatch(name, regEx, RegexOptions.IgnoreCase))
      {
        // uprav jméno sloupce na holou verzi
        Match m = Regex.Match(name, @"(\[|\|)(?<prop>\w+)(\]|\|)", RegexOptions.IgnoreCase);
        // For example, "Amount[mr]" yields column_desc "MR": the trailing "R" sets the alignment,
        // the type becomes money, and the name becomes "Amount".
        string column_desc = m.Groups["prop"].Value.ToUpper();
        // Only the last letter decides the alignment. "D" gives "L" through the default branch,
        // and a lone "C" gives centre alignment with text type.
        string align = string.IsNullOrEmpty(column_desc) ? "L" : column_desc.Substring(column_desc.Length - 1, 1).ToUpper();
        switch (align)
        {
          case "C":
          case "R":
            result.align = align;
            break;
          default:
            result.align = "L";
            break;
        }
        // Only the exact codes listed here count. "H", "FE" and "SC" take no alignment suffix, so
        // "HR" falls through to text.
        switch (column_desc)
        {
          case "D":
          case "DL":
          case "DR":
          case "DC":
            result.column_type = DataColumnType.date;
            break;
          case "T":
          case "TL":
          case "TR":
          case "TC":
            result.column_type = DataColumnType.time;
            break;
          case "M":
          case "ML":
          case "MR":
          case "MC":
            result.column_type = DataColumnType.money;
            break;
          case "P":
          case "PL":
          case "PR":
          case "PC":
            result.column_type = DataColumnType.percent;
            break;
          case "H":
            result.column_type = DataColumnType.html;
            break;
          case "FE":
            result.column_type = DataColumnType.system_extension;
            break;
          case "SC":
            result.column_type = DataColumnType.system_column; // definovaný systémem
            break;
          default:
            result.column_type = DataColumnType.text;
            break;
        }
        // Replace removes every marker in the name, although the type and alignment come from the
        // first marker only.
        result.name = Regex.Replace(name, regEx, "", RegexOptions.IgnoreCase);
      }
      else
      {
        result.name = name;
        // The name comparison uses the current culture and ignores case, and the first match
        // returns at once.
        foreach (ws_system_column system_column in ws_setting_roles.system_columns)
        {
          if (system_column.name.Equals(name, StringComparison.CurrentCultureIgnoreCase))
          {
            result.column_type = DataColumnType.system_column; // definovaný systémem
            return result;
          }
        }
        result.column_type = DataColumnType.text;
      }
      return result;
    }

  	/// <summary>
  	/// Vyparsuje z textu hodnoty - spuští v tom celé nezbytné funkce
  	/// </summary>
  	public static ObjConvertor get_value(object value, DataColumnType type)
  	{
  		// A null value is returned unchanged. Dates and times use the configured formats, money
  		// uses "C2" (two-decimal currency in the current culture), and percent uses "P2", which
  		// multiplies by 100 (0.125 becomes 12.50 %). Every other type returns the wrapped value
  		// unchanged.
  		ObjConvertor val = new ObjConvertor(value);
  		if (val.isNull)
  			return val;

  		switch (type)
  		{
  			case DataColumnType.date:
  				return new ObjConvertor(val.asDateTime.ToString(ws_setting_roles.date_format));
  			case DataColumnType.time:
  				return new ObjConvertor(val.asDateTime.ToString(ws_setting_roles.time_format));
  			case DataColumnType.money:
  				return new ObjConvertor(val.asDouble.ToString("C2"));
  			case DataColumnType.percent:
  				return new ObjConvertor(val.asDouble.ToString("P2"));
  		}

  		return val;
  	}

    /// <summary>
    /// Writes _column_index directly, but the title goes through its setter, so the id cache is
    /// cleared. A null width leaves column_width null.
    /// </summary>
    public ws_folder_table_column(int index, string name, string title, int? width)
    {
      _column_index = index;
      column_name = name;
      column_title = title;
      if (width.HasValue)
        this.column_width = width.Value;
    }
    public ws_folder_table_column(int index, string name, string[] values)
      : this(index, name, new tordalor_table_font_definition(), values)
    {
    }
    /// <summary>
    /// Takes its type, bare name and alignment from the name's marker, then measures the column
    /// unless the type is exempt.
    /// </summary>
    public ws_folder_table_column(int index, string name, tordalor_table_font_definition font_definition, string[] values)
    {
      column_index = index;
      ws_column_type_result choice = ws_folder_table_column.get_column_type(name);
      _type = choice.column_type;
      _column_name = choice.name;
      _align = choice.align;

      // Extension, html and system columns return before measuring, so their width stays null.
      if (_type == DataColumnType.system_extension ||
          _type == DataColumnType.html ||
          _type == DataColumnType.system_column)
        return;

      // The bitmap only supplies a Graphics surface for MeasureString; nothing is drawn on it.
      using (Bitmap b = new Bitmap(500, 50))
      {
        using (Graphics g = Graphics.FromImage(b))
        {
          using (Font f = font_definition.weight == "bold" ? new Font(font_definition.family, (float)font_definition.size, FontStyle.Bold, GraphicsUnit.Point) : new Font(font_definition.family, (float)font_definition.size, GraphicsUnit.Point))
          {
            // Header width plus 12 px of padding, rounded up; for example a measured 80.3 becomes
            // 93.
            _column_width = (int)Math.Ceiling(g.MeasureString(_column_name, f).Width + 12.0);

            foreach (string item in values)
              if (!string.IsNullOrEmpty(item))
              {
                SizeF size = g.MeasureString(item, f);
                // A value widens the column only when its text is wider than the current width,
                // padding included. For example, width 93 and a value measuring 120.0 give 132.
                if (size.Width > ((_column_width.HasValue) ? _column_width.Value : 0))
                  _column_width = (int)Math.Ceiling(size.Width + 12.0);
              }

            // The width is capped at the configured maximum; with a maximum of 300, a width of 132
            // stays 132.
            if (_column_width > ws_setting_roles.max_col_width)
              _column_width = ws_setting_roles.max_col_width;
          }
        }
      }
    }


    /// <summary>
    /// Unlike the constructor, it ignores the header and starts from 100. html and extension types
    /// return 100 without measuring.
    /// </summary>
    public static int get_column_width(DataColumnType type, tordalor_table_font_definition font_definition, int max_width, string[] values)
    {
      if (type == DataColumnType.system_extension || type == DataColumnType.html)
        return 100;

      int? column_width = 100;
      using (Bitmap b = new Bitmap(500, 50))
      {
        using (Graphics g = Graphics.FromImage(b))
        {
          using (Font f = font_definition.weight == "bold" ? new Font(font_definition.family, (float)font_definition.size, FontStyle.Bold, GraphicsUnit.Point) : new Font(font_definition.family, (float)font_definition.size, GraphicsUnit.Point))
          {
            foreach (string item in values)
              if (!string.IsNullOrEmpty(item))
              {
                SizeF size = g.MeasureString(item, f);
                // A value wider than the current width replaces it with its width plus 12, rounded
                // up; for example 150.2 gives 163.
                if (size.Width > ((column_width.HasValue) ? column_width.Value : 100))
                  column_width = (int)Math.Ceiling(size.Width + 12.0);
              }

            // The cap is applied last, so a max_width below 100 is returned even when no value was
            // measured.
            if (column_width > max_width)
              column_width = max_width;
          }
        }
      }
      return (column_width.HasValue) ? column_width.Value : 100;
    }

    /// <summary>
    /// Builds a new 24-px selector column at index -1 on each read. It returns null if construction
    /// throws, for example when the default font cannot be created.
    /// </summary>
    public static ws_folder_table_column selector_column
    {
      get
      {
        try
        {
          ws_folder_table_column c = new ws_folder_table_column(-1, "row_selector", new string[] { });
          c.type = DataColumnType.selector;
          c.column_width = 24;
          return c;
        }
        catch { }
        return null;
      }
    }
  }
}
