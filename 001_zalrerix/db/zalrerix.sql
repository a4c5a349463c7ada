-- The client's main database, zalrerix.wtb (an SQLite file standing in for the Access file):
--   sqlite3 zalrerix.wtb < 001_zalrerix/db/zalrerix.sql
-- Every table, view and stored query that the code names, their metadata, and one sample
-- institution with one sheet of each level. Captions are as plain as the column names.
PRAGMA encoding = 'UTF-8';

-- Program settings and version (one row each). Colours are ARGB numbers.
CREATE TABLE parameterek (ver_wtb TEXT, AutoVizsgalat BIT NOT NULL, MesterkepzesEng BIT NOT NULL,
  Szin_UrlapHatter INT, Szin_UrlapFelirat INT, Szin_GridAktSorHatter INT, Szin_GridAktSorFelirat INT);
INSERT INTO parameterek VALUES ('6.0.14', 0, 0, -986896, -16777216, -16777077, -1);
CREATE TABLE mentve (ver_wtb TEXT, Mentve TEXT);
INSERT INTO mentve VALUES ('6.0.14', NULL);

-- Jet's stored queries, run by name (stubs/Jet); ? marks take the parameters in order.
CREATE TABLE jet_Lekerdezesek (Nev TEXT PRIMARY KEY COLLATE NOCASE, SqlSzoveg TEXT NOT NULL);

-- Sheet header tables: one row per sheet, linked to the parent sheet.
CREATE TABLE sta1int (int_id INT NOT NULL, l_id INT PRIMARY KEY, szulo_l_id INT, Megnevezes TEXT COLLATE NOCASE, Ellenorizve BIT NOT NULL DEFAULT 0, Hiba BIT NOT NULL DEFAULT 0);
CREATE TABLE sta2kar (int_id INT NOT NULL, l_id INT PRIMARY KEY, szulo_l_id INT, Megnevezes TEXT COLLATE NOCASE, Ellenorizve BIT NOT NULL DEFAULT 0, Hiba BIT NOT NULL DEFAULT 0);
CREATE TABLE sta3kep (int_id INT NOT NULL, l_id INT PRIMARY KEY, szulo_l_id INT, Megnevezes TEXT COLLATE NOCASE, Ellenorizve BIT NOT NULL DEFAULT 0, Hiba BIT NOT NULL DEFAULT 0);
CREATE TABLE sta4tag (int_id INT NOT NULL, l_id INT PRIMARY KEY, szulo_l_id INT, Megnevezes TEXT COLLATE NOCASE, Ellenorizve BIT NOT NULL DEFAULT 0, Hiba BIT NOT NULL DEFAULT 0, a04g02c01 INT);
CREATE TABLE sta4tagokl (int_id INT NOT NULL, l_id INT PRIMARY KEY, szulo_l_id INT, Megnevezes TEXT COLLATE NOCASE, Ellenorizve BIT NOT NULL DEFAULT 0, Hiba BIT NOT NULL DEFAULT 0);
CREATE VIEW LajstromUnion AS
  SELECT int_id, l_id, szulo_l_id, 'sta1int' AS LapTipNev, Megnevezes, Ellenorizve, Hiba FROM sta1int
  UNION ALL SELECT int_id, l_id, szulo_l_id, 'sta2kar', Megnevezes, Ellenorizve, Hiba FROM sta2kar
  UNION ALL SELECT int_id, l_id, szulo_l_id, 'sta3kep', Megnevezes, Ellenorizve, Hiba FROM sta3kep
  UNION ALL SELECT int_id, l_id, szulo_l_id, 'sta4tag', Megnevezes, Ellenorizve, Hiba FROM sta4tag
  UNION ALL SELECT int_id, l_id, szulo_l_id, 'sta4tagokl', Megnevezes, Ellenorizve, Hiba FROM sta4tagokl;
CREATE VIEW lajstrom_report AS SELECT l_id, LapTipNev, Megnevezes, Ellenorizve, Hiba FROM LajstromUnion;

-- Reference tables, and the student tables with their lists (as in the student database).
.read 001_zalrerix/db/hallgatoi.sql
-- Levels of training; KepzesSzintKod is the letter szakok.KepzesSzint gives the level.
CREATE TABLE KepzesSzintek (Azonosito INT PRIMARY KEY, Megnevezes TEXT, TablaOszlopKod INT, KepzesSzintKod TEXT);
INSERT INTO KepzesSzintek VALUES (1, 'Felsőfokú szakképzés', 1, 'a'), (2, 'Főiskolai képzés', 2, 'f'), (3, 'Egyetemi képzés', 3, 'e'),
  (4, 'Alapképzés', 4, 'b'), (5, 'Szakirányú továbbképzés', NULL, 's'), (6, 'Doktori képzés', NULL, NULL), (7, 'Mesterképzés', 5, 'm'),
  (8, 'Osztatlan képzés', 6, 'o'), (9, 'Osztatlan képzés 2006-tól', 7, NULL), (10, 'Egyéb', NULL, NULL);
CREATE VIEW ne_KepzSzintSorrend AS SELECT Azonosito, TablaOszlopKod FROM KepzesSzintek WHERE TablaOszlopKod IS NOT NULL;
CREATE TABLE PHDfinanszirozasModok (Azonosito INT PRIMARY KEY, Megnevezes TEXT);
INSERT INTO PHDfinanszirozasModok VALUES (1, 'Állami ösztöndíjas'), (2, 'Költségtérítéses'), (3, 'Egyéb'), (4, 'Nincs adat');

-- Metadata of the sheet tables.
CREATE TABLE def_Tablak (TablaNev TEXT PRIMARY KEY COLLATE NOCASE, Felirat TEXT, LapTipKod INT, TablaSzerkezet INT,
  OsszSorrend INT, Sorok INT, Oszlopok INT, FixOszlop INT DEFAULT 1, FixSor INT DEFAULT 0, KezdoSor INT DEFAULT 1,
  KezdoOszlop INT DEFAULT 1, IrasVedett BIT DEFAULT 0, Bovitheto BIT NOT NULL DEFAULT 0, SorSzamlalo BIT DEFAULT 1,
  NyomtatasiPozicio INT DEFAULT 0, NyomtatasiNagyitas REAL DEFAULT 1, OszlopSzelesseg INT DEFAULT 60,
  SorMagassag INT DEFAULT 18, oldalGridOszlopSzelesseg INT DEFAULT 60, fejGridSorMagassag INT DEFAULT 18,
  FixOszlopFejlec BIT DEFAULT 0);
CREATE TABLE def_Feliratok (TablaNev TEXT COLLATE NOCASE, Container TINYINT, KezdoSor INT, KezdoOszlop INT,
  SorEgyesites INT, OszlopEgyesites INT, Igazitas TINYINT DEFAULT 1, Forgatas TINYINT DEFAULT 0,
  Felirat TEXT, TeljesFelirat TEXT);
-- Cell types of the fixed tables where a cell (sRRoCC) differs from an enabled whole number not
-- below zero. Tipus: 0 whole, 1 not negative, 2 text, 3 yes/no; a limit of 0 does not hold.
CREATE TABLE tip_FixMezok (TablaNev TEXT COLLATE NOCASE, Mezo TEXT COLLATE NOCASE, Engedelyezett BIT NOT NULL,
  Kotelezo BIT NOT NULL, Tipus SMALLINT, MinErtek INT, MaxErtek INT, MezoLeiras TEXT);
CREATE TABLE def_CalcMezok (TablaNev TEXT COLLATE NOCASE, Mezo TEXT COLLATE NOCASE, Keplet TEXT,
  OszlopCalc BIT NOT NULL DEFAULT 0, MezoSorrend INT);
CREATE TABLE def_OsszesitoMezok (TablaNev TEXT COLLATE NOCASE, SQLForras TEXT, SQLCel TEXT, OsszSorrend INT,
  CsereGyerekLapKod BIT NOT NULL DEFAULT 0, LapTipKod INT, TablaSorrend INT);
CREATE TABLE def_HdefGlob (ID TEXT PRIMARY KEY COLLATE NOCASE, LapNev TEXT COLLATE NOCASE, ErintettTablak TEXT,
  ValtY TEXT, ValtY2 TEXT, SQLParancs TEXT, Allitas BIT NOT NULL, Kritikus BIT NOT NULL, HibaUzenet TEXT, Verzio INT);
-- Rules: a total of a04t03 that differs from its parts (run per column by ValtY), and an
-- institution-wide rule that the institution sheet has a name.
INSERT INTO def_HdefGlob VALUES ('0401', 'a04t03', 'a04t03', '3,4,5,6,9,10', '',
  'SELECT ''0401'' AS ID, a04t03.int_id, a04t03.l_id AS lapok, ''(3,1,*y*)'' AS bal, ''(3,2,*y*)+(3,3,*y*)'' AS jobb, '''' AS valami FROM (a04t03 INNER JOIN a04t03 AS r2 ON a04t03.int_id=r2.int_id AND a04t03.l_id=r2.l_id) INNER JOIN a04t03 AS r3 ON a04t03.int_id=r3.int_id AND a04t03.l_id=r3.l_id WHERE a04t03.s_id=1 AND r2.s_id=2 AND r3.s_id=3 AND a04t03.o*yy*<>r2.o*yy*+r3.o*yy*',
  0, 1, 'Hiba! Az összesen (BAL) nem egyenlő a részek összegével (JOBB)!', 1);
INSERT INTO def_HdefGlob VALUES ('9001', 'GLOB', 'sta1int', '', '',
  'SELECT l_id FROM sta1int WHERE Megnevezes<>''''', 1, 0, 'Az intézmény lapjának nincs megnevezése!', 1);

-- The fields of the expandable tables' entry forms, by control name (tbx_oNN, or tbx_s1oNN and
-- tbx_s2oNN for the two rows of a pair). Tipus: 0 whole number, 1 number not below zero, 2 text,
-- 3 programme number (szakok), others a number not below zero.
-- The rows of Hallgatok (TablaNev 'Hallgatok', a field by its column) say which fields a student's
-- data must have (Kotelezo).
CREATE TABLE tip_GumiMezok (TablaNev TEXT COLLATE NOCASE, VezElemNev TEXT COLLATE NOCASE, Felirat TEXT, Tipus INT, Sorrend INT,
  Kotelezo BIT NOT NULL DEFAULT 0);

-- The error list, written through the stored query ne_HibalistaMentes.
CREATE TABLE hibalista (HibaKod TEXT, Kritikus BIT, int_id INT, Lapok TEXT, MezoLista TEXT, ErintettTablak TEXT, HibaLeiras TEXT);
CREATE VIEW ne_HibaListaNyomtatas AS SELECT HibaKod, Kritikus, int_id, Lapok, MezoLista, ErintettTablak, HibaLeiras FROM hibalista;
INSERT INTO jet_Lekerdezesek VALUES ('ne_HibalistaMentes',
  'INSERT INTO hibalista (HibaKod, Kritikus, int_id, Lapok, MezoLista, ErintettTablak, HibaLeiras) VALUES (?, ?, ?, ?, ?, ?, ?)');
CREATE VIEW ne_roviditesek AS SELECT DISTINCT Felirat, TeljesFelirat FROM def_Feliratok
  WHERE Felirat IS NOT NULL AND TeljesFelirat IS NOT NULL ORDER BY Felirat;

-- The sheet tables: key (int_id, l_id, s_id), then the columns o01..oNN.
CREATE TABLE a01t24 (int_id INT NOT NULL, l_id INT NOT NULL, s_id INT NOT NULL, o01 INT DEFAULT 0, o02 INT DEFAULT 0, o03 INT DEFAULT 0, o04 INT DEFAULT 0, o05 INT DEFAULT 0, o06 INT DEFAULT 0, o07 INT DEFAULT 0, o08 INT DEFAULT 0, o09 INT DEFAULT 0, PRIMARY KEY (int_id, l_id, s_id));
CREATE TABLE a01t24_e (int_id INT NOT NULL, l_id INT NOT NULL, s_id INT NOT NULL, o01 INT DEFAULT 0, o02 INT DEFAULT 0, o03 INT DEFAULT 0, o04 INT DEFAULT 0, o05 INT DEFAULT 0, o06 INT DEFAULT 0, o07 INT DEFAULT 0, o08 INT DEFAULT 0, o09 INT DEFAULT 0, PRIMARY KEY (int_id, l_id, s_id));
CREATE TABLE a01t24_u (int_id INT NOT NULL, l_id INT NOT NULL, s_id INT NOT NULL, o01 INT DEFAULT 0, o02 INT DEFAULT 0, o03 INT DEFAULT 0, o04 INT DEFAULT 0, o05 INT DEFAULT 0, o06 INT DEFAULT 0, o07 INT DEFAULT 0, o08 INT DEFAULT 0, o09 INT DEFAULT 0, PRIMARY KEY (int_id, l_id, s_id));
CREATE TABLE a02t22 (int_id INT NOT NULL, l_id INT NOT NULL, s_id INT NOT NULL, o01 INT DEFAULT 0, o02 INT DEFAULT 0, o03 INT DEFAULT 0, o04 INT DEFAULT 0, o05 INT DEFAULT 0, o06 INT DEFAULT 0, o07 INT DEFAULT 0, o08 INT DEFAULT 0, o09 INT DEFAULT 0, PRIMARY KEY (int_id, l_id, s_id));
CREATE TABLE a02t22_e (int_id INT NOT NULL, l_id INT NOT NULL, s_id INT NOT NULL, o01 INT DEFAULT 0, o02 INT DEFAULT 0, o03 INT DEFAULT 0, o04 INT DEFAULT 0, o05 INT DEFAULT 0, o06 INT DEFAULT 0, o07 INT DEFAULT 0, o08 INT DEFAULT 0, o09 INT DEFAULT 0, PRIMARY KEY (int_id, l_id, s_id));
CREATE TABLE a02t22_u (int_id INT NOT NULL, l_id INT NOT NULL, s_id INT NOT NULL, o01 INT DEFAULT 0, o02 INT DEFAULT 0, o03 INT DEFAULT 0, o04 INT DEFAULT 0, o05 INT DEFAULT 0, o06 INT DEFAULT 0, o07 INT DEFAULT 0, o08 INT DEFAULT 0, o09 INT DEFAULT 0, PRIMARY KEY (int_id, l_id, s_id));
CREATE TABLE a03t26 (int_id INT NOT NULL, l_id INT NOT NULL, s_id INT NOT NULL, o01 INT DEFAULT 0, o02 INT DEFAULT 0, o03 INT DEFAULT 0, o04 INT DEFAULT 0, o05 INT DEFAULT 0, o06 INT DEFAULT 0, o07 INT DEFAULT 0, o08 INT DEFAULT 0, o09 INT DEFAULT 0, PRIMARY KEY (int_id, l_id, s_id));
CREATE TABLE a03t26_e (int_id INT NOT NULL, l_id INT NOT NULL, s_id INT NOT NULL, o01 INT DEFAULT 0, o02 INT DEFAULT 0, o03 INT DEFAULT 0, o04 INT DEFAULT 0, o05 INT DEFAULT 0, o06 INT DEFAULT 0, o07 INT DEFAULT 0, o08 INT DEFAULT 0, o09 INT DEFAULT 0, PRIMARY KEY (int_id, l_id, s_id));
CREATE TABLE a03t26_u (int_id INT NOT NULL, l_id INT NOT NULL, s_id INT NOT NULL, o01 INT DEFAULT 0, o02 INT DEFAULT 0, o03 INT DEFAULT 0, o04 INT DEFAULT 0, o05 INT DEFAULT 0, o06 INT DEFAULT 0, o07 INT DEFAULT 0, o08 INT DEFAULT 0, o09 INT DEFAULT 0, PRIMARY KEY (int_id, l_id, s_id));
CREATE TABLE a01t25 (int_id INT NOT NULL, l_id INT NOT NULL, s_id INT NOT NULL, o01 INT DEFAULT 0, PRIMARY KEY (int_id, l_id, s_id));
CREATE TABLE a02t23 (int_id INT NOT NULL, l_id INT NOT NULL, s_id INT NOT NULL, o01 INT DEFAULT 0, PRIMARY KEY (int_id, l_id, s_id));
CREATE TABLE a03t27 (int_id INT NOT NULL, l_id INT NOT NULL, s_id INT NOT NULL, o01 INT DEFAULT 0, PRIMARY KEY (int_id, l_id, s_id));
CREATE TABLE a01t34 (int_id INT NOT NULL, l_id INT NOT NULL, s_id INT NOT NULL, o01 INT DEFAULT 0, o02 INT DEFAULT 0, o03 INT DEFAULT 0, o04 INT DEFAULT 0, o05 INT DEFAULT 0, o06 INT DEFAULT 0, PRIMARY KEY (int_id, l_id, s_id));
CREATE TABLE a02t36 (int_id INT NOT NULL, l_id INT NOT NULL, s_id INT NOT NULL, o01 INT DEFAULT 0, o02 INT DEFAULT 0, o03 INT DEFAULT 0, o04 INT DEFAULT 0, o05 INT DEFAULT 0, o06 INT DEFAULT 0, PRIMARY KEY (int_id, l_id, s_id));
CREATE TABLE a03t38 (int_id INT NOT NULL, l_id INT NOT NULL, s_id INT NOT NULL, o01 INT DEFAULT 0, o02 INT DEFAULT 0, o03 INT DEFAULT 0, o04 INT DEFAULT 0, o05 INT DEFAULT 0, o06 INT DEFAULT 0, PRIMARY KEY (int_id, l_id, s_id));
CREATE TABLE a03t15 (int_id INT NOT NULL, l_id INT NOT NULL, s_id INT NOT NULL, o01 INT DEFAULT 0, o02 INT DEFAULT 0, o03 INT DEFAULT 0, o04 INT DEFAULT 0, o05 INT DEFAULT 0, o06 INT DEFAULT 0, o07 INT DEFAULT 0, o08 INT DEFAULT 0, o09 INT DEFAULT 0, o10 INT DEFAULT 0, o11 INT DEFAULT 0, o12 INT DEFAULT 0, o13 INT DEFAULT 0, o14 INT DEFAULT 0, PRIMARY KEY (int_id, l_id, s_id));
CREATE TABLE a03t18 (int_id INT NOT NULL, l_id INT NOT NULL, s_id INT NOT NULL, o01 INT DEFAULT 0, o02 INT DEFAULT 0, o03 INT DEFAULT 0, PRIMARY KEY (int_id, l_id, s_id));
CREATE TABLE a03t17 (int_id INT NOT NULL, l_id INT NOT NULL, s_id INT NOT NULL, o01 INT DEFAULT 0, o02 INT DEFAULT 0, o03 INT DEFAULT 0, o04 INT DEFAULT 0, o05 INT DEFAULT 0, o06 DOUBLE DEFAULT 0, PRIMARY KEY (int_id, l_id, s_id));
CREATE TABLE a03t19 (int_id INT NOT NULL, l_id INT NOT NULL, s_id INT NOT NULL, o01 INT DEFAULT 0, o02 INT DEFAULT 0, o03 INT DEFAULT 0, o04 INT DEFAULT 0, o05 INT DEFAULT 0, o06 INT DEFAULT 0, o07 INT DEFAULT 0, o08 DOUBLE DEFAULT 0, o09 INT DEFAULT 0, o10 INT DEFAULT 0, o11 INT DEFAULT 0, o12 DOUBLE DEFAULT 0, PRIMARY KEY (int_id, l_id, s_id));
CREATE TABLE a03t20 (int_id INT NOT NULL, l_id INT NOT NULL, s_id INT NOT NULL, o01 INT DEFAULT 0, o02 INT DEFAULT 0, o03 INT DEFAULT 0, o04 INT DEFAULT 0, o05 INT DEFAULT 0, o06 DOUBLE DEFAULT 0, PRIMARY KEY (int_id, l_id, s_id));
CREATE TABLE a04t01 (int_id INT NOT NULL, l_id INT NOT NULL, s_id INT NOT NULL, o01 INT DEFAULT 0, o02 INT DEFAULT 0, o03 INT DEFAULT 0, o04 INT DEFAULT 0, o05 INT DEFAULT 0, o06 TEXT COLLATE NOCASE, o07 INT DEFAULT 0, o08 INT DEFAULT 0, o09 INT DEFAULT 0, o10 INT DEFAULT 0, o11 INT DEFAULT 0, o12 INT DEFAULT 0, o13 INT DEFAULT 0, o14 INT DEFAULT 0, o15 INT DEFAULT 0, o16 INT DEFAULT 0, o17 INT DEFAULT 0, o18 INT DEFAULT 0, o19 INT DEFAULT 0, o20 INT DEFAULT 0, o21 INT DEFAULT 0, o22 INT DEFAULT 0, o23 INT DEFAULT 0, o24 INT DEFAULT 0, o25 INT DEFAULT 0, sorparID INT, PRIMARY KEY (int_id, l_id, s_id));
CREATE TABLE a04t01_ö (int_id INT NOT NULL, l_id INT NOT NULL, s_id INT NOT NULL, o01 INT DEFAULT 0, o02 INT DEFAULT 0, o03 INT DEFAULT 0, o04 INT DEFAULT 0, o05 INT DEFAULT 0, o06 INT DEFAULT 0, o07 INT DEFAULT 0, o08 INT DEFAULT 0, o09 INT DEFAULT 0, o10 INT DEFAULT 0, o11 INT DEFAULT 0, o12 INT DEFAULT 0, o13 INT DEFAULT 0, o14 INT DEFAULT 0, o15 INT DEFAULT 0, o16 INT DEFAULT 0, o17 INT DEFAULT 0, o18 INT DEFAULT 0, o19 INT DEFAULT 0, o20 INT DEFAULT 0, o21 INT DEFAULT 0, o22 INT DEFAULT 0, o23 INT DEFAULT 0, o24 INT DEFAULT 0, o25 INT DEFAULT 0, PRIMARY KEY (int_id, l_id, s_id));
CREATE TABLE a04t02 (int_id INT NOT NULL, l_id INT NOT NULL, s_id INT NOT NULL, o01 INT DEFAULT 0, o02 INT DEFAULT 0, o03 INT DEFAULT 0, o04 INT DEFAULT 0, o05 INT DEFAULT 0, o06 INT DEFAULT 0, o07 INT DEFAULT 0, o08 INT DEFAULT 0, o09 INT DEFAULT 0, o10 INT DEFAULT 0, o11 INT DEFAULT 0, o12 INT DEFAULT 0, o13 INT DEFAULT 0, o14 INT DEFAULT 0, PRIMARY KEY (int_id, l_id, s_id));
CREATE TABLE a04t02_ö (int_id INT NOT NULL, l_id INT NOT NULL, s_id INT NOT NULL, o01 INT DEFAULT 0, o02 INT DEFAULT 0, o03 INT DEFAULT 0, o04 INT DEFAULT 0, o05 INT DEFAULT 0, o06 INT DEFAULT 0, o07 INT DEFAULT 0, o08 INT DEFAULT 0, o09 INT DEFAULT 0, o10 INT DEFAULT 0, o11 INT DEFAULT 0, o12 INT DEFAULT 0, o13 INT DEFAULT 0, o14 INT DEFAULT 0, PRIMARY KEY (int_id, l_id, s_id));
CREATE TABLE a04t03 (int_id INT NOT NULL, l_id INT NOT NULL, s_id INT NOT NULL, o01 INT DEFAULT 0, o02 INT DEFAULT 0, o03 INT DEFAULT 0, o04 INT DEFAULT 0, o05 INT DEFAULT 0, o06 INT DEFAULT 0, o07 INT DEFAULT 0, o08 INT DEFAULT 0, o09 INT DEFAULT 0, o10 INT DEFAULT 0, o11 INT DEFAULT 0, o12 INT DEFAULT 0, o13 INT DEFAULT 0, o14 INT DEFAULT 0, o15 INT DEFAULT 0, o16 INT DEFAULT 0, o17 INT DEFAULT 0, o18 INT DEFAULT 0, o19 INT DEFAULT 0, o20 INT DEFAULT 0, o21 INT DEFAULT 0, PRIMARY KEY (int_id, l_id, s_id));
CREATE TABLE a04t04 (int_id INT NOT NULL, l_id INT NOT NULL, s_id INT NOT NULL, o01 INT DEFAULT 0, o02 INT DEFAULT 0, o03 INT DEFAULT 0, o04 INT DEFAULT 0, o05 INT DEFAULT 0, o06 INT DEFAULT 0, o07 INT DEFAULT 0, o08 INT DEFAULT 0, o09 INT DEFAULT 0, o10 INT DEFAULT 0, o11 INT DEFAULT 0, o12 INT DEFAULT 0, o13 INT DEFAULT 0, o14 INT DEFAULT 0, o15 INT DEFAULT 0, o16 INT DEFAULT 0, o17 INT DEFAULT 0, o18 INT DEFAULT 0, o19 INT DEFAULT 0, o20 INT DEFAULT 0, o21 INT DEFAULT 0, o22 INT DEFAULT 0, o23 INT DEFAULT 0, o24 INT DEFAULT 0, o25 INT DEFAULT 0, o26 INT DEFAULT 0, o27 INT DEFAULT 0, o28 INT DEFAULT 0, o29 INT DEFAULT 0, o30 INT DEFAULT 0, PRIMARY KEY (int_id, l_id, s_id));
CREATE TABLE a04t04_e (int_id INT NOT NULL, l_id INT NOT NULL, s_id INT NOT NULL, o01 INT DEFAULT 0, o02 INT DEFAULT 0, o03 INT DEFAULT 0, o04 INT DEFAULT 0, o05 INT DEFAULT 0, o06 INT DEFAULT 0, o07 INT DEFAULT 0, o08 INT DEFAULT 0, o09 INT DEFAULT 0, o10 INT DEFAULT 0, o11 INT DEFAULT 0, o12 INT DEFAULT 0, o13 INT DEFAULT 0, o14 INT DEFAULT 0, o15 INT DEFAULT 0, o16 INT DEFAULT 0, o17 INT DEFAULT 0, o18 INT DEFAULT 0, o19 INT DEFAULT 0, o20 INT DEFAULT 0, o21 INT DEFAULT 0, o22 INT DEFAULT 0, o23 INT DEFAULT 0, o24 INT DEFAULT 0, o25 INT DEFAULT 0, o26 INT DEFAULT 0, o27 INT DEFAULT 0, o28 INT DEFAULT 0, o29 INT DEFAULT 0, o30 INT DEFAULT 0, PRIMARY KEY (int_id, l_id, s_id));
CREATE TABLE a04t04_u (int_id INT NOT NULL, l_id INT NOT NULL, s_id INT NOT NULL, o01 INT DEFAULT 0, o02 INT DEFAULT 0, o03 INT DEFAULT 0, o04 INT DEFAULT 0, o05 INT DEFAULT 0, o06 INT DEFAULT 0, o07 INT DEFAULT 0, o08 INT DEFAULT 0, o09 INT DEFAULT 0, o10 INT DEFAULT 0, o11 INT DEFAULT 0, o12 INT DEFAULT 0, o13 INT DEFAULT 0, o14 INT DEFAULT 0, o15 INT DEFAULT 0, o16 INT DEFAULT 0, o17 INT DEFAULT 0, o18 INT DEFAULT 0, o19 INT DEFAULT 0, o20 INT DEFAULT 0, o21 INT DEFAULT 0, o22 INT DEFAULT 0, o23 INT DEFAULT 0, o24 INT DEFAULT 0, o25 INT DEFAULT 0, o26 INT DEFAULT 0, o27 INT DEFAULT 0, o28 INT DEFAULT 0, o29 INT DEFAULT 0, o30 INT DEFAULT 0, PRIMARY KEY (int_id, l_id, s_id));
CREATE TABLE a04t05 (int_id INT NOT NULL, l_id INT NOT NULL, s_id INT NOT NULL, o01 INT DEFAULT 0, o02 INT DEFAULT 0, o03 INT DEFAULT 0, o04 INT DEFAULT 0, o05 INT DEFAULT 0, PRIMARY KEY (int_id, l_id, s_id));
CREATE TABLE a04t06 (int_id INT NOT NULL, l_id INT NOT NULL, s_id INT NOT NULL, o01 INT DEFAULT 0, o02 INT DEFAULT 0, o03 INT DEFAULT 0, o04 INT DEFAULT 0, o05 INT DEFAULT 0, o06 INT DEFAULT 0, o07 INT DEFAULT 0, o08 INT DEFAULT 0, o09 INT DEFAULT 0, o10 INT DEFAULT 0, o11 INT DEFAULT 0, o12 INT DEFAULT 0, o13 INT DEFAULT 0, o14 INT DEFAULT 0, PRIMARY KEY (int_id, l_id, s_id));
CREATE TABLE a04t08 (int_id INT NOT NULL, l_id INT NOT NULL, s_id INT NOT NULL, o01 INT DEFAULT 0, o02 INT DEFAULT 0, o03 INT DEFAULT 0, o04 INT DEFAULT 0, o05 INT DEFAULT 0, o06 INT DEFAULT 0, o07 INT DEFAULT 0, o08 INT DEFAULT 0, o09 INT DEFAULT 0, PRIMARY KEY (int_id, l_id, s_id));
CREATE TABLE a04t08_e (int_id INT NOT NULL, l_id INT NOT NULL, s_id INT NOT NULL, o01 INT DEFAULT 0, o02 INT DEFAULT 0, o03 INT DEFAULT 0, o04 INT DEFAULT 0, o05 INT DEFAULT 0, o06 INT DEFAULT 0, o07 INT DEFAULT 0, o08 INT DEFAULT 0, o09 INT DEFAULT 0, PRIMARY KEY (int_id, l_id, s_id));
CREATE TABLE a04t08_u (int_id INT NOT NULL, l_id INT NOT NULL, s_id INT NOT NULL, o01 INT DEFAULT 0, o02 INT DEFAULT 0, o03 INT DEFAULT 0, o04 INT DEFAULT 0, o05 INT DEFAULT 0, o06 INT DEFAULT 0, o07 INT DEFAULT 0, o08 INT DEFAULT 0, o09 INT DEFAULT 0, PRIMARY KEY (int_id, l_id, s_id));
CREATE TABLE a04t09 (int_id INT NOT NULL, l_id INT NOT NULL, s_id INT NOT NULL, o01 INT DEFAULT 0, o02 INT DEFAULT 0, o03 INT DEFAULT 0, o04 INT DEFAULT 0, o05 INT DEFAULT 0, o06 INT DEFAULT 0, o07 INT DEFAULT 0, o08 INT DEFAULT 0, o09 INT DEFAULT 0, o10 INT DEFAULT 0, o11 INT DEFAULT 0, PRIMARY KEY (int_id, l_id, s_id));
CREATE TABLE a04t10 (int_id INT NOT NULL, l_id INT NOT NULL, s_id INT NOT NULL, o01 INT DEFAULT 0, o02 INT DEFAULT 0, o03 INT DEFAULT 0, o04 INT DEFAULT 0, o05 INT DEFAULT 0, PRIMARY KEY (int_id, l_id, s_id));
CREATE TABLE a04t11 (int_id INT NOT NULL, l_id INT NOT NULL, s_id INT NOT NULL, o01 INT DEFAULT 0, o02 INT DEFAULT 0, o03 INT DEFAULT 0, o04 INT DEFAULT 0, o05 INT DEFAULT 0, o06 INT DEFAULT 0, o07 INT DEFAULT 0, o08 INT DEFAULT 0, o09 INT DEFAULT 0, o10 INT DEFAULT 0, PRIMARY KEY (int_id, l_id, s_id));
CREATE TABLE a04t12 (int_id INT NOT NULL, l_id INT NOT NULL, s_id INT NOT NULL, o01 INT DEFAULT 0, o02 INT DEFAULT 0, o03 INT DEFAULT 0, o04 INT DEFAULT 0, o05 INT DEFAULT 0, o06 INT DEFAULT 0, o07 INT DEFAULT 0, o08 INT DEFAULT 0, o09 INT DEFAULT 0, PRIMARY KEY (int_id, l_id, s_id));
CREATE TABLE a04t13 (int_id INT NOT NULL, l_id INT NOT NULL, s_id INT NOT NULL, o01 INT DEFAULT 0, o02 INT DEFAULT 0, o03 INT DEFAULT 0, o04 INT DEFAULT 0, o05 TEXT COLLATE NOCASE, o06 TEXT COLLATE NOCASE, o07 INT DEFAULT 0, o08 INT DEFAULT 0, o09 INT DEFAULT 0, o10 INT DEFAULT 0, o11 INT DEFAULT 0, o12 INT DEFAULT 0, o13 INT DEFAULT 0, sorparID INT, PRIMARY KEY (int_id, l_id, s_id));
CREATE TABLE a04t13_ö (int_id INT NOT NULL, l_id INT NOT NULL, s_id INT NOT NULL, o01 INT DEFAULT 0, o02 INT DEFAULT 0, o03 INT DEFAULT 0, o04 INT DEFAULT 0, o05 INT DEFAULT 0, o06 INT DEFAULT 0, o07 INT DEFAULT 0, o08 INT DEFAULT 0, o09 INT DEFAULT 0, o10 INT DEFAULT 0, o11 INT DEFAULT 0, o12 INT DEFAULT 0, o13 INT DEFAULT 0, PRIMARY KEY (int_id, l_id, s_id));
CREATE TABLE a04t14 (int_id INT NOT NULL, l_id INT NOT NULL, s_id INT NOT NULL, o01 INT DEFAULT 0, o02 INT DEFAULT 0, o03 INT DEFAULT 0, o04 INT DEFAULT 0, PRIMARY KEY (int_id, l_id, s_id));
CREATE TABLE a04t28 (int_id INT NOT NULL, l_id INT NOT NULL, s_id INT NOT NULL, o01 INT DEFAULT 0, o02 INT DEFAULT 0, o03 INT DEFAULT 0, o04 INT DEFAULT 0, o05 INT DEFAULT 0, o06 INT DEFAULT 0, o07 INT DEFAULT 0, o08 INT DEFAULT 0, PRIMARY KEY (int_id, l_id, s_id));
CREATE TABLE a04t29 (int_id INT NOT NULL, l_id INT NOT NULL, s_id INT NOT NULL, o01 INT DEFAULT 0, o02 INT DEFAULT 0, o03 INT DEFAULT 0, o04 INT DEFAULT 0, o05 INT DEFAULT 0, o06 INT DEFAULT 0, o07 INT DEFAULT 0, o08 INT DEFAULT 0, PRIMARY KEY (int_id, l_id, s_id));
CREATE TABLE a04t30 (int_id INT NOT NULL, l_id INT NOT NULL, s_id INT NOT NULL, o01 INT DEFAULT 0, o02 INT DEFAULT 0, PRIMARY KEY (int_id, l_id, s_id));
CREATE TABLE a04t32 (int_id INT NOT NULL, l_id INT NOT NULL, s_id INT NOT NULL, o01 INT DEFAULT 0, o02 INT DEFAULT 0, PRIMARY KEY (int_id, l_id, s_id));
CREATE TABLE a04t31 (int_id INT NOT NULL, l_id INT NOT NULL, s_id INT NOT NULL, o01 INT DEFAULT 0, o02 INT DEFAULT 0, o03 INT DEFAULT 0, o04 INT DEFAULT 0, PRIMARY KEY (int_id, l_id, s_id));
CREATE TABLE a04t33 (int_id INT NOT NULL, l_id INT NOT NULL, s_id INT NOT NULL, o01 INT DEFAULT 0, o02 INT DEFAULT 0, o03 INT DEFAULT 0, o04 INT DEFAULT 0, PRIMARY KEY (int_id, l_id, s_id));
CREATE TABLE a04t35 (int_id INT NOT NULL, l_id INT NOT NULL, s_id INT NOT NULL, o01 INT DEFAULT 0, o02 INT DEFAULT 0, o03 INT DEFAULT 0, o04 INT DEFAULT 0, PRIMARY KEY (int_id, l_id, s_id));
CREATE TABLE a04t37 (int_id INT NOT NULL, l_id INT NOT NULL, s_id INT NOT NULL, o01 INT DEFAULT 0, o02 INT DEFAULT 0, o03 INT DEFAULT 0, o04 INT DEFAULT 0, o05 INT DEFAULT 0, o06 INT DEFAULT 0, o07 INT DEFAULT 0, o08 INT DEFAULT 0, o09 INT DEFAULT 0, o10 INT DEFAULT 0, o11 INT DEFAULT 0, o12 INT DEFAULT 0, o13 INT DEFAULT 0, o14 INT DEFAULT 0, o15 INT DEFAULT 0, o16 INT DEFAULT 0, PRIMARY KEY (int_id, l_id, s_id));

-- The two printed halves of the a04t04 tables (columns 1-15 and 16-30).
CREATE VIEW a04t04a AS SELECT int_id, l_id, s_id, o01, o02, o03, o04, o05, o06, o07, o08, o09, o10, o11, o12, o13, o14, o15 FROM a04t04;
CREATE VIEW a04t04b AS SELECT int_id, l_id, s_id, o16 AS o01, o17 AS o02, o18 AS o03, o19 AS o04, o20 AS o05, o21 AS o06, o22 AS o07, o23 AS o08, o24 AS o09, o25 AS o10, o26 AS o11, o27 AS o12, o28 AS o13, o29 AS o14, o30 AS o15 FROM a04t04;
CREATE VIEW a04t04_ea AS SELECT int_id, l_id, s_id, o01, o02, o03, o04, o05, o06, o07, o08, o09, o10, o11, o12, o13, o14, o15 FROM a04t04_e;
CREATE VIEW a04t04_eb AS SELECT int_id, l_id, s_id, o16 AS o01, o17 AS o02, o18 AS o03, o19 AS o04, o20 AS o05, o21 AS o06, o22 AS o07, o23 AS o08, o24 AS o09, o25 AS o10, o26 AS o11, o27 AS o12, o28 AS o13, o29 AS o14, o30 AS o15 FROM a04t04_e;
CREATE VIEW a04t04_ua AS SELECT int_id, l_id, s_id, o01, o02, o03, o04, o05, o06, o07, o08, o09, o10, o11, o12, o13, o14, o15 FROM a04t04_u;
CREATE VIEW a04t04_ub AS SELECT int_id, l_id, s_id, o16 AS o01, o17 AS o02, o18 AS o03, o19 AS o04, o20 AS o05, o21 AS o06, o22 AS o07, o23 AS o08, o24 AS o09, o25 AS o10, o26 AS o11, o27 AS o12, o28 AS o13, o29 AS o14, o30 AS o15 FROM a04t04_u;

-- What the expandable tables' reports print.
CREATE VIEW ne_a03t17 AS SELECT * FROM a03t17;
CREATE VIEW ne_a03t19 AS SELECT * FROM a03t19;
CREATE VIEW ne_a03t20 AS SELECT * FROM a03t20;
CREATE VIEW ne_a04t01 AS SELECT * FROM a04t01;
CREATE VIEW ne_a04t02 AS SELECT * FROM a04t02;
CREATE VIEW ne_a04t03 AS SELECT * FROM a04t03;
CREATE VIEW ne_a04t10 AS SELECT * FROM a04t10;
CREATE VIEW ne_a04t13 AS SELECT * FROM a04t13;

-- One sample institution with one sheet of each level, parent to child.
INSERT INTO intezmenyek (Azonosito, Azonosito_OM, Tipus, Szint, Rovid_nev, Rnint, Rnkar, Nev, Szekhely, UtolagFelvett, OM_fin)
  VALUES (10001, 'FI00001', 'H', 'E', 'MINTA', 'MINTA', '', 'Minta Egyetem', 'Budapest', 0, NULL);
INSERT INTO szakok VALUES (9001, 9001, 'b', 'minta alapszak', NULL, 3, 9001, 'minta alapfokozat'),
  (9002, 9002, 'm', 'minta tanári mesterszak', 'T', 2, 9002, 'minta tanár'), (9003, 9003, 'F', 'minta főiskolai szak', NULL, 4, NULL, NULL);
INSERT INTO sta1int (int_id, l_id, szulo_l_id, Megnevezes) VALUES (10001, 1, NULL, 'Minta Egyetem');
INSERT INTO sta2kar (int_id, l_id, szulo_l_id, Megnevezes) VALUES (10001, 2, 1, 'Minta Kar');
INSERT INTO sta3kep (int_id, l_id, szulo_l_id, Megnevezes) VALUES (10001, 3, 2, 'Minta képzési hely');
INSERT INTO sta4tag (int_id, l_id, szulo_l_id, Megnevezes, a04g02c01) VALUES (10001, 4, 3, 'Minta tagozat', 1);
INSERT INTO sta4tagokl (int_id, l_id, szulo_l_id, Megnevezes) VALUES (10001, 5, 4, 'Minta tagozat oklevelei');

-- Table definitions: name, sheet type, structure (1 data, 2 summary), summary order, rows, columns,
-- expandable, fixed leading rows of an expandable table.
CREATE TEMP TABLE spec (TablaNev TEXT, LapTipKod INT, Sorok INT, Oszlopok INT, Bovitheto INT, TablaSzerkezet INT, FixSor INT, OsszSorrend INT);
INSERT INTO spec VALUES
  ('a01t24_e', 1, 33, 9, 0, 2, 0, 1),
  ('a01t24_u', 1, 33, 9, 0, 2, 0, 2),
  ('a01t24', 1, 33, 9, 0, 2, 0, 3),
  ('a01t25', 1, 4, 1, 0, 2, 0, 4),
  ('a01t34', 1, 1, 6, 0, 2, 0, 5),
  ('a02t22_e', 2, 33, 9, 0, 2, 0, 1),
  ('a02t22_u', 2, 33, 9, 0, 2, 0, 2),
  ('a02t22', 2, 33, 9, 0, 2, 0, 3),
  ('a02t23', 2, 4, 1, 0, 2, 0, 4),
  ('a02t36', 2, 1, 6, 0, 2, 0, 5),
  ('a03t15', 3, 5, 14, 0, 1, 0, 0),
  ('a03t17', 3, 2, 6, 1, 1, 2, 0),
  ('a03t18', 3, 12, 3, 0, 2, 0, 1),
  ('a03t19', 3, 2, 12, 1, 1, 2, 0),
  ('a03t20', 3, 2, 6, 1, 1, 2, 0),
  ('a03t26_e', 3, 33, 9, 0, 2, 0, 2),
  ('a03t26_u', 3, 33, 9, 0, 2, 0, 3),
  ('a03t26', 3, 33, 9, 0, 2, 0, 4),
  ('a03t27', 3, 4, 1, 0, 2, 0, 5),
  ('a03t38', 3, 1, 6, 0, 1, 0, 0),
  ('a04t01', 4, 0, 25, 1, 1, 0, 0),
  ('a04t01_ö', 4, 22, 25, 0, 2, 0, 1),
  ('a04t02', 4, 0, 14, 1, 1, 0, 0),
  ('a04t02_ö', 4, 12, 14, 0, 2, 0, 2),
  ('a04t03', 4, 5, 21, 1, 2, 5, 3),
  ('a04t04_e', 4, 19, 30, 0, 2, 0, 4),
  ('a04t04_u', 4, 19, 30, 0, 2, 0, 5),
  ('a04t04', 4, 19, 30, 0, 2, 0, 6),
  ('a04t04a', 4, 19, 15, 0, 3, 0, 0),
  ('a04t04b', 4, 19, 15, 0, 3, 0, 0),
  ('a04t04_ea', 4, 19, 15, 0, 3, 0, 0),
  ('a04t04_eb', 4, 19, 15, 0, 3, 0, 0),
  ('a04t04_ua', 4, 19, 15, 0, 3, 0, 0),
  ('a04t04_ub', 4, 19, 15, 0, 3, 0, 0),
  ('a04t05', 4, 19, 5, 0, 2, 0, 7),
  ('a04t06', 4, 24, 14, 0, 2, 0, 8),
  ('a04t08_e', 4, 16, 9, 0, 2, 0, 9),
  ('a04t08_u', 4, 16, 9, 0, 2, 0, 10),
  ('a04t08', 4, 16, 9, 0, 2, 0, 11),
  ('a04t09', 4, 16, 11, 0, 2, 0, 13),
  ('a04t10', 4, 1, 5, 1, 1, 1, 0),
  ('a04t11', 4, 15, 10, 0, 2, 0, 14),
  ('a04t12', 4, 5, 9, 0, 2, 0, 12),
  ('a04t13', 5, 0, 13, 1, 1, 0, 0),
  ('a04t13_ö', 5, 10, 13, 0, 2, 0, 1),
  ('a04t14', 5, 18, 4, 0, 2, 0, 2),
  ('a04t28', 5, 18, 8, 0, 2, 0, 3),
  ('a04t29', 5, 18, 8, 0, 2, 0, 4),
  ('a04t30', 5, 18, 2, 0, 2, 0, 5),
  ('a04t31', 5, 18, 4, 0, 2, 0, 6),
  ('a04t32', 5, 18, 2, 0, 2, 0, 7),
  ('a04t33', 5, 18, 4, 0, 2, 0, 8),
  ('a04t35', 5, 18, 4, 0, 2, 0, 9),
  ('a04t37', 5, 16, 16, 0, 2, 0, 10),
  ('sta1int', 1, 1, 1, 0, 1, 0, 0),
  ('sta2kar', 2, 1, 1, 0, 1, 0, 0),
  ('sta3kep', 3, 1, 1, 0, 1, 0, 0),
  ('sta4tag', 4, 1, 1, 0, 1, 0, 0),
  ('sta4tagokl', 5, 1, 1, 0, 1, 0, 0);
CREATE TEMP TABLE szamok (n INT);
WITH RECURSIVE s(n) AS (SELECT 1 UNION ALL SELECT n + 1 FROM s WHERE n < 40) INSERT INTO szamok SELECT n FROM s;

-- Only an expandable table keeps a fixed column (in its grid of fixed columns); a fixed table's
-- header spans every column.
INSERT INTO def_Tablak (TablaNev, Felirat, LapTipKod, TablaSzerkezet, OsszSorrend, Sorok, Oszlopok, Bovitheto, FixSor, FixOszlop)
  SELECT TablaNev, TablaNev, LapTipKod, TablaSzerkezet, OsszSorrend, Sorok, Oszlopok, Bovitheto, FixSor, Bovitheto FROM spec;
-- The summary tables are computed, not typed in; a04t09 and a04t11 are typed in and only their
-- formula cells are computed by the summary run.
UPDATE def_Tablak SET IrasVedett = 1 WHERE TablaSzerkezet = 2 AND Bovitheto = 0 AND TablaNev NOT IN ('a04t09', 'a04t11');
-- Header labels: one per column above the data (container 1), one per row of a fixed table on
-- the left (container 0), and the row-number header of an expandable table (container 2).
INSERT INTO def_Feliratok (TablaNev, Container, KezdoSor, KezdoOszlop, SorEgyesites, OszlopEgyesites, Felirat, TeljesFelirat)
  SELECT TablaNev, 1, 0, n - 1 - Bovitheto, 1, 1, printf('o%02d', n), printf('o%02d', n) FROM spec, szamok
  WHERE n <= Oszlopok AND n > Bovitheto AND TablaNev NOT LIKE 'sta%';
INSERT INTO def_Feliratok (TablaNev, Container, KezdoSor, KezdoOszlop, SorEgyesites, OszlopEgyesites, Felirat, TeljesFelirat)
  SELECT TablaNev, 0, n - 1, 0, 1, 1, printf('%d.', n), printf('%d.', n) FROM spec, szamok WHERE n <= Sorok AND Bovitheto = 0 AND TablaNev NOT LIKE 'sta%';
-- An expandable table's first column stays in place beside the row number (container 2).
INSERT INTO def_Feliratok (TablaNev, Container, KezdoSor, KezdoOszlop, SorEgyesites, OszlopEgyesites, Felirat, TeljesFelirat)
  SELECT TablaNev, 2, 0, 0, 1, 1, 'sor', 'sorszám' FROM spec WHERE Bovitheto = 1
  UNION ALL SELECT TablaNev, 2, 0, 1, 1, 1, 'o01', 'o01' FROM spec WHERE Bovitheto = 1;
-- The entry forms' fields: every column of a row; a04t13 comes in pairs whose o01 (the row's own
-- number) and o02 (1 or 2) the form fills in, and whose o05 and o06 are text.
INSERT INTO tip_GumiMezok (TablaNev, VezElemNev, Felirat, Tipus, Sorrend)
  SELECT TablaNev, printf('tbx_o%02d', n), printf('o%02d', n), 1, n FROM spec, szamok
  WHERE Bovitheto = 1 AND TablaNev NOT IN ('a04t01', 'a04t13') AND n <= Oszlopok;
INSERT INTO tip_GumiMezok (TablaNev, VezElemNev, Felirat, Tipus, Sorrend)
  SELECT 'a04t13', printf('tbx_s%do%02d', s.n, n.n), printf('%d. sor o%02d', s.n, n.n), CASE WHEN n.n IN (5, 6) THEN 2 ELSE 1 END, s.n * 100 + n.n
  FROM szamok s, szamok n WHERE s.n <= 2 AND n.n BETWEEN 3 AND 13;
INSERT INTO tip_GumiMezok (TablaNev, VezElemNev, Felirat, Tipus, Sorrend) VALUES ('a04t01', 'tbx_s1o05', 'o05', 1, 5), ('a04t01', 'tbx_s2o05', 'o05', 1, 105);
INSERT INTO tip_GumiMezok (TablaNev, VezElemNev, Felirat, Tipus, Sorrend, Kotelezo)
  SELECT 'Hallgatok', name, name, CASE WHEN type = 'TEXT' THEN 2 ELSE 0 END, cid,
    name IN ('HallgAzon', 'l_id', 'ElsoBeirEv', 'Neme', 'SzulEv', 'Kulfoldi1') FROM pragma_table_info('Hallgatok');

-- Abbreviated captions with their full form (ne_roviditesek lists them).
UPDATE def_Feliratok SET Felirat = 'Össz.', TeljesFelirat = 'Összesen' WHERE TablaNev = 'a04t03' AND Container = 1 AND KezdoOszlop = 10;
UPDATE def_Feliratok SET Felirat = 'Nő', TeljesFelirat = 'Nő' WHERE TablaNev = 'a04t03' AND Container = 1 AND KezdoOszlop = 11;
UPDATE def_Feliratok SET Felirat = 'Külf.&áll.', TeljesFelirat = 'Külf. áll.' WHERE TablaNev = 'a04t03' AND Container = 1 AND KezdoOszlop = 12;

-- The side headers of a03t15 take no data; its row 1 holds at most 9999 in each column.
INSERT INTO tip_FixMezok (TablaNev, Mezo, Engedelyezett, Kotelezo, Tipus, MinErtek, MaxErtek, MezoLeiras)
  SELECT 'a03t15', printf('s01o%02d', n), 1, 0, 1, 0, 9999, 'legfeljebb 9999' FROM szamok WHERE n <= 14;
INSERT INTO tip_FixMezok VALUES ('a03t15', 's05o01', 0, 0, 1, 0, 0, 'nem kitöltendő');

-- Formula cells: the totals row of a04t09 and the row totals of a04t11.
INSERT INTO def_CalcMezok (TablaNev, Mezo, Keplet, OszlopCalc, MezoSorrend)
  SELECT 'a04t09', printf('s16o%02d', n), printf('+s01o%02d,+s03o%02d,+s05o%02d,+s07o%02d,+s09o%02d,+s11o%02d,+s13o%02d', n, n, n, n, n, n, n), 0, n
  FROM szamok WHERE n BETWEEN 2 AND 11;
INSERT INTO def_CalcMezok (TablaNev, Mezo, Keplet, OszlopCalc, MezoSorrend)
  SELECT 'a04t11', printf('s%02do10', n), printf('+s%02do01,+s%02do02,+s%02do03,+s%02do04,+s%02do05,+s%02do06,+s%02do07', n, n, n, n, n, n, n), 0, n
  FROM szamok WHERE n <= 15;

-- The rows of the fixed tables, and the fixed leading rows of the expandable ones, for every
-- sheet of their type.
INSERT INTO a01t24_e (int_id, l_id, s_id) SELECT l.int_id, l.l_id, n FROM LajstromUnion l, szamok WHERE l.LapTipNev='sta1int' AND n<=33;
INSERT INTO a01t24_u (int_id, l_id, s_id) SELECT l.int_id, l.l_id, n FROM LajstromUnion l, szamok WHERE l.LapTipNev='sta1int' AND n<=33;
INSERT INTO a01t24 (int_id, l_id, s_id) SELECT l.int_id, l.l_id, n FROM LajstromUnion l, szamok WHERE l.LapTipNev='sta1int' AND n<=33;
INSERT INTO a01t25 (int_id, l_id, s_id) SELECT l.int_id, l.l_id, n FROM LajstromUnion l, szamok WHERE l.LapTipNev='sta1int' AND n<=4;
INSERT INTO a01t34 (int_id, l_id, s_id) SELECT l.int_id, l.l_id, n FROM LajstromUnion l, szamok WHERE l.LapTipNev='sta1int' AND n<=1;
INSERT INTO a02t22_e (int_id, l_id, s_id) SELECT l.int_id, l.l_id, n FROM LajstromUnion l, szamok WHERE l.LapTipNev='sta2kar' AND n<=33;
INSERT INTO a02t22_u (int_id, l_id, s_id) SELECT l.int_id, l.l_id, n FROM LajstromUnion l, szamok WHERE l.LapTipNev='sta2kar' AND n<=33;
INSERT INTO a02t22 (int_id, l_id, s_id) SELECT l.int_id, l.l_id, n FROM LajstromUnion l, szamok WHERE l.LapTipNev='sta2kar' AND n<=33;
INSERT INTO a02t23 (int_id, l_id, s_id) SELECT l.int_id, l.l_id, n FROM LajstromUnion l, szamok WHERE l.LapTipNev='sta2kar' AND n<=4;
INSERT INTO a02t36 (int_id, l_id, s_id) SELECT l.int_id, l.l_id, n FROM LajstromUnion l, szamok WHERE l.LapTipNev='sta2kar' AND n<=1;
INSERT INTO a03t15 (int_id, l_id, s_id) SELECT l.int_id, l.l_id, n FROM LajstromUnion l, szamok WHERE l.LapTipNev='sta3kep' AND n<=5;
INSERT INTO a03t17 (int_id, l_id, s_id) SELECT l.int_id, l.l_id, n FROM LajstromUnion l, szamok WHERE l.LapTipNev='sta3kep' AND n<=2;
INSERT INTO a03t18 (int_id, l_id, s_id) SELECT l.int_id, l.l_id, n FROM LajstromUnion l, szamok WHERE l.LapTipNev='sta3kep' AND n<=12;
INSERT INTO a03t19 (int_id, l_id, s_id) SELECT l.int_id, l.l_id, n FROM LajstromUnion l, szamok WHERE l.LapTipNev='sta3kep' AND n<=2;
INSERT INTO a03t20 (int_id, l_id, s_id) SELECT l.int_id, l.l_id, n FROM LajstromUnion l, szamok WHERE l.LapTipNev='sta3kep' AND n<=2;
INSERT INTO a03t26_e (int_id, l_id, s_id) SELECT l.int_id, l.l_id, n FROM LajstromUnion l, szamok WHERE l.LapTipNev='sta3kep' AND n<=33;
INSERT INTO a03t26_u (int_id, l_id, s_id) SELECT l.int_id, l.l_id, n FROM LajstromUnion l, szamok WHERE l.LapTipNev='sta3kep' AND n<=33;
INSERT INTO a03t26 (int_id, l_id, s_id) SELECT l.int_id, l.l_id, n FROM LajstromUnion l, szamok WHERE l.LapTipNev='sta3kep' AND n<=33;
INSERT INTO a03t27 (int_id, l_id, s_id) SELECT l.int_id, l.l_id, n FROM LajstromUnion l, szamok WHERE l.LapTipNev='sta3kep' AND n<=4;
INSERT INTO a03t38 (int_id, l_id, s_id) SELECT l.int_id, l.l_id, n FROM LajstromUnion l, szamok WHERE l.LapTipNev='sta3kep' AND n<=1;
INSERT INTO a04t01_ö (int_id, l_id, s_id) SELECT l.int_id, l.l_id, n FROM LajstromUnion l, szamok WHERE l.LapTipNev='sta4tag' AND n<=22;
INSERT INTO a04t02_ö (int_id, l_id, s_id) SELECT l.int_id, l.l_id, n FROM LajstromUnion l, szamok WHERE l.LapTipNev='sta4tag' AND n<=12;
INSERT INTO a04t03 (int_id, l_id, s_id) SELECT l.int_id, l.l_id, n FROM LajstromUnion l, szamok WHERE l.LapTipNev='sta4tag' AND n<=5;
INSERT INTO a04t04_e (int_id, l_id, s_id) SELECT l.int_id, l.l_id, n FROM LajstromUnion l, szamok WHERE l.LapTipNev='sta4tag' AND n<=19;
INSERT INTO a04t04_u (int_id, l_id, s_id) SELECT l.int_id, l.l_id, n FROM LajstromUnion l, szamok WHERE l.LapTipNev='sta4tag' AND n<=19;
INSERT INTO a04t04 (int_id, l_id, s_id) SELECT l.int_id, l.l_id, n FROM LajstromUnion l, szamok WHERE l.LapTipNev='sta4tag' AND n<=19;
INSERT INTO a04t05 (int_id, l_id, s_id) SELECT l.int_id, l.l_id, n FROM LajstromUnion l, szamok WHERE l.LapTipNev='sta4tag' AND n<=19;
INSERT INTO a04t06 (int_id, l_id, s_id) SELECT l.int_id, l.l_id, n FROM LajstromUnion l, szamok WHERE l.LapTipNev='sta4tag' AND n<=24;
INSERT INTO a04t08_e (int_id, l_id, s_id) SELECT l.int_id, l.l_id, n FROM LajstromUnion l, szamok WHERE l.LapTipNev='sta4tag' AND n<=16;
INSERT INTO a04t08_u (int_id, l_id, s_id) SELECT l.int_id, l.l_id, n FROM LajstromUnion l, szamok WHERE l.LapTipNev='sta4tag' AND n<=16;
INSERT INTO a04t08 (int_id, l_id, s_id) SELECT l.int_id, l.l_id, n FROM LajstromUnion l, szamok WHERE l.LapTipNev='sta4tag' AND n<=16;
INSERT INTO a04t09 (int_id, l_id, s_id) SELECT l.int_id, l.l_id, n FROM LajstromUnion l, szamok WHERE l.LapTipNev='sta4tag' AND n<=16;
INSERT INTO a04t10 (int_id, l_id, s_id) SELECT l.int_id, l.l_id, n FROM LajstromUnion l, szamok WHERE l.LapTipNev='sta4tag' AND n<=1;
INSERT INTO a04t11 (int_id, l_id, s_id) SELECT l.int_id, l.l_id, n FROM LajstromUnion l, szamok WHERE l.LapTipNev='sta4tag' AND n<=15;
INSERT INTO a04t12 (int_id, l_id, s_id) SELECT l.int_id, l.l_id, n FROM LajstromUnion l, szamok WHERE l.LapTipNev='sta4tag' AND n<=5;
INSERT INTO a04t13_ö (int_id, l_id, s_id) SELECT l.int_id, l.l_id, n FROM LajstromUnion l, szamok WHERE l.LapTipNev='sta4tagokl' AND n<=10;
INSERT INTO a04t14 (int_id, l_id, s_id) SELECT l.int_id, l.l_id, n FROM LajstromUnion l, szamok WHERE l.LapTipNev='sta4tagokl' AND n<=18;
INSERT INTO a04t28 (int_id, l_id, s_id) SELECT l.int_id, l.l_id, n FROM LajstromUnion l, szamok WHERE l.LapTipNev='sta4tagokl' AND n<=18;
INSERT INTO a04t29 (int_id, l_id, s_id) SELECT l.int_id, l.l_id, n FROM LajstromUnion l, szamok WHERE l.LapTipNev='sta4tagokl' AND n<=18;
INSERT INTO a04t30 (int_id, l_id, s_id) SELECT l.int_id, l.l_id, n FROM LajstromUnion l, szamok WHERE l.LapTipNev='sta4tagokl' AND n<=18;
INSERT INTO a04t31 (int_id, l_id, s_id) SELECT l.int_id, l.l_id, n FROM LajstromUnion l, szamok WHERE l.LapTipNev='sta4tagokl' AND n<=18;
INSERT INTO a04t32 (int_id, l_id, s_id) SELECT l.int_id, l.l_id, n FROM LajstromUnion l, szamok WHERE l.LapTipNev='sta4tagokl' AND n<=18;
INSERT INTO a04t33 (int_id, l_id, s_id) SELECT l.int_id, l.l_id, n FROM LajstromUnion l, szamok WHERE l.LapTipNev='sta4tagokl' AND n<=18;
INSERT INTO a04t35 (int_id, l_id, s_id) SELECT l.int_id, l.l_id, n FROM LajstromUnion l, szamok WHERE l.LapTipNev='sta4tagokl' AND n<=18;
INSERT INTO a04t37 (int_id, l_id, s_id) SELECT l.int_id, l.l_id, n FROM LajstromUnion l, szamok WHERE l.LapTipNev='sta4tagokl' AND n<=16;

-- The checks of a student file before its import: each field (Tabla1.MezoNev1) must not be NULL;
-- its code must be in Tabla2.MezoNev2 (unless '-'); rows matching WhereFelt hold a forbidden
-- value; where KotelezoFelt holds it must be given, and with KotelezoFeltInv it must stay empty
-- where KotelezoFelt does not hold.
CREATE TABLE Hallg_Ellenorzes (Tabla1 TEXT, MezoNev1 TEXT, Tabla2 TEXT, MezoNev2 TEXT, WhereFelt TEXT,
  KotelezoFelt TEXT, KotelezoFeltInv BIT NOT NULL DEFAULT 0);
INSERT INTO Hallg_Ellenorzes VALUES
  ('Hallgatok', 'Neme', 'Nemek', 'Azonosito', NULL, '1=1', 0),
  ('Hallgatok', 'Kulfoldi1', 'Orszagok', 'oecdkod', NULL, '1=1', 0),
  ('Hallgatok', 'SzulEv', '-', '-', 'Hallgatok.ElsoBeirEv<Hallgatok.SzulEv+15', '1=1', 0),
  ('Hallgatok', 'KulfoldiOsztondijKateg', 'Hallg_KulfoldiOsztondij', 'Azonosito', NULL, 'Kulfoldi1<>348', 1),
  ('Hallgatok', 'Szak_Tagozat', '-', '-', NULL, 'szak1_SzakKod>0', 0),
  ('HallgatoVegzettsegek', 'Vegz1_VegzKod', 'szakok', 'Sorszam', NULL, '1=0', 0);

-- The import copies each row of a student file's table through ne_<table>_Import, its values in
-- column order.
INSERT INTO jet_Lekerdezesek SELECT 'ne_Hallgatok_Import', 'INSERT INTO Hallgatok VALUES (' || group_concat('?', ', ') || ')' FROM pragma_table_info('Hallgatok');
INSERT INTO jet_Lekerdezesek SELECT 'ne_HallgatoVegzettsegek_Import', 'INSERT INTO HallgatoVegzettsegek VALUES (' || group_concat('?', ', ') || ')' FROM pragma_table_info('HallgatoVegzettsegek');

-- The sheets whose expandable tables the students' data fill.
CREATE VIEW ne_Hallgatoi_FrissithetoLapok AS SELECT l_id FROM sta4tag UNION SELECT l_id FROM sta4tagokl;

-- What the students' data give the expandable tables, per sheet that they fill (ElsoBeirEv: 1 for
-- students admitted from 2006 on, 0 before). Every value is a number (the teacher flags text), none NULL.
-- a04t01: students per programme, or pair of programmes.
CREATE VIEW ne_Hallgatoi_a04t01 AS SELECT h.l_id, CASE WHEN h.ElsoBeirEv >= 2006 THEN 1 ELSE 0 END AS ElsoBeirEv, h.Szak_KepzesTipus,
  sum(h.Neme = 2) AS no, sum(h.ElsoDiploma = 1) AS elsodiploma,
  sum(h.Kulfoldi1 > 0 AND h.Kulfoldi1 <> 348) AS kulfoldiOsszesen,
  sum(h.Kulfoldi1 > 0 AND h.Kulfoldi1 <> 348 AND h.LakhelyOrszag = 348) AS kulfoldiAllando,
  h.szak1_ProgramTipus AS szak1_ProgramTipus,
  h.szak1_SzakKod AS szak1_SzakKod,
  CASE WHEN upper(s1.TanarSzak) = 'T' THEN 't' ELSE '' END AS szak1_TanarSzak,
  ifnull(k1.Azonosito, 0) AS szakok_1_KepzesSzint,
  h.szak1_KepzesNyelv AS szak1_KepzesNyelv,
  sum(h.szak1_Evfolyam = 1) AS szak1_evfolyam1,
  sum(h.szak1_Evfolyam = 2) AS szak1_evfolyam2,
  sum(h.szak1_Evfolyam = 3) AS szak1_evfolyam3,
  sum(h.szak1_Evfolyam = 4) AS szak1_evfolyam4,
  sum(h.szak1_Evfolyam = 5) AS szak1_evfolyam5,
  sum(h.szak1_Evfolyam = 6) AS szak1_evfolyam6,
  sum(h.szak1_Evfolyam > 0) AS szak1_evfolyamossz,
  sum(h.szak1_Allapot = 1) AS szak1_ujbelepo,
  sum(h.szak1_Allapot = 2) AS szak1_visszalepo,
  sum(h.szak1_Allapot = 3) AS szak1_folytato,
  sum(h.szak1_UtolsoEves = 1) AS szak1_utolsoeves,
  sum(h.szak1_AllamiFin = 1) AS szak1_allamilagtamogatott,
  sum(h.szak1_AllamiFin = 1 AND h.szak1_Evfolyam = 1) AS szak1_elsoEvfAllamilagFin,
  h.szak2_ProgramTipus AS szak2_ProgramTipus,
  h.szak2_SzakKod AS szak2_SzakKod,
  CASE WHEN upper(s2.TanarSzak) = 'T' THEN 't' ELSE '' END AS szak2_TanarSzak,
  ifnull(k2.Azonosito, 0) AS szakok_2_KepzesSzint,
  h.szak2_KepzesNyelv AS szak2_KepzesNyelv,
  sum(h.szak2_Evfolyam = 1) AS szak2_evfolyam1,
  sum(h.szak2_Evfolyam = 2) AS szak2_evfolyam2,
  sum(h.szak2_Evfolyam = 3) AS szak2_evfolyam3,
  sum(h.szak2_Evfolyam = 4) AS szak2_evfolyam4,
  sum(h.szak2_Evfolyam = 5) AS szak2_evfolyam5,
  sum(h.szak2_Evfolyam = 6) AS szak2_evfolyam6,
  sum(h.szak2_Evfolyam > 0) AS szak2_evfolyamossz,
  sum(h.szak2_Allapot = 1) AS szak2_ujbelepo,
  sum(h.szak2_Allapot = 2) AS szak2_visszalepo,
  sum(h.szak2_Allapot = 3) AS szak2_folytato,
  sum(h.szak2_UtolsoEves = 1) AS szak2_utolsoeves,
  sum(h.szak2_AllamiFin = 1) AS szak2_allamilagtamogatott,
  sum(h.szak2_AllamiFin = 1 AND h.szak2_Evfolyam = 1) AS szak2_elsoEvfAllamilagFin
FROM ((((Hallgatok h LEFT JOIN szakok s1 ON h.szak1_SzakKod = s1.Sorszam) LEFT JOIN KepzesSzintek k1 ON k1.KepzesSzintKod = s1.KepzesSzint)
  LEFT JOIN szakok s2 ON h.szak2_SzakKod = s2.Sorszam) LEFT JOIN KepzesSzintek k2 ON k2.KepzesSzintKod = s2.KepzesSzint)
WHERE h.szak1_SzakKod > 0 AND h.l_id IN (SELECT l_id FROM ne_Hallgatoi_FrissithetoLapok)
GROUP BY h.l_id, 2, h.Szak_KepzesTipus, h.szak1_SzakKod, h.szak1_ProgramTipus, h.szak1_KepzesNyelv, h.szak2_SzakKod, h.szak2_ProgramTipus, h.szak2_KepzesNyelv;
-- a04t02: doctoral students per field of science and funding.
CREATE VIEW ne_Hallgatoi_a04t02 AS SELECT h.l_id, h.tud_AgKod AS tud_AgKod, h.tud_Finanszirozas AS tud_Finanszirozas, CASE WHEN h.ElsoBeirEv >= 2006 THEN 1 ELSE 0 END AS ElsoBeirEv,
  sum(h.tud_Evfolyam = 1) AS tud_evfolyam1, sum(h.tud_Evfolyam = 2) AS tud_evfolyam2, sum(h.tud_Evfolyam = 3) AS tud_evfolyam3,
  sum(h.tud_Evfolyam > 0) AS tud_evfolyamossz, sum(h.tud_Allapot = 1) AS tud_ujbelepo, sum(h.tud_Allapot = 2) AS tud_visszalepo,
  sum(h.tud_Allapot = 3) AS tud_folytato, sum(h.tud_UtolsoEves = 1) AS tud_utolsoeves,
  sum(h.Neme = 2) AS no, sum(h.ElsoDiploma = 1) AS elsodiploma,
  sum(h.Kulfoldi1 > 0 AND h.Kulfoldi1 <> 348) AS kulfoldiOsszesen,
  sum(h.Kulfoldi1 > 0 AND h.Kulfoldi1 <> 348 AND h.LakhelyOrszag = 348) AS kulfoldiAllando
FROM Hallgatok h WHERE h.tud_AgKod > 0 AND h.l_id IN (SELECT l_id FROM ne_Hallgatoi_FrissithetoLapok) GROUP BY h.l_id, h.tud_AgKod, h.tud_Finanszirozas, 4;
-- a04t03: foreign students per citizenship, by level and scholarship category.
CREATE VIEW ne_Hallgatoi_a04t03 AS SELECT h.l_id, CASE WHEN h.ElsoBeirEv >= 2006 THEN 1 ELSE 0 END AS ElsoBeirEv, h.Kulfoldi1 AS Kulfoldi1,
  sum(k.Azonosito = 1) AS Hallg_Felsofoku,
  sum(k.Azonosito = 2) AS Hallg_Foiskolai,
  sum(k.Azonosito = 3) AS Hallg_Egyetemi,
  sum(k.Azonosito = 4) AS Hallg_AlapKepzes,
  sum(k.Azonosito = 7) AS Hallg_MesterKepzes,
  sum(k.Azonosito IN (8, 9)) AS Hallg_Osztatlan,
  sum(k.Azonosito = 5) AS Hallg_Szakiranyu,
  sum(h.tud_AgKod > 0) AS Hallg_PHD,
  count(*) AS Hallg_Ossz, sum(h.Neme = 2) AS no, sum(h.LakhelyOrszag = 348) AS Hallg_KulfoldiAllando,
  sum(h.KulfoldiOsztondijKateg = 1) AS Hallg_OsztondijKatA1,
  sum(h.KulfoldiOsztondijKateg = 2) AS Hallg_OsztondijKatA2,
  sum(h.KulfoldiOsztondijKateg = 3) AS Hallg_OsztondijKatA3,
  sum(h.KulfoldiOsztondijKateg = 4) AS Hallg_OsztondijKatB,
  sum(h.KulfoldiOsztondijKateg = 5) AS Hallg_OsztondijKatC,
  sum(h.KulfoldiOsztondijKateg = 6) AS Hallg_OsztondijKatD,
  sum(h.KulfoldiOsztondijKateg = 7) AS Hallg_OsztondijKatE,
  sum(h.KulfoldiOsztondijKateg = 8) AS Hallg_OsztondijKatF
FROM (Hallgatok h LEFT JOIN szakok s ON h.szak1_SzakKod = s.Sorszam) LEFT JOIN KepzesSzintek k ON k.KepzesSzintKod = s.KepzesSzint
WHERE h.Kulfoldi1 > 0 AND h.Kulfoldi1 <> 348 AND h.l_id IN (SELECT l_id FROM ne_Hallgatoi_FrissithetoLapok) GROUP BY h.l_id, 2, h.Kulfoldi1;
-- a04t10: students per foreign language they learn first or second; the instructors are not part
-- of the students' data.
CREATE VIEW ne_Hallgatoi_a04t10 AS SELECT h.l_id, n.Azonosito AS Azonosito, sum(h.nyelv_Idegen1 = n.Azonosito) AS nyelv_Idegen1,
  sum(h.nyelv_Idegen2 = n.Azonosito) AS nyelv_Idegen2, count(*) AS nyelv_Ossz, 0 AS Oktato
FROM Hallgatok h INNER JOIN Nyelvek n ON h.nyelv_Idegen1 = n.Azonosito OR h.nyelv_Idegen2 = n.Azonosito
WHERE h.l_id IN (SELECT l_id FROM ne_Hallgatoi_FrissithetoLapok)
GROUP BY h.l_id, n.Azonosito;
-- a04t13: degrees per programme, or pair of programmes, on the degree sheet of the students' section.
CREATE VIEW ne_Hallgatoi_a04t13 AS SELECT o.l_id, sum(h.Neme = 2) AS no, sum(h.Kulfoldi1 > 0 AND h.Kulfoldi1 <> 348) AS kulfoldi,
  sum(h.ElsoDiploma = 1) AS elsoDiploma,
  v.Vegz1_VegzKod AS vegz1_VegzKod,
  ifnull(k1.Azonosito, 0) AS szakok_1_KepzesSzint,
  ifnull(v.Vegz1_Honositott, '') AS vegz1_Honositott,
  CASE WHEN upper(s1.TanarSzak) = 'T' THEN 't' ELSE '' END AS vegz1_TanarSzak,
  sum(v.Vegz1_zVizsgMegjelent = 1) AS vegz1_zVizsgMegjelent,
  sum(v.Vegz1_VegzKod > 0) AS vegz1_osszesen,
  sum(v.Vegz1_AllamiTam = 1) AS vegz1_allamilagTamogatott,
  sum(v.Vegz1_AllamiTam = 0) AS vegz1_koltsegTeriteses,
  v.Vegz2_VegzKod AS vegz2_VegzKod,
  ifnull(k2.Azonosito, 0) AS szakok_2_KepzesSzint,
  ifnull(v.Vegz2_Honositott, '') AS vegz2_Honositott,
  CASE WHEN upper(s2.TanarSzak) = 'T' THEN 't' ELSE '' END AS vegz2_TanarSzak,
  sum(v.Vegz2_zVizsgMegjelent = 1) AS vegz2_zVizsgMegjelent,
  sum(v.Vegz2_VegzKod > 0) AS vegz2_osszesen,
  sum(v.Vegz2_AllamiTam = 1) AS vegz2_allamilagTamogatott,
  sum(v.Vegz2_AllamiTam = 0) AS vegz2_koltsegTeriteses
FROM ((((((HallgatoVegzettsegek v INNER JOIN Hallgatok h ON h.HallgID = v.HallgID) INNER JOIN sta4tagokl o ON o.szulo_l_id = h.l_id)
  LEFT JOIN szakok s1 ON v.Vegz1_VegzKod = s1.Sorszam) LEFT JOIN KepzesSzintek k1 ON k1.KepzesSzintKod = s1.KepzesSzint)
  LEFT JOIN szakok s2 ON v.Vegz2_VegzKod = s2.Sorszam) LEFT JOIN KepzesSzintek k2 ON k2.KepzesSzintKod = s2.KepzesSzint)
WHERE v.Vegz1_VegzKod > 0
GROUP BY o.l_id, v.Vegz1_VegzKod, v.Vegz1_Honositott, v.Vegz2_VegzKod, v.Vegz2_Honositott;
