/*
 * Prints Crystal Reports layouts to the printer. Each report is filled with rows that
 * DB.ListaStrSql reads from a database view, and some also get institution parameters from an
 * Intezmeny object. AdatlapNyomtatas is the dispatcher. It looks up the tables of a sheet type in
 * def_Tablak and sends each one to a fixed-table form, to GumiTablaNyomtatas or to StaNyomtatas.
 * IntezmenyNyomtatas calls AdatlapNyomtatas once for each sheet listed in Lajstromunion. Most
 * methods catch their own errors and report them through Uzen.Hiba, so callers get false or
 * nothing back instead of an exception.
 */
using CrystalDecisions.CrystalReports.Engine;
using System;
using System.Data;
using System.Drawing.Printing;
using System.Text.RegularExpressions;
using zalrerix.Komponensek;
using zalrerix.Tablak;

namespace zalrerix.Nyomtatas
{
    /// <summary>
    /// Only the static methods below do any work; the instance constructor is empty.
    /// </summary>
    public class NyomtatasHivasok
    {
        public NyomtatasHivasok()
        {
        }

        /// <summary>
        /// Hibalista nyomtatása
        /// </summary>
        /// <param name="intkod">Intézmény egyedi kódja</param>
        /// <returns>Sikeres volt-e a nyomtatás</returns>
        public static bool HibaListaNyomtas(int intkod)
        {
            // The DB object is created before the try, so an exception from its constructor leaves
            // the method instead of returning false.
            DB db = new DB();

            try
            {
                // The view is read whole with no filter, so the institution reaches the report
                // only as the int_id parameter.
                string sqlstr = "select * from ne_HibaListaNyomtatas";

                Intezmeny int1 = new Intezmeny(intkod);

                DataTable dt = db.ListaStrSql(sqlstr);

                prt_hibalista prt = new prt_hibalista();

                // The parameter name has to match a parameter field defined in the embedded
                // layout.
                prt.SetParameterValue("int_id", int1.FormazottAzonosito);
                prt.SetDataSource(dt);

                // Prints one copy, not collated, with start and end page 0, which prints every
                // page.
                prt.PrintToPrinter(1, false, 0, 0);

                return true;
            }
            catch (Exception e)
            {
                // Only the exception message is shown, and the caller gets false.
                Uzen.Hiba(e.Message);
                return false;
            }
        }

        /// <summary>
        /// Rövidítésjegyzék nyomtatása
        /// </summary>
        /// <returns>Sikeres volt-e a nyomtatás</returns>
        public static bool RoviditesNyomtas()
        {
            DB db = new DB();

            try
            {
                string sqlstr = "select * from ne_roviditesek";

                DataTable dt = db.ListaStrSql(sqlstr);

                int i;
                // Rows are removed during the loop, so the bound is read from Rows.Count again on
                // each pass.
                for (i = 0; i < dt.Rows.Count; i++)
                {
                    // Both columns are cast to string, so a DBNull value throws
                    // InvalidCastException and ends in the catch block.
                    dt.Rows[i]["Felirat"] = ((string)dt.Rows[i]["Felirat"]).Replace("&", " ");
                    dt.Rows[i]["TeljesFelirat"] = ((string)dt.Rows[i]["TeljesFelirat"]).Replace("&", " ");

                    // After '&' becomes a space, an entry whose short and full forms are equal is
                    // dropped. For example, "A&B" and "A B" both become "A B" and that row is
                    // removed.
                    if ((string)dt.Rows[i]["Felirat"] == (string)dt.Rows[i]["TeljesFelirat"])
                    {
                        // The post-decrement makes i point back at the same index, where the next
                        // row now sits. Example: removing row 2 of 5 sets i to 1, the loop's i++
                        // returns it to 2, and Rows.Count is now 4.
                        dt.Rows.RemoveAt(i--);
                    }
                }

                prt_roviditesek prt = new prt_roviditesek();

                prt.SetDataSource(dt);
                prt.PrintToPrinter(1, false, 0, 0);

                return true;
            }
            catch (Exception e)
            {
                Uzen.Hiba(e.Message);
                return false;
            }
        }

        /// <summary>
        /// Lajstrom nyomtatása
        /// </summary>
        /// <returns>Sikeres volt-e a nyomtatás</returns>
        public static bool LajstromNyomtas(int intkod)
        {

            DB db = new DB();

            try
            {
                Intezmeny int1 = new Intezmeny(intkod);

                // The view is not filtered by intkod; the institution is passed only through the
                // int_id and int_nev parameters.
                string sqlstr = "select * from  lajstrom_report";

                DataTable dt = db.ListaStrSql(sqlstr);

                prt_lajstrom prt = new prt_lajstrom();

                prt.SetDataSource(dt);

                prt.SetParameterValue("int_id", int1.FormazottAzonosito);
                prt.SetParameterValue("int_nev", int1.Nev);

                prt.PrintToPrinter(1, false, 0, 0);

                return true;
            }
            catch (Exception e)
            {
                Uzen.Hiba(e.Message);
                return false;
            }
        }

        /// <summary>
        /// Fix Tabla nyomtatása
        /// </summary>
        /// <param name="tablaNev">Táblanév</param>
        /// <param name="intkod">Intézmény egyedi kódja</param>
        /// <param name="lapkod">Lap Típus Kódja</param>
        private static void FixTablaNyomtatas(frm_Fomenu fomenu, string tablaNev,
                                              int intkod, int lapkod)
        {
            // Starts as null so the catch block can tell whether a form was already created and
            // needs disposing.
            frm_FixTabla frmFixT = null;
            try
            {
                frmFixT = new frm_FixTabla(fomenu, tablaNev, intkod, lapkod);
                // The form is shown minimized, and its TablaNyomtatas handler is then called
                // directly with a null sender and null event args.
                frmFixT.WindowState = System.Windows.Forms.FormWindowState.Minimized;
                frmFixT.Show();

                frmFixT.TablaNyomtatas(null, null);

                // On success the form is closed and disposed; on failure the catch block only
                // disposes it.
                frmFixT.Close();
                frmFixT.Dispose();
            }
            catch (Exception e)
            {
                if (frmFixT != null) frmFixT.Dispose();
                Uzen.Hiba(e.Message);
            }

        }

        /// <summary>
        /// A name that passes the check but matches no case below still runs the query and returns
        /// true without printing anything.
        /// </summary>
        public static bool GumiTablaNyomtatas(int intkod, int lapkod, string TablaNev, bool uzenet)
        {

            DB db = new DB();

            try
            {
                // The name is concatenated into the SQL view name, so only letters, digits and
                // underscores are allowed. Null and empty names are rejected.
                if (TablaNev == null || !Regex.IsMatch(TablaNev, "^[A-Za-z0-9_]+$"))
                {
                    Uzen.Hiba("Érvénytelen táblanév: " + TablaNev);
                    return false;
                }

                // Example: TablaNev "a04t01", intkod 12 and lapkod 3 give "select * from ne_a04t01
                // where int_id=12 and l_id=3 order by s_id".
                string sqlstr = "select * from ne_" + TablaNev + " where int_id=" + intkod.ToString() + " and l_id=" + lapkod.ToString() + " order by s_id";

                DataTable dt = db.ListaStrSql(sqlstr);

                #region Táblák nyomtatása


                // The lower-cased name makes the case match case-insensitive, while the query
                // above uses the name exactly as given.
                switch (TablaNev.ToLower())
                {
                    #region A04T01
                    case "a04t01":
                        {
                            prt_a04t01 prt = new prt_a04t01();

                            prt.SetDataSource(dt);

                            prt.PrintToPrinter(1, false, 0, 0);

                            break;
                        }
                    #endregion

                    #region A04T02
                    case "a04t02":
                        {
                            prt_a04t02 prt = new prt_a04t02();

                            prt.SetDataSource(dt);

                            prt.PrintToPrinter(1, false, 0, 0);

                            break;
                        }
                    #endregion

                    #region A03T17
                    case "a03t17":
                        {
                            prt_a03t17 prt = new prt_a03t17();

                            prt.SetDataSource(dt);

                            prt.PrintToPrinter(1, false, 0, 0);

                            break;
                        }
                    #endregion

                    #region A03T19
                    case "a03t19":
                        {
                            prt_a03t19 prt = new prt_a03t19();

                            prt.SetDataSource(dt);

                            prt.PrintToPrinter(1, false, 0, 0);

                            break;
                        }
                    #endregion

                    #region A03T20
                    case "a03t20":
                        {
                            prt_a03t20 prt = new prt_a03t20();

                            prt.SetDataSource(dt);

                            prt.PrintToPrinter(1, false, 0, 0);

                            break;
                        }
                    #endregion

                    #region A04T03
                    case "a04t03":
                        {
                            prt_a04t03 prt = new prt_a04t03();

                            prt.SetDataSource(dt);

                            prt.PrintToPrinter(1, false, 0, 0);

                            break;
                        }
                    #endregion

                    #region A04T10
                    case "a04t10":
                        {
                            prt_a04t10 prt = new prt_a04t10();

                            prt.SetDataSource(dt);

                            prt.PrintToPrinter(1, false, 0, 0);

                            break;
                        }
                    #endregion

                    #region A04T13
                    case "a04t13":
                        {
                            prt_a04t13 prt = new prt_a04t13();

                            prt.SetDataSource(dt);

                            prt.PrintToPrinter(1, false, 0, 0);

                            break;
                        }
                    #endregion
                }

                #endregion

                // AdatlapNyomtatas passes false here, so printing many tables does not show a
                // message after each one.
                if (uzenet) Uzen.Info("A nyomtatás befejeződött.");

                return true;
            }
            catch (Exception e)
            {
                Uzen.Hiba(e.Message);
                return false;
            }
        }

        /// <summary>
        /// Matches exact, case-sensitive names and returns false for any other name. There is no
        /// try/catch, so exceptions go up to the caller.
        /// </summary>
        private static bool StaNyomtatas(string tablaNev, int int_id, int l_id)
        {
            bool OK = false;

            switch (tablaNev)
            {
                case "sta1int":
                    OK = prt_StaTabla.PrintSta1Int(new Sta1Adatok(int_id, l_id)); break;
                case "sta2kar":
                    OK = prt_StaTabla.PrintSta2Kar(new Sta2Adatok(int_id, l_id)); break;
                case "sta3kep":
                    OK = prt_StaTabla.PrintSta3Kep(new Sta3Adatok(int_id, l_id)); break;
                case "sta4tag":
                    OK = prt_StaTabla.PrintSta4Tag(new Sta4Adatok(int_id, l_id)); break;
                case "sta4tagokl":
                    OK = prt_StaTabla.PrintSta4TagOkl(new Sta4OklAdatok(int_id, l_id)); break;

            }

            return OK;
        }

        /// <summary>
        /// When lajstromNyomtatas is true, only the lajstrom for fomenu.Int_id is printed and the
        /// other arguments are ignored.
        /// </summary>
        public static void AdatlapNyomtatas(frm_Fomenu fomenu, bool lajstromNyomtatas, string ptablaNev,
                                            int intkod, int lapkod, int lapTipKod)
        {

            try
            {
                DB db = new DB();
                if (!lajstromNyomtatas)
                {
                    string tablaNev = "";
                    string sqlstr = "SELECT TablaNev , Bovitheto" +
                                    "  From def_Tablak WHERE Tablaszerkezet IN (1,2) and LapTipKod= " + lapTipKod.ToString();
                    // "-" selects every table of the sheet type. Any other value selects one table
                    // by name, with quotes doubled; a null name becomes an empty string literal.
                    if (ptablaNev != "-")
                    {
                        sqlstr = sqlstr + " AND TablaNev= '" + (ptablaNev == null ? null : ptablaNev.Replace("'", "''")) + "'";
                    }
                    else if (lapTipKod == 1)
                    {
                        // The lajstrom is printed before the tables only when all tables of sheet
                        // type 1 are requested.
                        LajstromNyomtas(intkod);
                    }

                    DataTable dt = db.ListaStrSql(sqlstr);
                    foreach (DataRow dr in dt.Rows)
                    {
                        tablaNev = dr["TablaNev"].ToString();
                        // Names starting with "st" go to StaNyomtatas; the rest are routed by
                        // Bovitheto. A name shorter than two characters makes Substring throw, and
                        // the catch below then skips the remaining tables.
                        if (tablaNev.Substring(0, 2) != "st")
                        {
                            if (!(bool)dr["Bovitheto"])
                            {
                                FixTablaNyomtatas(fomenu,
                                                  tablaNev, intkod, lapkod);
                            }
                            else
                            {
                                // Passes false to suppress the per-table message; the returned
                                // bool is not checked.
                                GumiTablaNyomtatas(intkod, lapkod, tablaNev, false);
                            }
                        }
                        else
                        {
                            StaNyomtatas(tablaNev, intkod, lapkod);
                        }
                    }

                }
                else
                {
                    // Uses the main form's Int_id, not the intkod argument.
                    if (LajstromNyomtas(fomenu.Int_id))
                    {
                        Uzen.Info("A lajstrom nyomtatása befejeződött.");
                    }
                    else
                    {
                        Uzen.Hiba("A lajstrom nyomtatása során hiba lépett fel!");
                    }
                }
            }
            catch (Exception ex)
            {
                // One exception stops the rest of the loop; the generic message is shown first,
                // then the detail.
                Uzen.Hiba("A nyomtatás során hiba lépett fel!");
                Uzen.Hiba(ex.Message);
            }

        }

        /// <summary>
        /// Az intézményhez tartozó uniontáblák összes lapjának nyomtatása
        /// </summary>
        public static void IntezmenyNyomtatas(frm_Fomenu fomenu)
        {

            try
            {
                DB db = new DB();

                // Every sheet is read in ascending l_id order, with no filter by institution; the
                // institution comes from fomenu.Int_id.
                string sqlstr = "Select l_id from Lajstromunion ORDER BY l_id";
                DataTable dtlapok = db.ListaStrSql(sqlstr);
                foreach (DataRow dr in dtlapok.Rows)
                {
                    // "-" asks for all tables of the sheet, and the sheet type is derived from
                    // l_id. AdatlapNyomtatas catches its own errors, so a failing sheet does not
                    // stop the later ones. Every sheet of type 1 also prints the lajstrom.
                    AdatlapNyomtatas(fomenu, false, "-", fomenu.Int_id,
                                     Altalanos.Konv_int(dr["l_id"]),
                                     AdatlapMuveletek.AdatLapTipusSzam(Altalanos.Konv_int(dr["l_id"])));
                }
            }
            catch (Exception e)
            {
                // Reached only when the Lajstromunion query or the loop itself fails.
                Uzen.Hiba(e.Message);
            }

        }

    }
}
