/*
 * Turns a saved label layout (XML) into a text file of TSPL printer commands. TXT opens the layout
 * copy in the temp folder under the start-up path and writes the page setup taken from
 * PictureArea. It then passes each DrawObject to WriteTxt, which writes one or more TEXT, BARCODE,
 * QRCODE, BAR or BOX lines for it. The static fields are state shared by every call. TXT sets
 * Rotate, XMax and YMax before any object is written, TransformCoordinates reads them, and
 * WriteBold keeps Bold equal to the last BOLD value it wrote. Bold is never reset, so its value
 * carries over from one TXT call to the next.
 */
using System;
using System.Text;
using System.Xml;
using System.Drawing.Printing;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

namespace NorviTra.Hepler
{
    class ConvertTOTSPL
    {
        /// <summary>
        /// Label rotation in degrees, set by TXT. In TransformCoordinates only 90 and 270 move a
        /// point; every other value leaves it unchanged.
        /// </summary>
        static int Rotate = 0;
        /// <summary>
        /// Width of the picture area read from AreaSize; YMax holds its height. When a layout has
        /// no PictureArea, both keep the values from the previous conversion.
        /// </summary>
        static int XMax = 0;
        static int YMax = 0;
        /// <summary>
        /// 是否设置粗体
        /// </summary>
        static bool Bold = false;

        public static bool TXT(string path, int rotate)
        {
            try
            {
                Rotate = rotate;
                // Replace acts on the whole path before GetFileName removes the folder, so every
                // ".fmt" in the path is replaced.
                string filenames = System.Windows.Forms.Application.StartupPath + "\\temp\\" + System.IO.Path.GetFileName(path.Replace(".fmt", MultiLingual.Default.Suffix));
                path = System.Windows.Forms.Application.StartupPath + "\\temp\\" + System.IO.Path.GetFileName(path);
                // The source is opened before the old output is deleted, so a missing layout
                // throws here, returns false and leaves any earlier script in place.
                using (Stream stream = new FileStream(filenames, FileMode.Open, FileAccess.Read))
                {
                    // Any earlier script is removed so the new one begins empty.
                    if (File.Exists(path))
                    {
                        File.Delete(path);
                    }
                    using System.IO.FileStream file = new System.IO.FileStream(path, System.IO.FileMode.Create, System.IO.FileAccess.Write);
                    using System.IO.StreamWriter SW = new System.IO.StreamWriter(file, System.Text.Encoding.GetEncoding("UTF-8"));
                    System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
                    // With no resolver, loading does not fetch external DTDs or entities.
                    xmlDoc.XmlResolver = null;
                    xmlDoc.Load(stream);
                    XmlElement xmlRootElement = xmlDoc.DocumentElement;
                    XmlNode picAreaNode = xmlRootElement.SelectSingleNode(string.Format("./{0}", "PictureArea"));
                    if (picAreaNode != null)
                    {
                        // AreaSize is kept in XMax and YMax so TransformCoordinates can offset
                        // points for rotated labels.
                        Size picAreaSize = XmlDocumentHelper.ReadSize4Xml(picAreaNode, "AreaSize");
                        XMax = picAreaSize.Width;
                        YMax = picAreaSize.Height;
                        // Area units are divided by 8 using integer division. An area of 805 x 400
                        // gives "SIZE 100mm,50mm".
                        SW.WriteLine("SIZE {0}mm,{1}mm", picAreaSize.Width / 8, picAreaSize.Height / 8);
                        // Writes the GAP line, a blank line, and then CLS, which clears the image
                        // buffer before any object is drawn.
                        SW.WriteLine("GAP 2 mm, 0 mm" + "\r\n" + "\n" + "CLS");
                        // This syncs the printer with the static Bold field. WriteBold only writes
                        // BOLD when the value changes, so the script has to start from a known
                        // state.
                        SW.WriteLine("BOLD {0}", Convert.ToInt32(Bold));
                    }
                    // If ObjectList is missing, objListNode is null, the next line throws, and TXT
                    // returns false.
                    XmlNode objListNode = xmlRootElement.SelectSingleNode(string.Format("./{0}", "ObjectList"));
                    XmlNodeList objNodeList = objListNode.SelectNodes(string.Format("./{0}", "DrawObject"));

                    // Objects are written in document order, one command group per DrawObject.
                    foreach (XmlNode objNode in objNodeList)
                    {
                        XmlNode typeNode = objNode.SelectSingleNode(string.Format("./{0}", "Type"));
                        // A DrawObject with no Type element throws here and the whole conversion
                        // returns false.
                        string type = typeNode.InnerText;
                        // The first object that fails ends the conversion. Lines already written
                        // for earlier objects stay in the file.
                        if(!WriteTxt(type, objNode, SW))
                        {
                            SW.Close();
                            file.Close();
                            return false;// 終止写入
                        }
                    }

                    SW.Close();
                    file.Close();
                }
            }
            catch (Exception)
            {
                // Every error, whether I/O, XML or parsing, is reported only as false, and the
                // exception detail is dropped.
                return false;
            }
            return true;
        }

        /// <summary>
        /// Writes the commands for one DrawObject, chosen by its Type. An unrecognized type writes
        /// nothing and still returns true. Any exception, for example a non-numeric StartX, returns
        /// false; for multi-line text, lines written before the failure stay in the file.
        /// </summary>
        private static bool WriteTxt(string type, XmlNode node, System.IO.StreamWriter sw)
        {
            try
            {
                string Key = "";
                string Data = "";//要显示的数据
                string ColumnName = "";//数据的列名
                int Width = 0;//条码宽度
                int Height = 0;//条码高度
                int AngleRound = 0;//角度转向
                Font font = null;
                // This read has its own try, so a missing Key does not make the object fail.
                try
                {
                    Key = XmlDocumentHelper.ReadXmlElement(node, "Key");
                }
                catch
                {
                }
                // 对象起始坐标
                int startX = int.Parse(XmlDocumentHelper.ReadXmlElement(node, "StartX"));
                // Every type, including unrecognized ones, must have integer StartX and StartY;
                // otherwise int.Parse throws and the object fails.
                int startY = int.Parse(XmlDocumentHelper.ReadXmlElement(node, "StartY"));
                // 对象的实际起始点
                Point startPoint;

                switch (type)
                {
                    #region "文本对象"
                    case "WinText":
                        AngleRound = int.Parse(XmlDocumentHelper.ReadXmlElement(node, "AngleRound"));
                        // A double quote inside a quoted TSPL string is written as \["].
                        Data = XmlDocumentHelper.ReadXmlElement(node, "Data").Replace("\"", "\\[\"]");
                        ColumnName = XmlDocumentHelper.ReadXmlElement(node, "ColumnName");
                        // A bound column replaces the literal text with a placeholder. ColumnName
                        // "Name" gives "{$Name}", and the escaped Data is discarded.
                        Data = (ColumnName != "" ? "{$" + ColumnName + "}" : Data);
                        font = XmlDocumentHelper.ReadFont2Xml(node, "Font");
                        startPoint = TransformCoordinates(startX, startY, Rotate);
                        // Converts the point size to pixels at 96 per inch, truncated. 12pt gives
                        // 16; 10.5pt gives 14. The value is used as both the X and Y scale of
                        // TEXT.
                        int lineHeight = (int)(font.Size / 72 * 96);
                        string dataSourceType = XmlDocumentHelper.ReadXmlElement(node, "DataSourceType");
                        // Added to X on every TEXT line. Size/10 is rounded to two decimals, the
                        // cast truncates it, and 1 is added: 12pt gives 1.2, then 1, then 2; 25pt
                        // gives 2.5, then 2, then 3.
                        int moveleft = (int)Math.Round(font.Size / 10, 2) + 1;
                        // DataSourceType "2" writes a single TIME placeholder and ignores Data and
                        // ColumnName. MigrationTime "0" with DataFormat "yyyy" gives "{$TIME 0
                        // yyyy}".
                        if (dataSourceType == "2")
                        {
                            string migrationTime = XmlDocumentHelper.ReadXmlElement(node, "MigrationTime");
                            string dataFormat = XmlDocumentHelper.ReadXmlElement(node, "DataFormat");
                            Data = string.Format("{0}{1}TIME {2} {3}{4}", "{", "$", migrationTime, dataFormat, "}");
                            WriteBold(sw, font.Bold);
                            sw.WriteLine("TEXT {0},{1},\"{2}\",{3},{4},{5},\"{6}\"", startPoint.X + moveleft, startPoint.Y, GetFonts(font.Name), AngleRound, lineHeight, lineHeight, Data);
                        }
                        else
                        {
                            // The text is split on '\n' only, and each piece gets its own TEXT
                            // line.
                            string[] lineTxts = Data.Split('\n');
                            int y = 0;//要打印的字符串的纵坐标
                            // RowSpacing1 chooses the multiplier of font.Height. Any value other
                            // than 0–4 leaves y at 0, so every line is placed at the first line's
                            // position.
                            int rowSpacing = int.Parse(XmlDocumentHelper.ReadXmlElement(node, "RowSpacing1"));//行间距
                            for (int i = 0; i < lineTxts.Length; i++)
                            {
                                switch (rowSpacing)
                                {
                                    case 0:
                                        // The cast is applied before multiplying by i. With
                                        // font.Height 20 and i = 2, case 0 gives (int)18.08 = 18,
                                        // so y = 36; case 3 gives 30, so y = 60.
                                        y = i * (int)(font.Height * 0.904f);
                                        break;
                                    case 1:
                                        y = i * (int)(font.Height * 0.98f);//x1.0
                                        break;
                                    case 2:
                                        y = i * font.Height;//x1.2
                                        break;
                                    case 3:
                                        y = i * (int)(font.Height * 1.5f);//x1.5
                                        break;
                                    case 4:
                                        y = i * (int)(font.Height * 2f);//x2.0
                                        break;
                                }

                                // Each line's offset is added before transforming, so the rotation
                                // shift applies to every line.
                                startPoint = TransformCoordinates(startX, startY + y, Rotate);
                                // BOLD is written only when this font's bold state differs from
                                // the last one written.
                                WriteBold(sw, font.Bold);
                                sw.WriteLine("TEXT {0},{1},\"{2}\",{3},{4},{5},\"{6}\"", startPoint.X + moveleft, startPoint.Y, GetFonts(font.Name), AngleRound, lineHeight, lineHeight, lineTxts[i]);
                            }
                        }

                        break;
                    #endregion
                    #region "条形码对象" 
                    case "GeneralBarcode":
                        string BarcodeType = XmlDocumentHelper.ReadXmlElement(node, "BarcodeType");
                        Height = int.Parse(XmlDocumentHelper.ReadXmlElement(node, "Height"));
                        Width = int.Parse(XmlDocumentHelper.ReadXmlElement(node, "Width"));
                        // Turns the "true"/"false" text into 1 or 0. Any other text makes
                        // Convert.ToBoolean throw and the object fail.
                        int HasLabel = Convert.ToInt16(Convert.ToBoolean(XmlDocumentHelper.ReadXmlElement(node, "HasLabel")));
                        AngleRound = int.Parse(XmlDocumentHelper.ReadXmlElement(node, "AngleRound"));
                        Data = XmlDocumentHelper.ReadXmlElement(node, "Data").Replace("\"", "\\[\"]");
                        font = XmlDocumentHelper.ReadFont2Xml(node, "Font");
                        ColumnName = XmlDocumentHelper.ReadXmlElement(node, "ColumnName");
                        Data = (ColumnName == "" ? Data : "{$" + ColumnName + "}");//有数据源就放数据源
                        startPoint = TransformCoordinates(startX, startY, Rotate);
                        // Integer division: Zoom 7 gives 2, and Zoom 2 gives 0. The result is
                        // written as both the narrow and the wide module width.
                        int zoom = Convert.ToInt16(XmlDocumentHelper.ReadXmlElement(node, "Zoom")) / 3;
                        // Barcode names that are not recognized fall back to "128".
                        string Type = GetBarcodeType(BarcodeType);
                        int lineheight = (int)(font.Size / 72 * 96);
                        int writeheight = 0;
                        // Only angles 0, 90, 180 and 270 write a barcode. Any other angle writes
                        // nothing and still counts as success.
                        switch (AngleRound)
                        {
                            case 0:
                                // With a label, font.Height is taken off the bar height to leave
                                // room for the text: Height 100 and font.Height 20 give 80. With a
                                // label the human-readable flag is written as 2, otherwise as 0.
                                writeheight = Height - font.Height;//打印字符串有偏移造成条码难以扫描
                                if (HasLabel != 0)
                                {
                                    // Only the 0-degree case syncs bold. The other angles print
                                    // with whatever BOLD state is current.
                                    WriteBold(sw, font.Bold);
                                    sw.WriteLine("BARCODE {0},{1},\"{2}\",{3},{4},{5},{6},{7},\"{8}\"",
                                        startPoint.X, startPoint.Y, Type,
                                        writeheight, 2, AngleRound, zoom, zoom, Data);
                                }
                                else
                                    sw.WriteLine("BARCODE {0},{1},\"{2}\",{3},{4},{5},{6},{7},\"{8}\"",
                                    startPoint.X, startPoint.Y, Type,
                                    Height, 0, AngleRound, zoom, zoom, Data);
                                break;
                            case 90:
                                // When turned 90 degrees the bars run across the object's Width,
                                // so Width serves as the bar height. The reference point is moved
                                // to X + Width.
                                writeheight = Width - font.Height;
                                if (HasLabel != 0)
                                    sw.WriteLine("BARCODE {0},{1},\"{2}\",{3},{4},{5},{6},{7},\"{8}\"",
                                    startPoint.X + Width, startPoint.Y, Type,
                                    writeheight, 2, AngleRound, zoom, zoom, Data);
                                else
                                    sw.WriteLine("BARCODE {0},{1},\"{2}\",{3},{4},{5},{6},{7},\"{8}\"",
                                    startPoint.X + Width, startPoint.Y, Type,
                                    Width, 0, AngleRound, zoom, zoom, Data);
                                break;
                            case 180:
                                // For 180 degrees the reference point is moved to the opposite
                                // corner of the object's box (X + Width, Y + Height).
                                writeheight = Height - font.Height;
                                if (HasLabel != 0)
                                    sw.WriteLine("BARCODE {0},{1},\"{2}\",{3},{4},{5},{6},{7},\"{8}\"",
                                    startPoint.X + Width, startPoint.Y + Height, Type,
                                    writeheight, 2, AngleRound, zoom, zoom, Data);
                                else
                                    sw.WriteLine("BARCODE {0},{1},\"{2}\",{3},{4},{5},{6},{7},\"{8}\"",
                                    startPoint.X + Width, startPoint.Y + Height, Type,
                                    Height, 0, AngleRound, zoom, zoom, Data);

                                break;
                            case 270:
                                // For 270 degrees the reference point is moved to the lower-left
                                // corner (X, Y + Height), and Width serves as the bar height.
                                writeheight = Width - font.Height;
                                if (HasLabel != 0)
                                    sw.WriteLine("BARCODE {0},{1},\"{2}\",{3},{4},{5},{6},{7},\"{8}\"",
                                    startPoint.X, startPoint.Y + Height, Type,
                                    writeheight, 2, AngleRound, zoom, zoom, Data);
                                else
                                    sw.WriteLine("BARCODE {0},{1},\"{2}\",{3},{4},{5},{6},{7},\"{8}\"",
                                    startPoint.X, startPoint.Y + Height, Type,
                                    Width, 0, AngleRound, zoom, zoom, Data);
                                break;
                        }
                        break;
                    #endregion
                    #region "QR码"
                    case "QRCode":
                        string ECC = XmlDocumentHelper.ReadXmlElement(node, "Type");
                        Data = XmlDocumentHelper.ReadXmlElement(node, "Data").Replace("\"", "\\[\"]");
                        ColumnName = XmlDocumentHelper.ReadXmlElement(node, "ColumnName");
                        Data = (ColumnName == "" ? Data : "{$" + ColumnName + "}");
                        startPoint = TransformCoordinates(startX, startY, Rotate);
                        // The cell width is Zoom minus 1: Zoom 4 gives 3. The error level, mode,
                        // rotation, model and mask are fixed, so the label's rotation angle has no
                        // effect on QR codes.
                        int qrZoom = Convert.ToInt16(XmlDocumentHelper.ReadXmlElement(node, "Zoom")) - 1;
                        sw.WriteLine("QRCODE {0},{1},{2},{3},{4},{5},{6},{7},\"{8}\"", startPoint.X, startPoint.Y, "L", qrZoom, "A", "0", "M2", "S7", Data);
                        break;
                    #endregion
                    #region "竖线"
                    case "LineVertical":
                        int endY = int.Parse(XmlDocumentHelper.ReadXmlElement(node, "EndY"));
                        string penWidth1 = XmlDocumentHelper.ReadXmlElement(node, "PenWidth");
                        // BAR draws from its top-left point, so drawing starts at the smaller Y.
                        // StartY 50 with EndY 10 starts at y 10 with length 40; equal values give
                        // length 0.
                        string lengths1 = Math.Abs(endY - startY).ToString();
                        if (endY > startY)// 同象限
                            startPoint = TransformCoordinates(startX, startY, Rotate);
                        else// 跨象限
                            startPoint = TransformCoordinates(startX, endY, Rotate);
                        // For a vertical line, the pen width is the BAR width and the length is
                        // its height; the horizontal case below swaps them.
                        sw.WriteLine("BAR {0},{1},{2},{3}", startPoint.X, startPoint.Y, penWidth1, lengths1);
                        break;
                    #endregion
                    #region "横线"
                    case "LineHorizontal":
                        int endX = int.Parse(XmlDocumentHelper.ReadXmlElement(node, "EndX"));
                        // Same rule on the X axis: drawing starts at the smaller X, and the length
                        // is |EndX − StartX|.
                        string lengths2 = Math.Abs(endX - startX).ToString();
                        string penWidth2 = XmlDocumentHelper.ReadXmlElement(node, "PenWidth");
                        if (endX > startX)
                            startPoint = TransformCoordinates(startX, startY, Rotate);
                        else
                            startPoint = TransformCoordinates(endX, startY, Rotate);
                        sw.WriteLine("BAR {0},{1},{2},{3}", startPoint.X, startPoint.Y, lengths2, penWidth2);
                        break;
                    #endregion
                    #region "矩形"
                    case "Rectangle":
                        Width = int.Parse(XmlDocumentHelper.ReadXmlElement(node, "Width"));
                        Height = int.Parse(XmlDocumentHelper.ReadXmlElement(node, "Height"));
                        // The far corner is the start point plus the size. Both corners are
                        // transformed on their own, so rotation shifts them by the same amount.
                        int x2 = startX + Width;
                        int y2 = startY + Height;
                        string penWidth = XmlDocumentHelper.ReadXmlElement(node, "PenWidth");
                        Point startPoint3 = TransformCoordinates(startX, startY, Rotate);
                        Point endPoint = TransformCoordinates(x2, y2, Rotate);
                        // The last argument of BOX is written as 0 for every rectangle.
                        sw.WriteLine("BOX {0},{1},{2},{3},{4},0", startPoint3.X, startPoint3.Y, endPoint.X, endPoint.Y, penWidth);
                        break;

                        #endregion
                }
            }
            catch (Exception)
            {
                // The caller then stops the whole conversion.
                return false;
            }
            return true;
        }

        /// <summary>
        /// Writes BOLD only when the requested state differs from the static Bold, then records it.
        /// Three bold texts in a row write a single "BOLD 1".
        /// </summary>
        private static void WriteBold(StreamWriter sw, bool bold)
        {
            if (Bold != bold)
            {
                sw.WriteLine("BOLD {0}", Convert.ToInt32(bold));
                Bold = bold;
            }
        }

        /// <summary>
        /// 测量字符串的宽度
        /// </summary>
        /// <param name="text"></param>
        /// <param name="font"></param>
        /// <returns></returns>
        private static int MeasureTextWidth(string text, Font font)
        {
            // The bitmap takes its resolution from a PictureBox's Graphics. The measured width is
            // increased by 20 and then truncated to an int.
            System.Windows.Forms.PictureBox pb = new System.Windows.Forms.PictureBox();
            Image image = new Bitmap(100, 100, pb.CreateGraphics());
            Graphics g = Graphics.FromImage(image);
            return (int)(g.MeasureString(text, font).Width + 20);
        }

        /// <summary>
        /// Maps designer barcode names to printer type codes. CODE128 gives "128" and CODE39 gives
        /// "39"; EAN and UPC names pass through unchanged. Anything else, including null, gives
        /// "128".
        /// </summary>
        private static string GetBarcodeType(string barcode)
        {
            string TYPE = "";
            switch (barcode)
            {
                case "CODE128":
                    TYPE = "128";
                    break;
                case "CODE39":
                    TYPE = "39";
                    break;
                case "EAN13":
                    TYPE = "EAN13";
                    break;
                case "EAN8":
                    TYPE = "EAN8";
                    break;
                case "UPCA":
                    TYPE = "UPCA";
                    break;
                case "UPCE":
                    TYPE = "UPCE";
                    break;
                default:
                    TYPE = "128";
                    break;
            }
            return TYPE;
        }

        /// <summary>
        /// Maps a font display name to the font file named in TEXT. Matching is exact and
        /// case-sensitive.
        /// </summary>
        private static string GetFonts(string fonts)
        {
            string FONTS = "";
            switch (fonts)
            {
                #region "已凯己校验"
                case "宋体":
                    FONTS = "simsun.ttf";
                    break;
                case "楷体":
                    FONTS = "simkai.ttf";
                    break;
                case "华文宋体":
                    FONTS = "STSONG.TTF";
                    break;
                case "幼圆":
                    FONTS = "SIMYOU.TTF";
                    break;
                case "隶书":
                    FONTS = "SIMLI.TTF";
                    break;
                case "华文隶书":
                    FONTS = "STLITI.TTF";
                    break;
                case "华文楷体":
                    FONTS = "STKAITI.TTF";
                    break;
                case "华文琥珀":
                    FONTS = "STHUPO.TTF";
                    break;
                case "华文新魏":
                    FONTS = "STXINWEI.TTF";
                    break;
                case "华文行楷":
                    FONTS = "STXINGKA.TTF";
                    break;
                case "华文仿宋":
                    FONTS = "STFANGSO.TTF";
                    break;
                case "华文细黑":
                    FONTS = "STXIHEI.TTF";
                    break;
                case "华文彩云":
                    FONTS = "STCAIYUN.TTF";
                    break;
                case "华文中宋":
                    FONTS = "STZHONGS.TTF";
                    break;
                case "黑体":
                    FONTS = "simhei.ttf";
                    break;
                case "仿宋":
                    FONTS = "simfang.ttf";
                    break;
                case "方正姚体":
                    FONTS = "FZYTK.TTF";
                    break;
                case "方正舒体":
                    FONTS = "FZSTK.TTF";
                    break;
                case "Wingdings 3":
                    FONTS = "WINGDNG3.TTF";
                    break;
                case "Wingdings 2":
                    FONTS = "WINGDNG2.TTF";
                    break;
                case "Wingdings 1":
                    FONTS = "wingding.TTF";
                    break;
                case "Webdings":
                    FONTS = "webdings.ttf";
                    break;
                case "等线":
                    FONTS = "DENG.TTF";
                    break;
                case "Symbol":
                    FONTS = "symbol.ttf";
                    break;
                case "SimSun-ExtB":
                    FONTS = "simsunb.ttf";
                    break;
                case "Segoe UI Symbol":
                    FONTS = "seguisym.ttf";
                    break;
                case "Roboto":
                    FONTS = "RobotoCondensed.ttf";
                    break;
                case "Roboto Slab":
                    FONTS = "RobotoSlab-Regular.ttf";
                    break;
                case "MT Extra":
                    FONTS = "mtextra.ttf";
                    break;
                case "Poiret One":
                    FONTS = "PoiretOne-Regular.ttf";
                    break;
                case "Nirmala UI":
                    FONTS = "NIRMALA.TTF";
                    break;
                case "MS Reference Specialty":
                    FONTS = "REFSPCL.TTF";
                    break;
                case "Open Sans":
                    FONTS = "OpenSans-Regular.ttf";
                    break;
                case "MS Outlook":
                    FONTS = "OUTLOOK.TTF";
                    break;
                case "Raleway":
                    FONTS = "Raleway-Regular.ttf";
                    break;
                case "Lobster":
                    FONTS = "Lobster-Regular.ttf";
                    break;
                case "Georgia":
                    FONTS = "georgia.ttf";
                    break;
                case "Indie Flower":
                    FONTS = "IndieFlower.ttf";
                    break;
                case "Gadugi":
                    FONTS = "GADUGI.TTF";
                    break;
                case "Droid Serif":
                    FONTS = "DroidSerif.ttf";
                    break;
                case "Consolas":
                    FONTS = "consola.ttf";
                    break;
                case "Calibri":
                    FONTS = "calibri.ttf";
                    break;
                case "Bookshelf Symbol 7":
                    FONTS = "BSSYM7.TTF";
                    break;
                case "Arvo":
                    FONTS = "Arvo-Regular.ttf";
                    break;
                case "TRUE":
                    FONTS = "true____.ttf";
                    break;
                case "Verdana":
                    FONTS = "verdana.ttf";
                    break;
                case "NGXC":
                    FONTS = "ngxc____.ttf";
                    break;
                case "NGCB":
                    FONTS = "ngcb____.ttf";
                    break;
                case "NGC":
                    FONTS = "ngc_____.ttf";
                    break;
                case "NGB":
                    FONTS = "ngb_____.ttf";
                    break;
                case "NG":
                    FONTS = "ng______.ttf";
                    break;
                case "Arabic":
                    FONTS = "ng___arabic_____.ttf";
                    break;
                #endregion
                default:
                    // Unlisted names just get ".ttf" added, so "Arial" becomes "Arial.ttf".
                    FONTS = fonts + ".ttf";
                    break;
            }
            return FONTS;
        }
        /// <summary>
        /// 将标签坐标转换为打印坐标
        /// </summary>
        /// <param name="x">标签x坐标</param>
        /// <param name="y">标签y坐标</param>
        /// <param name="rotate">标签旋转参数</param>
        /// <returns>打印坐标对象</returns>
        private static Point TransformCoordinates(int x, int y, int rotate)
        {
            // Uses the XMax and YMax left by TXT. With an area of 400 x 600, rotation 90 maps
            // (10,20) to (10,220), and rotation 270 maps it to (−190,20).
            if (90 == rotate) { y = y + YMax - XMax; }
            else if (270 == rotate) { x = x - (YMax - XMax); }

            return new Point(x, y);
        }

        /// <summary>
        /// 以UTF-8编码往返转换字符串
        /// </summary>
        /// <param name="unicodeString"></param>
        /// <returns></returns>
        public static string Get_utf8(string unicodeString)
        {
            // For well-formed text the result equals the input. An unpaired surrogate character
            // comes back as U+FFFD, because the default UTF8Encoding replaces what it cannot
            // encode.
            UTF8Encoding utf8 = new UTF8Encoding();
            Byte[] encodedBytes = utf8.GetBytes(unicodeString);
            String decodedString = utf8.GetString(encodedBytes);
            return decodedString;
        }
    }
}
