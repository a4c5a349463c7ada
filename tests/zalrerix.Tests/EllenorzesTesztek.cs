/*
 * Runs checks and totals from the main menu: a sheet check on faulty and then correct data, a
 * table check that updates the register, the error list window, and totals carried to other
 * sheets' tables. Fomenu loads the parameters and shows the main window. Each test opens its
 * Adatbazis before calling it.
 */
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using zalrerix.Ellenorzes;

namespace zalrerix.Tests
{
	[Collection("GUI")]
	public class EllenorzesTesztek
	{
		/// <summary>The main window as the program starts it, in a database of the test's own.</summary>
		internal static frm_Fomenu Fomenu()
		{
			PrgParameterek.Betoltes();
			frm_Fomenu fomenu = new frm_Fomenu();
			fomenu.Show();
			return fomenu;
		}

		private static frm_HibaLista HibaListaAblak(frm_Fomenu fomenu)
		{
			// Returns null when no error list window is open; SingleOrDefault throws if more than
			// one is open.
			return fomenu.MdiChildren.OfType<frm_HibaLista>().SingleOrDefault();
		}

		[Fact]
		public void LapEllenorzes_HibasEsHibatlanAdaton()
		{
			using (Adatbazis db = new Adatbazis())
			using (Valaszolo valaszolo = new Valaszolo(DialogResult.OK))
			using (frm_Fomenu fomenu = Fomenu())
			{
				// Row 1's o05 is 7, while rows 2 and 3 add up to 3+2=5, so the sheet check records
				// one error.
				db.Sql("UPDATE a04t03 SET o05=7 WHERE s_id=1; UPDATE a04t03 SET o05=3 WHERE s_id=2; UPDATE a04t03 SET o05=2 WHERE s_id=3;");
				// List item 3 is the sheet with l_id 4, as the sta4tag assertion shows.
				fomenu.lvw_Lapok.Items[3].Selected = true;
				fomenu.mnuLapEllenorzes.PerformClick();

				Assert.Equal("Információ: A vizsgálat hibákat talált.", valaszolo.Uzenetek.Single());
				Assert.Equal("0401|1|10001|4|(3,1,5);(3,2,5)+(3,3,5)|Hiba! Az összesen ((3,1,5)) nem egyenlő a részek összegével ((3,2,5)+(3,3,5))!",
					db.Lekerdez("SELECT HibaKod, Kritikus, int_id, Lapok, MezoLista, HibaLeiras FROM hibalista"));
				Assert.Equal("4|1|1", db.Lekerdez("SELECT l_id, Ellenorizve, Hiba FROM sta4tag"));
				Assert.Equal(1, ((DataTable)HibaListaAblak(fomenu).dgrd_HibaLista.DataSource).Rows.Count);
				Assert.Equal("Hibás", fomenu.lvw_Lapok.Items[3].SubItems[3].Text);

				// Setting row 3 to 4 makes 3+4=7. The check over all sheets then finds nothing,
				// empties hibalista, brings the LajstromUnion Ellenorizve total to 5 with no Hiba,
				// and closes the error list window.
				db.Sql("UPDATE a04t03 SET o05=4 WHERE s_id=3;");
				// Cleared so that Single sees only the second run's message.
				valaszolo.Uzenetek.Clear();
				fomenu.mnuOsszesLapEllenorzes.PerformClick();
				Assert.Equal("0", db.Lekerdez("SELECT count(*) FROM hibalista"));
				Assert.Equal("Információ: A vizsgálat nem talált hibát.", valaszolo.Uzenetek.Single());
				Assert.Equal("5|0", db.Lekerdez("SELECT sum(Ellenorizve), sum(Hiba) FROM LajstromUnion"));
				Assert.Null(HibaListaAblak(fomenu));
			}
		}

		[Fact]
		public void TablaEllenorzes_ALajstromotFrissiti()
		{
			using (Adatbazis db = new Adatbazis())
			using (Valaszolo valaszolo = new Valaszolo(DialogResult.OK))
			using (frm_Fomenu fomenu = Fomenu())
			{
				// Only row 1's o05 is set, so the sum fails, and the table check must set Hiba on
				// sta4tag and change the register text.
				db.Sql("UPDATE a04t03 SET o05=7 WHERE s_id=1;");
				GumiTablaTesztek.Megnyit(fomenu, 3, "a04t03");
				fomenu.mnuTablaEllenorzes.PerformClick();
				Assert.Equal("1", db.Lekerdez("SELECT Hiba FROM sta4tag"));
				Assert.Equal("Hibás", fomenu.lvw_Lapok.Items[3].SubItems[3].Text);
			}
		}

		[Fact]
		public void HibaLista_MegjelenitesEsTorles()
		{
			using (Adatbazis db = new Adatbazis())
			using (frm_Fomenu fomenu = Fomenu())
			{
				// Stored directly, without any check run, so the window has exactly one row to
				// show.
				HibaLista.HibaMent("9001", false, 10001, "1", "-", "sta1int", "Hiba");
				fomenu.mnuHibaLista.PerformClick();
				Assert.Equal("9001", ((DataTable)HibaListaAblak(fomenu).dgrd_HibaLista.DataSource).Rows[0]["HibaKod"]);
				fomenu.mnuHibaListaUrites.PerformClick();
				Assert.Null(HibaListaAblak(fomenu));
				Assert.Equal("0", db.Lekerdez("SELECT count(*) FROM hibalista"));
			}
		}

		[Fact]
		public void Osszesites_SzuloLapokOsszegeiEsKepletek()
		{
			using (Adatbazis db = new Adatbazis())
			using (Valaszolo valaszolo = new Valaszolo(DialogResult.OK))
			using (frm_Fomenu fomenu = Fomenu())
			{
				// Two a04t01 rows carry o15 10 and 5. a04t09 gets 2 in row 1 and 3 in row 3, which
				// the formula adds into row 16 as 5.
				db.Sql("INSERT INTO a04t01 (int_id, l_id, s_id, o01, o02, o07, o15) VALUES (10001, 4, 1, 0, 1, 4, 10), (10001, 4, 2, 0, 1, 7, 5);" +
					"UPDATE a04t09 SET o02=2 WHERE s_id=1; UPDATE a04t09 SET o02=3 WHERE s_id=3;");
				fomenu.mnuOsszesLapOsszesites.PerformClick();

				Assert.Empty(valaszolo.Uzenetek);
				// A single run puts the 10 and 5 into row 7 of a03t26, a02t22_e and a01t24 alike.
				Assert.Equal("10|5", db.Lekerdez("SELECT o04, o05 FROM a03t26 WHERE s_id=7"));
				Assert.Equal("10|5", db.Lekerdez("SELECT o04, o05 FROM a02t22_e WHERE s_id=7"));
				Assert.Equal("10|5", db.Lekerdez("SELECT o04, o05 FROM a01t24 WHERE s_id=7"));
				Assert.Equal("5", db.Lekerdez("SELECT o02 FROM a04t09 WHERE s_id=16"));
			}
		}

		[Fact]
		public void Osszesites_EgyLap()
		{
			using (Adatbazis db = new Adatbazis())
			using (Valaszolo valaszolo = new Valaszolo(DialogResult.OK))
			using (frm_Fomenu fomenu = Fomenu())
			{
				// Adds a def_OsszesitoMezok rule for a03t18 whose query returns the constants 5, 6
				// and 7 for row 1; after the run they stand in o01–o03.
				db.Sql("INSERT INTO a04t01 (int_id, l_id, s_id, o01, o02, o07, o15) VALUES (10001, 4, 1, 0, 1, 4, 10);" +
					"INSERT INTO def_OsszesitoMezok VALUES ('a03t18', 'SELECT int_id, l_id, s_id, 5, 6, 7 FROM a03t18 WHERE int_id=*I* AND l_id=*L* AND s_id=1'," +
					" 'SELECT * FROM a03t18 WHERE int_id=*I* AND l_id=*L* AND s_id=1', 1, 0, 3, 1);");
				// Only the sheet at list item 2 is totalled, so a03t26 gets the 10 while a02t22
				// keeps 0.
				fomenu.lvw_Lapok.Items[2].Selected = true;
				fomenu.mnuLapOsszesites.PerformClick();
				Assert.Empty(valaszolo.Uzenetek);
				Assert.Equal("10", db.Lekerdez("SELECT o04 FROM a03t26 WHERE s_id=7"));
				Assert.Equal("0", db.Lekerdez("SELECT o04 FROM a02t22 WHERE s_id=7"));
				Assert.Equal("5|6|7", db.Lekerdez("SELECT o01, o02, o03 FROM a03t18 WHERE s_id=1"));
			}
		}
	}
}
