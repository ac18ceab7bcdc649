/*
 * Tests of ConvertTOTSPL.TXT: each writes a layout under temp beside the program, converts it by
 * its .fmt name, and checks the returned flag and the script. Parallel runs are off for the whole
 * assembly because the tests share that folder and static state.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using NorviTra.Hepler;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace NorviTra.Tests
{
	public class ConvertTests
	{
		/// <summary>
		/// One object of each drawn type. AreaSize 400 by 240 dots gives SIZE 50mm,30mm, that is 8
		/// dots per mm. The TimeText object gives no script line. The first text holds a quote and
		/// a line break.
		/// </summary>
		internal const string Layout = @"<PrtLable><PictureArea><AreaSize>400,240</AreaSize></PictureArea><ObjectList>
<DrawObject><Type>WinText</Type><Key>1</Key><StartX>10</StartX><StartY>20</StartY><AngleRound>0</AngleRound><Data>A""B
CD</Data><ColumnName></ColumnName><Font Name='DejaVu Sans' Size='9' /><DataSourceType>0</DataSourceType><RowSpacing1>0</RowSpacing1></DrawObject>
<DrawObject><Type>TimeText</Type><StartX>0</StartX><StartY>0</StartY></DrawObject>
<DrawObject><Type>WinText</Type><StartX>10</StartX><StartY>60</StartY><AngleRound>0</AngleRound><Data>x</Data><ColumnName></ColumnName><Font Name='DejaVu Sans' Size='9' Style='Bold' /><DataSourceType>2</DataSourceType><MigrationTime>0</MigrationTime><DataFormat>yyyy-MM-dd</DataFormat></DrawObject>
<DrawObject><Type>GeneralBarcode</Type><StartX>10</StartX><StartY>100</StartY><BarcodeType>CODE39</BarcodeType><Height>100</Height><Width>200</Width><HasLabel>True</HasLabel><AngleRound>0</AngleRound><Data>12345</Data><Font Name='DejaVu Sans' Size='9' /><ColumnName></ColumnName><Zoom>6</Zoom></DrawObject>
<DrawObject><Type>GeneralBarcode</Type><StartX>20</StartX><StartY>30</StartY><BarcodeType>XYZ</BarcodeType><Height>100</Height><Width>200</Width><HasLabel>False</HasLabel><AngleRound>90</AngleRound><Data>9</Data><Font Name='DejaVu Sans' Size='9' /><ColumnName>Code</ColumnName><Zoom>1</Zoom></DrawObject>
<DrawObject><Type>QRCode</Type><StartX>300</StartX><StartY>10</StartY><Data>https://x</Data><ColumnName></ColumnName><Zoom>4</Zoom></DrawObject>
<DrawObject><Type>LineVertical</Type><StartX>5</StartX><StartY>50</StartY><EndY>20</EndY><PenWidth>2</PenWidth></DrawObject>
<DrawObject><Type>LineHorizontal</Type><StartX>100</StartX><StartY>5</StartY><EndX>50</EndX><PenWidth>3</PenWidth></DrawObject>
<DrawObject><Type>Rectangle</Type><StartX>1</StartX><StartY>1</StartY><Width>398</Width><Height>238</Height><PenWidth>2</PenWidth></DrawObject>
</ObjectList></PrtLable>";

		/// <summary>
		/// Creates the folder on each call, since TXT reads and writes its files under temp by bare
		/// name.
		/// </summary>
		internal static string Temp(string name)
		{
			Directory.CreateDirectory(Path.Combine(Application.StartupPath, "temp"));
			return Path.Combine(Application.StartupPath, "temp", name);
		}

		[Fact]
		public void TXT_WritesTheScriptOfEveryObject()
		{
			File.WriteAllText(Temp("label.en"), Layout);
			// h is the font's line height. The second text line sits h * 0.904 below the first,
			// and a barcode with HasLabel True loses h from its height.
			int h = new Font("DejaVu Sans", 9).Height;

			Assert.True(ConvertTOTSPL.TXT("label.fmt", 0));

			// Traced: the quote becomes \[\"], the line break splits Data into two TEXT lines, and
			// Bold wraps its text in BOLD 1 and BOLD 0. The unknown XYZ barcode falls back to 128
			// and its ColumnName to {$Code}; at 90 degrees its X grows by Width, 20 to 220. Lines
			// take their smaller end: StartY 50 and EndY 20 give BAR 5,20,2,30. The box ends at
			// 1+398 and 1+238.
			Assert.Equal(new[]
			{
				"SIZE 50mm,30mm", "GAP 2 mm, 0 mm", "", "CLS", "BOLD 0",
				"TEXT 11,20,\"DejaVu Sans.ttf\",0,12,12,\"A\\[\"]B\"",
				"TEXT 11," + (20 + (int)(h * 0.904f)) + ",\"DejaVu Sans.ttf\",0,12,12,\"CD\"",
				"BOLD 1",
				"TEXT 11,60,\"DejaVu Sans.ttf\",0,12,12,\"{$TIME 0 yyyy-MM-dd}\"",
				"BOLD 0",
				"BARCODE 10,100,\"39\"," + (100 - h) + ",2,0,2,2,\"12345\"",
				"BARCODE 220,30,\"128\",200,0,90,0,0,\"{$Code}\"",
				"QRCODE 300,10,L,3,A,0,M2,S7,\"https://x\"",
				"BAR 5,20,2,30",
				"BAR 50,5,50,3",
				"BOX 1,1,399,239,2,0",
			}, File.ReadAllLines(Temp("label.fmt")));
		}

		/// <summary>
		/// At 90 degrees the line's Y moves by the area's height minus its width: 20 + 240 - 400 =
		/// -140.
		/// </summary>
		[Fact]
		public void TXT_Rotated90_ShiftsYByTheAreaDifference()
		{
			File.WriteAllText(Temp("rotated.en"), Layout);

			Assert.True(ConvertTOTSPL.TXT("rotated.fmt", 90));

			Assert.Contains("BAR 5,-140,2,30", File.ReadAllLines(Temp("rotated.fmt")));
		}

		/// <summary>
		/// Checks that a failed run leaves the existing .fmt as it was.
		/// </summary>
		[Fact]
		public void TXT_MissingSource_ReturnsFalseAndKeepsTheOldScript()
		{
			File.Delete(Temp("gone.en"));
			File.WriteAllText(Temp("gone.fmt"), "OLD");

			Assert.False(ConvertTOTSPL.TXT("gone.fmt", 0));
			Assert.Equal("OLD", File.ReadAllText(Temp("gone.fmt")));
		}

		/// <summary>
		/// A missing StartY, or a StartX that is not a number, fails the whole conversion rather
		/// than skipping the object.
		/// </summary>
		[Theory]
		[InlineData("<StartX>5</StartX>")]
		[InlineData("<StartX>a</StartX><StartY>5</StartY>")]
		public void TXT_ObjectWithMissingOrNonNumericField_ReturnsFalse(string fields)
		{
			File.WriteAllText(Temp("bad.en"), "<PrtLable><ObjectList><DrawObject><Type>Rectangle</Type>" + fields
				+ "<Width>1</Width><Height>1</Height><PenWidth>1</PenWidth></DrawObject></ObjectList></PrtLable>");

			Assert.False(ConvertTOTSPL.TXT("bad.fmt", 0));
		}
	}
}
