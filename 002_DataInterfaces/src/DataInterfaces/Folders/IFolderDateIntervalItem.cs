/*
 * A named date setting with an initial value and an offset, resolved by getDate to a DateTime that
 * may be absent.
 */
using System;

namespace DataInterfaces.Folders {
	public interface IFolderDateIntervalItem {
		int date_offset { get; set; }
		string initial_date_value { get; set; }
		string name { get; set; }
		string offset_value_type { get; set; }
		string title { get; set; }
		DateTime? getDate();
	}
}
