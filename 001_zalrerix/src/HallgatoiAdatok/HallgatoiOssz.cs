/*
 * Refills the report tables a04t01, a04t02, a04t03 and a04t10, or a04t13 alone, from the matching
 * ne_Hallgatoi_ source tables, one table at a time. Each fill method first calls TablaUrit to
 * delete the non-fixed rows, then reads the source rows and inserts them with SQL built by string
 * concatenation. For each insert it asks UjSorID for the next s_id within the row's l_id. The
 * order matters: UjSorID counts up from the highest s_id left after clearing, so numbering starts
 * just past the fixed rows. The fields lapkod and intkod are shared by every method: a positive
 * lapkod limits the work to one l_id, and intkod is written into int_id.
 */
using System;
using System.Data;
using System.Windows.Forms;
using zalrerix.Komponensek;
using zalrerix.Tablak;
using CrystalDecisions.Shared;

namespace zalrerix.HallgatoiAdatok
{
  public partial class HallgatoiOssz
  {
    /// <summary>
    /// Runs the fill methods for one branch: a04t01, a04t02, a04t03 and a04t10 when szakOsszesites
    /// is true, otherwise a04t13 only. The same DB instance is passed to every method, and a new
    /// one is created here only when the caller passes null.
    /// </summary>
    private void HallgOsszesitesGumiSzamitasok(bool reszFolyamat, DB db)
    {
      if (db == null) db = new DB();

      //OSSZESITES GUMITABLAK TOLTESE
      if (szakOsszesites)
      {
        // An empty tablaNev runs every table in the branch. A non-empty value runs only the table
        // with exactly that name, and an unknown name runs nothing.
        if (tablaNev == string.Empty || tablaNev == "a04t01")
        {
          // FolyParam.TablaNev and LapSorszam are set before each fill. While the fill method
          // runs, it overwrites the table name with a "name (n/total)" counter string.
          FolyParam.TablaNev = "a04t01";
          FolyParam.LapSorszam = "-";
          Feltolt_a04t01(db);
        }
        if (tablaNev == string.Empty || tablaNev == "a04t02")
        {
          FolyParam.TablaNev = "a04t02";
          FolyParam.LapSorszam = "-";
          Feltolt_a04t02(db);
        }
        if (tablaNev == string.Empty || tablaNev == "a04t03")
        {
          FolyParam.TablaNev = "a04t03";
          FolyParam.LapSorszam = "-";
          Feltolt_a04t03(db);
        }

        if (tablaNev == string.Empty || tablaNev == "a04t10")
        {
          FolyParam.TablaNev = "a04t10";
          FolyParam.LapSorszam = "-";
          Feltolt_a04t10(db);
        }
      }
      else
      {
        // The a04t13 fill is reached only when szakOsszesites is false, so it never runs together
        // with the a04t01 group.
        if (tablaNev == string.Empty || tablaNev == "a04t13")
        {
          FolyParam.TablaNev = "a04t13";
          FolyParam.LapSorszam = "-";
          Feltolt_a04t13(db);
        }
      }

      // Calls MuveletVege with null arguments to tell the caller that all tables are finished.
      if (!reszFolyamat)
        MuveletVege(null, null);
    }

    /// <summary>
    /// Returns the next free s_id within one l_id of the given table. It returns 1 when that l_id
    /// has no rows yet, because ISNULL turns the empty MAX into 0. It returns -1 if the query
    /// throws, after the error message is shown.
    /// </summary>
    private int UjSorID(string tabla, DB db, int lapID)
    {
      if (db == null) db = new DB();

      int res = -1;
      try
      {
        // Example: if l_id 5 already holds s_id 1 to 4, MAX is 4 and the result is 5. The value is
        // read again before every insert, so consecutive inserts get consecutive numbers.
        string sql = "SELECT IIF(ISNULL(MAX(s_id)),0,MAX(s_id))+1 " +
          "FROM " + tabla + " Where l_id=" + lapID.ToString();
        res = (int)db.SkalarErtekStrSQL(sql);
      }
      catch (Exception ex)
      {
        Uzen.Hiba(ex.Message);
      }
      return res;
    }

    /// <summary>
    /// Deletes the rows above the fixed-row limit for every l_id listed in
    /// ne_Hallgatoi_FrissithetoLapok, or only for lapkod when it is positive. It returns false when
    /// all deletes ran and true when an exception was caught. The fill methods insert only when it
    /// returns false.
    /// </summary>
    private bool TablaUrit(string tablaNev, DB db)
    {
      if (db == null) db = new DB();

      DataTable dt;
      int fixsor = 0;
      bool ures = true;
      string WherePont = "";
      if (lapkod > 0)
        WherePont = " WHERE l_id=" + lapkod.ToString();
      try
      {
        dt = db.ListaStrSql("SELECT l_id FROM ne_Hallgatoi_FrissithetoLapok " +
          WherePont + " ORDER BY l_id;");
        // FixSor in def_Tablak gives how many leading rows of the table must be kept. The value
        // goes through Altalanos.Konv_int before it is used in the delete condition.
        fixsor = Altalanos.Konv_int(
          db.SkalarErtekStrSQL("SELECT FixSor FROM def_Tablak WHERE tablaNev='" +
          tablaNev + "'"));
        foreach (DataRow dr in dt.Rows)
        {
          // Example: with FixSor 3 and rows s_id 1 to 10 under one l_id, rows 4 to 10 are deleted
          // and rows 1 to 3 remain. UjSorID then continues from 4.
          db.FuttatStrSql("DELETE FROM " + tablaNev + " WHERE l_id=" + dr["l_id"] +
            " AND s_id>" + fixsor);
        }
        // This line is reached only when every delete has run without throwing. An exception skips
        // it and the method returns true.
        ures = false;
      }
      catch (Exception ex)
      {
        Uzen.Hiba(ex.Message);
      }
      return ures;
    }

    /// <summary>
    /// Inserts one row per source row for the first szak. When a second szak code is present, it
    /// adds a second row right after it, and both rows carry the first row's s_id in sorparid so
    /// the pair stays linked.
    /// </summary>
    private void Feltolt_a04t01(DB db)
    {
      if (db == null) db = new DB();

      DataTable dt;
      String sqlstr;
      int tag = 0;
      int fix, gum;
      string WherePont = "";
      if (lapkod > 0)
        WherePont = " WHERE l_id=" + lapkod.ToString();
      if (!TablaUrit("a04t01", db))
      {
        dt = db.ListaStrSql("SELECT * FROM ne_Hallgatoi_a04t01" + WherePont);
        /// Az összegző gumitábla feltöltése
        foreach (DataRow dr in dt.Rows)
        {
          tag++;
          // gum keeps the first row's s_id for the whole loop pass. fix is reassigned later for
          // the second row.
          fix = gum = UjSorID("a04t01", db, (int)dr["l_id"]);
          // tag is the running position in the source rows, for example "a04t01 (3/12)" for the
          // third of twelve.
          folyParam.TablaNev = "a04t01 (" + tag.ToString() + "/" + dt.Rows.Count.ToString() + ")";
          sqlstr = "INSERT INTO a04t01 (int_id,l_id,s_id,o01,o02,o03,o04,o05,o06,o07,o08,o09,o10,o11,";
          sqlstr += "o12,o13,o14,o15,o16,o17,o18,o19,o20,o21,o22,o23,o24,o25,sorparid) VALUES (";
          sqlstr += intkod.ToString() + ",";
          sqlstr += dr["l_id"] + ",";
          sqlstr += fix.ToString() + ",";
          sqlstr += dr["ElsoBeirEv"] + ",";
          // o02 tells which szak the row comes from: 1 for the first, 2 for the second.
          sqlstr += "1,"; // 4 csillagos összesített sor
          sqlstr += dr["Szak_KepzesTipus"] + ","; // 6
          sqlstr += dr["szak1_ProgramTipus"] + ",";
          sqlstr += dr["szak1_SzakKod"] + ",";
          // TanarSzak is the only value wrapped in quotes as text. Every other field is
          // concatenated into the SQL as it is.
          sqlstr += "'" + dr["szak1_TanarSzak"] + "',";
          sqlstr += dr["szakok_1_KepzesSzint"] + ",";
          sqlstr += dr["szak1_KepzesNyelv"] + ",";
          sqlstr += dr["szak1_evfolyam1"] + ",";
          sqlstr += dr["szak1_evfolyam2"] + ",";
          sqlstr += dr["szak1_evfolyam3"] + ",";
          sqlstr += dr["szak1_evfolyam4"] + ",";
          sqlstr += dr["szak1_evfolyam5"] + ",";
          sqlstr += dr["szak1_evfolyam6"] + ",";
          sqlstr += dr["szak1_evfolyamossz"] + ",";
          sqlstr += dr["szak1_ujbelepo"] + ",";
          sqlstr += dr["szak1_visszalepo"] + ",";
          sqlstr += dr["szak1_folytato"] + ",";
          sqlstr += dr["no"] + ",";
          sqlstr += dr["szak1_utolsoeves"] + ",";
          sqlstr += dr["elsodiploma"] + ",";
          sqlstr += dr["szak1_allamilagtamogatott"] + ",";
          sqlstr += dr["kulfoldiOsszesen"] + ",";
          sqlstr += dr["kulfoldiAllando"] + ",";
          sqlstr += dr["szak1_elsoEvfAllamilagFin"] + ",";
          sqlstr += gum.ToString() + ")";
          db.FuttatStrSql(sqlstr);

          // The second row is written only when szak2_SzakKod converts to a number greater than 0.
          // An empty or zero code gives just one row.
          if (Altalanos.Konv_int(dr["szak2_SzakKod"]) > 0)
          {
            // This is called after the first insert, so it returns the next number. Example: the
            // first row gets s_id 7, this row gets 8, and both store sorparid 7.
            fix = UjSorID("a04t01", db, (int)dr["l_id"]);
            sqlstr = "INSERT INTO a04t01 (int_id,l_id,s_id,o01,o02,o03,o04,o05,o06,o07,o08,o09,o10,o11,";
            sqlstr += "o12,o13,o14,o15,o16,o17,o18,o19,o20,o21,o22,o23,o24,o25,sorparid) VALUES (";
            sqlstr += intkod.ToString() + ",";
            sqlstr += dr["l_id"] + ",";
            sqlstr += fix.ToString() + ",";
            sqlstr += dr["ElsoBeirEv"] + ",";
            sqlstr += "2,"; // 4 csillagos összesített sor
            sqlstr += dr["Szak_KepzesTipus"] + ","; // 6
            sqlstr += dr["szak2_ProgramTipus"] + ",";
            sqlstr += dr["szak2_SzakKod"] + ",";
            sqlstr += "'" + dr["szak2_TanarSzak"] + "',";
            sqlstr += dr["szakok_2_KepzesSzint"] + ",";
            sqlstr += dr["szak2_KepzesNyelv"] + ",";
            sqlstr += dr["szak2_evfolyam1"] + ",";
            sqlstr += dr["szak2_evfolyam2"] + ",";
            sqlstr += dr["szak2_evfolyam3"] + ",";
            sqlstr += dr["szak2_evfolyam4"] + ",";
            sqlstr += dr["szak2_evfolyam5"] + ",";
            sqlstr += dr["szak2_evfolyam6"] + ",";
            sqlstr += dr["szak2_evfolyamossz"] + ",";
            sqlstr += dr["szak2_ujbelepo"] + ",";
            sqlstr += dr["szak2_visszalepo"] + ",";
            sqlstr += dr["szak2_folytato"] + ",";
            sqlstr += dr["no"] + ",";
            sqlstr += dr["szak2_utolsoeves"] + ",";
            sqlstr += dr["elsodiploma"] + ",";
            sqlstr += dr["szak2_allamilagtamogatott"] + ",";
            sqlstr += dr["kulfoldiOsszesen"] + ",";
            sqlstr += dr["kulfoldiAllando"] + ",";
            sqlstr += dr["szak2_elsoEvfAllamilagFin"] + ",";
            sqlstr += gum.ToString() + ")";
            db.FuttatStrSql(sqlstr);
          }
        }
      }
    }

    /// <summary>
    /// Copies each source row into one a04t02 row. There is no second row and no sorparid column.
    /// </summary>
    private void Feltolt_a04t02(DB db)
    {
      if (db == null) db = new DB();

      DataTable dt;
      String sqlstr;
      int fix = 0;
      string WherePont = "";
      if (lapkod > 0)
        WherePont = " WHERE l_id=" + lapkod.ToString();
      if (!TablaUrit("a04t02", db))
      {
        dt = db.ListaStrSql("SELECT * FROM ne_Hallgatoi_a04t02" + WherePont);
        foreach (DataRow dr in dt.Rows)
        {
          fix = UjSorID("a04t02", db, (int)dr["l_id"]);
          // The number shown is the new s_id, not the loop position. Under a positive FixSor it
          // can therefore be larger than the row total.
          folyParam.TablaNev = "a04t02 (" + fix.ToString() + "/" + dt.Rows.Count.ToString() + ")";
          sqlstr = "INSERT INTO a04t02 (int_id,l_id,s_id,o01,o02,o03,o04,o05,o06,o07,";
          sqlstr += "o08,o09,o10,o11,o12,o13,o14) VALUES (";
          sqlstr += intkod.ToString() + ",";
          sqlstr += dr["l_id"] + ",";
          sqlstr += fix.ToString() + ",";
          sqlstr += dr["tud_AgKod"] + ",";
          sqlstr += dr["tud_Finanszirozas"] + ",";
          sqlstr += dr["ElsoBeirEv"] + ",";
          sqlstr += dr["tud_evfolyam1"] + ",";
          sqlstr += dr["tud_evfolyam2"] + ",";
          sqlstr += dr["tud_evfolyam3"] + ",";
          sqlstr += dr["tud_evfolyamossz"] + ",";
          sqlstr += dr["tud_ujbelepo"] + ",";
          sqlstr += dr["tud_visszalepo"] + ",";
          sqlstr += dr["tud_folytato"] + ",";
          sqlstr += dr["no"] + ",";
          sqlstr += dr["tud_utolsoeves"] + ",";
          sqlstr += dr["kulfoldiOsszesen"] + ",";
          sqlstr += dr["kulfoldiAllando"] + ")";
          db.FuttatStrSql(sqlstr);
        }
      }
    }

    /// <summary>
    /// Copies each source row into one a04t03 row, then runs GumiTablaSzamit on the table.
    /// </summary>
    private void Feltolt_a04t03(DB db)
    {
      if (db == null) db = new DB();

      DataTable dt;
      String sqlstr;
      int fix = 0;
      string WherePont = "";
      if (lapkod > 0)
        WherePont = " WHERE l_id=" + lapkod.ToString();
      if (!TablaUrit("a04t03", db))
      {
        dt = db.ListaStrSql("SELECT * FROM ne_Hallgatoi_a04t03" + WherePont);
        foreach (DataRow dr in dt.Rows)
        {
          fix = UjSorID("a04t03", db, (int)dr["l_id"]);
          folyParam.TablaNev = "a04t03 (" + fix.ToString() + "/" + dt.Rows.Count.ToString() + ")";
          sqlstr = "INSERT INTO a04t03 (int_id,l_id,s_id,o01,o02,o03,o04,o05,o06,o07,";
          sqlstr += "o08,o09,o10,o11,o12,o13,o14,o15,o16,o17,o18,o19,o20,o21) VALUES (";
          sqlstr += intkod.ToString() + ",";
          sqlstr += dr["l_id"] + ",";
          sqlstr += fix.ToString() + ",";
          sqlstr += dr["ElsoBeirEv"] + ",";
          sqlstr += dr["Kulfoldi1"] + ",";
          sqlstr += dr["Hallg_Felsofoku"] + ",";
          sqlstr += dr["Hallg_Foiskolai"] + ",";
          sqlstr += dr["Hallg_Egyetemi"] + ",";
          sqlstr += dr["Hallg_AlapKepzes"] + ",";
          sqlstr += dr["Hallg_MesterKepzes"] + ",";
          sqlstr += dr["Hallg_Osztatlan"] + ",";
          sqlstr += dr["Hallg_Szakiranyu"] + ",";
          sqlstr += dr["Hallg_PHD"] + ",";
          sqlstr += dr["Hallg_Ossz"] + ",";
          sqlstr += dr["no"] + ",";
          sqlstr += dr["Hallg_KulfoldiAllando"] + ",";
          sqlstr += dr["Hallg_OsztondijKatA1"] + ",";
          sqlstr += dr["Hallg_OsztondijKatA2"] + ",";
          sqlstr += dr["Hallg_OsztondijKatA3"] + ",";
          sqlstr += dr["Hallg_OsztondijKatB"] + ",";
          sqlstr += dr["Hallg_OsztondijKatC"] + ",";
          sqlstr += dr["Hallg_OsztondijKatD"] + ",";
          sqlstr += dr["Hallg_OsztondijKatE"] + ",";
          sqlstr += dr["Hallg_OsztondijKatF"] + ")";
          db.FuttatStrSql(sqlstr);
        }
      }
      // This call is outside the TablaUrit check, so it runs even when clearing failed and nothing
      // was inserted.
      GumiTablaSzamit("a04t03", intkod, db);
    }

    /// <summary>
    /// Copies each source row into one five-column a04t10 row, then runs GumiTablaSzamit.
    /// </summary>
    private void Feltolt_a04t10(DB db)
    {
      if (db == null) db = new DB();
      
      DataTable dt;
      String sqlstr;
      int fix = 0;
      string WherePont = "";
      if (lapkod > 0)
        WherePont = " WHERE l_id=" + lapkod.ToString();
      if (!TablaUrit("a04t10", db))
      {
        dt = db.ListaStrSql("SELECT * FROM ne_Hallgatoi_a04t10" + WherePont);
        foreach (DataRow dr in dt.Rows)
        {
          fix = UjSorID("a04t10", db, (int)dr["l_id"]);
          folyParam.TablaNev = "a04t10 (" + fix.ToString() + "/" + dt.Rows.Count.ToString() + ")";
          sqlstr = "INSERT INTO a04t10 (int_id,l_id,s_id,o01,o02,o03,o04,o05) VALUES (";
          sqlstr += intkod.ToString() + ",";
          sqlstr += dr["l_id"] + ",";
          sqlstr += fix.ToString() + ",";
          sqlstr += dr["Azonosito"] + ",";
          sqlstr += dr["nyelv_Idegen1"] + ",";
          sqlstr += dr["nyelv_Idegen2"] + ",";
          sqlstr += dr["nyelv_Ossz"] + ",";
          sqlstr += dr["Oktato"] + ")";
          db.FuttatStrSql(sqlstr);
        }
      }
      // As in a04t03, this runs after the insert block whether or not the clearing step succeeded.
      GumiTablaSzamit("a04t10", intkod, db);
    }

    /// <summary>
    /// Follows the same pairing pattern as a04t01, using the vegz1 and vegz2 fields. A second row
    /// is added when vegz2_VegzKod is positive, and both rows share the first s_id in sorparid.
    /// </summary>
    private void Feltolt_a04t13(DB db)
    {
      if (db == null) db = new DB();

      DataTable dt;
      String sqlstr;
      int tag = 0;
      int fix, gum;
      string WherePont = "";
      if (lapkod > 0)
        WherePont = " WHERE l_id=" + lapkod.ToString();
      if (!TablaUrit("a04t13", db))
      {
        dt = db.ListaStrSql("SELECT * FROM ne_Hallgatoi_a04t13" + WherePont);
        /// Az összegző gumitábla feltöltése
        foreach (DataRow dr in dt.Rows)
        {
          tag++;
          fix = gum = UjSorID("a04t13", db, (int)dr["l_id"]);
          folyParam.TablaNev = "a04t13 (" + tag.ToString() + "/" + dt.Rows.Count.ToString() + ")";
          sqlstr = "INSERT INTO a04t13 (int_id,l_id,s_id,o01,o02,o03,o04,o05,o06,o07,";
          sqlstr += "o08,o09,o10,o11,o12,o13,sorparid) VALUES (";
          sqlstr += intkod.ToString() + ",";
          sqlstr += dr["l_id"] + ",";
          sqlstr += fix.ToString() + ",";
          // o01 receives the row's own s_id as well, so each row stores the same number in both
          // columns.
          sqlstr += fix.ToString() + ",";
          sqlstr += "1,"; // 4 csillagos összesített sor
          sqlstr += dr["vegz1_VegzKod"] + ",";
          sqlstr += dr["szakok_1_KepzesSzint"] + ",";
          sqlstr += "'" + dr["vegz1_Honositott"] + "',";
          sqlstr += "'" + dr["vegz1_TanarSzak"] + "',";
          sqlstr += dr["vegz1_zVizsgMegjelent"] + ",";
          sqlstr += dr["vegz1_osszesen"] + ",";
          sqlstr += dr["no"] + ",";
          sqlstr += dr["kulfoldi"] + ",";
          sqlstr += dr["elsoDiploma"] + ",";
          sqlstr += dr["vegz1_allamilagTamogatott"] + ",";
          sqlstr += dr["vegz1_koltsegTeriteses"] + ",";
          sqlstr += gum.ToString() + ")";
          db.FuttatStrSql(sqlstr);

          // The vegz2 row is skipped when the code converts to 0 or less. Its s_id is taken after
          // the first insert, one above the first row's.
          if (Altalanos.Konv_int(dr["vegz2_VegzKod"]) > 0)
          {
            fix = UjSorID("a04t13", db, (int)dr["l_id"]);
            sqlstr = "INSERT INTO a04t13 (int_id,l_id,s_id,o01,o02,o03,o04,o05,o06,o07,";
            sqlstr += "o08,o09,o10,o11,o12,o13,sorparid) VALUES (";
            sqlstr += intkod.ToString() + ",";
            sqlstr += dr["l_id"] + ",";
            sqlstr += fix.ToString() + ",";
            sqlstr += fix.ToString() + ",";
            sqlstr += "2,"; // 4 csillagos összesített sor
            sqlstr += dr["vegz2_VegzKod"] + ",";
            sqlstr += dr["szakok_2_KepzesSzint"] + ",";
            sqlstr += "'" + dr["vegz2_Honositott"] + "',";
            sqlstr += "'" + dr["vegz2_TanarSzak"] + "',";
            sqlstr += dr["vegz2_zVizsgMegjelent"] + ",";
            sqlstr += dr["vegz2_osszesen"] + ",";
            sqlstr += dr["no"] + ",";
            sqlstr += dr["kulfoldi"] + ",";
            sqlstr += dr["elsoDiploma"] + ",";
            sqlstr += dr["vegz2_allamilagTamogatott"] + ",";
            sqlstr += dr["vegz2_koltsegTeriteses"] + ",";
            sqlstr += gum.ToString() + ")";
            db.FuttatStrSql(sqlstr);
          }
        }
      }
    }
  }
}
