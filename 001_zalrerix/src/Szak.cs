/*
 * Loads one szakok row by Sorszam; the name, level and teacher-programme fields stay null when no
 * row matches, and Letezik then reports false.
 */
using System.Data;
using zalrerix.Komponensek;

namespace zalrerix
{
	/// <summary>
	/// A programme (a szakok row), by its number.
	/// </summary>
	public class Szak
	{
		public readonly int Sorszam;
		public readonly string Nev;
		public readonly string KepzesSzint;
		public readonly string TanarSzak;

		public Szak(int sorszam)
		{
			Sorszam = sorszam;
			ParameterLista p = new ParameterLista();
			p.Add("Sorszam", sorszam);
			DataTable dt = new DB().ListaStrSql("SELECT Szak, KepzesSzint, TanarSzak FROM szakok WHERE Sorszam=?", p);
			if (dt.Rows.Count == 0) return;
			Nev = Altalanos.Konv_string(dt.Rows[0]["Szak"]);
			KepzesSzint = Altalanos.Konv_string(dt.Rows[0]["KepzesSzint"]);
			TanarSzak = Altalanos.Konv_string(dt.Rows[0]["TanarSzak"]);
		}

		public bool Letezik
		{
			// Nev is assigned only after a row is found, so a missing szakok row gives false.
			get { return Nev != null; }
		}
	}
}
