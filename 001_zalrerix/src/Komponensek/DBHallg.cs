namespace zalrerix.Komponensek
{
	/// <summary>
	/// A student database: the file picked for an import, or valrolio_hallgatoi.mdb in the working
	/// directory. Nothing is opened or checked until the first query.
	/// </summary>
	public class DBHallg : DB
	{
		public DBHallg() : this("valrolio_hallgatoi.mdb")
		{
		}

		public DBHallg(string fajl) : base(fajl)
		{
		}
	}
}
