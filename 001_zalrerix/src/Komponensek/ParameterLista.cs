using System.Collections;

namespace zalrerix.Komponensek
{
	/// <summary>
	/// Named parameters of a stored query or a parameterized SELECT. Jet binds them by position,
	/// so the order of Add calls must follow the query's definition.
	/// </summary>
	public class ParameterLista
	{
		private ArrayList ertekek = new ArrayList();

		/// <summary>The name documents the parameter at the call; the value binds by its place.</summary>
		public void Add(string nev, object ertek)
		{
			ertekek.Add(ertek);
		}

		public void Clear()
		{
			ertekek.Clear();
		}

		/// <summary>The values in the order they were added.</summary>
		public object[] Ertekek
		{
			get { return ertekek.ToArray(); }
		}
	}
}
