/*
 * Prints the fixed table form on one page by redrawing its layout. OnPrintPage collects the grid
 * and the header labels through Cimkek, places each on the form with Hely, maps form pixels onto
 * the page with Lapra at a single zoom, and writes text with Szoveg. Cell values come from the
 * table's rows, not from the grid control, so every row and each column from KezdoOszlop to
 * Oszlopok is printed.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using zalrerix.Komponensek;

namespace zalrerix.Nyomtatas
{
	/// <summary>
	/// Prints a fixed table form on the default printer as the form lays it out: the title, the
	/// header labels and the cells, zoomed by NyomtatasiNagyitas (and shrunk to fit the page),
	/// landscape when NyomtatasiPozicio is 1.
	/// </summary>
	public class prt_FixTabla : PrintDocument
	{
		private frm_FixTabla urlap;

		public prt_FixTabla(frm_FixTabla urlap)
		{
			this.urlap = urlap;
			DocumentName = urlap.Tabla.Nev;
			DefaultPageSettings.Landscape = urlap.NyomtatasiPozicio == 1;
		}

		/// <summary>The control's place on the form.</summary>
		private Point Hely(Control c)
		{
			Point p = c.Location;
			// The loop stops below the form, so the point is in the form's coordinates; a control
			// placed directly on the form keeps its own Location.
			for (Control szulo = c.Parent; szulo != null && szulo != urlap; szulo = szulo.Parent)
				p.Offset(szulo.Left, szulo.Top);
			return p;
		}

		private static void Cimkek(Control szulo, System.Collections.ArrayList lista)
		{
			foreach (Control c in szulo.Controls)
			{
				// The grid goes to the front, so OnPrintPage finds it at index 0 and the labels
				// after it, in the order found. Only labels placed on a panel count as header
				// labels.
				if (c is Lbl_Alap && c.Parent is Panel) lista.Add(c);
				else if (c is Dgrd_FixTabla) lista.Insert(0, c);
				Cimkek(c, lista);
			}
		}

		/// <summary>A rectangle of the form on the page.</summary>
		private static RectangleF Lapra(Rectangle r, PointF kezdet, float nagyitas)
		{
			return new RectangleF(kezdet.X + r.X * nagyitas, kezdet.Y + r.Y * nagyitas, r.Width * nagyitas, r.Height * nagyitas);
		}

		/// <summary>Text in the middle of a rectangle, or at its right edge.</summary>
		private static void Szoveg(Graphics g, string szoveg, Font betu, RectangleF r, bool jobbra)
		{
			SizeF meret = g.MeasureString(szoveg, betu);
			// Right alignment leaves one unit of gap at the edge, which is how cell numbers are
			// printed.
			float x = jobbra ? r.Right - meret.Width - 1 : r.X + (r.Width - meret.Width) / 2;
			g.DrawString(szoveg, betu, Brushes.Black, x, r.Y + (r.Height - meret.Height) / 2);
		}

		protected override void OnPrintPage(PrintPageEventArgs e)
		{
			base.OnPrintPage(e);
			System.Collections.ArrayList elemek = new System.Collections.ArrayList();
			Cimkek(urlap, elemek);
			Dgrd_FixTabla grid = (Dgrd_FixTabla)elemek[0];
			Point gridHely = Hely(grid);
			// The width covers the columns from KezdoOszlop to Oszlopok after the grid's left
			// offset: KezdoOszlop 2 and Oszlopok 5 give 4 columns.
			int szelesseg = gridHely.X + (urlap.Tabla.Oszlopok - urlap.Tabla.KezdoOszlop + 1) * urlap.tblOszlopSzelesseg;
			int magassag = gridHely.Y + urlap.Tabla.TblAdatok.Rows.Count * urlap.tblSorMagassag;
			Graphics g = e.Graphics;
			// Drawn in points; the margins come in hundredths of an inch.
			g.PageUnit = GraphicsUnit.Point;
			// One hundredth of an inch is 0.72 point, so a margin of 100 becomes 72 points.
			RectangleF lap = new RectangleF(e.MarginBounds.X * 0.72f, e.MarginBounds.Y * 0.72f, e.MarginBounds.Width * 0.72f, e.MarginBounds.Height * 0.72f);
			// The zoom never exceeds NyomtatasiNagyitas, and it shrinks until the table fits below
			// the 30-point title band. A 500-point-wide page and a 1000-pixel-wide table give 0.5.
			float nagyitas = Math.Min(urlap.NyomtatasiNagyitas, Math.Min(lap.Width / szelesseg, (lap.Height - 30) / magassag));
			using (Font cimBetu = new Font(FontFamily.GenericSansSerif, 11, FontStyle.Bold))
				g.DrawString(urlap.Tabla.Nev + "  " + urlap.Tabla.Felirat + "  (lap: " + urlap.Tabla.L_id + ")", cimBetu, Brushes.Black, lap.X, lap.Y);
			PointF kezdet = new PointF(lap.X, lap.Y + 30);
			// Text scales with the zoom but stays at least 4 points: zoom 0.5 would give 3.5, so 4
			// is used.
			using (Font betu = new Font(FontFamily.GenericSansSerif, Math.Max(4f, 7 * nagyitas)))
			{
				// The loop starts at 1 to skip the grid at index 0.
				for (int i = 1; i < elemek.Count; i++)
				{
					Lbl_Alap cimke = (Lbl_Alap)elemek[i];
					RectangleF r = Lapra(new Rectangle(Hely(cimke), cimke.Size), kezdet, nagyitas);
					if (cimke.BorderStyle != BorderStyle.None) g.DrawRectangle(Pens.Black, r.X, r.Y, r.Width, r.Height);
					Szoveg(g, cimke.Text, betu, r, false);
				}
				DataTable adatok = urlap.Tabla.TblAdatok;
				for (int sor = 0; sor < adatok.Rows.Count; sor++)
				{
					for (int oszlop = urlap.Tabla.KezdoOszlop; oszlop <= urlap.Tabla.Oszlopok; oszlop++)
					{
						RectangleF r = Lapra(new Rectangle(gridHely.X + (oszlop - urlap.Tabla.KezdoOszlop) * urlap.tblOszlopSzelesseg,
							gridHely.Y + sor * urlap.tblSorMagassag, urlap.tblOszlopSzelesseg, urlap.tblSorMagassag), kezdet, nagyitas);
						g.DrawRectangle(Pens.Black, r.X, r.Y, r.Width, r.Height);
						// Cell columns are named o plus a two-digit number, such as o03.
						object ertek = adatok.Rows[sor]["o" + oszlop.ToString("00")];
						// Numbers print with at most two decimals, so 2.5 stays 2.5 and 3 prints
						// as 3. Other values go through Konv_string.
						string szoveg = ertek is IFormattable ? ((IFormattable)ertek).ToString("0.##", null) : Altalanos.Konv_string(ertek);
						Szoveg(g, szoveg, betu, r, true);
					}
				}
			}
			// The whole table is drawn on this one page.
			e.HasMorePages = false;
		}
	}
}
