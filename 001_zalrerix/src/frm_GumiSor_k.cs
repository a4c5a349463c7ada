/*
 * Serves as the entry dialog for one entry of an expandable table, built from the rows of
 * tip_GumiMezok. The constructor order matters: the fields are built first, then an existing entry
 * (s_id > 0) is loaded into them, then the checkbox handler enables or disables the second-row
 * fields. On Felvitel, each field is validated by its Tipus and written into one Hashtable per
 * row, keyed by column name, and these are passed to tbl_GumiTabla.SorMentes. The subclasses only
 * fix the table name.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using zalrerix.Komponensek;

namespace zalrerix
{
	/// <summary>
	/// Entry form of an expandable table's row (sorszam 0: a new row). Its fields come from
	/// tip_GumiMezok: one text field per control name, tbx_oNN for column oNN, or tbx_s1oNN and
	/// tbx_s2oNN for the first and second row of a pair. Tipus: 0 whole number, 1 number not
	/// below zero, 2 text, 3 programme number (szakok), others a number not below zero; a
	/// fraction only where the table's column holds fractions.
	/// </summary>
	public class frm_GumiSor_k : Frm_Alap
	{
		private string tablaNev;
		private int int_id, l_id, s_id;
		/// <summary>
		/// Holds the VezElemNev, Felirat and Tipus of each field, in Sorrend order. Building,
		/// loading, enabling and saving all iterate over it.
		/// </summary>
		private DataTable mezok;
		/// <summary>Which of the table's columns o01..oNN hold fractions.</summary>
		private bool[] tortOszlopok;
		private Panel pnl_Mezok;
		public Chk_bool chk_MasodikSor;
		public Btn_Alap btn_Felvitel;
		public Btn_Alap btn_Megsem;

		public frm_GumiSor_k(string tablaNev, int intkod, int lapkod, int sorszam)
		{
			this.tablaNev = tablaNev;
			int_id = intkod;
			l_id = lapkod;
			s_id = sorszam;
			InitializeComponent();
			MezokFelepitese();
			// A new entry (sorszam 0) starts with empty fields.
			if (s_id > 0) Betoltes();
			// This is called directly, so the second-row fields start disabled unless Betoltes
			// ticked the box.
			chk_MasodikSor_CheckedChanged(null, null);
		}

		private void InitializeComponent()
		{
			this.pnl_Mezok = new Panel();
			this.chk_MasodikSor = new Chk_bool();
			this.btn_Felvitel = new Btn_Alap();
			this.btn_Megsem = new Btn_Alap();
			this.pnl_Mezok.AutoScroll = true;
			this.pnl_Mezok.SetBounds(5, 5, 430, 400);
			this.pnl_Mezok.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.chk_MasodikSor.SetBounds(10, 414, 160, 22);
			this.chk_MasodikSor.Name = "chk_MasodikSor";
			this.chk_MasodikSor.Text = "Második sor is van";
			this.chk_MasodikSor.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.chk_MasodikSor.CheckedChanged += new EventHandler(this.chk_MasodikSor_CheckedChanged);
			this.btn_Felvitel.SetBounds(260, 412, 85, 25);
			this.btn_Felvitel.Name = "btn_Felvitel";
			this.btn_Felvitel.Text = "Felvitel";
			this.btn_Felvitel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.btn_Felvitel.Click += new EventHandler(this.btn_Felvitel_Click);
			this.btn_Megsem.SetBounds(350, 412, 85, 25);
			this.btn_Megsem.Name = "btn_Megsem";
			this.btn_Megsem.Text = "Mégsem";
			this.btn_Megsem.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.btn_Megsem.DialogResult = DialogResult.Cancel;
			this.ClientSize = new Size(440, 445);
			this.Controls.AddRange(new Control[] { this.pnl_Mezok, this.chk_MasodikSor, this.btn_Felvitel, this.btn_Megsem });
			this.AcceptButton = this.btn_Felvitel;
			this.CancelButton = this.btn_Megsem;
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MinimizeBox = false;
		}

		private void MezokFelepitese()
		{
			this.Text = tablaNev + (s_id > 0 ? " - " + s_id + ". sor módosítása" : " - új sor");
			// Only a04t13 shows the second-row option. For other tables the save builds a single
			// row.
			chk_MasodikSor.Visible = tablaNev == "a04t13";
			ParameterLista p = new ParameterLista();
			p.Add("TablaNev", tablaNev);
			mezok = new DB().ListaStrSql("SELECT VezElemNev, Felirat, Tipus FROM tip_GumiMezok WHERE TablaNev=? ORDER BY Sorrend, VezElemNev", p);
			// This table object is created only to read the column types. Its constructor also
			// reads the layout from def_Tablak.
			Tablak.tbl_GumiTabla tabla = new Tablak.tbl_GumiTabla(tablaNev, int_id, l_id);
			tabla.TipusFeltoltes();
			tortOszlopok = tabla.TortOszlopok;
			int y = 5;
			foreach (DataRow mezo in mezok.Rows)
			{
				Lbl_Alap felirat = new Lbl_Alap();
				felirat.SetBounds(5, y + 3, 250, 20);
				felirat.Text = mezo["Felirat"].ToString();
				Tbx_string mezoDoboz = new Tbx_string();
				// The control is named after VezElemNev, so Mezo can find it by name and MezoHelye
				// can parse its row and column.
				mezoDoboz.Name = mezo["VezElemNev"].ToString();
				mezoDoboz.SetBounds(260, y, 140, 20);
				pnl_Mezok.Controls.Add(felirat);
				pnl_Mezok.Controls.Add(mezoDoboz);
				// Each field takes 25 pixels. The panel's AutoScroll handles fields beyond its
				// height.
				y += 25;
			}
		}

		private Tbx_string Mezo(string nev)
		{
			return (Tbx_string)pnl_Mezok.Controls[nev];
		}

		/// <summary>The row number (1 or 2) and the column of a field's control name.</summary>
		private static void MezoHelye(string nev, out int sor, out string oszlop)
		{
			// For example, "tbx_s2o05" gives row 2 and column "o05", and "tbx_o03" gives row 1 and
			// "o03". The name must end in the three-character column name.
			sor = nev.StartsWith("tbx_s2") ? 2 : 1;
			oszlop = nev.Substring(nev.Length - 3);
		}

		private void Betoltes()
		{
			ParameterLista p = new ParameterLista();
			p.Add("int_id", int_id);
			p.Add("l_id", l_id);
			DataTable dt = new DB().ListaStrSql("SELECT * FROM " + tablaNev + " WHERE int_id=? AND l_id=? ORDER BY s_id", p);
			DataRow sor = dt.Select("s_id=" + s_id)[0];
			// For a paired table the whole pair is read, ordered by s_id. Opening either row of a
			// pair therefore loads both rows.
			DataRow[] sorok = Tablak.tbl_GumiTabla.Paros(tablaNev) && sor["sorparID"] != DBNull.Value ? dt.Select("sorparID=" + sor["sorparID"], "s_id") : new DataRow[] { sor };
			chk_MasodikSor.Ertek = sorok.Length > 1;
			foreach (DataRow mezo in mezok.Rows)
			{
				int sorszam;
				string oszlop;
				MezoHelye(mezo["VezElemNev"].ToString(), out sorszam, out oszlop);
				// Second-row fields stay empty when the entry has a single row.
				if (sorszam <= sorok.Length) Mezo(mezo["VezElemNev"].ToString()).Ertek = Altalanos.Konv_string(sorok[sorszam - 1][oszlop]);
			}
		}

		private void chk_MasodikSor_CheckedChanged(object sender, EventArgs e)
		{
			foreach (DataRow mezo in mezok.Rows)
				if (mezo["VezElemNev"].ToString().StartsWith("tbx_s2")) Mezo(mezo["VezElemNev"].ToString()).Enabled = chk_MasodikSor.Ertek;
		}

		/// <summary>The value of a field for its column; null with a message when it is not of its type.</summary>
		private object Ertek(DataRow mezo)
		{
			string szoveg = Mezo(mezo["VezElemNev"].ToString()).Ertek.Trim();
			int tipus = Altalanos.Konv_int(mezo["Tipus"]);
			// Text fields are returned as they are, even when empty.
			if (tipus == 2) return szoveg;
			// An empty number field is saved as 0.
			if (szoveg == string.Empty) return 0;
			double szam;
			int sor;
			string oszlop;
			MezoHelye(mezo["VezElemNev"].ToString(), out sor, out oszlop);
			// For example, column "o05" gives "05", which is index 4 in tortOszlopok.
			bool tort = tortOszlopok[int.Parse(oszlop.Substring(1)) - 1];
			// For example, "-3" is rejected for Tipus 1, "2.5" is rejected in a column without
			// fractions, and a Tipus 3 number must match an existing Szak. The parse follows the
			// current culture.
			if (!double.TryParse(szoveg, out szam) || (tipus != 0 && szam < 0) || (!tort && szam != Math.Floor(szam))
				|| (tipus == 3 && !new Szak((int)szam).Letezik))
			{
				Uzen.Hiba("Hibás érték: " + mezo["Felirat"] + " (" + szoveg + ")");
				return null;
			}
			return szam;
		}

		private void btn_Felvitel_Click(object sender, EventArgs e)
		{
			// Two rows are built only when the checkbox is both shown and ticked.
			Hashtable[] sorok = chk_MasodikSor.Visible && chk_MasodikSor.Ertek ? new Hashtable[] { new Hashtable(), new Hashtable() } : new Hashtable[] { new Hashtable() };
			if (chk_MasodikSor.Visible)
			{
				// For a04t13, o02 holds each row's place in the pair, 1 or 2. It is set before the
				// fields, so a field bound to o02 would override it.
				for (int i = 0; i < sorok.Length; i++) sorok[i]["o02"] = i + 1;
			}
			foreach (DataRow mezo in mezok.Rows)
			{
				int sorszam;
				string oszlop;
				MezoHelye(mezo["VezElemNev"].ToString(), out sorszam, out oszlop);
				// Fields of a second row that is not being saved are skipped.
				if (sorszam > sorok.Length) continue;
				object ertek = Ertek(mezo);
				// The first invalid field stops the save. Nothing is written, and the dialog stays
				// open.
				if (ertek == null) return;
				sorok[sorszam - 1][oszlop] = ertek;
			}
			try
			{
				// An s_id of 0 appends the entry; otherwise the entry at s_id is replaced. The
				// returned first s_id is not used here.
				Tablak.tbl_GumiTabla.SorMentes(tablaNev, int_id, l_id, s_id, sorok);
				// Setting OK closes a modal dialog and tells the caller that rows changed.
				DialogResult = DialogResult.OK;
			}
			catch (Exception hiba)
			{
				// A failed save shows the message and leaves the dialog open with its values
				// intact.
				Uzen.Hiba(hiba.Message);
			}
		}
	}

	/// <summary>
	/// Each subclass only fixes the table name, giving one entry form class per table.
	/// </summary>
	public class frm_a03t17_k : frm_GumiSor_k
	{
		public frm_a03t17_k(int intkod, int lapkod, int sorszam) : base("a03t17", intkod, lapkod, sorszam) { }
	}

	public class frm_a03t19_k : frm_GumiSor_k
	{
		public frm_a03t19_k(int intkod, int lapkod, int sorszam) : base("a03t19", intkod, lapkod, sorszam) { }
	}

	public class frm_a03t20_k : frm_GumiSor_k
	{
		public frm_a03t20_k(int intkod, int lapkod, int sorszam) : base("a03t20", intkod, lapkod, sorszam) { }
	}

	public class frm_a04t02_k : frm_GumiSor_k
	{
		public frm_a04t02_k(int intkod, int lapkod, int sorszam) : base("a04t02", intkod, lapkod, sorszam) { }
	}

	public class frm_a04t03_k : frm_GumiSor_k
	{
		public frm_a04t03_k(int intkod, int lapkod, int sorszam) : base("a04t03", intkod, lapkod, sorszam) { }
	}

	public class frm_a04t10_k : frm_GumiSor_k
	{
		public frm_a04t10_k(int intkod, int lapkod, int sorszam) : base("a04t10", intkod, lapkod, sorszam) { }
	}

	public class frm_a04t13_k : frm_GumiSor_k
	{
		public frm_a04t13_k(int intkod, int lapkod, int sorszam) : base("a04t13", intkod, lapkod, sorszam) { }
	}
}
