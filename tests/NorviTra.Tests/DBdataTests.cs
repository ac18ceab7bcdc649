/*
 * Tests of DBdata's two readers, which fill static dictionaries whose entries are numbered from 1.
 */
using System.IO;
using System.Linq;
using NorviTra.Hepler;
using Xunit;

namespace NorviTra.Tests
{
	public class DBdataTests
	{
		[Fact]
		public void ReadXML_KeysRowsFromOneByColName()
		{
			// The comment node in the first row must not become a column; Assert.Single checks
			// that row 1 holds only Text.
			File.WriteAllText(ConvertTests.Temp("rows.xml"), "<DBdata><DataRow><Item col='Text'>A</Item><!-- skipped --></DataRow>"
				+ "<DataRow><Item col='Text'>B</Item><Item col='Rotate'>90</Item></DataRow></DBdata>");

			DBdata.ReadXML(ConvertTests.Temp("rows.xml"));

			Assert.Equal(new[] { 1, 2 }, DBdata.dicxml.Keys);
			Assert.Equal("A", DBdata.dicxml[1]["Text"]);
			Assert.Single(DBdata.dicxml[1]);
			Assert.Equal("90", DBdata.dicxml[2]["Rotate"]);
		}

		/// <summary>
		/// Of Layout's nine objects, the two lines and the box are dropped, leaving six in order.
		/// Font keeps its element as XML with double quotes.
		/// </summary>
		[Fact]
		public void ReadPrt_KeepsTextTimeBarcodeAndQRObjectsWithFontAsXml()
		{
			File.WriteAllText(ConvertTests.Temp("objects.xml"), ConvertTests.Layout);

			DBdata.ReadPrt(ConvertTests.Temp("objects.xml"));

			Assert.Equal(6, DBdata.dicprt.Count);
			Assert.Equal(new[] { "WinText", "TimeText", "WinText", "GeneralBarcode", "GeneralBarcode", "QRCode" },
				new[] { 1, 2, 3, 4, 5, 6 }.Select(i => DBdata.dicprt[i]["Type"]));
			Assert.Equal("<Font Name=\"DejaVu Sans\" Size=\"9\" Style=\"Bold\" />", DBdata.dicprt[3]["Font"]);
		}
	}
}
