/*
 * HDef holds one def_HdefGlob rule as public fields that the constructor fills in parameter order.
 * HDefLista gathers such rules through a typed Add.
 */
using System.Collections;

namespace VALROLIO_Bovito
{
	/// <summary>
	/// One def_HdefGlob rule that the update writes, with the rule's version.
	/// </summary>
	public class HDef
	{
		public string ID, LapNev, ErintettTablak, ValtY, ValtY2, SQLParancs, HibaUzenet;
		public bool Allitas, Kritikus;
		public int Verzio;

		public HDef(string iD, string lapNev, string erintettTablak, string valtY, string valtY2, string sQLParancs,
			bool allitas, bool kritikus, string hibaUzenet, int verzio)
		{
			ID = iD; LapNev = lapNev; ErintettTablak = erintettTablak; ValtY = valtY; ValtY2 = valtY2;
			SQLParancs = sQLParancs; Allitas = allitas; Kritikus = kritikus; HibaUzenet = hibaUzenet; Verzio = verzio;
		}
	}

	/// <summary>
	/// CollectionBase keeps the items in its inner List. Add drops the index that List.Add returns.
	/// </summary>
	public class HDefLista : CollectionBase
	{
		public void Add(HDef elem)
		{
			List.Add(elem);
		}
	}
}
