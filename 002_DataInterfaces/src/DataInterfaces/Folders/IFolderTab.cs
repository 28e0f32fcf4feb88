/*
 * A folder tab backed by a simple SQL resource and an optional system index, with a title per
 * language.
 */
using DataInterfaces.Resource;

namespace DataInterfaces.Folders {
	public interface IFolderTab {
		string lang_id { get; set; }
		string name { get; set; }
		ISimple sql_resource { get; set; }
		string window { get; set; }
		string get_title(string lang);
		int? system_index { get; set; }
	}
}
