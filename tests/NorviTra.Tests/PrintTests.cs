/*
 * Tests of printing and of DriverOs and InstallFonts. The print test drives a shown preview and
 * watches the PTT-00AH spool folder for a new job file. The others read back the binary
 * LANRETIASetting value under the driver's key, feed bad settings strings, and install a font into
 * a temporary WINDIR.
 */
using System;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using Microsoft.Win32;
using NorviTra.Hepler;
using Xunit;

namespace NorviTra.Tests
{
	/// <summary>
	/// Runs on the stand-ins that stubs/printer.sh sets up: the PTT-00AH queue and its
	/// driver's registry key.
	/// </summary>
	public class PrintTests
	{
		/// <summary>
		/// SetDriverKey writes LANRETIASetting under this key; one test deletes the key and
		/// recreates it empty.
		/// </summary>
		private const string DriverKey = @"SYSTEM\CurrentControlSet\Control\Print\Printers\PTT-00AH\PrinterDriverData";

		private static byte[] DriverSetting()
		{
			using RegistryKey key = Registry.LocalMachine.OpenSubKey(DriverKey);
			return (byte[])key.GetValue("LANRETIASetting");
		}

		[Fact]
		public void Print_SendsTheRangeTimesTheCopiesAsOneJobAndClearsTheDriverKey()
		{
			// Files already queued are listed first, so only the new job counts. The loop waits at
			// most 100 × 200 ms, that is 20 s.
			string[] before = Directory.GetFiles("/var/spool/ptt-00ah");
			using (PreviewTests preview = new PreviewTests())
			{
				preview.Find<ComboBox>("PrinterList").SelectedItem = "PTT-00AH";
				preview.Find<TextBox>("txtPrintCopies").Text = "2";
				preview.Find<TextBox>("PaginationScopeValue").Text = "1-2";
				preview.Find<Button>("Print").PerformClick();
			}
			string[] jobs = new string[0];
			for (int i = 0; i < 100 && jobs.Length == 0; i++)
			{
				Thread.Sleep(200);
				jobs = Directory.GetFiles("/var/spool/ptt-00ah").Except(before).ToArray();
			}

			Assert.Single(jobs);
			// Pages 1-2 times 2 copies is 4 pages, counted by the PostScript %%Page: comments of a
			// single job file.
			Assert.Equal(4, File.ReadAllLines(jobs[0]).Count(line => line.StartsWith("%%Page:")));
			// Mono keeps HKLM in files under /etc/mono/registry and does not load an empty binary
			// value back, so the stored value is read from its file.
			XElement setting = XDocument.Load("/etc/mono/registry/LocalMachine/system/currentcontrolset/control/print/printers/ptt-00ah/printerdriverdata/values.xml")
				.Root.Elements().Single(value => (string)value.Attribute("name") == "LANRETIASetting");
			// Printing leaves the driver value as an empty byte array.
			Assert.Equal("bytearray", (string)setting.Attribute("type"));
			Assert.Equal("", setting.Value);
		}

		[Fact]
		public void SetDriverKey_StoresTheTemplateAndPiecesCommands()
		{
			DriverOs driverOs = new DriverOs();
			Assert.True(driverOs.SetDriverKey("ZS5", "3"));
			Assert.Equal("\u001B\u001C& V1 setval \"template\" \"ZS5,0,4,100101100000\"\r\n\u001B\u001C& V1 setval \"job_pieces\" \"3\"\r\n",
				Encoding.ASCII.GetString(DriverSetting()));
			// An unknown template name gives an empty template, and the quote, CR and LF are
			// dropped from the pieces, leaving 12.
			driverOs.SetDriverKey("ZX", "1\"\r\n2");
			Assert.Equal("\u001B\u001C& V1 setval \"template\" \"\"\r\n\u001B\u001C& V1 setval \"job_pieces\" \"12\"\r\n",
				Encoding.ASCII.GetString(DriverSetting()));
			driverOs.Dispose();
		}

		[Fact]
		public void SetDriverKey_WithoutTheDriverKey_ReturnsFalse()
		{
			DriverOs driverOs = new DriverOs();
			Registry.LocalMachine.DeleteSubKeyTree(DriverKey);
			try
			{
				Assert.False(driverOs.SetDriverKey("ZS5", "3"));
			}
			finally
			{
				// Recreates the key, empty, so later tests can still open it.
				Registry.LocalMachine.CreateSubKey(DriverKey).Close();
				driverOs.Dispose();
			}
		}

		[Fact]
		public void SettingFromString_GivesDefaultSettingsForBadInput()
		{
			using MemoryStream stream = new MemoryStream();
			// Valid base64 of a serialized object that is not printer settings, beside a string
			// that is not base64; both must give default settings.
			new BinaryFormatter().Serialize(stream, new Uri("http://localhost/"));
			string defaultPrinter = new PrinterSettings().PrinterName;

			Assert.Equal(defaultPrinter, DriverOs.SettingFromString("not base64!").PrinterName);
			Assert.Equal(defaultPrinter, DriverOs.SettingFromString(Convert.ToBase64String(stream.ToArray())).PrinterName);
		}

		[Fact]
		public void InstallFont_CopiesIntoTheFontsFolderOnce()
		{
			// A fresh folder on each run, so the first install copies and the second finds the
			// file and returns false.
			string windir = ConvertTests.Temp("windir" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(Path.Combine(windir, "fonts"));
			Environment.SetEnvironmentVariable("WINDIR", windir);

			Assert.True(InstallFonts.InstallFont("/usr/share/fonts/truetype/dejavu/DejaVuSans.ttf"));
			Assert.True(File.Exists(Path.Combine(windir, "fonts", "DejaVuSans.ttf")));
			Assert.False(InstallFonts.InstallFont("/usr/share/fonts/truetype/dejavu/DejaVuSans.ttf"));
		}
	}
}
