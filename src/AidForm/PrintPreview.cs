/*
 * Shows a grid of labels page by page for preview and prints a chosen set of those pages for a
 * number of copies. On load, the form picks the printer saved in an XML settings file, works out a
 * zoom factor that fits the page, and renders the first page. ShowPage draws the current page into
 * a bitmap through DrawImage and then rebuilds the print list. CalculatePrintNumber turns the
 * radio buttons, the range text and the copy count into printPages and a sheet total. Print_Click
 * draws the same grid in a PrintPage handler that walks printPages once per copy. TemplateList and
 * LabelPage must be set before the form loads, because Load reads both.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Drawing.Text;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using CustomControls;
using NorviTra.Hepler;
using MultiLingual;
using PrinterManager.Model;
using Tools;
using Yaowi.Common.XmlSerializer;

namespace NorviTra.AidForm
{
	public class PrintPreview : symeDexForm.symeDexFormBase1
	{
		/// <summary>
		/// One entry per page; each array holds the cells of that page row by row, so it needs at
		/// least Rows × Columns items.
		/// </summary>
		public List<Module_Label[]> TemplateList;

		/// <summary>
		/// Grid geometry shared by the preview and the print handler: area size, margins, spacing,
		/// cell size, the Px multiplier, rows and columns.
		/// </summary>
		public LabelPage LabelPage;

		/// <summary>
		/// 1-based index of the previewed page; DrawImage reads TemplateList[pageNumber - 1].
		/// </summary>
		private int pageNumber = 1;

		private int printPagination = 1;

		private int printCopies = 1;

		/// <summary>
		/// Current zoom factor applied to the preview panel; the zoom buttons change it.
		/// </summary>
		private float coefficient = 1f;

		/// <summary>
		/// Zoom factor computed once in Load; the fit button returns coefficient to it.
		/// </summary>
		private float fitCoefficient = 1f;

		/// <summary>
		/// Extended window style that keeps the window from being activated when it is clicked; it
		/// is OR-ed into CreateParams below.
		/// </summary>
		private const int WS_EX_NOACTIVATE = 134217728;

		private PrintDialog dialog = new PrintDialog();

		private string XmlPath = AppDomain.CurrentDomain.BaseDirectory + "PrinterSetting//PrintXML.xml";

		/// <summary>
		/// Unzoomed page size in dots, taken from LabelPage in Load; every zoom button scales from
		/// these values rather than from the panel's current size, so rounding does not build up.
		/// </summary>
		private int tmpBitmapWidth;

		private int tmpBitmapHeight;

		private Pen pen = new Pen(Color.Red);

		/// <summary>
		/// Print-loop state, reset in Print_Click and advanced by the PrintPage handler: copies
		/// finished so far and the position in printPages.
		/// </summary>
		private int currentPrintCopies = 0;

		private int currentPrintPagination = 0;

		/// <summary>
		/// 1-based page numbers to print, rebuilt by CalculatePrintNumber and read by the PrintPage
		/// handler.
		/// </summary>
		private List<int> printPages;

		/// <summary>
		/// Last cursor position in screen coordinates, set on mouse down and moved along while
		/// dragging; the panel and picture box handlers share it.
		/// </summary>
		private Point point;

		private IContainer components = null;

		private ComboBox PrinterList;

		private Button PinterProperty;

		private Button Print;

		private TableLayoutPanel tableLayoutPanel1;

		private Panel panel1;

		private Panel panel2;

		private Button btnLastData;

		private Button btnFrontData;

		private Button btnNextData;

		private Button btnAboveData;

		private PrintDocument printDocument1;

		private Panel panel3;

		private Label label3;

		private Label label4;

		private Label label5;

		private Label label9;

		private Label label10;

		private Label label8;

		private Label label7;

		private TextBox txtPrintCopies;

		private Label LabelCopies;

		private Panel panel4;

		private Label label14;

		private Label txtFileName;

		private Label label12;

		private Button btnnarrow;

		private Button btnmagnify;

		private Panel panel5;

		private Label txtnum;

		private TableLayoutPanel tableLayoutPanel4;

		private Label LabelName;

		private Label txtFileSize;

		private Label txtnumber;

		private Label label17;

		private Label txtAircraftModels;

		private Label label1;

		private RadioButton PaginationScope;

		private RadioButton CurrentPage;

		private RadioButton All;

		private TextBox PaginationScopeValue;

		private TableLayoutPanel tableLayoutPanel5;

		private Button btnaccommodate;

		private Panel panel6;

		private Panel panel7;

		private Label label2;

		private Panel panel9;

		private Panel panel8;

		private Label label6;

		private Panel panel12;

		private Label label15;

		private Panel panel13;

		private Panel panel10;

		private Label label11;

		private Panel panel11;

		private Panel panel14;

		private PrintPreviewDialog printPreviewDialog1;

		private Panel panel15;

		private Panel PreviewPanel;

		private PictureBox pictureBox1;

		/// <summary>
		/// Never below 1, so an empty TemplateList still yields one page.
		/// </summary>
		private int PrintPagination
		{
			get
			{
				return printPagination;
			}
			set
			{
				printPagination = ((value >= 1) ? value : 1);
			}
		}

		/// <summary>
		/// Clamped to at least 1; the setter also writes the value back into the copies box.
		/// </summary>
		private int PrintCopies
		{
			get
			{
				return printCopies;
			}
			set
			{
				printCopies = ((value >= 1) ? value : 1);
				txtPrintCopies.Text = printCopies.ToString();
			}
		}

		/// <summary>
		/// Adds the no-activate style to the window parameters so that clicks do not pull focus to
		/// the form.
		/// </summary>
		protected override CreateParams CreateParams
		{
			get
			{
				CreateParams createParams = base.CreateParams;
				createParams.ExStyle |= WS_EX_NOACTIVATE;
				return createParams;
			}
		}

		/// <summary>
		/// Any exception during construction is logged and the form is still created; pageNumber
		/// starts at the first page.
		/// </summary>
		public PrintPreview()
		{
			try
			{
				InitializeComponent();
				Localization.RefreshDialogLanguage(this);
				pageNumber = 1;
			}
			catch (Exception ex)
			{
				SimpleLog.Log(ex, "PrintPreview");
			}
		}

		[DllImport("user32.dll", EntryPoint = "GetForegroundWindow", CharSet = CharSet.Auto, ExactSpelling = true)]
		public static extern IntPtr GetForegroundWindow();

		[DllImport("user32.dll", EntryPoint = "SetForegroundWindow")]
		public static extern bool SetForegroundWindow(IntPtr hWnd);

		/// <summary>
		/// Order matters: PrintPagination must be set before ShowPage, which calls
		/// CalculatePrintNumber, and tmpBitmapWidth/Height must be set before btnaccommodate_Click,
		/// which scales from them.
		/// </summary>
		private void PrintPreview_Load(object sender, EventArgs e)
		{
			try
			{
				label8.Text = (txtFileName.Text = LabelPage?.Name);
				txtFileSize.Text = LabelPage?.AreaSize.Width + "dot*" + LabelPage?.AreaSize.Height + "dot";
				// The saved printer name is matched exactly against each installed printer; when
				// nothing matches, the default printer of a new PrintDocument is chosen.
				string text = XmlHelper<object>.Read("PrinterSetting//PrintXML.xml", "PrinterSetting//SavePrinter//Type", "");
				foreach (string installedPrinter in PrinterSettings.InstalledPrinters)
				{
					PrinterList.Items.Add(installedPrinter);
					if (text == installedPrinter)
					{
						PrinterList.SelectedItem = installedPrinter;
					}
				}
				if (PrinterList.SelectedItem == null)
				{
					PrinterList.SelectedItem = new PrintDocument().PrinterSettings.PrinterName;
				}
				PrintPagination = TemplateList.Count;
				txtPrintCopies.Text = PrintCopies.ToString();
				base.Title = PublicLanguage._Preview;
				base.ForeColor = DefaultBackground;
				Text = Default.CustomerCode;
				tmpBitmapWidth = LabelPage.AreaSize.Width;
				tmpBitmapHeight = LabelPage.AreaSize.Height;
				// The zoom fits the longer side into panel2 with a 50-pixel margin.
				int longerSide = ((tmpBitmapWidth > tmpBitmapHeight) ? tmpBitmapWidth : tmpBitmapHeight);
				if (longerSide > panel2.Width - 50)
				{
					// Fit factor is the available width over the longer side, minus 0.1, rounded
					// to one decimal. Example: panel2 is 650 wide and the longer side is 1200, so
					// 600 / 1200 − 0.1 = 0.4.
					double fit = Convert.ToDouble(((panel2.Width - 50f) / (double)longerSide - 0.1f).ToString());
					fitCoefficient = coefficient = float.Parse(fit.ToString("0.0"));
					// Floor of 0.1. If the area already fits, fitCoefficient stays 1.
					if (fitCoefficient < 0.1f)
					{
						fitCoefficient = coefficient = 0.1f;
					}
					PreviewPanel.Size = new Size((int)(PreviewPanel.Width * coefficient), (int)(PreviewPanel.Height * coefficient));
				}
				ShowPage(sender, e);
				// Resets zoom to the fit factor and centers the page, after ShowPage has placed
				// it.
				btnaccommodate_Click(null, null);
			}
			catch (Exception ex)
			{
				SimpleLog.Log(ex.Message, "PrintPreview_Load");
			}
		}

		/// <summary>
		/// Saved settings are keyed by printer name with spaces removed. If an entry exists it
		/// seeds the dialog; otherwise only the printer name is set. On OK the settings go to
		/// printDocument1 and are either updated in place or inserted as a new entry.
		/// </summary>
		private void PinterProperty_Click(object sender, EventArgs e)
		{
			if (PrinterList.Text != "")
			{
				string text = "PrinterSetting//PrinterName//" + PrinterList.Text.Replace(" ", "");
				string a = XmlHelper<object>.Read(XmlPath, text, "");
				if (a != "")
				{
					dialog.PrinterSettings = DriverOs.SettingFromString(a);
				}
				else
				{
					dialog.PrinterSettings.PrinterName = PrinterList.Text;
				}
				if (dialog.ShowDialog() == DialogResult.OK)
				{
					printDocument1.PrinterSettings = dialog.PrinterSettings;
					if (a != "")
					{
						XmlHelper<object>.Update(XmlPath, text, "", DriverOs.SettingToString(dialog.PrinterSettings));
					}
					else
					{
						XmlHelper<object>.Insert(XmlPath, "PrinterSetting//PrinterName", PrinterList.Text.Replace(" ", ""), "", DriverOs.SettingToString(dialog.PrinterSettings));
					}
				}
			}
		}

		/// <summary>
		/// Shows the chosen printer and stores it as the printer that Load will select next time.
		/// </summary>
		private void PrinterList_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (PrinterList.SelectedItem != null)
			{
				txtAircraftModels.Text = PrinterList.SelectedItem.ToString();
				XmlHelper<object>.Update("PrinterSetting//PrintXML.xml", "PrinterSetting//SavePrinter//Type", "", PrinterList.SelectedItem.ToString());
				// Loads the settings saved for this printer into printDocument1, which the print
				// handler copies from.
				string setting = XmlHelper<object>.Read(XmlPath, "PrinterSetting//PrinterName//" + PrinterList.SelectedItem.ToString().Replace(" ", ""), "");
				if (setting != "")
				{
					printDocument1.PrinterSettings = DriverOs.SettingFromString(setting);
				}
			}
		}

		/// <summary>
		/// Renders the current page into a fresh bitmap at the full area size, tags it at 300 DPI
		/// and replaces the picture box background, disposing the previous one. It then sizes the
		/// panel to the bitmap times coefficient and centers it.
		/// </summary>
		public void ShowPage(object sender, EventArgs e)
		{
			Bitmap bitmap = new Bitmap(LabelPage.AreaSize.Width, LabelPage.AreaSize.Height);
			Graphics g = Graphics.FromImage(bitmap);
			DrawImage(g);
			bitmap.SetResolution(300f, 300f);
			txtnum.Text = pageNumber.ToString();
			PreviewPanel.Width = bitmap.Width;
			PreviewPanel.Height = bitmap.Height;
			pictureBox1.BackgroundImage?.Dispose();
			pictureBox1.BackgroundImage = bitmap;
			PreviewPanel.Size = new Size((int)(PreviewPanel.Width * coefficient), (int)(PreviewPanel.Height * coefficient));
			g.Dispose();
			SetControlsLocation();
			// The current page may have changed, so the page list is rebuilt.
			CalculatePrintNumber();
		}

		/// <summary>
		/// Draws the current preview page (pageNumber, 1-based) into g.
		/// </summary>
		private void DrawImage(Graphics g)
		{
			g.FillRectangle(Brushes.White, 0, 0, LabelPage.AreaSize.Width, LabelPage.AreaSize.Height);
			g.TextRenderingHint = TextRenderingHint.SingleBitPerPixelGridFit;
			// Offsets are in decimal: margin × Px, and step = (cell size + spacing) × Px. Example:
			// LeftMargin 2, Width 40, ColumnSpacing 2, Px 8 give left 16 and step 336, so column 2
			// starts at x = 16 + 672 = 688.
			decimal left = (decimal)LabelPage.LeftMargin * LabelPage.Px;
			decimal top = (decimal)LabelPage.UpperMargin * LabelPage.Px;
			decimal columnStep = ((decimal)LabelPage.Width + (decimal)LabelPage.ColumnSpacing) * LabelPage.Px;
			decimal rowStep = ((decimal)LabelPage.Height + (decimal)LabelPage.RowSpacing) * LabelPage.Px;
			StringFormat format = StringFormat.GenericDefault;
			for (int i = 0; i < LabelPage.Rows; i++)
			{
				for (int j = 0; j < LabelPage.Columns; j++)
				{
					// Each cell saves and restores the graphics state, so its rotation, scale and
					// clip do not carry over to the next cell.
					GraphicsState gstate = g.Save();
					// Row-major cell index: with 3 columns, row 1 column 2 is item 5.
					Module_Label module_Label = TemplateList[pageNumber - 1][i * LabelPage.Columns + j];
					Bitmap bitmap = ((module_Label.Image != null) ? new Bitmap(module_Label.Image) : null);
					ContentAlignment ca = ((module_Label.Image != null) ? module_Label.ImageAlign : module_Label.TextAlign);
					RectangleF viewRect = new RectangleF((float)(left + columnStep * j), (float)(top + rowStep * i), module_Label.Width, module_Label.Height);
					if (!string.IsNullOrEmpty(module_Label.Text))
					{
						// Rotates about the cell's top-left corner and then scales, which is why
						// the text rectangle and clip coordinates below are divided by ScaleX and
						// ScaleY.
						Matrix transform = g.Transform;
						transform.RotateAt(module_Label.Rotate, new PointF(viewRect.X, viewRect.Y));
						transform.Scale(module_Label.ScaleX, module_Label.ScaleY);
						g.Transform = transform;
						using Brush brush = new SolidBrush(module_Label.ForeColor);
						SizeF sizeF = MeasuringHelper.String_CalculateSize(module_Label, module_Label.Text, module_Label.Font, module_Label.Rotate);
						RectangleF rect = new RectangleF(viewRect.X, viewRect.Y, sizeF.Width, sizeF.Height);
						rect = MeasuringHelper.CalculateRectangularForString(module_Label.ClientRectangle, rect, sizeF, module_Label.TextAlign, module_Label.Rotate);
						g.TextRenderingHint = TextRenderingHint.AntiAlias;
						// Shifts the text by half of the width and height it gains or loses when
						// scaled, then divides by the scale to move into scaled space. Example:
						// ScaleX 0.5 and width 100 add 25 to X before dividing by 0.5.
						rect = new RectangleF((rect.X + (1f - module_Label.ScaleX) * sizeF.Width / 2f) / module_Label.ScaleX, (rect.Y + (1f - module_Label.ScaleY) * sizeF.Height / 2f) / module_Label.ScaleY, rect.Width, rect.Height);
						// The clip box follows the rotation so that the text stays inside its
						// cell; only these four angles set a clip, and any other angle draws
						// unclipped.
						switch (module_Label.Rotate)
						{
						case 0:
							g.SetClip(new RectangleF(viewRect.X / module_Label.ScaleX, viewRect.Y / module_Label.ScaleY, viewRect.Width / module_Label.ScaleX, viewRect.Height / module_Label.ScaleY));
							break;
						case 90:
							g.SetClip(new RectangleF(viewRect.X / module_Label.ScaleX, (viewRect.Y - viewRect.Width) / module_Label.ScaleY, viewRect.Height / module_Label.ScaleX, viewRect.Width / module_Label.ScaleY));
							break;
						case 180:
							g.SetClip(new RectangleF((viewRect.X - viewRect.Width) / module_Label.ScaleX, (viewRect.Y - viewRect.Height) / module_Label.ScaleY, viewRect.Width / module_Label.ScaleX, viewRect.Height / module_Label.ScaleY));
							break;
						case 270:
							g.SetClip(new RectangleF((viewRect.X - viewRect.Height) / module_Label.ScaleX, viewRect.Y / module_Label.ScaleY, viewRect.Height / module_Label.ScaleX, viewRect.Width / module_Label.ScaleY));
							break;
						}
						g.DrawString(module_Label.Text, module_Label.Font, brush, rect, format);
					}
					if (bitmap != null)
					{
						Size size = bitmap.Size;
						RectangleF rect2 = new RectangleF(0f, 0f, viewRect.Width, viewRect.Height);
						// The helper chooses which part of the source image maps into the cell,
						// using the image alignment.
						rect2 = MeasuringHelper.CalculateRectangularForImage(module_Label.ClientRectangle, rect2, size, ca);
						g.InterpolationMode = InterpolationMode.HighQualityBicubic;
						g.SmoothingMode = SmoothingMode.HighQuality;
						g.DrawImage(bitmap, viewRect, rect2, GraphicsUnit.Pixel);
					}
					g.Restore(gstate);
					bitmap?.Dispose();
				}
			}
		}

		private Bitmap LabelToBitmap(string text, Font font, Rectangle rect)
		{
			StringFormat stringFormat = new StringFormat();
			stringFormat.Alignment = StringAlignment.Center;
			stringFormat.LineAlignment = StringAlignment.Center;
			Bitmap bitmap = new Bitmap(rect.Width, rect.Height);
			Graphics graphics = Graphics.FromImage(bitmap);
			graphics.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;
			graphics.FillRectangle(new SolidBrush(Color.White), rect);
			graphics.DrawString(text, font, Brushes.Black, rect, stringFormat);
			return bitmap;
		}

		/// <summary>
		/// Steps back one page and stops at page 1.
		/// </summary>
		private void btnAboveData_Click(object sender, EventArgs e)
		{
			pageNumber = ((pageNumber > 1) ? (pageNumber - 1) : 1);
			ShowPage(sender, e);
		}

		/// <summary>
		/// Steps forward and stops at the last page. Example with 3 pages: from 1 to 2, from 2 to
		/// 3, and from 3 it stays at 3.
		/// </summary>
		private void btnNextData_Click(object sender, EventArgs e)
		{
			pageNumber++;
			pageNumber = ((pageNumber + 1 > PrintPagination) ? PrintPagination : pageNumber);
			ShowPage(sender, e);
		}

		private void btnFrontData_Click(object sender, EventArgs e)
		{
			pageNumber = 1;
			ShowPage(sender, e);
		}

		private void btnLastData_Click(object sender, EventArgs e)
		{
			pageNumber = PrintPagination;
			ShowPage(sender, e);
		}

		/// <summary>
		/// Prints through a fresh PrintDocument that copies printDocument1's settings, so the
		/// stored settings object is the source of each print. The combo text then overrides the
		/// printer name.
		/// </summary>
		private void Print_Click(object sender, EventArgs e)
		{
			DriverOs driverOs = new DriverOs();
			// Set before printing and cleared with nulls afterwards; the catch below lets the
			// reset run even when printing throws. A key that cannot be written is shown, and the
			// print goes on with the driver's own settings.
			if (!driverOs.SetDriverKey(LabelPage.Name, txtnumber.Text))
			{
				MessageBox.Show("The label type and copies could not be written to the PTT-00AH driver.");
			}
			SetForegroundWindow(base.Handle);
			try
			{
				using PrintDocument printDocument = new PrintDocument();
				printDocument.OriginAtMargins = false;
				printDocument.PrinterSettings = printDocument1.PrinterSettings;
				// Paper size is taken straight from the label area width and height.
				printDocument.DefaultPageSettings.PaperSize = new PaperSize("tmp", LabelPage.AreaSize.Width, LabelPage.AreaSize.Height);
				if (PrinterList.Text != "")
				{
					printDocument.PrinterSettings.PrinterName = PrinterList.Text;
				}
				// Both counters must be reset here because the PrintPage handler advances them on
				// every page.
				currentPrintCopies = 0;
				currentPrintPagination = 0;
				// Draws the same grid as DrawImage, but for the page
				// printPages[currentPrintPagination]. Text rectangles here are widened by 2, and
				// no image interpolation mode is set.
				printDocument.PrintPage += delegate(object s, PrintPageEventArgs args)
				{
					Graphics graphics = args.Graphics;
					graphics.FillRectangle(Brushes.White, 0, 0, LabelPage.AreaSize.Width, LabelPage.AreaSize.Height);
					graphics.TextRenderingHint = TextRenderingHint.SingleBitPerPixelGridFit;
					decimal left = (decimal)LabelPage.LeftMargin * LabelPage.Px;
					decimal top = (decimal)LabelPage.UpperMargin * LabelPage.Px;
					decimal columnStep = ((decimal)LabelPage.Width + (decimal)LabelPage.ColumnSpacing) * LabelPage.Px;
					decimal rowStep = ((decimal)LabelPage.Height + (decimal)LabelPage.RowSpacing) * LabelPage.Px;
					StringFormat format = StringFormat.GenericDefault;
					for (int i = 0; i < LabelPage.Rows; i++)
					{
						for (int j = 0; j < LabelPage.Columns; j++)
						{
							GraphicsState gstate = graphics.Save();
							// printPages holds 1-based page numbers, so 1 is subtracted to index
							// TemplateList.
							Module_Label module_Label = TemplateList[printPages[currentPrintPagination] - 1][i * LabelPage.Columns + j];
							Bitmap bitmap = ((module_Label.Image != null) ? new Bitmap(module_Label.Image) : null);
							ContentAlignment ca = ((module_Label.Image != null) ? module_Label.ImageAlign : module_Label.TextAlign);
							RectangleF viewRect = new RectangleF((float)(left + columnStep * j), (float)(top + rowStep * i), module_Label.Width, module_Label.Height);
							if (!string.IsNullOrEmpty(module_Label.Text))
							{
								Matrix transform = graphics.Transform;
								transform.RotateAt(module_Label.Rotate, new PointF(viewRect.X, viewRect.Y));
								transform.Scale(module_Label.ScaleX, module_Label.ScaleY);
								graphics.Transform = transform;
								using Brush brush = new SolidBrush(module_Label.ForeColor);
								SizeF sizeF = MeasuringHelper.String_CalculateSize(module_Label, module_Label.Text, module_Label.Font, module_Label.Rotate);
								RectangleF rect = new RectangleF(viewRect.X, viewRect.Y, sizeF.Width, sizeF.Height);
								rect = MeasuringHelper.CalculateRectangularForString(module_Label.ClientRectangle, rect, sizeF, module_Label.TextAlign, module_Label.Rotate);
								graphics.TextRenderingHint = TextRenderingHint.AntiAlias;
								switch (module_Label.Rotate)
								{
								case 0:
									rect = new RectangleF((rect.X + (1f - module_Label.ScaleX) * sizeF.Width / 2f) / module_Label.ScaleX, (rect.Y + (1f - module_Label.ScaleY) * sizeF.Height / 2f) / module_Label.ScaleY, rect.Width + 2f, rect.Height);
									graphics.SetClip(new RectangleF(viewRect.X / module_Label.ScaleX, viewRect.Y / module_Label.ScaleY, viewRect.Width / module_Label.ScaleX, viewRect.Height / module_Label.ScaleY));
									break;
								case 90:
									rect = new RectangleF((rect.X + (1f - module_Label.ScaleX) * sizeF.Width / 2f) / module_Label.ScaleX, (rect.Y + (1f - module_Label.ScaleY) * sizeF.Height / 2f) / module_Label.ScaleY, rect.Width + 2f, rect.Height);
									graphics.SetClip(new RectangleF(viewRect.X / module_Label.ScaleX, (viewRect.Y - viewRect.Width) / module_Label.ScaleY, viewRect.Height / module_Label.ScaleX, viewRect.Width / module_Label.ScaleY));
									break;
								case 180:
									rect = new RectangleF((rect.X + (1f - module_Label.ScaleX) * sizeF.Width / 2f) / module_Label.ScaleX, (rect.Y + (1f - module_Label.ScaleY) * sizeF.Height / 2f) / module_Label.ScaleY, rect.Width + 2f, rect.Height);
									graphics.SetClip(new RectangleF((viewRect.X - viewRect.Width) / module_Label.ScaleX, (viewRect.Y - viewRect.Height) / module_Label.ScaleY, viewRect.Width / module_Label.ScaleX, viewRect.Height / module_Label.ScaleY));
									break;
								case 270:
									rect = new RectangleF((rect.X + (1f - module_Label.ScaleX) * sizeF.Width / 2f) / module_Label.ScaleX, (rect.Y + (1f - module_Label.ScaleY) * sizeF.Height / 2f) / module_Label.ScaleY, rect.Width + 2f, rect.Height);
									graphics.SetClip(new RectangleF((viewRect.X - viewRect.Height) / module_Label.ScaleX, viewRect.Y / module_Label.ScaleY, viewRect.Height / module_Label.ScaleX, viewRect.Width / module_Label.ScaleY));
									break;
								}
								graphics.DrawString(module_Label.Text, module_Label.Font, brush, rect, format);
							}
							// As in the preview, an image is drawn even when the label also has
							// text.
							if (bitmap != null)
							{
								Size size = bitmap.Size;
								RectangleF rect2 = new RectangleF(0f, 0f, viewRect.Width, viewRect.Height);
								rect2 = MeasuringHelper.CalculateRectangularForImage(module_Label.ClientRectangle, rect2, size, ca);
								graphics.DrawImage(bitmap, viewRect, rect2, GraphicsUnit.Pixel);
							}
							graphics.Restore(gstate);
							bitmap?.Dispose();
						}
					}
					// Walks printPages once per copy. With printPages {1, 2} and 2 copies, pages print
					// as 1, 2, 1, 2; after the fourth, the copy count reaches printCopies and
					// HasMorePages stays false.
					if (currentPrintCopies < printCopies)
					{
						if (currentPrintPagination < printPages.Count)
						{
							currentPrintPagination++;
							if (currentPrintPagination == printPages.Count)
							{
								currentPrintCopies++;
								currentPrintPagination = 0;
							}
						}
						if (currentPrintCopies != printCopies)
						{
							args.HasMorePages = true;
						}
					}
				};
				// Print raises PrintPage repeatedly until the handler leaves HasMorePages false.
				printDocument.Print();
			}
			catch (Exception ex)
			{
				SimpleLog.Log(ex.Message);
				MessageBox.Show(ex.Message);
			}
			driverOs.SetDriverKey(null, null);
			driverOs.Dispose();
		}

		/// <summary>
		/// Non-numbers, empty text and int overflow fall back to 1, and values are capped at 9999.
		/// Writing the clamped value back into the box raises this handler once more, which then
		/// finds the value already in range. Example: "12345" becomes "9999".
		/// </summary>
		private void txtPrintCopies_TextChanged(object sender, EventArgs e)
		{
			try
			{
				PrintCopies = int.Parse(txtPrintCopies.Text);
				if (PrintCopies > 9999)
				{
					PrintCopies = 9999;
				}
			}
			catch
			{
				PrintCopies = 1;
			}
			CalculatePrintNumber();
		}

		/// <summary>
		/// Lets only digits and backspace through as keys.
		/// </summary>
		private void txtPrintCopies_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar != '\b' && (e.KeyChar < '0' || e.KeyChar > '9'))
			{
				e.Handled = true;
			}
		}

		/// <summary>
		/// Rebuilds printPages with 1-based page numbers to print and shows the total sheet count,
		/// pages times copies.
		/// </summary>
		private void CalculatePrintNumber()
		{
			int total = 0;
			printPages = new List<int>();
			if (All.Checked)
			{
				total = PrintPagination * PrintCopies;
				for (int i = 1; i <= PrintPagination; i++)
				{
					printPages.Add(i);
				}
			}
			else if (CurrentPage.Checked)
			{
				// Only the page shown in the preview.
				total = printCopies;
				printPages.Add(pageNumber);
			}
			else
			{
				try
				{
					// An empty range leaves printPages empty and the shown total unchanged.
					if (PaginationScopeValue.Text.Length < 1)
					{
						return;
					}
					// Accepts items like "1-3,5", giving 1, 2, 3, 5. A reversed range adds
					// nothing, duplicates are kept, a bad item stops parsing with the pages read
					// so far, and pages outside 1 to the page count are dropped.
					string[] items = PaginationScopeValue.Text.Split(',');
					for (int j = 0; j < items.Length; j++)
					{
						if (items[j].Contains("-"))
						{
							string[] range = items[j].Split('-');
							for (int k = int.Parse(range[0]); k <= int.Parse(range[1]); k++)
							{
								printPages.Add(k);
							}
						}
						else
						{
							printPages.Add(int.Parse(items[j]));
						}
					}
				}
				catch
				{
				}
				printPages.RemoveAll(page => page < 1 || page > PrintPagination);
				total = printPages.Count * printCopies;
			}
			txtnumber.Text = total.ToString();
		}

		/// <summary>
		/// Shared by the three scope radio buttons. Only the button becoming checked recalculates,
		/// since unchecking the previous button raises this event as well.
		/// </summary>
		private void PaginationScope_CheckedChanged(object sender, EventArgs e)
		{
			RadioButton radioButton = (RadioButton)sender;
			if (radioButton.Checked)
			{
				CalculatePrintNumber();
			}
		}

		/// <summary>
		/// Typing a range switches to range mode before recounting.
		/// </summary>
		private void PaginationScopeValue_TextChanged(object sender, EventArgs e)
		{
			PaginationScope.Checked = true;
			CalculatePrintNumber();
		}

		/// <summary>
		/// Pulls the form to the foreground on activation if another window still holds it.
		/// </summary>
		private void PrintPreview_Activated(object sender, EventArgs e)
		{
			if (base.Handle != GetForegroundWindow())
			{
				SetForegroundWindow(base.Handle);
			}
		}

		private void PreviewPanel_MouseDown(object sender, MouseEventArgs e)
		{
			point = Cursor.Position;
		}

		/// <summary>
		/// Drags the panel by the cursor movement since the last event, measured in screen
		/// coordinates.
		/// </summary>
		private void PreviewPanel_MouseMove(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				int dx = Cursor.Position.X - point.X;
				int dy = Cursor.Position.Y - point.Y;
				PreviewPanel.Location = new Point(PreviewPanel.Location.X + dx, PreviewPanel.Location.Y + dy);
				point = Cursor.Position;
			}
		}

		/// <summary>
		/// Zooms in by 0.1 with no upper limit, scaling from the unzoomed size and re-centering.
		/// </summary>
		private void btnmagnify_Click(object sender, EventArgs e)
		{
			coefficient += 0.1f;
			PreviewPanel.Size = new Size((int)(tmpBitmapWidth * coefficient), (int)(tmpBitmapHeight * coefficient));
			SetControlsLocation();
		}

		private void btnnarrow_Click(object sender, EventArgs e)
		{
			// Not below the 0.1 floor that the fit factor has.
			coefficient = Math.Max(coefficient - 0.1f, 0.1f);
			PreviewPanel.Size = new Size((int)(tmpBitmapWidth * coefficient), (int)(tmpBitmapHeight * coefficient));
			SetControlsLocation();
		}

		/// <summary>
		/// Returns to the fit factor computed in Load.
		/// </summary>
		private void btnaccommodate_Click(object sender, EventArgs e)
		{
			coefficient = fitCoefficient;
			PreviewPanel.Size = new Size((int)(tmpBitmapWidth * coefficient), (int)(tmpBitmapHeight * coefficient));
			SetControlsLocation();
		}

		private void pictureBox1_MouseDown(object sender, MouseEventArgs e)
		{
			point = Cursor.Position;
		}

		/// <summary>
		/// Same drag as on the panel, so dragging over the image moves the whole preview panel.
		/// </summary>
		private void pictureBox1_MouseMove(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				int dx = Cursor.Position.X - point.X;
				int dy = Cursor.Position.Y - point.Y;
				PreviewPanel.Location = new Point(PreviewPanel.Location.X + dx, PreviewPanel.Location.Y + dy);
				point = Cursor.Position;
			}
		}

		/// <summary>
		/// Centers the preview inside panel15. Example: panel15 800 wide and preview 600 gives x =
		/// 100; a preview larger than panel15 gets a negative offset.
		/// </summary>
		private void SetControlsLocation()
		{
			int x = (panel15.Width - PreviewPanel.Width) / 2;
			int y = (panel15.Height - PreviewPanel.Height) / 2;
			PreviewPanel.Location = new Point(x, y);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the controls, applies sizes and text from the form's resources, and wires the
		/// click, text, key, mouse, load and activation handlers used above; the All button starts
		/// checked.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NorviTra.AidForm.PrintPreview));
			this.PrinterList = new System.Windows.Forms.ComboBox();
			this.PinterProperty = new System.Windows.Forms.Button();
			this.Print = new System.Windows.Forms.Button();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.panel4 = new System.Windows.Forms.Panel();
			this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
			this.LabelName = new System.Windows.Forms.Label();
			this.txtFileName = new System.Windows.Forms.Label();
			this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
			this.btnaccommodate = new System.Windows.Forms.Button();
			this.btnnarrow = new System.Windows.Forms.Button();
			this.btnmagnify = new System.Windows.Forms.Button();
			this.panel1 = new System.Windows.Forms.Panel();
			this.panel15 = new System.Windows.Forms.Panel();
			this.PreviewPanel = new System.Windows.Forms.Panel();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.txtFileSize = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.panel2 = new System.Windows.Forms.Panel();
			this.panel5 = new System.Windows.Forms.Panel();
			this.txtnum = new System.Windows.Forms.Label();
			this.btnLastData = new System.Windows.Forms.Button();
			this.btnFrontData = new System.Windows.Forms.Button();
			this.btnNextData = new System.Windows.Forms.Button();
			this.btnAboveData = new System.Windows.Forms.Button();
			this.printDocument1 = new System.Drawing.Printing.PrintDocument();
			this.panel3 = new System.Windows.Forms.Panel();
			this.panel12 = new System.Windows.Forms.Panel();
			this.label15 = new System.Windows.Forms.Label();
			this.panel13 = new System.Windows.Forms.Panel();
			this.LabelCopies = new System.Windows.Forms.Label();
			this.txtPrintCopies = new System.Windows.Forms.TextBox();
			this.panel10 = new System.Windows.Forms.Panel();
			this.label11 = new System.Windows.Forms.Label();
			this.panel11 = new System.Windows.Forms.Panel();
			this.label1 = new System.Windows.Forms.Label();
			this.PaginationScopeValue = new System.Windows.Forms.TextBox();
			this.PaginationScope = new System.Windows.Forms.RadioButton();
			this.All = new System.Windows.Forms.RadioButton();
			this.CurrentPage = new System.Windows.Forms.RadioButton();
			this.panel8 = new System.Windows.Forms.Panel();
			this.label6 = new System.Windows.Forms.Label();
			this.panel9 = new System.Windows.Forms.Panel();
			this.label8 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.panel6 = new System.Windows.Forms.Panel();
			this.label2 = new System.Windows.Forms.Label();
			this.panel7 = new System.Windows.Forms.Panel();
			this.txtAircraftModels = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label17 = new System.Windows.Forms.Label();
			this.txtnumber = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.panel14 = new System.Windows.Forms.Panel();
			this.printPreviewDialog1 = new System.Windows.Forms.PrintPreviewDialog();
			this.tableLayoutPanel1.SuspendLayout();
			this.panel4.SuspendLayout();
			this.tableLayoutPanel4.SuspendLayout();
			this.tableLayoutPanel5.SuspendLayout();
			this.panel1.SuspendLayout();
			this.panel15.SuspendLayout();
			this.PreviewPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.panel2.SuspendLayout();
			this.panel5.SuspendLayout();
			this.panel3.SuspendLayout();
			this.panel12.SuspendLayout();
			this.panel13.SuspendLayout();
			this.panel10.SuspendLayout();
			this.panel11.SuspendLayout();
			this.panel8.SuspendLayout();
			this.panel9.SuspendLayout();
			this.panel6.SuspendLayout();
			this.panel7.SuspendLayout();
			this.panel14.SuspendLayout();
			this.SuspendLayout();
			// 
			// PrinterList
			// 
			resources.ApplyResources(this.PrinterList, "PrinterList");
			this.PrinterList.ForeColor = System.Drawing.Color.Black;
			this.PrinterList.FormattingEnabled = true;
			this.PrinterList.Name = "PrinterList";
			this.PrinterList.SelectedIndexChanged += new System.EventHandler(this.PrinterList_SelectedIndexChanged);
			// 
			// PinterProperty
			// 
			this.PinterProperty.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
			this.PinterProperty.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
			resources.ApplyResources(this.PinterProperty, "PinterProperty");
			this.PinterProperty.ForeColor = System.Drawing.Color.Black;
			this.PinterProperty.Name = "PinterProperty";
			this.PinterProperty.UseVisualStyleBackColor = false;
			this.PinterProperty.Click += new System.EventHandler(this.PinterProperty_Click);
			// 
			// Print
			// 
			resources.ApplyResources(this.Print, "Print");
			this.Print.FlatAppearance.BorderSize = 0;
			this.Print.ForeColor = System.Drawing.Color.White;
			this.Print.Image = global::NorviTra.Properties.Resources.symeDex_Num;
			this.Print.Name = "Print";
			this.Print.UseVisualStyleBackColor = false;
			this.Print.Click += new System.EventHandler(this.Print_Click);
			// 
			// tableLayoutPanel1
			// 
			resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
			this.tableLayoutPanel1.Controls.Add(this.panel4, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 1);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			// 
			// panel4
			// 
			this.panel4.Controls.Add(this.tableLayoutPanel4);
			resources.ApplyResources(this.panel4, "panel4");
			this.panel4.Name = "panel4";
			// 
			// tableLayoutPanel4
			// 
			this.tableLayoutPanel4.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.tableLayoutPanel4, "tableLayoutPanel4");
			this.tableLayoutPanel4.Controls.Add(this.LabelName, 0, 0);
			this.tableLayoutPanel4.Controls.Add(this.txtFileName, 1, 0);
			this.tableLayoutPanel4.Controls.Add(this.tableLayoutPanel5, 2, 0);
			this.tableLayoutPanel4.Name = "tableLayoutPanel4";
			// 
			// LabelName
			// 
			resources.ApplyResources(this.LabelName, "LabelName");
			this.LabelName.ForeColor = System.Drawing.Color.Black;
			this.LabelName.Name = "LabelName";
			// 
			// txtFileName
			// 
			resources.ApplyResources(this.txtFileName, "txtFileName");
			this.txtFileName.ForeColor = System.Drawing.Color.Black;
			this.txtFileName.Name = "txtFileName";
			// 
			// tableLayoutPanel5
			// 
			resources.ApplyResources(this.tableLayoutPanel5, "tableLayoutPanel5");
			this.tableLayoutPanel5.Controls.Add(this.btnaccommodate, 2, 0);
			this.tableLayoutPanel5.Controls.Add(this.btnnarrow, 1, 0);
			this.tableLayoutPanel5.Controls.Add(this.btnmagnify, 0, 0);
			this.tableLayoutPanel5.Name = "tableLayoutPanel5";
			// 
			// btnaccommodate
			// 
			resources.ApplyResources(this.btnaccommodate, "btnaccommodate");
			this.btnaccommodate.FlatAppearance.BorderSize = 0;
			this.btnaccommodate.Image = global::NorviTra.Properties.Resources.symeDex_Adapt;
			this.btnaccommodate.Name = "btnaccommodate";
			this.btnaccommodate.UseVisualStyleBackColor = true;
			this.btnaccommodate.Click += new System.EventHandler(this.btnaccommodate_Click);
			// 
			// btnnarrow
			// 
			this.btnnarrow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
			resources.ApplyResources(this.btnnarrow, "btnnarrow");
			this.btnnarrow.FlatAppearance.BorderSize = 0;
			this.btnnarrow.Image = global::NorviTra.Properties.Resources.symeDex_Narrow;
			this.btnnarrow.Name = "btnnarrow";
			this.btnnarrow.UseVisualStyleBackColor = false;
			this.btnnarrow.Click += new System.EventHandler(this.btnnarrow_Click);
			// 
			// btnmagnify
			// 
			this.btnmagnify.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
			resources.ApplyResources(this.btnmagnify, "btnmagnify");
			this.btnmagnify.FlatAppearance.BorderSize = 0;
			this.btnmagnify.Image = global::NorviTra.Properties.Resources.symeDex_Magnify;
			this.btnmagnify.Name = "btnmagnify";
			this.btnmagnify.UseVisualStyleBackColor = false;
			this.btnmagnify.Click += new System.EventHandler(this.btnmagnify_Click);
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
			this.panel1.Controls.Add(this.panel15);
			this.panel1.Controls.Add(this.txtFileSize);
			this.panel1.Controls.Add(this.label14);
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.Name = "panel1";
			// 
			// panel15
			// 
			this.panel15.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(248)))), ((int)(((byte)(252)))));
			resources.ApplyResources(this.panel15, "panel15");
			this.panel15.Controls.Add(this.PreviewPanel);
			this.panel15.Name = "panel15";
			// 
			// PreviewPanel
			// 
			resources.ApplyResources(this.PreviewPanel, "PreviewPanel");
			this.PreviewPanel.Controls.Add(this.pictureBox1);
			this.PreviewPanel.Name = "PreviewPanel";
			// 
			// pictureBox1
			// 
			this.pictureBox1.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.pictureBox1, "pictureBox1");
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.TabStop = false;
			this.pictureBox1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseDown);
			this.pictureBox1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseMove);
			// 
			// txtFileSize
			// 
			resources.ApplyResources(this.txtFileSize, "txtFileSize");
			this.txtFileSize.Name = "txtFileSize";
			// 
			// label14
			// 
			resources.ApplyResources(this.label14, "label14");
			this.label14.Name = "label14";
			// 
			// panel2
			// 
			this.panel2.BackColor = System.Drawing.Color.White;
			this.panel2.Controls.Add(this.panel5);
			this.panel2.Controls.Add(this.btnLastData);
			this.panel2.Controls.Add(this.btnFrontData);
			this.panel2.Controls.Add(this.btnNextData);
			this.panel2.Controls.Add(this.btnAboveData);
			resources.ApplyResources(this.panel2, "panel2");
			this.panel2.Name = "panel2";
			// 
			// panel5
			// 
			this.panel5.Controls.Add(this.txtnum);
			resources.ApplyResources(this.panel5, "panel5");
			this.panel5.Name = "panel5";
			// 
			// txtnum
			// 
			resources.ApplyResources(this.txtnum, "txtnum");
			this.txtnum.ForeColor = System.Drawing.Color.White;
			this.txtnum.Image = global::NorviTra.Properties.Resources.symeDex_Num;
			this.txtnum.Name = "txtnum";
			// 
			// btnLastData
			// 
			this.btnLastData.BackgroundImage = global::NorviTra.Properties.Resources.symeDex_FrontData;
			this.btnLastData.FlatAppearance.BorderSize = 0;
			resources.ApplyResources(this.btnLastData, "btnLastData");
			this.btnLastData.ForeColor = System.Drawing.Color.White;
			this.btnLastData.Image = global::NorviTra.Properties.Resources.dorviDor_LastData1;
			this.btnLastData.Name = "btnLastData";
			this.btnLastData.UseVisualStyleBackColor = false;
			this.btnLastData.Click += new System.EventHandler(this.btnLastData_Click);
			// 
			// btnFrontData
			// 
			this.btnFrontData.BackgroundImage = global::NorviTra.Properties.Resources.symeDex_FrontData;
			resources.ApplyResources(this.btnFrontData, "btnFrontData");
			this.btnFrontData.FlatAppearance.BorderSize = 0;
			this.btnFrontData.ForeColor = System.Drawing.Color.White;
			this.btnFrontData.Image = global::NorviTra.Properties.Resources.symeDex_FrontData1;
			this.btnFrontData.Name = "btnFrontData";
			this.btnFrontData.UseVisualStyleBackColor = false;
			this.btnFrontData.Click += new System.EventHandler(this.btnFrontData_Click);
			// 
			// btnNextData
			// 
			this.btnNextData.BackgroundImage = global::NorviTra.Properties.Resources.symeDex_AboveData;
			resources.ApplyResources(this.btnNextData, "btnNextData");
			this.btnNextData.FlatAppearance.BorderSize = 0;
			this.btnNextData.ForeColor = System.Drawing.Color.White;
			this.btnNextData.Image = global::NorviTra.Properties.Resources.symeDex_NextData1;
			this.btnNextData.Name = "btnNextData";
			this.btnNextData.UseVisualStyleBackColor = false;
			this.btnNextData.Click += new System.EventHandler(this.btnNextData_Click);
			// 
			// btnAboveData
			// 
			this.btnAboveData.BackgroundImage = global::NorviTra.Properties.Resources.symeDex_AboveData;
			resources.ApplyResources(this.btnAboveData, "btnAboveData");
			this.btnAboveData.FlatAppearance.BorderSize = 0;
			this.btnAboveData.ForeColor = System.Drawing.Color.White;
			this.btnAboveData.Image = global::NorviTra.Properties.Resources.symeDex_AboveData1;
			this.btnAboveData.Name = "btnAboveData";
			this.btnAboveData.UseVisualStyleBackColor = false;
			this.btnAboveData.Click += new System.EventHandler(this.btnAboveData_Click);
			// 
			// panel3
			// 
			this.panel3.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.panel3, "panel3");
			this.panel3.Controls.Add(this.panel12);
			this.panel3.Controls.Add(this.panel13);
			this.panel3.Controls.Add(this.panel10);
			this.panel3.Controls.Add(this.panel11);
			this.panel3.Controls.Add(this.panel8);
			this.panel3.Controls.Add(this.panel9);
			this.panel3.Controls.Add(this.panel6);
			this.panel3.Controls.Add(this.panel7);
			this.panel3.Controls.Add(this.label17);
			this.panel3.Controls.Add(this.txtnumber);
			this.panel3.Controls.Add(this.label12);
			this.panel3.Controls.Add(this.Print);
			this.panel3.Name = "panel3";
			// 
			// panel12
			// 
			this.panel12.BackgroundImage = global::NorviTra.Properties.Resources.symeDex_TitleBackground;
			resources.ApplyResources(this.panel12, "panel12");
			this.panel12.Controls.Add(this.label15);
			this.panel12.Name = "panel12";
			// 
			// label15
			// 
			this.label15.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(129)))), ((int)(((byte)(146)))), ((int)(((byte)(178)))));
			resources.ApplyResources(this.label15, "label15");
			this.label15.ForeColor = System.Drawing.Color.White;
			this.label15.Name = "label15";
			// 
			// panel13
			// 
			this.panel13.BackgroundImage = global::NorviTra.Properties.Resources.symeDex_ContentBackground3;
			resources.ApplyResources(this.panel13, "panel13");
			this.panel13.Controls.Add(this.LabelCopies);
			this.panel13.Controls.Add(this.txtPrintCopies);
			this.panel13.Name = "panel13";
			// 
			// LabelCopies
			// 
			resources.ApplyResources(this.LabelCopies, "LabelCopies");
			this.LabelCopies.ForeColor = System.Drawing.Color.Black;
			this.LabelCopies.Name = "LabelCopies";
			// 
			// txtPrintCopies
			// 
			resources.ApplyResources(this.txtPrintCopies, "txtPrintCopies");
			this.txtPrintCopies.Name = "txtPrintCopies";
			this.txtPrintCopies.TextChanged += new System.EventHandler(this.txtPrintCopies_TextChanged);
	        this.txtPrintCopies.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPrintCopies_KeyPress);
	        
			// 
			// panel10
			// 
			this.panel10.BackgroundImage = global::NorviTra.Properties.Resources.symeDex_TitleBackground;
			resources.ApplyResources(this.panel10, "panel10");
			this.panel10.Controls.Add(this.label11);
			this.panel10.Name = "panel10";
			// 
			// label11
			// 
			this.label11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(129)))), ((int)(((byte)(146)))), ((int)(((byte)(178)))));
			resources.ApplyResources(this.label11, "label11");
			this.label11.ForeColor = System.Drawing.Color.White;
			this.label11.Name = "label11";
			// 
			// panel11
			// 
			this.panel11.BackgroundImage = global::NorviTra.Properties.Resources.symeDex_ContentBackground1;
			resources.ApplyResources(this.panel11, "panel11");
			this.panel11.Controls.Add(this.label1);
			this.panel11.Controls.Add(this.PaginationScopeValue);
			this.panel11.Controls.Add(this.PaginationScope);
			this.panel11.Controls.Add(this.All);
			this.panel11.Controls.Add(this.CurrentPage);
			this.panel11.Name = "panel11";
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// PaginationScopeValue
			// 
			resources.ApplyResources(this.PaginationScopeValue, "PaginationScopeValue");
			this.PaginationScopeValue.Name = "PaginationScopeValue";
			this.PaginationScopeValue.TextChanged += new System.EventHandler(this.PaginationScopeValue_TextChanged);
			// 
			// PaginationScope
			// 
			resources.ApplyResources(this.PaginationScope, "PaginationScope");
			this.PaginationScope.Name = "PaginationScope";
			this.PaginationScope.TabStop = true;
			this.PaginationScope.UseVisualStyleBackColor = true;
			this.PaginationScope.CheckedChanged += new System.EventHandler(this.PaginationScope_CheckedChanged);
			// 
			// All
			// 
			resources.ApplyResources(this.All, "All");
			this.All.Checked = true;
			this.All.Name = "All";
			this.All.TabStop = true;
			this.All.UseVisualStyleBackColor = true;
			this.All.CheckedChanged += new System.EventHandler(this.PaginationScope_CheckedChanged);
			// 
			// CurrentPage
			// 
			resources.ApplyResources(this.CurrentPage, "CurrentPage");
			this.CurrentPage.Name = "CurrentPage";
			this.CurrentPage.TabStop = true;
			this.CurrentPage.UseVisualStyleBackColor = true;
			this.CurrentPage.CheckedChanged += new System.EventHandler(this.PaginationScope_CheckedChanged);
			// 
			// panel8
			// 
			this.panel8.BackgroundImage = global::NorviTra.Properties.Resources.symeDex_TitleBackground;
			resources.ApplyResources(this.panel8, "panel8");
			this.panel8.Controls.Add(this.label6);
			this.panel8.Name = "panel8";
			// 
			// label6
			// 
			this.label6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(129)))), ((int)(((byte)(146)))), ((int)(((byte)(178)))));
			resources.ApplyResources(this.label6, "label6");
			this.label6.ForeColor = System.Drawing.Color.White;
			this.label6.Name = "label6";
			// 
			// panel9
			// 
			this.panel9.BackgroundImage = global::NorviTra.Properties.Resources.symeDex_ContentBackground3;
			resources.ApplyResources(this.panel9, "panel9");
			this.panel9.Controls.Add(this.label8);
			this.panel9.Controls.Add(this.label7);
			this.panel9.Controls.Add(this.label10);
			this.panel9.Controls.Add(this.label9);
			this.panel9.Name = "panel9";
			// 
			// label8
			// 
			resources.ApplyResources(this.label8, "label8");
			this.label8.Name = "label8";
			// 
			// label7
			// 
			resources.ApplyResources(this.label7, "label7");
			this.label7.Name = "label7";
			// 
			// label10
			// 
			resources.ApplyResources(this.label10, "label10");
			this.label10.Name = "label10";
			// 
			// label9
			// 
			resources.ApplyResources(this.label9, "label9");
			this.label9.Name = "label9";
			// 
			// panel6
			// 
			this.panel6.BackgroundImage = global::NorviTra.Properties.Resources.symeDex_TitleBackground;
			resources.ApplyResources(this.panel6, "panel6");
			this.panel6.Controls.Add(this.label2);
			this.panel6.Name = "panel6";
			// 
			// label2
			// 
			this.label2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(129)))), ((int)(((byte)(146)))), ((int)(((byte)(178)))));
			resources.ApplyResources(this.label2, "label2");
			this.label2.ForeColor = System.Drawing.Color.White;
			this.label2.Name = "label2";
			// 
			// panel7
			// 
			this.panel7.BackgroundImage = global::NorviTra.Properties.Resources.symeDex_ContentBackground;
			resources.ApplyResources(this.panel7, "panel7");
			this.panel7.Controls.Add(this.txtAircraftModels);
			this.panel7.Controls.Add(this.label5);
			this.panel7.Controls.Add(this.label3);
			this.panel7.Controls.Add(this.PrinterList);
			this.panel7.Controls.Add(this.PinterProperty);
			this.panel7.Controls.Add(this.label4);
			this.panel7.Name = "panel7";
			// 
			// txtAircraftModels
			// 
			resources.ApplyResources(this.txtAircraftModels, "txtAircraftModels");
			this.txtAircraftModels.Name = "txtAircraftModels";
			// 
			// label5
			// 
			resources.ApplyResources(this.label5, "label5");
			this.label5.Name = "label5";
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// label4
			// 
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			// 
			// label17
			// 
			resources.ApplyResources(this.label17, "label17");
			this.label17.ForeColor = System.Drawing.Color.Black;
			this.label17.Name = "label17";
			// 
			// txtnumber
			// 
			resources.ApplyResources(this.txtnumber, "txtnumber");
			this.txtnumber.ForeColor = System.Drawing.Color.Black;
			this.txtnumber.Name = "txtnumber";
			// 
			// label12
			// 
			resources.ApplyResources(this.label12, "label12");
			this.label12.ForeColor = System.Drawing.Color.Black;
			this.label12.Name = "label12";
			// 
			// panel14
			// 
			this.panel14.BackColor = System.Drawing.Color.White;
			this.panel14.BackgroundImage = global::NorviTra.Properties.Resources.symeDex_ContentBackground2;
			resources.ApplyResources(this.panel14, "panel14");
			this.panel14.Controls.Add(this.tableLayoutPanel1);
			this.panel14.Name = "panel14";
			// 
			// printPreviewDialog1
			// 
			resources.ApplyResources(this.printPreviewDialog1, "printPreviewDialog1");
			this.printPreviewDialog1.Name = "printPreviewDialog1";
			// 
			// PrintPreview
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(146)))), ((int)(((byte)(178)))));
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panel14);
			this.Controls.Add(this.panel3);
			this.Name = "PrintPreview";
			this.Activated += new System.EventHandler(this.PrintPreview_Activated);
			this.Load += new System.EventHandler(this.PrintPreview_Load);
			this.Controls.SetChildIndex(this.panel3, 0);
			this.Controls.SetChildIndex(this.panel14, 0);
			this.Controls.SetChildIndex(this.panel2, 0);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.panel4.ResumeLayout(false);
			this.tableLayoutPanel4.ResumeLayout(false);
			this.tableLayoutPanel5.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.panel15.ResumeLayout(false);
			this.PreviewPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.panel2.ResumeLayout(false);
			this.panel5.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			this.panel3.PerformLayout();
			this.panel12.ResumeLayout(false);
			this.panel13.ResumeLayout(false);
			this.panel13.PerformLayout();
			this.panel10.ResumeLayout(false);
			this.panel11.ResumeLayout(false);
			this.panel11.PerformLayout();
			this.panel8.ResumeLayout(false);
			this.panel9.ResumeLayout(false);
			this.panel9.PerformLayout();
			this.panel6.ResumeLayout(false);
			this.panel7.ResumeLayout(false);
			this.panel7.PerformLayout();
			this.panel14.ResumeLayout(false);
			this.ResumeLayout(false);

		}
	}
}
