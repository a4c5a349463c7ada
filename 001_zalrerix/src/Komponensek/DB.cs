using System;
using System.Data;
using Jet;

namespace zalrerix.Komponensek
{
	/// <summary>
	/// Access to the main database zalrerix.wtb in the working directory. Each call opens and
	/// closes the connection, unless OpenConn opened it first or the call is told to keep it open.
	/// </summary>
	public class DB
	{
		private JetKapcsolat kapcsolat;

		public DB() : this("zalrerix.wtb")
		{
		}

		protected DB(string fajl)
		{
			kapcsolat = new JetKapcsolat(fajl);
		}

		public void OpenConn()
		{
			kapcsolat.Megnyit();
		}

		public void CloseConn()
		{
			kapcsolat.Bezar();
		}

		private delegate object Muvelet();

		private object Vegrehajt(Muvelet muvelet, bool nyitvaMarad)
		{
			bool nyitott = kapcsolat.Nyitott;
			kapcsolat.Megnyit();
			try
			{
				return muvelet();
			}
			finally
			{
				if (!nyitott && !nyitvaMarad) kapcsolat.Bezar();
			}
		}

		public DataTable ListaStrSql(string sql)
		{
			return (DataTable)Vegrehajt(delegate { return kapcsolat.Lista(sql); }, false);
		}

		/// <summary>A SELECT whose ? marks take the list's values in order.</summary>
		public DataTable ListaStrSql(string sql, ParameterLista parameterek)
		{
			return (DataTable)Vegrehajt(delegate { return kapcsolat.Lista(sql, parameterek.Ertekek); }, false);
		}

		/// <summary>The columns of the SELECT's result, with no rows.</summary>
		public DataTable ListaStrSqlSchema(string sql)
		{
			return (DataTable)Vegrehajt(delegate { return kapcsolat.Sema(sql); }, false);
		}

		public object SkalarErtekStrSQL(string sql)
		{
			return Vegrehajt(delegate { return kapcsolat.Skalar(sql); }, false);
		}

		public int FuttatStrSql(string sql)
		{
			return FuttatStrSql(sql, false);
		}

		/// <summary>nyitvaMarad: the connection stays open after the statement.</summary>
		public int FuttatStrSql(string sql, bool nyitvaMarad)
		{
			return (int)Vegrehajt(delegate { return kapcsolat.Futtat(sql); }, nyitvaMarad);
		}

		/// <summary>Runs a stored query by name with its parameters.</summary>
		public int Futtat(string lekerdezes, ParameterLista parameterek)
		{
			return Futtat(lekerdezes, parameterek, false);
		}

		public int Futtat(string lekerdezes, ParameterLista parameterek, bool nyitvaMarad)
		{
			return (int)Vegrehajt(delegate { return kapcsolat.TaroltLekerdezes(lekerdezes, parameterek.Ertekek); }, nyitvaMarad);
		}

		/// <summary>Writes the changed rows of dt back to the table that selectSql loaded it from.</summary>
		public int AdatMentes(string selectSql, DataTable dt)
		{
			return (int)Vegrehajt(delegate { return kapcsolat.Mentes(selectSql, dt); }, false);
		}

		/// <summary>Records the time of the last save of computed data in mentve.</summary>
		public void MentveTablaFrissites()
		{
			Vegrehajt(delegate { return kapcsolat.Futtat("UPDATE mentve SET Mentve=?", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")); }, false);
		}
	}
}
