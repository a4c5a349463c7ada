using System.Collections;

namespace VALROLIO_Bovito
{
	/// <summary>
	/// One szakok row that the update writes (SzakNev goes to the column Szak). -1 in a number and
	/// an empty text are written as null.
	/// </summary>
	public class Szak
	{
		public int Sorszam, SzakHiv, KepzesIdoOECD, VegzHiv;
		public string KepzesSzint, SzakNev, TanarSzak, Vegzettseg;

		public Szak(int sorszam, int szakHiv, string kepzesSzint, string szakNev, string tanarSzak,
			int kepzesIdoOECD, int vegzHiv, string vegzettseg)
		{
			Sorszam = sorszam; SzakHiv = szakHiv; KepzesSzint = kepzesSzint; SzakNev = szakNev;
			TanarSzak = tanarSzak; KepzesIdoOECD = kepzesIdoOECD; VegzHiv = vegzHiv; Vegzettseg = vegzettseg;
		}
	}

	public class SzakLista : CollectionBase
	{
		public void Add(Szak elem)
		{
			List.Add(elem);
		}
	}
}
