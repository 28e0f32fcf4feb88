/*
 * Common resource contract: id, system flag, XML tag and comment. CreateObject builds a resource
 * from an XML node and GetXML writes one out.
 */
using System.Xml;
using DataInterfaces.Enums;
using DataInterfaces.Data;


namespace DataInterfaces.Resource {
	public interface IBase {
		string id { get; set; }
		bool system { get; set; }
		string TAG { get; }
		string comment { get; }
		IBase CreateObject(XmlNode node);
		string GetXML();
	}
}
