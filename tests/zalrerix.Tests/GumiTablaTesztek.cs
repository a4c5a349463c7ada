/*
 * Tests the frm_GumiTabla tables, whose rows are edited through entry forms. It covers a full add,
 * edit, double-click, print, check and delete cycle on seven tables, editing a pair from its
 * second row, which columns take decimals, and button placement with a double-click made of two
 * mouse downs. Kitolt builds the handler that fills a form, while Kijelol and Gomb select a row
 * and press a button.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using zalrerix.Komponensek;

namespace zalrerix.Tests
{
	[Collection("GUI")]
	public class GumiTablaTesztek
	{
		internal static frm_GumiTabla Megnyit(frm_Fomenu fomenu, int lapIndex, string tablaNev)
		{
			fomenu.lvw_Lapok.Items[lapIndex].Selected = true;
			fomenu.lvw_Tablak.Items.Cast<ListViewItem>().Single(i => i.Text == tablaNev).Selected = true;
			fomenu.lvw_Tablak_DoubleClick(null, null);
			Application.DoEvents();
			return fomenu.MdiChildren.OfType<frm_GumiTabla>().Last();
		}

		private static Dgrd_FixTabla Racs(frm_GumiTabla urlap)
		{
			return FixTablaTesztek.Vezerlo<Dgrd_FixTabla>(urlap, "dgrd_adat");
		}

		/// <summary>Chooses the grid row of s_id, as a click on it does.</summary>
		private static void Kijelol(frm_GumiTabla urlap, int s_id)
		{
			Dgrd_FixTabla racs = Racs(urlap);
			// Scans the data rows for s_id. With no match the cursor stays where it was, and with
			// several matches the last one wins.
			for (int i = 0; i < urlap.Tabla.TblAdatok.Rows.Count; i++)
				if ((int)urlap.Tabla.TblAdatok.Rows[i]["s_id"] == s_id) racs.CurrentCell = new DataGridCell(i, 0);
		}

		private static void Gomb(Control urlap, string nev)
		{
			FixTablaTesztek.Vezerlo<Btn_Alap>(urlap, nev).PerformClick();
		}

		/// <summary>Types into every field of an entry form: o01 fields 0, the others ertek; masodikSor null leaves the pair as loaded.</summary>
		private static Action<Form> Kitolt(string ertek, bool? masodikSor)
		{
			return delegate (Form f)
			{
				frm_GumiSor_k urlap = (frm_GumiSor_k)f;
				if (masodikSor.HasValue) urlap.chk_MasodikSor.Ertek = masodikSor.Value;
				// Every o01 box on either row gets 0. On a04t13 forms, o05 and o06 get "t". Every
				// other box gets ertek.
				foreach (Tbx_string mezo in Mezok(urlap))
					mezo.Ertek = mezo.Name.EndsWith("o01") ? "0" : (mezo.Name.EndsWith("o05") || mezo.Name.EndsWith("o06")) && urlap.Text.StartsWith("a04t13") ? "t" : ertek;
				urlap.btn_Felvitel.PerformClick();
			};
		}

		private static Tbx_string[] Mezok(Control szulo)
		{
			// Recurses so that a box's nested boxes follow it, in Controls order.
			return szulo.Controls.Cast<Control>().SelectMany(c => (c is Tbx_string ? new Tbx_string[] { (Tbx_string)c } : new Tbx_string[0]).Concat(Mezok(c))).ToArray();
		}

		[Theory]
		[InlineData("a03t17", 2, 2, "o03")]
		[InlineData("a03t19", 2, 2, "o05")]
		[InlineData("a03t20", 2, 2, "o03")]
		[InlineData("a04t02", 3, 0, "o04")]
		[InlineData("a04t03", 3, 5, "o03")]
		[InlineData("a04t10", 3, 1, "o02")]
		[InlineData("a04t13", 4, 0, "o07")]
		public void Sor_FelvitelModositasNyomtatasEllenorzesTorles(string tabla, int lapIndex, int fixSor, string oszlop)
		{
			using (Adatbazis db = new Adatbazis())
			using (Valaszolo valaszolo = new Valaszolo(DialogResult.Yes))
			using (frm_Fomenu fomenu = EllenorzesTesztek.Fomenu())
			{
				string lap = (lapIndex + 1).ToString();
				// sor selects only the added rows after the fixSor fixed ones. paros marks a04t13,
				// whose rows come in pairs.
				string sor = "SELECT s_id, " + oszlop + " FROM " + tabla + " WHERE s_id>" + fixSor + " ORDER BY s_id";
				bool paros = tabla == "a04t13";
				frm_GumiTabla urlap = Megnyit(fomenu, lapIndex, tabla);

				valaszolo.Kezelo = Kitolt("2", paros);
				Gomb(urlap, "btn_UjSor");
				// A new row lands at s_id fixSor+1 with 2, so a03t17 gives 3|2, while a04t13 saves
				// the pair 1|2|2|2 sharing sorparID 1. Fixed-row tables other than a04t03 also
				// show the 2 in row 1.
				Assert.Equal(paros ? "1|2|2|2" : (fixSor + 1) + "|2", db.Lekerdez(sor));
				if (paros) Assert.Equal("1|1|1|2|2|1", db.Lekerdez("SELECT o01, o02, sorparID FROM a04t13 ORDER BY s_id"));
				if (fixSor > 0 && tabla != "a04t03") Assert.Equal("2", db.Lekerdez("SELECT " + oszlop + " FROM " + tabla + " WHERE s_id=1"));
				Assert.Equal(urlap.Tabla.TblAdatok.Rows.Count, int.Parse(db.Lekerdez("SELECT count(*) FROM " + tabla)));

				valaszolo.Kezelo = Kitolt("7", null);
				Kijelol(urlap, fixSor + 1);
				Gomb(urlap, "btn_Modosit");
				// Editing with 7 and the pair left as loaded makes each added row read 7.
				Assert.Equal(paros ? "1|7|2|7" : (fixSor + 1) + "|7", db.Lekerdez(sor));

				valaszolo.Kezelo = Kitolt("9", false);
				Kijelol(urlap, fixSor + 1);
				// Double-clicking the row edits it with 9 and the second row turned off, so a04t13
				// keeps only s_id 1.
				typeof(Control).GetMethod("OnDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Racs(urlap), new object[] { EventArgs.Empty });
				Assert.Equal((fixSor + 1) + "|9", db.Lekerdez(sor));

				Nyomtato nyomtato = new Nyomtato();
				Gomb(urlap, "btn_Nyomtat");
				// The printed text must hold the row as int_id, sheet and s_id separated by " | ".
				Assert.Contains("10001 | " + lap + " | " + (fixSor + 1) + " |", nyomtato.Pdf());

				// The check's progress window is no entry form to fill in.
				valaszolo.Kezelo = null;
				valaszolo.Uzenetek.Clear();
				fomenu.mnuTablaEllenorzes.PerformClick();
				Assert.Equal("Információ: A vizsgálat nem talált hibát.", valaszolo.Uzenetek.Last());

				// Replace turns the statement into an UPDATE of sta1int. Both tables start checked
				// so that the reset done by deleting can be seen.
				db.Sql("UPDATE LajstromUnion SET Ellenorizve=1;".Replace("LajstromUnion", "sta1int") + "UPDATE sta4tag SET Ellenorizve=1;");
				Kijelol(urlap, fixSor + 1);
				Gomb(urlap, "btn_Torol");
				Assert.Equal("", db.Lekerdez(sor));
				Assert.Equal("0", db.Lekerdez("SELECT count(*) FROM " + tabla + " WHERE s_id>" + fixSor));
				// Deleting zeroes row 1's total again where adding had set it.
				if (fixSor > 0 && tabla != "a04t03") Assert.Equal("0", db.Lekerdez("SELECT " + oszlop + " FROM " + tabla + " WHERE s_id=1"));
				Assert.Equal("0", db.Lekerdez("SELECT Ellenorizve FROM sta1int"));
				Assert.Contains("Információ: A sor törlése befejeződött.", valaszolo.Uzenetek);
			}
		}
	
		[Fact]
		public void Par_MasodikSorabolModositva()
		{
			using (Adatbazis db = new Adatbazis())
			using (Valaszolo valaszolo = new Valaszolo(DialogResult.Yes))
			using (frm_Fomenu fomenu = EllenorzesTesztek.Fomenu())
			{
				db.Sql("INSERT INTO a04t13 (int_id, l_id, s_id, o01, o02, o07, sorparID) VALUES (10001, 5, 1, 1, 1, 11, 1), (10001, 5, 2, 2, 2, 22, 1);");
				frm_GumiTabla urlap = Megnyit(fomenu, 4, "a04t13");
				string betoltve = null;
				valaszolo.Kezelo = delegate (Form f)
				{
					betoltve = ((frm_GumiSor_k)f).chk_MasodikSor.Ertek + "|" + FixTablaTesztek.Vezerlo<Tbx_string>(f, "tbx_s1o07").Ertek + "|" + FixTablaTesztek.Vezerlo<Tbx_string>(f, "tbx_s2o07").Ertek;
					((frm_GumiSor_k)f).btn_Felvitel.PerformClick();
				};
				Kijelol(urlap, 2);
				Gomb(urlap, "btn_Modosit");
				// Opened from the second row, the form still loads the whole pair, and saving
				// leaves both rows as they were.
				Assert.Equal("True|11|22", betoltve);
				Assert.Equal("1|1|11|2|2|22", db.Lekerdez("SELECT s_id, o02, o07 FROM a04t13 ORDER BY s_id"));
			}
		}

		[Fact]
		public void Tort_CsakTortOszlopba()
		{
			using (Adatbazis db = new Adatbazis())
			using (Valaszolo valaszolo = new Valaszolo(DialogResult.OK))
			{
				PrgParameterek.Betoltes();
				// Entry forms are built directly with 0 as the last argument, and 2.5 is typed
				// into each.
				foreach (frm_GumiSor_k urlap in new frm_GumiSor_k[] { new frm_a04t10_k(10001, 4, 0), new frm_a03t17_k(10001, 3, 0) })
				{
					urlap.Show();
					FixTablaTesztek.Vezerlo<Tbx_string>(urlap, urlap is frm_a04t10_k ? "tbx_o05" : "tbx_o06").Ertek = "2.5";
					urlap.btn_Felvitel.PerformClick();
					urlap.Dispose();
				}
				// Only a04t10 refuses 2.5 in o05, with the single message. a03t17 saves 2.5 in o06
				// as new row s_id 3, after its two fixed rows.
				Assert.Equal("Hiba: Hibás érték: o05 (2.5)", valaszolo.Uzenetek.Single());
				Assert.Equal("0|3|2.5", db.Lekerdez("SELECT count(*) FROM a04t10 WHERE s_id>1; SELECT s_id, o06 FROM a03t17 WHERE s_id>2"));
			}
		}
	
		/// <summary>
		/// Every button lies inside the window, and a double-click on a row opens its entry form: the
		/// first click lands on the grid, the second on the edit box that the first one showed.
		/// </summary>
		[Theory]
		[InlineData("a03t17", 2, 3)]
		[InlineData("a03t20", 2, 3)]
		[InlineData("a04t10", 3, 2)]
		public void Gombok_AzAblakbanDuplaKattintasraModositas(string tabla, int lapIndex, int s_id)
		{
			using (Adatbazis db = new Adatbazis())
			using (Valaszolo valaszolo = new Valaszolo(DialogResult.Cancel))
			using (frm_Fomenu fomenu = EllenorzesTesztek.Fomenu())
			{
				db.Sql("INSERT INTO " + tabla + " (int_id, l_id, s_id, o01) VALUES (10001, " + (lapIndex + 1) + ", " + s_id + ", 5);");
				frm_GumiTabla urlap = Megnyit(fomenu, lapIndex, tabla);
				Rectangle ablak = urlap.RectangleToScreen(urlap.ClientRectangle);
				// Each visible button must lie wholly inside the window's client area on screen.
				foreach (Btn_Alap gomb in FixTablaTesztek.Vezerlok(urlap).OfType<Btn_Alap>().Where(g => g.Visible))
					Assert.True(ablak.Contains(gomb.RectangleToScreen(gomb.ClientRectangle)), gomb.Text);

				string megnyitott = null;
				valaszolo.Kezelo = delegate (Form f) { megnyitott = f.Text; f.Close(); };
				Dgrd_FixTabla racs = Racs(urlap);
				// Grid row s_id-1 holds the inserted row, since the fixed rows come first.
				Rectangle cella = racs.GetCellBounds(s_id - 1, 0);
				MethodInfo egerLe = typeof(Control).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance);
				// OnMouseDown is protected, so both clicks go through reflection; DoEvents then
				// lets the entry form open.
				egerLe.Invoke(racs, new object[] { new MouseEventArgs(MouseButtons.Left, 1, cella.X + 5, cella.Y + 5, 0) });
				egerLe.Invoke(((DataGridTextBoxColumn)racs.TableStyles[0].GridColumnStyles[0]).TextBox, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0) });
				Application.DoEvents();
				Assert.Equal(tabla + " - " + s_id + ". sor módosítása", megnyitott);
			}
		}
	}
}
