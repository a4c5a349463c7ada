using System;
using System.Data;
using zalrerix.Komponensek;

namespace zalrerix
{
	/// <summary>
	/// The sheets (adatlapok) of the institution: their types and the parent-child tree that the
	/// sheet header tables hold in szulo_l_id.
	/// </summary>
	public class AdatlapMuveletek
	{
		/// <summary>The sheet header tables, in the order of their sheet types (1..5).</summary>
		public static readonly string[] LapTablak = { "sta1int", "sta2kar", "sta3kep", "sta4tag", "sta4tagokl" };

		/// <summary>The sheet type (def_Tablak.LapTipKod) of a sheet header table's name; 0 if unknown.</summary>
		public static int AdatLapTipusSzam(string lapTipNev)
		{
			return Array.IndexOf(LapTablak, lapTipNev.ToLower()) + 1;
		}

		/// <summary>The sheet type of a sheet.</summary>
		public static int AdatLapTipusSzam(int lapkod)
		{
			ParameterLista p = new ParameterLista();
			p.Add("l_id", lapkod);
			DataTable dt = new DB().ListaStrSql("SELECT LapTipNev FROM LajstromUnion WHERE l_id=?", p);
			return dt.Rows.Count == 0 ? 0 : AdatLapTipusSzam(dt.Rows[0]["LapTipNev"].ToString());
		}

		/// <summary>
		/// Comma list of every sheet below the sheet (children, their children, ...); sajatLappal
		/// puts the sheet itself first.
		/// </summary>
		public static string AdatLapGyerekLapSzamok(int intkod, int lapkod, bool sajatLappal)
		{
			DataTable lapok = Lapok(intkod);
			string lista = sajatLappal ? lapkod.ToString() : "";
			Gyerekek(lapok, lapkod, ref lista);
			return lista;
		}

		private static void Gyerekek(DataTable lapok, int lapkod, ref string lista)
		{
			foreach (DataRow sor in lapok.Select("szulo_l_id=" + lapkod))
			{
				int gyerek = Altalanos.Konv_int(sor["l_id"]);
				lista += (lista == "" ? "" : ",") + gyerek;
				Gyerekek(lapok, gyerek, ref lista);
			}
		}

		/// <summary>Comma list of the sheets above the sheet, nearest first.</summary>
		public static string AdatLapSzuloLapSzamok(int intkod, int lapkod)
		{
			DataTable lapok = Lapok(intkod);
			string lista = "";
			DataRow[] sorok = lapok.Select("l_id=" + lapkod);
			while (sorok.Length > 0 && sorok[0]["szulo_l_id"] != DBNull.Value)
			{
				int szulo = Altalanos.Konv_int(sorok[0]["szulo_l_id"]);
				lista += (lista == "" ? "" : ",") + szulo;
				sorok = lapok.Select("l_id=" + szulo);
			}
			return lista;
		}

		private static DataTable Lapok(int intkod)
		{
			ParameterLista p = new ParameterLista();
			p.Add("int_id", intkod);
			return new DB().ListaStrSql("SELECT l_id, szulo_l_id FROM LajstromUnion WHERE int_id=?", p);
		}
	}
}
