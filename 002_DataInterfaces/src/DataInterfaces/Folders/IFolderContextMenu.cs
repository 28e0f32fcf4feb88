/*
 * Context menu holding a list of items that produces its menu function as a string.
 */
using System.Collections.Generic;

namespace DataInterfaces.Folders {
	public interface IFolderContextMenu {
		List<IFolderContextMenuItem> items { get; set; }
		string get_contextmenu_function();
	}
}
