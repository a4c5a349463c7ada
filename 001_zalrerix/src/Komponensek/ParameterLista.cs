using System.Collections;

namespace zalrerix.Komponensek
{
	/// <summary>
	/// Named parameters of a stored query or a parameterized SELECT. Jet binds them by position,
	/// so the order of Add calls must follow the query's definition.
	/// </summary>
	public class ParameterLista
	{
		private ArrayList nevek = new ArrayList();
		private ArrayList ertekek = new ArrayList();

		public void Add(string nev, object ertek)
		{
			nevek.Add(nev);
			ertekek.Add(ertek);
		}

		public void Clear()
		{
			nevek.Clear();
			ertekek.Clear();
		}

		/// <summary>The values in the order they were added.</summary>
		public object[] Ertekek
		{
			get { return ertekek.ToArray(); }
		}
	}
}
