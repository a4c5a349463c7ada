-- The student database, valrolio_hallgatoi.mdb (an SQLite file standing in for the Access file):
--   sqlite3 valrolio_hallgatoi.mdb < 001_zalrerix/db/hallgatoi.sql
PRAGMA encoding = 'UTF-8';
CREATE TABLE intezmenyek (Azonosito INT PRIMARY KEY, Azonosito_OM TEXT, Tipus TEXT, Szint TEXT, Rovid_nev TEXT,
  Rnint TEXT, Rnkar TEXT, Fennt1 TEXT, Fennt2 TEXT, Fennt3 TEXT, Tudter TEXT, Megye TEXT, Nev TEXT, Vezeto TEXT,
  Irsz TEXT, Szekhely TEXT, Kozterulet TEXT, Hazszam TEXT, Telefon_01 TEXT, Telefon_02 TEXT, Telefon_03 TEXT,
  Fax TEXT, UtolagFelvett BIT, OM_fin INT);
CREATE TABLE szakok (Sorszam INT PRIMARY KEY, SzakHiv INT, KepzesSzint TEXT COLLATE NOCASE, Szak TEXT COLLATE NOCASE,
  TanarSzak TEXT COLLATE NOCASE, KepzesIdoOECD INT, VegzHiv INT, Vegzettseg TEXT COLLATE NOCASE);
