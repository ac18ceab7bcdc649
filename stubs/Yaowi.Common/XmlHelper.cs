// Stand-in for XmlHelper<T> of the outside Yaowi.Common library, which is not to be had here:
// only the members that NorviTra calls, written from their callers.
using System.Xml;

namespace Yaowi.Common.XmlSerializer
{
	/// <summary>
	/// Reads and writes single values of an XML settings file. node is an XPath from the
	/// document; attribute "" means the element's text. Failures are swallowed: Read gives "".
	/// </summary>
	public class XmlHelper<T>
	{
		public static string Read(string path, string node, string attribute)
		{
			try
			{
				XmlNode xmlNode = Load(path).SelectSingleNode(node);
				return (attribute == "") ? xmlNode.InnerText : xmlNode.Attributes[attribute].Value;
			}
			catch
			{
				return "";
			}
		}

		public static void Update(string path, string node, string attribute, string value)
		{
			try
			{
				XmlDocument doc = Load(path);
				SetValue((XmlElement)doc.SelectSingleNode(node), attribute, value);
				doc.Save(path);
			}
			catch
			{
				// Callers catch nothing, so a failure leaves the file as it was.
			}
		}

		/// <summary>
		/// Appends a child element under node, or with element "" sets the attribute on node.
		/// </summary>
		public static void Insert(string path, string node, string element, string attribute, string value)
		{
			try
			{
				XmlDocument doc = Load(path);
				XmlElement parent = (XmlElement)doc.SelectSingleNode(node);
				if (element == "")
				{
					parent.SetAttribute(attribute, value);
				}
				else
				{
					SetValue((XmlElement)parent.AppendChild(doc.CreateElement(element)), attribute, value);
				}
				doc.Save(path);
			}
			catch
			{
				// Callers catch nothing, so a failure leaves the file as it was.
			}
		}

		private static XmlDocument Load(string path)
		{
			XmlDocument doc = new XmlDocument();
			doc.XmlResolver = null;
			doc.Load(path);
			return doc;
		}

		private static void SetValue(XmlElement xmlElement, string attribute, string value)
		{
			if (attribute == "")
			{
				xmlElement.InnerText = value;
			}
			else
			{
				xmlElement.SetAttribute(attribute, value);
			}
		}
	}
}
