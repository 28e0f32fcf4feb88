/*
 * Batch resource that holds actions and runs them against a database, returning an array of simple
 * results.
 */
using DataInterfaces.Enums;
using DataInterfaces.Data;

namespace DataInterfaces.Resource {
	public interface IBatch : IBase {
		IBatchAction[] actions { get; }
		IBatchAction[] supportedActions { get; set; }
		IDataSimpleReturn[] Process(IDatabase database, IDatabaseParameters parameters, string lang);
	}
}
