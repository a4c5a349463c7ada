using System;
using System.Drawing;
using System.Windows.Forms;
using zalrerix.Komponensek;

namespace zalrerix.Tablak
{
	/// <summary>
	/// Modal progress window of a run on a worker thread. It shows the run's parameters and
	/// closes when the worker raises its end event. With megszakithato the user may close it
	/// early; the caller then stops the worker.
	/// </summary>
	public class frm_TblFolyamatok : Frm_Alap
	{
		private TblFolyamatParameterek folyParam;
		private volatile bool vege = false;
		private bool befejezve = false;
		private Label lbl_FolyamatLeiras;
		private Label lbl_TablaNev;
		private Label lbl_LapSorszam;
		private Btn_Alap btn_Megszakitas;
		private Timer tmr_Frissites;

		public frm_TblFolyamatok(TblFolyamatParameterek folyParam, bool megszakithato)
		{
			this.folyParam = folyParam;
			InitializeComponent();
			btn_Megszakitas.Visible = megszakithato;
		}

		private void InitializeComponent()
		{
			this.lbl_FolyamatLeiras = new Label();
			this.lbl_TablaNev = new Label();
			this.lbl_LapSorszam = new Label();
			this.btn_Megszakitas = new Btn_Alap();
			this.tmr_Frissites = new Timer();
			this.lbl_FolyamatLeiras.SetBounds(12, 12, 396, 20);
			this.lbl_TablaNev.SetBounds(12, 38, 396, 20);
			this.lbl_LapSorszam.SetBounds(12, 64, 396, 20);
			this.btn_Megszakitas.SetBounds(318, 92, 90, 26);
			this.btn_Megszakitas.Text = "Megszakítás";
			this.btn_Megszakitas.Click += new EventHandler(this.btn_Megszakitas_Click);
			this.tmr_Frissites.Interval = 100;
			this.tmr_Frissites.Tick += new EventHandler(this.tmr_Frissites_Tick);
			this.ClientSize = new Size(420, 128);
			this.Controls.AddRange(new Control[] { this.lbl_FolyamatLeiras, this.lbl_TablaNev, this.lbl_LapSorszam, this.btn_Megszakitas });
			this.ControlBox = false;
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Folyamat";
			this.Load += new EventHandler(this.frm_TblFolyamatok_Load);
		}

		private void frm_TblFolyamatok_Load(object sender, EventArgs e)
		{
			tmr_Frissites.Start();
		}

		private void tmr_Frissites_Tick(object sender, EventArgs e)
		{
			lbl_FolyamatLeiras.Text = folyParam.FolyamatLeiras;
			lbl_TablaNev.Text = "Tábla: " + folyParam.TablaNev;
			lbl_LapSorszam.Text = "Lap: " + folyParam.LapSorszam;
			// Closed one tick after the end is reported, so the worker has left its end event and
			// the caller sees it finished.
			if (vege && befejezve)
			{
				tmr_Frissites.Stop();
				Close();
			}
			befejezve = vege;
		}

		/// <summary>End of the run; raised on the worker thread, so the window closes on its own.</summary>
		public void frm_TblFolyamatok_folyVege(object sender, EventArgs e)
		{
			vege = true;
		}

		private void btn_Megszakitas_Click(object sender, EventArgs e)
		{
			Close();
		}
	}
}
