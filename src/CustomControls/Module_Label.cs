using System.Windows.Forms;

namespace CustomControls
{
	/// <summary>
	/// One label cell of a sheet; the preview draws its text rotated by Rotate degrees and scaled
	/// by ScaleX and ScaleY.
	/// </summary>
	public class Module_Label : Label
	{
		public int Rotate { get; set; }

		public float ScaleX { get; set; } = 1f;

		public float ScaleY { get; set; } = 1f;
	}
}
