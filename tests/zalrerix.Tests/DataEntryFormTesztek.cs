/*
 * Drives the a04t01 entry form through the grid window and on its own: saving a two-row pair,
 * editing one row of it, the programme level check, the Megsem prompt, kept list values, pair
 * deletion and the a03t17 totals. Handlers set on valaszolo.Kezelo fill whatever form they are
 * handed. Expected strings list the selected values row by row, joined by '|'.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using zalrerix.Ellenorzes;
using zalrerix.Komponensek;

namespace zalrerix.Tests
{
	/// <summary>
	/// xUnit runs the tests of the "GUI" collection one at a time, never in parallel with the other
	/// test classes that share it.
	/// </summary>
	[Collection("GUI")]
	public class DataEntryFormTesztek
	{
		private static T V<T>(Control urlap, string nev) where T : Control
		{
			return FixTablaTesztek.Vezerlo<T>(urlap, nev);
		}

		/// <summary>Picks the programme in the picker the entry form opens.</summary>
		private static void SzakotValaszt(Form f, int szak)
		{
			// The cast throws for any other form, so handlers call this only once they know they
			// have the picker.
			frm_SzakValasztas valasztas = (frm_SzakValasztas)f;
			valasztas.lst_Szakok.SelectedValue = szak;
			valasztas.AcceptButton.PerformClick();
		}

		[Fact]
		public void Par_KetSorkentMentveSorparIdvel()
		{
			using (Adatbazis db = new Adatbazis())
			using (Valaszolo valaszolo = new Valaszolo(DialogResult.Yes))
			using (frm_Fomenu fomenu = EllenorzesTesztek.Fomenu())
			{
				frm_GumiTabla urlap = GumiTablaTesztek.Megnyit(fomenu, 3, "a04t01");
				// One handler serves both forms. The picker gets 9001. The entry form turns on its
				// second row, picks a programme for each row, sets o15 to 10 and 5, ticks o04 on
				// row 1 and saves.
				valaszolo.Kezelo = delegate (Form f)
				{
					if (f is frm_SzakValasztas) { SzakotValaszt(f, 9001); return; }
					V<RadioButton>(f, "rdb_2sorvan").Checked = true;
					V<Btn_Alap>(f, "btn_s1_SzakValasztas").PerformClick();
					V<Btn_Alap>(f, "btn_s2_SzakValasztas").PerformClick();
					V<Tbx_string>(f, "tbx_s1o15").Ertek = "10";
					V<Tbx_string>(f, "tbx_s2o15").Ertek = "5";
					V<Chk_bool>(f, "chk_s1o04_1").Ertek = true;
					V<Btn_Alap>(f, "btn_Felvitel").PerformClick();
				};
				FixTablaTesztek.Vezerlo<Btn_Alap>(urlap, "btn_UjSor").PerformClick();
				// Row 1 reads s_id 1, o02 1, o04 1 from the tick, o05 9001, o06 empty, o07 4 and
				// o15 10. Row 2 differs only in o02 2, o04 0 and o15 5. Both carry sorparID 1, the
				// s_id of the pair's first row.
				Assert.Equal("1|1|1|9001||4|10|1|2|2|0|9001||4|5|1", db.Lekerdez("SELECT s_id, o02, o04, o05, o06, o07, o15, sorparID FROM a04t01 ORDER BY s_id"));
				Assert.Equal(2, urlap.Tabla.TblAdatok.Rows.Count);

				valaszolo.Kezelo = delegate (Form f)
				{
					V<Tbx_string>(f, "tbx_s2o15").Ertek = "6";
					V<Btn_Alap>(f, "btn_Felvitel").PerformClick();
				};
				// Grid row 1 is the pair's second row. OnDoubleClick is protected, so reflection
				// raises it, and only that row's o15 should change, giving 10|6.
				FixTablaTesztek.Vezerlo<Dgrd_FixTabla>(urlap, "dgrd_adat").CurrentCell = new DataGridCell(1, 0);
				typeof(Control).GetMethod("OnDoubleClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
					.Invoke(FixTablaTesztek.Vezerlo<Dgrd_FixTabla>(urlap, "dgrd_adat"), new object[] { EventArgs.Empty });
				Assert.Equal("10|6", db.Lekerdez("SELECT o15 FROM a04t01 ORDER BY s_id"));

				Nyomtato nyomtato = new Nyomtato();
				FixTablaTesztek.Vezerlo<Btn_Alap>(urlap, "btn_Nyomtat").PerformClick();
				Assert.Contains("prt_a04t01.rpt", nyomtato.Pdf());
				// Cleared so the editing handler is not applied to any window the table check
				// opens.
				valaszolo.Kezelo = null;
				fomenu.mnuTablaEllenorzes.PerformClick();
				Assert.Equal("Információ: A vizsgálat nem talált hibát.", valaszolo.Uzenetek.Last());
			}
		}

		[Fact]
		public void Szint_NemEngedelyezettetElutasit()
		{
			using (Adatbazis db = new Adatbazis())
			using (Valaszolo valaszolo = new Valaszolo(DialogResult.OK))
			{
				PrgParameterek.Betoltes();
				// With 0 as the last argument the fields start empty; the Megsem test passes 1 to
				// load s_id 1.
				using (DataEntryForm urlap = new DataEntryForm(10001, 4, 0))
				{
					urlap.Show();
					foreach (int szak in new[] { 9002, 9003 })
					{
						valaszolo.Kezelo = delegate (Form f) { SzakotValaszt(f, szak); };
						V<Btn_Alap>(urlap, "btn_s1_SzakValasztas").PerformClick();
						Assert.Contains("nem engedélyezett", valaszolo.Uzenetek.Last());
						Assert.Equal("", V<Tbx_string>(urlap, "tbx_s1o05").Ertek);
					}
					// Typing level 7 by hand gets past the picker, but saving still refuses row 1
					// and writes no row.
					V<Tbx_string>(urlap, "tbx_s1o07").Ertek = "7";
					V<Btn_Alap>(urlap, "btn_Felvitel").PerformClick();
					Assert.Equal("Hiba: 1. sor: a képzési szint (7) nem engedélyezett.", valaszolo.Uzenetek.Last());
					Assert.Equal("0", db.Lekerdez("SELECT count(*) FROM a04t01"));
				}
				// With MesterkepzesEng at 1 and reloaded, 9002 is accepted and fills o05, o06 and
				// o07 with 9002, True and 7.
				db.Sql("UPDATE parameterek SET MesterkepzesEng=1;");
				PrgParameterek.Betoltes();
				using (DataEntryForm urlap = new DataEntryForm(10001, 4, 0))
				{
					urlap.Show();
					valaszolo.Kezelo = delegate (Form f) { SzakotValaszt(f, 9002); };
					V<Btn_Alap>(urlap, "btn_s1_SzakValasztas").PerformClick();
					Assert.Equal("9002|True|7", V<Tbx_string>(urlap, "tbx_s1o05").Ertek + "|" + V<Chk_bool>(urlap, "chk_s1o06").Ertek + "|" + V<Tbx_string>(urlap, "tbx_s1o07").Ertek);
				}
				// Set back and reloaded so later tests do not start from loaded parameters with
				// the setting on.
				db.Sql("UPDATE parameterek SET MesterkepzesEng=0;");
				PrgParameterek.Betoltes();
			}
		}

		[Fact]
		public void Megsem_CsakBetoltesUtaniModositasnalKerdez()
		{
			using (Adatbazis db = new Adatbazis())
			{
				db.Sql("INSERT INTO a04t01 (int_id, l_id, s_id, o02, o07, o15, sorparID) VALUES (10001, 4, 1, 1, 4, 10, 1);");
				using (Valaszolo nem = new Valaszolo(DialogResult.No))
				using (DataEntryForm urlap = new DataEntryForm(10001, 4, 1))
				{
					urlap.Show();
					Assert.Equal("10", V<Tbx_string>(urlap, "tbx_s1o15").Ertek);
					// Cancelling right after loading asks nothing and returns Cancel.
					V<Btn_Alap>(urlap, "btn_Megsem").PerformClick();
					Assert.Empty(nem.Uzenetek);
					Assert.Equal(DialogResult.Cancel, urlap.DialogResult);

					// Reset so the second Megsem's outcome can be told apart from the first's.
					urlap.DialogResult = DialogResult.None;
					V<Tbx_string>(urlap, "tbx_s1o18").Ertek = "3";
					V<Btn_Alap>(urlap, "btn_Megsem").PerformClick();
					Assert.Equal("Mégsem: Az adatok megváltoztak. Biztosan kilép mentés nélkül?", nem.Uzenetek.Single());
					Assert.Equal(DialogResult.None, urlap.DialogResult);
				}
			}
		}

		[Fact]
		public void Modositas_AListakErtekeiMegmaradnak()
		{
			using (Adatbazis db = new Adatbazis())
			using (Valaszolo valaszolo = new Valaszolo(DialogResult.Yes))
			using (frm_Fomenu fomenu = EllenorzesTesztek.Fomenu())
			{
				// Only o10 is edited, from 3 to 5; o01, o03 and o08 must read back as 1, 2 and 7.
				db.Sql("INSERT INTO a04t01 (int_id, l_id, s_id, o01, o02, o03, o07, o08, o10, sorparID) VALUES (10001, 4, 1, 1, 1, 2, 4, 7, 3, 1);");
				frm_GumiTabla urlap = GumiTablaTesztek.Megnyit(fomenu, 3, "a04t01");
				valaszolo.Kezelo = delegate (Form f)
				{
					V<Tbx_string>(f, "tbx_s1o10").Ertek = "5";
					V<Btn_Alap>(f, "btn_Felvitel").PerformClick();
				};
				FixTablaTesztek.Vezerlo<Btn_Alap>(urlap, "btn_Modosit").PerformClick();
				Assert.Equal("1|2|7|5", db.Lekerdez("SELECT o01, o03, o08, o10 FROM a04t01"));
			}
		}

		[Fact]
		public void ParTorles_SorokEsParokAtszamozasa()
		{
			using (Adatbazis db = new Adatbazis())
			using (Valaszolo valaszolo = new Valaszolo(DialogResult.Yes))
			using (frm_Fomenu fomenu = EllenorzesTesztek.Fomenu())
			{
				// The pairs by sorparID are s_id 1–2, s_id 3 alone, and s_id 4–5; grid row 1 is
				// s_id 2.
				db.Sql("INSERT INTO a04t01 (int_id, l_id, s_id, o02, sorparID) VALUES (10001, 4, 1, 1, 1), (10001, 4, 2, 2, 1), (10001, 4, 3, 1, 3), (10001, 4, 4, 1, 4), (10001, 4, 5, 2, 4);");
				frm_GumiTabla urlap = GumiTablaTesztek.Megnyit(fomenu, 3, "a04t01");
				FixTablaTesztek.Vezerlo<Dgrd_FixTabla>(urlap, "dgrd_adat").CurrentCell = new DataGridCell(1, 0);
				FixTablaTesztek.Vezerlo<Btn_Alap>(urlap, "btn_Torol").PerformClick();
				// Deleting s_id 2 removes s_id 1 with it. Old rows 3, 4 and 5 become 1, 2 and 3,
				// and sorparID follows each pair's new first s_id, so old pair 3 becomes 1 and old
				// pair 4 becomes 2.
				Assert.Equal("1|1|1|2|1|2|3|2|2", db.Lekerdez("SELECT s_id, o02, sorparID FROM a04t01 ORDER BY s_id"));
			}
		}

		[Fact]
		public void Osszesen_a03t17OsszegEsSulyozottAtlag()
		{
			using (Adatbazis db = new Adatbazis())
			{
				db.Sql("INSERT INTO a03t17 (int_id, l_id, s_id, o03, o04, o05, o06) VALUES (10001, 3, 3, 10, 1, 2, 2), (10001, 3, 4, 30, 3, 4, 4);");
				new Osszesitesek().OsszesitesekFixGumisorok(10001, 3, "a03t17");
				// Row 1 gets sums: o03 10+30=40, o04 1+3=4, o05 2+4=6. Row 2's o06 is o06 weighted
				// by o03: (10·2 + 30·4) / 40 = 3.5.
				Assert.Equal("40|4|6|3.5", db.Lekerdez("SELECT o03, o04, o05 FROM a03t17 WHERE s_id=1; SELECT o06 FROM a03t17 WHERE s_id=2"));
				db.Sql("UPDATE a03t17 SET o03=0 WHERE s_id>2;");
				new Osszesitesek().OsszesitesekFixGumisorok(10001, 3, "a03t17");
				// With every o03 weight at 0, the weighted o06 comes out as 0.0.
				Assert.Equal("0.0", db.Lekerdez("SELECT o06 FROM a03t17 WHERE s_id=2"));
			}
		}
	}
}
