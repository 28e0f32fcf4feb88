/*
 * A folder's filter, owned by its parent folder and holding a list of filter items. It renders
 * HTML from the applied items, and from a serialized item string it builds a where condition with
 * database parameters.
 */
using System.Collections.Generic;
using DataInterfaces.Data;

namespace DataInterfaces.Folders {
	public interface IFolderFilter {
		IRoleFolder parent { get; set; }
		string lang_id { get; set; }
		List<IFolderFilterItem> items { get; set; }
		string window_title(string lang);
		IHtmlCreateResult generate_html(IFilterProcessItem[] used_items, IDatabaseParameters pars, string lang);
		IFolderFilterReturn generate_where(string used_items, char param_prefix, IDatabaseParameters pars, string lang);
	}
}
