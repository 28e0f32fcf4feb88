/*
 * Produces a browser script that shows a folder's data. The folder comes either from the current
 * role by folder_id, or from the shared detail-search folder configured with this object's
 * settings. get_code loads the data through the folder's structured command, filtered by
 * folder_condition, and puts a call that selects the folder node and clears its filter in front of
 * it. It then sets the header label and can append a counter reset, a guarded custom script and a
 * delayed follow-up action. Settings come from XML attribute names, matched case-insensitively in
 * the constructor.
 */
using System;
using System.Linq;
using System.Text;
using System.Xml;
using AlsaTro.Resouces;
using DataInterfaces.Resource;
using DataInterfaces.Folders;
using DataInterfaces.Data;
using AlsaTro.Components;
using elnotec.common_classes.setting;
using AlsaTro.Authentication;


public class tordalor_a_show_object : IActionAfter {
	public string run_action {
		get { return _run_action; }
		set { _run_action = value; }
	}

	private string _run_action;

	public string run_script {
		get { return _run_script; }
		set { _run_script = value; }
	}

	private string _run_script;

	public tordalor_a_show_object(XmlNode obj) {
		if(obj.Attributes != null) {
			foreach(XmlAttribute atr in obj.Attributes) {
				switch(atr.Name.ToLower()) {
					case "select":
						_select = atr.Value;
						break;
					case "langid":
						lang_id = atr.Value;
						break;
					case "title":
						_title = atr.Value;
						break;
					case "refreshcounts":
						// TryParse writes false on an unparsable value, so refreshcounts stays off
						// unless it reads as true.
						bool.TryParse(atr.Value, out _refresh_counts);
						break;
					case "virtualfoldername":
						virtual_folder_name = atr.Value;
						break;
					case "foldercondition":
						folder_condition = atr.Value;
						break;
					case "folderid":
						folder_id = atr.Value;
						break;
					case "runaction":
						run_action = atr.Value;
						break;
					case "runscript":
						run_script = atr.Value;
						break;
				}

			}
		}
	}

	public tordalor_a_show_object(XmlNode obj, string action) : this(obj) {
		parent_action = action;
	}
	/// <summary>
	/// Factory used through IActionAfter: each call builds a new instance from the node and records
	/// the calling action in parent_action.
	/// </summary>
	public IActionAfter CreateObject(XmlNode node, string action) {
		return new tordalor_a_show_object(node, action);
	}
	
	public string parent_action { get; set; }
	
	public tordalor_a_show_object() {
	}

	private bool _refresh_counts;
	public bool refresh_counts {
		get { return _refresh_counts; }
		set { _refresh_counts = value; }
	}

	private string _select;
	public string select {
		get { return _select; }
		set { _select = value; }
	}

	private string _folder_condition;
	public string folder_condition {
		get { return _folder_condition; }
		set { _folder_condition = value; }
	}
	
	private string _folder_id;
	public string folder_id {
		get { return _folder_id; }
		set { _folder_id = value; }
	}

	private string _lang_id;
	public string lang_id {
		get { return _lang_id; }
		set { _lang_id = value; }
	}

	private string _title;
	public string title {
		get { return _title; }
		set { _title = value; }
	}

	private string _tab;
	public string tab {
		get { return _tab; }
		set { _tab = value; }
	}

	private IStructured _structured;
	public IStructured structured {
		get { return _structured; }
		set { _structured = value; }
	}
	
	public string virtual_folder_name { get; set; }

	public string get_code(IDatabase db, bool ie, IDatabaseParameters parameters) {
		IRoleFolder tmp_folder = null;
		String folder_cl_id = "";
		// With folder_id set, the folder is looked up in the role named by the ACTUAL_ROLE
		// parameter; a missing role or folder returns a JSON error string instead of a script.
		if(!string.IsNullOrEmpty(folder_id)) {
			string _actual_role = parameters.GetParameter("ACTUAL_ROLE").StringValue(false);
			ws_user_role role = ws_setting_roles.FindUserRole(_actual_role);
			if((tmp_folder = role?.get_folder_by_id(folder_id)) == null) {
				return Auxiliary.JSON_error_string(string.Format("There is no folder named [{0}] in role [{1}]", folder_id, _actual_role));
			}
			folder_cl_id = tmp_folder.client_id;
		} else {
			// detail_search_folder is read from the type itself, so the id, structured command,
			// language and title set here stay on that shared object for later calls. An
			// explicitly assigned structured wins over a lookup of select in GFResources.
			tmp_folder = ws_role_folder.detail_search_folder;
			tmp_folder.given_id = virtual_folder_name ?? tmp_folder.given_id;
			if(structured != null)
				tmp_folder.set_structured(structured);
			else tmp_folder.set_structured(GFResources.GetItem(select) as IStructured);
			tmp_folder.langId = lang_id;
			tmp_folder.set_folder_title(title);
			folder_cl_id = (tmp_folder as ws_role_folder).SerializeClientId(parameters);
		}
		// This local shadows the structured field; the field only feeds set_structured above.
		IStructured _structured = tmp_folder.structured_command();

		if(_structured == null) {
			Auxiliary.write_debug_message(GetType().Name, "get_code", string.Format("SQL {0} není typu structured!", _structured?.id ?? ""));
			return Auxiliary.JSON_error_string(string.Format("SQL [{0}] není typu structured!", _structured?.id ?? ""));
		}
		string language = Auxiliary.get_language(parameters);

		IDataObject cursor = _structured.GetData(db, parameters, folder_condition, "");
		string data_table = new ws_folder_data_js(tmp_folder).create_data_table_for_show_object(_structured, cursor, language, ie);
		lang_item lang_title = lang_settings.get_title(language, lang_id);

		StringBuilder str = new StringBuilder();
		// make_node_selected gets the folder's client id, and the filter is reset before the data
		// table script runs.
		str.AppendFormat("make_node_selected('{0}');selected_node.filter='';_set_filter_state('');", folder_cl_id);
		str.Append(data_table);

		// Uses the language title for lang_id when one exists, otherwise the title attribute.
		str.AppendFormat("setValue('header_label','{0}');", ObjConvertor.JSSafetyStringLB(lang_title != null ? lang_title.title : title));
		if(refresh_counts)
			str.Append("reset_counter();__check_page_selector({page:{page:1,count:1}});");

		if(!string.IsNullOrEmpty(run_script)) {
			// The custom script is wrapped in try/catch, so an error thrown by it is swallowed in
			// the browser and does not stop the script that follows.
			str.Append("try{");
			str.Append(run_script);
			str.Append(";}catch(ex){}");
		}

		if(!string.IsNullOrEmpty(run_action)) {
			// Doubled braces give literal braces in the format string; the follow-up action starts
			// 100 ms later in the top window.
			str.AppendFormat("setTimeout(function(){{top.run_action('{0}');}},100);", _run_action);
		}
		return str.ToString();
	}
}
