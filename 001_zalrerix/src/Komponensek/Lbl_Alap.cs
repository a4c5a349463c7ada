using System.Drawing;
using System.Windows.Forms;

namespace zalrerix.Komponensek
{
	/// <summary>
	/// The program's label. A table header label also keeps its place in the header grid
	/// (gridX, gridY), how many grid cells it spans (Osszevonas) and whether it is stretched by
	/// one pixel to overlap its neighbour (Nyujtas); Forgatas turns its text by that many degrees.
	/// </summary>
	public class Lbl_Alap : Label
	{
		public int gridX, gridY;
		public int NyujtasX, NyujtasY;
		public int OsszevonasX, OsszevonasY;
		private byte forgatas;

		public byte Forgatas
		{
			get { return forgatas; }
			set { forgatas = value; Invalidate(); }
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			if (forgatas == 0)
			{
				base.OnPaint(e);
				return;
			}
			e.Graphics.TranslateTransform(Width / 2f, Height / 2f);
			e.Graphics.RotateTransform(-forgatas);
			SizeF meret = e.Graphics.MeasureString(Text, Font);
			using (Brush ecset = new SolidBrush(ForeColor))
				e.Graphics.DrawString(Text, Font, ecset, -meret.Width / 2, -meret.Height / 2);
		}
	}
}
