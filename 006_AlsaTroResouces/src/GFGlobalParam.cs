/*
 * Named block of text read from a <globalParam> element and written back in the same form.
 * CreateObject reads the name attribute case-insensitively, takes a comment child as comment, and
 * takes the other children as text. GetXML emits the text inside CDATA, with the comment placed
 * before it.
 */
using System;
using System.Xml;
using DataInterfaces.Data;
using DataInterfaces.Resource;
using DataInterfaces.Implementations;
using DataInterfaces.Enums;

namespace AlsaTro.Resouces
{
	public class GFGlobalParam: IGlobalParam
	{
		private string _id;
		public string id
		{
			get
			{
				return _id;
			}
			set
			{
				_id = value;
			}
		}
		
		private bool _system;
		public bool system
		{
			get
			{
				return _system;
			}
			set
			{
				_system = value;
			}
		}
		
		public string TAG
		{
			get { return "globalParam"; }
		}

		private string _comment;
		public string comment
		{
			get
			{
				return _comment;
			}
			set
			{
				_comment = value;
			}
		}

		private string _text;
		public string text
		{
			get
			{
				return _text;
			}
			set
			{
				_text = value;
			}
		}
		
		public GFGlobalParam()
		{
		}
		
		public IBase CreateObject(XmlNode node)
		{
			GFGlobalParam instance = new GFGlobalParam();
			if (node.Attributes != null)
				foreach (XmlAttribute attribute in node.Attributes)
				{
					switch (attribute.Name.ToLower())
					{
						case "name":
							instance._id = attribute.Value;
							break;
						default:
							break;
					}
				}
			// Each non-comment child overwrites text through GetCdataSection, so when there are
			// several, the last one wins. An element without children leaves text null.
			for (XmlNode child = node.FirstChild; child != null; child = child.NextSibling)
			{
				if(child.NodeType==XmlNodeType.Comment)
				{
					instance._comment=child.InnerText;
					continue;
				}
				else
				{
					instance.text=GFResources.GetCdataSection(child);
				}
			}
			return instance;
		}

		
		public string GetXML()
		{
			return string.Format("<{0} name=\"{1}\">{2}<![CDATA[\r\n{3}\r\n]]></{0}>",TAG, id,
			                     (!string.IsNullOrEmpty(comment))? "\r\n\t<!--"+comment+"-->\r\n" : "",
			                     text
			                    );
		}
	}
}
