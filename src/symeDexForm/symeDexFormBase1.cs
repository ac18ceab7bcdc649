using System.Drawing;
using System.Windows.Forms;

namespace symeDexForm
{
	/// <summary>
	/// Base window: a title strip across the top shows Title, apart from the window's Text.
	/// </summary>
	public class symeDexFormBase1 : Form
	{
		private Label TitleStrip;

		public symeDexFormBase1()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The heading shown in the title strip.
		/// </summary>
		public string Title
		{
			get
			{
				return TitleStrip.Text;
			}
			set
			{
				TitleStrip.Text = value;
			}
		}

		/// <summary>
		/// The colour of the title strip.
		/// </summary>
		public Color DefaultBackground
		{
			get
			{
				return TitleStrip.BackColor;
			}
			set
			{
				TitleStrip.BackColor = value;
			}
		}

		private void InitializeComponent()
		{
			this.TitleStrip = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// TitleStrip
			// 
			this.TitleStrip.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(129)))), ((int)(((byte)(146)))), ((int)(((byte)(178)))));
			this.TitleStrip.Dock = System.Windows.Forms.DockStyle.Top;
			this.TitleStrip.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
			this.TitleStrip.ForeColor = System.Drawing.Color.White;
			this.TitleStrip.Name = "TitleStrip";
			this.TitleStrip.Padding = new System.Windows.Forms.Padding(8, 0, 0, 0);
			this.TitleStrip.Size = new System.Drawing.Size(800, 32);
			this.TitleStrip.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// symeDexFormBase1
			// 
			this.Controls.Add(this.TitleStrip);
			this.Name = "symeDexFormBase1";
			this.ResumeLayout(false);
		}
	}
}
