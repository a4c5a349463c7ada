/*
 * Runs the data-consistency rules stored in def_HdefGlob against the database and records each
 * violation. Ellenorzes chooses the rules: all of them, all but the GLOB ones when a sheet code is
 * given, or only those of one named table. When a sheet code is given, it limits each rule's SQL
 * to that sheet. It fills in the *y* style placeholders once per listed value and judges each
 * result by the rule's Allitas flag. HibaMent turns a violation into one or more HibaLista rows
 * and, for critical rules, merges page numbers into the shared Vizsgalatok object's hibasLapok via
 * LapszamGyujto; that object also receives the step counter, error count and success or
 * interruption flags.
 */
using System;
using System.Data;
using zalrerix.Komponensek;

namespace zalrerix.Ellenorzes
{
    public class GlobHiba
    {
        /// <summary>
        /// Placeholders in a rule's SQL: the y forms receive the list value as written, the yy
        /// forms receive it as an integer padded to two digits, so "3" gives 3 and 03.
        /// </summary>
        private const string Yhelyettesito    = "*y*";
        private const string YYhelyettesito   = "*yy*";
        private const string Y2helyettesito   = "*y2*";
        private const string YY2helyettesito  = "*yy2*";

        Vizsgalatok vizsgalat;
        /// <summary>
        /// Starts true and is only ever set to false here, by a violation or an exception;
        /// Ellenorzes returns it.
        /// </summary>
        bool kimenet = true;

        public GlobHiba()
        {

        }

        public bool Ellenorzes(Vizsgalatok pvizsgalat)
        {
            vizsgalat = pvizsgalat;
            int       intkod   = vizsgalat.Intkod;
            int       lapkod   = vizsgalat.Lapkod;
            string    tablanev = vizsgalat.TablaNev;
            frm_Fomenu fomenu  = vizsgalat.SzuloForm;

            DataTable  dt_GdefHiba;
            DataTable  dt_eredmeny;
            string     lapfeltetetel = "";
            string     strSql;
            string     sqlSzoveg;

            GlobDefMezok rekord;

            DB db = new DB();

            string[] Y;
            int      yszam = 1;
            string[] Y2;

            try
            {
                // Cleared first so that an exception leaves it false; it becomes true only after
                // every rule has run.
                vizsgalat.SikeresVizsgalat = false;
                if (lapkod > 0)
                {
                    lapfeltetetel = " Where LapNev<>'GLOB'";
                }
                // A table name overrides the sheet filter above; quotes are doubled so the name
                // stays a single SQL literal.
                if (tablanev != string.Empty)
                {
                    lapfeltetetel = " Where LapNev='" + (tablanev ?? string.Empty).Replace("'", "''") + "'";
                }

                db.OpenConn();
                strSql = "SELECT * FROM def_HdefGlob " + lapfeltetetel + " order by ID";

                dt_GdefHiba = db.ListaStrSql(strSql);
                foreach (DataRow dr in dt_GdefHiba.Rows)
                {
                    rekord.ID = dr["ID"].ToString();
                    rekord.LapNev = dr["LapNev"].ToString();
                    rekord.ErintettTablak = dr["ErintettTablak"].ToString();
                    rekord.ValtY = dr["ValtY"].ToString();
                    rekord.ValtY2 = dr["ValtY2"].ToString();
                    rekord.SQLParancs = dr["SQLParancs"].ToString();
                    rekord.Allitas = (bool) dr["Allitas"];
                    rekord.Kritikus = (bool)dr["Kritikus"];
                    rekord.HibaUzenet = dr["HibaUzenet"].ToString();

                    lapfeltetetel = "";
                    sqlSzoveg = rekord.SQLParancs;

                    if (lapkod > 0)
                    {
                        // Example: LapNev T1, lapkod 5 and SQL "SELECT ... WHERE a=1" become
                        // "SELECT ... WHERE (a=1) and (T1.l_id=5)", so the rule's condition must
                        // contain WHERE and close the statement; every uppercase WHERE is
                        // rewritten.
                        lapfeltetetel = " and (" + rekord.LapNev + ".l_id=" + lapkod.ToString()+")";
                        sqlSzoveg = sqlSzoveg.Replace("WHERE", "WHERE (") + ")" + lapfeltetetel;
                    }

                    // ValtY is a comma list, and each entry gives one run of the rule; with no
                    // list the rule runs once without substitution.
                    if (rekord.ValtY != string.Empty)
                    {
                        Y = rekord.ValtY.Split(",".ToCharArray());
                        yszam = Y.Length;
                    }
                    else
                    {
                        Y = null;
                        yszam = 1;
                    }

                    if (rekord.ValtY2 != string.Empty)
                    {
                        Y2 = rekord.ValtY2.Split(",".ToCharArray());
                    }
                    else
                    {
                        Y2 = null;
                    }

                    // yszam is decremented before use, so values are taken from last to first, and
                    // ValtY2 is read at the same position, so it needs at least as many entries as
                    // ValtY. Example: ValtY "3,12" runs with 12, then with 3, which puts 03 in
                    // place of *yy*.
                    while (yszam>0)
                    {
                        // Each run counts as a separate step, named g plus the rule ID.
                        vizsgalat.AktLepesNev = "g"+rekord.ID;
                        vizsgalat.AktLepesSzam++;
                        yszam--;

                        strSql = sqlSzoveg;
                        if (rekord.ValtY != string.Empty)
                        {
                            strSql = strSql.Replace(Yhelyettesito, Y[yszam]);
                            strSql = strSql.Replace(YYhelyettesito, Altalanos.Konv_int(Y[yszam]).ToString("00"));
                        }

                        if (rekord.ValtY2 != string.Empty)
                        {
                            strSql = strSql.Replace(Y2helyettesito, Y2[yszam]);
                            strSql = strSql.Replace(YY2helyettesito, Altalanos.Konv_int(Y2[yszam]).ToString("00"));
                        }
                        dt_eredmeny = db.ListaStrSql(strSql);
                        // An Allitas rule states something that must be found, so no rows is the
                        // violation; otherwise the query lists offending rows and any row is a
                        // violation.
                        if (rekord.Allitas)
                        {
                            if (dt_eredmeny.Rows.Count == 0)
                            {
                                kimenet = false;
                                HibaMent(intkod,lapkod,rekord,dt_eredmeny);
                            }
                        }
                        else
                        { 
                            if (dt_eredmeny.Rows.Count>0)
                            {
                                kimenet = false;
                                HibaMent(intkod, lapkod, rekord, dt_eredmeny);
                            }
                        }
                    } // while
                    
                }
                vizsgalat.SikeresVizsgalat = true;
            }
            catch(Exception ex)
            {
                kimenet = false;
                // An aborted thread is reported as an interruption instead of being shown as an
                // error message.
                if (ex is System.Threading.ThreadAbortException)
                {
                    vizsgalat.Megszakitas = true;
                }
                else
                {
                    Uzen.Hiba(ex.Message, ToString());
                }
            }
            finally
            {
                // Runs on success and after an exception alike.
                db.CloseConn();
            }
            return kimenet;
        }

        /// <summary>
        /// Merges the comma-separated numbers of vizsgaltLapok into the comma-terminated list
        /// gyujtottLapok, skipping numbers already present and empty entries. Example: "1,5,"
        /// merged with "5,7" gives "1,5,7,".
        /// </summary>
        public static void LapszamGyujto(ref string gyujtottLapok,string vizsgaltLapok)
        {
            string szamok = vizsgaltLapok;
            int idx = 0;

            // Makes sure the text being split ends in a comma; an extra comma only yields empty
            // entries, which the ",," check drops.
            if (szamok.Length <= 1) 
            { 
                szamok += ",";
            }else if (szamok.Substring(szamok.Length - 2,1) != ",")
            {
                szamok += ",";
            }
            string[] valtozonevek = szamok.Split(",".ToCharArray());
            string keresendo = "";
            for (int i = 0; i < valtozonevek.Length; i++)
            {
                keresendo = "," + valtozonevek[i] + ",";
                // Both sides are wrapped in commas, so 1 does not match inside 12.
                idx = ("," + gyujtottLapok).IndexOf(keresendo);
                if (idx == -1 && keresendo != ",,")
                {
                    gyujtottLapok += valtozonevek[i] + ",";
                }
            }
        }

        void HibaMent(int intkod, int lapkod, GlobDefMezok def, DataTable dt_eredmeny)
        {
            // An Allitas violation has no rows, so one error is saved for the sheet as a whole:
            // sheet 1 when no sheet code was given, with an empty field list.
            if (def.Allitas)
            {
                vizsgalat.Hibak++;
                string lapszam = "1";
                if (lapkod>0)
                {
                    lapszam = lapkod.ToString();
                }
                if (def.Kritikus)
                {
                    LapszamGyujto(ref vizsgalat.hibasLapok, lapszam);
                }
                HibaLista.HibaMent(def.ID, def.Kritikus, intkod, lapszam, "", def.ErintettTablak, def.HibaUzenet);
                return;
            }

            // Each returned row is one error. The rule's query must return bal, jobb, valami,
            // lapok and int_id columns, and the row's own int_id and lapok are saved, not the
            // caller's.
            foreach (DataRow dr in dt_eredmeny.Rows)
            {
                vizsgalat.Hibak++;
                string bal = Altalanos.Konv_string(dr["bal"]);
                string jobb = Altalanos.Konv_string(dr["jobb"]);
                string valami = Altalanos.Konv_string(dr["valami"]);

                // Non-empty values are joined with ';', e.g. bal A, empty jobb and valami C give
                // A;C; if all are empty the list is -.
                string mezolista = bal;
                if (jobb != string.Empty)
                {
                    if (mezolista!=string.Empty)
                    {
                        mezolista += ";";
                    }
                    mezolista += jobb;
                }
                if (valami != string.Empty)
                {
                    if (mezolista != string.Empty)
                    {
                        mezolista += ";";
                    }
                    mezolista += valami;
                }
                if (mezolista == string.Empty)
                {
                    mezolista += "-";
                }

                // The literal words BAL, JOBB and VALAMI in the stored message are replaced by
                // this row's values.
                string hibauzenet = def.HibaUzenet.Replace("BAL", bal);
                hibauzenet = hibauzenet.Replace("JOBB", jobb);
                hibauzenet = hibauzenet.Replace("VALAMI", valami);

                if (def.Kritikus)
                {
                    LapszamGyujto(ref vizsgalat.hibasLapok, Altalanos.Konv_string(dr["lapok"]));
                }

                HibaLista.HibaMent(def.ID, def.Kritikus, Altalanos.Konv_int(dr["int_id"]), Altalanos.Konv_string(dr["lapok"]), mezolista, def.ErintettTablak, hibauzenet);
            }
        }
    }
}
