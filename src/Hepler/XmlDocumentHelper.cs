using System;
using System.Drawing;
using System.Globalization;
using System.Xml;

namespace NorviTra.Hepler
{
    /// <summary>
    /// Reads the fields of a saved label object. A missing field throws, so the object fails.
    /// </summary>
    public static class XmlDocumentHelper
    {
        public static string ReadXmlElement(XmlNode node, string name)
        {
            return Element(node, name).InnerText;
        }

        /// <summary>
        /// Reads a size written as "W,H".
        /// </summary>
        public static Size ReadSize4Xml(XmlNode node, string name)
        {
            return (Size)new SizeConverter().ConvertFromInvariantString(ReadXmlElement(node, name));
        }

        /// <summary>
        /// Reads a font from the attributes Name, Size (points) and the optional Style.
        /// </summary>
        public static Font ReadFont2Xml(XmlNode node, string name)
        {
            XmlElement element = Element(node, name);
            string style = element.GetAttribute("Style");
            return new Font(element.GetAttribute("Name"), float.Parse(element.GetAttribute("Size"), CultureInfo.InvariantCulture),
                style == "" ? FontStyle.Regular : (FontStyle)Enum.Parse(typeof(FontStyle), style));
        }

        private static XmlElement Element(XmlNode node, string name)
        {
            XmlElement element = node[name];
            if (element == null)
            {
                throw new XmlException("Missing element " + name);
            }
            return element;
        }
    }
}
