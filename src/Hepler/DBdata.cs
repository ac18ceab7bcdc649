/*
 * Loads two XML files into static dictionaries keyed by 1-based row numbers. ReadXML stores one
 * column-to-text map per DataRow in dicxml. ReadPrt stores one element-to-text map in dicprt for
 * each DrawObject whose Type is QRCode, GeneralBarcode, WinText or TimeText. Each method clears
 * its own dictionary first, so a call replaces the earlier result.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Data;
using System.Windows.Forms;

namespace NorviTra.Hepler
{
    public class DBdata
    {
        /// <summary>
        /// Holds the row map built last; the same instance is also stored in the dictionary, so
        /// changes through this field show up there.
        /// </summary>
        public static Dictionary<string, string> listxml;
        public static Dictionary<string, string> listprt;
        public static Dictionary<int, Dictionary<string, string>> dicxml = new Dictionary<int, Dictionary<string, string>>();
        public static Dictionary<int, Dictionary<string, string>> dicprt = new Dictionary<int, Dictionary<string, string>>();

        /// <summary>
        /// xml文字列を読む
        /// </summary>
        /// <param name="path">XMLファイルアドレス</param>
        /// <returns></returns>
        public static void ReadXML(string path)
        {
            dicxml.Clear();
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            //加载XML文档
            doc.Load(path);
            //找到DataRow节点
            XmlElement root = doc.DocumentElement;
            XmlNodeList xn = root.SelectNodes("/DBdata/DataRow");
            int i = 0;
            foreach (XmlNode x in xn)
            {
                // i is increased before the add, so row keys start at 1.
                i++;
                listxml = new Dictionary<string, string>();
                for (int j = 0; j < x.ChildNodes.Count; j++)
                {
                    try
                    {
                        // A child with no col attribute (for example a text node, whose Attributes
                        // is null) or a repeated col name throws and is skipped. The rest of the
                        // row is kept.
                        listxml.Add(x.ChildNodes[j].Attributes["col"].Value, x.ChildNodes[j].InnerText);
                    }
                    catch { }
                }
                dicxml.Add(i, listxml);
            }
        }

        public static void ReadPrt(string path)
        {
            dicprt.Clear();
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            //加载XML文档
            doc.Load(path);
            //找到objectlist节点
            XmlElement root = doc.DocumentElement;
            // The absolute path requires the root element to be PrtLable; any other root gives no
            // objects.
            XmlNodeList xn = root.SelectNodes("/PrtLable/ObjectList/DrawObject");
            int i = 0;
            foreach (XmlNode x in xn)
            {
                bool oblist = false;
                listprt = new Dictionary<string, string>();
                for (int j = 0; j < x.ChildNodes.Count; j++)
                {
                    if (x.ChildNodes[j].Name == "Font")
                    {
                        // Font is stored as its full XML so its attributes are kept. This Add is
                        // outside the try, so a second Font element throws out of ReadPrt.
                        listprt.Add(x.ChildNodes[j].Name, x.ChildNodes[j].OuterXml);
                    }
                    else
                    {
                        try
                        {
                            listprt.Add(x.ChildNodes[j].Name, x.ChildNodes[j].InnerText);
                        }
                        catch { }
                    }
                    if (x.ChildNodes[j].Name == "Type" && (x.ChildNodes[j].InnerText == "QRCode" || x.ChildNodes[j].InnerText == "GeneralBarcode" || x.ChildNodes[j].InnerText == "WinText" || x.ChildNodes[j].InnerText == "TimeText"))
                    {
                        oblist = true;
                    }
                }
                // Only kept objects are counted, so the keys stay 1, 2, 3… even when other objects
                // are skipped in between.
                if (oblist) { i++; dicprt.Add(i, listprt); }
            }
        }
    }
}
