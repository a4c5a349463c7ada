-- The student database, valrolio_hallgatoi.mdb (an SQLite file standing in for the Access file):
--   sqlite3 valrolio_hallgatoi.mdb < 001_zalrerix/db/hallgatoi.sql
-- The main database's script reads it too: both files hold these tables alike, since an import
-- compares the student tables column by column and checks the codes against these lists.
PRAGMA encoding = 'UTF-8';
CREATE TABLE intezmenyek (Azonosito INT PRIMARY KEY, Azonosito_OM TEXT, Tipus TEXT, Szint TEXT, Rovid_nev TEXT,
  Rnint TEXT, Rnkar TEXT, Fennt1 TEXT, Fennt2 TEXT, Fennt3 TEXT, Tudter TEXT, Megye TEXT, Nev TEXT, Vezeto TEXT,
  Irsz TEXT, Szekhely TEXT, Kozterulet TEXT, Hazszam TEXT, Telefon_01 TEXT, Telefon_02 TEXT, Telefon_03 TEXT,
  Fax TEXT, UtolagFelvett BIT, OM_fin INT);
CREATE TABLE szakok (Sorszam INT PRIMARY KEY, SzakHiv INT, KepzesSzint TEXT COLLATE NOCASE, Szak TEXT COLLATE NOCASE,
  TanarSzak TEXT COLLATE NOCASE, KepzesIdoOECD INT, VegzHiv INT, Vegzettseg TEXT COLLATE NOCASE);

-- The students (HallgID), each on a section sheet (l_id): base data, programmes (Szak_, szak1_,
-- szak2_), doctoral studies (tud_) and languages (nyelv_). -1 (0 for Tagozat) means not given.
CREATE TABLE Hallgatok (HallgID INT PRIMARY KEY, HallgAzon TEXT, KepzHelyAzon INT DEFAULT -1, l_id INT DEFAULT -1, ElsoBeirEv INT DEFAULT -1,
  Neme INT DEFAULT -1, SzulEv INT DEFAULT -1, ElovegzEv INT DEFAULT -1, ElovegzOrszag INT DEFAULT -1, ElovegzSzint INT DEFAULT -1, ElovegzMunkarend INT DEFAULT -1, ElsoDiploma INT DEFAULT -1,
  Kulfoldi1 INT DEFAULT -1, Kulfoldi2 INT DEFAULT -1, KulfoldiMagyar INT DEFAULT -1, KulfoldiCsakTanul INT DEFAULT -1, KulfoldiOsztondijKateg INT DEFAULT -1,
  KollegiumbanLako INT DEFAULT -1, HelybenLako INT DEFAULT -1, FogyatekkalElo INT DEFAULT -1, HatranyosHelyzetu INT DEFAULT -1, GYES_GYED INT DEFAULT -1, MasikKaronIs INT DEFAULT -1,
  MasikIntbenIs INT DEFAULT -1, MasodikKozTanSzak INT DEFAULT -1, RendGyermek INT DEFAULT -1, LakhatasiJogosult INT DEFAULT -1, LakhelyOrszag INT DEFAULT -1,
  LakhelyTelepules INT DEFAULT -1, Szak_KepzesTipus INT DEFAULT -1, Szak_Tagozat INT DEFAULT 0,
  szak1_SzakKod INT DEFAULT -1, szak1_ProgramTipus INT DEFAULT -1, szak1_KepzesNyelv INT DEFAULT -1, szak1_Evfolyam INT DEFAULT -1, szak1_Allapot INT DEFAULT -1,
  szak1_UtolsoEves INT DEFAULT -1, szak1_AllamiFin INT DEFAULT -1,
  szak2_SzakKod INT DEFAULT -1, szak2_ProgramTipus INT DEFAULT -1, szak2_KepzesNyelv INT DEFAULT -1, szak2_Evfolyam INT DEFAULT -1, szak2_Allapot INT DEFAULT -1,
  szak2_UtolsoEves INT DEFAULT -1, szak2_AllamiFin INT DEFAULT -1,
  tud_AgKod INT DEFAULT -1, tud_Finanszirozas INT DEFAULT -1, tud_Evfolyam INT DEFAULT -1, tud_Allapot INT DEFAULT -1, tud_UtolsoEves INT DEFAULT -1,
  nyelv_Idegen1 INT DEFAULT -1, nyelv_Idegen2 INT DEFAULT -1);
-- The students' degrees: the degree's programme (VegzKod, szakok), whether it is a recognised
-- foreign one ('i'), the final exam, state support.
CREATE TABLE HallgatoVegzettsegek (HallgID INT PRIMARY KEY, Vegz1_VegzKod INT DEFAULT -1, Vegz1_Honositott TEXT DEFAULT '',
  Vegz1_zVizsgMegjelent INT DEFAULT -1, Vegz1_AllamiTam INT DEFAULT -1, Vegz2_VegzKod INT DEFAULT -1, Vegz2_Honositott TEXT DEFAULT '',
  Vegz2_zVizsgMegjelent INT DEFAULT -1, Vegz2_AllamiTam INT DEFAULT -1);

-- Lists of the students' codes.
CREATE TABLE Nemek (Azonosito INT PRIMARY KEY, Neme TEXT);
INSERT INTO Nemek VALUES (1, 'férfi'), (2, 'nő');
CREATE TABLE Orszagok (oecdkod INT PRIMARY KEY, orszagnev TEXT COLLATE NOCASE);
INSERT INTO Orszagok VALUES (348, 'Magyarország'), (642, 'Románia'), (703, 'Szlovákia'), (688, 'Szerbia'), (276, 'Németország');
CREATE TABLE telepulesek (kshkod INT PRIMARY KEY, telepules_nev TEXT COLLATE NOCASE);
INSERT INTO telepulesek VALUES (1, 'Budapest'), (2, 'Pécs'), (3, 'Győr');
CREATE TABLE Hallg_ElovegzSzintek (Azonosito SMALLINT PRIMARY KEY, Megnevezes TEXT);
INSERT INTO Hallg_ElovegzSzintek VALUES (1, 'érettségi'), (2, 'felsőfokú szakképzés'), (3, 'főiskola'), (4, 'egyetem');
CREATE TABLE Hallg_KulfoldiOsztondij (Azonosito SMALLINT PRIMARY KEY, OsztondijKat TEXT);
INSERT INTO Hallg_KulfoldiOsztondij VALUES (1, 'A1'), (2, 'A2'), (3, 'A3'), (4, 'B'), (5, 'C'), (6, 'D'), (7, 'E'), (8, 'F');
CREATE TABLE Hallg_IgenNemTabla (Azonosito SMALLINT PRIMARY KEY, Megnevezes TEXT);
INSERT INTO Hallg_IgenNemTabla VALUES (0, 'Nem'), (1, 'Igen');
CREATE TABLE Hallg_ElovegzMunkarendek (Azonosito SMALLINT PRIMARY KEY, Megnevezes TEXT);
INSERT INTO Hallg_ElovegzMunkarendek VALUES (1, 'nappali'), (2, 'esti'), (3, 'levelező'), (4, 'távoktatás');
CREATE TABLE Nyelvek (Azonosito INT PRIMARY KEY, Megnevezes TEXT COLLATE NOCASE);
INSERT INTO Nyelvek VALUES (18, 'magyar'), (2, 'angol'), (7, 'német'), (12, 'francia');
