/*
 * Holds the settings of an action that opens a static page, read from the attributes of an XML
 * node. It turns them into a script that sends the window to static_page.aspx with the action's
 * name as the run parameter. Only the action name reaches that script.
 */
using System;
using System.Web;
using System.Xml;
using AlsaTro.Components;
using AlsaTro.Resouces;
using DataInterfaces.Data;
using DataInterfaces.Resource;
using elnotec.common_classes.setting;

public class tordalor_a_static_window : spsi_a_executable {
	private tordalor_a_action _action;

	public tordalor_a_action action {
		get { return _action; }
		set { _action = value; }
	}

	private string _directory;
	public string directory {
		get { return _directory; }
		set { _directory = value; }
	}

	private string _file_name;
	public string file_name {
		get { return _file_name; }
		set { _file_name = value; }
	}

	private string _onload;
	public string onload {
		get { return _onload; }
		set { _onload = value; }
	}

	private bool _required_authorization = true;
	public bool required_authorization {
		get { return _required_authorization; }
		set { _required_authorization = value; }
	}

	public tordalor_a_static_window(XmlNode window, tordalor_a_action action) {
		this.action = action;
		if(window.Attributes != null) {
			foreach(XmlAttribute atr in window.Attributes) {
				switch((atr.Name ?? "").ToLower()) {
					case "directory":
						directory = atr.Value;
						break;
					case "file":
						file_name = atr.Value;
						break;
					case "onload":
						onload = atr.Value;
						break;
					case "requiredauthorization":
						// XmlConvert.ToBoolean accepts only true, false, 1 or 0, with optional
						// surrounding whitespace, and throws FormatException on anything else; the
						// default is true.
						required_authorization = XmlConvert.ToBoolean(atr.Value);
						break;
				}
			}
		}
	}

	public string javascript(IDatabaseParameters parameters) {
		return string.Format("window.location='static_page.aspx?run={0}'", action.name);
	}
}
