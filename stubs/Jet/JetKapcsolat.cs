// Stand-in for the Microsoft Jet (Access) engine: opens an SQLite file through Mono.Data.Sqlite,
// runs Jet SQL (see JetSql), keeps Jet's stored queries as SQL text in the table jet_Lekerdezesek
// of the file, and hands whole numbers back as Int32, as Jet's Long.
using System;
using System.Data;
using Mono.Data.Sqlite;

namespace Jet
{
    public class JetKapcsolat
    {
        private readonly SqliteConnection kapcsolat;

        static JetKapcsolat()
        {
            SqliteFunction.RegisterFunction(typeof(JetIsNull));
            SqliteFunction.RegisterFunction(typeof(JetCStr));
        }

        public JetKapcsolat(string fajl)
        {
            kapcsolat = new SqliteConnection("Data Source=" + fajl + ";Version=3;FailIfMissing=True;Default Timeout=30");
        }

        public bool Nyitott
        {
            get { return kapcsolat.State == ConnectionState.Open; }
        }

        public void Megnyit()
        {
            if (!Nyitott) kapcsolat.Open();
        }

        public void Bezar()
        {
            kapcsolat.Close();
        }

        private SqliteCommand Parancs(string sql, object[] ertekek)
        {
            SqliteCommand cmd = kapcsolat.CreateCommand();
            cmd.CommandText = JetSql.Fordit(sql);
            if (ertekek != null)
                foreach (object ertek in ertekek)
                    cmd.Parameters.Add(new SqliteParameter { Value = ertek ?? DBNull.Value });
            return cmd;
        }

        /// <summary>Rows of a SELECT; the values bind to its ? marks in order.</summary>
        public DataTable Lista(string sql, params object[] ertekek)
        {
            DataTable dt = new DataTable();
            using (SqliteCommand cmd = Parancs(sql, ertekek))
                new SqliteDataAdapter(cmd).Fill(dt);
            return Int32Tabla(dt);
        }

        /// <summary>The columns of a SELECT, with no rows.</summary>
        public DataTable Sema(string sql)
        {
            DataTable dt = new DataTable();
            using (SqliteCommand cmd = Parancs(sql, null))
                new SqliteDataAdapter(cmd).FillSchema(dt, SchemaType.Source);
            return Int32Tabla(dt);
        }

        public object Skalar(string sql, params object[] ertekek)
        {
            using (SqliteCommand cmd = Parancs(sql, ertekek))
                return Int32Ertek(cmd.ExecuteScalar());
        }

        public int Futtat(string sql, params object[] ertekek)
        {
            using (SqliteCommand cmd = Parancs(sql, ertekek))
                return cmd.ExecuteNonQuery();
        }

        /// <summary>Runs a stored query by name; its parameters bind by position, as in Jet.</summary>
        public int TaroltLekerdezes(string nev, object[] ertekek)
        {
            object sql = Skalar("SELECT SqlSzoveg FROM jet_Lekerdezesek WHERE Nev=?", nev);
            if (sql == null || sql == DBNull.Value)
                throw new InvalidOperationException("Nincs ilyen tárolt lekérdezés: " + nev);
            return Futtat((string)sql, ertekek);
        }

        /// <summary>Writes the changed rows of dt back to the table that selectSql read.</summary>
        public int Mentes(string selectSql, DataTable dt)
        {
            using (SqliteCommand cmd = Parancs(selectSql, null))
            using (SqliteDataAdapter adapter = new SqliteDataAdapter(cmd))
            using (SqliteCommandBuilder builder = new SqliteCommandBuilder(adapter))
            {
                return adapter.Update(dt);
            }
        }

        private static object Int32Ertek(object ertek)
        {
            return ertek is long ? (object)Convert.ToInt32(ertek) : ertek;
        }

        /// <summary>Int64 columns, and untyped columns holding whole numbers, become Int32.</summary>
        private static DataTable Int32Tabla(DataTable dt)
        {
            bool kell = false;
            foreach (DataColumn c in dt.Columns)
                if (c.DataType == typeof(long) || c.DataType == typeof(object)) kell = true;
            if (!kell) return dt;
            DataTable uj = dt.Clone();
            foreach (DataColumn c in uj.Columns)
            {
                if (c.DataType == typeof(long)) c.DataType = typeof(int);
                else if (c.DataType == typeof(object))
                {
                    bool egesz = dt.Rows.Count > 0;
                    foreach (DataRow r in dt.Rows)
                        if (!(r[c.Ordinal] is long) && r[c.Ordinal] != DBNull.Value) egesz = false;
                    if (egesz) c.DataType = typeof(int);
                }
            }
            uj.BeginLoadData();
            foreach (DataRow r in dt.Rows) uj.ImportRow(r);
            uj.EndLoadData();
            uj.AcceptChanges();
            return uj;
        }

        [SqliteFunction(Name = "jet_isnull", Arguments = 1, FuncType = FunctionType.Scalar)]
        private class JetIsNull : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                return args[0] == null || args[0] == DBNull.Value ? 1 : 0;
            }
        }

        [SqliteFunction(Name = "CStr", Arguments = 1, FuncType = FunctionType.Scalar)]
        private class JetCStr : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                return Convert.ToString(args[0], System.Globalization.CultureInfo.InvariantCulture);
            }
        }
    }
}
