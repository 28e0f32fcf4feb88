/*
 * Resource built from select text that produces its SQL command, fetches data with parameters and
 * lists the parameter names it uses.
 */
using System;
using System.Collections.Generic;
using DataInterfaces.Data;

namespace DataInterfaces.Resource {
	/// <summary>
	/// Interface pre jednoduche resource
	/// </summary>
	public interface ISimple : IBase {
		string select { get; set; }
		string GetSqlCommand();
		IDataObject GetData(IDatabase database, IDatabaseParameters parameters);
		List<String> UsedParams();
	}
}
