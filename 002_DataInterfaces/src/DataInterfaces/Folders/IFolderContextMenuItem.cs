/*
 * Context menu entry with a title, click action and icon, where items nest through the child list
 * and each entry serializes itself to JSON.
 */
using System.Collections.Generic;

namespace DataInterfaces.Folders {
	public interface IFolderContextMenuItem {
		string name { get; set; }
		string title { get; set; }
		string click { get; set; }
		bool empty { get; set; }
		string icon { get; set; }
		List<IFolderContextMenuItem> items { get; set; }
		string GetJson();
	}
}
