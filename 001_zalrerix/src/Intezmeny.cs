using System.Data;
using zalrerix.Komponensek;

namespace zalrerix
{
	/// <summary>
	/// An institution of intezmenyek, by its identifier.
	/// </summary>
	public class Intezmeny
	{
		public readonly int Azonosito;
		public readonly string Nev;
		public readonly string Rovid_nev;

		public Intezmeny(int intkod)
		{
			Azonosito = intkod;
			ParameterLista p = new ParameterLista();
			p.Add("Azonosito", intkod);
			DataTable dt = new DB().ListaStrSql("SELECT Nev, Rovid_nev FROM intezmenyek WHERE Azonosito=?", p);
			if (dt.Rows.Count == 0) return;
			Nev = Altalanos.Konv_string(dt.Rows[0]["Nev"]);
			Rovid_nev = Altalanos.Konv_string(dt.Rows[0]["Rovid_nev"]);
		}

		/// <summary>The identifier as the printed forms show it, in six digits.</summary>
		public string FormazottAzonosito
		{
			get { return Azonosito.ToString("000000"); }
		}
	}
}
