/*
 * Brings an existing local database up to a fixed data version in a single run started from Main.
 * After checking that zalrerix.wtb exists and the user confirms, it first upserts built-in lists
 * of institution, course and validation-rule rows. It then rewrites stored formulas and field
 * types, recomputes several summed columns and clears the check flags of the statistic tables.
 * Rows flow from in-memory lists into SQL text run through DB; institutions and courses also go
 * through DBHallg when valrolio_hallgatoi.mdb exists. Every step runs in a fixed order inside one
 * try block that drives a six-phase progress form, and the version stamp is written last, so any
 * exception skips it and shows its message instead.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.IO;
using zalrerix;
using zalrerix.Komponensek;

namespace VALROLIO_Bovito
{
	/// <summary>
	/// Keeps no state besides the version constant. All of the work happens in the constructor,
	/// which Main calls once.
	/// </summary>
	public class Bovito
	{
		/// <summary>
		/// Written into ver_wtb of both parameterek and mentve as the final database step, so a
		/// database carries this value only if no earlier statement threw.
		/// </summary>
		private const string Verzio = "6.0.15";
		/// <summary>
		/// Runs the whole update and shows every dialog itself, returning only after the user has
		/// closed the last message. Nothing is returned, so success, cancellation or failure is
		/// visible only through these dialogs.
		/// </summary>
		public Bovito()
		{
			// The third dot-separated part of the product version goes into every dialog title.
			// For "6.0.15" the parts are "6", "0" and "15", and the title shows "15". The version
			// therefore needs at least three parts.
			string[] Szeletek = Application.ProductVersion.Split(new char[] {'.'});
			MsgBox msg;
			// Létezik-e a kliens program ?
			if (File.Exists("zalrerix.wtb"))
			{
				// argus serves every step below, while argushallg is used only in the second pass
				// of the institution and course loops.
				DB argus;
				DBHallg argushallg;
				DataTable DT;
				string SQL;
				// Reused as the pass counter of the institution loop and as the loop variable of
				// both formula-rewriting loops further down.
				int intfrissi;
				int ioret;
				
				// Decides whether institution and course rows go to one database or to two. When
				// it is false, a closing dialog reports that the student database was skipped.
				bool BovitoHallg = File.Exists("valrolio_hallgatoi.mdb");
				// Only a Yes result starts the update. Any other result shows the cancelled
				// message and returns without touching a database.
				msg = new MsgBox(true,"FIR-STAT 2006 " + Szeletek[2] +". frissítő ","Biztosan frissíti az adatbázist?");
				if (msg.ShowDialog() == DialogResult.Yes)
				{
					// Six TeljesNovel calls follow, one after each phase: institutions, courses,
					// rules, a04t03, a04t04 and a04t08. ReszInit and ReszNovel track progress
					// inside a phase.
					FolyamatForm Betolto = new FolyamatForm(6);
					Betolto.Show();
					// The work below runs on this thread with no message loop, so this Refresh is
					// what gets the form drawn before the first statement runs.
					Betolto.Refresh();

					// bővítő listákat feltöltjük#
					IntezmenyLista qIntezmenykarTeleLista = new IntezmenyLista();
					// Telephelyek felvitele
					qIntezmenykarTeleLista.Add(new Intezmeny(50202,"-","H","E",
						"KE-CSPFK","KE","CSPFK",
						"állam","OM","-",string.Empty,
						"BA","Csokonai Vitéz Mihály Pedagógiai Főiskolai Kar, pécsi képzési hely",
						string.Empty,"7621","Pécs","Váradi u.","4.",
						string.Empty,string.Empty,string.Empty,string.Empty,-1));
					qIntezmenykarTeleLista.Add(new Intezmeny(440102,"-","H","F",
						"PRTA-PRTA","PRTA","PRTA",
						"egyház","nemkat","ref",string.Empty,
						"GYMS","Pápai Református Teológiai Akadémia, győri képzési hely",
						string.Empty,"9022","Győr","Liszt Ferenc u.","42.",
						string.Empty,string.Empty,string.Empty,string.Empty,-1));
					qIntezmenykarTeleLista.Add(new Intezmeny(47000,"-","K","E",
						"ELTE-ITK","ELTE","ITK",
						"állam","OM","-",string.Empty,
						"BP","Idegennyelvi Továbbképző Központ",
						string.Empty,"1053","Budapest","Egyetem tér","1-3.",
						string.Empty,string.Empty,string.Empty,string.Empty,-1));
					qIntezmenykarTeleLista.Add(new Intezmeny(47001,"-","H","E",
						"ELTE-ITK-sz","ELTE","ITK-sz",
						"állam","OM","-",string.Empty,
						"BP","Idegennyelvi Továbbképző Központ, képzési hely székhelyen",
						string.Empty,"1053","Budapest","Egyetem tér","1-3.",
						string.Empty,string.Empty,string.Empty,string.Empty,-1));
					qIntezmenykarTeleLista.Add(new Intezmeny(200400,"-","K","F",
						"BMF-NIK","BMF","NIK",
						"állam","OM","-",string.Empty,
						"BP","Neumann János Informatikai Főiskolai Kar",
						string.Empty,"1034","Budapest","Bécsi út","96/b",
						string.Empty,string.Empty,string.Empty,string.Empty,20));
					qIntezmenykarTeleLista.Add(new Intezmeny(200401,"-","H","F",
						"BMF-NIK-sz","BMF","NIK-sz",
						"állam","OM","-",string.Empty,
						"BP","Neumann János Informatikai Főiskolai Kar, képzési hely székhelyen",
						string.Empty,"1034","Budapest","Bécsi út","96/b",
						"453-0410",string.Empty,string.Empty,"453-0410",
						20));
					
					// In the upsert loop, an integer property holding -1 and a string property
					// holding an empty string are both written as SQL null. Those values therefore
					// stand for no value in these entries.
					SzakLista qSzakLista = new SzakLista();
					qSzakLista.Add(new Szak(1807,1807,"b","ókori nyelvek és kultúrák",string.Empty,3,-1,string.Empty));
					qSzakLista.Add(new Szak(1808,1808,"b","keleti nyelvek és kultúrák",string.Empty,3,-1,string.Empty));
					qSzakLista.Add(new Szak(1809,1809,"b","germanisztika",string.Empty,3,-1,string.Empty));
					qSzakLista.Add(new Szak(1810,1810,"b","munkaügyi és társadalombiztosítási igazgatási",string.Empty,3,-1,string.Empty));
					qSzakLista.Add(new Szak(1476,1476,"b","mérnök informatikus","V-TK",3,1476,"mérnök informatikus"));
					qSzakLista.Add(new Szak(1477,1477,"b","programtervező informatikus",string.Empty,3,1477,"programtervező informatikus"));
					qSzakLista.Add(new Szak(1513,1513,"b","földmérő és földrendező mérnöki","V-TK",3,1513,"földmérő és földrendező mérnök"));
					qSzakLista.Add(new Szak(1515,1515,"b","élelmiszermérnöki","V-TK",3,1515,"élelmiszermérnök"));
					qSzakLista.Add(new Szak(1516,1516,"b","kertészmérnöki","V-TK",3,1516,"kertészmérnök"));
					qSzakLista.Add(new Szak(1517,1517,"b","állattenyésztő mérnöki",string.Empty,3,1517,"állattenyésztő mérnök"));
					qSzakLista.Add(new Szak(1518,1518,"b","mezőgazdasági mérnöki","V-TK",3,1518,"mezőgazdasági mérnök"));
					qSzakLista.Add(new Szak(1519,1519,"b","növénytermesztő mérnöki","V-TK",3,1519,"növénytermesztő mérnök"));
					qSzakLista.Add(new Szak(1520,1520,"b","gazdaságinformatikus",string.Empty,3,1520,"gazdaságinformatikus"));
					qSzakLista.Add(new Szak(1521,1521,"b","biztonság- és védelempolitika",string.Empty,3,1521,"biztonság- és védelempolitikai szakreferens"));
					qSzakLista.Add(new Szak(1522,1522,"b","büntetés-végrehajtási nevelő",string.Empty,3,1522,"büntetés-végrehajtási nevelő"));
					qSzakLista.Add(new Szak(1523,1523,"b","határrendészeti és -védelmi vezetői",string.Empty,3,1523,"határrendészeti és -védelmi vezető"));
					qSzakLista.Add(new Szak(1524,1524,"b","nemzetbiztonsági",string.Empty,3,1524,"nemzetbiztonsági szakértő"));
					qSzakLista.Add(new Szak(1525,1525,"b","katonai vezető",string.Empty,3,1525,"katonai vezető"));
					qSzakLista.Add(new Szak(1526,1526,"b","anyagmérnöki","V-TK",3,1526,"anyagmérnök"));
					qSzakLista.Add(new Szak(1527,1527,"b","könnyűipari mérnöki","V-TK",3,1527,"könnyűipari mérnök"));
					qSzakLista.Add(new Szak(1528,1528,"b","biomérnöki","V-TK",3,1528,"biomérnök"));
					qSzakLista.Add(new Szak(1529,1529,"b","környezetmérnöki","V-TK",3,1529,"környezetmérnök"));
					qSzakLista.Add(new Szak(1530,1530,"b","vegyészmérnöki","V-TK",3,1530,"vegyészmérnök"));
					qSzakLista.Add(new Szak(1531,1531,"b","építőmérnöki","V-TK",3,1531,"építőmérnök"));
					qSzakLista.Add(new Szak(1532,1532,"b","műszaki földtudományi","V-TK",3,1532,"földtudományi mérnök"));
					qSzakLista.Add(new Szak(1533,1533,"b","építészmérnöki","V-TK",3,1533,"építészmérnök"));
					qSzakLista.Add(new Szak(1534,1534,"b","ipari termék és formatervezői","V-TK",3,1534,"ipari termék és formatervező mérnök"));
					qSzakLista.Add(new Szak(1535,1535,"b","gépészmérnöki","V-TK",3,1535,"gépészmérnök"));
					qSzakLista.Add(new Szak(1536,1536,"b","közlekedésmérnöki","V-TK",3,1536,"közlekedésmérnök"));
					qSzakLista.Add(new Szak(1537,1537,"b","mechatronikai mérnöki","V-TK",3,1537,"mechatronikai mérnök"));
					qSzakLista.Add(new Szak(1538,1538,"b","had- és biztonságtechnikai mérnöki","V-TK",3,1538,"had- és biztonságtechnikai mérnök"));
					qSzakLista.Add(new Szak(1539,1539,"b","energetikai mérnöki","V-TK",3,1539,"energetikai mérnök"));
					qSzakLista.Add(new Szak(1540,1540,"b","villamosmérnöki","V-TK",3,1540,"villamosmérnök"));
					qSzakLista.Add(new Szak(1542,1542,"b","egészségügyi gondozás és prevenció (népegészségügyi ellenőr)",string.Empty,3,1542,"népegészségügyi ellenőr"));
					qSzakLista.Add(new Szak(1543,1543,"b","egészségügyi gondozás és prevenció (védőnő)",string.Empty,3,1543,"védőnő"));
					qSzakLista.Add(new Szak(1544,1544,"b","egészségügyi szervező",string.Empty,3,1544,"egészségügyi szervező"));
					qSzakLista.Add(new Szak(1548,1548,"b","katekéta-lelkipásztori munkatárs",string.Empty,3,1548,"katekéta-lelkipásztori munkatárs BSc"));
					qSzakLista.Add(new Szak(1811,1811,"A","audiovizuális szakasszisztens",string.Empty,2,1811,"audiovizuális szakasszisztens"));
					qSzakLista.Add(new Szak(1812,1812,"b","ápolás és betegellátás",string.Empty,3,-1,string.Empty));
					qSzakLista.Add(new Szak(1813,1813,"b","gyógypedagógia",string.Empty,3,-1,string.Empty));
					qSzakLista.Add(new Szak(1814,1814,"p","Interdiszciplináris agrár- és természettudományok",string.Empty,3,1814,"Interdiszciplináris agrár- és természettudományok"));
					qSzakLista.Add(new Szak(1815,1815,"p","Interdiszciplináris társadalom- és agrártudományok",string.Empty,3,1815,"Interdiszciplináris társadalom- és agrártudományok"));
					qSzakLista.Add(new Szak(1816,1816,"h","Interdiszciplináris agrár- és természettudományok",string.Empty,3,1816,"Interdiszciplináris agrár- és természettudományok"));
					qSzakLista.Add(new Szak(1817,1817,"h","Interdiszciplináris társadalom- és agrártudományok",string.Empty,3,1817,"Interdiszciplináris társadalom- és agrártudományok"));
					qSzakLista.Add(new Szak(1818,1818,"s","kulturális mediátor",string.Empty,2,1818,"kulturális mediátor"));
					qSzakLista.Add(new Szak(1819,1819,"s","biblikumok",string.Empty,2,1819,"bibliaoktató, emelt szintű biblikus képzettséggel"));
					// This entry and the one for 1822 repeat the course name of the row before
					// them. They carry -1 as their second argument and the preceding row's number
					// as their seventh.
					qSzakLista.Add(new Szak(1820,-1,"s","biblikumok",string.Empty,2,1819,"teológus, emelt szintű biblikus képzettséggel"));
					qSzakLista.Add(new Szak(1821,1821,"s","lelkigondozó (egyházi)",string.Empty,1,1821,"bibliaoktató, emelt szintű lelkigondozói képzettséggel"));
					qSzakLista.Add(new Szak(1822,-1,"s","lelkigondozó (egyházi)",string.Empty,1,1821,"teológus, emelt szintű lelkigondozói képzettséggel"));

					qSzakLista.Add(new Szak(292,292,"F","villamosmérnöki","V-TK",3,292,"villamosmérnök"));
					qSzakLista.Add(new Szak(1003,1003,"F","építőmérnöki (katonai)",string.Empty,4,1003,"építőmérnök (katonai)"));
					qSzakLista.Add(new Szak(1007,1007,"F","villamosmérnöki (katonai)",string.Empty,4,1007,"villamosmérnök (katonai)"));
					qSzakLista.Add(new Szak(1010,1010,"F","gazdálkodási (katonai)",string.Empty,4,1010,"közgazdász, gazdálkodási szakon (katonai)"));
					qSzakLista.Add(new Szak(1011,1011,"F","pénzügyi (katonai)",string.Empty,4,1011,"közgazdász, pénzügyi szakon (katonai)"));
					qSzakLista.Add(new Szak(296,296,"F","informatikus közgazdász",string.Empty,4,296,"informatikus közgazdász"));
					qSzakLista.Add(new Szak(1823,1823,"b","egészségügyi gondozás és prevenció",string.Empty,3,-1,string.Empty));
					qSzakLista.Add(new Szak(231,231,"F","egészségügyi szakoktató","T",3,231,"egészségügyi szakoktató"));

					// The query texts use doubled single quotes because they are later placed
					// inside a single-quoted SQL literal, where '' stands for one quote. For
					// example, the stored command for 0112 begins SELECT '0112' AS ID.
					HDefLista qUjHiber = new HDefLista();
					qUjHiber.Add(new HDef("0112","a04t01","a04t01",string.Empty,string.Empty,
						"SELECT ''0112'' AS ID, a04t01.int_id, a04t01.l_id AS lapok,"+
						"''(1,''+CStr([a04t01].[s_id])+'',1)'' AS bal, '''' AS jobb, ''(1,''+CStr([a04t01].[s_id])+'',7)'' AS valami FROM a04t01 WHERE ((a04t01.o07)=9 AND (a04t01.o01)<>1)"
						,false,true,"Hiba! Osztatlan képzésben résztvevő hallgató, csak 2006. szeptembertől felvett hallgató lehet!",1));
					// Selects sta3kep rows where o03 of a03t17 plus o05 of a03t19 plus o03 of
					// a03t20 differs from o09 of a03t26. The first three tables are taken at s_id
					// 1 and a03t26 at s_id 14, all joined on l_id and int_id.
					qUjHiber.Add(new HDef("1907","sta3kep","a03t17,a03t19,a03t20,a03t26",string.Empty,string.Empty,
						"SELECT ''1907'' AS ID, sta3kep.int_id, sta3kep.l_id AS lapok,"+
						"''(17,1,3)+(19,1,5)+(20,1,3)'' AS bal, "+
						"'''' AS valami,''(26,14,9)'' AS jobb FROM (((sta3kep INNER JOIN a03t17 ON "+
						"(sta3kep.l_id = a03t17.l_id) AND (sta3kep.int_id = a03t17.int_id)) INNER JOIN "+
						"a03t19 ON (sta3kep.l_id = a03t19.l_id) AND (sta3kep.int_id = a03t19.int_id)) INNER JOIN "+
						"a03t20 ON (sta3kep.l_id = a03t20.l_id) AND (sta3kep.int_id = a03t20.int_id)) INNER JOIN "+
						"a03t26 ON (sta3kep.l_id = a03t26.l_id) AND (sta3kep.int_id = a03t26.int_id) WHERE "+
						"([a03t17].[s_id])=1 AND ([a03t19].[s_id])=1 AND ([a03t20].[s_id])=1 AND ([a03t26].[s_id])=14 AND "+
						"((a03t17.o03)+ (a03t19.o05)+(a03t20.o03))<>(a03t26.o09)"
						,false,true,"Hiba! BAL és JOBB értéke legyen egyenlő!",2));
					

					try
					{
						// Both connections are created inside the try, so an exception from either
						// constructor also ends in the error dialog.
						argus = new DB();
						argushallg = new DBHallg();
						
						Betolto.ReszInit(qIntezmenykarTeleLista.Count);
						
						foreach (Intezmeny MostaniElem in qIntezmenykarTeleLista)
						{
							// With BovitoHallg true, the first clause allows passes 0 and 1 and
							// the second clause is false, giving two passes. With false, only the
							// second clause holds and only pass 0 runs. Pass 0 uses argus and pass
							// 1 uses argushallg.
							for (intfrissi = 0;(intfrissi < 2 && BovitoHallg != false) || (intfrissi < 1 && BovitoHallg != true);intfrissi++)
							{
								// Azonosito is numeric and is put into the query unquoted. An
								// empty result means the institution row is missing from the
								// database of this pass.
								if (intfrissi == 0)
									DT = argus.ListaStrSql("SELECT azonosito FROM intezmenyek WHERE azonosito="+MostaniElem.Azonosito);
								else
									DT = argushallg.ListaStrSql("SELECT azonosito FROM intezmenyek WHERE azonosito="+MostaniElem.Azonosito);
									
								//ha nem létezik az elem akkor ezt gyártjuk# hozzáadunk egy sort
								if (DT.Rows.Count == 0)
								{
									// String properties are quoted as they are, so an empty value
									// is stored as an empty string rather than null, unlike in the
									// course upsert.
									SQL = "INSERT INTO intezmenyek (Azonosito, Azonosito_OM, Tipus, Szint, Rovid_nev, ";
									SQL += "Rnint, Rnkar, Fennt1, Fennt2, Fennt3, Tudter, Megye, Nev, Vezeto, Irsz, Szekhely, ";
									SQL += "Kozterulet, Hazszam, Telefon_01, Telefon_02, Telefon_03, Fax, UtolagFelvett, OM_fin) VALUES (";
									SQL += MostaniElem.Azonosito + ",";
									SQL += "'"+MostaniElem.Azonosito_OM+"',";
									SQL += "'"+MostaniElem.Tipus+"',";
									SQL += "'"+MostaniElem.Szint+"',";
									SQL += "'"+MostaniElem.Rovid_nev+"',";
									SQL += "'"+MostaniElem.Rnint+"',";
									SQL += "'"+MostaniElem.Rnkar+"',";
									SQL += "'"+MostaniElem.Fennt1+"',";
									SQL += "'"+MostaniElem.Fennt2+"',";
									SQL += "'"+MostaniElem.Fennt3+"',";
									SQL += "'"+MostaniElem.Tudter+"',";
									SQL += "'"+MostaniElem.Megye+"',";
									SQL += "'"+MostaniElem.Nev+"',";
									SQL += "'"+MostaniElem.Vezeto+"',";
									SQL += "'"+MostaniElem.Irsz+"',";
									SQL += "'"+MostaniElem.Szekhely+"',";
									SQL += "'"+MostaniElem.Kozterulet+"',";
									SQL += "'"+MostaniElem.Hazszam+"',";
									SQL += "'"+MostaniElem.Telefon_01+"',";
									SQL += "'"+MostaniElem.Telefon_02+"',";
									SQL += "'"+MostaniElem.Telefon_03+"',";
									SQL += "'"+MostaniElem.Fax+"',";
									SQL += MostaniElem.UtolagFelvett +",";
									// An OM_fin of -1 becomes null; any other value is written as
									// its number.
									SQL += (MostaniElem.OM_fin != -1 ? MostaniElem.OM_fin.ToString() : "null") + ")";
								}
								else
								{
									// Keeps Azonosito as the key and overwrites every other
									// column, so an existing row ends up matching the list entry
									// exactly.
									SQL = "UPDATE intezmenyek SET ";
									SQL += "Azonosito_OM='"+MostaniElem.Azonosito_OM+"',";
									SQL += "Tipus='"+MostaniElem.Tipus+"',";
									SQL += "Szint='"+MostaniElem.Szint+"',";
									SQL += "Rovid_nev='"+MostaniElem.Rovid_nev+"',";
									SQL += "Rnint='"+MostaniElem.Rnint+"',";
									SQL += "Rnkar='"+MostaniElem.Rnkar+"',";
									SQL += "Fennt1='"+MostaniElem.Fennt1+"',";
									SQL += "Fennt2='"+MostaniElem.Fennt2+"',";
									SQL += "Fennt3='"+MostaniElem.Fennt3+"',";
									SQL += "Tudter='"+MostaniElem.Tudter+"',";
									SQL += "Megye='"+MostaniElem.Megye+"',";
									SQL += "Nev='"+MostaniElem.Nev+"',";
									SQL += "Vezeto='"+MostaniElem.Vezeto+"',";
									SQL += "Irsz='"+MostaniElem.Irsz+"',";
									SQL += "Szekhely='"+MostaniElem.Szekhely+"',";
									SQL += "Kozterulet='"+MostaniElem.Kozterulet+"',";
									SQL += "Hazszam='"+MostaniElem.Hazszam+"',";
									SQL += "Telefon_01='"+MostaniElem.Telefon_01+"',";
									SQL += "Telefon_02='"+MostaniElem.Telefon_02+"',";
									SQL += "Telefon_03='"+MostaniElem.Telefon_03+"',";
									SQL += "Fax='"+MostaniElem.Fax+"',";
									SQL += "UtolagFelvett="+MostaniElem.UtolagFelvett+",";
									SQL += "OM_fin=" + (MostaniElem.OM_fin != -1 ? MostaniElem.OM_fin.ToString() : "null");
									SQL += " WHERE azonosito=" + MostaniElem.Azonosito;
								}
								// The statement goes to the same database the existence check ran
								// against. Each database therefore decides INSERT or UPDATE on its
								// own; a row present only in the main database is updated there
								// and inserted into the student one.
								if (intfrissi == 0)
									argus.FuttatStrSql(SQL);
								else
									argushallg.FuttatStrSql(SQL);
							}
							Betolto.ReszNovel();
						}
						Betolto.TeljesNovel();

						Betolto.ReszInit(qSzakLista.Count);
						foreach (Szak MostaniElem in qSzakLista)
						{
							// Uses the same pass rule as the institution loop: two passes when the
							// student database file exists, otherwise one.
							for (ioret = 0;(ioret < 2 && BovitoHallg != false) || (ioret < 1 && BovitoHallg != true);ioret++)
							{
								if (ioret == 0)
									DT = argus.ListaStrSql("SELECT sorszam FROM szakok WHERE sorszam="+MostaniElem.Sorszam);
								else
									DT = argushallg.ListaStrSql("SELECT sorszam FROM szakok WHERE sorszam="+MostaniElem.Sorszam);
									
								//ha nem létezik az elem akkor ezt gyártjuk# hozzáadunk egy sort
								if (DT.Rows.Count == 0)
								{
									// Every -1 integer and every empty string becomes null. An
									// entry with -1 and empty strings in its last two arguments
									// therefore gets null in the corresponding columns.
									SQL = "INSERT INTO szakok (Sorszam, SzakHiv, KepzesSzint, Szak, TanarSzak, ";
									SQL += "KepzesIdoOECD, VegzHiv, Vegzettseg) VALUES (";
									SQL += MostaniElem.Sorszam +",";
									SQL += (MostaniElem.SzakHiv != -1 ? MostaniElem.SzakHiv.ToString() : "null") + ",";
									SQL += (MostaniElem.KepzesSzint == string.Empty ? "null" : "'"+MostaniElem.KepzesSzint+"'") + ",";
									SQL += (MostaniElem.SzakNev == string.Empty ? "null" : "'"+MostaniElem.SzakNev+"'") + ",";
									SQL += (MostaniElem.TanarSzak == string.Empty ? "null" : "'"+MostaniElem.TanarSzak+"'") + ",";
									SQL += (MostaniElem.KepzesIdoOECD != -1 ? MostaniElem.KepzesIdoOECD.ToString() : "null") + ",";
									SQL += (MostaniElem.VegzHiv != -1 ? MostaniElem.VegzHiv.ToString() : "null") + ",";
									SQL += (MostaniElem.Vegzettseg == string.Empty ? "null" : "'"+MostaniElem.Vegzettseg+"'") + ")";
								}
								else
								{
									// Rewrites all columns except Sorszam, using the same null
									// rules as the INSERT, so re-running the update gives the same
									// row.
									SQL = "UPDATE szakok SET ";
									SQL += "SzakHiv=";
									SQL += (MostaniElem.SzakHiv != -1 ? MostaniElem.SzakHiv.ToString() : "null") +",";
									SQL += "KepzesSzint=" + (MostaniElem.KepzesSzint == string.Empty ? "null" : "'"+MostaniElem.KepzesSzint+"'") +",";
									SQL += "Szak=" + (MostaniElem.SzakNev == string.Empty ? "null" : "'"+MostaniElem.SzakNev+"'") +",";
									SQL += "TanarSzak=" + (MostaniElem.TanarSzak == string.Empty ? "null" : "'"+MostaniElem.TanarSzak+"'") + ",";
									SQL += "KepzesIdoOECD=" + (MostaniElem.KepzesIdoOECD != -1 ? MostaniElem.KepzesIdoOECD.ToString() : "null") +",";
									SQL += "VegzHiv="+(MostaniElem.VegzHiv != -1 ? MostaniElem.VegzHiv.ToString() : "null")+",";
									SQL += "Vegzettseg="+(MostaniElem.Vegzettseg == string.Empty ? "null" : "'"+MostaniElem.Vegzettseg+"'");
									SQL += " WHERE sorszam=" + MostaniElem.Sorszam;
								}
								if (ioret == 0)
									argus.FuttatStrSql(SQL);
								else
									argushallg.FuttatStrSql(SQL);
							}
							Betolto.ReszNovel();
						}
						Betolto.TeljesNovel();

						Betolto.ReszInit(qUjHiber.Count);
						foreach (HDef MostaniElem in qUjHiber)
						{
							// Rules go to the main database only. The ID is compared as a quoted
							// string, so leading zeros as in "0112" are kept.
							DT = argus.ListaStrSql("SELECT id FROM def_HdefGlob WHERE id='"+MostaniElem.ID+"'");
							if (DT.Rows.Count == 0)
							{
								SQL = "INSERT INTO def_HdefGlob (ID, LapNev, ErintettTablak, ValtY, ValtY2, ";
								SQL += "SQLParancs, Allitas, Kritikus, HibaUzenet, Verzio) VALUES (";
								SQL += (MostaniElem.ID == string.Empty ? "null" : "'"+MostaniElem.ID+"'")+",";
								SQL += (MostaniElem.LapNev == string.Empty ? "null" : "'"+MostaniElem.LapNev+"'")+",";
								SQL += (MostaniElem.ErintettTablak == string.Empty ? "null" : "'"+MostaniElem.ErintettTablak+"'")+",";
								// ValtY and ValtY2 are always quoted, so an empty value is stored
								// as an empty string, while the neighbouring text columns turn
								// empty into null.
								SQL += "'"+MostaniElem.ValtY+"',";
								SQL += "'"+MostaniElem.ValtY2+"',";
								SQL += (MostaniElem.SQLParancs == string.Empty ? "null" : "'"+MostaniElem.SQLParancs+"'")+",";
								// Allitas, Kritikus and Verzio are appended unquoted as their text
								// form.
								SQL += MostaniElem.Allitas+",";
								SQL += MostaniElem.Kritikus+",";
								SQL += (MostaniElem.HibaUzenet == string.Empty ? "null" : "'"+MostaniElem.HibaUzenet+"'")+",";
								SQL += MostaniElem.Verzio+")";
							}
							else
							{
								SQL = "UPDATE def_HdefGlob SET ";
								SQL += "LapNev="+(MostaniElem.LapNev == string.Empty ? "null" : "'"+MostaniElem.LapNev+"'")+",";
								SQL += "ErintettTablak="+(MostaniElem.ErintettTablak == string.Empty ? "null" : "'"+MostaniElem.ErintettTablak+"'")+",";
								SQL += "ValtY='"+MostaniElem.ValtY+"',";
								SQL += "ValtY2='"+MostaniElem.ValtY2+"',";
								SQL += "SQLparancs="+(MostaniElem.SQLParancs == string.Empty ? "null" : "'"+MostaniElem.SQLParancs+"'")+",";
								SQL += "Allitas="+MostaniElem.Allitas+",";
								SQL += "Kritikus="+MostaniElem.Kritikus+",";
								SQL += "HibaUzenet="+(MostaniElem.HibaUzenet == string.Empty ? "null" : "'"+MostaniElem.HibaUzenet+"'")+",";
								SQL += "Verzio="+MostaniElem.Verzio;
								SQL += " WHERE id='"+MostaniElem.ID+"'";
							}
							// Progress advances before the statement runs, so a statement that
							// throws has already been counted.
							Betolto.ReszNovel();
							argus.FuttatStrSql(SQL);
						}
						Betolto.TeljesNovel();

						//OKTATÁSI része a dolognak
						SQL = "UPDATE a04t01 INNER JOIN Szakok ON a04t01.o05 = Szakok.Sorszam SET o06='t' WHERE Szakok.TanarSzak='T' AND o06<>'t'";
						argus.FuttatStrSql(SQL);

						// Covers columns 02 to 11, padding single digits: 2 gives "02" and 11
						// gives "11". For column 02 the stored Keplet of s16o02 becomes
						// "+s01o02,+s03o02,+s05o02,+s07o02,+s09o02,+s11o02,+s13o02,+s14o02". Only
						// formula text changes here; no a04t09 value is recomputed.
						for (intfrissi = 2;intfrissi < 12;intfrissi++)
						{
							string TempS = (intfrissi < 10 ? "0" : "") + intfrissi.ToString();
							SQL = "UPDATE def_CalcMezok SET Keplet='+s01o"+TempS+",+s03o"+TempS+",+s05o"+TempS+",+s07o"+TempS+",+s09o"+TempS+",+s11o"+TempS+",+s13o"+TempS+",+s14o"+TempS+"'";
							SQL += " WHERE TablaNev='a04t09' AND Mezo='s16o"+TempS+"'";
							argus.FuttatStrSql(SQL);
						}

						// AND binds tighter than OR, so the WHERE matches exactly four table and
						// element pairs: two on a04t01 and two on a04t13.
						SQL = "UPDATE tip_GumiMezok SET Tipus=3 WHERE TablaNev='a04t01' AND VezElemNev='tbx_s1o05' OR ";
						SQL += " TablaNev='a04t01' AND VezElemNev='tbx_s2o05' OR TablaNev='a04t13' AND VezElemNev='tbx_s1o03' OR";
						SQL += " TablaNev='a04t13' AND VezElemNev='tbx_s2o03'";
						argus.FuttatStrSql(SQL);
						
						SQL = "UPDATE tip_GumiMezok SET Tipus=16 WHERE TablaNev='a04t02' AND VezElemNev='tbx_o01'";
						argus.FuttatStrSql(SQL);

						// a04t03
						SQL = "SELECT DISTINCT int_id, l_id FROM a04t03";
						// One pass per distinct int_id and l_id pair, each handling rows s_id 1, 4
						// and 5 of that pair.
						DT = argus.ListaStrSql(SQL);
						Betolto.ReszInit(DT.Rows.Count);
						foreach (DataRow egelem in DT.Rows)
						{
							// Row 4 is recomputed first because both the read of its o11 and the
							// difference written to row 5 depend on the new value.
							SQL = "UPDATE a04t03 SET o11=o03+o04+o05+o06+o07+o08+o09+o10 WHERE int_id="+egelem["int_id"]+" AND l_id="+egelem["l_id"]+" AND s_id=4";
							argus.FuttatStrSql(SQL);
							SQL = "SELECT o11 FROM a04t03 WHERE int_id="+egelem["int_id"]+" AND l_id="+egelem["l_id"]+" AND s_id=1";
							int s01o11 = Altalanos.Konv_int(argus.SkalarErtekStrSQL(SQL));
							SQL = "SELECT o11 FROM a04t03 WHERE int_id="+egelem["int_id"]+" AND l_id="+egelem["l_id"]+" AND s_id=4";
							int s04o11 = Altalanos.Konv_int(argus.SkalarErtekStrSQL(SQL));
							// Row 5 receives row 1 minus row 4. With o11 of 60 in row 1 and 25 in
							// row 4, row 5 gets 35.
							SQL = "UPDATE a04t03 SET o11="+(s01o11-s04o11) + " WHERE int_id="+egelem["int_id"]+" AND l_id="+egelem["l_id"]+" AND s_id=5";
							Betolto.ReszNovel();
							argus.FuttatStrSql(SQL);
						}
						Betolto.TeljesNovel();
						
						// a04t04
						SQL = "SELECT DISTINCT int_id, l_id FROM a04t04";
						DT = argus.ListaStrSql(SQL);
						Betolto.ReszInit(DT.Rows.Count);
						foreach (DataRow egelem in DT.Rows)
						{
							// Sixteen statements per pair, one per s_id from 1 to 16. Each sets
							// a04t04 columns o01 to o30 to the sum of the matching a04t04_e and
							// a04t04_u rows; e.g. 3 and 4 in o01 give 7. A row with no match in
							// both tables is left unchanged by the inner joins.
							for (int aa = 1;aa <= 16;aa++)
							{
								SQL = "UPDATE (a04t04 INNER JOIN a04t04_e ON (a04t04.s_id = a04t04_e.s_id) AND (a04t04.l_id = a04t04_e.l_id) AND (a04t04.int_id = a04t04_e.int_id)) INNER JOIN a04t04_u ON (a04t04_e.s_id = a04t04_u.s_id) AND (a04t04_e.l_id = a04t04_u.l_id) AND (a04t04_e.int_id = a04t04_u.int_id) ";
								SQL += "set a04t04.o01=([a04t04_e].[o01]+[a04t04_u].[o01]), a04t04.o02=([a04t04_e].[o02]+[a04t04_u].[o02]), a04t04.o03=([a04t04_e].[o03]+[a04t04_u].[o03]), a04t04.o04=([a04t04_e].[o04]+[a04t04_u].[o04]),";
								SQL += "a04t04.o05=([a04t04_e].[o05]+[a04t04_u].[o05]), a04t04.o06=([a04t04_e].[o06]+[a04t04_u].[o06]), a04t04.o07=([a04t04_e].[o07]+[a04t04_u].[o07]), a04t04.o08=([a04t04_e].[o08]+[a04t04_u].[o08]),";
								SQL += "a04t04.o09=([a04t04_e].[o09]+[a04t04_u].[o09]), a04t04.o10=([a04t04_e].[o10]+[a04t04_u].[o10]), a04t04.o11=([a04t04_e].[o11]+[a04t04_u].[o11]), a04t04.o12=([a04t04_e].[o12]+[a04t04_u].[o12]),";
								SQL += "a04t04.o13=([a04t04_e].[o13]+[a04t04_u].[o13]), a04t04.o14=([a04t04_e].[o14]+[a04t04_u].[o14]), a04t04.o15=([a04t04_e].[o15]+[a04t04_u].[o15]), a04t04.o16=([a04t04_e].[o16]+[a04t04_u].[o16]),";
								SQL += "a04t04.o17=([a04t04_e].[o17]+[a04t04_u].[o17]), a04t04.o18=([a04t04_e].[o18]+[a04t04_u].[o18]), a04t04.o19=([a04t04_e].[o19]+[a04t04_u].[o19]), a04t04.o20=([a04t04_e].[o20]+[a04t04_u].[o20]),";
								SQL += "a04t04.o21=([a04t04_e].[o21]+[a04t04_u].[o21]), a04t04.o22=([a04t04_e].[o22]+[a04t04_u].[o22]), a04t04.o23=([a04t04_e].[o23]+[a04t04_u].[o23]), a04t04.o24=([a04t04_e].[o24]+[a04t04_u].[o24]),";
								SQL += "a04t04.o25=([a04t04_e].[o25]+[a04t04_u].[o25]), a04t04.o26=([a04t04_e].[o26]+[a04t04_u].[o26]), a04t04.o27=([a04t04_e].[o27]+[a04t04_u].[o27]), a04t04.o28=([a04t04_e].[o28]+[a04t04_u].[o28]),";
								SQL += "a04t04.o29=([a04t04_e].[o29]+[a04t04_u].[o29]), a04t04.o30= ([a04t04_e].[o30]+[a04t04_u].[o30]) ";
								SQL += "WHERE (((a04t04_e.int_id)="+egelem["int_id"]+") AND ((a04t04_e.l_id)="+egelem["l_id"]+")) AND ((a04t04_e.s_id)="+aa.ToString()+")";
								argus.FuttatStrSql(SQL);
							}
							Betolto.ReszNovel();
						}
						Betolto.TeljesNovel();

						// a04t08
						SQL = "SELECT DISTINCT int_id, l_id FROM a04t08";
						DT = argus.ListaStrSql(SQL);
						Betolto.ReszInit(DT.Rows.Count);
						foreach (DataRow egelem in DT.Rows)
						{
							// Runs s_id 2 to 16 but skips 8 and 9, giving thirteen statements per
							// pair over columns o01 to o09. Rows with s_id 1, 8 and 9 are not
							// touched.
							for (int aa = 2;aa <= 16;aa++)
							{
								if (aa != 8 && aa != 9)
								{
									SQL = "UPDATE (a04t08 INNER JOIN a04t08_e ON (a04t08.s_id = a04t08_e.s_id) AND (a04t08.l_id = a04t08_e.l_id) AND (a04t08.int_id = a04t08_e.int_id)) INNER JOIN a04t08_u ON (a04t08_e.s_id = a04t08_u.s_id) AND (a04t08_e.l_id = a04t08_u.l_id) AND (a04t08_e.int_id = a04t08_u.int_id) ";
									SQL += "set a04t08.o01=a04t08_e.o01+a04t08_u.o01, a04t08.o02=a04t08_e.o02+a04t08_u.o02, a04t08.o03=a04t08_e.o03+a04t08_u.o03, a04t08.o04=a04t08_e.o04+a04t08_u.o04, a04t08.o05=a04t08_e.o05+a04t08_u.o05,";
									SQL += "a04t08.o06=a04t08_e.o06+a04t08_u.o06, a04t08.o07=a04t08_e.o07+a04t08_u.o07, a04t08.o08=a04t08_e.o08+a04t08_u.o08, a04t08.o09=a04t08_e.o09+a04t08_u.o09 ";
									SQL += "WHERE (((a04t08_e.int_id)="+egelem["int_id"]+") AND ((a04t08_e.l_id)="+egelem["l_id"]+")) AND ((a04t08_e.s_id)="+aa.ToString()+")";
									argus.FuttatStrSql(SQL);
								}
							}
							Betolto.ReszNovel();
						}
						Betolto.TeljesNovel();

						// Statisztikák ellenőrzőoszlop
						SQL = "UPDATE Sta1Int SET Ellenorizve=false, Hiba=false";
						// Clears Ellenorizve and Hiba on every row of five statistic tables, so
						// each record reads as unchecked after the update.
						argus.FuttatStrSql(SQL);
						SQL = "UPDATE Sta2Kar SET Ellenorizve=false, Hiba=false";
						argus.FuttatStrSql(SQL);
						SQL = "UPDATE Sta3Kep SET Ellenorizve=false, Hiba=false";
						argus.FuttatStrSql(SQL);
						SQL = "UPDATE Sta4Tag SET Ellenorizve=false, Hiba=false";
						argus.FuttatStrSql(SQL);
						SQL = "UPDATE Sta4TagOkl SET Ellenorizve=false, Hiba=false";
						argus.FuttatStrSql(SQL);

						// Covers rows 1 to 15, formatted with two digits, so 1 gives "01". The
						// Keplet of s01o10 in a04t11 becomes
						// "+s01o01,+s01o02,+s01o03,+s01o04,+s01o05,+s01o06,+s01o07,+s01o08".
						for (intfrissi = 1;intfrissi < 16;intfrissi++)
						{
							SQL = "UPDATE def_CalcMezok SET Keplet='+s"+intfrissi.ToString("00")+"o01,+s"+intfrissi.ToString("00")+"o02,+s"+intfrissi.ToString("00")+"o03,+s"+intfrissi.ToString("00")+"o04,+s"+intfrissi.ToString("00")+"o05,+s"+intfrissi.ToString("00")+"o06,+s"+intfrissi.ToString("00")+"o07,+s"+intfrissi.ToString("00")+"o08'";
							SQL += " WHERE TablaNev='a04t11' AND Mezo='s"+intfrissi.ToString("00")+"o10'";
							argus.FuttatStrSql(SQL);
						}
						// Unlike a04t09, the stored values are recomputed directly, for every row,
						// to match the new formula.
						SQL = "UPDATE a04t11 SET o10=o01+o02+o03+o04+o05+o06+o07+o08";
						argus.FuttatStrSql(SQL);

						// Comes after every data change, so the stamp is skipped whenever an
						// earlier call throws.
						SQL = "UPDATE parameterek SET ver_wtb='"+Verzio+"'";
						argus.FuttatStrSql(SQL);
						SQL = "UPDATE mentve SET ver_wtb='"+Verzio+"'";
						argus.FuttatStrSql(SQL);
						
						// The progress form is closed before the modal result dialog so that it
						// does not stay on screen behind it.
						Betolto.Close();
						msg = new MsgBox(false,"FIR-STAT 2006 "+Szeletek[2] +". frissítő ","Az adatbázis frissítése befejeződött.");
						msg.ShowDialog();
						// Institution and course rows reached only the main database, so the user
						// is told the student database was left as it was.
						if (!BovitoHallg)
						{
							msg = new MsgBox(false,"FIR-STAT 2006 "+Szeletek[2] +". frissítő ","A hallgatói adatbázis frissítése nem történt meg, mert az valrolio_hallgatoi.mdb állomány nem található.");
							msg.ShowDialog();
						}
					}
					catch(Exception hiba)
					{
						// Statements that already ran are kept, since nothing here reverts them.
						// The version stamp is never written because it comes last in the try
						// block.
						Betolto.Close();
						msg = new MsgBox(false,"Hiba!",hiba.Message);
						msg.ShowDialog();
					}
				}
				else
				{
					// Reached when the confirmation is not answered Yes; no connection has been
					// opened at this point.
					msg = new MsgBox(false,"FIR-STAT 2006 "+Szeletek[2] +". frissítő ","Az adatbázis frissítés meg lett szakítva.");
					msg.ShowDialog();
					return ;
				}
			}
			else
			{
				// Without the zalrerix.wtb file in the working directory nothing else happens, and
				// the constructor ends after this dialog.
				msg = new MsgBox(false,"Hiba!","Nem található az aktuális könyvtárban zalrerix.wtb nevű állomány!\nA program leáll.");
				msg.ShowDialog();
			}
		}

		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main()
		{
			// The whole run happens inside the constructor through modal dialogs, with no
			// Application.Run. The process ends once the constructor returns.
			new Bovito();
		}
	}
}
