/*
 * Collection of chosen keys, looked up by name or position, where aliases can be registered for a
 * key.
 */
namespace DataInterfaces.Folders {
	public interface IChoosenIds {
		void AddKeyAlias(string key_name, string alias);
		string[] key_ids(string key_name);
		int length { get; }
		IChoosenId FindKey(string name);
		int[] FindIndexes(string[] names);
		IChoosenId this[int index] { get; }
	}
}
