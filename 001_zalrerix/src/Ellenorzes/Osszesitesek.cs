/*
 * Recomputes the summary values of each data sheet's tables and writes them back through the DB
 * component. OsszesitesBazisban stores the institution, sheet and table filters in shared fields,
 * starts OsszesitesBazisbanMuveletek on a worker thread and shows a modal progress form that reads
 * folyParam and has its frm_TblFolyamatok_folyVege handler attached to both MuveletVege and
 * MuveletMegszakadt. For every selected sheet and table the worker runs three passes in order:
 * hard-coded SQL aggregations in OsszesitesFixSzamitasok (with AlapOsszesitoTabla for a fixed list
 * of tables), source/target SQL pairs from def_OsszesitoMezok in OsszesitesSQLek, and cell
 * formulas from def_CalcMezok in UrlapCalcMezok. The worker rewrites the shared lapkod and
 * tablaNev fields as it goes, and the later passes read those fields rather than parameters.
 * OsszesitesekFixGumisorok separately rebuilds the total rows of a few tables with direct UPDATE
 * statements under a culture whose decimal separator is a dot.
 */
using System;
using System.Data;
namespace zalrerix.Ellenorzes
{
  //Az összesítés eljárásait kezelő osztály
  public class Osszesitesek
  {
      /// <summary>
      /// Institution code of the current run. OsszesitesBazisban sets it, and the worker,
      /// OsszesitesSQLek and AlapOsszesitoTabla read it; it stays -1 until a run starts and is
      /// never changed by the worker itself.
      /// </summary>
      int intkod = -1;
      /// <summary>
      /// Sheet code shared across the run. OsszesitesBazisban first stores the caller's filter in
      /// it (0 or below means every sheet), then the worker overwrites it with each sheet it
      /// processes, which is how OsszesitesSQLek and AlapOsszesitoTabla learn the current sheet.
      /// </summary>
      int lapkod = -1;
      /// <summary>
      /// Table name shared across the run: first the caller's optional filter (empty means every
      /// summary table), then overwritten by the worker with each table in turn. OsszesitesSQLek,
      /// OsszesitesFixSzamitasok and OsszesitesBazisbanCalcMezok read this field in addition to
      /// their parameters, so it must hold the current table while they run.
      /// </summary>
      string tablaNev = String.Empty;
      /// <summary>
      /// Progress data for the form: the worker thread writes the phase text, the table name and
      /// the sheet number into it while the run is going, and the form is given it through
      /// FolyParam.
      /// </summary>
      zalrerix.Tablak.TblFolyamatParameterek folyParam = new zalrerix.Tablak.TblFolyamatParameterek("","", "-");

      /// <summary>
      /// Culture of the thread that constructs this object, captured once at construction.
      /// tizesHataroloBeallit(true) puts exactly this value back on whatever thread calls it.
      /// </summary>
      System.Globalization.CultureInfo ci_old = System.Threading.Thread.CurrentThread.CurrentCulture;

      /// <summary>
      /// Raised by the worker thread after every sheet has been processed; OsszesitesBazisban
      /// attaches the progress form's handler here before the worker starts.
      /// </summary>
      public event EventHandler MuveletVege;
      /// <summary>
      /// Raised by the worker thread when an exception ends the run, after the error message has
      /// been shown; it shares the same form handler as MuveletVege.
      /// </summary>
      public event EventHandler MuveletMegszakadt;

      /// <summary>
      /// Switches the calling thread between its original culture (alaphelyzet true) and a copy of
      /// its current culture whose NumberDecimalSeparator is a dot. The dot matters wherever a
      /// double is turned into text for SQL: under a comma-separator culture 3.5 would print as 3,5
      /// and split the value in the statement, while after this call it prints as 3.5. Only the
      /// number format of the copy differs; every other culture setting stays as it was.
      /// </summary>
      private void tizesHataroloBeallit(bool alaphelyzet)
      {
          if (alaphelyzet == true)
          {
              // Puts back the culture captured when the object was built, undoing the dot
              // separator.
              System.Threading.Thread.CurrentThread.CurrentCulture = ci_old;
          }
          else
          {
              // Clone gives a writable copy; the culture currently in use can be read-only, and
              // the original object stays untouched in ci_old for the later restore.
              System.Globalization.CultureInfo ci = (System.Globalization.CultureInfo)System.Threading.Thread.CurrentThread.CurrentCulture.Clone();
              // Only the decimal separator changes; group separators and other number settings
              // keep the values of the cloned culture.
              ci.NumberFormat.NumberDecimalSeparator = ".";
              System.Threading.Thread.CurrentThread.CurrentCulture = ci;
          }
      }
      
      #region FolyamatParameterek
          /// <summary>
          /// Hands out the shared progress object so the progress form can display whatever the
          /// worker writes into it during the run.
          /// </summary>
          public zalrerix.Tablak.TblFolyamatParameterek FolyParam
          {
            get { return folyParam; }
          }
      #endregion
                              
      #region Osszesítések
              #region Implement Bázistáblák
                  /// <summary>
                  /// Opcionális lappal és intézménnyel vagy a teljes bázistábla összesítése
                  /// </summary>
                public void OsszesitesBazisban(int pintkod, int plapkod, string ptablaNev)
                {
                                       
                    // The dot separator is set on the calling thread before the worker starts and
                    // is put back only after the progress dialog has closed.
                    tizesHataroloBeallit(false);

                    // The parameters go into fields because a ThreadStart delegate takes no
                    // arguments; the worker reads them back from here when it starts.
                    intkod = pintkod;
                    lapkod = plapkod;
                    tablaNev = ptablaNev;

                    // The calculation runs on a separate thread so this thread can run the modal
                    // progress form at the same time.
                    System.Threading.Thread t=new System.Threading.Thread(new System.Threading.ThreadStart(OsszesitesBazisbanMuveletek));
                    // The form receives the shared progress object and is wired to both completion
                    // events before the thread starts, so the worker always finds a handler when
                    // it raises either one.
                    zalrerix.Tablak.frm_TblFolyamatok frmFolyamatok = new zalrerix.Tablak.frm_TblFolyamatok(FolyParam, false);

                    this.MuveletVege += new EventHandler(frmFolyamatok.frm_TblFolyamatok_folyVege);
                    this.MuveletMegszakadt += new EventHandler(frmFolyamatok.frm_TblFolyamatok_folyVege);
                    // The worker starts only after both handlers are in place; starting it earlier
                    // could let it finish before the form is listening.
                    t.Start();
                    // ShowDialog blocks this thread until the form closes, so the culture restore
                    // below waits for the dialog.
                    frmFolyamatok.ShowDialog();
                    
                    // Restores the original culture once the dialog has closed, whatever the
                    // outcome of the worker.
                    tizesHataroloBeallit(true);

                }

                /// <summary>
                /// Worker body: picks the sheets that still need checking, then for each sheet and
                /// each of its summary tables runs the three calculation passes in order on one
                /// shared open connection. Success ends with a refresh and MuveletVege; any
                /// exception shows its message and raises MuveletMegszakadt instead. The connection
                /// is closed in every case.
                /// </summary>
                private void OsszesitesBazisbanMuveletek()
                {
                    // One DB object serves the whole run and is handed to every pass, which is why
                    // the helper methods take a DB argument.
                    zalrerix.Komponensek.DB db = new zalrerix.Komponensek.DB();
                    try
                    {
                        // Local copies of the run parameters taken before the loop, because the
                        // loop overwrites the lapkod and tablaNev fields; int_kod, l_kod and
                        // tabla_nev keep the caller's values for the whole run.
                        int int_kod = intkod;
                        int l_kod = lapkod;
                        string tabla_nev = tablaNev;
                        string parancs = "";
                        string WhereTartalom = "";
                        string WhereErtek = "";
                        // Numeric sheet type code of the sheet being processed, recomputed for
                        // every sheet in the loop.
                        int ap_kod = -1;

                        // The connection opened here stays open for every sheet and table and is
                        // closed only in the finally block.
                        db.OpenConn();

                        //Érintett lapok meghatározása parancs
                        WhereTartalom = "WHERE (Ellenorizve=false or Hiba=true) ";
                        // A positive sheet code limits the run to that one sheet; 0 or a negative
                        // value, such as the -1 default, keeps every sheet matching the
                        // check/error condition. For example, with 17 the condition gains AND
                        // l_id=17.
                        if (lapkod > 0)
                        {
                            WhereTartalom += " AND l_id=" + l_kod.ToString() + " ";
                        }
                        // Sheets come back ordered by LapTipNev descending, which fixes the order
                        // in which the sheets are summed.
                        parancs = "SELECT l_id,LapTipNev " +
                                    "FROM LajstromUnion " +
                                    WhereTartalom +
                                    " ORDER BY LapTipNev Desc";

                        //Következő táblatípus parancs
                        if (tablaNev != "")
                        {
                            // The table filter is built once, from the caller's table name, before
                            // the loop replaces the tablaNev field. Quotes are doubled, so a name
                            // such as a'b becomes 'a''b' inside the SQL text.
                            WhereErtek = " AND TablaNev='" + tabla_nev.Replace("'", "''") + "' ";
                        }

                        // Each row is one sheet to process; an empty result skips the loop but
                        // still refreshes and reports success.
                        DataTable dt = db.ListaStrSql(parancs);
                        // Reused for every sheet's table list; declared outside the loop only to
                        // share the variable.
                        DataTable dt_def = null;

                        // Sheets are processed one after another; a failure in any sheet ends the
                        // whole run at that point.
                        foreach (DataRow dr in dt.Rows)
                        {
                            // This assignment is how OsszesitesSQLek and AlapOsszesitoTabla learn
                            // the current sheet, since they read the lapkod field rather than a
                            // parameter.
                            lapkod = Altalanos.Konv_int(dr["l_id"]);
                            // The sheet type name is turned into the numeric code that
                            // def_Tablak's LapTipKod is matched against below.
                            ap_kod = AdatlapMuveletek.AdatLapTipusSzam(dr["LapTipNev"].ToString());

                            // Only tables of this sheet type with TablaSzerkezet=2 are summed, in
                            // OsszSorrend order; with a table filter the list shrinks to that one
                            // name. The order matters when one table's calculation reads another
                            // table written in the same run, as the a04t37 case does.
                            parancs = "SELECT TablaNev FROM def_Tablak " +
                                      "Where LapTipKod=" + ap_kod.ToString() +
                                      " AND TablaSzerkezet=2 " +
                                      WhereErtek +
                                      " ORDER BY OsszSorrend";

                            // One list per sheet; a sheet type with no matching table simply
                            // contributes nothing.
                            dt_def = db.ListaStrSql(parancs);
                            foreach (DataRow dr_1 in dt_def.Rows)
                            {
                                // Like lapkod above, the shared tablaNev field now holds the
                                // current table, so the passes that read the field see the right
                                // one.
                                tablaNev = dr_1["TablaNev"].ToString();

                                //Adatok a folyamatinformációhoz
                                folyParam.FolyamatLeiras = "Összesítő mezők számítása folyamatban. (1/3)";
                                // The form shows which table and sheet are being processed; the
                                // phase text set just before marks pass 1 of 3.
                                folyParam.TablaNev = tablaNev;
                                folyParam.LapSorszam = lapkod.ToString();


                                // Pass 1: hard-coded aggregations for this table, saved inside
                                // OsszesitesFixSzamitasok before pass 2 starts.
                                OsszesitesFixSzamitasok(int_kod, lapkod, tablaNev, db);

                                //Adatok a folyamatinformációhoz
                                folyParam.FolyamatLeiras = "Összesítő mezők számítása folyamatban. (2/3)";

                                // Pass 2: configurable SQL pairs for this sheet type; it takes no
                                // table or sheet parameter and relies on the tablaNev and lapkod
                                // fields set above.
                                OsszesitesSQLek(db);

                                //Adatok a folyamatinformációhoz
                                folyParam.FolyamatLeiras = "Összesítő mezők számítása folyamatban. (3/3)";

                                // Pass 3: cell formulas from def_CalcMezok. It reloads the table
                                // from the database, so the formulas see the sums saved by the
                                // first two passes.
                                OsszesitesBazisbanCalcMezok(int_kod, lapkod, tablaNev,db);
                            }
                        }


                        // Runs once after every sheet has been processed, on the same open
                        // connection, before success is reported.
                        db.MentveTablaFrissites();
                        folyParam.FolyamatLeiras = "Összesítő mezők számítása befejeződött";
                        // Raised with null sender and arguments; the attached form handler is what
                        // reacts to it.
                        MuveletVege(null, null);
                    }
                    catch (Exception hiba)
                    {
                        // Any exception from any sheet or pass ends the whole run here: the
                        // message is shown and the abort event is raised instead of MuveletVege.
                        Uzen.Hiba(hiba.Message);
                        MuveletMegszakadt(null, null);
                    }
                    finally
                    {
                        // Closing here covers success and failure alike.
                        db.CloseConn();
                    }
                }

                /// <summary>
                /// Pass 3 for one table: loads the sheet's rows of the table with their numbered
                /// oNN columns, lets UrlapCalcMezok evaluate every formula of the table, column
                /// formulas included, and saves the result with the same SELECT. Tables without any
                /// def_CalcMezok entry are left alone.
                /// </summary>
                private void OsszesitesBazisbanCalcMezok(int pintkod, int plapkod, string ptablaNev,zalrerix.Komponensek.DB db)
                {
                    // A null connection gets a fresh DB object so the method can also run without
                    // the worker's connection; the worker always passes its open one.
                    if (db == null)
                        db = new zalrerix.Komponensek.DB();


                    string parancs = "SELECT count(*) FROM def_CalcMezok WHERE TablaNev='" + ptablaNev.Replace("'", "''") + "'";
                    // Counting first means the column lookup, the load and the save below are
                    // skipped entirely for tables without formulas.
                    int peldany = Altalanos.Konv_int(db.SkalarErtekStrSQL(parancs));
                    if (peldany > 0)
                    {
                        parancs = "select Oszlopok  from def_Tablak where TablaNev='" + tablaNev.Replace("'", "''") + "'";

                        // def_Tablak.Oszlopok gives how many numbered data columns the table has;
                        // the loop turns it into a column list, e.g. 3 gives ,o01,o02,o03 and 0
                        // gives an empty list.
                        int oszlop = Altalanos.Konv_int(db.SkalarErtekStrSQL(parancs));
                        string Oszlopok = "";
                        for (int i = 1; i <= oszlop; i++)
                        {
                            // The "00" format keeps two digits, so column 7 is named o07, matching
                            // the table's column names.
                            Oszlopok += ",o" + i.ToString("00");
                        }

                        // Rows are ordered by s_id because the formulas address rows by position:
                        // row number n in a formula means index n-1 of this table. The key columns
                        // int_id, l_id and s_id are part of the SELECT that is later handed to
                        // AdatMentes with the changed table.
                        parancs = "SELECT int_id,l_id,s_id " + Oszlopok + " FROM " + ptablaNev + " WHERE int_id =" + pintkod.ToString() + " and l_id=" + plapkod.ToString() + " order by s_id";
                        DataTable dt_Adat = db.ListaStrSql(parancs);

                        
                        // Passing true includes formulas flagged OszlopCalc; the returned table is
                        // the same object as dt_Adat, changed in place.
                        dt_Adat = UrlapCalcMezok(pintkod, plapkod, tablaNev, dt_Adat, true);

                        // The save uses the very SELECT that loaded the rows, so it covers the
                        // same rows and columns.
                        if (dt_Adat!=null)
                            db.AdatMentes(parancs,dt_Adat);

                        // Clears the table name on the progress form once the formulas have been
                        // applied.
                        folyParam.TablaNev = String.Empty;
                    }


                }

                /// <summary>
                /// Pass 2: runs the source/target SQL pairs defined in def_OsszesitoMezok for the
                /// current sheet type, and for the current table when the tablaNev field is set.
                /// Each source query's rows are copied position by position onto the rows of its
                /// target query, which is then saved, so a source and its target must return
                /// matching columns in the same order, and the target at least as many rows as the
                /// source.
                /// </summary>
                private void OsszesitesSQLek(zalrerix.Komponensek.DB db)
                {
                    // A null connection gets a fresh DB object; the worker always passes its open
                    // one.
                    if (db == null)
                        db = new zalrerix.Komponensek.DB();

                    // Placeholders recognised in the stored SQL: *I* becomes the institution code,
                    // *L* the current sheet code and *G*, only in the source query and only where
                    // CsereGyerekLapKod is set, the child sheet list.
                    string SQLIntID = "*I*";
                    string SQLLapID = "*L*";
                    string SQLGyerekLapok = "*G*";
                    // Reads the shared lapkod field, which the worker has set to the sheet being
                    // processed.
                    folyParam.LapSorszam = lapkod.ToString();
                    // The sheet type code is derived from the sheet code itself here, rather than
                    // from the sheet type name the worker used.
                    int ap = AdatlapMuveletek.AdatLapTipusSzam(lapkod);

                    
                    string parancs_1 = " WHERE LapTipKod=" + ap.ToString();
                    // During a worker run the tablaNev field holds the current table, so only that
                    // table's definitions run; an empty field would run every definition of the
                    // sheet type.
                    if (tablaNev != String.Empty)
                    {
                        parancs_1 += " and TablaNev='" + tablaNev.Replace("'", "''") + "'";
                    }

                    // Definitions run in TablaSorrend then OsszSorrend order, so a later
                    // definition can read values an earlier one has just saved.
                    string parancs_0 = "SELECT TablaNev,SQLForras,SQLCel,OsszSorrend,CsereGyerekLapKod FROM def_OsszesitoMezok " + parancs_1 + " order by TablaSorrend,OsszSorrend";
                    string parancs_2 = "";

                    // Each row of the result is one source/target pair with its substitution flag.
                    DataTable dt = db.ListaStrSql(parancs_0);

                    foreach (DataRow dr in dt.Rows)
                    {
                        // Progress shows table and sequence number, e.g. a04t03/2.
                        folyParam.TablaNev = dr["TablaNev"].ToString() + "/" + dr["OsszSorrend"].ToString();
                        // For example, with intkod 12 and lapkod 5 a stored source SELECT o01 FROM
                        // x WHERE int_id=*I* AND l_id=*L* becomes ... WHERE int_id=12 AND l_id=5;
                        // the target gets the same two substitutions.
                        parancs_0 = dr["SQLForras"].ToString().Replace(SQLIntID, this.intkod.ToString());
                        parancs_0 = parancs_0.Replace(SQLLapID, lapkod.ToString());
                        parancs_2 = dr["SQLCel"].ToString().Replace(SQLIntID, this.intkod.ToString());
                        parancs_2 = parancs_2.Replace(SQLLapID, lapkod.ToString());

                        // The (bool) cast unboxes the column value, so CsereGyerekLapKod must hold
                        // a boolean; a DBNull there throws and ends the run.
                        if ((bool)dr["CsereGyerekLapKod"] == true)
                            parancs_0 = parancs_0.Replace(SQLGyerekLapok, AdatlapMuveletek.AdatLapGyerekLapSzamok(this.intkod, this.lapkod, false));

                        // Source values are read first; an empty SQLCel means the definition runs
                        // its source query and writes nothing.
                        DataTable dt_ertekek = db.ListaStrSql(parancs_0);
                        if (parancs_2 != String.Empty)
                        {
                            // The target query loads the rows that will receive the values; its
                            // row order decides which source row lands where.
                            DataTable dt_celok = db.ListaStrSql(parancs_2);
                            for (int i = 0; i < dt_ertekek.Rows.Count; i++)
                            {
                                // ItemArray copies the whole row by column position, key columns
                                // included, so source column i lands in target column i whatever
                                // the names are.
                                dt_celok.Rows[i].ItemArray = dt_ertekek.Rows[i].ItemArray;
                            }
                            // Each definition's target is saved before the next definition runs,
                            // so later definitions read the new values.
                            db.AdatMentes(parancs_2, dt_celok);
                        }
                    }
                    // Clears the progress table name once every definition has run.
                    folyParam.TablaNev = String.Empty;
                }

                
                //eljárás x sorának összemásolása y-ba
                private void DataTableMasolo(int kezdoOszlop, int vegzoOszlop, int celSor, int forrasSor, ref DataTable celTabla, ref DataTable forrasTabla)
                {
                    // Copies columns oNN, NN running from kezdoOszlop to vegzoOszlop inclusive,
                    // from source row forrasSor to target row celSor, writing 0 where the source
                    // is DBNull. For example (1, 8, 12, 2) copies o01 to o08 of source row 2 into
                    // row 12; both tables need those columns and rows. The ref parameters are
                    // never reassigned; the rows are changed in place.
                    for (int i = kezdoOszlop; i <= vegzoOszlop; i++)
                    {
                        // Column names are built with a two-digit number, so column 9 is o09 in
                        // both tables.
                        if (forrasTabla.Rows[forrasSor]["o" + i.ToString("00")] == System.DBNull.Value)
                            celTabla.Rows[celSor]["o" + i.ToString("00")] = 0;
                        else
                            celTabla.Rows[celSor]["o" + i.ToString("00")] = forrasTabla.Rows[forrasSor]["o" + i.ToString("00")];
                    }
                }

                /// <summary>
                /// Transposes one source column into one target row: target columns oNN from
                /// kezdoOszlop to vegzoOszlop take column s&lt;forrasSum&gt; from source rows 0, 1,
                /// 2 and onward. For example (1, 7, 6, 1) writes s1 of source rows 0 to 6 into o01
                /// to o07 of target row 6. The source needs at least vegzoOszlop-kezdoOszlop+1
                /// rows; DBNull is copied as it is, and the calling queries already turn nulls into
                /// 0 with iif(isnull(...)).
                /// </summary>
                private void DataTableMasolo1(int kezdoOszlop, int vegzoOszlop, int celSor, int forrasSum, ref DataTable celTabla, ref DataTable forrasTabla)
                {
                    // i1 counts down from the width while i2 stays fixed, so i2 - i1-- yields 0,
                    // 1, 2 in step with i: for columns 1 to 7, i1 starts at 6, so source rows 0 to
                    // 6 are read as i runs from 1 to 7.
                    int i1 = vegzoOszlop - kezdoOszlop;
                    int i2 = i1;
                    for (int i = kezdoOszlop; i <= vegzoOszlop; i++)
                    {
                        // The post-decrement uses i1 before lowering it, which is what makes the
                        // first read hit row 0.
                        celTabla.Rows[celSor]["o" + i.ToString("00")] = forrasTabla.Rows[i2 - i1--]["s" + forrasSum.ToString()];
                    }
                }

                /// <summary>
                /// Despite taking row numbers, it never touches existing rows: it appends
                /// vegzoSor-kezdoSor+1 new rows whose oNN columns in the range are 0, the other
                /// columns keeping the table's default. Callers use it when a query came back empty
                /// or nearly so, so the positional copies that follow find rows to read. For
                /// example (9, 25, 9, 13) appends five rows; only the count matters.
                /// </summary>
                private void DataTableNullazo(int kezdoOszlop, int vegzoOszlop, int kezdoSor, int vegzoSor, ref DataTable nullazoTabla)
                {
                    for (int i = kezdoSor; i <= vegzoSor; i++)
                    {
                        // NewRow builds the row from the table's own schema, so the oNN columns
                        // must already exist in it.
                        DataRow dr = nullazoTabla.NewRow();
                        for (int k = kezdoOszlop; k <= vegzoOszlop; k++)
                        {
                            dr["o" + k.ToString("00")] = 0;
                        }
                        // Added rows go after any existing ones, so a single existing row stays at
                        // index 0.
                        nullazoTabla.Rows.Add(dr);
                    }
                }

                /// <summary>
                /// Replaces every DBNull in every column of every row with 0, key columns included;
                /// it runs before a save so sums that matched nothing are stored as 0.
                /// </summary>
                private void DataTableNull_Nullazo(ref DataTable nullazoTabla)
                {
                    foreach (DataRow dr in nullazoTabla.Rows)
                    {
                        for (int i = 0; i < nullazoTabla.Columns.Count; i++)
                        {
                            // Columns are visited by index, so the check covers every column of
                            // the table, not only the oNN ones.
                            if (dr[i] == System.DBNull.Value)
                                dr[i] = 0;
                        }
                    }
                }

                /// <summary>
                /// For each row from kezdoSor to vegzoSor, adds columns kezdoOszlop to vegzoOszlop
                /// and stores the total in column osszegOszlop. For example (9, 1, 8, 0, 32) sets
                /// o09 = o01 + ... + o08 on rows 0 to 32. The (int) cast unboxes, so every value
                /// must be a boxed int: DBNull, a double or any other type throws
                /// InvalidCastException.
                /// </summary>
                private void DataTableOSzum(int osszegOszlop, int kezdoOszlop, int vegzoOszlop, int kezdoSor, int vegzoSor, ref DataTable osszegzoTabla)
                {
                    int osszeg = 0;
                    for (int i = kezdoSor; i <= vegzoSor; i++)
                    {
                        // The sum restarts for each row, so every row gets only its own total.
                        osszeg = 0;
                        for (int k = kezdoOszlop; k <= vegzoOszlop; k++)
                        {
                            try
                            {
                                osszeg += (int)osszegzoTabla.Rows[i]["o" + k.ToString("00")];
                            }
                            catch (Exception ex)
                            {
                                // On a failed cast the row and column indexes are shown, e.g. 5-3,
                                // before the exception goes up to the caller.
                                Uzen.Info(i.ToString() + "-" + k.ToString());
                                throw ex;
                            }
                            
                        }

                        // The total is written back as an int into the chosen column of the same
                        // row.
                        osszegzoTabla.Rows[i]["o" + osszegOszlop.ToString("00")] = osszeg;
                    }
                }

                /// <summary>
                /// Fills the summary table dt_tabla for the tables in OsszesitesFixSzamitasok's
                /// base list. It sums source tables over every child sheet of the current sheet,
                /// taken from the shared intkod and lapkod fields, into fixed rows, saves, then
                /// re-reads the saved rows to build rows 0 to 5 and finally writes row totals into
                /// o09. The save in the middle is needed because the second half reads the table
                /// from the database. The last two characters of the table name pick the variant:
                /// _e, _u or, for any other ending, no extra filter.
                /// </summary>
                private void AlapOsszesitoTabla(ref DataTable dt_tabla, ref zalrerix.Komponensek.DB db, string tablaNev, string parancs_alap)
                    {
                    string parancs;
                    DataTable dt;
                    string a04t01Szures="";
                    string a04t02Szures="";
                    string tabl = "";
                    // Child sheet list spliced into every IN (...) clause below; it is fetched
                    // once and reused by all the queries.
                    string szlapok = AdatlapMuveletek.AdatLapGyerekLapSzamok(intkod, lapkod, false);

                    // Tables ending in _e keep source rows with a04t01.o01=0 and a04t02.o03=0,
                    // those ending in _u keep value 1, and other tables, e.g. a01t24, sum both.
                    // tabl carries the suffix so the a04t08 query reads the matching a04t08_e or
                    // a04t08_u table. Substring needs a name at least two characters long.
                    if (tablaNev.Substring(tablaNev.Length - 2, 2) == "_e")
                        {
                        a04t01Szures = " and ((a04t01.o01)=0) ";
                        a04t02Szures = " and ((a04t02.o03)=0) ";
                        tabl = "_e";
                        }
                    else if (tablaNev.Substring(tablaNev.Length - 2, 2) == "_u")
                        {
                        a04t01Szures = " and ((a04t01.o01)=1) ";
                        a04t02Szures = " and ((a04t02.o03)=1) ";
                        tabl = "_u";
                        }

                    // Four near-identical queries follow, one per sta4tag.a04g02c01 value 1 to 4.
                    // Each returns one row per ne_KepzSzintSorrend entry in TablaOszlopKod order
                    // with six a04t01 sums s1 to s6, restricted to a04t01.o02=1, the variant
                    // filter and the child sheets; iif(isnull(...)) gives 0 for entries the LEFT
                    // JOIN found no sums for.
                    parancs = "SELECT ne_KepzSzintSorrend.Azonosito, iif(isnull(t.s1),0,t.s1) as s1, iif(isnull(t.s2),0,t.s2) as s2, iif(isnull(t.s3),0,t.s3) as s3, iif(isnull(t.s4),0,t.s4) as s4, iif(isnull(t.s5),0,t.s5) as s5, iif(isnull(t.s6),0,t.s6) as s6";
                    parancs += " FROM ne_KepzSzintSorrend LEFT JOIN (SELECT a04t01.o07, Sum(a04t01.o15) AS s1, Sum(a04t01.o16) AS s2, Sum(a04t01.o22) AS s3, Sum(a04t01.o20) AS s4, Sum(a04t01.o23) AS s5, Sum(a04t01.o19) AS s6 ";
                    parancs += " FROM a04t01 INNER JOIN sta4tag ON (a04t01.l_id = sta4tag.l_id) AND (a04t01.int_id = sta4tag.int_id)";
                    parancs += " WHERE (((sta4tag.a04g02c01)=1) AND ((a04t01.o02)=1) " + a04t01Szures + " AND ((sta4tag.int_id)=" + intkod.ToString() + ") AND ((sta4tag.l_id) in(" + szlapok + ")))";
                    parancs += " GROUP BY a04t01.o07, sta4tag.int_id) AS t ON ne_KepzSzintSorrend.Azonosito = t.o07";
                    parancs += " ORDER BY ne_KepzSzintSorrend.TablaOszlopKod";

                    // The result's row order decides the target column: the first
                    // ne_KepzSzintSorrend entry lands in o01, the seventh in o07.
                    dt = db.ListaStrSql(parancs);

                    // Category 1: s1 to s6 become rows 6 to 11, each transposed across o01 to o07,
                    // so the query must return at least seven rows.
                    DataTableMasolo1(1, 7, 6, 1, ref dt_tabla, ref dt);

                    DataTableMasolo1(1, 7, 7, 2, ref dt_tabla, ref dt);
                    DataTableMasolo1(1, 7, 8, 3, ref dt_tabla, ref dt);
                    DataTableMasolo1(1, 7, 9, 4, ref dt_tabla, ref dt);
                    DataTableMasolo1(1, 7, 10, 5, ref dt_tabla, ref dt);
                    DataTableMasolo1(1, 7, 11, 6, ref dt_tabla, ref dt);


                    parancs = "SELECT ne_KepzSzintSorrend.Azonosito, iif(isnull(t.s1),0,t.s1) as s1, iif(isnull(t.s2),0,t.s2) as s2, iif(isnull(t.s3),0,t.s3) as s3, iif(isnull(t.s4),0,t.s4) as s4, iif(isnull(t.s5),0,t.s5) as s5, iif(isnull(t.s6),0,t.s6) as s6";
                    parancs += " FROM ne_KepzSzintSorrend LEFT JOIN (SELECT a04t01.o07, Sum(a04t01.o15) AS s1, Sum(a04t01.o16) AS s2, Sum(a04t01.o22) AS s3, Sum(a04t01.o20) AS s4, Sum(a04t01.o23) AS s5, Sum(a04t01.o19) AS s6 ";
                    parancs += " FROM a04t01 INNER JOIN sta4tag ON (a04t01.l_id = sta4tag.l_id) AND (a04t01.int_id = sta4tag.int_id)";
                    parancs += " WHERE (((sta4tag.a04g02c01)=2) AND ((a04t01.o02)=1) " + a04t01Szures + " AND ((sta4tag.int_id)=" + intkod.ToString() + ") AND ((sta4tag.l_id) in(" + szlapok + ")))";
                    parancs += " GROUP BY a04t01.o07, sta4tag.int_id) AS t ON ne_KepzSzintSorrend.Azonosito = t.o07";
                    parancs += " ORDER BY ne_KepzSzintSorrend.TablaOszlopKod";

                    dt = db.ListaStrSql(parancs);

                    // Category 2 fills rows 16 to 21 the same way, s1 to s6 in order.
                    DataTableMasolo1(1, 7, 16, 1, ref dt_tabla, ref dt);

                    DataTableMasolo1(1, 7, 17, 2, ref dt_tabla, ref dt);
                    DataTableMasolo1(1, 7, 18, 3, ref dt_tabla, ref dt);
                    DataTableMasolo1(1, 7, 19, 4, ref dt_tabla, ref dt);
                    DataTableMasolo1(1, 7, 20, 5, ref dt_tabla, ref dt);
                    DataTableMasolo1(1, 7, 21, 6, ref dt_tabla, ref dt);

                    parancs = "SELECT ne_KepzSzintSorrend.Azonosito, iif(isnull(t.s1),0,t.s1) as s1, iif(isnull(t.s2),0,t.s2) as s2, iif(isnull(t.s3),0,t.s3) as s3, iif(isnull(t.s4),0,t.s4) as s4, iif(isnull(t.s5),0,t.s5) as s5, iif(isnull(t.s6),0,t.s6) as s6";
                    parancs += " FROM ne_KepzSzintSorrend LEFT JOIN (SELECT a04t01.o07, Sum(a04t01.o15) AS s1, Sum(a04t01.o16) AS s2, Sum(a04t01.o22) AS s3, Sum(a04t01.o20) AS s4, Sum(a04t01.o23) AS s5, Sum(a04t01.o19) AS s6 ";
                    parancs += " FROM a04t01 INNER JOIN sta4tag ON (a04t01.l_id = sta4tag.l_id) AND (a04t01.int_id = sta4tag.int_id)";
                    parancs += " WHERE (((sta4tag.a04g02c01)=3) AND ((a04t01.o02)=1) " + a04t01Szures + " AND ((sta4tag.int_id)=" + intkod.ToString() + ") AND ((sta4tag.l_id) in(" + szlapok + ")))";
                    parancs += " GROUP BY a04t01.o07, sta4tag.int_id) AS t ON ne_KepzSzintSorrend.Azonosito = t.o07";
                    parancs += " ORDER BY ne_KepzSzintSorrend.TablaOszlopKod";

                    dt = db.ListaStrSql(parancs);

                    // Category 3 fills rows 22 to 27.
                    DataTableMasolo1(1, 7, 22, 1, ref dt_tabla, ref dt);

                    DataTableMasolo1(1, 7, 23, 2, ref dt_tabla, ref dt);
                    DataTableMasolo1(1, 7, 24, 3, ref dt_tabla, ref dt);
                    DataTableMasolo1(1, 7, 25, 4, ref dt_tabla, ref dt);
                    DataTableMasolo1(1, 7, 26, 5, ref dt_tabla, ref dt);
                    DataTableMasolo1(1, 7, 27, 6, ref dt_tabla, ref dt);

                    parancs = "SELECT ne_KepzSzintSorrend.Azonosito, iif(isnull(t.s1),0,t.s1) as s1, iif(isnull(t.s2),0,t.s2) as s2, iif(isnull(t.s3),0,t.s3) as s3, iif(isnull(t.s4),0,t.s4) as s4, iif(isnull(t.s5),0,t.s5) as s5, iif(isnull(t.s6),0,t.s6) as s6";
                    parancs += " FROM ne_KepzSzintSorrend LEFT JOIN (SELECT a04t01.o07, Sum(a04t01.o15) AS s1, Sum(a04t01.o16) AS s2, Sum(a04t01.o22) AS s3, Sum(a04t01.o20) AS s4, Sum(a04t01.o23) AS s5, Sum(a04t01.o19) AS s6 ";
                    parancs += " FROM a04t01 INNER JOIN sta4tag ON (a04t01.l_id = sta4tag.l_id) AND (a04t01.int_id = sta4tag.int_id)";
                    parancs += " WHERE (((sta4tag.a04g02c01)=4) AND ((a04t01.o02)=1) " + a04t01Szures + " AND ((sta4tag.int_id)=" + intkod.ToString() + ") AND ((sta4tag.l_id) in(" + szlapok + ")))";
                    parancs += " GROUP BY a04t01.o07, sta4tag.int_id) AS t ON ne_KepzSzintSorrend.Azonosito = t.o07";
                    parancs += " ORDER BY ne_KepzSzintSorrend.TablaOszlopKod";

                    dt = db.ListaStrSql(parancs);

                    // Category 4 fills only five rows, 28 to 32, and skips s3: rows 30 to 32 take
                    // s4 to s6.
                    DataTableMasolo1(1, 7, 28, 1, ref dt_tabla, ref dt);
                    DataTableMasolo1(1, 7, 29, 2, ref dt_tabla, ref dt);
                    DataTableMasolo1(1, 7, 30, 4, ref dt_tabla, ref dt);
                    DataTableMasolo1(1, 7, 31, 5, ref dt_tabla, ref dt);
                    DataTableMasolo1(1, 7, 32, 6, ref dt_tabla, ref dt);


                    // Sums the a04t08 table of the same variant for s_id 4, 5, 6 and 16 of
                    // category 1, one row per s_id in s_id order, over columns o01 to o09.
                    parancs = "SELECT a04t08" + tabl + ".s_id, Sum(o01) AS o01, Sum(o02) AS o02, Sum(o03) AS o03, Sum(o04) AS o04, Sum(o05) AS o05, Sum(o06) AS o06, Sum(o07) AS o07, Sum(o08) AS o08, Sum(o09) AS o09";
                    parancs += " FROM a04t08" + tabl + " INNER JOIN sta4tag ON (a04t08" + tabl + ".int_id = sta4tag.int_id) AND (a04t08" + tabl + ".l_id = sta4tag.l_id)";
                    parancs += " WHERE (sta4tag.a04g02c01=1) and (a04t08" + tabl + ".s_id In (4,5,6,16)) " +//a 16-os sort is be kell venni
                                 " AND (sta4tag.int_id=" + intkod.ToString() + ") AND (sta4tag.l_id in (" + szlapok + "))";
                    parancs += " GROUP BY a04t08" + tabl + ".s_id";
                    parancs += " ORDER BY a04t08" + tabl + ".s_id";
                    dt = db.ListaStrSql(parancs);

                    // With no rows, four zero rows stand in for s_id 4, 5, 6 and 16, so the copies
                    // below write zeros.
                    if (dt.Rows.Count == 0)
                    {
                        DataTableNullazo(1, 8, 0, 3, ref dt);
                    }

                    // The result is positional: index 0 is s_id 4, 1 is 5, 2 is 6 and 3 is 16 when
                    // all four exist, so row 12 gets s_id 6, row 13 s_id 4, row 14 s_id 5 and row
                    // 15 s_id 16.
                    DataTableMasolo(1, 8, 12, 2, ref dt_tabla, ref dt);
                    DataTableMasolo(1, 8, 13, 0, ref dt_tabla, ref dt);
                    DataTableMasolo(1, 8, 14, 1, ref dt_tabla, ref dt);
                    DataTableMasolo(1, 8, 15, 3, ref dt_tabla, ref dt);

                    // Category 1 a04t02 totals go into column o08 of rows 6, 7, 9, 10 and 11. An
                    // aggregate without GROUP BY returns one row even when nothing matches, its
                    // sums then being DBNull; the zeroing step before the save turns those into 0.
                    parancs = "SELECT Sum(a04t02.o07) AS SumOfo07, Sum(a04t02.o08) AS SumOfo08, Sum(a04t02.o12) AS SumOfo12, Sum(a04t02.o13) AS SumOfo13, Sum(a04t02.o11) AS SumOfo11";
                    parancs += " FROM a04t02 INNER JOIN sta4tag ON (a04t02.l_id = sta4tag.l_id) AND (a04t02.int_id = sta4tag.int_id)";
                    parancs += " WHERE (sta4tag.a04g02c01=1) " + a04t02Szures +
                               " and (sta4tag.int_id=" + intkod.ToString() + ") AND (sta4tag.l_id in (" + szlapok + "))";
                    dt = db.ListaStrSql(parancs);
                    if (dt.Rows.Count == 0)
                    {
                        dt_tabla.Rows[6]["o08"] = 0;
                        dt_tabla.Rows[7]["o08"] = 0;
                        dt_tabla.Rows[9]["o08"] = 0;
                        dt_tabla.Rows[10]["o08"] = 0;
                        dt_tabla.Rows[11]["o08"] = 0;
                    }
                    else
                    {
                        dt_tabla.Rows[6]["o08"] = dt.Rows[0]["SumOfo07"];
                        dt_tabla.Rows[7]["o08"] = dt.Rows[0]["SumOfo08"];
                        dt_tabla.Rows[9]["o08"] = dt.Rows[0]["SumOfo12"];
                        dt_tabla.Rows[10]["o08"] = dt.Rows[0]["SumOfo13"];
                        dt_tabla.Rows[11]["o08"] = dt.Rows[0]["SumOfo11"];
                    }

                    // Row 8's o08 sums a04t02.o07 only where a04t02.o02=1, separately from the
                    // category total above.
                    parancs = "SELECT Sum(a04t02.o07) AS SumOfo07";
                    parancs += " FROM a04t02 INNER JOIN sta4tag ON (a04t02.l_id = sta4tag.l_id) AND (a04t02.int_id = sta4tag.int_id)";
                    parancs += " WHERE (sta4tag.a04g02c01=1) " + a04t02Szures + " and (a04t02.o02=1) and (sta4tag.int_id=" + intkod.ToString() + ") AND (sta4tag.l_id in(" + szlapok + "))";
                    dt = db.ListaStrSql(parancs);
                    if (dt.Rows.Count == 0)
                    {
                        dt_tabla.Rows[8]["o08"] = 0;
                    }
                    else
                    {
                        dt_tabla.Rows[8]["o08"] = dt.Rows[0]["SumOfo07"];
                    }

                    // Category 2 repeats the pattern into o08 of rows 16, 17, 19, 20 and 21.
                    parancs = "SELECT Sum(a04t02.o07) AS SumOfo07, Sum(a04t02.o08) AS SumOfo08, Sum(a04t02.o12) AS SumOfo12, Sum(a04t02.o13) AS SumOfo13, Sum(a04t02.o11) AS SumOfo11";
                    parancs += " FROM a04t02 INNER JOIN sta4tag ON (a04t02.l_id = sta4tag.l_id) AND (a04t02.int_id = sta4tag.int_id)";
                    parancs += " WHERE (sta4tag.a04g02c01=2) " + a04t02Szures + " and (sta4tag.int_id=" + intkod.ToString() + ") AND (sta4tag.l_id in (" + szlapok + "))";
                    dt = db.ListaStrSql(parancs);
                    if (dt.Rows.Count == 0)
                    {
                        dt_tabla.Rows[16]["o08"] = 0;
                        dt_tabla.Rows[17]["o08"] = 0;
                        dt_tabla.Rows[19]["o08"] = 0;
                        dt_tabla.Rows[20]["o08"] = 0;
                        dt_tabla.Rows[21]["o08"] = 0;
                    }
                    else
                    {
                        dt_tabla.Rows[16]["o08"] = dt.Rows[0]["SumOfo07"];
                        dt_tabla.Rows[17]["o08"] = dt.Rows[0]["SumOfo08"];
                        dt_tabla.Rows[19]["o08"] = dt.Rows[0]["SumOfo12"];
                        dt_tabla.Rows[20]["o08"] = dt.Rows[0]["SumOfo13"];
                        dt_tabla.Rows[21]["o08"] = dt.Rows[0]["SumOfo11"];
                    }

                    // Row 18 gets category 2's o07 total limited to a04t02.o02=1.
                    parancs = "SELECT Sum(a04t02.o07) AS SumOfo07";
                    parancs += " FROM a04t02 INNER JOIN sta4tag ON (a04t02.l_id = sta4tag.l_id) AND (a04t02.int_id = sta4tag.int_id)";
                    parancs += " WHERE (sta4tag.a04g02c01=2) " + a04t02Szures + " and (a04t02.o02=1) and (sta4tag.int_id=" + intkod.ToString() + ") AND (sta4tag.l_id in(" + szlapok + "))";
                    dt = db.ListaStrSql(parancs);
                    if (dt.Rows.Count == 0)
                    {
                        dt_tabla.Rows[18]["o08"] = 0;
                    }
                    else
                    {
                        dt_tabla.Rows[18]["o08"] = dt.Rows[0]["SumOfo07"];
                    }

                    // Category 3 fills o08 of rows 22, 23, 25, 26 and 27.
                    parancs = "SELECT Sum(a04t02.o07) AS SumOfo07, Sum(a04t02.o08) AS SumOfo08, Sum(a04t02.o12) AS SumOfo12, Sum(a04t02.o13) AS SumOfo13, Sum(a04t02.o11) AS SumOfo11";
                    parancs += " FROM a04t02 INNER JOIN sta4tag ON (a04t02.l_id = sta4tag.l_id) AND (a04t02.int_id = sta4tag.int_id)";
                    parancs += " WHERE (sta4tag.a04g02c01=3) " + a04t02Szures + " and (sta4tag.int_id=" + intkod.ToString() + ") AND (sta4tag.l_id in (" + szlapok + "))";
                    dt = db.ListaStrSql(parancs);
                    if (dt.Rows.Count == 0)
                    {
                        dt_tabla.Rows[22]["o08"] = 0;
                        dt_tabla.Rows[23]["o08"] = 0;
                        dt_tabla.Rows[25]["o08"] = 0;
                        dt_tabla.Rows[26]["o08"] = 0;
                        dt_tabla.Rows[27]["o08"] = 0;
                    }
                    else
                    {
                        dt_tabla.Rows[22]["o08"] = dt.Rows[0]["SumOfo07"];
                        dt_tabla.Rows[23]["o08"] = dt.Rows[0]["SumOfo08"];
                        dt_tabla.Rows[25]["o08"] = dt.Rows[0]["SumOfo12"];
                        dt_tabla.Rows[26]["o08"] = dt.Rows[0]["SumOfo13"];
                        dt_tabla.Rows[27]["o08"] = dt.Rows[0]["SumOfo11"];
                    }

                    // Row 24 gets category 3's o07 total limited to a04t02.o02=1.
                    parancs = "SELECT Sum(a04t02.o07) AS SumOfo07";
                    parancs += " FROM a04t02 INNER JOIN sta4tag ON (a04t02.l_id = sta4tag.l_id) AND (a04t02.int_id = sta4tag.int_id)";
                    parancs += " WHERE (sta4tag.a04g02c01=3) " + a04t02Szures + " and (a04t02.o02=1) and (sta4tag.int_id=" + intkod.ToString() + ") AND (sta4tag.l_id in(" + szlapok + "))";
                    dt = db.ListaStrSql(parancs);
                    if (dt.Rows.Count == 0)
                    {
                        dt_tabla.Rows[24]["o08"] = 0;
                    }
                    else
                    {
                        dt_tabla.Rows[24]["o08"] = dt.Rows[0]["SumOfo07"];
                    }

                    // Category 4 fills o08 of rows 28 to 32 and has no separate o02=1 row.
                    parancs = "SELECT Sum(a04t02.o07) AS SumOfo07, Sum(a04t02.o08) AS SumOfo08, Sum(a04t02.o12) AS SumOfo12, Sum(a04t02.o13) AS SumOfo13, Sum(a04t02.o11) AS SumOfo11";
                    parancs += " FROM a04t02 INNER JOIN sta4tag ON (a04t02.l_id = sta4tag.l_id) AND (a04t02.int_id = sta4tag.int_id)";
                    parancs += " WHERE (sta4tag.a04g02c01=4) " + a04t02Szures + " and (sta4tag.int_id=" + intkod.ToString() + ") AND (sta4tag.l_id in (" + szlapok + "))";
                    dt = db.ListaStrSql(parancs);
                    if (dt.Rows.Count == 0)
                    {
                        dt_tabla.Rows[28]["o08"] = 0;
                        dt_tabla.Rows[29]["o08"] = 0;
                        dt_tabla.Rows[30]["o08"] = 0;
                        dt_tabla.Rows[31]["o08"] = 0;
                        dt_tabla.Rows[32]["o08"] = 0;
                    }
                    else
                    {
                        dt_tabla.Rows[28]["o08"] = dt.Rows[0]["SumOfo07"];
                        dt_tabla.Rows[29]["o08"] = dt.Rows[0]["SumOfo08"];
                        dt_tabla.Rows[30]["o08"] = dt.Rows[0]["SumOfo12"];
                        dt_tabla.Rows[31]["o08"] = dt.Rows[0]["SumOfo13"];
                        dt_tabla.Rows[32]["o08"] = dt.Rows[0]["SumOfo11"];
                    }

                    // Every DBNull left by sums that matched nothing becomes 0 before the save.
                    DataTableNull_Nullazo(ref dt_tabla);
                    // The filled rows are saved now because the queries below read them back from
                    // the table in the database, not from dt_tabla.
                    db.AdatMentes(parancs_alap, dt_tabla);


                    // Each of the next six queries adds up the saved rows with the listed s_id
                    // values across o01 to o08 for this sheet and copies the sum into one of rows
                    // 0 to 5; here s_id 7, 17, 23 and 29 feed row 0.
                    parancs = "SELECT " + tablaNev + ".int_id, " + tablaNev + ".l_id, Sum(" + tablaNev + ".o01) AS o01, Sum(" + tablaNev + ".o02) AS o02, Sum(" + tablaNev + ".o03) AS o03, Sum(" + tablaNev + ".o04) AS o04, Sum(" + tablaNev + ".o05) AS o05, Sum(" + tablaNev + ".o06) AS o06, Sum(" + tablaNev + ".o07) AS o07, Sum(" + tablaNev + ".o08) AS o08";
                    parancs += " FROM " + tablaNev + "";
                    parancs += " WHERE (((" + tablaNev + ".s_id) In (7,17,23,29)))and(" + tablaNev + ".int_id=" + intkod.ToString() + ")and(" + tablaNev + ".l_id=" + lapkod.ToString() + ")";
                    parancs += " GROUP BY " + tablaNev + ".int_id, " + tablaNev + ".l_id";
                    dt = db.ListaStrSql(parancs);

                    // With no saved rows matching, one zero row is appended so the copy writes 0s.
                    if (dt.Rows.Count == 0)
                    {
                        DataTableNullazo(1, 8, 0, 0, ref dt);
                    }
                    DataTableMasolo(1, 8, 0, 0, ref dt_tabla, ref dt);

                    // s_id 8, 18, 24 and 30 feed row 1.
                    parancs = "SELECT " + tablaNev + ".int_id, " + tablaNev + ".l_id, Sum(" + tablaNev + ".o01) AS o01, Sum(" + tablaNev + ".o02) AS o02, Sum(" + tablaNev + ".o03) AS o03, Sum(" + tablaNev + ".o04) AS o04, Sum(" + tablaNev + ".o05) AS o05, Sum(" + tablaNev + ".o06) AS o06, Sum(" + tablaNev + ".o07) AS o07, Sum(" + tablaNev + ".o08) AS o08";
                    parancs += " FROM " + tablaNev + "";
                    parancs += " WHERE (((" + tablaNev + ".s_id) In (8,18,24,30)))and(" + tablaNev + ".int_id=" + intkod.ToString() + ")and(" + tablaNev + ".l_id=" + lapkod.ToString() + ")";
                    parancs += " GROUP BY " + tablaNev + ".int_id, " + tablaNev + ".l_id";
                    dt = db.ListaStrSql(parancs);

                    if (dt.Rows.Count == 0)
                    {
                        DataTableNullazo(1, 8, 0, 0, ref dt);
                    }
                    DataTableMasolo(1, 8, 1, 0, ref dt_tabla, ref dt);

                    // s_id 9, 19 and 25 feed row 2; this set has three values where the others
                    // have four.
                    parancs = "SELECT " + tablaNev + ".int_id, " + tablaNev + ".l_id, Sum(" + tablaNev + ".o01) AS o01, Sum(" + tablaNev + ".o02) AS o02, Sum(" + tablaNev + ".o03) AS o03, Sum(" + tablaNev + ".o04) AS o04, Sum(" + tablaNev + ".o05) AS o05, Sum(" + tablaNev + ".o06) AS o06, Sum(" + tablaNev + ".o07) AS o07, Sum(" + tablaNev + ".o08) AS o08";
                    parancs += " FROM " + tablaNev + "";
                    parancs += " WHERE (((" + tablaNev + ".s_id) In (9,19,25)))and(" + tablaNev + ".int_id=" + intkod.ToString() + ")and(" + tablaNev + ".l_id=" + lapkod.ToString() + ")";
                    parancs += " GROUP BY " + tablaNev + ".int_id, " + tablaNev + ".l_id";
                    dt = db.ListaStrSql(parancs);

                    if (dt.Rows.Count == 0)
                    {
                        DataTableNullazo(1, 8, 0, 0, ref dt);
                    }
                    DataTableMasolo(1, 8, 2, 0, ref dt_tabla, ref dt);

                    // s_id 10, 20, 26 and 31 feed row 3.
                    parancs = "SELECT " + tablaNev + ".int_id, " + tablaNev + ".l_id, Sum(" + tablaNev + ".o01) AS o01, Sum(" + tablaNev + ".o02) AS o02, Sum(" + tablaNev + ".o03) AS o03, Sum(" + tablaNev + ".o04) AS o04, Sum(" + tablaNev + ".o05) AS o05, Sum(" + tablaNev + ".o06) AS o06, Sum(" + tablaNev + ".o07) AS o07, Sum(" + tablaNev + ".o08) AS o08";
                    parancs += " FROM " + tablaNev + "";
                    parancs += " WHERE (((" + tablaNev + ".s_id) In (10,20,26,31)))and(" + tablaNev + ".int_id=" + intkod.ToString() + ")and(" + tablaNev + ".l_id=" + lapkod.ToString() + ")";
                    parancs += " GROUP BY " + tablaNev + ".int_id, " + tablaNev + ".l_id";
                    dt = db.ListaStrSql(parancs);

                    if (dt.Rows.Count == 0)
                    {
                        DataTableNullazo(1, 8, 0, 0, ref dt);
                    }
                    DataTableMasolo(1, 8, 3, 0, ref dt_tabla, ref dt);

                    // s_id 11, 21, 27 and 32 feed row 4.
                    parancs = "SELECT " + tablaNev + ".int_id, " + tablaNev + ".l_id, Sum(" + tablaNev + ".o01) AS o01, Sum(" + tablaNev + ".o02) AS o02, Sum(" + tablaNev + ".o03) AS o03, Sum(" + tablaNev + ".o04) AS o04, Sum(" + tablaNev + ".o05) AS o05, Sum(" + tablaNev + ".o06) AS o06, Sum(" + tablaNev + ".o07) AS o07, Sum(" + tablaNev + ".o08) AS o08";
                    parancs += " FROM " + tablaNev + "";
                    parancs += " WHERE (((" + tablaNev + ".s_id) In (11,21,27,32)))and(" + tablaNev + ".int_id=" + intkod.ToString() + ")and(" + tablaNev + ".l_id=" + lapkod.ToString() + ")";
                    parancs += " GROUP BY " + tablaNev + ".int_id, " + tablaNev + ".l_id";
                    dt = db.ListaStrSql(parancs);

                    if (dt.Rows.Count == 0)
                    {
                        DataTableNullazo(1, 8, 0, 0, ref dt);
                    }
                    DataTableMasolo(1, 8, 4, 0, ref dt_tabla, ref dt);

                    // s_id 12, 22, 28 and 33 feed row 5.
                    parancs = "SELECT " + tablaNev + ".int_id, " + tablaNev + ".l_id, Sum(" + tablaNev + ".o01) AS o01, Sum(" + tablaNev + ".o02) AS o02, Sum(" + tablaNev + ".o03) AS o03, Sum(" + tablaNev + ".o04) AS o04, Sum(" + tablaNev + ".o05) AS o05, Sum(" + tablaNev + ".o06) AS o06, Sum(" + tablaNev + ".o07) AS o07, Sum(" + tablaNev + ".o08) AS o08";
                    parancs += " FROM " + tablaNev + "";
                    parancs += " WHERE (((" + tablaNev + ".s_id) In (12,22,28,33)))and(" + tablaNev + ".int_id=" + intkod.ToString() + ")and(" + tablaNev + ".l_id=" + lapkod.ToString() + ")";
                    parancs += " GROUP BY " + tablaNev + ".int_id, " + tablaNev + ".l_id";
                    dt = db.ListaStrSql(parancs);

                    if (dt.Rows.Count == 0)
                    {
                        DataTableNullazo(1, 8, 0, 0, ref dt);
                    }

                    DataTableMasolo(1, 8, 5, 0, ref dt_tabla, ref dt);

                    // Last, o09 of rows 0 to 32 becomes the sum of o01 to o08, so every value must
                    // be an int by now. dt_tabla is not saved again here; the caller's final
                    // AdatMentes stores rows 0 to 5 and the totals.
                    DataTableOSzum(9, 1, 8, 0, 32, ref dt_tabla);                    
                }


                /// <summary>
                /// Pass 1 for one table: loads the sheet's rows of ptablaNev in s_id order, fills
                /// fixed cells from hard-coded SQL chosen by the table name and saves them with the
                /// same SELECT at the end. Rows and columns are addressed by index, so each case
                /// relies on the table having the rows it writes to. Tables with no case and not in
                /// the base list are loaded and saved unchanged.
                /// </summary>
                private void OsszesitesFixSzamitasok(int pintkod, int plapkod, string ptablaNev, zalrerix.Komponensek.DB db)
                {
                    // A null connection gets a fresh DB object; the worker always passes its open
                    // one.
                    if (db == null)
                        db = new zalrerix.Komponensek.DB();
                    DataTable dt_tabla;
                    string alapParancs;
                    string parancs = "";
                    DataTable dt;
                    // Tables that get AlapOsszesitoTabla's treatment before the switch.
                    string alapOsszesitoTablak = "a01t24,a01t24_e,a01t24_u,a02t22,a02t22_e,a02t22_u,a03t26,a03t26_e,a03t26_u";

                    #region Alapok
                        // This SELECT is both the load query and the one AdatMentes saves with;
                        // row index n of dt_tabla is the n-th row in s_id order.
                        alapParancs = "select * from " + ptablaNev + " where int_id=" + pintkod.ToString() + " and l_id=" + plapkod.ToString() + " order by s_id";
                        dt_tabla = db.ListaStrSql(alapParancs);

                        // IndexOf checks whether the name occurs in the comma-separated list; it
                        // reads the shared tablaNev field, which the worker sets to the same value
                        // as ptablaNev.
                        if (alapOsszesitoTablak.IndexOf(tablaNev) >= 0)
                        {
                            // Passing db by reference lets AlapOsszesitoTabla use the same
                            // connection object for its many queries.
                            AlapOsszesitoTabla(ref dt_tabla, ref db, ptablaNev, alapParancs);
                        }

                    #endregion

                    // Each case writes into fixed rows and columns of dt_tabla; the save after the
                    // switch covers every case.
                    switch (ptablaNev) 
                    {
                        // Row 0 to 3 totals of a03t15.o13 over the child sheets, reordered by
                        // s_id.
                        case "a01t25":
                            #region a01t25
                            // Sums a03t15.o13 over the child sheets for s_id 1, 2, 4 and 5, one
                            // row per s_id in ascending order.
                            parancs = "SELECT s_id, Sum(o13) AS o01 FROM a03t15 ";
                            parancs += " WHERE l_id In (" + AdatlapMuveletek.AdatLapGyerekLapSzamok(pintkod, plapkod, false) + ") and s_id in (1,2,4,5) ";
                            parancs += "GROUP BY s_id  ORDER BY s_id";
                            dt = db.ListaStrSql(parancs);
                            // With no rows, four zero rows let the reads below proceed.
                            if (dt.Rows.Count == 0)
                            {
                                DataTableNullazo(1, 1, 0, 3, ref dt);
                            }

                            // Positional: result rows 0 to 3 are s_id 1, 2, 4 and 5 when all are
                            // present, so target row 0 gets s_id 5 and rows 1 to 3 get s_id 1, 2
                            // and 4.
                            dt_tabla.Rows[0]["o01"] = dt.Rows[3]["o01"];
                            dt_tabla.Rows[1]["o01"] = dt.Rows[0]["o01"];
                            dt_tabla.Rows[2]["o01"] = dt.Rows[1]["o01"];
                            dt_tabla.Rows[3]["o01"] = dt.Rows[2]["o01"];
                            #endregion
                            break;

                        case "a01t34":
                            #region a01t34
                            // Sums a03t38 columns o01 to o06 over the child sheets, grouped by
                            // s_id; only the first group, the lowest s_id, is copied into row 0.
                            parancs = "SELECT sum(o01) as o01,sum(o02) as o02, sum(o03) as o03, sum(o04) as o04, sum(o05) as o05, sum(o06) as o06 ";
                            parancs +=  " FROM a03t38 ";
                            parancs +=  " WHERE (((int_id)=" + pintkod.ToString() + ") AND ((l_id) IN (" + AdatlapMuveletek.AdatLapGyerekLapSzamok(pintkod, plapkod, false) + "))) ";
                            parancs += " GROUP BY s_id Order BY s_id";
                            dt = db.ListaStrSql(parancs);
                            // With no rows, one zero row is appended so row 0 gets zeros.
                            if (dt.Rows.Count == 0)
                            {
                                DataTableNullazo(1, 6, 0, 0, ref dt);
                            }

                            dt_tabla.Rows[0]["o01"] = dt.Rows[0]["o01"];
                            dt_tabla.Rows[0]["o02"] = dt.Rows[0]["o02"];
                            dt_tabla.Rows[0]["o03"] = dt.Rows[0]["o03"];
                            dt_tabla.Rows[0]["o04"] = dt.Rows[0]["o04"];
                            dt_tabla.Rows[0]["o05"] = dt.Rows[0]["o05"];
                            dt_tabla.Rows[0]["o06"] = dt.Rows[0]["o06"];
                            #endregion
                            break;

                        case "a02t23":
                            #region a02t23
                            // Same calculation as the a01t25 case, written into this table's rows
                            // 0 to 3.
                            parancs = "SELECT s_id, Sum(o13) AS o01 FROM a03t15 ";
                            parancs += " WHERE l_id In (" + AdatlapMuveletek.AdatLapGyerekLapSzamok(pintkod, plapkod, false) + ") and s_id in (1,2,4,5) ";
                            parancs += "GROUP BY s_id  ORDER BY s_id";
                            dt = db.ListaStrSql(parancs);
                            if (dt.Rows.Count == 0)
                            {
                                DataTableNullazo(1, 1, 0, 3, ref dt);
                            }
                            dt_tabla.Rows[0]["o01"] = dt.Rows[3]["o01"];
                            dt_tabla.Rows[1]["o01"] = dt.Rows[0]["o01"];
                            dt_tabla.Rows[2]["o01"] = dt.Rows[1]["o01"];
                            dt_tabla.Rows[3]["o01"] = dt.Rows[2]["o01"];
                            #endregion
                            break;

                        case "a02t36":
                            #region a02t36
                            // Same calculation as the a01t34 case, into row 0 of this table.
                            parancs = "SELECT sum(o01) as o01,sum(o02) as o02, sum(o03) as o03, sum(o04) as o04, sum(o05) as o05, sum(o06) as o06 ";
                            parancs += " FROM a03t38 WHERE (((int_id)=" + pintkod.ToString() + ") AND ((l_id) IN (" + AdatlapMuveletek.AdatLapGyerekLapSzamok(pintkod, plapkod, false) + "))) ";
                            parancs += " GROUP BY s_id Order BY s_id";
                            dt = db.ListaStrSql(parancs);
                            if (dt.Rows.Count == 0)
                            {
                                DataTableNullazo(1, 6, 0, 0, ref dt);
                            }

                            dt_tabla.Rows[0]["o01"] = dt.Rows[0]["o01"];
                            dt_tabla.Rows[0]["o02"] = dt.Rows[0]["o02"];
                            dt_tabla.Rows[0]["o03"] = dt.Rows[0]["o03"];
                            dt_tabla.Rows[0]["o04"] = dt.Rows[0]["o04"];
                            dt_tabla.Rows[0]["o05"] = dt.Rows[0]["o05"];
                            dt_tabla.Rows[0]["o06"] = dt.Rows[0]["o06"];
                            #endregion
                            break;

                        case "a03t18":
                            #region a03t18
                            // Reads this sheet's a03t15 row with s_id 1 into row 11's o01 and o02,
                            // then the s_id 2 row's o13 into row 11's o03; both are read through
                            // Rows[0], so each row must exist.
                            parancs = "SELECT [a03t15].[o13], [a03t15].[o14]";
                            parancs += " FROM a03t15";
                            parancs += " WHERE (([a03t15].[s_id]=1) and ([a03t15].[int_id]=" + pintkod.ToString() + ") AND ([a03t15].[l_id]=" + plapkod.ToString() + "))";
                            dt = db.ListaStrSql(parancs);
                            dt_tabla.Rows[11]["o01"] = dt.Rows[0]["o13"];
                            dt_tabla.Rows[11]["o02"] = dt.Rows[0]["o14"];
                            parancs = "SELECT [a03t15].[o13]";
                            parancs += " FROM a03t15";
                            parancs += " WHERE (([a03t15].[s_id]=2) and ([a03t15].[int_id]=" + pintkod.ToString() + ") AND ([a03t15].[l_id]=" + plapkod.ToString() + "))";
                            dt = db.ListaStrSql(parancs);
                            dt_tabla.Rows[11]["o03"] = dt.Rows[0]["o13"];
                            #endregion
                            break;

                        case "a03t27":
                            #region a03t27
                            // Same mapping as the a01t25 case but for this sheet alone and with no
                            // zero-row step, so all four s_id rows are read by position.
                            parancs = "SELECT s_id, Sum(o13) AS o01 FROM a03t15 ";
                            parancs += " WHERE l_id In (" + plapkod.ToString() + ") and s_id in (1,2,4,5) ";
                            parancs += "GROUP BY s_id  ORDER BY s_id";
                            dt = db.ListaStrSql(parancs);
                            dt_tabla.Rows[0]["o01"] = dt.Rows[3]["o01"];
                            dt_tabla.Rows[1]["o01"] = dt.Rows[0]["o01"];
                            dt_tabla.Rows[2]["o01"] = dt.Rows[1]["o01"];
                            dt_tabla.Rows[3]["o01"] = dt.Rows[2]["o01"];
                            #endregion
                            break;

                        case "a04t01_ö":
                            #region a04t01_ö
                            // Sums a04t01 columns o09 to o25 per ne_KepzSzintSorrend entry for
                            // this sheet, taking rows with o02=1 and o01=0; the Is Null
                            // alternatives keep sta4tag rows that the LEFT JOIN matched to no
                            // a04t01 row. Results come in Azonosito order with nulls turned into
                            // 0.
                            parancs = "SELECT IIf(IsNull([t].[o09]),0,[t].[o09]) AS o09, IIf(IsNull([t].[o10]),0,[t].[o10]) AS o10, IIf(IsNull([t].[o11]),0,[t].[o11]) AS o11, IIf(IsNull([t].[o12]),0,[t].[o12]) AS o12, IIf(IsNull([t].[o13]),0,[t].[o13]) AS o13, IIf(IsNull([t].[o14]),0,[t].[o14]) AS o14, IIf(IsNull([t].[o15]),0,[t].[o15]) AS o15, IIf(IsNull([t].[o16]),0,[t].[o16]) AS o16, IIf(IsNull([t].[o17]),0,[t].[o17]) AS o17, IIf(IsNull([t].[o18]),0,[t].[o18]) AS o18, IIf(IsNull([t].[o19]),0,[t].[o19]) AS o19, IIf(IsNull([t].[o20]),0,[t].[o20]) AS o20, IIf(IsNull([t].[o21]),0,[t].[o21]) AS o21, IIf(IsNull([t].[o22]),0,[t].[o22]) AS o22, IIf(IsNull([t].[o23]),0,[t].[o23]) AS o23, IIf(IsNull([t].[o24]),0,[t].[o24]) AS o24, IIf(IsNull([t].[o25]),0,[t].[o25]) AS o25";
                            parancs += " FROM ne_KepzSzintSorrend LEFT JOIN (SELECT sta4tag.int_id, sta4tag.l_id, a04t01.o07, Sum(a04t01.o09) AS o09, Sum(a04t01.o10) AS o10, Sum(a04t01.o11) AS o11, Sum(a04t01.o12) AS o12, Sum(a04t01.o13) AS o13, Sum(a04t01.o14) AS o14, Sum(a04t01.o15) AS o15, Sum(a04t01.o16) AS o16, Sum(a04t01.o17) AS o17, Sum(a04t01.o18) AS o18, Sum(a04t01.o19) AS o19, Sum(a04t01.o20) AS o20, Sum(a04t01.o21) AS o21, Sum(a04t01.o22) AS o22, Sum(a04t01.o23) AS o23, Sum(a04t01.o24) AS o24, Sum(a04t01.o25) AS o25";
                            parancs += " FROM sta4tag LEFT JOIN a04t01 ON (sta4tag.l_id = a04t01.l_id) AND (sta4tag.int_id = a04t01.int_id)";
                            parancs += " WHERE (  ( (a04t01.o02)=1 Or (a04t01.o02) Is Null) AND ((a04t01.o01)=0 Or (a04t01.o01) Is Null) ) and ((sta4tag.int_id)=" + pintkod.ToString() + " ) AND ((sta4tag.l_id)=" + plapkod.ToString() + ")";
                            parancs += " GROUP BY sta4tag.int_id, sta4tag.l_id, a04t01.o07";
                            parancs += " ) AS t ON ne_KepzSzintSorrend.Azonosito = t.o07";
                            parancs += " ORDER BY ne_KepzSzintSorrend.Azonosito";

                            dt = db.ListaStrSql(parancs);
                            // With at most one row, five zero rows are appended, enough for the
                            // five reads below; only the count 13-9+1 matters, not the numbers 9
                            // and 13.
                            if (dt.Rows.Count <= 1)
                            {
                                DataTableNullazo(9, 25, 9, 13, ref dt);
                            }

                            // Result rows 0 to 4 fill target rows 9 to 13 over o09 to o25.
                            DataTableMasolo(9, 25, 9, 0, ref dt_tabla, ref dt);
                            DataTableMasolo(9, 25, 10, 1, ref dt_tabla, ref dt);
                            DataTableMasolo(9, 25, 11, 2, ref dt_tabla, ref dt);
                            DataTableMasolo(9, 25, 12, 3, ref dt_tabla, ref dt);
                            DataTableMasolo(9, 25, 13, 4, ref dt_tabla, ref dt);

                            // Same query with o01=1; result rows 0 to 6 fill target rows 15 to 21.
                            parancs = "SELECT IIf(IsNull([t].[o09]),0,[t].[o09]) AS o09, IIf(IsNull([t].[o10]),0,[t].[o10]) AS o10, IIf(IsNull([t].[o11]),0,[t].[o11]) AS o11, IIf(IsNull([t].[o12]),0,[t].[o12]) AS o12, IIf(IsNull([t].[o13]),0,[t].[o13]) AS o13, IIf(IsNull([t].[o14]),0,[t].[o14]) AS o14, IIf(IsNull([t].[o15]),0,[t].[o15]) AS o15, IIf(IsNull([t].[o16]),0,[t].[o16]) AS o16, IIf(IsNull([t].[o17]),0,[t].[o17]) AS o17, IIf(IsNull([t].[o18]),0,[t].[o18]) AS o18, IIf(IsNull([t].[o19]),0,[t].[o19]) AS o19, IIf(IsNull([t].[o20]),0,[t].[o20]) AS o20, IIf(IsNull([t].[o21]),0,[t].[o21]) AS o21, IIf(IsNull([t].[o22]),0,[t].[o22]) AS o22, IIf(IsNull([t].[o23]),0,[t].[o23]) AS o23, IIf(IsNull([t].[o24]),0,[t].[o24]) AS o24, IIf(IsNull([t].[o25]),0,[t].[o25]) AS o25";
                            parancs += " FROM ne_KepzSzintSorrend LEFT JOIN (SELECT sta4tag.int_id, sta4tag.l_id, a04t01.o07, Sum(a04t01.o09) AS o09, Sum(a04t01.o10) AS o10, Sum(a04t01.o11) AS o11, Sum(a04t01.o12) AS o12, Sum(a04t01.o13) AS o13, Sum(a04t01.o14) AS o14, Sum(a04t01.o15) AS o15, Sum(a04t01.o16) AS o16, Sum(a04t01.o17) AS o17, Sum(a04t01.o18) AS o18, Sum(a04t01.o19) AS o19, Sum(a04t01.o20) AS o20, Sum(a04t01.o21) AS o21, Sum(a04t01.o22) AS o22, Sum(a04t01.o23) AS o23, Sum(a04t01.o24) AS o24, Sum(a04t01.o25) AS o25";
                            parancs += " FROM sta4tag LEFT JOIN a04t01 ON (sta4tag.l_id = a04t01.l_id) AND (sta4tag.int_id = a04t01.int_id)";
                            parancs += " WHERE (  ( (a04t01.o02)=1 Or (a04t01.o02) Is Null) AND ((a04t01.o01)=1 Or (a04t01.o01) Is Null) ) and ((sta4tag.int_id)=" + pintkod.ToString() + " ) AND ((sta4tag.l_id)=" + plapkod.ToString() + ")";
                            parancs += " GROUP BY sta4tag.int_id, sta4tag.l_id, a04t01.o07";
                            parancs += " ) AS t ON ne_KepzSzintSorrend.Azonosito = t.o07";
                            parancs += " ORDER BY ne_KepzSzintSorrend.Azonosito";

                            dt = db.ListaStrSql(parancs);
                            // At most one row appends seven zero rows, 21-15+1, covering the seven
                            // reads.
                            if (dt.Rows.Count <= 1)
                            {
                                DataTableNullazo(9, 25, 15, 21, ref dt);
                            }
                            DataTableMasolo(9, 25, 15, 0, ref dt_tabla, ref dt);
                            DataTableMasolo(9, 25, 16, 1, ref dt_tabla, ref dt);
                            DataTableMasolo(9, 25, 17, 2, ref dt_tabla, ref dt);
                            DataTableMasolo(9, 25, 18, 3, ref dt_tabla, ref dt);
                            DataTableMasolo(9, 25, 19, 4, ref dt_tabla, ref dt);
                            DataTableMasolo(9, 25, 20, 5, ref dt_tabla, ref dt);
                            DataTableMasolo(9, 25, 21, 6, ref dt_tabla, ref dt);

                            // Total across o07 values 1, 2, 3, 4 and 7 for o01=0. The inner query
                            // groups every sheet; the outer WHERE keeps this sheet's group or one
                            // with null keys, and its single row goes to target row 8.
                            parancs = "SELECT IIf(IsNull([t].[o09]),0,[t].[o09]) AS o09, IIf(IsNull([t].[o10]),0,[t].[o10]) AS o10, IIf(IsNull([t].[o11]),0,[t].[o11]) AS o11, IIf(IsNull([t].[o12]),0,[t].[o12]) AS o12, IIf(IsNull([t].[o13]),0,[t].[o13]) AS o13, IIf(IsNull([t].[o14]),0,[t].[o14]) AS o14, IIf(IsNull([t].[o15]),0,[t].[o15]) AS o15, IIf(IsNull([t].[o16]),0,[t].[o16]) AS o16, IIf(IsNull([t].[o17]),0,[t].[o17]) AS o17, IIf(IsNull([t].[o18]),0,[t].[o18]) AS o18, IIf(IsNull([t].[o19]),0,[t].[o19]) AS o19, IIf(IsNull([t].[o20]),0,[t].[o20]) AS o20, IIf(IsNull([t].[o21]),0,[t].[o21]) AS o21, IIf(IsNull([t].[o22]),0,[t].[o22]) AS o22, IIf(IsNull([t].[o23]),0,[t].[o23]) AS o23, IIf(IsNull([t].[o24]),0,[t].[o24]) AS o24, IIf(IsNull([t].[o25]),0,[t].[o25]) AS o25";
                            parancs += " FROM (SELECT sta4tag.int_id, sta4tag.l_id,  Sum(a04t01.o09) AS o09, Sum(a04t01.o10) AS o10, Sum(a04t01.o11) AS o11, Sum(a04t01.o12) AS o12, Sum(a04t01.o13) AS o13, Sum(a04t01.o14) AS o14, Sum(a04t01.o15) AS o15, Sum(a04t01.o16) AS o16, Sum(a04t01.o17) AS o17, Sum(a04t01.o18) AS o18, Sum(a04t01.o19) AS o19, Sum(a04t01.o20) AS o20, Sum(a04t01.o21) AS o21, Sum(a04t01.o22) AS o22, Sum(a04t01.o23) AS o23, Sum(a04t01.o24) AS o24, Sum(a04t01.o25) AS o25";
                            parancs += " FROM sta4tag LEFT JOIN a04t01 ON (sta4tag.l_id = a04t01.l_id) AND (sta4tag.int_id = a04t01.int_id)";
                            parancs += " WHERE (((a04t01.o02)=1 Or (a04t01.o02) Is Null) AND ((a04t01.o01)=0 Or (a04t01.o01) Is Null)) and (((a04t01.o07)=1 Or (a04t01.o07) Is Null) or ((a04t01.o07)=2 Or (a04t01.o07) Is Null) or ((a04t01.o07)=3 Or (a04t01.o07) Is Null) or ((a04t01.o07)=4 Or (a04t01.o07) Is Null) or ((a04t01.o07)=7 Or (a04t01.o07) Is Null))";
                            parancs += " GROUP BY sta4tag.int_id, sta4tag.l_id";
                            parancs += " ) AS t ";
                            parancs += " WHERE  ((t.int_id)=" + pintkod.ToString() + " or t.int_id is null) AND ((t.l_id)=" + plapkod.ToString() + " or t.l_id is null)";

                            dt = db.ListaStrSql(parancs);
                            // No group for this sheet gives one zero row, so row 8 becomes all
                            // zeros.
                            if (dt.Rows.Count == 0)
                            {
                                DataTableNullazo(9, 25, 0, 0, ref dt);
                            }
                            DataTableMasolo(9, 25, 8, 0, ref dt_tabla, ref dt);

                            // Same total for o01=1 with o07 values 8 and 9 added to the set; it
                            // goes to row 14.
                            parancs = "SELECT IIf(IsNull([t].[o09]),0,[t].[o09]) AS o09, IIf(IsNull([t].[o10]),0,[t].[o10]) AS o10, IIf(IsNull([t].[o11]),0,[t].[o11]) AS o11, IIf(IsNull([t].[o12]),0,[t].[o12]) AS o12, IIf(IsNull([t].[o13]),0,[t].[o13]) AS o13, IIf(IsNull([t].[o14]),0,[t].[o14]) AS o14, IIf(IsNull([t].[o15]),0,[t].[o15]) AS o15, IIf(IsNull([t].[o16]),0,[t].[o16]) AS o16, IIf(IsNull([t].[o17]),0,[t].[o17]) AS o17, IIf(IsNull([t].[o18]),0,[t].[o18]) AS o18, IIf(IsNull([t].[o19]),0,[t].[o19]) AS o19, IIf(IsNull([t].[o20]),0,[t].[o20]) AS o20, IIf(IsNull([t].[o21]),0,[t].[o21]) AS o21, IIf(IsNull([t].[o22]),0,[t].[o22]) AS o22, IIf(IsNull([t].[o23]),0,[t].[o23]) AS o23, IIf(IsNull([t].[o24]),0,[t].[o24]) AS o24, IIf(IsNull([t].[o25]),0,[t].[o25]) AS o25";
                            parancs += " FROM (SELECT sta4tag.int_id, sta4tag.l_id,  Sum(a04t01.o09) AS o09, Sum(a04t01.o10) AS o10, Sum(a04t01.o11) AS o11, Sum(a04t01.o12) AS o12, Sum(a04t01.o13) AS o13, Sum(a04t01.o14) AS o14, Sum(a04t01.o15) AS o15, Sum(a04t01.o16) AS o16, Sum(a04t01.o17) AS o17, Sum(a04t01.o18) AS o18, Sum(a04t01.o19) AS o19, Sum(a04t01.o20) AS o20, Sum(a04t01.o21) AS o21, Sum(a04t01.o22) AS o22, Sum(a04t01.o23) AS o23, Sum(a04t01.o24) AS o24, Sum(a04t01.o25) AS o25";
                            parancs += " FROM sta4tag LEFT JOIN a04t01 ON (sta4tag.l_id = a04t01.l_id) AND (sta4tag.int_id = a04t01.int_id)";
                            parancs += " WHERE (((a04t01.o02)=1 Or (a04t01.o02) Is Null) AND ((a04t01.o01)=1 Or (a04t01.o01) Is Null)) and (((a04t01.o07)=1 Or (a04t01.o07) Is Null) or ((a04t01.o07)=2 Or (a04t01.o07) Is Null) or ((a04t01.o07)=3 Or (a04t01.o07) Is Null) or ((a04t01.o07)=4 Or (a04t01.o07) Is Null) or ((a04t01.o07)=7 Or (a04t01.o07) Is Null)or ((a04t01.o07)=8 Or (a04t01.o07) Is Null)or ((a04t01.o07)=9 Or (a04t01.o07) Is Null))";
                            parancs += " GROUP BY sta4tag.int_id, sta4tag.l_id";
                            parancs += " ) AS t ";
                            parancs += " WHERE  ((t.int_id)=" + pintkod.ToString() + " or t.int_id is null) AND ((t.l_id)=" + plapkod.ToString() + " or t.l_id is null)";

                            dt = db.ListaStrSql(parancs);
                            if (dt.Rows.Count == 0)
                            {
                                DataTableNullazo(9, 25, 0, 0, ref dt);
                            }
                            DataTableMasolo(9, 25, 14, 0, ref dt_tabla, ref dt);


                            // Rows 8 to 21 are saved now because the next eight queries read them
                            // back from a04t01_ö itself.
                            db.AdatMentes(alapParancs, dt_tabla);
                            //Altesz. nappal, ude
                            parancs = "SELECT a04t01_ö.int_id, a04t01_ö.l_id, Sum(a04t01_ö.o09) AS o09, Sum(a04t01_ö.o10) AS o10, Sum(a04t01_ö.o11) AS o11, Sum(a04t01_ö.o12) AS o12, Sum(a04t01_ö.o13) AS o13, Sum(a04t01_ö.o14) AS o14, Sum(a04t01_ö.o15) AS o15, Sum(a04t01_ö.o16) AS o16, Sum(a04t01_ö.o17) AS o17, Sum(a04t01_ö.o18) AS o18, Sum(a04t01_ö.o19) AS o19, Sum(a04t01_ö.o20) AS o20, Sum(a04t01_ö.o21) AS o21, Sum(a04t01_ö.o22) AS o22, Sum(a04t01_ö.o23) AS o23, Sum(a04t01_ö.o24) AS o24, Sum(a04t01_ö.o25) AS o25";
                            parancs += " FROM a04t01_ö";
                            parancs += " WHERE (a04t01_ö.s_id=9 Or a04t01_ö.s_id=15) and (a04t01_ö.int_id=" + pintkod.ToString() + ") AND (a04t01_ö.l_id=" + plapkod.ToString() + ")";
                            parancs += " GROUP BY a04t01_ö.int_id, a04t01_ö.l_id";
                            dt = db.ListaStrSql(parancs);
                            // A zero row is appended when the pair is missing for this sheet, so
                            // the target row becomes 0.
                            if (dt.Rows.Count == 0)
                            {
                                DataTableNullazo(9, 25, 0, 0, ref dt);
                            }
                            DataTableMasolo(9, 25, 0, 0, ref dt_tabla, ref dt);

                            //Szociális nappal, ude
                            parancs = "SELECT a04t01_ö.int_id, a04t01_ö.l_id, Sum(a04t01_ö.o09) AS o09, Sum(a04t01_ö.o10) AS o10, Sum(a04t01_ö.o11) AS o11, Sum(a04t01_ö.o12) AS o12, Sum(a04t01_ö.o13) AS o13, Sum(a04t01_ö.o14) AS o14, Sum(a04t01_ö.o15) AS o15, Sum(a04t01_ö.o16) AS o16, Sum(a04t01_ö.o17) AS o17, Sum(a04t01_ö.o18) AS o18, Sum(a04t01_ö.o19) AS o19, Sum(a04t01_ö.o20) AS o20, Sum(a04t01_ö.o21) AS o21, Sum(a04t01_ö.o22) AS o22, Sum(a04t01_ö.o23) AS o23, Sum(a04t01_ö.o24) AS o24, Sum(a04t01_ö.o25) AS o25";
                            parancs += " FROM a04t01_ö";
                            parancs += " WHERE (a04t01_ö.s_id=10 Or a04t01_ö.s_id=16) and (a04t01_ö.int_id=" + pintkod.ToString() + ") AND (a04t01_ö.l_id=" + plapkod.ToString() + ")";
                            parancs += " GROUP BY a04t01_ö.int_id, a04t01_ö.l_id";
                            dt = db.ListaStrSql(parancs);
                            if (dt.Rows.Count == 0)
                            {
                                DataTableNullazo(9, 25, 0, 0, ref dt);
                            }
                            DataTableMasolo(9, 25, 1, 0, ref dt_tabla, ref dt);

                            //Altesz. közoktatási, ude
                            parancs = "SELECT a04t01_ö.int_id, a04t01_ö.l_id, Sum(a04t01_ö.o09) AS o09, Sum(a04t01_ö.o10) AS o10, Sum(a04t01_ö.o11) AS o11, Sum(a04t01_ö.o12) AS o12, Sum(a04t01_ö.o13) AS o13, Sum(a04t01_ö.o14) AS o14, Sum(a04t01_ö.o15) AS o15, Sum(a04t01_ö.o16) AS o16, Sum(a04t01_ö.o17) AS o17, Sum(a04t01_ö.o18) AS o18, Sum(a04t01_ö.o19) AS o19, Sum(a04t01_ö.o20) AS o20, Sum(a04t01_ö.o21) AS o21, Sum(a04t01_ö.o22) AS o22, Sum(a04t01_ö.o23) AS o23, Sum(a04t01_ö.o24) AS o24, Sum(a04t01_ö.o25) AS o25";
                            parancs += " FROM a04t01_ö";
                            parancs += " WHERE (a04t01_ö.s_id=11 Or a04t01_ö.s_id=17) and (a04t01_ö.int_id=" + pintkod.ToString() + ") AND (a04t01_ö.l_id=" + plapkod.ToString() + ")";
                            parancs += " GROUP BY a04t01_ö.int_id, a04t01_ö.l_id";
                            dt = db.ListaStrSql(parancs);
                            if (dt.Rows.Count == 0)
                            {
                                DataTableNullazo(9, 25, 0, 0, ref dt);
                            }
                            DataTableMasolo(9, 25, 2, 0, ref dt_tabla, ref dt);

                            //Szociális közoktatási, ude
                            parancs = "SELECT a04t01_ö.int_id, a04t01_ö.l_id, Sum(a04t01_ö.o09) AS o09, Sum(a04t01_ö.o10) AS o10, Sum(a04t01_ö.o11) AS o11, Sum(a04t01_ö.o12) AS o12, Sum(a04t01_ö.o13) AS o13, Sum(a04t01_ö.o14) AS o14, Sum(a04t01_ö.o15) AS o15, Sum(a04t01_ö.o16) AS o16, Sum(a04t01_ö.o17) AS o17, Sum(a04t01_ö.o18) AS o18, Sum(a04t01_ö.o19) AS o19, Sum(a04t01_ö.o20) AS o20, Sum(a04t01_ö.o21) AS o21, Sum(a04t01_ö.o22) AS o22, Sum(a04t01_ö.o23) AS o23, Sum(a04t01_ö.o24) AS o24, Sum(a04t01_ö.o25) AS o25";
                            parancs += " FROM a04t01_ö";
                            parancs += " WHERE (a04t01_ö.s_id=12 Or a04t01_ö.s_id=18) and (a04t01_ö.int_id=" + pintkod.ToString() + ") AND (a04t01_ö.l_id=" + plapkod.ToString() + ")";
                            parancs += " GROUP BY a04t01_ö.int_id, a04t01_ö.l_id";
                            dt = db.ListaStrSql(parancs);
                            if (dt.Rows.Count == 0)
                            {
                                DataTableNullazo(9, 25, 0, 0, ref dt);
                            }
                            DataTableMasolo(9, 25, 3, 0, ref dt_tabla, ref dt);

                            //Altesz. felnottképzési, ude
                            parancs = "SELECT a04t01_ö.int_id, a04t01_ö.l_id, Sum(a04t01_ö.o09) AS o09, Sum(a04t01_ö.o10) AS o10, Sum(a04t01_ö.o11) AS o11, Sum(a04t01_ö.o12) AS o12, Sum(a04t01_ö.o13) AS o13, Sum(a04t01_ö.o14) AS o14, Sum(a04t01_ö.o15) AS o15, Sum(a04t01_ö.o16) AS o16, Sum(a04t01_ö.o17) AS o17, Sum(a04t01_ö.o18) AS o18, Sum(a04t01_ö.o19) AS o19, Sum(a04t01_ö.o20) AS o20, Sum(a04t01_ö.o21) AS o21, Sum(a04t01_ö.o22) AS o22, Sum(a04t01_ö.o23) AS o23, Sum(a04t01_ö.o24) AS o24, Sum(a04t01_ö.o25) AS o25";
                            parancs += " FROM a04t01_ö";
                            parancs += " WHERE (a04t01_ö.s_id=13 Or a04t01_ö.s_id=19) and (a04t01_ö.int_id=" + pintkod.ToString() + ") AND (a04t01_ö.l_id=" + plapkod.ToString() + ")";
                            parancs += " GROUP BY a04t01_ö.int_id, a04t01_ö.l_id";
                            dt = db.ListaStrSql(parancs);
                            if (dt.Rows.Count == 0)
                            {
                                DataTableNullazo(9, 25, 0, 0, ref dt);
                            }
                            DataTableMasolo(9, 25, 4, 0, ref dt_tabla, ref dt);

                            //Szociális felnottképzési, ude
                            parancs = "SELECT a04t01_ö.int_id, a04t01_ö.l_id, Sum(a04t01_ö.o09) AS o09, Sum(a04t01_ö.o10) AS o10, Sum(a04t01_ö.o11) AS o11, Sum(a04t01_ö.o12) AS o12, Sum(a04t01_ö.o13) AS o13, Sum(a04t01_ö.o14) AS o14, Sum(a04t01_ö.o15) AS o15, Sum(a04t01_ö.o16) AS o16, Sum(a04t01_ö.o17) AS o17, Sum(a04t01_ö.o18) AS o18, Sum(a04t01_ö.o19) AS o19, Sum(a04t01_ö.o20) AS o20, Sum(a04t01_ö.o21) AS o21, Sum(a04t01_ö.o22) AS o22, Sum(a04t01_ö.o23) AS o23, Sum(a04t01_ö.o24) AS o24, Sum(a04t01_ö.o25) AS o25";
                            parancs += " FROM a04t01_ö";
                            parancs += " WHERE (a04t01_ö.s_id=14 or  a04t01_ö.s_id=20) and (a04t01_ö.int_id=" + pintkod.ToString() + ") AND (a04t01_ö.l_id=" + plapkod.ToString() + ")";
                            parancs += " GROUP BY a04t01_ö.int_id, a04t01_ö.l_id";
                            dt = db.ListaStrSql(parancs);
                            if (dt.Rows.Count == 0)
                            {
                                DataTableNullazo(9, 25, 0, 0, ref dt);
                            }
                            DataTableMasolo(9, 25, 5, 0, ref dt_tabla, ref dt);

                            //Kollégiumi képzések Alteszi 
                            parancs = "SELECT a04t01_ö.int_id, a04t01_ö.l_id, Sum(a04t01_ö.o09) AS o09, Sum(a04t01_ö.o10) AS o10, Sum(a04t01_ö.o11) AS o11, Sum(a04t01_ö.o12) AS o12, Sum(a04t01_ö.o13) AS o13, Sum(a04t01_ö.o14) AS o14, Sum(a04t01_ö.o15) AS o15, Sum(a04t01_ö.o16) AS o16, Sum(a04t01_ö.o17) AS o17, Sum(a04t01_ö.o18) AS o18, Sum(a04t01_ö.o19) AS o19, Sum(a04t01_ö.o20) AS o20, Sum(a04t01_ö.o21) AS o21, Sum(a04t01_ö.o22) AS o22, Sum(a04t01_ö.o23) AS o23, Sum(a04t01_ö.o24) AS o24, Sum(a04t01_ö.o25) AS o25";
                            parancs += " FROM a04t01_ö";
                            parancs += " WHERE (a04t01_ö.s_id=21) and (a04t01_ö.int_id=" + pintkod.ToString() + ") AND (a04t01_ö.l_id=" + plapkod.ToString() + ")";
                            parancs += " GROUP BY a04t01_ö.int_id, a04t01_ö.l_id";
                            dt = db.ListaStrSql(parancs);
                            if (dt.Rows.Count == 0)
                            {
                                DataTableNullazo(9, 25, 0, 0, ref dt);
                            }
                            DataTableMasolo(9, 25, 6, 0, ref dt_tabla, ref dt);

                            //Kollégiumi képzések szociális
                            parancs = "SELECT a04t01_ö.int_id, a04t01_ö.l_id, Sum(a04t01_ö.o09) AS o09, Sum(a04t01_ö.o10) AS o10, Sum(a04t01_ö.o11) AS o11, Sum(a04t01_ö.o12) AS o12, Sum(a04t01_ö.o13) AS o13, Sum(a04t01_ö.o14) AS o14, Sum(a04t01_ö.o15) AS o15, Sum(a04t01_ö.o16) AS o16, Sum(a04t01_ö.o17) AS o17, Sum(a04t01_ö.o18) AS o18, Sum(a04t01_ö.o19) AS o19, Sum(a04t01_ö.o20) AS o20, Sum(a04t01_ö.o21) AS o21, Sum(a04t01_ö.o22) AS o22, Sum(a04t01_ö.o23) AS o23, Sum(a04t01_ö.o24) AS o24, Sum(a04t01_ö.o25) AS o25";
                            parancs += " FROM a04t01_ö";
                            parancs += " WHERE (a04t01_ö.s_id=22) and (a04t01_ö.int_id=" + pintkod.ToString() + ") AND (a04t01_ö.l_id=" + plapkod.ToString() + ")";
                            parancs += " GROUP BY a04t01_ö.int_id, a04t01_ö.l_id";
                            dt = db.ListaStrSql(parancs);
                            if (dt.Rows.Count == 0)
                            {
                                DataTableNullazo(9, 25, 0, 0, ref dt);
                            }
                            DataTableMasolo(9, 25, 7, 0, ref dt_tabla, ref dt);
                            #endregion
                            break;

                        case "a04t02_ö":
                            #region a04t02_ö
                            // Sums a04t02 columns o04 to o14 per PHDfinanszirozasModok entry for
                            // this sheet where o03=0 or no a04t02 row matched, in Azonosito order.
                            parancs = "SELECT IIf(IsNull([t].[o04]),0,[t].[o04]) AS o04, IIf(IsNull([t].[o05]),0,[t].[o05]) AS o05, IIf(IsNull([t].[o06]),0,[t].[o06]) AS o06, IIf(IsNull([t].[o07]),0,[t].[o07]) AS o07, IIf(IsNull([t].[o08]),0,[t].[o08]) AS o08, IIf(IsNull([t].[o09]),0,[t].[o09]) AS o09, IIf(IsNull([t].[o10]),0,[t].[o10]) AS o10, IIf(IsNull([t].[o11]),0,[t].[o11]) AS o11, IIf(IsNull([t].[o12]),0,[t].[o12]) AS o12, IIf(IsNull([t].[o13]),0,[t].[o13]) AS o13, IIf(IsNull([t].[o14]),0,[t].[o14]) AS o14";
                            parancs += " FROM PHDfinanszirozasModok LEFT JOIN (SELECT sta4tag.int_id, sta4tag.l_id, a04t02.o02, Sum(a04t02.o04) AS o04, Sum(a04t02.o05) AS o05,Sum(a04t02.o06) AS o06,Sum(a04t02.o07) AS o07,Sum(a04t02.o08) AS o08,Sum(a04t02.o09) AS o09,Sum(a04t02.o10) AS o10, Sum(a04t02.o11) AS o11, Sum(a04t02.o12) AS o12, Sum(a04t02.o13) AS o13, Sum(a04t02.o14) AS o14";
                            parancs += " FROM sta4tag LEFT JOIN a04t02 ON (sta4tag.l_id = a04t02.l_id) AND (sta4tag.int_id = a04t02.int_id)";
                            parancs += " WHERE (((a04t02.o03)=0 Or (a04t02.o03) Is Null)) AND ((sta4tag.int_id)=" + pintkod.ToString() + " AND (sta4tag.l_id)=" + plapkod.ToString() + ")";
                            parancs += " GROUP BY sta4tag.int_id, sta4tag.l_id, a04t02.o02";
                            parancs += " ) AS t ON PHDfinanszirozasModok.Azonosito = t.o02";
                            parancs += " ORDER BY PHDfinanszirozasModok.Azonosito";

                            dt = db.ListaStrSql(parancs);
                            // At most one row appends three zero rows; the copies read result rows
                            // 1 to 3 into target rows 5 to 7, and result row 0 is not copied.
                            if (dt.Rows.Count <= 1)
                            {
                                DataTableNullazo(4, 14, 0, 2, ref dt);
                            }

                            DataTableMasolo(4, 14, 5, 1, ref dt_tabla, ref dt);
                            DataTableMasolo(4, 14, 6, 2, ref dt_tabla, ref dt);
                            DataTableMasolo(4, 14, 7, 3, ref dt_tabla, ref dt);

                            // Same query with o03=1, into target rows 9 to 11.
                            parancs = "SELECT IIf(IsNull([t].[o04]),0,[t].[o04]) AS o04, IIf(IsNull([t].[o05]),0,[t].[o05]) AS o05, IIf(IsNull([t].[o06]),0,[t].[o06]) AS o06, IIf(IsNull([t].[o07]),0,[t].[o07]) AS o07, IIf(IsNull([t].[o08]),0,[t].[o08]) AS o08, IIf(IsNull([t].[o09]),0,[t].[o09]) AS o09, IIf(IsNull([t].[o10]),0,[t].[o10]) AS o10, IIf(IsNull([t].[o11]),0,[t].[o11]) AS o11, IIf(IsNull([t].[o12]),0,[t].[o12]) AS o12, IIf(IsNull([t].[o13]),0,[t].[o13]) AS o13, IIf(IsNull([t].[o14]),0,[t].[o14]) AS o14";
                            parancs += " FROM PHDfinanszirozasModok LEFT JOIN (SELECT sta4tag.int_id, sta4tag.l_id, a04t02.o02, Sum(a04t02.o04) AS o04, Sum(a04t02.o05) AS o05,Sum(a04t02.o06) AS o06,Sum(a04t02.o07) AS o07,Sum(a04t02.o08) AS o08,Sum(a04t02.o09) AS o09,Sum(a04t02.o10) AS o10, Sum(a04t02.o11) AS o11, Sum(a04t02.o12) AS o12, Sum(a04t02.o13) AS o13, Sum(a04t02.o14) AS o14";
                            parancs += " FROM sta4tag LEFT JOIN a04t02 ON (sta4tag.l_id = a04t02.l_id) AND (sta4tag.int_id = a04t02.int_id)";
                            parancs += " WHERE (((a04t02.o03)=1 Or (a04t02.o03) Is Null)) AND ((sta4tag.int_id)=" + pintkod.ToString() + " AND (sta4tag.l_id)=" + plapkod.ToString() + ")";
                            parancs += " GROUP BY sta4tag.int_id, sta4tag.l_id, a04t02.o02";
                            parancs += " ) AS t ON PHDfinanszirozasModok.Azonosito = t.o02";
                            parancs += " ORDER BY PHDfinanszirozasModok.Azonosito";

                            dt = db.ListaStrSql(parancs);
                            if (dt.Rows.Count <= 1)
                            {
                                DataTableNullazo(4, 14, 0, 2, ref dt);
                            }

                            DataTableMasolo(4, 14, 9, 1, ref dt_tabla, ref dt);
                            DataTableMasolo(4, 14, 10, 2, ref dt_tabla, ref dt);
                            DataTableMasolo(4, 14, 11, 3, ref dt_tabla, ref dt);


                            // Total over all modes for o03=0. The subquery filters a04t02 first,
                            // so the LEFT JOIN still keeps sheets without matches; the single row
                            // for this sheet goes to row 4.
                            parancs = "SELECT IIf(IsNull([t].[o04]),0,[t].[o04]) AS o04, IIf(IsNull([t].[o05]),0,[t].[o05]) AS o05, IIf(IsNull([t].[o06]),0,[t].[o06]) AS o06, IIf(IsNull([t].[o07]),0,[t].[o07]) AS o07, IIf(IsNull([t].[o08]),0,[t].[o08]) AS o08, IIf(IsNull([t].[o09]),0,[t].[o09]) AS o09, IIf(IsNull([t].[o10]),0,[t].[o10]) AS o10, IIf(IsNull([t].[o11]),0,[t].[o11]) AS o11, IIf(IsNull([t].[o12]),0,[t].[o12]) AS o12, IIf(IsNull([t].[o13]),0,[t].[o13]) AS o13, IIf(IsNull([t].[o14]),0,[t].[o14]) AS o14 ";
                            parancs += " FROM (SELECT sta4tag.int_id, sta4tag.l_id,  Sum(a04t02_1.o04) AS o04, Sum(a04t02_1.o05) AS o05,Sum(a04t02_1.o06) AS o06,Sum(a04t02_1.o07) AS o07,Sum(a04t02_1.o08) AS o08,Sum(a04t02_1.o09) AS o09,Sum(a04t02_1.o10) AS o10, Sum(a04t02_1.o11) AS o11, Sum(a04t02_1.o12) AS o12, Sum(a04t02_1.o13) AS o13, Sum(a04t02_1.o14) AS o14 ";
                            parancs += " FROM  ";
                            parancs += " sta4tag LEFT JOIN  ";
                            parancs += " (SELECT * FROM A04t02 WHERE a04t02.o03=0) as a04t02_1 ON (sta4tag.l_id = a04t02_1.l_id) AND (sta4tag.int_id = a04t02_1.int_id) GROUP BY sta4tag.int_id, sta4tag.l_id ";
                            parancs += " ) AS t  WHERE  ((t.int_id)=" + pintkod.ToString() + " or t.int_id is null) AND ((t.l_id)=" + plapkod.ToString() + " or t.l_id is null) ";

                            dt = db.ListaStrSql(parancs);
                            if ( dt.Rows.Count == 0)
                            {
                                DataTableNullazo(4, 14, 0, 0, ref dt);
                            }
                            DataTableMasolo(4, 14, 4, 0, ref dt_tabla, ref dt);


                            // Total for o03=1, into row 8.
                            parancs = "SELECT IIf(IsNull([t].[o04]),0,[t].[o04]) AS o04, IIf(IsNull([t].[o05]),0,[t].[o05]) AS o05, IIf(IsNull([t].[o06]),0,[t].[o06]) AS o06, IIf(IsNull([t].[o07]),0,[t].[o07]) AS o07, IIf(IsNull([t].[o08]),0,[t].[o08]) AS o08, IIf(IsNull([t].[o09]),0,[t].[o09]) AS o09, IIf(IsNull([t].[o10]),0,[t].[o10]) AS o10, IIf(IsNull([t].[o11]),0,[t].[o11]) AS o11, IIf(IsNull([t].[o12]),0,[t].[o12]) AS o12, IIf(IsNull([t].[o13]),0,[t].[o13]) AS o13, IIf(IsNull([t].[o14]),0,[t].[o14]) AS o14 ";
                            parancs += " FROM (SELECT sta4tag.int_id, sta4tag.l_id,  Sum(a04t02_1.o04) AS o04, Sum(a04t02_1.o05) AS o05,Sum(a04t02_1.o06) AS o06,Sum(a04t02_1.o07) AS o07,Sum(a04t02_1.o08) AS o08,Sum(a04t02_1.o09) AS o09,Sum(a04t02_1.o10) AS o10, Sum(a04t02_1.o11) AS o11, Sum(a04t02_1.o12) AS o12, Sum(a04t02_1.o13) AS o13, Sum(a04t02_1.o14) AS o14 ";
                            parancs += " FROM  ";
                            parancs += " sta4tag LEFT JOIN  ";
                            parancs += " (SELECT * FROM A04t02 WHERE a04t02.o03=1) as a04t02_1 ON (sta4tag.l_id = a04t02_1.l_id) AND (sta4tag.int_id = a04t02_1.int_id) GROUP BY sta4tag.int_id, sta4tag.l_id ";
                            parancs += " ) AS t  WHERE  ((t.int_id)=" + pintkod.ToString() + " or t.int_id is null) AND ((t.l_id)=" + plapkod.ToString() + " or t.l_id is null) ";

                            dt = db.ListaStrSql(parancs);
                            if (dt.Rows.Count == 0)
                            {
                                DataTableNullazo(4, 14, 0, 0, ref dt);
                            }
                            DataTableMasolo(4, 14, 8, 0, ref dt_tabla, ref dt);


                            // Saved before the pair sums below, which read a04t02_ö back from the
                            // database.
                            db.AdatMentes(alapParancs, dt_tabla);


                            //Alteszibe
                            parancs = "SELECT a04t02_ö.int_id, a04t02_ö.l_id, Sum(a04t02_ö.o04) AS o04, Sum(a04t02_ö.o05) AS o05,Sum(a04t02_ö.o06) AS o06,Sum(a04t02_ö.o07) AS o07,Sum(a04t02_ö.o08) AS o08,Sum(a04t02_ö.o09) AS o09,Sum(a04t02_ö.o10) AS o10, Sum(a04t02_ö.o11) AS o11, Sum(a04t02_ö.o12) AS o12, Sum(a04t02_ö.o13) AS o13, Sum(a04t02_ö.o14) AS o14";
                            parancs += " FROM a04t02_ö";
                            parancs += " WHERE (a04t02_ö.s_id=5 Or a04t02_ö.s_id=9) and (a04t02_ö.int_id=" + pintkod.ToString()
                                    + ") AND (a04t02_ö.l_id=" + plapkod.ToString() + ")";
                            parancs += " GROUP BY a04t02_ö.int_id, a04t02_ö.l_id";
                            dt = db.ListaStrSql(parancs);
                            // A missing pair appends one zero row, so the target row gets zeros.
                            if (dt.Rows.Count == 0)
                            {
                                DataTableNullazo(4, 14, 0, 0, ref dt);
                            }
                            DataTableMasolo(4, 14, 0, 0, ref dt_tabla, ref dt);

                            //Szociálisba
                            parancs = "SELECT a04t02_ö.int_id, a04t02_ö.l_id, Sum(a04t02_ö.o04) AS o04, Sum(a04t02_ö.o05) AS o05,Sum(a04t02_ö.o06) AS o06,Sum(a04t02_ö.o07) AS o07,Sum(a04t02_ö.o08) AS o08,Sum(a04t02_ö.o09) AS o09,Sum(a04t02_ö.o10) AS o10, Sum(a04t02_ö.o11) AS o11, Sum(a04t02_ö.o12) AS o12, Sum(a04t02_ö.o13) AS o13, Sum(a04t02_ö.o14) AS o14";
                            parancs += " FROM a04t02_ö";
                            parancs += " WHERE (a04t02_ö.s_id=6 Or a04t02_ö.s_id=10) and (a04t02_ö.int_id=" + pintkod.ToString() + ") AND (a04t02_ö.l_id=" + plapkod.ToString() + ")";
                            parancs += " GROUP BY a04t02_ö.int_id, a04t02_ö.l_id";
                            dt = db.ListaStrSql(parancs);
                            if (dt.Rows.Count == 0)
                            {
                                DataTableNullazo(4, 14, 0, 0, ref dt);
                            }
                            DataTableMasolo(4, 14, 1, 0, ref dt_tabla, ref dt);

                            //AlteszFelnőttképzésbe
                            parancs = "SELECT a04t02_ö.int_id, a04t02_ö.l_id, Sum(a04t02_ö.o04) AS o04, Sum(a04t02_ö.o05) AS o05,Sum(a04t02_ö.o06) AS o06,Sum(a04t02_ö.o07) AS o07,Sum(a04t02_ö.o08) AS o08,Sum(a04t02_ö.o09) AS o09,Sum(a04t02_ö.o10) AS o10, Sum(a04t02_ö.o11) AS o11, Sum(a04t02_ö.o12) AS o12, Sum(a04t02_ö.o13) AS o13, Sum(a04t02_ö.o14) AS o14";
                            parancs += " FROM a04t02_ö";
                            parancs += " WHERE (a04t02_ö.s_id=7 Or a04t02_ö.s_id=11) and (a04t02_ö.int_id=" + pintkod.ToString() + ") AND (a04t02_ö.l_id=" + plapkod.ToString() + ")";
                            parancs += " GROUP BY a04t02_ö.int_id, a04t02_ö.l_id";
                            dt = db.ListaStrSql(parancs);
                            if (dt.Rows.Count == 0)
                            {
                                DataTableNullazo(4, 14, 0, 0, ref dt);
                            }
                            DataTableMasolo(4, 14, 2, 0, ref dt_tabla, ref dt);

                            //Szociális Felnőttképzésbe
                            parancs = "SELECT a04t02_ö.int_id, a04t02_ö.l_id, Sum(a04t02_ö.o04) AS o04, Sum(a04t02_ö.o05) AS o05,Sum(a04t02_ö.o06) AS o06,Sum(a04t02_ö.o07) AS o07,Sum(a04t02_ö.o08) AS o08,Sum(a04t02_ö.o09) AS o09,Sum(a04t02_ö.o10) AS o10, Sum(a04t02_ö.o11) AS o11, Sum(a04t02_ö.o12) AS o12, Sum(a04t02_ö.o13) AS o13, Sum(a04t02_ö.o14) AS o14";
                            parancs += " FROM a04t02_ö";
                            parancs += " WHERE (a04t02_ö.s_id=8 Or a04t02_ö.s_id=12) and (a04t02_ö.int_id=" + pintkod.ToString() + ") AND (a04t02_ö.l_id=" + plapkod.ToString() + ")";
                            parancs += " GROUP BY a04t02_ö.int_id, a04t02_ö.l_id";
                            dt = db.ListaStrSql(parancs);
                            if (dt.Rows.Count == 0)
                            {
                                DataTableNullazo(4, 14, 0, 0, ref dt);
                            }
                            DataTableMasolo(4, 14, 3, 0, ref dt_tabla, ref dt);
                            #endregion
                            break;

                        // Rows 0 to 2 are column sums of the detail rows, row 3 is built from
                        // a04t01 and a04t02 totals, and row 4 is row 0 minus row 3.
                        case "a04t03":                        
                            #region a04t03
                            //Fixált számítások.
                            parancs = "SELECT Sum(a04t03.o03) AS o03, Sum(a04t03.o04) AS o04, Sum(a04t03.o05) AS o05, Sum(a04t03.o06) AS o06, Sum(a04t03.o07) AS o07, Sum(a04t03.o08) AS o08, Sum(a04t03.o09) AS o09, Sum(a04t03.o10) AS o10, Sum(a04t03.o11) AS o11, Sum(a04t03.o12) AS o12, Sum(a04t03.o13) AS o13, Sum(a04t03.o14) AS o14, Sum(a04t03.o15) AS o15, Sum(a04t03.o16) AS o16, Sum(a04t03.o17) AS o17, Sum(a04t03.o18) AS o18, Sum(a04t03.o19) AS o19, Sum(a04t03.o20) AS o20, Sum(a04t03.o21) AS o21";
                            parancs += " FROM a04t03 ";
                            // Row 0 sums o03 to o21 over every row with s_id 6 or higher of this
                            // sheet; rows 1 and 2 repeat this for o01=0 and o01=1. Each query
                            // returns one row, and sums over nothing arrive as DBNull, which
                            // DataTableMasolo writes as 0.
                            parancs += " WHERE (([a04t03].[s_id]>=6) and (([a04t03].[int_id])=" + pintkod.ToString() + ") AND (([a04t03].[l_id])=" + plapkod.ToString() + "))";
                            dt = db.ListaStrSql(parancs);
                            if (dt.Rows.Count == 0)
                            {
                                DataTableNullazo(3, 21, 0, 0, ref dt);
                            }

                            DataTableMasolo(3, 21, 0, 0, ref dt_tabla, ref dt);


                            parancs = "SELECT Sum(a04t03.o03) AS o03, Sum(a04t03.o04) AS o04, Sum(a04t03.o05) AS o05, Sum(a04t03.o06) AS o06, Sum(a04t03.o07) AS o07, Sum(a04t03.o08) AS o08, Sum(a04t03.o09) AS o09, Sum(a04t03.o10) AS o10, Sum(a04t03.o11) AS o11, Sum(a04t03.o12) AS o12, Sum(a04t03.o13) AS o13, Sum(a04t03.o14) AS o14, Sum(a04t03.o15) AS o15, Sum(a04t03.o16) AS o16, Sum(a04t03.o17) AS o17, Sum(a04t03.o18) AS o18, Sum(a04t03.o19) AS o19, Sum(a04t03.o20) AS o20, Sum(a04t03.o21) AS o21";
                            parancs += " FROM a04t03 ";
                            parancs += " WHERE (([a04t03].[s_id]>=6) and ([a04t03].[o01]=0) and (([a04t03].[int_id])=" + pintkod.ToString() + ") AND (([a04t03].[l_id])=" + plapkod.ToString() + "))";
                            dt = db.ListaStrSql(parancs);
                            if (dt.Rows.Count == 0)
                            {
                                DataTableNullazo(3, 21, 1, 1, ref dt);
                            }

                            DataTableMasolo(3, 21, 1, 0, ref dt_tabla, ref dt);

                            parancs = "SELECT Sum(a04t03.o03) AS o03, Sum(a04t03.o04) AS o04, Sum(a04t03.o05) AS o05, Sum(a04t03.o06) AS o06, Sum(a04t03.o07) AS o07, Sum(a04t03.o08) AS o08, Sum(a04t03.o09) AS o09, Sum(a04t03.o10) AS o10, Sum(a04t03.o11) AS o11, Sum(a04t03.o12) AS o12, Sum(a04t03.o13) AS o13, Sum(a04t03.o14) AS o14, Sum(a04t03.o15) AS o15, Sum(a04t03.o16) AS o16, Sum(a04t03.o17) AS o17, Sum(a04t03.o18) AS o18, Sum(a04t03.o19) AS o19, Sum(a04t03.o20) AS o20, Sum(a04t03.o21) AS o21";
                            parancs += " FROM a04t03 ";
                            parancs += " WHERE (([a04t03].[s_id]>=6) and ([a04t03].[o01]=1) and (([a04t03].[int_id])=" + pintkod.ToString() + ") AND (([a04t03].[l_id])=" + plapkod.ToString() + "))";
                            dt = db.ListaStrSql(parancs);
                            if (dt.Rows.Count == 0)
                            {
                                DataTableNullazo(3, 21, 2, 2, ref dt);
                            }

                            DataTableMasolo(3, 21, 2, 0, ref dt_tabla, ref dt);

                            // Row 3's o03 to o09 take a04t01.o23 totals per ne_KepzSzintSorrend
                            // entry, transposed in TablaOszlopKod order; the query must return at
                            // least seven rows.
                            parancs = "SELECT ne_KepzSzintSorrend.Azonosito, iif(isnull(t.s1),0,t.s1) as s1";
                            parancs += " FROM ne_KepzSzintSorrend LEFT JOIN (SELECT a04t01.o07, Sum(a04t01.o23) AS s1 FROM a04t01";
                            parancs += " WHERE (((a04t01.o02)=1) AND ((a04t01.int_id)=" + pintkod.ToString() + ") AND ((a04t01.l_id)=" + plapkod.ToString() + "))";
                            parancs += " GROUP BY a04t01.o07, a04t01.int_id, a04t01.l_id) AS t ON ne_KepzSzintSorrend.Azonosito = t.o07 ORDER BY ne_KepzSzintSorrend.TablaOszlopKod";
                            dt = db.ListaStrSql(parancs);

                            DataTableMasolo1(3, 9, 3, 1, ref dt_tabla, ref dt);

                            parancs = "SELECT  Sum(a04t02.o13) as Sumo13";
                            parancs += " FROM a04t02";
                            parancs += " WHERE ((a04t02.int_id)=" + pintkod.ToString() + ") AND ((a04t02.l_id)=" + plapkod.ToString() + ")";
                            dt = db.ListaStrSql(parancs);

                            // Row 3's o10 is the a04t02.o13 total, or 0 when the sum came back
                            // DBNull.
                            if (dt.Rows[0]["Sumo13"] == System.DBNull.Value)
                            {
                                dt_tabla.Rows[3]["o10"] = 0;
                            }
                            else
                            {
                                dt_tabla.Rows[3]["o10"] = dt.Rows[0]["Sumo13"];
                            }

                            // Row 3's o11 totals o03 to o10 of that row; e.g. 4, 0, 2, 0, 1, 0, 0
                            // and 3 give 10.
                            dt_tabla.Rows[3]["o11"] = (Altalanos.Konv_int(dt_tabla.Rows[3]["o03"])
                                                        + Altalanos.Konv_int(dt_tabla.Rows[3]["o04"])
                                                        + Altalanos.Konv_int(dt_tabla.Rows[3]["o05"])
                                                        + Altalanos.Konv_int(dt_tabla.Rows[3]["o06"])
                                                        + Altalanos.Konv_int(dt_tabla.Rows[3]["o07"])
                                                        + Altalanos.Konv_int(dt_tabla.Rows[3]["o08"])
                                                        + Altalanos.Konv_int(dt_tabla.Rows[3]["o09"])
                                                        + Altalanos.Konv_int(dt_tabla.Rows[3]["o10"]));


                            // Row 3's o13 starts as the a04t01.o24 total for o02=1, already 0 when
                            // empty through iif(isnull(...)).
                            parancs = "SELECT  iif(isnull(Sum(a04t01.o24)),0,Sum(a04t01.o24)) as s1";
                            parancs += " FROM a04t01";
                            parancs += " WHERE (((a04t01.o02)=1)AND ((a04t01.int_id)=" + pintkod.ToString() + ") AND ((a04t01.l_id)=" + plapkod.ToString() + "))";
                            dt = db.ListaStrSql(parancs);
                            if (dt.Rows.Count == 0)
                            {
                                dt_tabla.Rows[3]["o13"] = 0;
                            }
                            else 
                            {
                                dt_tabla.Rows[3]["o13"] = dt.Rows[0]["s1"];
                            }

                            parancs = "SELECT  iif(isnull(Sum(a04t02.o14)),0,Sum(a04t02.o14)) as s1";
                            parancs += " FROM a04t02";
                            parancs += " WHERE (((a04t02.int_id)=" + pintkod.ToString() + ") AND ((a04t02.l_id)=" + plapkod.ToString() + "))";
                            dt = db.ListaStrSql(parancs);
                            int seged = 0;
                            seged = Altalanos.Konv_int(dt_tabla.Rows[3]["o13"]);
                            // The a04t02.o14 total is then added, giving o13 = a04t01 o24 total +
                            // a04t02 o14 total.
                            dt_tabla.Rows[3]["o13"] = seged + Altalanos.Konv_int(dt.Rows[0]["s1"]);

                            // Row 4 is row 0 minus row 3 column by column; e.g. 50 in row 0's o03
                            // and 12 in row 3's o03 leave 38. o12 is not part of the difference.
                            dt_tabla.Rows[4]["o03"] = Altalanos.Konv_int(dt_tabla.Rows[0]["o03"]) - Altalanos.Konv_int(dt_tabla.Rows[3]["o03"]);
                            dt_tabla.Rows[4]["o04"] = Altalanos.Konv_int(dt_tabla.Rows[0]["o04"]) - Altalanos.Konv_int(dt_tabla.Rows[3]["o04"]);
                            dt_tabla.Rows[4]["o05"] = Altalanos.Konv_int(dt_tabla.Rows[0]["o05"]) - Altalanos.Konv_int(dt_tabla.Rows[3]["o05"]);
                            dt_tabla.Rows[4]["o06"] = Altalanos.Konv_int(dt_tabla.Rows[0]["o06"]) - Altalanos.Konv_int(dt_tabla.Rows[3]["o06"]);
                            dt_tabla.Rows[4]["o07"] = Altalanos.Konv_int(dt_tabla.Rows[0]["o07"]) - Altalanos.Konv_int(dt_tabla.Rows[3]["o07"]);
                            dt_tabla.Rows[4]["o08"] = Altalanos.Konv_int(dt_tabla.Rows[0]["o08"]) - Altalanos.Konv_int(dt_tabla.Rows[3]["o08"]);
                            dt_tabla.Rows[4]["o09"] = Altalanos.Konv_int(dt_tabla.Rows[0]["o09"]) - Altalanos.Konv_int(dt_tabla.Rows[3]["o09"]);
                            dt_tabla.Rows[4]["o10"] = Altalanos.Konv_int(dt_tabla.Rows[0]["o10"]) - Altalanos.Konv_int(dt_tabla.Rows[3]["o10"]);
                            dt_tabla.Rows[4]["o11"] = Altalanos.Konv_int(dt_tabla.Rows[0]["o11"]) - Altalanos.Konv_int(dt_tabla.Rows[3]["o11"]);
                            dt_tabla.Rows[4]["o13"] = Altalanos.Konv_int(dt_tabla.Rows[0]["o13"]) - Altalanos.Konv_int(dt_tabla.Rows[3]["o13"]);
                            #endregion
                            break;

                        // Rows 0 to 18 become the sums of the _e and _u twin tables per s_id, then
                        // row 17 is overwritten from a04t01 and a04t02 totals.
                        case "a04t04":
                            #region a04t04
                            #region A35 sor _e és _u ösegzése
                            // Joins the twin tables on sheet, institution and s_id and adds o01 to
                            // o30; an INNER JOIN keeps only s_id values present in both.
                            parancs = "SELECT a04t04_e.int_id, a04t04_e.l_id, a04t04_e.s_id, ([a04t04_e].[o01]+[a04t04_u].[o01]) AS o01,([a04t04_e].[o02]+[a04t04_u].[o02]) AS o02,([a04t04_e].[o03]+[a04t04_u].[o03]) AS o03,([a04t04_e].[o04]+[a04t04_u].[o04]) AS o04,([a04t04_e].[o05]+[a04t04_u].[o05]) AS o05,([a04t04_e].[o06]+[a04t04_u].[o06]) AS o06,([a04t04_e].[o07]+[a04t04_u].[o07]) AS o07,([a04t04_e].[o08]+[a04t04_u].[o08]) AS o08,([a04t04_e].[o09]+[a04t04_u].[o09]) AS o09,([a04t04_e].[o10]+[a04t04_u].[o10]) AS o10,([a04t04_e].[o11]+[a04t04_u].[o11]) AS o11,([a04t04_e].[o12]+[a04t04_u].[o12]) AS o12,([a04t04_e].[o13]+[a04t04_u].[o13]) AS o13,([a04t04_e].[o14]+[a04t04_u].[o14]) AS o14,([a04t04_e].[o15]+[a04t04_u].[o15]) AS o15,([a04t04_e].[o16]+[a04t04_u].[o16]) AS o16,([a04t04_e].[o17]+[a04t04_u].[o17]) AS o17,([a04t04_e].[o18]+[a04t04_u].[o18]) AS o18,([a04t04_e].[o19]+[a04t04_u].[o19]) AS o19,";
                            parancs += " ([a04t04_e].[o20]+[a04t04_u].[o20]) AS o20,([a04t04_e].[o21]+[a04t04_u].[o21]) AS o21,([a04t04_e].[o22]+[a04t04_u].[o22]) AS o22,([a04t04_e].[o23]+[a04t04_u].[o23]) AS o23,([a04t04_e].[o24]+[a04t04_u].[o24]) AS o24,([a04t04_e].[o25]+[a04t04_u].[o25]) AS o25,([a04t04_e].[o26]+[a04t04_u].[o26]) AS o26,([a04t04_e].[o27]+[a04t04_u].[o27]) AS o27,([a04t04_e].[o28]+[a04t04_u].[o28]) AS o28,([a04t04_e].[o29]+[a04t04_u].[o29]) AS o29,";
                            parancs += " ([a04t04_e].[o30]+[a04t04_u].[o30]) AS o30";
                            parancs += " FROM a04t04_e INNER JOIN a04t04_u ON (a04t04_e.s_id = a04t04_u.s_id) AND (a04t04_e.l_id = a04t04_u.l_id) AND (a04t04_e.int_id = a04t04_u.int_id)" +
                                      " WHERE (((a04t04_e.int_id)=" + pintkod.ToString() + ") AND ((a04t04_e.l_id)=" + plapkod.ToString() + ")) ORDER BY a04t04_e.s_id";

                            dt = db.ListaStrSql(parancs);
                            // The loop needs at least 19 joined rows, copying each into the row of
                            // the same index.
                            for (int i = 0; i <= 18; i++)
                            {
                                DataTableMasolo(1, 30, i, i, ref dt_tabla, ref dt);

                            }
                            #endregion

                            #region A sorok 17,18

                            // Three a04t01 sums per ne_KepzSzintSorrend row (o15, o19, o16 as s1,
                            // s2, s3) for o02=1, in TablaOszlopKod order.
                            parancs = "SELECT ne_KepzSzintSorrend.Azonosito, iif(isnull(t.s1),0,t.s1) as s1, iif(isnull(t.s2),0,t.s2) as s2, iif(isnull(t.s3),0,t.s3) as s3";
                            parancs += " FROM ne_KepzSzintSorrend LEFT JOIN (SELECT a04t01.o07, Sum(a04t01.o15) AS s1,Sum(a04t01.o19) AS s2,Sum(a04t01.o16) AS s3 FROM a04t01";
                            parancs += " WHERE (((a04t01.o02)=1) AND ((a04t01.int_id)=" + pintkod.ToString() + ") AND ((a04t01.l_id)=" + plapkod.ToString() + "))";
                            parancs += " GROUP BY a04t01.o07, a04t01.int_id, a04t01.l_id) AS t ON ne_KepzSzintSorrend.Azonosito = t.o07 ORDER BY ne_KepzSzintSorrend.TablaOszlopKod";

                            dt = db.ListaStrSql(parancs);

                            // Result rows map to column groups of row 17: row 0 to o01-o03, row 1
                            // to o05-o07, row 2 to o09-o11, row 3 to o13-o15, row 4 to o17-o18,
                            // row 5 to o19-o21 and row 6 to o23-o24.
                            dt_tabla.Rows[17]["o01"] = dt.Rows[0]["s1"];
                            dt_tabla.Rows[17]["o02"] = dt.Rows[0]["s2"];
                            dt_tabla.Rows[17]["o03"] = dt.Rows[0]["s3"];

                            dt_tabla.Rows[17]["o05"] = dt.Rows[1]["s1"];
                            dt_tabla.Rows[17]["o06"] = dt.Rows[1]["s2"];
                            dt_tabla.Rows[17]["o07"] = dt.Rows[1]["s3"];

                            dt_tabla.Rows[17]["o09"] = dt.Rows[2]["s1"];
                            dt_tabla.Rows[17]["o10"] = dt.Rows[2]["s2"];
                            dt_tabla.Rows[17]["o11"] = dt.Rows[2]["s3"];

                            dt_tabla.Rows[17]["o13"] = dt.Rows[3]["s1"];
                            dt_tabla.Rows[17]["o14"] = dt.Rows[3]["s2"];
                            dt_tabla.Rows[17]["o15"] = dt.Rows[3]["s3"];

                            dt_tabla.Rows[17]["o17"] = dt.Rows[4]["s1"];
                            dt_tabla.Rows[17]["o18"] = dt.Rows[4]["s2"];

                            dt_tabla.Rows[17]["o19"] = dt.Rows[5]["s1"];
                            dt_tabla.Rows[17]["o20"] = dt.Rows[5]["s2"];
                            dt_tabla.Rows[17]["o21"] = dt.Rows[5]["s3"];

                            dt_tabla.Rows[17]["o23"] = dt.Rows[6]["s1"];
                            dt_tabla.Rows[17]["o24"] = dt.Rows[6]["s2"];

                            // o25 to o27 of row 17 take the a04t02 totals of o07, o11 and o08,
                            // with DBNull turned into 0.
                            parancs = "SELECT Sum(a04t02.o07) AS SumOfo07, Sum(a04t02.o11) AS SumOfo11, Sum(a04t02.o08) AS SumOfo08";
                            parancs += " FROM a04t02";
                            parancs += " WHERE (((a04t02.int_id)=" + pintkod.ToString() + ") AND ((a04t02.l_id)=" + plapkod.ToString() + "))";
                            dt = db.ListaStrSql(parancs);

                            dt_tabla.Rows[17]["o25"] = dt.Rows[0]["SumOfo07"] == System.DBNull.Value ? 0 : dt.Rows[0]["SumOfo07"]; ;
                            dt_tabla.Rows[17]["o26"] = dt.Rows[0]["SumOfo11"] == System.DBNull.Value ? 0 : dt.Rows[0]["SumOfo11"]; ;
                            dt_tabla.Rows[17]["o27"] = dt.Rows[0]["SumOfo08"] == System.DBNull.Value ? 0 : dt.Rows[0]["SumOfo08"]; ;
                            #endregion
                            #endregion
                            break;

                        // Row 17 as in the a04t04 case, but only a04t01 rows with o01=0 and a04t02
                        // rows with o03=0; the fifth result row fills o17 alone.
                        case "a04t04_e":
                            #region a04t04_e
                            //17. sor: a 20-27 sorokban csak nappali összesítés kell
                            parancs = "SELECT ne_KepzSzintSorrend.Azonosito, iif(isnull(t.s1),0,t.s1) as s1, iif(isnull(t.s2),0,t.s2) as s2, iif(isnull(t.s3),0,t.s3) as s3";
                            parancs += " FROM ne_KepzSzintSorrend LEFT JOIN (SELECT a04t01.o07, Sum(a04t01.o15) AS s1,Sum(a04t01.o19) AS s2,Sum(a04t01.o16) AS s3 FROM a04t01";
                            parancs += " WHERE (((a04t01.o01)=0) AND ((a04t01.o02)=1) AND ((a04t01.int_id)=" + pintkod.ToString() + ") AND ((a04t01.l_id)=" + plapkod.ToString() + "))";
                            parancs += " GROUP BY a04t01.o07, a04t01.int_id, a04t01.l_id) AS t ON ne_KepzSzintSorrend.Azonosito = t.o07 ORDER BY ne_KepzSzintSorrend.TablaOszlopKod";
                            dt = db.ListaStrSql(parancs);

                            dt_tabla.Rows[17]["o01"] = dt.Rows[0]["s1"];
                            dt_tabla.Rows[17]["o02"] = dt.Rows[0]["s2"];
                            dt_tabla.Rows[17]["o03"] = dt.Rows[0]["s3"];

                            dt_tabla.Rows[17]["o05"] = dt.Rows[1]["s1"];
                            dt_tabla.Rows[17]["o06"] = dt.Rows[1]["s2"];
                            dt_tabla.Rows[17]["o07"] = dt.Rows[1]["s3"];

                            dt_tabla.Rows[17]["o09"] = dt.Rows[2]["s1"];
                            dt_tabla.Rows[17]["o10"] = dt.Rows[2]["s2"];
                            dt_tabla.Rows[17]["o11"] = dt.Rows[2]["s3"];

                            dt_tabla.Rows[17]["o13"] = dt.Rows[3]["s1"];
                            dt_tabla.Rows[17]["o14"] = dt.Rows[3]["s2"];
                            dt_tabla.Rows[17]["o15"] = dt.Rows[3]["s3"];

                            dt_tabla.Rows[17]["o17"] = dt.Rows[4]["s1"];

                            dt_tabla.Rows[17]["o19"] = dt.Rows[5]["s1"];
                            dt_tabla.Rows[17]["o20"] = dt.Rows[5]["s2"];
                            dt_tabla.Rows[17]["o21"] = dt.Rows[5]["s3"];

                            dt_tabla.Rows[17]["o23"] = dt.Rows[6]["s1"];
                            dt_tabla.Rows[17]["o24"] = dt.Rows[6]["s2"];

                            parancs = "SELECT Sum(a04t02.o07) AS SumOfo07, Sum(a04t02.o11) AS SumOfo11, Sum(a04t02.o08) AS SumOfo08";
                            parancs += " FROM a04t02";
                            parancs += " WHERE a04t02.o03=0 and ((a04t02.int_id)=" + pintkod.ToString() + ") AND ((a04t02.l_id)=" + plapkod.ToString() + ")";
                            dt = db.ListaStrSql(parancs);

                            dt_tabla.Rows[17]["o25"] = dt.Rows[0]["SumOfo07"] == System.DBNull.Value ? 0 : dt.Rows[0]["SumOfo07"];
                            dt_tabla.Rows[17]["o26"] = dt.Rows[0]["SumOfo11"] == System.DBNull.Value ? 0 : dt.Rows[0]["SumOfo11"];
                            dt_tabla.Rows[17]["o27"] = dt.Rows[0]["SumOfo08"] == System.DBNull.Value ? 0 : dt.Rows[0]["SumOfo08"];
                            #endregion
                            break;

                        // Same as the _e case with o01=1 and o03=1, and the fifth result row fills
                        // both o17 and o18.
                        case "a04t04_u":
                            #region a04t04_u
                            parancs = "SELECT ne_KepzSzintSorrend.Azonosito, iif(isnull(t.s1),0,t.s1) as s1, iif(isnull(t.s2),0,t.s2) as s2, iif(isnull(t.s3),0,t.s3) as s3";
                            parancs += " FROM ne_KepzSzintSorrend LEFT JOIN (SELECT a04t01.o07, Sum(a04t01.o15) AS s1,Sum(a04t01.o19) AS s2,Sum(a04t01.o16) AS s3 FROM a04t01";
                            parancs += " WHERE (((a04t01.o01)=1) AND ((a04t01.o02)=1) AND ((a04t01.int_id)=" + pintkod.ToString() + ") AND ((a04t01.l_id)=" + plapkod.ToString() + "))";
                            parancs += " GROUP BY a04t01.o07, a04t01.int_id, a04t01.l_id) AS t ON ne_KepzSzintSorrend.Azonosito = t.o07 ORDER BY ne_KepzSzintSorrend.TablaOszlopKod";

                            dt = db.ListaStrSql(parancs);

                            dt_tabla.Rows[17]["o01"] = dt.Rows[0]["s1"];
                            dt_tabla.Rows[17]["o02"] = dt.Rows[0]["s2"];
                            dt_tabla.Rows[17]["o03"] = dt.Rows[0]["s3"];

                            dt_tabla.Rows[17]["o05"] = dt.Rows[1]["s1"];
                            dt_tabla.Rows[17]["o06"] = dt.Rows[1]["s2"];
                            dt_tabla.Rows[17]["o07"] = dt.Rows[1]["s3"];

                            dt_tabla.Rows[17]["o09"] = dt.Rows[2]["s1"];
                            dt_tabla.Rows[17]["o10"] = dt.Rows[2]["s2"];
                            dt_tabla.Rows[17]["o11"] = dt.Rows[2]["s3"];

                            dt_tabla.Rows[17]["o13"] = dt.Rows[3]["s1"];
                            dt_tabla.Rows[17]["o14"] = dt.Rows[3]["s2"];
                            dt_tabla.Rows[17]["o15"] = dt.Rows[3]["s3"];

                            dt_tabla.Rows[17]["o17"] = dt.Rows[4]["s1"];
                            dt_tabla.Rows[17]["o18"] = dt.Rows[4]["s2"];

                            dt_tabla.Rows[17]["o19"] = dt.Rows[5]["s1"];
                            dt_tabla.Rows[17]["o20"] = dt.Rows[5]["s2"];
                            dt_tabla.Rows[17]["o21"] = dt.Rows[5]["s3"];

                            dt_tabla.Rows[17]["o23"] = dt.Rows[6]["s1"];
                            dt_tabla.Rows[17]["o24"] = dt.Rows[6]["s2"];

                            parancs = "SELECT Sum(a04t02.o07) AS SumOfo07, Sum(a04t02.o11) AS SumOfo11, Sum(a04t02.o08) AS SumOfo08";
                            parancs += " FROM a04t02";
                            parancs += " WHERE  a04t02.o03=1 and ((a04t02.int_id)=" + pintkod.ToString() + ") AND ((a04t02.l_id)=" + plapkod.ToString() + ")";
                            dt = db.ListaStrSql(parancs);

                            dt_tabla.Rows[17]["o25"] = dt.Rows[0]["SumOfo07"] == System.DBNull.Value ? 0 : dt.Rows[0]["SumOfo07"]; ;
                            dt_tabla.Rows[17]["o26"] = dt.Rows[0]["SumOfo11"] == System.DBNull.Value ? 0 : dt.Rows[0]["SumOfo11"]; ;
                            dt_tabla.Rows[17]["o27"] = dt.Rows[0]["SumOfo08"] == System.DBNull.Value ? 0 : dt.Rows[0]["SumOfo08"]; ;
                            #endregion
                            break;

                        // Row 18 takes a04t01.o16 totals of result rows 0 to 3 and 5 into o01 to
                        // o05; result row 4 is not used.
                        case "a04t05":
                            #region a04t05
                            parancs = "SELECT ne_KepzSzintSorrend.Azonosito, iif(isnull(t.s1),0,t.s1) as s1";
                            parancs += " FROM ne_KepzSzintSorrend LEFT JOIN (SELECT a04t01.o07, Sum(a04t01.o16) AS s1 FROM a04t01";
                            parancs += " WHERE (((a04t01.o02)=1) AND ((a04t01.int_id)=" + pintkod.ToString() + ") AND ((a04t01.l_id)=" + plapkod.ToString() + "))";
                            parancs += " GROUP BY a04t01.o07, a04t01.int_id, a04t01.l_id) AS t ON ne_KepzSzintSorrend.Azonosito = t.o07 ORDER BY ne_KepzSzintSorrend.TablaOszlopKod";

                            dt = db.ListaStrSql(parancs);
                            dt_tabla.Rows[18]["o01"] = dt.Rows[0]["s1"];
                            dt_tabla.Rows[18]["o02"] = dt.Rows[1]["s1"];
                            dt_tabla.Rows[18]["o03"] = dt.Rows[2]["s1"];
                            dt_tabla.Rows[18]["o04"] = dt.Rows[3]["s1"];
                            dt_tabla.Rows[18]["o05"] = dt.Rows[5]["s1"];
                            #endregion
                            break;

                        // Row 23 spreads two sums over its columns: s2 (a04t01.o15) into o01, o03,
                        // o05, o07, o10, o12 and o13, s3 (o16) into o02, o04, o06, o11 and o14.
                        // This query orders by Azonosito rather than TablaOszlopKod.
                        case "a04t06":
                            #region a04t06
                            //23. sor
                            parancs = "SELECT ne_KepzSzintSorrend.Azonosito, iif(isnull(t.s1),0,t.s1) as s1, iif(isnull(t.s2),0,t.s2) as s2,iif(isnull(t.s3),0,t.s3) as s3";
                            parancs += " FROM ne_KepzSzintSorrend LEFT JOIN (SELECT a04t01.o07, Sum(a04t01.o23) AS s1, Sum(a04t01.o15) AS s2, Sum(a04t01.o16) AS s3 FROM a04t01";
                            parancs += " WHERE (((a04t01.o02)=1) AND ((a04t01.int_id)=" + pintkod.ToString() + ") AND ((a04t01.l_id)=" + plapkod.ToString() + "))";
                            parancs += " GROUP BY a04t01.o07, a04t01.int_id, a04t01.l_id) AS t ON ne_KepzSzintSorrend.Azonosito = t.o07 ORDER BY ne_KepzSzintSorrend.Azonosito";

                            dt = db.ListaStrSql(parancs);
                            dt_tabla.Rows[23]["o01"] = dt.Rows[0]["s2"];
                            dt_tabla.Rows[23]["o03"] = dt.Rows[1]["s2"];
                            dt_tabla.Rows[23]["o05"] = dt.Rows[2]["s2"];
                            dt_tabla.Rows[23]["o07"] = dt.Rows[3]["s2"];
                            dt_tabla.Rows[23]["o10"] = dt.Rows[4]["s2"];
                            dt_tabla.Rows[23]["o12"] = dt.Rows[5]["s2"];
                            dt_tabla.Rows[23]["o13"] = dt.Rows[6]["s2"];

                            dt_tabla.Rows[23]["o02"] = dt.Rows[0]["s3"];
                            dt_tabla.Rows[23]["o04"] = dt.Rows[1]["s3"];
                            dt_tabla.Rows[23]["o06"] = dt.Rows[2]["s3"];
                            dt_tabla.Rows[23]["o11"] = dt.Rows[4]["s3"];
                            dt_tabla.Rows[23]["o14"] = dt.Rows[6]["s3"];

                            parancs = "SELECT Sum(a04t02.o07) AS SumOfo07, Sum(a04t02.o08) AS SumOfo08";
                            parancs += " FROM a04t02";
                            parancs += " WHERE (((a04t02.int_id)=" + pintkod.ToString() + ") AND ((a04t02.l_id)=" + plapkod.ToString() + "))";
                            dt = db.ListaStrSql(parancs);

                            // o08 and o09 take the a04t02 totals of o07 and o08 as returned,
                            // DBNull included.
                            dt_tabla.Rows[23]["o08"] = dt.Rows[0]["SumOfo07"];
                            dt_tabla.Rows[23]["o09"] = dt.Rows[0]["SumOfo08"];

                            #endregion
                            break;

                        // Rows 0 to 15 first get the twin-table sums over o01 to o09, then rows 0,
                        // 7 and 8 are overwritten with a04t01 and a04t02 totals.
                        case "a04t08":
                            #region a04t08
                            //Táblák működési attrib-jai miatt _e és _u összeadása
                            parancs = "SELECT a04t08_e.int_id, a04t08_e.l_id, a04t08_e.s_id, a04t08_e.o01+a04t08_u.o01 AS o01, a04t08_e.o02+a04t08_u.o02 AS o02, a04t08_e.o03+a04t08_u.o03 AS o03, a04t08_e.o04+a04t08_u.o04 AS o04, a04t08_e.o05+a04t08_u.o05 AS o05, a04t08_e.o06+a04t08_u.o06 AS o06, a04t08_e.o07+a04t08_u.o07 AS o07, a04t08_e.o08+a04t08_u.o08 AS o08, a04t08_e.o09+a04t08_u.o09 AS o09";
                            parancs += " FROM a04t08_e INNER JOIN a04t08_u ON (a04t08_e.s_id = a04t08_u.s_id) AND (a04t08_e.l_id = a04t08_u.l_id) AND (a04t08_e.int_id = a04t08_u.int_id)";
                            parancs += " WHERE (((a04t08_e.int_id)=" + pintkod.ToString() + ") AND ((a04t08_e.l_id)=" + plapkod.ToString() + ")) ORDER BY a04t08_e.s_id";
                            dt = db.ListaStrSql(parancs);

                            // Needs at least 16 joined rows, each copied into the row of the same
                            // index.
                            for (int i = 0; i <= 15; i++)
                            {
                                DataTableMasolo(1, 9, i, i, ref dt_tabla, ref dt);
                            }

                            parancs = "SELECT ne_KepzSzintSorrend.Azonosito, iif(isnull(t.s1),0,t.s1) as s1, iif(isnull(t.s2),0,t.s2) as s2,iif(isnull(t.s3),0,t.s3) as s3";
                            parancs += " FROM ne_KepzSzintSorrend LEFT JOIN (SELECT a04t01.o07, Sum(a04t01.o23) AS s1, Sum(a04t01.o15) AS s2, Sum(a04t01.o24) AS s3 FROM a04t01";
                            parancs += " WHERE (((a04t01.o02)=1) AND ((a04t01.int_id)=" + pintkod.ToString() + ") AND ((a04t01.l_id)=" + plapkod.ToString() + "))";
                            parancs += " GROUP BY a04t01.o07, a04t01.int_id, a04t01.l_id) AS t ON ne_KepzSzintSorrend.Azonosito = t.o07 ORDER BY ne_KepzSzintSorrend.TablaOszlopKod";

                            dt = db.ListaStrSql(parancs);
                            // Row 0 takes s2 (a04t01.o15), row 7 s1 (o23) and row 8 s3 (o24), each
                            // across o01 to o07.
                            DataTableMasolo1(1, 7, 0, 2, ref dt_tabla, ref dt);
                            DataTableMasolo1(1, 7, 7, 1, ref dt_tabla, ref dt);
                            DataTableMasolo1(1, 7, 8, 3, ref dt_tabla, ref dt);

                            parancs = "SELECT Sum(a04t02.o07) AS SumOfo07, Sum(a04t02.o13) AS SumOfo13, Sum(a04t02.o14) AS SumOfo14";
                            parancs += " FROM a04t02";
                            parancs += " WHERE (((a04t02.int_id)=" + pintkod.ToString() + ") AND ((a04t02.l_id)=" + plapkod.ToString() + "))";
                            dt = db.ListaStrSql(parancs);

                            // o08 of rows 0, 7 and 8 takes the a04t02 totals of o07, o13 and o14.
                            dt_tabla.Rows[0]["o08"] = dt.Rows[0]["SumOfo07"];
                            dt_tabla.Rows[7]["o08"] = dt.Rows[0]["SumOfo13"];
                            dt_tabla.Rows[8]["o08"] = dt.Rows[0]["SumOfo14"];

                            #endregion
                            break;

                        // Same as the second half of the a04t08 case, limited to a04t01.o01=0 and
                        // a04t02.o03=0, with no twin sum.
                        case "a04t08_e":
                            #region a04t08_e
                            parancs = "SELECT ne_KepzSzintSorrend.Azonosito, iif(isnull(t.s1),0,t.s1) as s1, iif(isnull(t.s2),0,t.s2) as s2,iif(isnull(t.s3),0,t.s3) as s3";
                            parancs += " FROM ne_KepzSzintSorrend LEFT JOIN (SELECT a04t01.o07, Sum(a04t01.o23) AS s1, Sum(a04t01.o15) AS s2, Sum(a04t01.o24) AS s3 FROM a04t01";
                            parancs += " WHERE (((a04t01.o01)=0) AND ((a04t01.o02)=1) AND ((a04t01.int_id)=" + pintkod.ToString() + ") AND ((a04t01.l_id)=" + plapkod.ToString() + "))";
                            parancs += " GROUP BY a04t01.o07, a04t01.int_id, a04t01.l_id) AS t ON ne_KepzSzintSorrend.Azonosito = t.o07";
                            parancs += " ORDER BY ne_KepzSzintSorrend.TablaOszlopKod";

                            dt = db.ListaStrSql(parancs);
                            DataTableMasolo1(1, 7, 0, 2, ref dt_tabla, ref dt);
                            DataTableMasolo1(1, 7, 7, 1, ref dt_tabla, ref dt);
                            DataTableMasolo1(1, 7, 8, 3, ref dt_tabla, ref dt);

                            parancs = "SELECT Sum(a04t02.o07) AS SumOfo07, Sum(a04t02.o13) AS SumOfo13, Sum(a04t02.o14) AS SumOfo14";
                            parancs += " FROM a04t02";
                            parancs += " WHERE (((a04t02.int_id)=" + pintkod.ToString() + ") AND ((a04t02.l_id)=" + plapkod.ToString() + ") and a04t02.o03=0)";
                            dt = db.ListaStrSql(parancs);

                            dt_tabla.Rows[0]["o08"] = dt.Rows[0]["SumOfo07"];
                            dt_tabla.Rows[7]["o08"] = dt.Rows[0]["SumOfo13"];
                            dt_tabla.Rows[8]["o08"] = dt.Rows[0]["SumOfo14"];
                            #endregion
                            break;

                        // Same as the a04t08_e case with a04t01.o01=1 and a04t02.o03=1.
                        case "a04t08_u":
                            #region a04t08_u
                            parancs = "SELECT ne_KepzSzintSorrend.Azonosito, iif(isnull(t.s1),0,t.s1) as s1, iif(isnull(t.s2),0,t.s2) as s2,iif(isnull(t.s3),0,t.s3) as s3";
                            parancs += " FROM ne_KepzSzintSorrend LEFT JOIN (SELECT a04t01.o07, Sum(a04t01.o23) AS s1, Sum(a04t01.o15) AS s2, Sum(a04t01.o24) AS s3 FROM a04t01";
                            parancs += " WHERE (((a04t01.o01)=1) AND ((a04t01.o02)=1) AND ((a04t01.int_id)=" + pintkod.ToString() + ") AND ((a04t01.l_id)=" + plapkod.ToString() + "))";
                            parancs += " GROUP BY a04t01.o07, a04t01.int_id, a04t01.l_id) AS t ON ne_KepzSzintSorrend.Azonosito = t.o07";
                            parancs += " ORDER BY ne_KepzSzintSorrend.TablaOszlopKod";

                            dt = db.ListaStrSql(parancs);
                            DataTableMasolo1(1, 7, 0, 2, ref dt_tabla, ref dt);
                            DataTableMasolo1(1, 7, 7, 1, ref dt_tabla, ref dt);
                            DataTableMasolo1(1, 7, 8, 3, ref dt_tabla, ref dt);

                            parancs = "SELECT Sum(a04t02.o07) AS SumOfo07, Sum(a04t02.o13) AS SumOfo13, Sum(a04t02.o14) AS SumOfo14";
                            parancs += " FROM a04t02";
                            parancs += " WHERE (((a04t02.int_id)=" + pintkod.ToString() + ") AND ((a04t02.l_id)=" + plapkod.ToString() + ") and a04t02.o03=1)";
                            dt = db.ListaStrSql(parancs);

                            dt_tabla.Rows[0]["o08"] = dt.Rows[0]["SumOfo07"];
                            dt_tabla.Rows[7]["o08"] = dt.Rows[0]["SumOfo13"];
                            dt_tabla.Rows[8]["o08"] = dt.Rows[0]["SumOfo14"];
                            #endregion
                            break;

                        case "a04t12"://Karok képzései
                            #region a04t12
                            // Rows 0 and 1 take the a04t01 totals of o15 and o22 per
                            // ne_KepzSzintSorrend entry, transposed into o02 to o08.
                            parancs = "SELECT ne_KepzSzintSorrend.Azonosito, iif(isnull(t.s1),0,t.s1) as s1, iif(isnull(t.s2),0,t.s2) as s2";
                            parancs += " FROM ne_KepzSzintSorrend LEFT JOIN (SELECT a04t01.o07, Sum(a04t01.o15) AS s1, Sum(a04t01.o22) AS s2 FROM a04t01";
                            parancs += " WHERE (((a04t01.o02)=1) AND ((a04t01.int_id)=" + pintkod.ToString() + ") AND ((a04t01.l_id)=" + plapkod.ToString() + "))";
                            parancs += " GROUP BY a04t01.o07, a04t01.int_id, a04t01.l_id) AS t ON ne_KepzSzintSorrend.Azonosito = t.o07 ORDER BY ne_KepzSzintSorrend.TablaOszlopKod";
                            dt = db.ListaStrSql(parancs);

                            DataTableMasolo1(2, 8, 0, 1, ref dt_tabla, ref dt);
                            DataTableMasolo1(2, 8, 1, 2, ref dt_tabla, ref dt);


                            // Row 0's o09 is the a04t02.o07 total, 0 when it comes back DBNull.
                            parancs = "SELECT Sum(a04t02.o07) AS s01o09";
                            parancs += " FROM a04t02";
                            parancs += " WHERE (((a04t02.int_id)=" + pintkod.ToString() + ") AND ((a04t02.l_id)=" + plapkod.ToString() + "))";
                            dt = db.ListaStrSql(parancs);

                            dt_tabla.Rows[0]["o09"] = dt.Rows[0]["s01o09"] == System.DBNull.Value ? 0 : dt.Rows[0]["s01o09"];

                            // Row 1's o09 reads o07 of a04t02_ö's s_id 2 row, which must exist
                            // since Rows[0] is read.
                            parancs = "SELECT [a04t02_ö].[o07] as s02o09";
                            parancs += " FROM [a04t02_ö]";
                            parancs += " WHERE (([a04t02_ö].[s_id]=2) and (([a04t02_ö].[int_id])=" + pintkod.ToString() + ") AND (([a04t02_ö].[l_id])=" + plapkod.ToString() + "))";
                            dt = db.ListaStrSql(parancs);
                            dt_tabla.Rows[1]["o09"] = dt.Rows[0]["s02o09"] == System.DBNull.Value ? 0 : dt.Rows[0]["s02o09"];
                            #endregion
                            break;

                        // Sums a04t13 columns o07 to o13 per KepzesSzintek entry (matched on o04)
                        // for rows with o02=1, in Azonosito order: result rows 1 to 9 go to the
                        // same rows, and a total over all entries goes to row 0.
                        case "a04t13_ö":
                            #region tb6
                            //Szint 1
                            parancs = "SELECT IIf(IsNull([t].[o07]),0,[t].[o07]) AS o07, IIf(IsNull([t].[o08]),0,[t].[o08]) AS o08, IIf(IsNull([t].[o09]),0,[t].[o09]) AS o09, IIf(IsNull([t].[o10]),0,[t].[o10]) AS o10, IIf(IsNull([t].[o11]),0,[t].[o11]) AS o11, IIf(IsNull([t].[o12]),0,[t].[o12]) AS o12, IIf(IsNull([t].[o13]),0,[t].[o13]) AS o13";
                            parancs += " FROM KepzesSzintek LEFT JOIN (SELECT sta4tagokl.int_id, sta4tagokl.l_id, a04t13.o04, Sum(a04t13.o07) AS o07,Sum(a04t13.o08) AS o08,Sum(a04t13.o09) AS o09,Sum(a04t13.o10) AS o10, Sum(a04t13.o11) AS o11, Sum(a04t13.o12) AS o12, Sum(a04t13.o13) AS o13";
                            parancs += " FROM sta4tagokl LEFT JOIN a04t13 ON (sta4tagokl.l_id = a04t13.l_id) AND (sta4tagokl.int_id = a04t13.int_id)";
                            parancs += " WHERE ((sta4tagokl.int_id)=" + pintkod.ToString() + " ) AND ((sta4tagokl.l_id)=" + plapkod.ToString() + " and a04t13.o02=1)";
                            parancs += " GROUP BY sta4tagokl.int_id, sta4tagokl.l_id, a04t13.o04";
                            parancs += " ) AS t ON KepzesSzintek.Azonosito = t.o04";
                            parancs += " ORDER BY KepzesSzintek.Azonosito";

                            dt = db.ListaStrSql(parancs);
                            // At most one row appends nine zero rows, covering the reads of result
                            // rows 1 to 9.
                            if (dt.Rows.Count <= 1)
                            {
                                DataTableNullazo(7, 13, 1, 9, ref dt);
                            }
                            DataTableMasolo(7, 13, 1, 1, ref dt_tabla, ref dt);
                            DataTableMasolo(7, 13, 2, 2, ref dt_tabla, ref dt);
                            DataTableMasolo(7, 13, 3, 3, ref dt_tabla, ref dt);
                            DataTableMasolo(7, 13, 4, 4, ref dt_tabla, ref dt);
                            DataTableMasolo(7, 13, 5, 5, ref dt_tabla, ref dt);
                            DataTableMasolo(7, 13, 6, 6, ref dt_tabla, ref dt);
                            DataTableMasolo(7, 13, 7, 7, ref dt_tabla, ref dt);
                            DataTableMasolo(7, 13, 8, 8, ref dt_tabla, ref dt);
                            DataTableMasolo(7, 13, 9, 9, ref dt_tabla, ref dt);


                            parancs = "SELECT IIf(IsNull([t].[o07]),0,[t].[o07]) AS o07, IIf(IsNull([t].[o08]),0,[t].[o08]) AS o08, IIf(IsNull([t].[o09]),0,[t].[o09]) AS o09, IIf(IsNull([t].[o10]),0,[t].[o10]) AS o10, IIf(IsNull([t].[o11]),0,[t].[o11]) AS o11, IIf(IsNull([t].[o12]),0,[t].[o12]) AS o12, IIf(IsNull([t].[o13]),0,[t].[o13]) AS o13";
                            parancs += " FROM (SELECT sta4tagokl.int_id, sta4tagokl.l_id, Sum(a04t13.o07) AS o07,Sum(a04t13.o08) AS o08,Sum(a04t13.o09) AS o09,Sum(a04t13.o10) AS o10, Sum(a04t13.o11) AS o11, Sum(a04t13.o12) AS o12, Sum(a04t13.o13) AS o13";
                            parancs += " FROM sta4tagokl LEFT JOIN a04t13 ON (sta4tagokl.l_id = a04t13.l_id) AND (sta4tagokl.int_id = a04t13.int_id)";
                            parancs += " where a04t13.o02=1";
                            parancs += " GROUP BY sta4tagokl.int_id, sta4tagokl.l_id";
                            parancs += " ) AS t ";
                            // The inner query groups all sheets; the outer filter keeps this
                            // sheet's group, and its single row becomes row 0.
                            parancs += " WHERE ( ((t.int_id)=" + pintkod.ToString() + " or t.int_id is null) AND ((t.l_id)=" + plapkod.ToString() + " or t.l_id is null))";

                            dt = db.ListaStrSql(parancs);
                            // No group for this sheet gives one zero row, so row 0 becomes zeros.
                            if (dt.Rows.Count == 0)
                            {
                                DataTableNullazo(7, 13, 0, 0, ref dt);
                            }
                            DataTableMasolo(7, 13, 0, 0, ref dt_tabla, ref dt);
                            #endregion
                            break;

                        case "a04t14":
                            #region tb6
                            //Szint 2
                            parancs = "SELECT [a04t13_ö].[o08], [a04t13_ö].[o09]";
                            parancs += " FROM a04t13_ö";
                            parancs += " WHERE (([a04t13_ö].[s_id]=2) and ([a04t13_ö].[int_id]=" + pintkod.ToString() + ") AND ([a04t13_ö].[l_id]=" + plapkod.ToString() + "))";

                            dt = db.ListaStrSql(parancs);
                            dt_tabla.Rows[17]["o01"] = dt.Rows[0]["o08"];
                            dt_tabla.Rows[17]["o04"] = dt.Rows[0]["o09"];
                            #endregion
                            break;

                        case "a04t28":
                            #region tb6-tailor made
                            // Same pattern with s_id 3, into row 17's o01 and o08.
                            parancs = "SELECT [a04t13_ö].[o08], [a04t13_ö].[o09]";
                            parancs += " FROM a04t13_ö";
                            parancs += " WHERE (([a04t13_ö].[s_id]=3) and ([a04t13_ö].[int_id]=" + pintkod.ToString() + ") AND ([a04t13_ö].[l_id]=" + plapkod.ToString() + "))";
                            dt = db.ListaStrSql(parancs);
                            dt_tabla.Rows[17]["o01"] = dt.Rows[0]["o08"];
                            dt_tabla.Rows[17]["o08"] = dt.Rows[0]["o09"];
                            #endregion
                            break;

                        case "a04t29":
                            #region tb6-tailor made
                            // Same pattern with s_id 4, into row 17's o01 and o08.
                            parancs = "SELECT [a04t13_ö].[o08], [a04t13_ö].[o09]";
                            parancs += " FROM a04t13_ö";
                            parancs += " WHERE (([a04t13_ö].[s_id]=4) and ([a04t13_ö].[int_id]=" + pintkod.ToString() + ") AND ([a04t13_ö].[l_id]=" + plapkod.ToString() + "))";

                            dt = db.ListaStrSql(parancs);
                            dt_tabla.Rows[17]["o01"] = dt.Rows[0]["o08"];
                            dt_tabla.Rows[17]["o08"] = dt.Rows[0]["o09"];
                            #endregion
                            break;

                        case "a04t30":
                            #region tb6-tailor made
                            // Same pattern with s_id 5, into row 17's o01 and o02.
                            parancs = "SELECT [a04t13_ö].[o08], [a04t13_ö].[o09]";
                            parancs += " FROM a04t13_ö";
                            parancs += " WHERE (([a04t13_ö].[s_id]=5) and ([a04t13_ö].[int_id]=" + pintkod.ToString() + ") AND ([a04t13_ö].[l_id]=" + plapkod.ToString() + "))";

                            dt = db.ListaStrSql(parancs);
                            dt_tabla.Rows[17]["o01"] = dt.Rows[0]["o08"];
                            dt_tabla.Rows[17]["o02"] = dt.Rows[0]["o09"];
                            #endregion
                            break;

                        case "a04t31":
                            #region tb6 tailor made
                            // s_id 6 gives row 17's o01 and o03; a second read takes s_id 7's o08
                            // into o04.
                            parancs = "SELECT [a04t13_ö].[o08], [a04t13_ö].[o09]";
                            parancs += " FROM a04t13_ö";
                            parancs += " WHERE (([a04t13_ö].[s_id]=6) and ([a04t13_ö].[int_id]=" + pintkod.ToString() + ") AND ([a04t13_ö].[l_id]=" + plapkod.ToString() + "))";

                            dt = db.ListaStrSql(parancs);
                            dt_tabla.Rows[17]["o01"] = dt.Rows[0]["o08"];
                            dt_tabla.Rows[17]["o03"] = dt.Rows[0]["o09"];

                            parancs = "SELECT [a04t13_ö].[o08], [a04t13_ö].[o09]";
                            parancs += " FROM a04t13_ö";
                            parancs += " WHERE (([a04t13_ö].[s_id]=7) and ([a04t13_ö].[int_id]=" + pintkod.ToString() + ") AND ([a04t13_ö].[l_id]=" + plapkod.ToString() + "))";
                            dt = db.ListaStrSql(parancs);
                            dt_tabla.Rows[17]["o04"] = dt.Rows[0]["o08"];

                            #endregion
                            break;

                        case "a04t32":

                            #region tb6 tailor made
                            // Same pattern with s_id 8, into row 17's o01 and o02.
                            parancs = "SELECT [a04t13_ö].[o08], [a04t13_ö].[o09]";
                            parancs += " FROM a04t13_ö";
                            parancs += " WHERE (([a04t13_ö].[s_id]=8) and ([a04t13_ö].[int_id]=" + pintkod.ToString() + ") AND ([a04t13_ö].[l_id]=" + plapkod.ToString() + "))";

                            dt = db.ListaStrSql(parancs);
                            dt_tabla.Rows[17]["o01"] = dt.Rows[0]["o08"];
                            dt_tabla.Rows[17]["o02"] = dt.Rows[0]["o09"];
                            #endregion
                            break;

                        case "a04t33":
                            #region tb6 tailor made
                            // Same pattern with s_id 9, into row 17's o01 and o04.
                            parancs = "SELECT [a04t13_ö].[o08], [a04t13_ö].[o09]";
                            parancs += " FROM a04t13_ö";
                            parancs += " WHERE (([a04t13_ö].[s_id]=9) and ([a04t13_ö].[int_id]=" + pintkod.ToString() + ") AND ([a04t13_ö].[l_id]=" + plapkod.ToString() + "))";

                            dt = db.ListaStrSql(parancs);
                            dt_tabla.Rows[17]["o01"] = dt.Rows[0]["o08"];
                            dt_tabla.Rows[17]["o04"] = dt.Rows[0]["o09"];
                            #endregion
                            break;

                        case "a04t35":
                            #region tb6 tailor made
                            // Same pattern with s_id 10, into row 17's o01 and o04.
                            parancs = "SELECT [a04t13_ö].[o08], [a04t13_ö].[o09]";
                            parancs += " FROM a04t13_ö";
                            parancs += " WHERE (([a04t13_ö].[s_id]=10) and ([a04t13_ö].[int_id]=" + pintkod.ToString() + ") AND ([a04t13_ö].[l_id]=" + plapkod.ToString() + "))";

                            dt = db.ListaStrSql(parancs);
                            dt_tabla.Rows[17]["o01"] = dt.Rows[0]["o08"];
                            dt_tabla.Rows[17]["o04"] = dt.Rows[0]["o09"];
                            #endregion
                            break;

                        case "a04t37":
                            #region tb6.. kell a 61-es sor

                            //A forrás táblák sorai ide kerülnek
                            parancs = "SELECT o01, o04";
                            parancs += " FROM a04t14";
                            parancs += " WHERE (a04t14.int_id=" + pintkod.ToString() + ") AND (a04t14.l_id=" + plapkod.ToString() + ")";
                            parancs += " order by a04t14.s_id";

                            dt = db.ListaStrSql(parancs);
                            for (int i = 0; i <= 15; i++)
                            {
                                dt_tabla.Rows[i]["o01"] = dt.Rows[i]["o01"];
                                dt_tabla.Rows[i]["o02"] = dt.Rows[i]["o04"];
                            }


                            parancs = "SELECT o01, o08";
                            parancs += " FROM a04t28";
                            parancs += " WHERE (a04t28.int_id=" + pintkod.ToString() + ") AND (a04t28.l_id=" + plapkod.ToString() + ")";
                            parancs += " order by a04t28.s_id";

                            dt = db.ListaStrSql(parancs);
                            for (int i = 0; i <= 15; i++)
                            {
                                dt_tabla.Rows[i]["o03"] = dt.Rows[i]["o01"];
                                dt_tabla.Rows[i]["o04"] = dt.Rows[i]["o08"];
                            }


                            parancs = "SELECT o01, o08";
                            parancs += " FROM a04t29";
                            parancs += " WHERE (a04t29.int_id=" + pintkod.ToString() + ") AND (a04t29.l_id=" + plapkod.ToString() + ")";
                            parancs += " order by a04t29.s_id";

                            dt = db.ListaStrSql(parancs);
                            for (int i = 0; i <= 15; i++)
                            {
                                dt_tabla.Rows[i]["o05"] = dt.Rows[i]["o01"];
                                dt_tabla.Rows[i]["o06"] = dt.Rows[i]["o08"];
                            }


                            parancs = "SELECT o01, o02";
                            parancs += " FROM a04t32";
                            parancs += " WHERE (a04t32.int_id=" + pintkod.ToString() + ") AND (a04t32.l_id=" + plapkod.ToString() + ")";
                            parancs += " order by a04t32.s_id";

                            dt = db.ListaStrSql(parancs);
                            for (int i = 0; i <= 15; i++)
                            {
                                dt_tabla.Rows[i]["o07"] = dt.Rows[i]["o01"];
                                dt_tabla.Rows[i]["o08"] = dt.Rows[i]["o02"];
                            }


                            parancs = "SELECT o01, o04";
                            parancs += " FROM a04t33";
                            parancs += " WHERE (a04t33.int_id=" + pintkod.ToString() + ") AND (a04t33.l_id=" + plapkod.ToString() + ")";
                            parancs += " order by a04t33.s_id";

                            dt = db.ListaStrSql(parancs);
                            for (int i = 0; i <= 15; i++)
                            {
                                dt_tabla.Rows[i]["o09"] = dt.Rows[i]["o01"];
                                dt_tabla.Rows[i]["o10"] = dt.Rows[i]["o04"];
                            }


                            parancs = "SELECT o01, o04";
                            parancs += " FROM a04t35";
                            parancs += " WHERE (a04t35.int_id=" + pintkod.ToString() + ") AND (a04t35.l_id=" + plapkod.ToString() + ")";
                            parancs += " order by a04t35.s_id";

                            dt = db.ListaStrSql(parancs);
                            for (int i = 0; i <= 15; i++)
                            {
                                dt_tabla.Rows[i]["o11"] = dt.Rows[i]["o01"];
                                dt_tabla.Rows[i]["o12"] = dt.Rows[i]["o04"];
                            }


                            parancs = "SELECT o01, o02";
                            parancs += " FROM a04t30";

                            parancs += " WHERE (a04t30.int_id=" + pintkod.ToString() + ") AND (a04t30.l_id=" + plapkod.ToString() + ")";
                            parancs += " order by a04t30.s_id";

                            dt = db.ListaStrSql(parancs);
                            for (int i = 0; i <= 15; i++)
                            {
                                dt_tabla.Rows[i]["o13"] = dt.Rows[i]["o01"];
                                dt_tabla.Rows[i]["o14"] = dt.Rows[i]["o02"];
                            }


                            parancs = "SELECT o01, o03";
                            parancs += " FROM a04t31";
                            parancs += " WHERE (a04t31.int_id=" + pintkod.ToString() + ") AND (a04t31.l_id=" + plapkod.ToString() + ")";
                            parancs += " order by a04t31.s_id";

                            dt = db.ListaStrSql(parancs);
                            for (int i = 0; i <= 15; i++)
                            {
                                dt_tabla.Rows[i]["o15"] = dt.Rows[i]["o01"];
                                dt_tabla.Rows[i]["o16"] = dt.Rows[i]["o03"];
                            }
                            #endregion
                            break;
                    }

                    // One save for every case; for the a04t01_ö and a04t02_ö cases it stores the
                    // pair sums written after their mid-case saves, and for the base list the rows
                    // and totals from AlapOsszesitoTabla.
                    db.AdatMentes(alapParancs, dt_tabla);
                
        }
        #endregion
       
        //'Összesítő mező módosítása - Gumisorok
        public void OsszesitesekFixGumisorok(int int_id,int l_id, string tablaNev)
        {
            // Rebuilds the total rows of a03t17, a03t19, a03t20, a04t03 and a04t10 for one sheet
            // with direct UPDATEs: s_id 1 gets column sums of the detail rows, and in the a03
            // tables s_id 2 gets weighted averages. Other table names do nothing. Errors are
            // shown, not thrown, and the culture is restored in finally.
            try
            {
                // The dot separator makes the doubles concatenated into the UPDATE text below read
                // as SQL numbers, e.g. 3.5 instead of 3,5.
                tizesHataroloBeallit(false);

                // Uses its own DB object rather than the worker's connection.
                zalrerix.Komponensek.DB db = new zalrerix.Komponensek.DB();
            string parancs = "";

            switch (tablaNev)
            {
              case "a03t17" :
                {
                    // Detail rows are those with s_id above 2; s_id 1 and 2 are the total rows
                    // written below.
                    parancs = "SELECT Sum (o03), Sum (o04), Sum (o05)" +
                              "FROM a03t17 " +
                              "WHERE l_id=" + l_id.ToString() + " AND s_id>2 AND int_id=" + int_id.ToString();
                    DataTable dt = db.ListaStrSql(parancs);
                    // Sums are read by column position 0 to 2, so o03 to o05 of s_id 1 get the
                    // detail totals in that order.
                    parancs = "Update a03t17 Set o03=" + Altalanos.Konv_double(dt.Rows[0][0].ToString()) + ""
                           + ", o04=" + Altalanos.Konv_double(dt.Rows[0][1].ToString()) + ""
                           + ", o05=" + Altalanos.Konv_double(dt.Rows[0][2].ToString()) + ""
                           + " Where int_id=" + int_id.ToString() + " AND l_id=" + l_id.ToString() + " And s_id=1";
                    db.FuttatStrSql(parancs);
                    double szamlalo = 0;
                    double nevezo = 0; 
                    // o06 of s_id 2 becomes the o03-weighted mean of o06: e.g. details (o03 10,
                    // o06 2) and (o03 30, o06 4) give (20 + 120) / 40 = 3.5. When the o03 total is
                    // not positive, 0 is written.
                    parancs = "SELECT Sum(o03*o06) as s3xs6, sum (o03) as s3 " +
                              "FROM a03t17 " +
                              "Where l_id=" + l_id.ToString() + " AND s_id>2 AND int_id=" + int_id.ToString();
                    DataTable dt_2 = db.ListaStrSql(parancs);
                    if (Altalanos.Konv_int(dt_2.Rows[0]["s3"])>0)
                    {
                        szamlalo = Altalanos.Konv_double(dt_2.Rows[0]["s3xs6"]);
                        nevezo = Altalanos.Konv_double(dt_2.Rows[0]["s3"]);
                        szamlalo = szamlalo / nevezo;
                    }
                    parancs = "Update a03t17 Set o06=" + szamlalo.ToString() + ""
                           + " Where int_id=" + int_id.ToString() + " AND l_id=" + l_id.ToString() + " And s_id=2";
                    db.FuttatStrSql(parancs);

                    break; 
                }

              case "a03t19" :
                {
                    // Sums o03 to o07 and o09 to o11; o08 is not summed and gets a weighted
                    // average below, so the column positions 0 to 7 map to that order.
                    parancs = "SELECT Sum (o03), Sum (o04), Sum (o05),Sum (o06),Sum (o07),Sum (o09),Sum (o10),Sum (o11)" +
                                " FROM a03t19 " +
                                "WHERE l_id=" + l_id.ToString() + " AND s_id>2 AND int_id=" + int_id.ToString();
                    DataTable dt = db.ListaStrSql(parancs);
                    parancs = "Update a03t19" +
                        " Set o03=" + Altalanos.Konv_double(dt.Rows[0][0].ToString()) + ""
                        + ", o04=" + Altalanos.Konv_double(dt.Rows[0][1].ToString()) + ""
                        + ", o05=" + Altalanos.Konv_double(dt.Rows[0][2].ToString()) + ""
                        + ", o06=" + Altalanos.Konv_double(dt.Rows[0][3].ToString()) + ""
                        + ", o07=" + Altalanos.Konv_double(dt.Rows[0][4].ToString()) + ""
                        + ", o09=" + Altalanos.Konv_double(dt.Rows[0][5].ToString()) + ""
                        + ", o10=" + Altalanos.Konv_double(dt.Rows[0][6].ToString()) + ""
                        + ", o11=" + Altalanos.Konv_double(dt.Rows[0][7].ToString()) + ""
                        + " Where int_id=" + int_id.ToString()
                        + " AND l_id=" + l_id.ToString() + " And s_id=1";

                    db.FuttatStrSql(parancs);

                    // o08 becomes the o05-weighted mean of o08 and o12 the o09-weighted mean of
                    // o12; e.g. o05 values 2 and 6 with o08 values 1 and 3 give (2 + 18) / 8 =
                    // 2.5. Each is 0 when its weight total is not positive.
                    parancs = "Select Sum(o05*o08) as s5xs8,Sum(o05) as s5,Sum(o09*o12) as s9xs12,Sum(o09) as s9 " +
                                 "FROM a03t19 " +
                                 "Where l_id=" + l_id.ToString() + " AND s_id>2 AND int_id=" + int_id.ToString();
                    DataTable dt_2 = db.ListaStrSql(parancs);

                    double s5xs8=0;
                    double s9xs12 = 0;

                    if (Altalanos.Konv_int(dt_2.Rows[0]["s5"])>0)
                    {
                        s5xs8 = Altalanos.Konv_double(dt_2.Rows[0]["s5xs8"]) / Altalanos.Konv_double(dt_2.Rows[0]["s5"]);
                    }
                    if (Altalanos.Konv_int(dt_2.Rows[0]["s9"])>0)
                    {
                        s9xs12 = Altalanos.Konv_double(dt_2.Rows[0]["s9xs12"]) / Altalanos.Konv_double(dt_2.Rows[0]["s9"]);
                    }

                    parancs = "Update a03t19"
                        + " Set o08=" + s5xs8.ToString()
                        + ", o12=" + s9xs12.ToString()
                        + " Where int_id=" + int_id.ToString()
                        + " AND l_id=" + l_id.ToString() + " And s_id=2";

                    db.FuttatStrSql(parancs);
                    break;
                }
              case "a03t20":
                {
                    // Same calculation as the a03t17 case, on a03t20: totals into s_id 1 and the
                    // o03-weighted mean of o06 into s_id 2.
                    parancs = "SELECT Sum (o03), Sum (o04), Sum (o05)" +
                                "FROM a03t20 " +
                                "WHERE l_id=" + l_id.ToString() + " AND s_id>2 AND int_id=" + int_id.ToString();
                    DataTable dt= db.ListaStrSql(parancs);
                    db.FuttatStrSql("Update a03t20 Set o03=" + Altalanos.Konv_double(dt.Rows[0][0].ToString()) + ""
                        + ", o04=" + Altalanos.Konv_double(dt.Rows[0][1].ToString()) + ""
                        + ", o05=" + Altalanos.Konv_double(dt.Rows[0][2].ToString()) + ""
                        + " Where int_id=" + int_id.ToString()
                        + " AND l_id=" + l_id.ToString() + " And s_id=1");

                    double s3xs6 = 0;
                    
                    parancs = "SELECT Sum(o03*o06) as s3xs6, sum (o03) as s3 " +
                              "FROM a03t20 " +
                              "Where l_id=" + l_id.ToString() + " AND s_id>2 AND int_id=" + int_id.ToString();
                    DataTable dt_2 = db.ListaStrSql(parancs);

                    if (Altalanos.Konv_int(dt_2.Rows[0]["s3"])>0)
                    {
                        s3xs6 = Altalanos.Konv_double(dt_2.Rows[0]["s3xs6"]) / Altalanos.Konv_double(dt_2.Rows[0]["s3"]);
                    }

                    db.FuttatStrSql("Update a03t20 Set o06=" + s3xs6.ToString() +
                                    " Where int_id=" + int_id.ToString() +
                                    " AND l_id=" + l_id.ToString() + 
                                    " And s_id=2");
                    break;
                }
              // Three sums over detail rows with s_id above 5: all of them into s_id 1, o01 false
              // into s_id 2 and o01 true into s_id 3.
              case "a04t03":
                {
                        //FTE
                    parancs = "SELECT Sum (o03), Sum (o04), Sum (o05),Sum (o06),Sum (o07),"
                              + "Sum (o08),Sum (o09),Sum (o10),Sum (o11),Sum (o12),Sum (o13),Sum (o14),Sum (o15),Sum (o16),Sum (o17),Sum (o18),Sum (o19),Sum (o20),Sum (o21)"
                              + " FROM a04t03 WHERE l_id=" + l_id.ToString() + " AND int_id=" + int_id.ToString() + "AND s_id>5"; 
                    DataTable dt = db.ListaStrSql(parancs);
                        // Nappali és összesen (OFT)
                    parancs = "SELECT Sum (o03), Sum (o04), Sum (o05),Sum (o06),Sum (o09),Sum (o10),Sum (o11),Sum (o12),Sum (o13),Sum (o14),Sum (o15),Sum (o16),Sum (o17),Sum (o18),Sum (o19),Sum (o20),Sum (o21)"
                              + " FROM a04t03 WHERE l_id=" + l_id.ToString() + " AND int_id=" + int_id.ToString() + "AND s_id>5 AND o01=false";
                    // This SELECT skips o07 and o08, so its indexes 0 to 3 are o03 to o06 and 4 to
                    // 16 are o09 to o21; the s_id 2 UPDATE follows that shifted mapping.
                    DataTable dt_2 = db.ListaStrSql(parancs);
                        //  Távoltai és részidős képzés, összesen
                    parancs = "SELECT Sum (o03), Sum (o04), Sum (o05),Sum (o06),Sum (o07),Sum (o08),Sum (o09),Sum (o10),Sum (o11),Sum (o12),Sum (o13),Sum (o14),Sum (o15),Sum (o16),Sum (o17),Sum (o18),Sum (o19),Sum (o20),Sum (o21)"
                              + " FROM a04t03 WHERE l_id=" + l_id.ToString() + " AND int_id=" + int_id.ToString() + "AND s_id>5 AND o01=true";
                    DataTable dt_3 = db.ListaStrSql(parancs);
                        
                    // Values pass through Altalanos.Konv_int_ToString before going into the SQL
                    // text.
                    parancs = "Update a04t03"
                              + " Set o03=" + Altalanos.Konv_int_ToString(dt.Rows[0][0])
                              + ", o04=" + Altalanos.Konv_int_ToString(dt.Rows[0][1])
                              + ", o05=" + Altalanos.Konv_int_ToString(dt.Rows[0][2])
                              + ", o06=" + Altalanos.Konv_int_ToString(dt.Rows[0][3])
                              + ", o07=" + Altalanos.Konv_int_ToString(dt.Rows[0][4])
                              + ", o08=" + Altalanos.Konv_int_ToString(dt.Rows[0][5])
                              + ", o09=" + Altalanos.Konv_int_ToString(dt.Rows[0][6])
                              + ", o10=" + Altalanos.Konv_int_ToString(dt.Rows[0][7])
                              + ", o11=" + Altalanos.Konv_int_ToString(dt.Rows[0][8])
                              + ", o12=" + Altalanos.Konv_int_ToString(dt.Rows[0][9])
                              + ", o13=" + Altalanos.Konv_int_ToString(dt.Rows[0][10])
                              + ", o14=" + Altalanos.Konv_int_ToString(dt.Rows[0][11])
                              + ", o15=" + Altalanos.Konv_int_ToString(dt.Rows[0][12])
                              + ", o16=" + Altalanos.Konv_int_ToString(dt.Rows[0][13])
                              + ", o17=" + Altalanos.Konv_int_ToString(dt.Rows[0][14])
                              + ", o18=" + Altalanos.Konv_int_ToString(dt.Rows[0][15])
                              + ", o19=" + Altalanos.Konv_int_ToString(dt.Rows[0][16])
                              + ", o20=" + Altalanos.Konv_int_ToString(dt.Rows[0][17])
                              + ", o21=" + Altalanos.Konv_int_ToString(dt.Rows[0][18])
                              + " Where int_id=" + int_id.ToString()
                              + " AND l_id=" + l_id.ToString() + " And s_id=1";
                    db.FuttatStrSql(parancs);

                        //Odafigyelés arra, hogy itt rosszul van összenevezve az adat
                    parancs = "Update a04t03"
                              + " Set o03=" + Altalanos.Konv_int_ToString(dt_2.Rows[0][0])
                              + ", o04=" + Altalanos.Konv_int_ToString(dt_2.Rows[0][1])
                              + ", o05=" + Altalanos.Konv_int_ToString(dt_2.Rows[0][2])
                              + ", o06=" + Altalanos.Konv_int_ToString(dt_2.Rows[0][3])
                              + ", o09=" + Altalanos.Konv_int_ToString(dt_2.Rows[0][4])
                              + ", o10=" + Altalanos.Konv_int_ToString(dt_2.Rows[0][5])
                              + ", o11=" + Altalanos.Konv_int_ToString(dt_2.Rows[0][6])
                              + ", o12=" + Altalanos.Konv_int_ToString(dt_2.Rows[0][7])
                              + ", o13=" + Altalanos.Konv_int_ToString(dt_2.Rows[0][8])
                              + ", o14=" + Altalanos.Konv_int_ToString(dt_2.Rows[0][9])
                              + ", o15=" + Altalanos.Konv_int_ToString(dt_2.Rows[0][10])
                              + ", o16=" + Altalanos.Konv_int_ToString(dt_2.Rows[0][11])
                              + ", o17=" + Altalanos.Konv_int_ToString(dt_2.Rows[0][12])
                              + ", o18=" + Altalanos.Konv_int_ToString(dt_2.Rows[0][13])
                              + ", o19=" + Altalanos.Konv_int_ToString(dt_2.Rows[0][14])
                              + ", o20=" + Altalanos.Konv_int_ToString(dt_2.Rows[0][15])
                              + ", o21=" + Altalanos.Konv_int_ToString(dt_2.Rows[0][16])
                              + " Where int_id=" + int_id.ToString()
                              + " AND l_id=" + l_id.ToString() + " And s_id=2";
                    db.FuttatStrSql(parancs);

                        //Odafigyelés arra, hogy itt rosszul van összenevezve az adat
                    parancs = "Update a04t03"
                              + " Set o03=" + Altalanos.Konv_int_ToString(dt_3.Rows[0][0])
                              + ", o04=" + Altalanos.Konv_int_ToString(dt_3.Rows[0][1])
                              + ", o05=" + Altalanos.Konv_int_ToString(dt_3.Rows[0][2])
                              + ", o06=" + Altalanos.Konv_int_ToString(dt_3.Rows[0][3])
                              + ", o07=" + Altalanos.Konv_int_ToString(dt_3.Rows[0][4])
                              + ", o08=" + Altalanos.Konv_int_ToString(dt_3.Rows[0][5])
                              + ", o09=" + Altalanos.Konv_int_ToString(dt_3.Rows[0][6])
                              + ", o10=" + Altalanos.Konv_int_ToString(dt_3.Rows[0][7])
                              + ", o11=" + Altalanos.Konv_int_ToString(dt_3.Rows[0][8])
                              + ", o12=" + Altalanos.Konv_int_ToString(dt_3.Rows[0][9])
                              + ", o13=" + Altalanos.Konv_int_ToString(dt_3.Rows[0][10])
                              + ", o14=" + Altalanos.Konv_int_ToString(dt_3.Rows[0][11])
                              + ", o15=" + Altalanos.Konv_int_ToString(dt_3.Rows[0][12])
                              + ", o16=" + Altalanos.Konv_int_ToString(dt_3.Rows[0][13])
                              + ", o17=" + Altalanos.Konv_int_ToString(dt_3.Rows[0][14])
                              + ", o18=" + Altalanos.Konv_int_ToString(dt_3.Rows[0][15])
                              + ", o19=" + Altalanos.Konv_int_ToString(dt_3.Rows[0][16])
                              + ", o20=" + Altalanos.Konv_int_ToString(dt_3.Rows[0][17])
                              + ", o21=" + Altalanos.Konv_int_ToString(dt_3.Rows[0][18])
                              + " Where int_id=" + int_id.ToString()
                              + " AND l_id=" + l_id.ToString() + " And s_id=3";
                    
                    db.FuttatStrSql(parancs);
                    break;
                  }
              case "a04t10":
                  {
                      // Sums o02 to o05 over rows with s_id above 1 into s_id 1.
                      parancs = "SELECT Sum (o02),Sum (o03), Sum (o04), Sum (o05)" +
                                  " FROM a04t10 " +
                                  "WHERE l_id=" + l_id.ToString() + " AND s_id>1 AND int_id=" + int_id.ToString();
                      DataTable dt = db.ListaStrSql(parancs);
                      db.FuttatStrSql("Update a04t10"
                          + " Set o02=" + Altalanos.Konv_double(dt.Rows[0][0].ToString())
                          + ", o03=" + Altalanos.Konv_double(dt.Rows[0][1].ToString())
                          + ", o04=" + Altalanos.Konv_double(dt.Rows[0][2].ToString())
                          + ", o05=" + Altalanos.Konv_double(dt.Rows[0][3].ToString())
                          + " Where int_id=" + int_id.ToString()
                          + " AND l_id=" + l_id.ToString() + " And s_id=1");
                      break;
                  }
            } 
        
        }
        catch (Exception hiba)
            {
                // Only the message is shown; the caller gets no exception.
                Uzen.Hiba(hiba.Message);
            }
        finally 
        {
            // Restores the culture on success and failure alike.
            tizesHataroloBeallit(true);
        }
    }

    /// <summary>
    /// Table-specific step run before the generic formulas: for a04t12, in any letter case, row 4's
    /// o02 to o09 become a04t03's s_id 1 values o03 to o10 minus row 2's o02 to o09. E.g. an a04t03
    /// o03 of 40 and a row 2 o02 of 15 give 25. Other tables, and a04t12 without an a04t03 row, are
    /// left unchanged.
    /// </summary>
    private static void UrlapCalcMezokSpec(int intkod, int lapkod, string tablaNev, ref DataTable adatTabla)
    {
        zalrerix.Komponensek.DB db = new zalrerix.Komponensek.DB();
        string parancs;
        DataTable dt;
        switch (tablaNev.ToLower())
        {
            case "a04t12":
                {
                    parancs = "SELECT a04t03.o03 as o03,a04t03.o04 as o04,a04t03.o05 as o05,a04t03.o06 as o06,a04t03.o07 as o07,a04t03.o08 as o08,a04t03.o09 as o09,a04t03.o10 as o10";
                    parancs += " FROM a04t03";
                    parancs += " WHERE ((a04t03.s_id=1) and ([a04t03].[int_id]=" + intkod.ToString() + ") AND ([a04t03].[l_id]=" + lapkod.ToString() + "))";
                    dt = db.ListaStrSql(parancs);

                    if (dt.Rows.Count > 0)
                    {
                        adatTabla.Rows[4]["o02"] = Altalanos.Konv_int(dt.Rows[0]["o03"]) - Altalanos.Konv_int(adatTabla.Rows[2]["o02"]);
                        adatTabla.Rows[4]["o03"] = Altalanos.Konv_int(dt.Rows[0]["o04"]) - Altalanos.Konv_int(adatTabla.Rows[2]["o03"]);
                        adatTabla.Rows[4]["o04"] = Altalanos.Konv_int(dt.Rows[0]["o05"]) - Altalanos.Konv_int(adatTabla.Rows[2]["o04"]);
                        adatTabla.Rows[4]["o05"] = Altalanos.Konv_int(dt.Rows[0]["o06"]) - Altalanos.Konv_int(adatTabla.Rows[2]["o05"]);
                        adatTabla.Rows[4]["o06"] = Altalanos.Konv_int(dt.Rows[0]["o07"]) - Altalanos.Konv_int(adatTabla.Rows[2]["o06"]);
                        adatTabla.Rows[4]["o07"] = Altalanos.Konv_int(dt.Rows[0]["o08"]) - Altalanos.Konv_int(adatTabla.Rows[2]["o07"]);
                        adatTabla.Rows[4]["o08"] = Altalanos.Konv_int(dt.Rows[0]["o09"]) - Altalanos.Konv_int(adatTabla.Rows[2]["o08"]);
                        adatTabla.Rows[4]["o09"] = Altalanos.Konv_int(dt.Rows[0]["o10"]) - Altalanos.Konv_int(adatTabla.Rows[2]["o09"]);
                    }
                    break;
                }
            default:
                break;
        } 
    }

    /// <summary>
    /// Evaluates the def_CalcMezok formulas of a table on pdt_Adat in MezoSorrend, Mezo order and
    /// returns the same table object changed in place. Formulas run one after another, so a later
    /// one can use a cell an earlier one wrote. With oszlopCalc false, formulas flagged OszlopCalc
    /// are skipped. On an error the message is shown and the partly updated table is still
    /// returned.
    /// </summary>
    public static DataTable UrlapCalcMezok(int intkod, int lapkod, string tablaNev, DataTable pdt_Adat, bool oszlopCalc)
    {
        zalrerix.Komponensek.DB db = new zalrerix.Komponensek.DB();
        DataTable dt_Adat = pdt_Adat;
        string oszlopCalcErtek = "";
        // The special step runs first, so formulas can build on its values.
        UrlapCalcMezokSpec(intkod,lapkod,tablaNev, ref dt_Adat);
        if (!oszlopCalc)
        {
            oszlopCalcErtek = " AND OszlopCalc=false ";
        }

        try
        {
        // Quotes in the table name are doubled, e.g. a'b becomes 'a''b'.
        string parancs = "SELECT Mezo, Keplet, OszlopCalc FROM def_CalcMezok WHERE TablaNev='" + tablaNev.Replace("'", "''") + "'" + oszlopCalcErtek + " ORDER BY MezoSorrend,Mezo";
        DataTable dt = db.ListaStrSql(parancs);
        double EredEr = 0;
        double SegEr = 0;
        foreach (DataRow dr in dt.Rows)
        {
            EredEr = 0;
            // Keplet is a comma-separated list of terms evaluated left to right from 0 with no
            // precedence; e.g. terms adding 10 and 5 then dividing by 3 give (0 + 10 + 5) / 3 = 5.
            string[] sz_tomb = dr["Keplet"].ToString().Split(",".ToCharArray());
            string Mezo = dr["Mezo"].ToString();
            for (int i = 0; i < sz_tomb.Length; i++)
            {
                SegEr = 0;
                // In each term, characters 2-3 give a 1-based row number and characters 4-6 a
                // column name, so row n is index n-1 of the table; character 1 is not read.
                int ssz1 = Altalanos.Konv_int(sz_tomb[i].Substring(2, 2));
                string ossz = sz_tomb[i].Substring(4, 3);

                // An empty cell counts as 0.
                if (dt_Adat.Rows[ssz1 - 1][ossz].Equals(System.DBNull.Value))
                    SegEr = 0;
                else
                    SegEr = Convert.ToDouble(dt_Adat.Rows[ssz1 - 1][ossz]);
                // Character 0 picks the operation; any character other than +, - or / leaves the
                // running value unchanged.
                switch (sz_tomb[i].Substring(0, 1))
                {
                    case "+":
                        EredEr = EredEr + SegEr;
                        break;
                    case "-":
                        EredEr = EredEr - SegEr;
                        break;
                    case "/":
                        // Dividing by 0 sets the whole running result to 0 rather than failing.
                        if (SegEr == 0)
                            EredEr = 0;
                        else
                            EredEr = EredEr / SegEr;
                        break;
                }

            }

            // Mezo gives the target cell: characters 1-2 the 1-based row and characters 3-5 the
            // column; the result is stored as a double.
            int sor = Altalanos.Konv_int(Mezo.Substring(1, 2));
            string oszlop = Mezo.Substring(3, 3);
            dt_Adat.Rows[sor - 1][oszlop] = EredEr;
        }
        }
        catch (Exception hiba)
        {
            // Shows the error; cells written by formulas before the failing one keep their new
            // values.
            Uzen.Hiba(hiba.Message);
        }
        // Returns pdt_Adat itself, changed in place.
        return dt_Adat; 
  }
    #endregion
  }
}
