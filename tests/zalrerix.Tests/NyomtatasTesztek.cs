/*
 * Checks printing through the CUPS PDF queue: each test starts a print from the main menu or
 * NyomtatasHivasok and reads the text of the PDFs that land in ~/PDF. A Nyomtato must be made
 * before the print starts, since only PDFs missing from its first listing count as new, and Pdf(n)
 * waits until n of them are there. Cimek turns that text into one title per page.
 */
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;
using zalrerix.Ellenorzes;
using zalrerix.Nyomtatas;

namespace zalrerix.Tests
{
	/// <summary>
	/// The tests share the ~/PDF folder, so parallel prints would mix their files.
	/// </summary>
	[Collection("GUI")]
	public class NyomtatasTesztek
	{
		[Fact]
		public void HibaLista_Nyomtatasa()
		{
			using (Adatbazis db = new Adatbazis())
			using (frm_Fomenu fomenu = EllenorzesTesztek.Fomenu())
			{
				// A text longer than a line: its end is printed on the next line.
				HibaLista.HibaMent("0401", true, 10001, "4", "(3,1,5)", "a04t03", "Az összesen nem egyezik a részek összegével: " + string.Join(" + ", Enumerable.Range(2, 30).Select(i => "(3," + i + ",5)")));
				Nyomtato nyomtato = new Nyomtato();
				fomenu.mnuHibaListaNyomtatas.PerformClick();
				string szoveg = nyomtato.Pdf();
				Assert.Contains("prt_hibalista.rpt", szoveg);
				// int_id 10001 is printed six digits wide.
				Assert.Contains("int_id: 010001", szoveg);
				Assert.Contains("0401", szoveg);
				Assert.Contains("Az összesen nem egyezik", szoveg);
				// The last of the 30 references appears only if the wrapped tail is printed.
				Assert.Contains("(3,31,5)", szoveg);
			}
		}

		[Fact]
		public void Roviditesek_AzEgyezoeketKihagyja()
		{
			using (Adatbazis db = new Adatbazis())
			using (frm_Fomenu fomenu = EllenorzesTesztek.Fomenu())
			{
				Nyomtato nyomtato = new Nyomtato();
				fomenu.mnuRoviditesNyomtatas.PerformClick();
				string szoveg = nyomtato.Pdf();
				Assert.Contains("prt_roviditesek.rpt", szoveg);
				// Abbreviations print as short | long.
				Assert.Contains("Össz. | Összesen", szoveg);
				Assert.DoesNotContain("Nő", szoveg);
				Assert.DoesNotContain("Külf.", szoveg);
				Assert.DoesNotContain("o01", szoveg);
			}
		}

		[Fact]
		public void Lajstrom_Nyomtatasa()
		{
			using (Adatbazis db = new Adatbazis())
			using (Valaszolo valaszolo = new Valaszolo(DialogResult.OK))
			using (frm_Fomenu fomenu = EllenorzesTesztek.Fomenu())
			{
				Nyomtato nyomtato = new Nyomtato();
				fomenu.mnuLajstromNyomtatas.PerformClick();
				string szoveg = nyomtato.Pdf();
				Assert.Contains("int_nev: Minta Egyetem", szoveg);
				Assert.Contains("4 | sta4tag | Minta tagozat", szoveg);
				// Single: the lajstrom print shows exactly one box.
				Assert.Equal("Információ: A lajstrom nyomtatása befejeződött.", valaszolo.Uzenetek.Single());
			}
		}

		[Fact]
		public void GumiTabla_NyomtatasaEsRosszTablanev()
		{
			using (Adatbazis db = new Adatbazis())
			using (Valaszolo valaszolo = new Valaszolo(DialogResult.OK))
			{
				db.Sql("INSERT INTO a04t10 (int_id, l_id, s_id, o01, o02) VALUES (10001, 4, 2, 77, 31);");
				Nyomtato nyomtato = new Nyomtato();
				// Called without the main menu; true means the table was printed.
				Assert.True(NyomtatasHivasok.GumiTablaNyomtatas(10001, 4, "a04t10", true));
				string szoveg = nyomtato.Pdf();
				Assert.Contains("prt_a04t10.rpt", szoveg);
				Assert.Contains("10001 | 4 | 2 | 77 | 31", szoveg);
				Assert.Equal("Információ: A nyomtatás befejeződött.", valaszolo.Uzenetek.Single());

				// The count of 2 still includes the row inserted above, so the DELETE in the
				// rejected name never ran.
				Assert.False(NyomtatasHivasok.GumiTablaNyomtatas(10001, 4, "a04t10; DELETE FROM a04t10", true));
				Assert.Equal("Hiba: Érvénytelen táblanév: a04t10; DELETE FROM a04t10", valaszolo.Uzenetek[1]);
				Assert.Equal("2", db.Lekerdez("SELECT count(*) FROM a04t10"));
			}
		}

		/// <summary>The names of the printed documents, from the first line of each page.</summary>
		private static string[] Cimek(string szoveg)
		{
			// pdftotext parts pages with \f; blank pages are dropped, and a page beginning "a03t15
			// …" yields a03t15.
			return szoveg.Split('\f').Select(lap => lap.Trim()).Where(lap => lap != "")
				.Select(lap => Regex.Split(lap.Split('\n')[0].Trim(), "\\s+")[0]).ToArray();
		}

		[Fact]
		public void Lap_OsszesTablajanakNyomtatasa()
		{
			using (Adatbazis db = new Adatbazis())
			using (Valaszolo valaszolo = new Valaszolo(DialogResult.OK))
			using (frm_Fomenu fomenu = EllenorzesTesztek.Fomenu())
			{
				db.Sql("UPDATE a03t15 SET o03=4321 WHERE s_id=2; INSERT INTO a03t17 (int_id, l_id, s_id, o03) VALUES (10001, 3, 3, 55);");
				// The third sheet item; the setup rows use l_id 3.
				fomenu.lvw_Lapok.Items[2].Selected = true;
				Nyomtato nyomtato = new Nyomtato();
				fomenu.mnuLapNyomtatas.PerformClick();
				// Waits for one PDF per table of sheet type 3 with TablaSzerkezet 1 or 2.
				string szoveg = nyomtato.Pdf(int.Parse(db.Lekerdez("SELECT count(*) FROM def_Tablak WHERE LapTipKod=3 AND TablaSzerkezet IN (1,2)")));
				// Sorted, since files are read in directory order, not print order.
				Assert.Equal(new[] { "a03t15", "a03t18", "a03t26", "a03t26_e", "a03t26_u", "a03t27", "a03t38", "prt_a03t17.rpt", "prt_a03t19.rpt", "prt_a03t20.rpt", "sta3kep" },
					Cimek(szoveg).OrderBy(c => c).ToArray());
				Assert.Contains("4321", szoveg);
				// The a03t17 row prints 0 in the columns its insert left out.
				Assert.Contains("10001 | 3 | 3 | 0 | 0 | 55", szoveg);
				Assert.Contains("Megnevezes: Minta képzési hely", szoveg);
				Assert.Empty(valaszolo.Uzenetek);
			}
		}

		[Fact]
		public void Intezmeny_OsszesLapjanakNyomtatasa()
		{
			using (Adatbazis db = new Adatbazis())
			using (Valaszolo valaszolo = new Valaszolo(DialogResult.OK))
			using (frm_Fomenu fomenu = EllenorzesTesztek.Fomenu())
			{
				// Counted over all sheet types this time.
				int lapok = int.Parse(db.Lekerdez("SELECT count(*) FROM def_Tablak WHERE TablaSzerkezet IN (1,2)"));
				Nyomtato nyomtato = new Nyomtato();
				fomenu.mnuIntezmenyNyomtatas.PerformClick();
				// Waits for that count plus four more files; only titles starting with sta are
				// compared in full.
				string[] cimek = Cimek(nyomtato.Pdf(lapok + 1 + 3));
				Assert.Equal(new[] { "sta1int", "sta2kar", "sta3kep", "sta4tag", "sta4tagokl" }, cimek.Where(c => c.StartsWith("sta")).OrderBy(c => c).ToArray());
				Assert.Contains("prt_lajstrom.rpt", cimek);
				Assert.Contains("a04t04b", cimek);
				Assert.Contains("a04t37", cimek);
				Assert.Empty(valaszolo.Uzenetek);
			}
		}
	}
}
