/*
 * Tests the GlobHiba rule run and its helpers. Rules are written into def_HdefGlob, run for int_id
 * 10001, and judged by hibalista and the Vizsgalatok counters. LapszamGyujto and the def_CalcMezok
 * formulas are tested on their own.
 */
using System.Data;
using System.Windows.Forms;
using Xunit;
using zalrerix.Ellenorzes;

namespace zalrerix.Tests
{
	[Collection("GUI")]
	public class GlobHibaTesztek
	{
		private static Vizsgalatok Futtat(int lapkod, string tablaNev)
		{
			// Returns the Vizsgalatok so its counters can be read. As the LapSzuro test shows,
			// lapkod 0 and an empty table name apply no sheet or table filter.
			Vizsgalatok vizsgalat = new Vizsgalatok(10001, lapkod, tablaNev, null);
			new GlobHiba().Ellenorzes(vizsgalat);
			return vizsgalat;
		}

		private const string Szabaly = "INSERT INTO def_HdefGlob (ID, LapNev, ErintettTablak, ValtY, ValtY2, SQLParancs, Allitas, Kritikus, HibaUzenet) VALUES ";

		[Fact]
		public void Allitas_SorNelkulEgyHibaSoronkentHiba()
		{
			using (Adatbazis db = new Adatbazis())
			{
				db.Sql("DELETE FROM def_HdefGlob;" + Szabaly +
					"('A1', 'a03t15', 'a03t15', '', '', 'SELECT a03t15.l_id FROM a03t15 WHERE a03t15.o01>0', 1, 1, 'Üres a03t15')," +
					"('A2', 'a03t15', 'a03t15', '', '', 'SELECT a03t15.int_id, a03t15.l_id AS lapok, ''(15,''+CStr(a03t15.s_id)+'',2)'' AS bal, '''' AS jobb, '''' AS valami FROM a03t15 WHERE a03t15.o02<0', 0, 0, 'Negatív: BAL');" +
					"UPDATE a03t15 SET o02=-1 WHERE s_id IN (2,4);");
				// A1 has Allitas 1 and its query finds no row, so it gives one error with an empty
				// MezoLista. A2 has Allitas 0 and gives one error per returned row, s_id 2 and 4,
				// using bal as MezoLista and in place of BAL. Hibak is 1 + 2 = 3.
				Vizsgalatok vizsgalat = Futtat(3, "");
				Assert.True(vizsgalat.SikeresVizsgalat);
				Assert.Equal(3, vizsgalat.Hibak);
				Assert.Equal("3,", vizsgalat.hibasLapok);
				Assert.Equal("A1|1|3||Üres a03t15|A2|0|3|(15,2,2)|Negatív: (15,2,2)|A2|0|3|(15,4,2)|Negatív: (15,4,2)",
					db.Lekerdez("SELECT HibaKod, Kritikus, Lapok, MezoLista, HibaLeiras FROM hibalista"));

				db.Sql("DELETE FROM hibalista; UPDATE a03t15 SET o01=1, o02=0;");
				// With o01 1 and o02 0, A1's query returns rows and A2's returns none, so nothing
				// is found.
				Assert.True(Futtat(0, "").Hibatlan);
			}
		}

		[Fact]
		public void ValtY_ErtekenkentVisszafeleHelyettesit()
		{
			using (Adatbazis db = new Adatbazis())
			{
				db.Sql("DELETE FROM def_HdefGlob;" + Szabaly +
					"('V1', 'a03t15', 'a03t15', '3,4', '13,14', 'SELECT a03t15.int_id, a03t15.l_id AS lapok, ''*y*-*yy*-*y2*-*yy2*'' AS bal, '''' AS jobb, ''o*yy2*'' AS valami FROM a03t15 WHERE a03t15.s_id=1', 0, 1, 'BAL VALAMI');");
				// ValtY '3,4' gives two steps, run from the last value back. First *y* and *y2*
				// become 4 and 14 and *yy* becomes 04; then the first values give 3, 03 and 13.
				// MezoLista joins bal and valami with ';', and the empty jobb adds nothing.
				Vizsgalatok vizsgalat = Futtat(0, "");
				Assert.Equal(2, vizsgalat.AktLepesSzam);
				Assert.Equal("4-04-14-14;o14|4-04-14-14 o14|3-03-13-13;o13|3-03-13-13 o13",
					db.Lekerdez("SELECT MezoLista, HibaLeiras FROM hibalista"));
			}
		}

		[Fact]
		public void LapSzuro_LapraTablaraEsGlobalisSzabalyra()
		{
			using (Adatbazis db = new Adatbazis())
			{
				db.Sql("INSERT INTO sta3kep (int_id, l_id, szulo_l_id, Megnevezes) VALUES (10001, 6, 2, 'Másik');" +
					"INSERT INTO a03t15 (int_id, l_id, s_id) VALUES (10001, 6, 1);" +
					"DELETE FROM def_HdefGlob;" + Szabaly +
					"('L1', 'a03t15', 'a03t15', '', '', 'SELECT a03t15.int_id, a03t15.l_id AS lapok, '''' AS bal, '''' AS jobb, '''' AS valami FROM a03t15 WHERE a03t15.s_id=1 OR a03t15.s_id=2', 0, 0, 'x')," +
					"('G1', 'GLOB', 'sta1int', '', '', 'SELECT l_id FROM sta1int WHERE l_id<0', 1, 0, 'glob');");
				// Sheet 6 alone finds L1 only there. Table a03t15 finds L1 on sheets 3 and 6 but
				// not G1, whose table is sta1int. With no filter G1 is added, since its Allitas 1
				// query returns no row.
				Futtat(6, "");
				Assert.Equal("L1|6", db.Lekerdez("SELECT DISTINCT HibaKod, Lapok FROM hibalista"));
				db.Sql("DELETE FROM hibalista;");
				Futtat(0, "a03t15");
				Assert.Equal("L1|3|L1|6", db.Lekerdez("SELECT DISTINCT HibaKod, Lapok FROM hibalista ORDER BY Lapok"));
				db.Sql("DELETE FROM hibalista;");
				Futtat(0, "");
				Assert.Equal("G1|1|L1|3|L1|6", db.Lekerdez("SELECT DISTINCT HibaKod, Lapok FROM hibalista ORDER BY HibaKod, Lapok"));
			}
		}

		[Fact]
		public void LapszamGyujto_CsakAHianyzokat()
		{
			// Appends each item not yet listed, followed by a comma, and skips empty items. Here
			// 12 is already present, 4 and then 7 are added, and an empty start gives "1,".
			string lapok = "3,12,";
			GlobHiba.LapszamGyujto(ref lapok, "12,4");
			Assert.Equal("3,12,4,", lapok);
			GlobHiba.LapszamGyujto(ref lapok, "4,,7,");
			Assert.Equal("3,12,4,7,", lapok);
			lapok = "";
			GlobHiba.LapszamGyujto(ref lapok, "1");
			Assert.Equal("1,", lapok);
		}

		[Fact]
		public void FrissitoSzabalyai_FutnakAzEllenorzesben()
		{
			using (Adatbazis db = new Adatbazis())
			using (Valaszolo valaszolo = new Valaszolo(DialogResult.Yes))
			{
				// A Bovito is built before the rules are cut down to 0112 and 1907. The check then
				// reports just those two codes, and hibasLapok lists their sheets 4 and 3 in that
				// order.
				new VALROLIO_Bovito.Bovito();
				db.Sql("DELETE FROM def_HdefGlob WHERE ID NOT IN ('0112', '1907');" +
					"INSERT INTO a04t01 (int_id, l_id, s_id, o01, o07) VALUES (10001, 4, 1, 0, 9), (10001, 4, 2, 1, 9);" +
					"UPDATE a03t17 SET o03=2 WHERE s_id=1; UPDATE a03t19 SET o05=3 WHERE s_id=1; UPDATE a03t26 SET o09=4 WHERE s_id=14;");
				Vizsgalatok vizsgalat = Futtat(0, "");
				Assert.True(vizsgalat.SikeresVizsgalat);
				Assert.Equal("0112|4|(1,1,1);(1,1,7)|1907|3|(17,1,3)+(19,1,5)+(20,1,3);(26,14,9)",
					db.Lekerdez("SELECT HibaKod, Lapok, MezoLista FROM hibalista ORDER BY HibaKod"));
				Assert.Equal("4,3,", vizsgalat.hibasLapok);
			}
		}

		[Fact]
		public void Keplet_MuveletekSorrendbenEsOszlopKepletKihagyasa()
		{
			using (Adatbazis db = new Adatbazis())
			{
				// Each formula starts from 0 and applies its operations left to right, in the
				// order of the last value: s03 = 10 - 4 = 6, s04 = 6 / 4 = 1.5 held as 2, and s05
				// = 0 / 10 = 0.
				db.Sql("INSERT INTO def_CalcMezok VALUES ('a03t18', 's03o01', '+s01o01,-s02o01', 0, 1)," +
					"('a03t18', 's04o01', '+s03o01,/s02o01', 0, 2), ('a03t18', 's05o01', '/s01o01', 0, 3), ('a03t18', 's06o01', '+s01o01', 1, 4);");
				DataTable dt = new Komponensek.DB().ListaStrSql("SELECT * FROM a03t18 WHERE l_id=3 ORDER BY s_id");
				dt.Rows[0]["o01"] = 10;
				dt.Rows[1]["o01"] = 4;
				dt.Rows[5]["o01"] = 99;
				// With false, the s06 formula, marked 1 in its fourth value, is skipped and 99
				// stays. With true it sets s06 to 10.
				Osszesitesek.UrlapCalcMezok(10001, 3, "a03t18", dt, false);
				Assert.Equal(new object[] { 6, 2, 0, 99 }, new object[] { dt.Rows[2]["o01"], dt.Rows[3]["o01"], dt.Rows[4]["o01"], dt.Rows[5]["o01"] });
				Osszesitesek.UrlapCalcMezok(10001, 3, "a03t18", dt, true);
				Assert.Equal(10, dt.Rows[5]["o01"]);
			}
		}
	}
}
