using System.Drawing;
using CustomControls;

namespace Tools
{
	/// <summary>
	/// Sizes and places a label's text or image in its cell. The text is drawn in a frame rotated
	/// about the cell's top-left corner, where the cell is the box that RotatedBox gives.
	/// </summary>
	public static class MeasuringHelper
	{
		private const ContentAlignment AnyCenter = ContentAlignment.TopCenter | ContentAlignment.MiddleCenter | ContentAlignment.BottomCenter;

		private const ContentAlignment AnyRight = ContentAlignment.TopRight | ContentAlignment.MiddleRight | ContentAlignment.BottomRight;

		private const ContentAlignment AnyMiddle = ContentAlignment.MiddleLeft | ContentAlignment.MiddleCenter | ContentAlignment.MiddleRight;

		private const ContentAlignment AnyBottom = ContentAlignment.BottomLeft | ContentAlignment.BottomCenter | ContentAlignment.BottomRight;

		/// <summary>
		/// The size of text in font, wrapped to the label's width, or to its height at 90 and 270
		/// degrees.
		/// </summary>
		public static SizeF String_CalculateSize(Module_Label label, string text, Font font, int rotate)
		{
			int width = (rotate == 90 || rotate == 270) ? label.ClientSize.Height : label.ClientSize.Width;
			using (Bitmap bitmap = new Bitmap(1, 1))
			using (Graphics g = Graphics.FromImage(bitmap))
			{
				return g.MeasureString(text, font, width, StringFormat.GenericDefault);
			}
		}

		/// <summary>
		/// A rectangle of size placed by align inside the cell's box in the rotated frame.
		/// </summary>
		public static RectangleF CalculateRectangularForString(Rectangle client, RectangleF rect, SizeF size, ContentAlignment align, int rotate)
		{
			RectangleF box = RotatedBox(client, rect, rotate);
			PointF offset = Offset(box.Size, size, align);
			return new RectangleF(box.X + offset.X, box.Y + offset.Y, size.Width, size.Height);
		}

		/// <summary>
		/// The source rectangle that draws the image at its own size, placed in the cell by align.
		/// </summary>
		public static RectangleF CalculateRectangularForImage(Rectangle client, RectangleF rect, Size imageSize, ContentAlignment align)
		{
			PointF offset = Offset(client.Size, imageSize, align);
			return new RectangleF(rect.X - offset.X, rect.Y - offset.Y, rect.Width, rect.Height);
		}

		private static RectangleF RotatedBox(Rectangle client, RectangleF rect, int rotate)
		{
			switch (rotate)
			{
			case 90:
				return new RectangleF(rect.X, rect.Y - client.Width, client.Height, client.Width);
			case 180:
				return new RectangleF(rect.X - client.Width, rect.Y - client.Height, client.Width, client.Height);
			case 270:
				return new RectangleF(rect.X - client.Height, rect.Y, client.Height, client.Width);
			default:
				return new RectangleF(rect.X, rect.Y, client.Width, client.Height);
			}
		}

		private static PointF Offset(SizeF box, SizeF content, ContentAlignment align)
		{
			float x = ((align & AnyCenter) != 0) ? ((box.Width - content.Width) / 2f) : (((align & AnyRight) != 0) ? (box.Width - content.Width) : 0f);
			float y = ((align & AnyMiddle) != 0) ? ((box.Height - content.Height) / 2f) : (((align & AnyBottom) != 0) ? (box.Height - content.Height) : 0f);
			return new PointF(x, y);
		}
	}
}
