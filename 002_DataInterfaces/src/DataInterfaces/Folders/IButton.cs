/*
 * Describes a clickable button by its style, language key, tooltip, click action, optional system
 * index and a variable name and value pair, with methods that render each part as HTML.
 */
namespace DataInterfaces.Folders {
	public interface IButton {
		string css { get; set; }
		string lang_id { get; set; }
		string tooltip { get; set; }
		string click { get; set; }
		int? system_index { get; set; }
		string name { get; set; }
		string variable_name { get; set; }
		string variable_value { get; set; }
		string get_click_html();
		string get_client_id();
		string get_css_html();
		string get_html(string lang);
		string get_tooltip_html(string lang);
	}
}
