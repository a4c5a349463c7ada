using System;
using System.Data;
using System.Threading;
using zalrerix.Komponensek;
using zalrerix.Tablak;

namespace zalrerix.HallgatoiAdatok
{
	/// <summary>
	/// Fills the expandable tables from the students' data: the programme tables (a04t01, a04t02,
	/// a04t03, a04t10; szakOsszesites) or the degree table (a04t13), of one sheet (lapkod) or all,
	/// one table (tablaNev) or all, on a worker thread with the progress window.
	/// </summary>
	public partial class HallgatoiOssz
	{
		private int intkod;
		private int lapkod;
		private string tablaNev;
		private bool szakOsszesites;
		private TblFolyamatParameterek folyParam = new TblFolyamatParameterek("Hallgatói adatok összesítése", "", "-");

		/// <summary>Raised on the worker thread when every table is filled.</summary>
		private event EventHandler MuveletVege;

		public HallgatoiOssz(int intkod, int lapkod, string tablaNev, bool szakOsszesites)
		{
			this.intkod = intkod;
			this.lapkod = lapkod;
			this.tablaNev = tablaNev;
			this.szakOsszesites = szakOsszesites;
		}

		public TblFolyamatParameterek FolyParam
		{
			get { return folyParam; }
		}

		public void Osszesites()
		{
			frm_TblFolyamatok folyamat = new frm_TblFolyamatok(FolyParam, false);
			MuveletVege += new EventHandler(folyamat.frm_TblFolyamatok_folyVege);
			new Thread(new ThreadStart(Muveletek)).Start();
			folyamat.ShowDialog();
		}

		private void Muveletek()
		{
			try
			{
				HallgOsszesitesGumiSzamitasok(false, new DB());
			}
			catch (Exception hiba)
			{
				Uzen.Hiba(hiba.Message);
				MuveletVege(null, null);
			}
		}

		/// <summary>Recomputes the totals rows of the table on the sheets the students' data fill.</summary>
		private void GumiTablaSzamit(string tablaNev, int intkod, DB db)
		{
			ParameterLista p = new ParameterLista();
			p.Add("l_id", lapkod);
			p.Add("mind", lapkod);
			foreach (DataRow lap in db.ListaStrSql("SELECT l_id FROM ne_Hallgatoi_FrissithetoLapok WHERE l_id=? OR ?<=0", p).Rows)
				new Ellenorzes.Osszesitesek().OsszesitesekFixGumisorok(intkod, Altalanos.Konv_int(lap["l_id"]), tablaNev);
		}
	}
}
