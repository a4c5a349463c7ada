using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using zalrerix.Komponensek;

namespace zalrerix.Ellenorzes
{
	/// <summary>
	/// Modal window of a check run: the run goes on a worker thread, the window shows its step
	/// and error count and closes when it ends. Megszakítás aborts the worker.
	/// </summary>
	public class frm_VizsgFolyamat : Frm_Alap
	{
		private Vizsgalatok vizsgalat;
		private Thread szal;
		private Label lbl_Lepes;
		private Label lbl_Hibak;
		private Btn_Alap btn_Megszakitas;
		private System.Windows.Forms.Timer tmr_Frissites;

		public frm_VizsgFolyamat(int intkod, int lapkod, string tablaNev, Form mdiParent)
		{
			vizsgalat = new Vizsgalatok(intkod, lapkod, tablaNev, (frm_Fomenu)mdiParent);
			InitializeComponent();
			this.Text = tablaNev != string.Empty ? "Tábla ellenőrzése: " + tablaNev
				: (lapkod > 0 ? "Lap ellenőrzése: " + lapkod : "Összes lap ellenőrzése");
		}

		public Vizsgalatok Vizsgalat
		{
			get { return vizsgalat; }
		}

		private void InitializeComponent()
		{
			this.lbl_Lepes = new Label();
			this.lbl_Hibak = new Label();
			this.btn_Megszakitas = new Btn_Alap();
			this.tmr_Frissites = new System.Windows.Forms.Timer();
			this.lbl_Lepes.SetBounds(12, 12, 316, 20);
			this.lbl_Hibak.SetBounds(12, 38, 316, 20);
			this.btn_Megszakitas.SetBounds(238, 66, 90, 26);
			this.btn_Megszakitas.Text = "Megszakítás";
			this.btn_Megszakitas.Click += new EventHandler(this.btn_Megszakitas_Click);
			this.tmr_Frissites.Interval = 100;
			this.tmr_Frissites.Tick += new EventHandler(this.tmr_Frissites_Tick);
			this.ClientSize = new Size(340, 102);
			this.Controls.AddRange(new Control[] { this.lbl_Lepes, this.lbl_Hibak, this.btn_Megszakitas });
			this.ControlBox = false;
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Load += new EventHandler(this.frm_VizsgFolyamat_Load);
		}

		private void frm_VizsgFolyamat_Load(object sender, EventArgs e)
		{
			szal = new Thread(new ThreadStart(vizsgalat.Futtatas));
			szal.Start();
			tmr_Frissites.Start();
		}

		private void tmr_Frissites_Tick(object sender, EventArgs e)
		{
			lbl_Lepes.Text = "Lépés: " + vizsgalat.AktLepesSzam + " (" + vizsgalat.AktLepesNev + ")";
			lbl_Hibak.Text = "Hibák: " + vizsgalat.Hibak;
			if (!szal.IsAlive)
			{
				tmr_Frissites.Stop();
				Close();
			}
		}

		private void btn_Megszakitas_Click(object sender, EventArgs e)
		{
			szal.Abort();
			szal.Join();
			// An abort outside the rules (while the list is emptied or the sheets are marked)
			// does not reach GlobHiba's handler.
			if (!vizsgalat.SikeresVizsgalat) vizsgalat.Megszakitas = true;
		}
	}
}
