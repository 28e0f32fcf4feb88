using System;
using System.IO;
using System.Xml.Serialization;

namespace LicenseCore
{
	/// <summary>
	/// Turns an object into XML text and back with XmlSerializer.
	/// </summary>
	internal static class StringSerializer
	{
		internal static string GetString(object item)
		{
			using (StringWriter sw = new StringWriter())
			{
				new XmlSerializer(item.GetType()).Serialize(sw, item);
				return sw.ToString();
			}
		}

		internal static object GetObject(string text, Type type)
		{
			using (StringReader sr = new StringReader(text))
			{
				return new XmlSerializer(type).Deserialize(sr);
			}
		}
	}
}
