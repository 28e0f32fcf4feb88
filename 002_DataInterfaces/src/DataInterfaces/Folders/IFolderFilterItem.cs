/*
 * One filter field bound to a column name and a value kind. It renders its own HTML from the
 * applied entry, gives localized text, reports whether it is in use and supplies a default
 * parameter.
 */
using DataInterfaces.Enums;
using DataInterfaces.Data;
using DataInterfaces.Resource;

namespace DataInterfaces.Folders {
	public interface IFolderFilterItem {
		string column_name { get; set; }
		FolderFilterItemType type { get; set; }
		/// <summary>
		/// Subquery settings: a resource, plus the type and name of the parameter it takes.
		/// </summary>
		ISimple subquery_resource { get; set; }
		FolderFilterItemType subquery_param_type { get; set; }
		string subquery_param_name { get; set; }
		bool no_diacritics { get; set; }
		lang_item get_lang_item(string lang);
		IHtmlCreateResult generate_html(IFilterProcessItem used_item, IDatabaseParameters pars, string lang);
		string ClientId();
		bool is_used_to_filter {
			get;
		}
		IDatabaseParameter default_value(IDatabaseParameters pars);
	}
}
