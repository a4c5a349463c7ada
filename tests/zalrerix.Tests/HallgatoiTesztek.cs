/*
 * Drives the student parts of the client through its own menus and forms in xUnit tests: importing
 * a student file, deleting, editing and adding a student, building the programme and degree
 * summaries, and opening empty lists. Each test gets a fresh database folder from Adatbazis and
 * the main menu from EllenorzesTesztek.Fomenu. Setup and checks go through the sqlite3 command
 * line, whose result comes back with columns and lines all joined by |. Modal windows are answered
 * by a Valaszolo: its timer clicks message boxes and hands each other modal form once to its
 * Kezelo, so a Kezelo must be set before the click that opens that form.
 */
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using zalrerix.Ellenorzes;
using zalrerix.HallgatoiAdatok;
using zalrerix.Komponensek;

namespace zalrerix.Tests
{
	/// <summary>
	/// Tests of one xUnit collection run one after another, which matters here because Adatbazis
	/// changes the process-wide working directory and Valaszolo scans Application.OpenForms.
	/// </summary>
	[Collection("GUI")]
	public class HallgatoiTesztek
	{
		/// <summary>
		/// Twenty columns ending in VALUES, so callers append rows in exactly this order and close
		/// with a semicolon.
		/// </summary>
		private const string Oszlopok = "INSERT INTO Hallgatok (HallgID, HallgAzon, KepzHelyAzon, l_id, ElsoBeirEv, Neme, SzulEv, Kulfoldi1, LakhelyOrszag, KulfoldiOsztondijKateg, Szak_KepzesTipus, Szak_Tagozat, szak1_SzakKod, szak1_Evfolyam, szak1_Allapot, szak2_SzakKod, szak2_Evfolyam, tud_AgKod, tud_Evfolyam, nyelv_Idegen1) VALUES ";
		/// <summary>Two Hungarian students, one with a second programme, and a foreign doctoral student with a scholarship.</summary>
		private const string JoSorok = Oszlopok +
			"(1, 'H1', 10001, 4, 2007, 2, 1988, 348, 348, -1, 1, 1, 9001, 1, 1, 9002, 2, -1, -1, 2)," +
			"(2, 'H2', 10001, 4, 2007, 1, 1987, 348, 348, -1, 1, 1, 9001, 1, 1, -1, -1, -1, -1, 2)," +
			"(3, 'H3', 10001, 4, 2005, 2, 1980, 642, 348, 4, 1, 1, 9001, 3, 3, -1, -1, 5, 1, 7);" +
			"INSERT INTO HallgatoVegzettsegek (HallgID, Vegz1_VegzKod, Vegz1_AllamiTam, Vegz2_VegzKod, Vegz2_AllamiTam) VALUES (1, 9001, 1, 9002, 0), (2, 9001, 0, -1, -1);";

		/// <summary>Sets a bound field and writes it to the row, as leaving the field does.</summary>
		private static void Beir(Form f, string nev, object ertek)
		{
			// Searches nested containers too; Single throws unless exactly one control has this
			// name.
			Control c = f.Controls.Find(nev, true).Single();
			// Ertek is set by reflection, so the value must be assignable to that control's Ertek
			// property or SetValue throws.
			c.GetType().GetProperty("Ertek").SetValue(c, ertek, null);
			// Without WriteValue the value would stay in the control until validation, and a save
			// clicked straight after could still read the old row value.
			c.DataBindings["Ertek"].WriteValue();
		}

		/// <summary>Imports the student file of the test's folder from the main menu, answering as a user does.</summary>
		private static Valaszolo Importalas(frm_Fomenu fomenu, Adatbazis db, string fajl)
		{
			// Yes answers the import's confirmation boxes; the Kezelo runs on the UI thread, once
			// for each modal form.
			Valaszolo valaszolo = new Valaszolo(DialogResult.Yes);
			valaszolo.Kezelo = delegate (Form f)
			{
				// The check window's error text is recorded last, which is why the tests read it
				// with Last.
				if (f is frm_Hallgatoi_Ellenorzes)
				{
					valaszolo.Uzenetek.Add(((frm_Hallgatoi_Ellenorzes)f).tbx_Hibak.Text);
					f.Close();
					return;
				}
				// Any modal window other than the file dialog is returned from untouched.
				if (f.GetType().Name != "DialogForm") return;
				// The file name box is the dialog's only ComboBox that can be typed into; all its
				// others are DropDownList.
				ComboBox nev = FixTablaTesztek.Vezerlok(f).OfType<ComboBox>().Single(c => c.DropDownStyle != ComboBoxStyle.DropDownList);
				// A full path, so the result does not depend on the folder the dialog opens in.
				nev.Text = Path.Combine(db.Mappa, fajl);
				FixTablaTesztek.Vezerlok(f).OfType<Button>().Single(b => b.Text == "Open").PerformClick();
			};
			// The click returns only after the import's modal windows close, since they run nested
			// message loops in which the timer keeps answering; the caller disposes the returned
			// Valaszolo, which stops that timer.
			fomenu.mnuHallgatoiImport.PerformClick();
			return valaszolo;
		}

		[Fact]
		public void Importalas_JoSorokEsTorles()
		{
			using (Adatbazis db = new Adatbazis())
			using (frm_Fomenu fomenu = EllenorzesTesztek.Fomenu())
			{
				// A separate file built from the import schema; the dialog points the import at
				// it.
				db.Sqlite3("diak.mdb", "001_zalrerix/db/hallgatoi.sql");
				db.Sql(JoSorok + "INSERT INTO szakok (Sorszam, Szak, KepzesSzint) VALUES (9001, 'alapszak', 'b'), (9002, 'mesterszak', 'm');", "diak.mdb");
				// Student 99 is gone after the import, so importing replaces the existing students
				// instead of adding to them.
				db.Sql("INSERT INTO Hallgatok (HallgID, Neme) VALUES (99, 1);");
				using (Valaszolo valaszolo = Importalas(fomenu, db, "diak.mdb"))
					Assert.Equal("Információ: Az importálás sikeresen befejeződött.", valaszolo.Uzenetek.Last());
				// Rows 1|H1|9002, 2|H2|-1 and 3|H3|-1 followed by the count 2 show both tables
				// came over, the second programme included.
				Assert.Equal("1|H1|9002|2|H2|-1|3|H3|-1|2", db.Lekerdez("SELECT HallgID, HallgAzon, szak2_SzakKod FROM Hallgatok ORDER BY HallgID; SELECT count(*) FROM HallgatoVegzettsegek"));

				// Passed nowhere: the timer finds the deletion's confirmation box through
				// Application.OpenForms.
				using (Valaszolo valaszolo = new Valaszolo(DialogResult.Yes))
				{
					fomenu.mnuHallgatoiTorles.PerformClick();
					Assert.Equal("Információ: A hallgatói adatok törlése befejeződött.", valaszolo.Uzenetek.Last());
				}
				Assert.Equal("0|0", db.Lekerdez("SELECT count(*) FROM Hallgatok; SELECT count(*) FROM HallgatoVegzettsegek"));
			}
		}

		[Fact]
		public void Importalas_MindenSzabalyElutasit()
		{
			using (Adatbazis db = new Adatbazis())
			using (frm_Fomenu fomenu = EllenorzesTesztek.Fomenu())
			{
				db.Sqlite3("rossz.mdb", "001_zalrerix/db/hallgatoi.sql");
				// Each row breaks one rule: 11 has NULL Neme, 12 Neme 3, 13 born 1990 but enrolled
				// 2000, 14 Kulfoldi1 642 with scholarship category -1, 15 Szak_Tagozat 0, 16
				// category 2 with Kulfoldi1 348.
				db.Sql(Oszlopok +
					"(11, 'NULL', 10001, 4, 2007, NULL, 1988, 348, 348, -1, 1, 1, 9001, 1, 1, -1, -1, -1, -1, -1)," +
					"(12, 'kód', 10001, 4, 2007, 3, 1988, 348, 348, -1, 1, 1, 9001, 1, 1, -1, -1, -1, -1, -1)," +
					"(13, 'tiltott', 10001, 4, 2000, 1, 1990, 348, 348, -1, 1, 1, 9001, 1, 1, -1, -1, -1, -1, -1)," +
					"(14, 'kötelező', 10001, 4, 2007, 1, 1988, 642, 348, -1, 1, 1, 9001, 1, 1, -1, -1, -1, -1, -1)," +
					"(15, 'tagozat', 10001, 4, 2007, 1, 1988, 348, 348, -1, 1, 0, 9001, 1, 1, -1, -1, -1, -1, -1)," +
					"(16, 'üres', 10001, 4, 2007, 1, 1988, 348, 348, 2, 1, 1, 9001, 1, 1, -1, -1, -1, -1, -1);", "rossz.mdb");
				string hibak;
				using (Valaszolo valaszolo = Importalas(fomenu, db, "rossz.mdb"))
					hibak = valaszolo.Uzenetek.Last();
				Assert.Contains("A Hallgatok tábla Neme mezője nem tartalmazhat NULL értéket (HallgID: 11).", hibak);
				Assert.Contains("a(z) Nemek táblában (HallgID: 12).", hibak);
				Assert.Contains("A Hallgatok tábla SzulEv mezője tiltott értéket tartalmaz (HallgID: 13).", hibak);
				Assert.Contains("A Hallgatok tábla KulfoldiOsztondijKateg mezője kötelezően kitöltendő ! (HallgID: 14).", hibak);
				Assert.Contains("A Hallgatok tábla Szak_Tagozat mezője kötelezően kitöltendő ! (HallgID: 15).", hibak);
				Assert.Contains("A Hallgatok tábla KulfoldiOsztondijKateg mezőjét nem szabad kitölteni ! (HallgID: 16).", hibak);
				// None of the six rows reaches the target table.
				Assert.Equal("0", db.Lekerdez("SELECT count(*) FROM Hallgatok"));

				// One extra source column is enough for the import to refuse the table.
				db.Sql("ALTER TABLE Hallgatok ADD COLUMN Megjegyzes TEXT;", "rossz.mdb");
				using (Valaszolo valaszolo = Importalas(fomenu, db, "rossz.mdb"))
					Assert.Equal("A befogadó és a befogadni kívánt tábla szerkezete nem egyezik (Hallgatok)!", valaszolo.Uzenetek.Last());

				// A file that isn't a database, and one whose two students without an ID fail on the second insert.
				File.WriteAllText(Path.Combine(db.Mappa, "szoveg.mdb"), "nem adatbázis");
				db.Sqlite3("ketto.mdb", "001_zalrerix/db/hallgatoi.sql");
				db.Sql(Oszlopok + "(NULL, 'A', 10001, 4, 2007, 1, 1988, 348, 348, -1, 1, 1, 9001, 1, 1, -1, -1, -1, -1, -1), (NULL, 'B', 10001, 4, 2007, 1, 1988, 348, 348, -1, 1, 1, 9001, 1, 1, -1, -1, -1, -1, -1);", "ketto.mdb");
				// Both failures end in a box titled Hiba, so the recorded message starts with that
				// title.
				foreach (string fajl in new[] { "szoveg.mdb", "ketto.mdb" })
					using (Valaszolo valaszolo = Importalas(fomenu, db, fajl))
						Assert.StartsWith("Hiba: ", valaszolo.Uzenetek.Last());
			}
		}

		[Fact]
		public void Hallgato_ModositasUjKotelezoMezo()
		{
			using (Adatbazis db = new Adatbazis())
			using (frm_Fomenu fomenu = EllenorzesTesztek.Fomenu())
			{
				// KollegiumbanLako is outside the import columns; it is set for student 2 to see
				// whether editing keeps it.
				db.Sql(JoSorok + "UPDATE Hallgatok SET KollegiumbanLako=1 WHERE HallgID=2;");
				fomenu.lvw_Lapok.Items[3].Selected = true;
				fomenu.mnuHallgatoLista.PerformClick();
				// The list is an MDI child, not modal, so the Valaszolo leaves it alone.
				frm_HallgatoLista lista = fomenu.MdiChildren.OfType<frm_HallgatoLista>().Single();
				using (Valaszolo valaszolo = new Valaszolo(DialogResult.OK))
				{
					int kollegium = 0;
					// The handler gets both the edit form and the programme form that btn_Szak
					// opens from it, so the programme form must be tested for first.
					valaszolo.Kezelo = delegate (Form f)
					{
						if (f is frm_Hallgatoi_Szak)
						{
							FixTablaTesztek.Vezerlo<Tbx_string>(f, "szak1_Evfolyam").Ertek = "4";
							((frm_Hallgatoi_Szak)f).btn_Ment.PerformClick();
							return;
						}
						Beir(f, "tbx_HallgAzon", "H2-új");
						FixTablaTesztek.Vezerlo<Btn_Alap>(f, "btn_Szak").PerformClick();
						// Read once the programme form has closed; the edit form's combo should
						// hold the 1 set in SQL.
						kollegium = FixTablaTesztek.Vezerlo<Cbx_short>(f, "cbx_KollegiumbanLako").Ertek;
						FixTablaTesztek.Vezerlo<Btn_Alap>(f, "btn_Ment").PerformClick();
					};
					// Row index 1, column 0; the asserts show this selects HallgID 2.
					lista.dgrd_Hallgatok.CurrentCell = new DataGridCell(1, 0);
					lista.btn_Modosit.PerformClick();
					Assert.Equal(1, kollegium);
					// H2-új from the edit form, 4 from the programme form, 1 kept from the SQL
					// update.
					Assert.Equal("H2-új|4|1", db.Lekerdez("SELECT HallgAzon, szak1_Evfolyam, KollegiumbanLako FROM Hallgatok WHERE HallgID=2"));

					// Forms already handled are skipped, so this handler only sees the new-student
					// form.
					valaszolo.Kezelo = delegate (Form f)
					{
						// The first save, with nothing filled in, is refused with a single error
						// box and the form stays visible.
						FixTablaTesztek.Vezerlo<Btn_Alap>(f, "btn_Ment").PerformClick();
						if (f.Visible)
						{
							Beir(f, "tbx_HallgAzon", "H4");
							Beir(f, "cbx_ElsoBeirEv", System.DateTime.Now.Year);
							Beir(f, "cbx_Neme", 2);
							Beir(f, "cbx_SzulEv", 1990);
							Beir(f, "cbx_Kulfoldi1", 348);
							FixTablaTesztek.Vezerlo<Btn_Alap>(f, "btn_Ment").PerformClick();
						}
					};
					lista.btn_Uj.PerformClick();
					// Single: the second save raised no box.
					Assert.Equal("Hiba: A(z) HallgAzon mező kitöltése kötelező!", valaszolo.Uzenetek.Single());
				}
				// HallgID 4 follows the three inserted students; l_id and KepzHelyAzon are filled
				// although the handler never set them.
				Assert.Equal("4|H4|2|1990|4|10001", db.Lekerdez("SELECT HallgID, HallgAzon, Neme, SzulEv, l_id, KepzHelyAzon FROM Hallgatok WHERE HallgID=4"));
			}
		}

		[Fact]
		public void Osszesites_SzakokEsVegzettsegek()
		{
			using (Adatbazis db = new Adatbazis())
			using (Valaszolo valaszolo = new Valaszolo(DialogResult.OK))
			using (frm_Fomenu fomenu = EllenorzesTesztek.Fomenu())
			{
				// a04t01 already holds a row for 10001 and sheet 4 with o15 99; student 5 has l_id
				// 1 and adds no a04t01 row, as the four rows below show.
				db.Sql(JoSorok + "INSERT INTO a04t01 (int_id, l_id, s_id, o15) VALUES (10001, 4, 1, 99);" +
					Oszlopok + "(5, 'H5', 10001, 1, 2005, 2, 1980, 642, 348, 4, 1, 1, 9001, 1, 1, -1, -1, 5, 1, 7);");
				// Run twice: the asserts find one set of rows and the 99 gone, so a run replaces
				// earlier rows.
				for (int i = 0; i < 2; i++)
				{
					fomenu.mnuSzakOsszesites.PerformClick();
					fomenu.mnuVegzettsegOsszesites.PerformClick();
				}
				Assert.Empty(valaszolo.Uzenetek);
				// Students 3 (admitted in 2005), 2, and 1 with a second programme: a pair tied by sorparID.
				Assert.Equal("1|1|0|1|9001|4|1|2|2|1|1|9001|4|1|3|3|1|1|9001|4|1|4|3|1|2|9002|7|1",
					db.Lekerdez("SELECT s_id, sorparID, o01, o02, o05, o07, o15 FROM a04t01 ORDER BY s_id"));
				Assert.Equal("1|5|0|1|1", db.Lekerdez("SELECT s_id, o01, o03, o04, o07 FROM a04t02"));
				// Two queries joined: the a04t03 row above s_id 5 gives 6|0|642|1|1, then o11 of
				// s_id 1 gives 1.
				Assert.Equal("6|0|642|1|1|1", db.Lekerdez("SELECT s_id, o01, o02, o11, o17 FROM a04t03 WHERE s_id>5; SELECT o11 FROM a04t03 WHERE s_id=1"));
				Assert.Equal("1|0|3|0|3|2|2|2|0|2|3|7|1|0|1", db.Lekerdez("SELECT s_id, o01, o02, o03, o04 FROM a04t10 ORDER BY s_id"));
				// Eight columns per row; rows 2 and 3 share sorparID 2, as rows 3 and 4 share 3 in
				// a04t01.
				Assert.Equal("1|1|1|1|9001|4|1|0|2|2|2|1|9001|4|1|1|3|2|3|2|9002|7|1|0",
					db.Lekerdez("SELECT s_id, sorparID, o01, o02, o03, o04, o08, o12 FROM a04t13 ORDER BY s_id"));
			}
		}
	
		/// <summary>The keys that move Mono's grid, each handed to the focused control as the message loop does.</summary>
		private static void Billentyuk(Form ablak)
		{
			// Tab moves focus, so the focused control is looked up again for every key.
			foreach (Keys billentyu in new[] { Keys.Tab, Keys.Right, Keys.Left, Keys.Home, Keys.End, Keys.Up, Keys.Down, Keys.PageDown })
			{
				// With no active control the form itself gets the key.
				Control fokusz = ablak.ActiveControl ?? ablak;
				// 0x100 is WM_KEYDOWN; PreProcessMessage runs the control's command and dialog key
				// handling, where grids move their current cell.
				Message uzenet = Message.Create(fokusz.Handle, 0x100, (System.IntPtr)billentyu, System.IntPtr.Zero);
				fokusz.PreProcessMessage(ref uzenet);
			}
		}

		[Fact]
		public void UresListak_BillentyukreNyitvaMaradnakAzElsoHallgatoSzamit()
		{
			using (Adatbazis db = new Adatbazis())
			using (Valaszolo valaszolo = new Valaszolo(DialogResult.OK))
			using (frm_Fomenu fomenu = EllenorzesTesztek.Fomenu())
			{
				// DoEvents lets the newly shown list finish loading before its grid is read.
				fomenu.mnuHibaLista.PerformClick();
				Application.DoEvents();
				frm_HibaLista hibaLista = fomenu.MdiChildren.OfType<frm_HibaLista>().Single();
				// The keys below must run on this empty grid without an error.
				Assert.Empty(((DataTable)hibaLista.dgrd_HibaLista.DataSource).Rows);
				Billentyuk(hibaLista);
				// Sheet 1, the institution's, is selected: the student still goes on its division sheet.
				fomenu.mnuHallgatoLista.PerformClick();
				Application.DoEvents();
				frm_HallgatoLista lista = fomenu.MdiChildren.OfType<frm_HallgatoLista>().Single();
				// The same list is used afterwards, so it must still be open after the keys.
				Billentyuk(lista);
				// The programme form only gets szak1_SzakKod; the student fields go into the
				// new-student form.
				valaszolo.Kezelo = delegate (Form f)
				{
					if (f is frm_Hallgatoi_Szak)
					{
						FixTablaTesztek.Vezerlo<Tbx_string>(f, "szak1_SzakKod").Ertek = "9001";
						((frm_Hallgatoi_Szak)f).btn_Ment.PerformClick();
						return;
					}
					Beir(f, "tbx_HallgAzon", "H1");
					Beir(f, "cbx_ElsoBeirEv", System.DateTime.Now.Year);
					Beir(f, "cbx_Neme", 1);
					Beir(f, "cbx_SzulEv", 1990);
					Beir(f, "cbx_Kulfoldi1", 348);
					FixTablaTesztek.Vezerlo<Btn_Alap>(f, "btn_Szak").PerformClick();
					FixTablaTesztek.Vezerlo<Btn_Alap>(f, "btn_Ment").PerformClick();
				};
				lista.btn_Uj.PerformClick();
				Application.DoEvents();
				Assert.Single(((DataTable)lista.dgrd_Hallgatok.DataSource).Rows);
				// Without a Kezelo other modal forms go unhandled, while message boxes are still
				// answered OK.
				valaszolo.Kezelo = null;
				fomenu.mnuSzakOsszesites.PerformClick();
				// One a04t01 row: l_id 4, o01 1 and programme 9001 from the one student.
				Assert.Equal("4|1|9001", db.Lekerdez("SELECT l_id, o01, o05 FROM a04t01"));
			}
		}
	}
}
