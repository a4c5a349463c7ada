using System;
using System.Collections;
using System.Data;
using zalrerix.Ellenorzes;
using zalrerix.Komponensek;

namespace zalrerix.Tablak
{
	/// <summary>
	/// An expandable table of one sheet: its layout from def_Tablak and its rows, the FixSor
	/// leading (total) rows first. Rows change only through the entry forms.
	/// </summary>
	public class tbl_GumiTabla
	{
		private string nev;
		private int int_id;
		private int l_id;
		private int oszlopok, fixOszlop, fixSor, kezdoOszlop;
		private bool sorSzamlalo, irasVedett;
		private DataTable tblAdatok;
		private bool[] tortOszlopok;

		public tbl_GumiTabla(string tablaNev, int intkod, int lapkod)
		{
			nev = tablaNev;
			int_id = intkod;
			l_id = lapkod;
			ParameterLista p = new ParameterLista();
			p.Add("TablaNev", tablaNev);
			DataRow sor = new DB().ListaStrSql("SELECT Oszlopok, FixOszlop, FixSor, KezdoOszlop, SorSzamlalo, IrasVedett FROM def_Tablak WHERE TablaNev=?", p).Rows[0];
			oszlopok = Altalanos.Konv_int(sor["Oszlopok"]);
			fixOszlop = Altalanos.Konv_int(sor["FixOszlop"]);
			fixSor = Altalanos.Konv_int(sor["FixSor"]);
			kezdoOszlop = Altalanos.Konv_int(sor["KezdoOszlop"]);
			sorSzamlalo = Altalanos.Konv_bool(sor["SorSzamlalo"]);
			irasVedett = Altalanos.Konv_bool(sor["IrasVedett"]);
		}

		public string Nev { get { return nev; } }
		public int Int_id { get { return int_id; } }
		public int L_id { get { return l_id; } }
		public int Oszlopok { get { return oszlopok; } }
		public int FixOszlop { get { return fixOszlop; } }
		public int FixSor { get { return fixSor; } }
		public int KezdoOszlop { get { return kezdoOszlop; } }
		/// <summary>The fixed-column grid starts with the row number (s_id).</summary>
		public bool SorSzamlalo { get { return sorSzamlalo; } }
		public bool IrasVedett { get { return irasVedett; } }
		public DataTable TblAdatok { get { return tblAdatok; } }

		/// <summary>Which columns o01..oNN hold fractions (shown with decimals), by index from 0.</summary>
		public bool[] TortOszlopok { get { return tortOszlopok; } }

		public void TipusFeltoltes()
		{
			DataTable sema = new DB().ListaStrSqlSchema("SELECT * FROM " + nev);
			tortOszlopok = new bool[oszlopok];
			for (int i = 0; i < oszlopok; i++)
			{
				Type tipus = sema.Columns["o" + (i + 1).ToString("00")].DataType;
				tortOszlopok[i] = tipus == typeof(double) || tipus == typeof(float);
			}
		}

		/// <summary>Loads the sheet's rows in s_id order; false after an error was shown.</summary>
		public bool AdatFeltoltes()
		{
			try
			{
				ParameterLista p = new ParameterLista();
				p.Add("int_id", int_id);
				p.Add("l_id", l_id);
				tblAdatok = new DB().ListaStrSql("SELECT * FROM " + nev + " WHERE int_id=? AND l_id=? ORDER BY s_id", p);
				return true;
			}
			catch (Exception hiba)
			{
				Uzen.Hiba(hiba.Message);
				return false;
			}
		}
	
		/// <summary>Tables whose rows come in pairs tied by sorparID (the s_id of the pair's first row).</summary>
		public static bool Paros(string tablaNev)
		{
			return tablaNev == "a04t01" || tablaNev == "a04t13";
		}

		/// <summary>
		/// Writes the rows of one entry: a row, or a pair of rows tied by sorparID. s_id 0 appends
		/// them after the last row; otherwise they replace the entry at s_id, the rows after it
		/// renumbered where the entry gains or loses its second row. Then the totals rows are
		/// recomputed and the sheet and the sheets above it are marked unchecked, as a delete
		/// does. Returns the s_id of the entry's first row.
		/// </summary>
		public static int SorMentes(string tablaNev, int int_id, int l_id, int s_id, Hashtable[] sorok)
		{
			DB db = new DB();
			ParameterLista p = new ParameterLista();
			p.Add("int_id", int_id);
			p.Add("l_id", l_id);
			string sajat = "SELECT * FROM " + tablaNev + " WHERE int_id=? AND l_id=? ORDER BY s_id";
			DataTable dt = db.ListaStrSql(sajat, p);
			int elso;
			if (s_id > 0)
			{
				DataRow sor = dt.Select("s_id=" + s_id)[0];
				DataRow[] regi = Paros(tablaNev) && sor["sorparID"] != DBNull.Value ? dt.Select("sorparID=" + sor["sorparID"], "s_id") : new DataRow[] { sor };
				elso = (int)regi[0]["s_id"];
				if (regi.Length > sorok.Length)
					Atszamozas(db, tablaNev, int_id, l_id, (int)regi[1]["s_id"], -1);
				else if (regi.Length < sorok.Length)
					Atszamozas(db, tablaNev, int_id, l_id, elso, 1);
				dt = db.ListaStrSql(sajat, p);
			}
			else
			{
				ParameterLista t = new ParameterLista();
				t.Add("TablaNev", tablaNev);
				elso = Altalanos.Konv_int(db.ListaStrSql("SELECT FixSor FROM def_Tablak WHERE TablaNev=?", t).Rows[0][0]);
				foreach (DataRow sor in dt.Rows) elso = Math.Max(elso, (int)sor["s_id"]);
				elso++;
			}
			for (int i = 0; i < sorok.Length; i++)
			{
				DataRow[] talalt = dt.Select("s_id=" + (elso + i));
				DataRow sor = talalt.Length > 0 ? talalt[0] : dt.NewRow();
				sor["int_id"] = int_id;
				sor["l_id"] = l_id;
				sor["s_id"] = elso + i;
				foreach (DictionaryEntry mezo in sorok[i]) sor[(string)mezo.Key] = mezo.Value;
				if (Paros(tablaNev)) sor["sorparID"] = elso;
				// a04t13's first column holds the row's own number.
				if (tablaNev == "a04t13") sor["o01"] = elso + i;
				if (talalt.Length == 0) dt.Rows.Add(sor);
			}
			db.AdatMentes("SELECT * FROM " + tablaNev, dt);
			new Osszesitesek().OsszesitesekFixGumisorok(int_id, l_id, tablaNev);
			Vizsgalatok.AdalapNemEllenorzott(l_id + "," + AdatlapMuveletek.AdatLapSzuloLapSzamok(int_id, l_id));
			return elso;
		}

		/// <summary>
		/// Removes the row at s_id (lepes -1), or makes room after it (lepes 1), moving the later
		/// rows and the pair numbers pointing at them. Negative numbers in between keep the keys
		/// from colliding.
		/// </summary>
		private static void Atszamozas(DB db, string tablaNev, int int_id, int l_id, int s_id, int lepes)
		{
			ParameterLista p = new ParameterLista();
			p.Add("int_id", int_id);
			p.Add("l_id", l_id);
			ParameterLista lap = new ParameterLista();
			lap.Add("int_id", int_id);
			lap.Add("l_id", l_id);
			p.Add("s_id", s_id);
			string hol = " WHERE int_id=? AND l_id=?";
			if (lepes < 0) db.ListaStrSql("DELETE FROM " + tablaNev + hol + " AND s_id=?", p);
			db.ListaStrSql("UPDATE " + tablaNev + " SET s_id=-(s_id+" + lepes + ")" + hol + " AND s_id>?", p);
			db.ListaStrSql("UPDATE " + tablaNev + " SET s_id=-s_id" + hol + " AND s_id<0", lap);
			if (Paros(tablaNev)) db.ListaStrSql("UPDATE " + tablaNev + " SET sorparID=sorparID+" + lepes + hol + " AND sorparID>?", p);
		}
	}
}
