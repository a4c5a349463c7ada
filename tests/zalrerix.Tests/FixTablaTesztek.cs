/*
 * Covers the fixed table window: opening it from the register, typing and saving with the
 * automatic check, skipped cells and value limits, a table starting at its second row, stray keys,
 * label alignment, the close prompt, clearing with formulas, read-only refresh and printing.
 * Megnyit, Vezerlok, Vezerlo and Beir are shared with the other test classes.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using zalrerix.Komponensek;

namespace zalrerix.Tests
{
	[Collection("GUI")]
	public class FixTablaTesztek
	{
		/// <summary>Opens a table of a sheet from the register, as a double-click does.</summary>
		internal static frm_FixTabla Megnyit(frm_Fomenu fomenu, int lapIndex, string tablaNev)
		{
			// The sheet is chosen before the table. The table is then found by its text in
			// lvw_Tablak, and Single throws if it is not listed.
			fomenu.lvw_Lapok.Items[lapIndex].Selected = true;
			fomenu.lvw_Tablak.Items.Cast<ListViewItem>().Single(i => i.Text == tablaNev).Selected = true;
			// Calls the double-click handler directly with a null sender and null arguments;
			// DoEvents then processes the queued window messages.
			fomenu.lvw_Tablak_DoubleClick(null, null);
			Application.DoEvents();
			return fomenu.MdiChildren.OfType<frm_FixTabla>().Last();
		}

		internal static System.Collections.Generic.IEnumerable<Control> Vezerlok(Control szulo)
		{
			// Walks depth first and lazily, yielding each control before its own children.
			foreach (Control c in szulo.Controls)
			{
				yield return c;
				foreach (Control gyerek in Vezerlok(c)) yield return gyerek;
			}
		}

		internal static T Vezerlo<T>(Control urlap, string nev) where T : Control
		{
			// Searches all nested children. Single throws when no control or more than one has the
			// name, and the cast throws on a different type.
			return (T)urlap.Controls.Find(nev, true).Single();
		}

		/// <summary>Types a value into a cell of the grid and leaves the cell.</summary>
		internal static void Beir(frm_FixTabla urlap, int sor, int oszlop, string ertek)
		{
			// The cell is made current, BeginEdit opens that column's edit box for the row, the
			// text is placed in it, and EndEdit with shouldAbort false commits it. The column
			// style index must equal the grid column, and the cast works only for text box
			// columns.
			Dgrd_FixTabla grid = Vezerlo<Dgrd_FixTabla>(urlap, "dgrd_adat");
			grid.CurrentCell = new DataGridCell(sor, oszlop);
			DataGridTextBoxColumn oszlopStilus = (DataGridTextBoxColumn)grid.TableStyles[0].GridColumnStyles[oszlop];
			grid.BeginEdit(oszlopStilus, sor);
			oszlopStilus.TextBox.Text = ertek;
			grid.EndEdit(oszlopStilus, sor, false);
		}

		[Fact]
		public void Megnyitas_BeirasEsMentesEllenorzessel()
		{
			using (Adatbazis db = new Adatbazis())
			using (Valaszolo valaszolo = new Valaszolo(DialogResult.Yes))
			{
				// AutoVizsgalat turns on the check after saving. Every register table starts as
				// checked, so the reset caused by saving can be seen.
				db.Sql("UPDATE parameterek SET AutoVizsgalat=1; UPDATE sta1int SET Ellenorizve=1; UPDATE sta2kar SET Ellenorizve=1; UPDATE sta3kep SET Ellenorizve=1; UPDATE sta4tag SET Ellenorizve=1;");
				using (frm_Fomenu fomenu = EllenorzesTesztek.Fomenu())
				{
					frm_FixTabla urlap = Megnyit(fomenu, 2, "a03t15");
					Assert.Equal("Ellenőrizve", fomenu.lvw_Lapok.Items[2].SubItems[3].Text);
					Beir(urlap, 1, 2, "42");
					Assert.True(urlap.Tabla.AdatModosult);
					Vezerlo<Btn_Alap>(urlap, "btn_Ment").PerformClick();

					Assert.Equal("42", db.Lekerdez("SELECT o03 FROM a03t15 WHERE s_id=2"));
					Assert.False(urlap.Tabla.AdatModosult);
					Assert.Equal("Információ: A vizsgálat nem talált hibát.", valaszolo.Uzenetek.Last());
					// Saving clears the checked mark of l_id 1, 2 and 3 but leaves l_id 4's in
					// place.
					Assert.Equal("Nem ellenőrzött", fomenu.lvw_Lapok.Items[2].SubItems[3].Text);
					Assert.Equal("1|0|2|0|3|0|4|1", db.Lekerdez("SELECT l_id, Ellenorizve FROM LajstromUnion WHERE l_id<=4"));
				}
			}
		}

		[Fact]
		public void MezoInfo_TiltottCellaAtugrasaEsHatarertek()
		{
			using (Adatbazis db = new Adatbazis())
			using (frm_Fomenu fomenu = EllenorzesTesztek.Fomenu())
			{
				frm_FixTabla urlap = Megnyit(fomenu, 2, "a03t15");
				Dgrd_FixTabla grid = Vezerlo<Dgrd_FixTabla>(urlap, "dgrd_adat");
				// Moving from row 3 to row 4 leaves the cursor on row 3, so row 4's cell is
				// skipped; typing 5 into it leaves o01 at 0.
				grid.CurrentCell = new DataGridCell(3, 0);
				grid.CurrentCell = new DataGridCell(4, 0);
				Assert.Equal(3, grid.CurrentCell.RowNumber);
				Beir(urlap, 4, 0, "5");
				Assert.Equal(0, urlap.Tabla.TblAdatok.Rows[4]["o01"]);

				// Column 1 is o02: 10000 and -1 are refused and leave 0, while 9999 is kept.
				Beir(urlap, 0, 1, "10000");
				Assert.Equal(0, urlap.Tabla.TblAdatok.Rows[0]["o02"]);
				Beir(urlap, 0, 1, "-1");
				Assert.Equal(0, urlap.Tabla.TblAdatok.Rows[0]["o02"]);
				Beir(urlap, 0, 1, "9999");
				Assert.Equal(9999, urlap.Tabla.TblAdatok.Rows[0]["o02"]);
			}
		}

		/// <summary>A table whose grid starts at its second row: the cursor, the cells' rules and clearing follow the grid's rows.</summary>
		[Fact]
		public void KezdoSor_AMasodikSortolKezdodoTabla()
		{
			using (Adatbazis db = new Adatbazis())
			using (Valaszolo valaszolo = new Valaszolo(DialogResult.Yes))
			using (frm_Fomenu fomenu = EllenorzesTesztek.Fomenu())
			{
				// With KezdoSor 2 and s_id 1 removed, grid row 0 holds s_id 2, so the skipped cell
				// sits one grid row higher than in the test above.
				db.Sql("UPDATE def_Tablak SET KezdoSor=2 WHERE TablaNev='a03t15'; DELETE FROM a03t15 WHERE s_id=1;");
				frm_FixTabla urlap = Megnyit(fomenu, 2, "a03t15");
				Dgrd_FixTabla grid = Vezerlo<Dgrd_FixTabla>(urlap, "dgrd_adat");
				grid.CurrentCell = new DataGridCell(2, 0);
				grid.CurrentCell = new DataGridCell(3, 0);
				Assert.Equal(2, grid.CurrentCell.RowNumber);
				Beir(urlap, 0, 1, "7");
				Assert.Equal(7, urlap.Tabla.TblAdatok.Rows[0]["o02"]);
				// Clearing asks once, is answered Yes, and zeroes the cell typed into.
				Vezerlo<Btn_Alap>(urlap, "btn_Torol").PerformClick();
				Assert.Equal(0, urlap.Tabla.TblAdatok.Rows[0]["o02"]);
				Assert.Equal("Tartalom törlése: Biztosan törli a tábla tartalmát?", valaszolo.Uzenetek.Single());
			}
		}

		[Fact]
		public void Beiras_ACellaSzovegeMasikSorbaNemKerul()
		{
			using (Adatbazis db = new Adatbazis())
			using (frm_Fomenu fomenu = EllenorzesTesztek.Fomenu())
			{
				frm_FixTabla urlap = Megnyit(fomenu, 2, "a03t15");
				Dgrd_FixTabla grid = Vezerlo<Dgrd_FixTabla>(urlap, "dgrd_adat");
				// 321 goes into row 0. A Tab is then fed to that cell's edit box, and row 1 gets
				// the non-numeric "abc". Row 0 must keep 321 and row 1 must stay 0.
				Beir(urlap, 0, 0, "321");
				grid.CurrentCell = new DataGridCell(0, 1);
				// The Tab that left the cell reaches its edit box as a character after the value is in.
				TextBox doboz = ((DataGridTextBoxColumn)grid.TableStyles[0].GridColumnStyles[0]).TextBox;
				typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(doboz, new object[] { new KeyPressEventArgs('\t') });
				grid.CurrentCell = new DataGridCell(1, 0);
				Beir(urlap, 1, 0, "abc");
				Assert.Equal("321|0", urlap.Tabla.TblAdatok.Rows[0]["o01"] + "|" + urlap.Tabla.TblAdatok.Rows[1]["o01"]);
			}
		}

		/// <summary>
		/// The cursor goes down the first column and along the last row, as the Down and Tab keys
		/// move it; every cell it reaches stands beside its row label and under its column label.
		/// </summary>
		[Theory]
		[InlineData(0, "a01t24")]
		[InlineData(3, "a04t04")]
		[InlineData(3, "a04t09")]
		[InlineData(3, "a04t11")]
		public void Cimkek_ACellakMellett(int lapIndex, string tablaNev)
		{
			using (Adatbazis db = new Adatbazis())
			using (frm_Fomenu fomenu = EllenorzesTesztek.Fomenu())
			{
				frm_FixTabla urlap = Megnyit(fomenu, lapIndex, tablaNev);
				Dgrd_FixTabla grid = Vezerlo<Dgrd_FixTabla>(urlap, "dgrd_adat");
				int sorok = urlap.Tabla.TblAdatok.Rows.Count, oszlopok = grid.TableStyles[0].GridColumnStyles.Count;
				Size? elteres = null;
				// Takes sorok + oszlopok - 1 steps, first down column 0 and then along the last
				// row. With 3 rows and 4 columns the cells are (0,0), (1,0), (2,0), (2,1), (2,2)
				// and (2,3).
				for (int i = 0; i < sorok + oszlopok - 1; i++)
				{
					grid.CurrentCell = i < sorok ? new DataGridCell(i, 0) : new DataGridCell(sorok - 1, i - sorok + 1);
					Application.DoEvents();
					// Measures the cell actually reached, since a skipped cell can leave the
					// cursor elsewhere.
					DataGridCell cella = grid.CurrentCell;
					Rectangle hely = grid.RectangleToScreen(grid.GetCellBounds(cella.RowNumber, cella.ColumnNumber));
					Size cimke = new Size(Vezerlo<Lbl_Alap>(urlap, "lbl_o_" + (cella.ColumnNumber + 1)).PointToScreen(Point.Empty).X,
						Vezerlo<Lbl_Alap>(urlap, "lbl_s_" + (cella.RowNumber + 1)).PointToScreen(Point.Empty).Y);
					// Computes the offset from the cell's corner to the X of lbl_o_ and the Y of
					// lbl_s_, both numbered from 1. The first offset is kept, and every later one
					// must equal it.
					Size most = new Size(hely.Left, hely.Top) - cimke;
					if (elteres == null) elteres = most;
					Assert.True(elteres == most, cella + ": " + most + " (" + elteres + ")");
				}
			}
		}

		[Fact]
		public void Bezaras_MentetlenAdatnalKerdez()
		{
			using (Adatbazis db = new Adatbazis())
			using (frm_Fomenu fomenu = EllenorzesTesztek.Fomenu())
			{
				frm_FixTabla urlap = Megnyit(fomenu, 2, "a03t15");
				Beir(urlap, 1, 2, "7");
				using (Valaszolo megse = new Valaszolo(DialogResult.Cancel))
				{
					// When answered Cancel, closing asks about saving and the window is not
					// disposed. When answered No, it closes without saving the 7.
					urlap.Close();
					Assert.Equal("Adatmentés: Kívánja menteni a(z) 'a03t15' táblázat adatait?", megse.Uzenetek.Single());
				}
				Assert.False(urlap.IsDisposed);
				using (Valaszolo nem = new Valaszolo(DialogResult.No))
				{
					urlap.Close();
					Assert.Equal("0", db.Lekerdez("SELECT o03 FROM a03t15 WHERE s_id=2"));
				}
				Assert.True(urlap.IsDisposed);
			}
		}

		[Fact]
		public void Torles_NullazEsKepletetSzamolMentesNelkul()
		{
			using (Adatbazis db = new Adatbazis())
			using (Valaszolo valaszolo = new Valaszolo(DialogResult.Yes))
			using (frm_Fomenu fomenu = EllenorzesTesztek.Fomenu())
			{
				// Row 16's o02 is 5 in the database, the sum of rows 1 and 3 here.
				db.Sql("UPDATE a04t09 SET o02=2 WHERE s_id=1; UPDATE a04t09 SET o02=3 WHERE s_id=3; UPDATE a04t09 SET o02=5 WHERE s_id=16;");
				frm_FixTabla urlap = Megnyit(fomenu, 3, "a04t09");
				// Typing 4 over row 1's 2 recomputes row 16 in memory at once: 4 + 3 = 7.
				Beir(urlap, 0, 1, "4");
				Assert.Equal(7, urlap.Tabla.TblAdatok.Rows[15]["o02"]);
				// Clearing zeroes the data and the formula result and marks the table modified,
				// but writes nothing, so the database still holds 2, 3 and 5.
				Vezerlo<Btn_Alap>(urlap, "btn_Torol").PerformClick();
				Assert.Equal(0, urlap.Tabla.TblAdatok.Rows[2]["o02"]);
				Assert.Equal(0, urlap.Tabla.TblAdatok.Rows[15]["o02"]);
				Assert.True(urlap.Tabla.AdatModosult);
				Assert.Equal("2|3|5", db.Lekerdez("SELECT o02 FROM a04t09 WHERE s_id IN (1,3,16) ORDER BY s_id"));
			}
		}

		[Fact]
		public void Frissites_IrasvedettTabla()
		{
			using (Adatbazis db = new Adatbazis())
			using (frm_Fomenu fomenu = EllenorzesTesztek.Fomenu())
			{
				frm_FixTabla urlap = Megnyit(fomenu, 2, "a03t18");
				Assert.True(urlap.Tabla.IrasVedett);
				Assert.False(Vezerlo<Btn_Alap>(urlap, "btn_Ment").Visible);
				db.Sql("UPDATE a03t18 SET o02=12 WHERE s_id=12;");
				// Refresh rereads the database; row index 11 is s_id 12.
				Vezerlo<Btn_Alap>(urlap, "btn_Frissit").PerformClick();
				Assert.Equal(12, urlap.Tabla.TblAdatok.Rows[11]["o02"]);
			}
		}

		[Fact]
		public void Nyomtatas_PdfATablaErtekeivel()
		{
			using (Adatbazis db = new Adatbazis())
			using (Valaszolo valaszolo = new Valaszolo(DialogResult.Yes))
			using (frm_Fomenu fomenu = EllenorzesTesztek.Fomenu())
			{
				db.Sql("UPDATE a03t15 SET o03=4321 WHERE s_id=2; UPDATE a03t15 SET o14=8765 WHERE s_id=5;");
				frm_FixTabla urlap = Megnyit(fomenu, 2, "a03t15");
				Nyomtato nyomtato = new Nyomtato();
				Vezerlo<Btn_Alap>(urlap, "btn_Nyomtat").PerformClick();
				string szoveg = nyomtato.Pdf();
				Assert.Contains("a03t15", szoveg);
				Assert.Contains("4321", szoveg);
				Assert.Contains("8765", szoveg);

				db.Sql("UPDATE a04t04 SET o02=1234, o17=5678 WHERE s_id=3;");
				frm_FixTabla ketReszes = Megnyit(fomenu, 3, "a04t04");
				// Printed through TablaNyomtatas directly. The output for a04t04 must name a04t04a
				// and a04t04b and hold both the o02 and o17 values.
				ketReszes.TablaNyomtatas(null, null);
				szoveg = nyomtato.Pdf(2);
				Assert.Contains("a04t04a", szoveg);
				Assert.Contains("a04t04b", szoveg);
				Assert.Contains("1234", szoveg);
				Assert.Contains("5678", szoveg);
			}
		}
	}
}
