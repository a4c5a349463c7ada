/*
 * Each StaAdatok subclass names one sheet header table, and its constructor reads the row that
 * matches an institution id and a sheet id. The five Print methods all pass such an object to
 * Nyomtatas. Nyomtatas returns false without printing when no row was found. Otherwise it prints
 * one page with the table name and sheet, then every column with its value. Any exception is shown
 * with Uzen.Hiba and gives false.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using zalrerix.Komponensek;

namespace zalrerix.Nyomtatas
{
	/// <summary>
	/// The header row of one sheet in its sheet header table (sta1int ... sta4tagokl).
	/// </summary>
	public abstract class StaAdatok
	{
		public readonly string TablaNev;
		public readonly DataRow Sor;

		protected StaAdatok(string tablaNev, int int_id, int l_id)
		{
			TablaNev = tablaNev;
			ParameterLista p = new ParameterLista();
			// The ids bind to the ? marks by position, so int_id must be added before l_id.
			p.Add("int_id", int_id);
			p.Add("l_id", l_id);
			DataTable dt = new DB().ListaStrSql("SELECT * FROM " + tablaNev + " WHERE int_id=? AND l_id=?", p);
			// Sor stays null when no row matches, and only the first row is kept when several do.
			if (dt.Rows.Count > 0) Sor = dt.Rows[0];
		}
	}

	public class Sta1Adatok : StaAdatok
	{
		public Sta1Adatok(int int_id, int l_id) : base("sta1int", int_id, l_id) { }
	}

	public class Sta2Adatok : StaAdatok
	{
		public Sta2Adatok(int int_id, int l_id) : base("sta2kar", int_id, l_id) { }
	}

	public class Sta3Adatok : StaAdatok
	{
		public Sta3Adatok(int int_id, int l_id) : base("sta3kep", int_id, l_id) { }
	}

	public class Sta4Adatok : StaAdatok
	{
		public Sta4Adatok(int int_id, int l_id) : base("sta4tag", int_id, l_id) { }
	}

	public class Sta4OklAdatok : StaAdatok
	{
		public Sta4OklAdatok(int int_id, int l_id) : base("sta4tagokl", int_id, l_id) { }
	}

	/// <summary>
	/// Prints a sheet's header data on the default printer, one field a line; false after an
	/// error was shown or when the sheet has no header row.
	/// </summary>
	public class prt_StaTabla
	{
		public static bool PrintSta1Int(Sta1Adatok adatok) { return Nyomtatas(adatok); }
		public static bool PrintSta2Kar(Sta2Adatok adatok) { return Nyomtatas(adatok); }
		public static bool PrintSta3Kep(Sta3Adatok adatok) { return Nyomtatas(adatok); }
		public static bool PrintSta4Tag(Sta4Adatok adatok) { return Nyomtatas(adatok); }
		public static bool PrintSta4TagOkl(Sta4OklAdatok adatok) { return Nyomtatas(adatok); }

		private static bool Nyomtatas(StaAdatok adatok)
		{
			if (adatok.Sor == null) return false;
			try
			{
				PrintDocument nyomtatas = new PrintDocument();
				nyomtatas.DocumentName = adatok.TablaNev;
				nyomtatas.PrintPage += delegate(object sender, PrintPageEventArgs e)
				{
					// Drawn in points; the margins come in hundredths of an inch.
					e.Graphics.PageUnit = GraphicsUnit.Point;
					// Margins are in hundredths of an inch, so 0.72 turns them into points: a
					// margin of 100, one inch, starts at 72 points.
					float x = e.MarginBounds.Left * 0.72f, y = e.MarginBounds.Top * 0.72f;
					using (Font cim = new Font(FontFamily.GenericSansSerif, 11, FontStyle.Bold))
					using (Font betu = new Font(FontFamily.GenericSansSerif, 9))
					{
						e.Graphics.DrawString(adatok.TablaNev + " (lap: " + adatok.Sor["l_id"] + ")", cim, Brushes.Black, x, y);
						// Moving down two title heights leaves a blank line below the title.
						y += 2 * cim.GetHeight(e.Graphics);
						foreach (DataColumn oszlop in adatok.Sor.Table.Columns)
						{
							e.Graphics.DrawString(oszlop.ColumnName + ": " + Altalanos.Konv_string(adatok.Sor[oszlop]), betu, Brushes.Black, x, y);
							y += betu.GetHeight(e.Graphics);
						}
					}
				};
				// HasMorePages is never set, so the PrintPage handler runs for a single page.
				nyomtatas.Print();
				return true;
			}
			catch (Exception hiba)
			{
				Uzen.Hiba(hiba.Message);
				return false;
			}
		}
	}
}
