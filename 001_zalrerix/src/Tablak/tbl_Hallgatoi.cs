using System;
using System.Data;
using System.Windows.Forms;
using zalrerix.Komponensek;

namespace zalrerix.Tablak
{
	/// <summary>
	/// The students' table, Hallgatok.
	/// </summary>
	public class tbl_Hallgatoi
	{
		/// <summary>Deletes every student.</summary>
		public static void TeljesTorles()
		{
			new DB().FuttatStrSql("DELETE FROM Hallgatok");
		}

		/// <summary>
		/// True, after telling the user, when a field that cellaTipusok (HallgMezoInfo items)
		/// says is required is empty (NULL, "" or -1) in the row.
		/// </summary>
		public static bool Kitoltetlen(Form urlap, DataRow sor, ParameterLista cellaTipusok)
		{
			foreach (object elem in cellaTipusok.Ertekek)
			{
				HallgMezoInfo mezo = (HallgMezoInfo)elem;
				object ertek = sor[mezo.ValodiNev];
				if (mezo.Kotelezo && (ertek == DBNull.Value || ertek.ToString() == "" || (mezo.Tipus != 2 && Altalanos.Konv_int(ertek) == -1)))
				{
					MessageBox.Show(urlap, "A(z) " + mezo.UrlapNev + " mező kitöltése kötelező!", "Hiba", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return true;
				}
			}
			return false;
		}
	}

	/// <summary>
	/// The students' degrees, HallgatoVegzettsegek.
	/// </summary>
	public class tbl_HallgatoiVegzettseg
	{
		/// <summary>Deletes every degree.</summary>
		public static void TeljesTorles()
		{
			new DB().FuttatStrSql("DELETE FROM HallgatoVegzettsegek");
		}
	}
}
