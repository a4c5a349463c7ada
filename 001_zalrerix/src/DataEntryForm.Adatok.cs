/*
 * Loads one a04t01 row, or the rows that share its sorparID, into two parallel sets of controls,
 * and turns those controls back into column tables for saving. SorMezoi indexes the row 1 and row
 * 2 controls in the same way, so SorKiirasa and SorAdatai walk columns o01..o25 by position.
 * Picking a programme fills o05..o07 through a modal list dialog. On save, row 1 is validated, and
 * row 2 only when rdb_2sorvan is checked, and then a single SorMentes call writes them. _mostLoad
 * keeps the changed flag off while the form loads.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using zalrerix.Komponensek;

namespace zalrerix
{
    /// <summary>
    /// Loading and saving a04t01 rows: one programme row, or a pair of rows tied by sorparID
    /// (rdb_2sorvan), with their programmes picked from szakok.
    /// </summary>
    public partial class DataEntryForm
    {
        private void DataEntryForm_Load(object sender, EventArgs e)
        {
            // The lists are filled before Betoltes sets their values.
            foreach (Cbx_short cbx in new Cbx_short[] { cbx_s1o01, cbx_s2o01 })
                cbx.Feltolt("SELECT Azonosito AS Ertek, Megnevezes AS Szoveg FROM Hallg_IgenNemTabla ORDER BY Azonosito");
            foreach (IntComboBox cbx in new IntComboBox[] { cbx_s1o03, cbx_s2o03 })
                cbx.Feltolt("SELECT Azonosito AS Ertek, Megnevezes AS Szoveg FROM Hallg_ElovegzMunkarendek ORDER BY Azonosito");
            foreach (IntComboBox cbx in new IntComboBox[] { cbx_s1o08, cbx_s2o08 })
                cbx.Feltolt("SELECT Azonosito AS Ertek, Megnevezes AS Szoveg FROM Nyelvek ORDER BY Megnevezes");
            // An s_id of 0 or less opens an empty entry whose fields keep their defaults.
            if (s_id > 0) Betoltes();
            // This call is made directly so the second panel's enabled state matches the radio
            // button even when Betoltes did not change it; _mostLoad is still true, so the call
            // does not mark the data changed.
            rdb_2sorvan_CheckedChanged(null, null);
            // From here on, a change of rdb_2sorvan sets adatmodosult.
            _mostLoad = false;
        }

        /// <summary>Fills the fields from the row at s_id and its pair.</summary>
        private void Betoltes()
        {
            ParameterLista p = new ParameterLista();
            p.Add("int_id", int_id);
            p.Add("l_id", l_id);
            DataTable dt = new DB().ListaStrSql("SELECT * FROM a04t01 WHERE int_id=? AND l_id=? ORDER BY s_id", p);
            // s_id must be one of this sheet's rows, because the [0] index needs a match.
            DataRow sor = dt.Select("s_id=" + s_id)[0];
            // A row without sorparID stands alone; otherwise every row with the same sorparID is
            // taken in s_id order, so if rows 41 and 42 are paired, 41 fills row 1 even when the
            // form was opened on 42.
            DataRow[] sorok = sor["sorparID"] == DBNull.Value ? new DataRow[] { sor } : dt.Select("sorparID=" + sor["sorparID"], "s_id");
            _sorSzam1 = (int)sorok[0]["s_id"];
            SorKiirasa(1, sorok[0]);
            if (sorok.Length > 1)
            {
                _sorSzam2 = (int)sorok[1]["s_id"];
                SorKiirasa(2, sorok[1]);
            }
            // This runs while _mostLoad is still true, so any CheckedChanged it raises only
            // enables or disables the second panel.
            rdb_2sorvan.Checked = sorok.Length > 1;
        }

        /// <summary>The controls of one row's columns: index k holds column o(k+1).</summary>
        private Control[] SorMezoi(int sor)
        {
            // Position k holds column o(k+1). Position 1 (o02) is null because o02 is the row's
            // place in the pair, which SorAdatai sets itself.
            return sor == 1
                ? new Control[] { cbx_s1o01, null, cbx_s1o03, chk_s1o04_1, tbx_s1o05, chk_s1o06, tbx_s1o07, cbx_s1o08,
                    tbx_s1o09, tbx_s1o10, tbx_s1o11, tbx_s1o12, tbx_s1o13, tbx_s1o14, tbx_s1o15, tbx_s1o16, tbx_s1o17, tbx_s1o18,
                    tbx_s1o19, tbx_s1o20, tbx_s1o21, tbx_s1o22, tbx_s1o23, tbx_s1o24, tbx_s1o25 }
                : new Control[] { cbx_s2o01, null, cbx_s2o03, chk_s2o04_1, tbx_s2o05, chk_s2o06, tbx_s2o07, cbx_s2o08,
                    tbx_s2o09, tbx_s2o10, tbx_s2o11, tbx_s2o12, tbx_s2o13, tbx_s2o14, tbx_s2o15, tbx_s2o16, tbx_s2o17, tbx_s2o18,
                    tbx_s2o19, tbx_s2o20, tbx_s2o21, tbx_s2o22, tbx_s2o23, tbx_s2o24, tbx_s2o25 };
        }

        private void SorKiirasa(int sor, DataRow adatok)
        {
            Control[] mezok = SorMezoi(sor);
            for (int i = 0; i < mezok.Length; i++)
            {
                // The column name comes from the position: i = 4 gives "o05".
                object ertek = adatok["o" + (i + 1).ToString("00")];
                if (mezok[i] is Tbx_string) ((Tbx_string)mezok[i]).Ertek = Altalanos.Konv_string(ertek);
                else if (mezok[i] is IntComboBox) ((IntComboBox)mezok[i]).Ertek = Altalanos.Konv_int(ertek);
            }
            // o04 is 1 or 2 (the exclusive pair of boxes), o06 't' for a teacher training programme.
            Chk_bool[] tipus = sor == 1 ? new Chk_bool[] { chk_s1o04_1, chk_s1o04_2 } : new Chk_bool[] { chk_s2o04_1, chk_s2o04_2 };
            // An o04 of 1 ticks the first box and 2 the second; any other value ticks neither.
            tipus[0].Ertek = Altalanos.Konv_int(adatok["o04"]) == 1;
            tipus[1].Ertek = Altalanos.Konv_int(adatok["o04"]) == 2;
            (sor == 1 ? chk_s1o06 : chk_s2o06).Ertek = Altalanos.Konv_string(adatok["o06"]).ToLower() == "t";
        }

        /// <summary>The columns of one row; null with a message when a field is not a number it may be.</summary>
        private Hashtable SorAdatai(int sor)
        {
            Hashtable adatok = new Hashtable();
            Control[] mezok = SorMezoi(sor);
            for (int i = 0; i < mezok.Length; i++)
            {
                string oszlop = "o" + (i + 1).ToString("00");
                if (mezok[i] is Tbx_string)
                {
                    string szoveg = ((Tbx_string)mezok[i]).Ertek.Trim();
                    int szam = 0;
                    // Empty text passes and is stored as 0. Text that is not a whole number, or is
                    // negative, stops the save with a message naming the row and column; for
                    // example, "-3" in row 2 reports "2. sor, o12".
                    if (szoveg != "" && (!int.TryParse(szoveg, out szam) || szam < 0))
                    {
                        Uzen.Hiba(sor + ". sor, " + oszlop + ": nem szám (" + szoveg + ")");
                        return null;
                    }
                    // szam stays 0 for empty text because TryParse is skipped.
                    adatok[oszlop] = szam;
                }
                else if (mezok[i] is IntComboBox)
                {
                    adatok[oszlop] = ((IntComboBox)mezok[i]).Ertek;
                }
            }
            // o02 has no control; it holds the row's place, 1 or 2.
            adatok["o02"] = sor;
            // The first box wins: both ticked gives 1, neither ticked gives 0.
            adatok["o04"] = (sor == 1 ? chk_s1o04_1 : chk_s2o04_1).Ertek ? 1 : ((sor == 1 ? chk_s1o04_2 : chk_s2o04_2).Ertek ? 2 : 0);
            adatok["o06"] = (sor == 1 ? chk_s1o06 : chk_s2o06).Ertek ? "t" : "";
            // The level check runs only after every text field has passed. An empty o07 is checked
            // as level 0.
            if (!SzintEngedelyezett(Altalanos.Konv_int(adatok["o07"])))
            {
                Uzen.Hiba(sor + ". sor: a képzési szint (" + adatok["o07"] + ") nem engedélyezett.");
                return null;
            }
            return adatok;
        }

        /// <summary>Whether the level's letter in KepzesSzintek is one of engedelyezettKepzSzintek.</summary>
        private bool SzintEngedelyezett(int szint)
        {
            ParameterLista p = new ParameterLista();
            p.Add("Azonosito", szint);
            DataTable dt = new DB().ListaStrSql("SELECT KepzesSzintKod FROM KepzesSzintek WHERE Azonosito=?", p);
            // The level's code must be non-empty and found in engedelyezettKepzSzintek by IndexOf;
            // an Azonosito missing from KepzesSzintek gives false.
            return dt.Rows.Count > 0 && Altalanos.Konv_string(dt.Rows[0][0]) != "" && engedelyezettKepzSzintek.IndexOf(dt.Rows[0][0].ToString()) >= 0;
        }

        private void rdb_2sorvan_CheckedChanged(object sender, EventArgs e)
        {
            // The second row's fields can be used only when there are two rows, and SorAdatai(2)
            // is not read otherwise.
            pnl_s2_adatok.Enabled = rdb_2sorvan.Checked;
            // A change made while the form loads does not count as an edit.
            if (!_mostLoad) adatmodosult = true;
        }

        /// <summary>Picks a programme: its number, teacher flag and level go into the row's o05..o07.</summary>
        private Szak SzakValasztas(Tbx_string o05, Chk_bool o06, Tbx_string o07)
        {
            using (frm_SzakValasztas valasztas = new frm_SzakValasztas())
            {
                if (valasztas.ShowDialog(this) != DialogResult.OK) return null;
                Szak szak = new Szak(valasztas.Sorszam);
                // This is the same rule as SzintEngedelyezett, applied to the programme's letter
                // code. A rejected programme leaves the three fields unchanged.
                if (engedelyezettKepzSzintek.IndexOf(szak.KepzesSzint) < 0 || szak.KepzesSzint == "")
                {
                    Uzen.Hiba("A(z) " + szak.Nev + " szak képzési szintje (" + szak.KepzesSzint + ") nem engedélyezett.");
                    return null;
                }
                ParameterLista p = new ParameterLista();
                p.Add("KepzesSzintKod", szak.KepzesSzint);
                o05.Ertek = szak.Sorszam.ToString();
                // TanarSzak is compared to "T" regardless of case.
                o06.Ertek = szak.TanarSzak.ToUpper() == "T";
                // o07 stores the level's Azonosito, not its letter, so the letter is mapped back
                // through KepzesSzintek. If nothing matches, o07 is left empty, and SorAdatai
                // later checks it as level 0.
                DataTable szint = new DB().ListaStrSql("SELECT Azonosito FROM KepzesSzintek WHERE KepzesSzintKod=?", p);
                o07.Ertek = szint.Rows.Count == 0 ? "" : szint.Rows[0][0].ToString();
                return szak;
            }
        }

        private void btn_s1_SzakValasztas_Click(object sender, EventArgs e)
        {
            Szak szak = SzakValasztas(tbx_s1o05, chk_s1o06, tbx_s1o07);
            // Only a successful pick replaces _szak1; cancelling or a rejected level keeps the
            // previous value.
            if (szak != null) _szak1 = szak;
        }

        private void btn_s2_SzakValasztas_Click(object sender, EventArgs e)
        {
            Szak szak = SzakValasztas(tbx_s2o05, chk_s2o06, tbx_s2o07);
            if (szak != null) _szak2 = szak;
        }

        private void btn_Felvitel_Click(object sender, EventArgs e)
        {
            // If any check fails, a message has already been shown and nothing is saved.
            Hashtable elso = SorAdatai(1);
            if (elso == null) return;
            Hashtable masodik = null;
            if (rdb_2sorvan.Checked)
            {
                masodik = SorAdatai(2);
                if (masodik == null) return;
            }
            try
            {
                // Both rows go in one SorMentes call with the s_id the form was opened on, and its
                // return value becomes row 1's number.
                _sorSzam1 = Tablak.tbl_GumiTabla.SorMentes("a04t01", int_id, l_id, s_id,
                    masodik == null ? new Hashtable[] { elso } : new Hashtable[] { elso, masodik });
                // Row 2 is taken as the next s_id after row 1; -1 means there is no second row.
                _sorSzam2 = masodik == null ? -1 : _sorSzam1 + 1;
                adatmodosult = false;
                // Setting DialogResult closes the modal form with OK. If an exception occurs, the
                // form stays open with the message.
                DialogResult = DialogResult.OK;
            }
            catch (Exception hiba)
            {
                Uzen.Hiba(hiba.Message);
            }
        }

        private void btn_Megsem_Click(object sender, EventArgs e)
        {
            // The question is asked only when adatmodosult is set; any answer but Yes keeps the
            // form open.
            if (adatmodosult && MessageBox.Show(this, "Az adatok megváltoztak. Biztosan kilép mentés nélkül?", "Mégsem",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
            DialogResult = DialogResult.Cancel;
        }
    }

    /// <summary>
    /// Picks a programme of szakok; Sorszam is the chosen one's number.
    /// </summary>
    public class frm_SzakValasztas : Frm_Alap
    {
        public ListBox lst_Szakok;
        private Btn_Alap btn_OK;
        private Btn_Alap btn_Megsem;

        public frm_SzakValasztas()
        {
            lst_Szakok = new ListBox();
            btn_OK = new Btn_Alap();
            btn_Megsem = new Btn_Alap();
            lst_Szakok.SetBounds(5, 5, 420, 300);
            btn_OK.SetBounds(240, 312, 90, 25);
            btn_OK.Text = "OK";
            btn_OK.DialogResult = DialogResult.OK;
            btn_Megsem.SetBounds(335, 312, 90, 25);
            btn_Megsem.Text = "Mégsem";
            btn_Megsem.DialogResult = DialogResult.Cancel;
            ClientSize = new System.Drawing.Size(430, 342);
            Controls.AddRange(new Control[] { lst_Szakok, btn_OK, btn_Megsem });
            AcceptButton = btn_OK;
            CancelButton = btn_Megsem;
            Text = "Szak választása";
            StartPosition = FormStartPosition.CenterParent;
            // Each entry reads "number - name (level)" and the list is sorted by name; CStr turns
            // the number into text for the concatenation.
            DataTable dt = new DB().ListaStrSql("SELECT Sorszam, CStr(Sorszam) + ' - ' + Szak + ' (' + KepzesSzint + ')' AS Szoveg FROM szakok ORDER BY Szak");
            lst_Szakok.DisplayMember = "Szoveg";
            lst_Szakok.ValueMember = "Sorszam";
            // DisplayMember and ValueMember are set before the DataSource is bound.
            lst_Szakok.DataSource = dt;
        }

        public int Sorszam
        {
            // SelectedValue is the chosen row's Sorszam; with no selection it is null, which reads
            // as 0.
            get { return Altalanos.Konv_int(lst_Szakok.SelectedValue); }
        }
    }
}
