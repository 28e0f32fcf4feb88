/*
 * Structured query resource split into column, from, where, order and count parts. Its overloads
 * take extra where and order text, and optionally a limit and offset, when building SQL or
 * fetching data.
 */
using System.Linq;
using DataInterfaces.Data;

namespace DataInterfaces.Resource {
	/// <summary>
	/// Interface pre tridu prace so strukturovanym resource
	/// </summary>
	public interface IStructured : ISimple,IBase {
		IStructuredDataColumn[] columns { get; set; }
		string from { get; set; }
		string where { get; set; }
		string order { get; set; }
		string count { get; set; }
		string GetSqlCommand(string where, string order);
		IDataObject GetData(IDatabase database, IDatabaseParameters parameters, string where, string order);
		/// <summary>
		/// The overload that also takes a limit and offset, used to fetch one page of rows.
		/// </summary>
		IDataObject GetData(IDatabase database, IDatabaseParameters parameters, string where, string order, int limit, int offset);
		/// <summary>
		/// Counts rows for the given where text with these parameters and returns the result
		/// through a convertor.
		/// </summary>
		IDataConvertor GetCount(IDatabase database, string where, IDatabaseParameters parameters);
		/// <summary>
		/// Collects every database parameter the structured resource defines.
		/// </summary>
		IDatabaseParameter[] GetAllParameters();
	}
}
