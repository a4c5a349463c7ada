/*
 * Builds one label and one text box for each matching column of a one-row table, stacking them 25
 * pixels apart in a scrolling panel, and writes the edited texts back into that same row when
 * Mentés is pressed. The subclasses choose only the title and the column-name prefixes. The
 * changed row is handed to the AdatAtadas handlers before the dialog closes with OK.
 */
using System;
using System.Data;
using System.Windows.Forms;
using zalrerix.Komponensek;

namespace zalrerix.HallgatoiAdatok
{
	/// <summary>
	/// Edits the columns of a student's one-row copy whose names start with the given prefixes,
	/// a text field each; Mentés hands the copy back through AdatAtadas.
	/// </summary>
	public class frm_Hallgatoi_Mezok : Frm_Alap
	{
		private DataTable _adatok;
		private Panel pnl_Mezok;
		public Btn_Alap btn_Ment;
		private Btn_Alap btn_Megse;

		public event SubFormBezarasEsemenyKezelo AdatAtadas;

		protected frm_Hallgatoi_Mezok(DataTable egySoros, ParameterLista cellaTipusok, string cim, string[] elotagok)
		{
			_adatok = egySoros;
			pnl_Mezok = new Panel();
			btn_Ment = new Btn_Alap();
			btn_Megse = new Btn_Alap();
			pnl_Mezok.AutoScroll = true;
			pnl_Mezok.SetBounds(5, 5, 400, 420);
			btn_Ment.SetBounds(220, 432, 90, 25);
			btn_Ment.Text = "Mentés";
			btn_Ment.Click += new EventHandler(btn_Ment_Click);
			btn_Megse.SetBounds(315, 432, 90, 25);
			btn_Megse.Text = "Mégsem";
			btn_Megse.DialogResult = DialogResult.Cancel;
			ClientSize = new System.Drawing.Size(410, 462);
			Controls.AddRange(new Control[] { pnl_Mezok, btn_Ment, btn_Megse });
			CancelButton = btn_Megse;
			Text = cim;
			int y = 5;
			foreach (DataColumn oszlop in _adatok.Columns)
			{
				// A column is shown when its name starts with any of the prefixes, and the match
				// is case-sensitive; a prefix such as "l_id" also matches longer names that begin
				// with it.
				if (Array.Find(elotagok, delegate(string elotag) { return oszlop.ColumnName.StartsWith(elotag); }) == null) continue;
				Lbl_Alap felirat = new Lbl_Alap();
				felirat.SetBounds(5, y + 3, 200, 20);
				felirat.Text = oszlop.ColumnName;
				Tbx_string mezo = new Tbx_string();
				// The text box takes its column's name so that btn_Ment_Click can find the column
				// again.
				mezo.Name = oszlop.ColumnName;
				mezo.SetBounds(210, y, 160, 20);
				// A NULL value shows as empty text.
				mezo.Ertek = Altalanos.Konv_string(_adatok.Rows[0][oszlop]);
				pnl_Mezok.Controls.Add(felirat);
				pnl_Mezok.Controls.Add(mezo);
				y += 25;
			}
		}

		private void btn_Ment_Click(object sender, EventArgs e)
		{
			foreach (Control c in pnl_Mezok.Controls)
			{
				if (!(c is Tbx_string)) continue;
				string szoveg = ((Tbx_string)c).Ertek.Trim();
				int szam;
				// String columns take the trimmed text, and other columns must parse as an int,
				// with empty text saved as -1. The first field that is not a number stops the
				// save, but the fields before it are already written into the row.
				if (_adatok.Columns[c.Name].DataType == typeof(string))
					_adatok.Rows[0][c.Name] = szoveg;
				else if (int.TryParse(szoveg == "" ? "-1" : szoveg, out szam))
					_adatok.Rows[0][c.Name] = szam;
				else
				{
					Uzen.Hiba("A(z) " + c.Name + " mező értéke nem szám: " + szoveg);
					return;
				}
			}
			// The row reaches AdatAtadas before the dialog closes; with no subscriber, it is only
			// changed in place.
			if (AdatAtadas != null) AdatAtadas(this, _adatok);
			DialogResult = DialogResult.OK;
		}
	}

	/// <summary>The student's programmes (Szak_, szak1_, szak2_) and doctoral studies (tud_).</summary>
	public class frm_Hallgatoi_Szak : frm_Hallgatoi_Mezok
	{
		public frm_Hallgatoi_Szak(DataTable egySoros, ParameterLista cellaTipusok)
			: base(egySoros, cellaTipusok, "Szakok adatai", new string[] { "Szak_", "szak1_", "szak2_", "tud_" })
		{
		}
	}

	/// <summary>The student's other data: sheet, training place, languages.</summary>
	public class frm_Hallgatoi_Egyeb : frm_Hallgatoi_Mezok
	{
		public frm_Hallgatoi_Egyeb(DataTable egySoros, ParameterLista cellaTipusok)
			: base(egySoros, cellaTipusok, "Egyéb adatok", new string[] { "l_id", "KepzHelyAzon", "nyelv_" })
		{
		}
	}
}
