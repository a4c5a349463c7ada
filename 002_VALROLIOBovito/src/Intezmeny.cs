/*
 * Intezmeny carries one intezmenyek row as public fields, filled by a constructor that takes every
 * column in declaration order. IntezmenyLista collects such rows on CollectionBase's inner List
 * through a typed Add.
 */
using System.Collections;

namespace VALROLIO_Bovito
{
	/// <summary>
	/// One intezmenyek row that the update writes. -1 in OM_fin means no value.
	/// </summary>
	public class Intezmeny
	{
		public int Azonosito;
		public string Azonosito_OM, Tipus, Szint, Rovid_nev, Rnint, Rnkar, Fennt1, Fennt2, Fennt3, Tudter, Megye,
			Nev, Vezeto, Irsz, Szekhely, Kozterulet, Hazszam, Telefon_01, Telefon_02, Telefon_03, Fax;
		/// <summary>Every institution the updater brings is one added later.</summary>
		public bool UtolagFelvett = true;
		public int OM_fin;

		/// <summary>
		/// The arguments are positional and nearly all strings, so swapping two of them still
		/// compiles and silently writes a value into the wrong column. Keep every call in this
		/// exact column order.
		/// </summary>
		public Intezmeny(int azonosito, string azonosito_OM, string tipus, string szint, string rovid_nev,
			string rnint, string rnkar, string fennt1, string fennt2, string fennt3, string tudter, string megye,
			string nev, string vezeto, string irsz, string szekhely, string kozterulet, string hazszam,
			string telefon_01, string telefon_02, string telefon_03, string fax, int oM_fin)
		{
			Azonosito = azonosito; Azonosito_OM = azonosito_OM; Tipus = tipus; Szint = szint; Rovid_nev = rovid_nev;
			Rnint = rnint; Rnkar = rnkar; Fennt1 = fennt1; Fennt2 = fennt2; Fennt3 = fennt3; Tudter = tudter;
			Megye = megye; Nev = nev; Vezeto = vezeto; Irsz = irsz; Szekhely = szekhely; Kozterulet = kozterulet;
			Hazszam = hazszam; Telefon_01 = telefon_01; Telefon_02 = telefon_02; Telefon_03 = telefon_03; Fax = fax;
			OM_fin = oM_fin;
		}
	}

	public class IntezmenyLista : CollectionBase
	{
		/// <summary>
		/// Only Intezmeny objects can be added through this method, but the inherited IList
		/// interface would take any object.
		/// </summary>
		public void Add(Intezmeny elem)
		{
			List.Add(elem);
		}
	}
}
