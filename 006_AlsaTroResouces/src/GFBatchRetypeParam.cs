/*
 * Holds a parameter name and data type read from a <param> element. The constructor matches
 * attribute names case-insensitively, converts type through DatabaseParameter.GetTypeFromString,
 * and ignores any other attribute.
 */
using System;
using System.Xml;
using DataInterfaces.Data;
using DataInterfaces.Resource;
using DataInterfaces.Implementations;
using DataInterfaces.Enums;

namespace AlsaTro.Resouces
{
	public class GFBatchRetypeParam
	{
//		<param name="url" type="string" />	
		private string _name;
		public string name
		{
			get { return _name; }
			set{_name=value;}
		}
		
		private DataValueType _type;
		public DataValueType type
		{
			get { return _type; }
			set{_type=value;}
		}
		public GFBatchRetypeParam(XmlNode param)
		{
			foreach (XmlAttribute attribute in param.Attributes)
			{
				switch (attribute.Name.ToLower())
				{
					case "name":
						_name = attribute.Value;
						break;
					case "type" : _type=DatabaseParameter.GetTypeFromString(attribute.Value);
						break;
				}
			}
		}
	}
}
