using zalrerix.Komponensek;

namespace zalrerix.Ellenorzes
{
	/// <summary>
	/// One check run: of a table (TablaNev), of a sheet (Lapkod) or of every sheet (Lapkod 0).
	/// GlobHiba fills in its state; Futtatas records the result on the sheets.
	/// </summary>
	public class Vizsgalatok
	{
		private int intkod;
		private int lapkod;
		private string tablaNev;
		private frm_Fomenu szuloForm;

		public bool SikeresVizsgalat;
		public bool Megszakitas;
		public string AktLepesNev = "";
		public int AktLepesSzam;
		public int Hibak;
		/// <summary>The sheets with a critical error, each followed by a comma.</summary>
		public string hibasLapok = "";

		public Vizsgalatok(int intkod, int lapkod, string tablaNev, frm_Fomenu szuloForm)
		{
			this.intkod = intkod;
			this.lapkod = lapkod;
			this.tablaNev = tablaNev;
			this.szuloForm = szuloForm;
		}

		public int Intkod { get { return intkod; } }
		public int Lapkod { get { return lapkod; } }
		public string TablaNev { get { return tablaNev; } }
		public frm_Fomenu SzuloForm { get { return szuloForm; } }

		/// <summary>The rules ran to the end and found nothing.</summary>
		public bool Hibatlan
		{
			get { return SikeresVizsgalat && Hibak == 0; }
		}

		/// <summary>
		/// Empties the error list, runs the rules, then marks the sheet (every sheet when Lapkod
		/// is 0) checked, and faulty where a critical error was found. A table check marks only
		/// the faulty sheets.
		/// </summary>
		public void Futtatas()
		{
			HibaLista.Urit();
			new GlobHiba().Ellenorzes(this);
			if (!SikeresVizsgalat) return;
			DB db = new DB();
			foreach (string tabla in AdatlapMuveletek.LapTablak)
			{
				ParameterLista p = new ParameterLista();
				p.Add("hibasLapok", "," + hibasLapok);
				p.Add("int_id", intkod);
				p.Add("l_id", lapkod);
				if (tablaNev == string.Empty)
				{
					p.Add("mind", lapkod);
					db.ListaStrSql("UPDATE " + tabla + " SET Ellenorizve=true, Hiba=(instr(?, ',' || l_id || ',')>0) WHERE int_id=? AND (l_id=? OR ?=0)", p);
				}
				else
				{
					db.ListaStrSql("UPDATE " + tabla + " SET Hiba=true WHERE instr(?, ',' || l_id || ',')>0 AND int_id=? AND l_id=?", p);
				}
			}
		}

		/// <summary>Marks the sheets of a comma list unchecked, so the next run sums and checks them again.</summary>
		public static void AdalapNemEllenorzott(string lapok)
		{
			DB db = new DB();
			foreach (string tabla in AdatlapMuveletek.LapTablak)
			{
				ParameterLista p = new ParameterLista();
				p.Add("lapok", "," + lapok + ",");
				db.ListaStrSql("UPDATE " + tabla + " SET Ellenorizve=false WHERE instr(?, ',' || l_id || ',')>0", p);
			}
		}
	}
}
