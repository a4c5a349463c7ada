using System;
using System.Data;
using zalrerix.Ellenorzes;
using zalrerix.Komponensek;

namespace zalrerix.Tablak
{
	/// <summary>
	/// A fixed table of one sheet: its layout from def_Tablak, the types of its cells, and its
	/// rows. A change of a cell recomputes the table's formula cells and marks it modified.
	/// </summary>
	public class tbl_FixTabla
	{
		private string nev;
		private int int_id;
		private int l_id;
		private string felirat;
		private int sorok, oszlopok, fixOszlop, kezdoSor, kezdoOszlop;
		private bool irasVedett;
		private MezoInfo[,] mezoTipusok;
		private DataTable tblAdatok;
		private bool adatModosult = false;
		private bool szamitasFolyamatban = false;

		public event EventHandler AdatModosultChanged;
		public event EventHandler AdatNemModosultChanged;

		public tbl_FixTabla(string tablaNev, int intkod, int lapkod)
		{
			nev = tablaNev;
			int_id = intkod;
			l_id = lapkod;
			ParameterLista p = new ParameterLista();
			p.Add("TablaNev", tablaNev);
			DataTable dt = new DB().ListaStrSql("SELECT Felirat, Sorok, Oszlopok, FixOszlop, KezdoSor, KezdoOszlop, IrasVedett FROM def_Tablak WHERE TablaNev=?", p);
			DataRow sor = dt.Rows[0];
			felirat = Altalanos.Konv_string(sor["Felirat"]);
			sorok = Altalanos.Konv_int(sor["Sorok"]);
			oszlopok = Altalanos.Konv_int(sor["Oszlopok"]);
			fixOszlop = Altalanos.Konv_int(sor["FixOszlop"]);
			kezdoSor = Altalanos.Konv_int(sor["KezdoSor"]);
			kezdoOszlop = Altalanos.Konv_int(sor["KezdoOszlop"]);
			irasVedett = Altalanos.Konv_bool(sor["IrasVedett"]);
		}

		public string Nev { get { return nev; } }
		public string Felirat { get { return felirat; } }
		public int Int_id { get { return int_id; } }
		public int L_id { get { return l_id; } }
		public int Sorok { get { return sorok; } }
		public int Oszlopok { get { return oszlopok; } }
		public int FixOszlop { get { return fixOszlop; } }
		public int KezdoSor { get { return kezdoSor; } }
		public int KezdoOszlop { get { return kezdoOszlop; } }
		public bool IrasVedett { get { return irasVedett; } }
		public MezoInfo[,] MezoTipusok { get { return mezoTipusok; } }

		/// <summary>True while many cells change at once; cell changes then recompute nothing.</summary>
		public bool SzamitasFolyamatban
		{
			get { return szamitasFolyamatban; }
			set { szamitasFolyamatban = value; }
		}

		public bool AdatModosult
		{
			get { return adatModosult; }
			set
			{
				if (adatModosult == value) return;
				adatModosult = value;
				if (AdatModosultChanged != null) AdatModosultChanged(this, EventArgs.Empty);
				if (AdatNemModosultChanged != null) AdatNemModosultChanged(this, EventArgs.Empty);
			}
		}

		public bool AdatNemModosult
		{
			get { return !adatModosult; }
		}

		public DataTable TblAdatok
		{
			get { return tblAdatok; }
			set
			{
				if (tblAdatok != null) tblAdatok.ColumnChanged -= new DataColumnChangeEventHandler(Cellavaltozas);
				tblAdatok = value;
				tblAdatok.ColumnChanged += new DataColumnChangeEventHandler(Cellavaltozas);
			}
		}

		/// <summary>
		/// Every cell is enabled, with whole numbers not below zero, except the formula cells of
		/// def_CalcMezok and what tip_FixMezok says of a cell (named sRRoCC).
		/// </summary>
		public void TipusFeltoltes()
		{
			mezoTipusok = new MezoInfo[sorok, oszlopok];
			for (int i = 0; i < sorok; i++)
				for (int j = 0; j < oszlopok; j++)
					mezoTipusok[i, j] = new MezoInfo(true, false, 1, 0, 0, "");
			ParameterLista p = new ParameterLista();
			p.Add("TablaNev", nev);
			DB db = new DB();
			int s, o;
			foreach (DataRow sor in db.ListaStrSql("SELECT Mezo FROM def_CalcMezok WHERE TablaNev=?", p).Rows)
			{
				Cella(sor, out s, out o);
				mezoTipusok[s, o].Engedelyezett = false;
			}
			foreach (DataRow sor in db.ListaStrSql("SELECT * FROM tip_FixMezok WHERE TablaNev=?", p).Rows)
			{
				Cella(sor, out s, out o);
				mezoTipusok[s, o] = new MezoInfo(Altalanos.Konv_bool(sor["Engedelyezett"]), Altalanos.Konv_bool(sor["Kotelezo"]),
					(short)Altalanos.Konv_int(sor["Tipus"]), Altalanos.Konv_int(sor["MinErtek"]), Altalanos.Konv_int(sor["MaxErtek"]),
					Altalanos.Konv_string(sor["MezoLeiras"]));
			}
		}

		/// <summary>The row and column index of a cell named sRRoCC.</summary>
		private static void Cella(DataRow sor, out int s, out int o)
		{
			string mezo = sor["Mezo"].ToString();
			s = Altalanos.Konv_int(mezo.Substring(1, 2)) - 1;
			o = Altalanos.Konv_int(mezo.Substring(4, 2)) - 1;
		}

		private string Lekerdezes()
		{
			string oszlopLista = "";
			for (int i = 1; i <= oszlopok; i++) oszlopLista += ",o" + i.ToString("00");
			return "SELECT int_id,l_id,s_id" + oszlopLista + " FROM " + nev + " WHERE int_id=" + int_id + " AND l_id=" + l_id + " ORDER BY s_id";
		}

		/// <summary>Loads the sheet's rows of the table; false after an error was shown.</summary>
		public bool AdatFeltoltes()
		{
			try
			{
				TblAdatok = new DB().ListaStrSql(Lekerdezes());
				AdatModosult = false;
				return true;
			}
			catch (Exception hiba)
			{
				Uzen.Hiba(hiba.Message);
				return false;
			}
		}

		private void Cellavaltozas(object sender, DataColumnChangeEventArgs e)
		{
			if (szamitasFolyamatban) return;
			szamitasFolyamatban = true;
			try
			{
				Osszesitesek.UrlapCalcMezok(int_id, l_id, nev, tblAdatok, false);
			}
			finally
			{
				szamitasFolyamatban = false;
			}
			AdatModosult = true;
		}

		/// <summary>
		/// Writes the rows back and marks the sheet and the sheets above it unchecked; false
		/// after an error was shown.
		/// </summary>
		public bool AdatMentes()
		{
			try
			{
				// A cell edited in the grid stays a proposed value until its row's edit ends.
				foreach (DataRow sor in tblAdatok.Rows) sor.EndEdit();
				new DB().AdatMentes(Lekerdezes(), tblAdatok);
				tblAdatok.AcceptChanges();
				Vizsgalatok.AdalapNemEllenorzott(l_id + "," + AdatlapMuveletek.AdatLapSzuloLapSzamok(int_id, l_id));
				AdatModosult = false;
				return true;
			}
			catch (Exception hiba)
			{
				Uzen.Hiba(hiba.Message);
				return false;
			}
		}
	}
}
