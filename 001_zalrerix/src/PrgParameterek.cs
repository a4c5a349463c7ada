using System.Data;
using System.Drawing;
using zalrerix.Komponensek;

namespace zalrerix
{
	/// <summary>
	/// Program settings, read from the parameterek row of the database by Betoltes.
	/// </summary>
	public class PrgParameterek
	{
		public static bool AutoVizsgalat;
		public static bool MesterkepzesEng;
		public static Color Szin_UrlapHatter = SystemColors.Control;
		public static Color Szin_UrlapFelirat = SystemColors.ControlText;
		public static Color Szin_GridAktSorHatter = SystemColors.Highlight;
		public static Color Szin_GridAktSorFelirat = SystemColors.HighlightText;

		public static void Betoltes()
		{
			DataTable dt = new DB().ListaStrSql("SELECT * FROM parameterek");
			if (dt.Rows.Count == 0) return;
			DataRow sor = dt.Rows[0];
			AutoVizsgalat = Altalanos.Konv_bool(sor["AutoVizsgalat"]);
			MesterkepzesEng = Altalanos.Konv_bool(sor["MesterkepzesEng"]);
			Szin_UrlapHatter = Szin(sor["Szin_UrlapHatter"], Szin_UrlapHatter);
			Szin_UrlapFelirat = Szin(sor["Szin_UrlapFelirat"], Szin_UrlapFelirat);
			Szin_GridAktSorHatter = Szin(sor["Szin_GridAktSorHatter"], Szin_GridAktSorHatter);
			Szin_GridAktSorFelirat = Szin(sor["Szin_GridAktSorFelirat"], Szin_GridAktSorFelirat);
		}

		/// <summary>An ARGB number of the database, or the default where it holds none.</summary>
		private static Color Szin(object ertek, Color alap)
		{
			return ertek == System.DBNull.Value ? alap : Color.FromArgb(Altalanos.Konv_int(ertek));
		}
	}
}
