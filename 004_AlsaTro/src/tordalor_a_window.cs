/*
 * Turns the attributes of an XML window node into a call to open_action_window, which opens a
 * dialog in the browser. The constructor stores the owning action's name as run_action and reads
 * sizes, flags, titles, CSS classes and tabs. javascript resolves the titles through the language
 * settings for the request's language. It then writes each option into an object literal, adding
 * optional keys only when they are set.
 */
using System;
using System.Xml;
using AlsaTro.Components;
using DataInterfaces.Data;
using AlsaTro.Authentication;
using DataInterfaces.Resource;


public class tordalor_a_window:spsi_a_executable {
	public string ok_title {
		get { return _ok_title; }
		set { _ok_title = value; }
	}
	private string _ok_title;
	public string ok_css {
		get { return _ok_css; }
		set { _ok_css = value; }
	}
	private string _ok_css;
	public string storno_title {
		get { return _storno_title; }
		set { _storno_title = value; }
	}
	private string _storno_title;
	public string storno_css {
		get { return _storno_css; }
		set { _storno_css = value; }
	}
	private string _storno_css;
	public string lang_id {
		get { return _lang_id; }
		set { _lang_id = value; }
	}
	private string _lang_id;
	public string register_as {
		get { return _register_as; }
		set { _register_as = value; }
	}
	private string _register_as;
	public bool show_modal {
		get { return _show_modal; }
		set { _show_modal = value; }
	}
	private bool _show_modal;
	public int? zindex {
		get { return _zindex; }
		set { _zindex = value; }
	}
	private int? _zindex;

	/// <summary>
	/// The tordalor_a_action argument supplies only run_action; the string action field comes from
	/// the action attribute and is upper-cased.
	/// </summary>
	public tordalor_a_window(XmlNode window, tordalor_a_action action) {
		this._run_action = action.name;
		// A node without attributes is rejected with an exception instead of producing an empty
		// window.
		if(window.Attributes == null)
			throw new Exception("Pro spuštění okna bylo předáno málo parametrů. Zkontrolujte nastavení!");
		foreach(XmlAttribute attr in window.Attributes) {
			switch(attr.Name.ToLower()) {
				case "selectforinsert":
					_select_for_insert = attr.Value;
					break;
				case "window":
					_window_name = attr.Value;
					break;
				case "width":
					// A non-numeric width or height leaves 0, since TryParse writes 0 on failure.
					int.TryParse(attr.Value, out _width);
					break;
				case "height":
					int.TryParse(attr.Value, out _height);
					break;
				case "tabs":
					tabs = attr.Value;
					break;
				case "defaulttab":
					_default_tab = attr.Value;
					break;
				case "maxbutton":
					// TryParse writes false on failure, so an unparsable value turns off even the
					// flags that default to true, such as closebutton, showstorno and showfooter.
					bool.TryParse(attr.Value, out _max_button);
					break;
				case "closebutton":
					bool.TryParse(attr.Value, out _close_button);
					break;
				// Both attribute names set the same flag; if both appear, the later one in the
				// node wins.
				case "showbuttonstorno":
				case "showstorno":
					bool.TryParse(attr.Value, out _show_storno);
					break;
				case "showfooter":
					bool.TryParse(attr.Value, out _show_footer);
					break;
				case "onclose":
					_on_close = attr.Value;
					break;
				case "cssok":
					_ok_css = attr.Value;
					break;
				case "showmodal":
					// XmlConvert throws FormatException for a showmodal value other than true,
					// false, 1 or 0, and for a zindex that is not an integer.
					show_modal = XmlConvert.ToBoolean(attr.Value);
					break;
				case "title":
					title = attr.Value;
					break;
				case "titleok":
					_ok_title = attr.Value;
					break;
				case "titlestorno":
					_storno_title = attr.Value;
					break;
				case "cssstorno":
					_storno_css = attr.Value;
					break;
				case "action":
					_action = attr.Value.ToUpper();
					break;
				case "langid":
					_lang_id = attr.Value;
					break;
				case "zindex":
					zindex = XmlConvert.ToInt32(attr.Value);
					break;
				case "registeras":
					_register_as = attr.Value;
					break;
			}
		}
	}

	private string _window_name;
	public string window_name {
		get { return _window_name; }
		set { _window_name = value; }
	}

	private string _select_for_insert;
	public string select_for_insert {
		get { return _select_for_insert; }
		set { _select_for_insert = value; }
	}

	private int _width;
	public int width {
		get { return _width; }
		set { _width = value; }
	}

	private int _height;
	public int height {
		get { return _height; }
		set { _height = value; }
	}

	private string _tabs;
	public string tabs {
		get { return _tabs; }
		set { _tabs = value; }
	}

	private string _default_tab;
	public string default_tab {
		get { return _default_tab; }
		set { _default_tab = value; }
	}

	private bool _max_button;
	public bool max_button {
		get { return _max_button; }
		set { _max_button = value; }
	}

	private bool _close_button = true;
	public bool close_button {
		get { return _close_button; }
		set { _close_button = value; }
	}

	private bool _show_storno = true;
	public bool show_storno {
		get { return _show_storno; }
		set { _show_storno = value; }
	}

	private bool _show_footer = true;
	public bool show_footer {
		get { return _show_footer; }
		set { _show_footer = value; }
	}

	private string _on_close;
	public string on_close {
		get { return _on_close; }
		set { _on_close = value; }
	}

	private string _run_action;
	public string run_action {
		get { return _run_action; }
		set { _run_action = value; }
	}

	private string _action = "";
	public string action {
		get { return _action; }
		set { _action = value; }
	}

	private string _title;
	public string title {
		get { return _title; }
		set { _title = value; }
	}

	public tordalor_a_window() {
	}
	public string javascript(IDatabaseParameters parameters) {
		string langid = Auxiliary.get_language(parameters);
		lang_item lang_title = null;
		lang_item storno_lang_item = lang_settings.get_title(langid, "sys_storno_button");
		string title = this.title;
		string ok_title = this._ok_title;
		// The storno title falls back from the titlestorno attribute to the sys_storno_button
		// language title, and then to an empty string.
		string storno_title = string.IsNullOrEmpty(this._storno_title) ? storno_lang_item?.title ?? "" : this._storno_title;
		// When lang_id names a language item, each of its title, title_ok and title_storno
		// replaces the configured value only when it is not null.
		if(!string.IsNullOrEmpty(lang_id)) {
			lang_title = lang_settings.get_title(langid, lang_id);
			if(lang_title != null) {
				title = lang_title.title ?? title;
				ok_title = lang_title.title_ok ?? ok_title;
				storno_title = lang_title.title_storno ?? storno_title;
			}
		}
		string reval = "open_action_window({";
		reval += string.Format("name:'{0}'", window_name);
		reval += string.Format(",select:'{0}'", select_for_insert);
		// Only the title gets parameter substitution and escaping here; the name, select and
		// action are inserted as configured.
		reval += string.Format(",title:'{0}'", ObjConvertor.JSSafetyString(Auxiliary.replace_params_in_string(title, parameters)));
		reval += string.Format(",width:{0}", width);
		reval += string.Format(",height:{0}", height);
		// Booleans are written as JavaScript literals; by default show_footer and close_button are
		// true and max_button is false, while zIndex is added only when the attribute was given.
		reval += string.Format(",show_footer:{0}", _show_footer ? "true" : "false");
		reval += string.Format(",max_button:{0}", max_button ? "true" : "false");
		reval += string.Format(",close_button:{0}", close_button ? "true" : "false");
		reval += string.Format(",action:'{0}'", _action);
		reval += string.Format(",run:'{0}'", run_action);
		if(show_modal)
			reval += string.Format(",showModal:true");
		if(zindex != null)
			reval += string.Format(",zIndex:{0}", zindex);
		if(!string.IsNullOrEmpty(register_as)) {
			reval += string.Format(",registerAs:'{0}'", register_as);
		}
		// The test is on the titleok attribute, so a title_ok that comes only from the language
		// item is not emitted.
		if(!string.IsNullOrEmpty(_ok_title)) {
			reval += string.Format(",title_ok:'{0}'", ok_title);
		}
		if(!string.IsNullOrEmpty(_ok_css)) {
			reval += string.Format(",css_ok:'{0}'", ok_css);
		}
		// When showStorno is false, no storno title or CSS is sent; otherwise the title can come
		// from the defaults resolved above.
		if(!show_storno) {
			reval += string.Format(",showStorno:false");
		} else {
			if(!string.IsNullOrEmpty(storno_title)) {
				reval += string.Format(",title_storno:'{0}'", storno_title);
			}
			if(!string.IsNullOrEmpty(_storno_css)) {
				reval += string.Format(",css_storno:'{0}'", storno_css);
			}
		}
		if(!string.IsNullOrEmpty(on_close)) {
			// on_close is escaped for the quoted string, after parameter substitution.
			reval += string.Format(",on_close:'{0}'", ObjConvertor.JSSafetyString(Auxiliary.replace_params_in_string(on_close, parameters)));
		}
		if(!string.IsNullOrEmpty(default_tab)) {
			reval += string.Format(",default_tab:'{0}'", default_tab);
		}
		if(!string.IsNullOrEmpty(tabs)) {
			// Splits on commas and semicolons, drops empty pieces and quotes each one. Example:
			// "a,b;;c" becomes tabs:['a','b','c'].
			string[] arr = tabs.Split(new char[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries);
			string tab_list = "";
			foreach(string arr_item in arr) {
				tab_list += string.Format("{0}'{1}'", tab_list != "" ? "," : "", arr_item);
			}
			reval += string.Format(",tabs:[{0}]", tab_list);
		}
		reval += "});";
		return reval;
	}
}
