/*
 * Tests run the updater end to end. Each one opens an Adatbazis and creates a Valaszolo with the
 * answer it will give (Yes, No or OK), then constructs Bovito. The whole run happens inside that
 * constructor, so the test next checks the messages Valaszolo recorded and the rows left behind.
 * The cases are: both databases present, no student file, the run refused, and no client database.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace zalrerix.Tests
{
	[Collection("GUI")]
	public class BovitoTesztek
	{
		/// <summary>
		/// Seeds values the update must recompute or overwrite: the _e and _u halves of a04t04 and
		/// a04t08, inputs of a04t03 and a04t11, two a04t01 rows with empty o06, an existing
		/// institution 47000, and every sta3kep row marked checked and faulty.
		/// </summary>
		private const string Adatok =
			"UPDATE a04t04_e SET o01=2, o30=7 WHERE s_id=1; UPDATE a04t04_u SET o01=3, o30=1 WHERE s_id=1;" +
			"UPDATE a04t08_e SET o01=4 WHERE s_id IN (2,8); UPDATE a04t08_u SET o01=5 WHERE s_id IN (2,8);" +
			"UPDATE a04t03 SET o03=1,o04=2,o05=3,o06=4,o07=5,o08=6,o09=7,o10=8 WHERE s_id=4; UPDATE a04t03 SET o11=120 WHERE s_id=1;" +
			"UPDATE a04t11 SET o01=1, o02=2, o08=8 WHERE s_id=3;" +
			"INSERT INTO a04t01 (int_id, l_id, s_id, o05, o06) VALUES (10001, 4, 1, 231, ''), (10001, 4, 2, 1476, '');" +
			"INSERT INTO intezmenyek (Azonosito, Nev) VALUES (47000, 'régi név');" +
			"UPDATE sta3kep SET Ellenorizve=1, Hiba=1;";

		[Fact]
		public void Frissites_MindketAdatbazisban()
		{
			using (Adatbazis db = new Adatbazis())
			using (Valaszolo valaszolo = new Valaszolo(DialogResult.Yes))
			{
				// A second file named valrolio_hallgatoi.mdb is built from a schema script, so the
				// run updates both databases.
				db.Sqlite3("valrolio_hallgatoi.mdb", "001_zalrerix/db/hallgatoi.sql");
				db.Sql(Adatok);
				new VALROLIO_Bovito.Bovito();

				Assert.Equal(2, valaszolo.Uzenetek.Count);
				Assert.Contains("Az adatbázis frissítése befejeződött.", valaszolo.Uzenetek[1]);
				// Institution 47000 gets the updater's name, UtolagFelvett 1 and an empty OM_fin,
				// shown as nothing after the last separator.
				Assert.Equal("6|Idegennyelvi Továbbképző Központ|1|", db.Lekerdez("SELECT count(*) FROM intezmenyek WHERE Azonosito<>10001; SELECT Nev, UtolagFelvett, OM_fin FROM intezmenyek WHERE Azonosito=47000"));
				Assert.Equal("6|57", db.Lekerdez("SELECT count(*) FROM intezmenyek; SELECT count(*) FROM szakok", "valrolio_hallgatoi.mdb"));
				// The empty middle value is a null SzakHiv for Sorszam 1820.
				Assert.Equal("60|1820||biblikumok", db.Lekerdez("SELECT count(*) FROM szakok; SELECT Sorszam, SzakHiv, Szak FROM szakok WHERE Sorszam=1820"));
				Assert.Equal("0112|0|1|1907|0|1", db.Lekerdez("SELECT ID, Allitas, Kritikus FROM def_HdefGlob WHERE ID IN ('0112', '1907') ORDER BY ID"));
				Assert.Equal("1|t|2|", db.Lekerdez("SELECT s_id, o06 FROM a04t01 ORDER BY s_id"));
				// 36 matches o03 to o10 seeded for s_id 4 summed: 1+2+...+8.
				Assert.Equal("36|84", db.Lekerdez("SELECT o11 FROM a04t03 WHERE s_id IN (4,5) ORDER BY s_id"));
				// o01 5 is 2+3 and o30 8 is 7+1, taken from the seeded _e and _u rows.
				Assert.Equal("5|8", db.Lekerdez("SELECT o01, o30 FROM a04t04 WHERE s_id=1"));
				Assert.Equal("9|0", db.Lekerdez("SELECT o01 FROM a04t08 WHERE s_id IN (2,8) ORDER BY s_id"));
				// The new formula adds s03o01 to s03o08, and the seeded 1+2+8 gives 11.
				Assert.Equal("11", db.Lekerdez("SELECT o10 FROM a04t11 WHERE s_id=3"));
				Assert.Equal("+s03o01,+s03o02,+s03o03,+s03o04,+s03o05,+s03o06,+s03o07,+s03o08", db.Lekerdez("SELECT Keplet FROM def_CalcMezok WHERE TablaNev='a04t11' AND Mezo='s03o10'"));
				Assert.Equal("3|3|16", db.Lekerdez("SELECT Tipus FROM tip_GumiMezok WHERE TablaNev || VezElemNev IN ('a04t01tbx_s1o05', 'a04t13tbx_s2o03', 'a04t02tbx_o01') ORDER BY Tipus"));
				// The sta3kep flags read through LajstromUnion are cleared, and both parameterek
				// and mentve record version 6.0.15.
				Assert.Equal("0|0|6.0.15|6.0.15", db.Lekerdez("SELECT sum(Ellenorizve), sum(Hiba) FROM LajstromUnion; SELECT ver_wtb FROM parameterek; SELECT ver_wtb FROM mentve"));
			}
		}

		[Fact]
		public void Frissites_HallgatoiAllomanyNelkul()
		{
			using (Adatbazis db = new Adatbazis())
			using (Valaszolo valaszolo = new Valaszolo(DialogResult.Yes))
			{
				new VALROLIO_Bovito.Bovito();
				// Without the student file a third message reports it missing, yet the client
				// database is still updated, and no such file gets created.
				Assert.Equal(3, valaszolo.Uzenetek.Count);
				Assert.Contains("valrolio_hallgatoi.mdb állomány nem található", valaszolo.Uzenetek[2]);
				Assert.Equal("6.0.15|60", db.Lekerdez("SELECT ver_wtb FROM parameterek; SELECT count(*) FROM szakok"));
				Assert.False(File.Exists("valrolio_hallgatoi.mdb"));
			}
		}

		[Fact]
		public void Frissites_MegszakitvaSemmitSemIr()
		{
			using (Adatbazis db = new Adatbazis())
			using (Valaszolo valaszolo = new Valaszolo(DialogResult.No))
			{
				new VALROLIO_Bovito.Bovito();
				// Answering No leaves version 6.0.14 and the original 3 szakok rows untouched.
				Assert.Contains("meg lett szakítva", valaszolo.Uzenetek[1]);
				Assert.Equal("6.0.14|3", db.Lekerdez("SELECT ver_wtb FROM parameterek; SELECT count(*) FROM szakok"));
			}
		}

		[Fact]
		public void Frissites_KliensAdatbazisNelkul()
		{
			using (Adatbazis db = new Adatbazis())
			using (Valaszolo valaszolo = new Valaszolo(DialogResult.OK))
			{
				// With zalrerix.wtb gone, the only message is the not-found notice, answered with
				// OK.
				File.Delete("zalrerix.wtb");
				new VALROLIO_Bovito.Bovito();
				Assert.Single(valaszolo.Uzenetek);
				Assert.Contains("Nem található az aktuális könyvtárban zalrerix.wtb", valaszolo.Uzenetek[0]);
			}
		}
	}
}
