/*
 * Collects upload settings from an XML node's attributes and renders them as a call to
 * top.prepare_action_upload. The call passes the target table, foreign key, blob name, URL prefix,
 * label, texts and the name of the owning action. Three values (the foreign key value, the label
 * and the texts) have request parameters substituted and are escaped for a JavaScript string. The
 * rest are written as configured.
 */
using System;
using System.Web;
using AlsaTro.Components;
using DataInterfaces.Data;
using System.Xml;

public class tordalor_a_upload: spsi_a_executable {
	public string urls {
		get { return _urls; }
		set { _urls = value; }
	}
	private string _urls;
	public string label_name {
		get { return _label_name; }
		set { _label_name = value; }
	}
	private string _label_name;
	public string texts {
		get { return _texts; }
		set { _texts = value; }
	}
	private string _texts;
	public string dest_table {
		get { return _dest_table; }
		set { _dest_table = value; }
	}
	private string _dest_table;
	public string foreign_key_name {
		get { return _foreign_key_name; }
		set { _foreign_key_name = value; }
	}
	private string _foreign_key_name;
	public string foreign_key_value {
		get { return _foreign_key_value; }
		set { _foreign_key_value = value; }
	}
	private string _foreign_key_value;
	public tordalor_a_action action {
		get { return _action; }
		set { _action = value; }
	}
	private tordalor_a_action _action;
	public tordalor_a_upload(XmlNode upload, tordalor_a_action action) {
		this.action = action;

		// Attribute names are matched case-insensitively and unknown ones are ignored;
		// urlparamname fills urls and textparamname fills texts.
		foreach(XmlAttribute atr in upload.Attributes) {
			switch(atr.Name.ToLower()) {
				case "urlparamname":
					urls = atr.Value;
					break;
				case "textparamname":
					texts = atr.Value;
					break;
				case "urlprefix":
					url_prefix = atr.Value;
					break;
				case "tablename":
					dest_table = atr.Value;
					break;
				case "blobname":
					blob_name = atr.Value;
					break;
				case "labelname":
					label_name = atr.Value;
					break;
				case "foreignkeyname":
					foreign_key_name = atr.Value;
					break;
				case "foreignkeyvalue":
					foreign_key_value = atr.Value;
					break;
			}
		}

	}

	public string javascript(IDatabaseParameters parameters) {
		// Doubled braces produce the braces of the object literal. The short keys map as follows:
		// upn to urls, fkn and fkv to the foreign key name and value, blbn to blob_name, upx to
		// url_prefix, lbln to the label and txts to texts.
		return string.Format("top.prepare_action_upload({{upn:'{0}',table:'{1}',fkn:'{2}',fkv:'{3}',action:'{4}',blbn:'{5}', upx:'{6}',lbln:'{7}',txts:'{8}'}});", urls, _dest_table, foreign_key_name, HttpUtility.JavaScriptStringEncode(Auxiliary.replace_params_in_string(foreign_key_value, parameters)), this.action.name, _blob_name, url_prefix, HttpUtility.JavaScriptStringEncode(Auxiliary.replace_params_in_string(_label_name, parameters)), HttpUtility.JavaScriptStringEncode(Auxiliary.replace_params_in_string(texts, parameters)));
	}

	public string blob_name {
		get { return _blob_name; }
		set { _blob_name = value; }
	}
	private string _blob_name;
	public string url_prefix {
		get { return _url_prefix; }
		set { _url_prefix = value; }
	}
	private string _url_prefix;
}
