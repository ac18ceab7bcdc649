using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using CustomControls;
using NorviTra.AidForm;
using NorviTra.Hepler;
using PrinterManager.Model;

namespace NorviTra
{
	public static class Program
	{
		/// <summary>
		/// "NorviTra.exe sheet.xml" opens the print preview on a sheet; "NorviTra.exe name.fmt
		/// [rotate]" converts temp\name+Suffix to the script temp\name.fmt.
		/// </summary>
		[STAThread]
		public static int Main(string[] args)
		{
			if (args.Length == 0)
			{
				Console.WriteLine("usage: NorviTra.exe <sheet.xml> | NorviTra.exe <name>.fmt [rotate]");
				return 1;
			}
			if (args[0].EndsWith(".fmt"))
			{
				return ConvertTOTSPL.TXT(args[0], (args.Length > 1) ? int.Parse(args[1]) : 0) ? 0 : 1;
			}
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			Application.Run(OpenSheet(args[0]));
			return 0;
		}

		/// <summary>
		/// A preview of the sheet file: the LabelPage in /DBdata/LabelPage, and one label per
		/// /DBdata/DataRow, filling pages row-major; the last page is padded with empty labels.
		/// </summary>
		public static PrintPreview OpenSheet(string path)
		{
			XmlDocument doc = new XmlDocument();
			doc.XmlResolver = null;
			doc.Load(path);
			LabelPage labelPage = (LabelPage)new XmlSerializer(typeof(LabelPage)).Deserialize(new XmlNodeReader(doc.SelectSingleNode("/DBdata/LabelPage")));
			DBdata.ReadXML(path);
			string folder = Path.GetDirectoryName(Path.GetFullPath(path));
			int perPage = labelPage.Rows * labelPage.Columns;
			Size labelSize = new Size((int)((decimal)labelPage.Width * labelPage.Px), (int)((decimal)labelPage.Height * labelPage.Px));
			List<Module_Label[]> pages = new List<Module_Label[]>();
			for (int k = 0; k < DBdata.dicxml.Count || k % perPage != 0; k++)
			{
				if (k % perPage == 0)
				{
					pages.Add(new Module_Label[perPage]);
				}
				Module_Label label = new Module_Label();
				label.Size = labelSize;
				if (k < DBdata.dicxml.Count)
				{
					SetProperties(label, DBdata.dicxml[k + 1], folder);
				}
				pages[k / perPage][k % perPage] = label;
			}
			PrintPreview printPreview = new PrintPreview();
			printPreview.LabelPage = labelPage;
			printPreview.TemplateList = pages;
			return printPreview;
		}

		/// <summary>
		/// Each col names a label property, set from its text; Image names an image file beside
		/// the sheet.
		/// </summary>
		private static void SetProperties(Module_Label label, Dictionary<string, string> row, string folder)
		{
			foreach (KeyValuePair<string, string> col in row)
			{
				if (col.Key == "Image")
				{
					label.Image = Image.FromFile(Path.Combine(folder, col.Value));
				}
				else
				{
					PropertyDescriptor property = TypeDescriptor.GetProperties(label)[col.Key];
					property.SetValue(label, property.Converter.ConvertFromInvariantString(col.Value));
				}
			}
		}
	}
}
