/*
 * A named window definition that carries its SQL text.
 */
namespace DataInterfaces.Folders {
	public interface IFolderWindow {
		string name { get; set; }
		string sql { get; set; }
	}
}
