using System;
using System.Data;
using System.Windows.Forms;
using zalrerix.Komponensek;

namespace zalrerix.HallgatoiAdatok
{
	/// <summary>
	/// The students (Hallgatok) in an MDI child window; a student's data are edited, or a new
	/// student's entered, in frm_Hallgatoi_AlapAdatok, and the row it hands back is saved.
	/// </summary>
	public class frm_HallgatoLista : Frm_Alap
	{
		public DataGrid dgrd_Hallgatok;
		private Panel pnl_GombSor;
		public Btn_Alap btn_Modosit;
		public Btn_Alap btn_Uj;
		private DataTable hallgatok;
		/// <summary>The students' fields, as HallgMezoInfo items by column (tip_GumiMezok, Hallgatok).</summary>
		private ParameterLista cellaTipusok = new ParameterLista();
		private int intkod;
		private int lapkod;

		public frm_HallgatoLista(int intkod, int lapkod)
		{
			this.intkod = intkod;
			this.lapkod = lapkod;
			InitializeComponent();
			ParameterLista p = new ParameterLista();
			p.Add("TablaNev", "Hallgatok");
			foreach (DataRow sor in new DB().ListaStrSql("SELECT VezElemNev, Felirat, Tipus, Kotelezo FROM tip_GumiMezok WHERE TablaNev=? ORDER BY Sorrend", p).Rows)
			{
				cellaTipusok.Add(sor["VezElemNev"].ToString(), new HallgMezoInfo(true, Altalanos.Konv_bool(sor["Kotelezo"]),
					(short)Altalanos.Konv_int(sor["Tipus"]), sor["VezElemNev"].ToString(), sor["Felirat"].ToString()));
			}
			Frissites();
		}

		private void InitializeComponent()
		{
			this.dgrd_Hallgatok = new DataGrid();
			this.pnl_GombSor = new Panel();
			this.btn_Modosit = new Btn_Alap();
			this.btn_Uj = new Btn_Alap();
			this.dgrd_Hallgatok.Dock = DockStyle.Fill;
			this.dgrd_Hallgatok.ReadOnly = true;
			this.dgrd_Hallgatok.CaptionVisible = false;
			this.dgrd_Hallgatok.DoubleClick += new EventHandler(this.btn_Modosit_Click);
			this.pnl_GombSor.Dock = DockStyle.Bottom;
			this.pnl_GombSor.Height = 34;
			this.btn_Uj.SetBounds(5, 5, 110, 25);
			this.btn_Uj.Text = "Új hallgató";
			this.btn_Uj.Click += new EventHandler(this.btn_Uj_Click);
			this.btn_Modosit.SetBounds(120, 5, 110, 25);
			this.btn_Modosit.Text = "Módosítás";
			this.btn_Modosit.Click += new EventHandler(this.btn_Modosit_Click);
			this.pnl_GombSor.Controls.AddRange(new Control[] { this.btn_Uj, this.btn_Modosit });
			this.ClientSize = new System.Drawing.Size(760, 420);
			this.Controls.Add(this.dgrd_Hallgatok);
			this.Controls.Add(this.pnl_GombSor);
			this.Text = "Hallgatók";
		}

		private void Frissites()
		{
			hallgatok = new DB().ListaStrSql("SELECT * FROM Hallgatok ORDER BY HallgID");
			hallgatok.DefaultView.AllowNew = false;
			dgrd_Hallgatok.Enabled = hallgatok.Rows.Count > 0;
			dgrd_Hallgatok.DataSource = hallgatok;
		}

		private void Szerkesztes(DataRow sor)
		{
			frm_Hallgatoi_AlapAdatok urlap = new frm_Hallgatoi_AlapAdatok(sor, cellaTipusok);
			urlap.AdatAtadas += new SubFormBezarasEsemenyKezelo(Mentes);
			urlap.StartPosition = FormStartPosition.CenterParent;
			urlap.ShowDialog(this);
		}

		private void btn_Modosit_Click(object sender, EventArgs e)
		{
			if (hallgatok.Rows.Count == 0 || dgrd_Hallgatok.CurrentRowIndex < 0) return;
			Szerkesztes(hallgatok.Rows[dgrd_Hallgatok.CurrentRowIndex]);
		}

		/// <summary>
		/// A new student of the institution, on a division sheet (sta4tag), which the student tables
		/// count: the selected sheet when it is one, else the institution's first. Every field empty
		/// (-1, 0 for Tagozat).
		/// </summary>
		private void btn_Uj_Click(object sender, EventArgs e)
		{
			DataRow sor = hallgatok.NewRow();
			foreach (DataColumn oszlop in hallgatok.Columns)
				sor[oszlop] = oszlop.DataType == typeof(string) ? (object)"" : (oszlop.ColumnName.IndexOf("Tagozat") >= 0 ? 0 : -1);
			sor["HallgID"] = Hallgatoi.UjHallgID("Hallgatok");
			sor["KepzHelyAzon"] = intkod;
			ParameterLista p = new ParameterLista();
			p.Add("int_id", intkod);
			DataTable tagozatok = new DB().ListaStrSql("SELECT l_id FROM sta4tag WHERE int_id=? ORDER BY l_id", p);
			sor["l_id"] = tagozatok.Rows.Count == 0 || tagozatok.Select("l_id=" + lapkod).Length > 0 ? lapkod : tagozatok.Rows[0]["l_id"];
			hallgatok.Rows.Add(sor);
			Szerkesztes(sor);
			Frissites();
		}

		/// <summary>Saves the row the edit form hands back.</summary>
		private void Mentes(object sender, DataTable adatok)
		{
			try
			{
				new DB().AdatMentes("SELECT * FROM Hallgatok", adatok);
			}
			catch (Exception hiba)
			{
				Uzen.Hiba(hiba.Message);
			}
			Frissites();
		}
	}
}
