/*
 * Each test builds a fresh preview from Sheet through Program.OpenSheet, shows it and pumps
 * pending messages once. It then finds controls by name, drives them, and checks their text, sizes
 * or private fields. Dispose closes the form, and PrintTests constructs this class directly to get
 * a shown preview.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using NorviTra.AidForm;
using Xunit;

namespace NorviTra.Tests
{
	/// <summary>
	/// Opens a two-page sheet (one row of two 160-dot cells, three labels) the way the start
	/// does, and drives the preview through its controls.
	/// </summary>
	public class PreviewTests : IDisposable
	{
		/// <summary>
		/// At 8 dots per mm a 20 mm cell is 160 dots and a 2 mm margin is 16, so the second column
		/// starts at 16 + 160 + 16 = 192. Two labels fit a page, so three DataRows make two pages,
		/// the second padded with one empty label.
		/// </summary>
		internal const string Sheet = @"<DBdata><LabelPage><Name>ZS5</Name><AreaSize><Width>400</Width><Height>240</Height></AreaSize>
<Px>8</Px><LeftMargin>2</LeftMargin><UpperMargin>2</UpperMargin><Width>20</Width><Height>20</Height><ColumnSpacing>2</ColumnSpacing>
<RowSpacing>2</RowSpacing><Rows>1</Rows><Columns>2</Columns></LabelPage>
<DataRow><Item col='Text'>HELLO</Item><Item col='Font'>DejaVu Sans, 20pt</Item></DataRow>
<DataRow><Item col='Text'>WORLD</Item><Item col='Font'>DejaVu Sans, 20pt</Item><Item col='Rotate'>90</Item></DataRow>
<DataRow><Item col='Text'>PAGE2</Item></DataRow></DBdata>";

		internal readonly PrintPreview Form;

		public PreviewTests()
		{
			File.WriteAllText(ConvertTests.Temp("sheet.xml"), Sheet);
			Form = Program.OpenSheet(ConvertTests.Temp("sheet.xml"));
			Form.Show();
			Application.DoEvents();
		}

		public void Dispose()
		{
			Form.Close();
		}

		internal T Find<T>(string name) where T : Control
		{
			// Searches nested controls too and takes the first match; a name that is not found
			// throws.
			return (T)Form.Controls.Find(name, true)[0];
		}

		private void Click(string button)
		{
			Find<Button>(button).PerformClick();
		}

		/// <summary>
		/// Compares ARGB values because Color equality also compares whether a colour is named, so
		/// Color.White would never equal a pixel read back.
		/// </summary>
		private static bool Inked(Bitmap bitmap, Rectangle cell)
		{
			for (int x = cell.Left; x < cell.Right; x++)
			{
				for (int y = cell.Top; y < cell.Bottom; y++)
				{
					if (bitmap.GetPixel(x, y).ToArgb() != Color.White.ToArgb())
					{
						return true;
					}
				}
			}
			return false;
		}

		[Fact]
		public void Open_RendersPageOneAndShowsTheLabel()
		{
			Bitmap page = (Bitmap)Find<PictureBox>("pictureBox1").BackgroundImage;

			Assert.Equal("1", Find<Label>("txtnum").Text);
			Assert.Equal(new Size(400, 240), page.Size);
			Assert.True(Inked(page, new Rectangle(16, 16, 160, 160)));
			Assert.True(Inked(page, new Rectangle(192, 16, 160, 160)));
			// Cells end at y 176, so the band below them must stay blank.
			Assert.False(Inked(page, new Rectangle(0, 180, 400, 60)));
			Assert.Equal("ZS5", Find<Label>("txtFileName").Text);
			Assert.Equal("ZS5", Find<Label>("label8").Text);
			Assert.Equal("400dot*240dot", Find<Label>("txtFileSize").Text);
		}

		[Fact]
		public void Navigation_MovesAndStopsAtTheEnds()
		{
			Label page = Find<Label>("txtnum");
			Click("btnNextData");
			Assert.Equal("2", page.Text);
			Click("btnNextData");
			Assert.Equal("2", page.Text);
			Click("btnAboveData");
			Assert.Equal("1", page.Text);
			Click("btnAboveData");
			Assert.Equal("1", page.Text);
			Click("btnLastData");
			Assert.Equal("2", page.Text);
			Click("btnFrontData");
			Assert.Equal("1", page.Text);
		}

		/// <summary>
		/// Each step is 10% of AreaSize: 440 by 264 after magnify, 360 by 216 after narrow;
		/// accommodate returns to 400 by 240.
		/// </summary>
		[Fact]
		public void Zoom_SizesThePreviewFromTheAreaSize()
		{
			Panel preview = Find<Panel>("PreviewPanel");
			Click("btnmagnify");
			Assert.Equal(new Size((int)(400 * 1.1f), (int)(240 * 1.1f)), preview.Size);
			Click("btnaccommodate");
			Assert.Equal(new Size(400, 240), preview.Size);
			Click("btnnarrow");
			Assert.Equal(new Size((int)(400 * (1f - 0.1f)), (int)(240 * (1f - 0.1f))), preview.Size);
		}

		/// <summary>
		/// Setting Text alone must trigger the clamp, with no key press.
		/// </summary>
		[Theory]
		[InlineData("", "1")]
		[InlineData("0", "1")]
		[InlineData("12000", "9999")]
		public void Copies_AreClampedToOneThrough9999(string text, string copies)
		{
			TextBox box = Find<TextBox>("txtPrintCopies");
			box.Text = text;
			Assert.Equal(copies, box.Text);
		}

		[Fact]
		public void Copies_TakeDigitsOnly()
		{
			KeyPressEventArgs letter = new KeyPressEventArgs('a');
			KeyPressEventArgs digit = new KeyPressEventArgs('7');
			// The handler is private, so it is bound by name with CreateDelegate and called with a
			// null sender.
			KeyPressEventHandler keyPress = (KeyPressEventHandler)Delegate.CreateDelegate(typeof(KeyPressEventHandler), Form, "txtPrintCopies_KeyPress");
			keyPress(null, letter);
			keyPress(null, digit);
			Assert.True(letter.Handled);
			Assert.False(digit.Handled);
		}

		/// <summary>
		/// Total is pages in the range times copies. Both pages times 2 gives 4, and the current
		/// page gives 2. The range 1-3,5 counts only the existing pages 1 and 2, so 4 again. Typing
		/// a range also checks its radio button.
		/// </summary>
		[Fact]
		public void Total_FollowsTheRangeAndCopies()
		{
			Label total = Find<Label>("txtnumber");
			Find<TextBox>("txtPrintCopies").Text = "2";
			Assert.Equal("4", total.Text);
			Find<RadioButton>("CurrentPage").Checked = true;
			Assert.Equal("2", total.Text);
			Find<TextBox>("PaginationScopeValue").Text = "1-3,5";
			Assert.True(Find<RadioButton>("PaginationScope").Checked);
			Assert.Equal("4", total.Text);
		}

		[Fact]
		public void CurrentPage_IsThePageShown()
		{
			Find<RadioButton>("CurrentPage").Checked = true;
			Click("btnNextData");
			// printPages is private and is read by reflection; it must follow the page shown.
			Assert.Equal(new List<int> { 2 }, typeof(PrintPreview).GetField("printPages", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form));
		}
	
		/// <summary>
		/// The choice must be in PrinterSetting/PrintXML.xml, under the working directory, once the
		/// first preview closes. A second preview must then select it.
		/// </summary>
		[Fact]
		public void PrinterChoice_IsSavedAndSelectedOnTheNextOpen()
		{
			// A second queue, so that the choice differs from the fallback to the default printer.
			Process.Start("lpadmin", "-p NorviTraTest -E -v ptt:/").WaitForExit();
			try
			{
				using (PreviewTests first = new PreviewTests())
				{
					first.Find<ComboBox>("PrinterList").SelectedItem = "NorviTraTest";
				}
				Assert.Equal("NorviTraTest", XDocument.Load("PrinterSetting/PrintXML.xml").Root.Element("SavePrinter").Element("Type").Value);
				using (PreviewTests next = new PreviewTests())
				{
					Assert.Equal("NorviTraTest", next.Find<ComboBox>("PrinterList").SelectedItem);
				}
			}
			finally
			{
				Process.Start("lpadmin", "-x NorviTraTest").WaitForExit();
			}
		}
	}
}
