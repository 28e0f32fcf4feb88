/*
 * Simple resource variant whose SQL command and data fetch also take a search string.
 */
using DataInterfaces.Data;

namespace DataInterfaces.Resource {
	public interface ISearch : ISimple,IBase {
		string searchText { get; }
		string GetSqlCommand(string search);
		IDataObject GetData(IDatabase database, IDatabaseParameters parameters, string search);
	}
}
