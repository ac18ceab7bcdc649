using System.Drawing;

namespace PrinterManager.Model
{
	/// <summary>
	/// A sheet of labels: the tag type, the printable area in dots, and the grid of labels in mm.
	/// </summary>
	public class LabelPage
	{
		/// <summary>
		/// The tag type, e.g. ZS5.
		/// </summary>
		public string Name { get; set; }

		public Size AreaSize { get; set; }

		/// <summary>
		/// Dots per mm.
		/// </summary>
		public decimal Px { get; set; }

		public float LeftMargin { get; set; }

		public float UpperMargin { get; set; }

		public float Width { get; set; }

		public float Height { get; set; }

		public float ColumnSpacing { get; set; }

		public float RowSpacing { get; set; }

		public int Rows { get; set; }

		public int Columns { get; set; }
	}
}
