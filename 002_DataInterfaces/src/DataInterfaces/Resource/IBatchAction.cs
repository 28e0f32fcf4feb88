/*
 * One step of a batch, created from an XML node under its parent batch and processed against a
 * database into a single simple result.
 */
using System.Xml;
using DataInterfaces.Data;
using DataInterfaces.Enums;


namespace DataInterfaces.Resource {
    public interface IBatchAction {
        string TAG { get; }
        /// <summary>
        /// A column, an ExecuteOperation comparison and a value, which together form this action's
        /// condition.
        /// </summary>
        string executeIfColumn { get; }
        ExecuteOperation executeIfOperation { get; }
        string executeIfValue { get; }
        void initialize();
        IDataSimpleReturn Process(IDatabase database, IDatabaseParameters parameters, string lang);
        IBatchAction CreateObject(XmlNode node, IBatch parent);
        string GetXML();
    }
}
