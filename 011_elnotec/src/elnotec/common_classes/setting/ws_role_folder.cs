/*
 * Represents one folder in a role's folder tree. The XML constructor builds it from configuration:
 * titles, flags, data-source attributes, window, context menu, filter, primary keys, child
 * folders, buttons, tabs and date intervals. A virtual folder has no configured entry.
 * SerializeClientId packs it into an encrypted "¤key¤hex" token, and DeserializeClientId rebuilds
 * it from that token, reading the fields in the same order. Non-virtual folders travel by
 * client_id and are looked up again in the user role. structured_command resolves the folder's
 * select from GFResources and caches it until the resources' refresh time changes.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using DataInterfaces.Data;
using DataInterfaces.Enums;
using DataInterfaces.Folders;
using DataInterfaces.Implementations;
using DataInterfaces.Resource;
using AlsaTro.Resouces;
using System.Security.Cryptography;
using Vyjadrovani.WebControl;

using WebControl.treeView;
using System.Text.RegularExpressions;
using DataInterfaces;
using System.Text;
using System.IO;
namespace elnotec.common_classes.setting
{
  public class ws_role_folder : IRoleFolder
  {
    /// <summary>
    /// Parent folder; full_path walks this chain upward, and it is null at the root.
    /// </summary>
    IRoleFolder _prior_folder;
    string _langId;

    		private DataInterfaces.Data.IDatabaseParameter[] _primary_key;
	
    		private bool _allow_multiselect;
	
    		private bool _allow_paging;
	
    		private IFolderDateIntervals _selection_date_interval;
	
    		private bool _is_default;
	
    		private string _marushka_condition;
	
    		private string _marushka_param_id;
	
    		private int _id;
	
    		private string _given_id;
	
    		private bool _show_count;
	
    		private string _title;
	
    		private string _css;
	
    		private string _resource_select;
	
    		private IStructured _structured_command;
	
    		private bool _empty;
	
    		private string _visibility_column;
	
  	/// <summary>
  	/// Okno pro celou složku
  	/// Může být jedno okno pro více složek zaráz...
  	/// </summary>
    IFolderWindow _window = null;
	
    public IFolderWindow window 
	{ 
		get 
		{ 
			return this._window;
		}
		set 
		{ 
			this._window = value;
		}
	}



    		private bool _pasport_folder = true;
	
  	/// <summary>
  	/// Hodnota říká, zda je složka pasportní složkou
  	/// </summary>
    public bool pasport_folder 
	{ 
		get 
		{ 
			return this._pasport_folder;
		}
		set 
		{ 
			this._pasport_folder = value;
		}
	}




    /// <summary>
    /// The getter hands out a copy. The setter clears the list first, so a null value leaves it
    /// empty once the AddRange exception is swallowed.
    /// </summary>
    List<IFolderTab> _tabs = new List<IFolderTab>();
    public IFolderTab[] tabs
    {
      get
      {
        return _tabs.ToArray();
      }
      set
      {
        try
        {
          _tabs.Clear();
          _tabs.AddRange(value);
        }
        catch { };
      }
    }
    List<IButton> _buttons = new List<IButton>();
    public IButton[] buttons
    {
      get
      {
        // The XML constructor may replace _buttons with the result of read_dynamic_buttons, hence
        // the null check.
        return _buttons != null ? _buttons.ToArray() : null;
      }
      set
      {
        try
        {
          _buttons.Clear();
          _buttons.AddRange(value);
        }
        catch { };
      }
    }
    public IRoleFolder prior_folder
    {
      get
      {
        return _prior_folder;
      }
      set
      {
        // Each non-null assignment appends this folder to the parent's children again. The XML
        // constructor writes _prior_folder directly and skips this step.
        _prior_folder = value;
        try
        {
          if (_prior_folder != null)
            _prior_folder.append_folder(this);
        }
        catch { };
      }
    }
    public string langId
    {
      get
      {
        return _langId;
      }
      set
      {
        _langId = value;
      }
    }

  	public DataInterfaces.Data.IDatabaseParameter[] primary_key 
	{ 
		get 
		{ 
			return this._primary_key;
		}
		set 
		{ 
			this._primary_key = value;
		}
	}

  	public bool allow_multiselect 
	{ 
		get 
		{ 
			return this._allow_multiselect;
		}
		set 
		{ 
			this._allow_multiselect = value;
		}
	}


  	public bool allow_paging 
	{ 
		get 
		{ 
			return this._allow_paging;
		}
		set 
		{ 
			this._allow_paging = value;
		}
	}



  	public IFolderDateIntervals selection_date_interval 
	{ 
		get 
		{ 
			return this._selection_date_interval;
		}
		set 
		{ 
			this._selection_date_interval = value;
		}
	}

  	public bool is_default 
	{ 
		get 
		{ 
			return this._is_default;
		}
		set 
		{ 
			this._is_default = value;
		}
	}

    public bool is_virtual { get; set; }

    		private bool _collapsed = false;
	
    public bool collapsed 
	{ 
		get 
		{ 
			return this._collapsed;
		}
		set 
		{ 
			this._collapsed = value;
		}
	}



    IFolderContextMenu _contextmenu = new ws_folder_context_menu();
    DataValueType _marushka_param_type = DataValueType.text;

    public ws_role_folder()
    {
      is_virtual = false;
    }
    public ws_role_folder(string id, string title, string comment)
      : this()
    {
      this._given_id = id;
      this._title = title;
      this._comment = comment;
    }
    /// <summary>
    /// A new virtual folder on each read, with id -1 and counting turned off, so SerializeClientId
    /// encodes it as a token.
    /// </summary>
    public static ws_role_folder detail_search_folder
    {
      get
      {
        ws_role_folder folder = new ws_role_folder("row_filter", "vlastní kritéria", "Vyhledávání");
        folder.id = -1;
        folder._show_count = false;
        folder.is_virtual = true;
        return folder;
      }
    }
    /// <summary>
    /// A client id that starts with "¤" is a token from SerializeClientId; any other id is looked
    /// up in the user role's configured folders. Any exception is returned through error, and the
    /// method then returns null.
    /// </summary>
    public static IRoleFolder DeserializeClientId(string ClientId, string UserRole, IDatabaseParameters pars, out Exception error)
    {
      error = null;
      try
      {
        ws_role_folder folder;
        if (ClientId.StartsWith("¤"))
        { //obsahuje token, ten musím dešifrovat
          // RemoveEmptyEntries drops the empty text before the leading separator, so "¤A¤B" yields
          // exactly ["A", "B"].
          string[] tokens = ClientId.Split(new char[] { '¤' }, System.StringSplitOptions.RemoveEmptyEntries);
          if (tokens.Length != 2)
          {
            throw new Exception("Bad DeserializeClientId Entry!");
          }
          string sid = tokens[0];
          string msg = tokens[1];
          // The first token acts as the key argument for decryption, and the private key as the
          // second byte argument.
          string pri_key = Vyjadrovani.WebControl.Auxiliary.RijndaelPrivateKey();
          string sentmsg = Vyjadrovani.WebControl.Auxiliary.DecryptStringFromBytes(Vyjadrovani.WebControl.Auxiliary.hexToByte(msg), Vyjadrovani.WebControl.Auxiliary.hexToByte(sid), Vyjadrovani.WebControl.Auxiliary.hexToByte(pri_key));
          folder = new ws_role_folder();
          folder.is_virtual = true;
          byte[] buffer = Convert.FromBase64String(sentmsg);
          using (MemoryStream m = new MemoryStream(buffer))
          {
            using (BinaryReader b = new BinaryReader(m))
            {
              // The reads must follow the write order in SerializeClientId: given id, show count,
              // id, select name, parameter count, then a null flag per parameter.
              folder._given_id = b.ReadString();
              folder.show_count = b.ReadBoolean();
              folder.id = b.ReadInt32();
              // The fourth field holds the structured command's id, restored here as the resource
              // select name.
              folder._resource_select = b.ReadString();
              int count = b.ReadInt32();
              DatabaseParameter db = new DatabaseParameter();
              for (int i = 0; i < count; i++)
              {
                // Parameters flagged null carry no text and are skipped; every other parameter is
                // deserialized and collected into pars.
                if (!b.ReadBoolean())
                {
                  pars.CollectParameter(db.Deserialize(b.ReadString()), false);
                };
              }
            }
          }
          return folder;
        }
        ws_user_role role = ws_setting_roles.FindUserRole(UserRole);
        return role.get_folder_by_id(ClientId);
      }
      catch (Exception e)
      {
        error = e;
      }
      return null;
    }
    public string SerializeClientId(IDatabaseParameters pars)
    {
      // Only virtual folders are encoded; the others return client_id, which DeserializeClientId
      // resolves through the role.
      if (is_virtual)
      {
        string ret = "";
        byte[] buffer = null;
        using (MemoryStream m = new MemoryStream())
        {
          using (BinaryWriter b = new BinaryWriter(m))
          {
            b.Write(this._given_id);
            b.Write(this._show_count);
            b.Write(this.id);
            IStructured str = structured_command();
            b.Write(str != null ? str.id : "");
            // Without a structured command no parameters are written.
            DataInterfaces.Data.IDatabaseParameter[] parameters = str != null ? str.GetAllParameters() : new DataInterfaces.Data.IDatabaseParameter[0];
            List<DataInterfaces.Data.IDatabaseParameter> actualParams = new List<IDatabaseParameter>();
            foreach (DataInterfaces.Data.IDatabaseParameter par in parameters)
            {
              // Only parameters that the command declares and that are present in pars are
              // written, in the command's order.
              if (pars.ContainsKey(par.name))
                actualParams.Add(pars.GetParameter(par.name));
            }
            b.Write(actualParams.Count);
            actualParams.ForEach(delegate(DataInterfaces.Data.IDatabaseParameter x)
            {
              b.Write(x.isNull);
              if (!x.isNull)
                b.Write(x.Serialize());
            });

            m.Flush();
            buffer = m.ToArray();
          }
        }
        // The binary record is Base64-encoded, encrypted, and emitted as "¤{key}¤{hex
        // ciphertext}", the layout DeserializeClientId splits.
        string msg = Convert.ToBase64String(buffer);
        string pk = Vyjadrovani.WebControl.Auxiliary.RijndaelPrivateKey();
        string key = Vyjadrovani.WebControl.Auxiliary.RijndaelKey(pk);
        byte[] encmessage = Vyjadrovani.WebControl.Auxiliary.EncryptStringToBytes(msg, key, pk);
        ret = string.Format("¤{0}¤{1}", key, Vyjadrovani.WebControl.Auxiliary.byteToHex(encmessage));
        return ret;
      }
      return this.client_id;
    }
    /// <summary>
    /// Each folder read from XML takes the next value of the shared counter
    /// ws_folders_helper.folder_id. If the counter is 5, this folder gets id 6 and the counter
    /// becomes 6, so ids follow construction order.
    /// </summary>
    public ws_role_folder(XmlNode folder, IRoleFolder prior_folder)
      : this()
    {
      this.pasport_folder = false;
      this.id = ws_folders_helper.folder_id = ws_folders_helper.folder_id + 1;
      this._prior_folder = prior_folder;

      // Attribute names ignore case. TryParse flags fall back to false on bad text, while
      // XmlConvert.ToBoolean accepts only true, false, 1 and 0 and throws on anything else.
      if (folder.Attributes != null)
      {
        foreach (XmlAttribute attr in folder.Attributes)
          switch (attr.Name.ToLower())
          {
            case "title": this._title = attr.Value; break;
            case "langid": this._langId = attr.Value; break;
            case "id": this._given_id = attr.Value; break;
            case "css": this._css = attr.Value; break;
            case "showcount": bool.TryParse(attr.Value, out this._show_count); break;
            case "empty": bool.TryParse(attr.Value, out this._empty); break;
            case "bold": bool.TryParse(attr.Value, out this._bold); break;
            case "comment": this._comment = attr.Value; break;
            case "default": bool.TryParse(attr.Value, out this._is_default); break;
            case "visibilitycolumn": this._visibility_column = attr.Value; break;
            case "visibilityvalue": this._visibility_value = attr.Value; break;
            case "allowmultiselect": this._allow_multiselect = XmlConvert.ToBoolean(attr.Value); break;
            case "allowpaging": this._allow_paging = XmlConvert.ToBoolean(attr.Value); break;
            case "collapsed": this.collapsed = XmlConvert.ToBoolean(attr.Value); break;
          }
      }

      XmlNode child = folder.FirstChild;
      while (child != null)
      {
        // Every element child is scanned for data-source attributes before its name is checked, so
        // a select or mar* attribute on any child element is picked up.
        if (child.NodeType == XmlNodeType.Element)
          _read_datasource(child);
        switch (child.Name.ToLower())
        {
          case "sql":
            _read_datasource(child);
            break;
          case "window":
            window = new ws_folder_window(child);
            break;
          case "contextmenu":
            contextmenu = new ws_folder_context_menu(child);
            break;
          case "filter":
            filter = new FolderFilter(this, child);
            break;
          case "primarykey":
            this.primary_key = _read_primary_keys(child);
            break;
          case "folders":
            this._folders = ws_folders_helper.read_folders(child, this);
            break;
          case "dynamicbuttons":
            this._buttons = ws_folders_helper.read_dynamic_buttons(child);
            break;
          case "tabs":
            _read_tabs(child);
            break;
          case "dateinterval":
            selection_date_interval = new ws_folder_date_intervals(child);
            break;
        }
        child = child.NextSibling;
      }
    }
    public IFolderContextMenu contextmenu
    {
      get { return _contextmenu; }
      set { _contextmenu = value; }
    }
    /// <summary>
    /// Appends only "tab" children to any tabs already present; other child names are ignored.
    /// </summary>
    private void _read_tabs(XmlNode node)
    {
      for (XmlNode child = node.FirstChild; child != null; child = child.NextSibling)
      {
        switch (child.Name.ToLower())
        {
          case "tab":
            _tabs.Add(new FolderTab(child));
            break;
        }
      }
    }
    private DataInterfaces.Data.IDatabaseParameter[] _read_primary_keys(XmlNode keys)
    {
      List<DataInterfaces.Data.IDatabaseParameter> list = new List<DataInterfaces.Data.IDatabaseParameter>();
      // Every child node, not only elements, is passed on to parsePrimaryKey.
      for (XmlNode node = keys.FirstChild; node != null; node = node.NextSibling)
      {
        list.Add(ws_system_column.parsePrimaryKey(node));
      }
      return list.ToArray();
    }

  	public string marushka_condition 
	{ 
		get 
		{ 
			return this._marushka_condition;
		}
		set 
		{ 
			this._marushka_condition = value;
		}
	}

  	public string marushka_param_id 
	{ 
		get 
		{ 
			return this._marushka_param_id;
		}
		set 
		{ 
			this._marushka_param_id = value;
		}
	}

  	public DataInterfaces.Enums.DataValueType marushka_param_type 
	{ 
		get 
		{ 
			return this._marushka_param_type;
		}
		set 
		{ 
			this._marushka_param_type = value;
		}
	}

    /// <summary>
    /// When attributes repeat across the elements passed here, the last one read wins.
    /// </summary>
    private void _read_datasource(XmlNode data_source)
    {
      if (data_source.Attributes != null)
      {
        foreach (XmlAttribute attr in data_source.Attributes)
        {
          switch (attr.Name.ToLower())
          {
            case "select":
              this._resource_select = attr.Value;
              break;
            case "marcondition":
              this.marushka_condition = attr.Value;
              break;
            case "marparid":
              this.marushka_param_id = attr.Value;
              break;
            case "marpartype":
              this.marushka_param_type = tordalor_av_action_value.decode_type(attr.Value);
              break;
          }
        }
      }
    }

    		private DataInterfaces.Folders.IFolderFilter _filter = null;
	
  	public DataInterfaces.Folders.IFolderFilter filter 
	{ 
		get 
		{ 
			return this._filter;
		}
		set 
		{ 
			this._filter = value;
		}
	}

  	public int id 
	{ 
		get 
		{ 
			return this._id;
		}
		set 
		{ 
			this._id = value;
		}
	}

  	public string given_id 
	{ 
		get 
		{ 
			return this._given_id;
		}
		set 
		{ 
			this._given_id = value;
		}
	}

    /// <summary>
    /// Returns the given id unchanged. Without one, it returns Base64 of "folder_{id}", so id 12
    /// gives "Zm9sZGVyXzEy".
    /// </summary>
    public string client_id
    {
      get
      {
        if (string.IsNullOrEmpty(this._given_id))
        {
          string key = string.Format("folder_{0}", id);
          byte[] bytes = System.Text.Encoding.UTF8.GetBytes(key);
          return Convert.ToBase64String(bytes);
        }
        else
          return this._given_id;
      }
    }

  	public bool show_count 
	{ 
		get 
		{ 
			return this._show_count;
		}
		set 
		{ 
			this._show_count = value;
		}
	}

    public void set_folder_title(string title) {
      _title = title;
    }
  	public string css 
	{ 
		get 
		{ 
			return this._css;
		}
		set 
		{ 
			this._css = value;
		}
	}

    DateTime? lastResourceRefresh = null;
    /// <summary>
    /// Stamps the command with the current resource refresh time, so structured_command keeps it
    /// until the resources are refreshed.
    /// </summary>
    public void set_structured(IStructured command)
    {
      _structured_command = command;
      lastResourceRefresh = GFResources.refreshTime;
    }
    /// <summary>
    /// Returns the cached command while its stamp equals GFResources.refreshTime. Otherwise it
    /// resets the cache, restamps it and looks the select name up again. A missing item logs a
    /// message, and an item that is not IStructured leaves the result null. While the result stays
    /// null, the lookup repeats on every call.
    /// </summary>
    public IStructured structured_command()
    {
      try
      {
        if (_structured_command != null &&
            lastResourceRefresh.HasValue &&
            lastResourceRefresh.Equals(GFResources.refreshTime))
          return _structured_command;

        if (!(lastResourceRefresh.HasValue && lastResourceRefresh.HasValue && lastResourceRefresh.Equals(GFResources.refreshTime)) ||
            (_structured_command == null))
        {
          _structured_command = null;
          lastResourceRefresh = GFResources.refreshTime;

          if (!string.IsNullOrEmpty(this._resource_select))
          {
            object item = GFResources.GetItem(this._resource_select);
            if (item == null)
              GFResources.WriteMessage(string.Format("Nebyl nalezen select '{0}' v resource.xml", _resource_select), "ws_role_folder", "structured_command", true);
            if (item is IStructured)
              _structured_command = item as IStructured;
          }

        }
      }
      catch { };
      return _structured_command;
    }

  	public bool empty 
	{ 
		get 
		{ 
			return this._empty;
		}
		set 
		{ 
			this._empty = value;
		}
	}

      		private bool _bold = false;
	
    public bool bold 
	{ 
		get 
		{ 
			return this._bold;
		}
		set 
		{ 
			this._bold = value;
		}
	}
  	public string visibility_column 
	{ 
		get 
		{ 
			return this._visibility_column;
		}
		set 
		{ 
			this._visibility_column = value;
		}
	}

      string _visibility_value;
      string[] visibility_array = null;
	
  	public string visibility_value 
	{ 
		get 
		{ 
			return this._visibility_value;
		}
		set 
		{ 
			this._visibility_value = value;
			this.visibility_array = null;
		}
	}
    /// <summary>
    /// With no visibility column the folder is always visible. A value containing "is not null"
    /// (any spacing or case) needs a present, non-null parameter. Otherwise the value is split on
    /// commas and semicolons, and the parameter's string must equal one entry exactly, case
    /// included. For example, "A;B" with "B" is visible, and a missing parameter is hidden.
    /// </summary>
    public bool is_folder_visible(IDatabaseParameters parameters)
    {
        if (string.IsNullOrEmpty(this.visibility_column))
            return true;

        Match regexp = Regex.Match(this.visibility_value ?? "", "is\\s+not\\s+null",RegexOptions.IgnoreCase);
        DataInterfaces.Data.IDatabaseParameter param = parameters.GetParameter(visibility_column);

        if (regexp.Success)
            //kontroluji, zda nebyl parametr null
            return param != null && !param.isNull;

        if (visibility_array == null)
        {
            // The split result is cached, and the visibility_value setter clears it.
            visibility_array = (visibility_value ?? "").Split(new char[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries);
        }
        string parv = param != null ? param.StringValue(false) : null;
        return Array.Exists<string>(visibility_array, delegate(string x) { return x.Equals(parv); });
    }
    IRoleFolder[] _folders = new ws_role_folder[] { };

    /// <summary>
    /// Each call copies the array into one a single slot longer.
    /// </summary>
    public void append_folder(IRoleFolder folder)
    {
      int count = _folders.Length;
      Array.Resize(ref _folders, count + 1);
      _folders[count] = folder;
    }
    public IRoleFolder[] folders
    {
      get
      {
        return _folders;
      }
      set
      {
        this._folders = value;
      }
    }
    /// <summary>
    /// Prefixes each ancestor's localized title, so a folder C under B under A gets "A - B - C".
    /// </summary>
    public string full_path(string lang)
    {
      string title = get_title(lang);

      for (IRoleFolder node = _prior_folder; node != null; node = node.prior_folder)
      {
        title = string.Format("{0} - {1}", node.get_title(lang), title);
      }
      return title;
    }
    public bool has_childs
    {
      get
      {
        return this.folders.Length != 0;
      }
    }
    IFolderTableColumns _table_columns = null;
    public IFolderTableColumns table_columns
    {
      get
      {
        return _table_columns;
      }
      set
      {
        _table_columns = value;
      }
    }

  	/// <summary>
  	/// With a langId, the localized title is preferred, falling back to the configured title when
  	/// no entry exists.
  	/// </summary>
  	public string get_title(string lang)
  	{
  		if (string.IsNullOrEmpty(this.langId))
  			return this._title;

  		lang_item title_item = lang_settings.get_title(lang, this.langId);
  		if (title_item != null)
  			return title_item.title;

  		return this._title;
  	}

    
		private string _comment;
	
    
    /// <summary>
    /// Uses the same language entry as get_title and returns its comment, even when that comment is
    /// empty.
    /// </summary>
    public string get_comment(string lang)
    {
      if (string.IsNullOrEmpty(this.langId))
        return this._comment;

      lang_item tooltip_item = lang_settings.get_title(lang, this.langId);
      if (tooltip_item != null)
        return tooltip_item.comment;

      return this._comment;
    }
  }
}
