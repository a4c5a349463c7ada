/*
 * xUnit tests, each using an Adatbazis opened in a using block, check three things: the main
 * window's page and table lists, saving and clearing the error list, and the Jet SQL forms that DB
 * passes on. The GUI collection keeps them from running in parallel with the other window tests.
 */
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Jet;
using Xunit;
using zalrerix.Ellenorzes;
using zalrerix.Komponensek;

namespace zalrerix.Tests
{
	[Collection("GUI")]
	public class AlapTesztek
	{
		[Fact]
		public void Inditas_FoablakMutatjaALapokatEsALapTablait()
		{
			using (Adatbazis db = new Adatbazis())
			{
				PrgParameterek.Betoltes();
				using (frm_Fomenu fomenu = new frm_Fomenu())
				{
					fomenu.Show();
					Assert.Equal(10001, fomenu.Int_id);
					Assert.Equal(5, fomenu.lvw_Lapok.Items.Count);
					// Selecting the fourth item (index 3) makes page code 4 current. The table
					// list then holds a04 tables and no a03 ones.
					fomenu.lvw_Lapok.Items[3].Selected = true;
					Assert.Equal(4, fomenu.Lapkod);
					Assert.Contains(fomenu.lvw_Tablak.Items.Cast<ListViewItem>(), i => i.Text == "a04t01");
					Assert.DoesNotContain(fomenu.lvw_Tablak.Items.Cast<ListViewItem>(), i => i.Text == "a03t17");
				}
			}
		}

		[Fact]
		public void HibaLista_MentesEsUrites()
		{
			using (Adatbazis db = new Adatbazis())
			{
				HibaLista.HibaMent("0112", true, 10001, "4", "(1,1,1);;(1,1,7)", "a04t01", "Hibás sor");
				Assert.Equal("0112|1|10001|4|(1,1,1);;(1,1,7)|a04t01|Hibás sor", db.Lekerdez("SELECT * FROM hibalista"));
				HibaLista.Urit();
				Assert.Equal("0", db.Lekerdez("SELECT count(*) FROM hibalista"));
			}
		}

		[Fact]
		public void Jet_AJetSqlFordulatai()
		{
			using (Adatbazis db = new Adatbazis())
			{
				DB adatok = new DB();
				// ISNULL is rewritten to jet_isnull and the long result comes back as Int32. A
				// result of 3 means the largest s_id with l_id 3 is 2.
				object kovetkezo = adatok.SkalarErtekStrSQL("SELECT IIF(ISNULL(MAX(s_id)),0,MAX(s_id))+1 FROM a03t17 WHERE l_id=3");
				Assert.IsType<int>(kovetkezo);
				Assert.Equal(3, kovetkezo);
				// On an empty table MAX is null, so IIF yields 0 and the result is 1.
				Assert.Equal(1, adatok.SkalarErtekStrSQL("SELECT IIF(ISNULL(MAX(s_id)),0,MAX(s_id))+1 FROM a04t01"));
				Assert.Equal(typeof(int), adatok.ListaStrSql("SELECT count(*) AS db FROM a04t03").Columns["db"].DataType);

				// 10001AND is split into 10001 AND before SQLite sees it.
				Assert.Equal(3, adatok.ListaStrSql("SELECT s_id FROM a04t03 WHERE int_id=10001AND s_id>2").Rows.Count);

				// The star is dropped from DELETE * FROM. The full count of 0 afterwards shows
				// every row had l_id 4.
				adatok.FuttatStrSql("DELETE * FROM a04t03 WHERE l_id=4");
				Assert.Equal("0", db.Lekerdez("SELECT count(*) FROM a04t03"));

				db.Sql("INSERT INTO jet_Lekerdezesek VALUES ('ne_Proba', 'UPDATE a03t17 SET o03=? WHERE s_id=?')");
				ParameterLista p = new ParameterLista();
				p.Add("pErtek", 42);
				p.Add("pSor", 2);
				// The stored query binds by position, not by name: 42 goes to o03 and 2 to s_id.
				adatok.Futtat("ne_Proba", p);
				Assert.Equal("0|42", db.Lekerdez("SELECT o03 FROM a03t17 ORDER BY s_id"));

				// Each + next to a literal becomes ||, and CStr turns 5 into '5'.
				Assert.Equal("(1,5,1)", adatok.SkalarErtekStrSQL("SELECT '(1,'+CStr(5)+',1)'"));
			}
		}
	}
}
