/*
 * Serves as the main MDI window. The constructor reads the institution id from sta1int and then
 * fills the sheet register from LajstromUnion. Selecting a sheet refills the table list from
 * def_Tablak, and double-clicking a table opens its entry window as an MDI child. The menu
 * handlers run checks, totals, printing and student-data actions, either on the selected sheet
 * (Lapkod) or on every sheet (0). Most handlers end with LajstromFrissites(false), so the status
 * column shows the new state while the current selection is kept. The error list window is held in
 * hibaLista, and it is closed before each check or clearing.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using zalrerix.Ellenorzes;
using zalrerix.HallgatoiAdatok;
using zalrerix.Komponensek;
using zalrerix.Nyomtatas;

namespace zalrerix
{
	/// <summary>
	/// The main MDI window: the toolbar, and on the left the register (lajstrom) of the
	/// institution's sheets with the tables of the chosen sheet.
	/// </summary>
	public class frm_Fomenu : System.Windows.Forms.Form
	{
		public System.Windows.Forms.ToolBar tb_Eszkoztar;
		private System.Windows.Forms.Panel pnl_Lajstrom;
		private System.Windows.Forms.Splitter spl_Lajstrom;
		public System.Windows.Forms.ListView lvw_Lapok;
		public System.Windows.Forms.ListView lvw_Tablak;
		private System.Windows.Forms.ColumnHeader col_Lap;
		private System.Windows.Forms.ColumnHeader col_LapTip;
		private System.Windows.Forms.ColumnHeader col_Megnevezes;
		private System.Windows.Forms.ColumnHeader col_Allapot;
		private System.Windows.Forms.ColumnHeader col_Tabla;
		private System.Windows.Forms.MainMenu mnu_Fomenu;
		private System.Windows.Forms.MenuItem mnuEllenorzes;
		public System.Windows.Forms.MenuItem mnuLapEllenorzes;
		public System.Windows.Forms.MenuItem mnuOsszesLapEllenorzes;
		public System.Windows.Forms.MenuItem mnuTablaEllenorzes;
		public System.Windows.Forms.MenuItem mnuHibaLista;
		public System.Windows.Forms.MenuItem mnuHibaListaUrites;
		private System.Windows.Forms.MenuItem mnuOsszesites;
		public System.Windows.Forms.MenuItem mnuOsszesLapOsszesites;
		public System.Windows.Forms.MenuItem mnuLapOsszesites;
		private System.Windows.Forms.MenuItem mnuNyomtatas;
		public System.Windows.Forms.MenuItem mnuHibaListaNyomtatas;
		public System.Windows.Forms.MenuItem mnuRoviditesNyomtatas;
		public System.Windows.Forms.MenuItem mnuLajstromNyomtatas;
		public System.Windows.Forms.MenuItem mnuLapNyomtatas;
		public System.Windows.Forms.MenuItem mnuIntezmenyNyomtatas;
		private System.Windows.Forms.MenuItem mnuHallgatoi;
		public System.Windows.Forms.MenuItem mnuHallgatoLista;
		public System.Windows.Forms.MenuItem mnuHallgatoiImport;
		public System.Windows.Forms.MenuItem mnuHallgatoiTorles;
		public System.Windows.Forms.MenuItem mnuSzakOsszesites;
		public System.Windows.Forms.MenuItem mnuVegzettsegOsszesites;
		/// <summary>
		/// The error list window opened by mnuHibaLista_Click. It is null or disposed when no list
		/// is open, and HibaListaBezaras closes it and resets it.
		/// </summary>
		private frm_HibaLista hibaLista;

		/// <summary>
		/// Read once in the constructor, and never changed afterwards. It filters the register
		/// query and is passed to every check, total, print and student action.
		/// </summary>
		private int int_id;

		/// <summary>The institution whose sheets zalrerix.wtb holds.</summary>
		public int Int_id
		{
			get { return int_id; }
		}

		public frm_Fomenu()
		{
			InitializeComponent();
			// This must run before LajstromFrissites, because the register query filters
			// LajstromUnion by this id.
			int_id = Altalanos.Konv_int(new DB().SkalarErtekStrSQL("SELECT int_id FROM sta1int"));
			// Passing true selects the first sheet, since no selection exists yet to keep.
			LajstromFrissites(true);
		}

		private void InitializeComponent()
		{
			this.tb_Eszkoztar = new System.Windows.Forms.ToolBar();
			this.pnl_Lajstrom = new System.Windows.Forms.Panel();
			this.spl_Lajstrom = new System.Windows.Forms.Splitter();
			this.lvw_Lapok = new System.Windows.Forms.ListView();
			this.lvw_Tablak = new System.Windows.Forms.ListView();
			this.col_Lap = new System.Windows.Forms.ColumnHeader();
			this.col_LapTip = new System.Windows.Forms.ColumnHeader();
			this.col_Megnevezes = new System.Windows.Forms.ColumnHeader();
			this.col_Allapot = new System.Windows.Forms.ColumnHeader();
			this.col_Tabla = new System.Windows.Forms.ColumnHeader();
			this.mnu_Fomenu = new System.Windows.Forms.MainMenu();
			this.mnuEllenorzes = new System.Windows.Forms.MenuItem();
			this.mnuLapEllenorzes = new System.Windows.Forms.MenuItem();
			this.mnuOsszesLapEllenorzes = new System.Windows.Forms.MenuItem();
			this.mnuTablaEllenorzes = new System.Windows.Forms.MenuItem();
			this.mnuHibaLista = new System.Windows.Forms.MenuItem();
			this.mnuHibaListaUrites = new System.Windows.Forms.MenuItem();
			this.mnuOsszesites = new System.Windows.Forms.MenuItem();
			this.mnuOsszesLapOsszesites = new System.Windows.Forms.MenuItem();
			this.mnuLapOsszesites = new System.Windows.Forms.MenuItem();
			this.mnuNyomtatas = new System.Windows.Forms.MenuItem();
			this.mnuHibaListaNyomtatas = new System.Windows.Forms.MenuItem();
			this.mnuRoviditesNyomtatas = new System.Windows.Forms.MenuItem();
			this.mnuLajstromNyomtatas = new System.Windows.Forms.MenuItem();
			this.mnuLapNyomtatas = new System.Windows.Forms.MenuItem();
			this.mnuIntezmenyNyomtatas = new System.Windows.Forms.MenuItem();
			this.mnuHallgatoi = new System.Windows.Forms.MenuItem();
			this.mnuHallgatoLista = new System.Windows.Forms.MenuItem();
			this.mnuHallgatoiImport = new System.Windows.Forms.MenuItem();
			this.mnuHallgatoiTorles = new System.Windows.Forms.MenuItem();
			this.mnuSzakOsszesites = new System.Windows.Forms.MenuItem();
			this.mnuVegzettsegOsszesites = new System.Windows.Forms.MenuItem();
			this.pnl_Lajstrom.SuspendLayout();
			//
			// mnu_Fomenu
			//
			this.mnu_Fomenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] { this.mnuEllenorzes, this.mnuOsszesites, this.mnuNyomtatas, this.mnuHallgatoi });
			this.mnuEllenorzes.Text = "&Ellenőrzés";
			this.mnuEllenorzes.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] { this.mnuTablaEllenorzes, this.mnuLapEllenorzes, this.mnuOsszesLapEllenorzes, this.mnuHibaLista, this.mnuHibaListaUrites });
			this.mnuTablaEllenorzes.Text = "Az aktív tábla ellenőrzése";
			this.mnuTablaEllenorzes.Click += new System.EventHandler(this.mnuTablaEllenorzes_Click);
			this.mnuLapEllenorzes.Text = "A kijelölt lap ellenőrzése";
			this.mnuLapEllenorzes.Click += new System.EventHandler(this.mnuLapEllenorzes_Click);
			this.mnuOsszesLapEllenorzes.Text = "Összes lap ellenőrzése";
			this.mnuOsszesLapEllenorzes.Click += new System.EventHandler(this.mnuOsszesLapEllenorzes_Click);
			this.mnuHibaLista.Text = "Hibalista";
			this.mnuHibaLista.Click += new System.EventHandler(this.mnuHibaLista_Click);
			this.mnuHibaListaUrites.Text = "A hibalista törlése";
			this.mnuHibaListaUrites.Click += new System.EventHandler(this.mnuHibaListaUrites_Click);
			this.mnuOsszesites.Text = "Ö&sszesítés";
			this.mnuOsszesites.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] { this.mnuOsszesLapOsszesites, this.mnuLapOsszesites });
			this.mnuOsszesLapOsszesites.Text = "Összes lap összesítése";
			this.mnuOsszesLapOsszesites.Click += new System.EventHandler(this.mnuOsszesLapOsszesites_Click);
			this.mnuLapOsszesites.Text = "A kijelölt lap összesítése";
			this.mnuLapOsszesites.Click += new System.EventHandler(this.mnuLapOsszesites_Click);
			this.mnuNyomtatas.Text = "&Nyomtatás";
			this.mnuNyomtatas.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] { this.mnuLapNyomtatas, this.mnuIntezmenyNyomtatas, this.mnuLajstromNyomtatas, this.mnuHibaListaNyomtatas, this.mnuRoviditesNyomtatas });
			this.mnuLapNyomtatas.Text = "A kijelölt lap táblái";
			this.mnuLapNyomtatas.Click += new System.EventHandler(this.mnuLapNyomtatas_Click);
			this.mnuIntezmenyNyomtatas.Text = "Az intézmény összes lapja";
			this.mnuIntezmenyNyomtatas.Click += new System.EventHandler(this.mnuIntezmenyNyomtatas_Click);
			this.mnuLajstromNyomtatas.Text = "Lajstrom";
			this.mnuLajstromNyomtatas.Click += new System.EventHandler(this.mnuLajstromNyomtatas_Click);
			this.mnuHibaListaNyomtatas.Text = "Hibalista";
			this.mnuHibaListaNyomtatas.Click += new System.EventHandler(this.mnuHibaListaNyomtatas_Click);
			this.mnuRoviditesNyomtatas.Text = "Rövidítések";
			this.mnuRoviditesNyomtatas.Click += new System.EventHandler(this.mnuRoviditesNyomtatas_Click);
			this.mnuHallgatoi.Text = "&Hallgatói adatok";
			this.mnuHallgatoi.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] { this.mnuHallgatoLista, this.mnuHallgatoiImport, this.mnuHallgatoiTorles, this.mnuSzakOsszesites, this.mnuVegzettsegOsszesites });
			this.mnuHallgatoLista.Text = "Hallgatók";
			this.mnuHallgatoLista.Click += new System.EventHandler(this.mnuHallgatoLista_Click);
			this.mnuHallgatoiImport.Text = "Importálás";
			this.mnuHallgatoiImport.Click += new System.EventHandler(this.mnuHallgatoiImport_Click);
			this.mnuHallgatoiTorles.Text = "A hallgatói adatok törlése";
			this.mnuHallgatoiTorles.Click += new System.EventHandler(this.mnuHallgatoiTorles_Click);
			this.mnuSzakOsszesites.Text = "Szakok táblái (a04t01, a04t02, a04t03, a04t10)";
			this.mnuSzakOsszesites.Click += new System.EventHandler(this.mnuSzakOsszesites_Click);
			this.mnuVegzettsegOsszesites.Text = "Végzettségek táblája (a04t13)";
			this.mnuVegzettsegOsszesites.Click += new System.EventHandler(this.mnuVegzettsegOsszesites_Click);
			this.SuspendLayout();
			//
			// tb_Eszkoztar
			//
			this.tb_Eszkoztar.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.tb_Eszkoztar.ButtonSize = new System.Drawing.Size(90, 22);
			this.tb_Eszkoztar.Dock = System.Windows.Forms.DockStyle.Top;
			this.tb_Eszkoztar.Name = "tb_Eszkoztar";
			this.tb_Eszkoztar.ShowToolTips = true;
			this.tb_Eszkoztar.TextAlign = System.Windows.Forms.ToolBarTextAlign.Right;
			//
			// pnl_Lajstrom
			//
			this.pnl_Lajstrom.Controls.Add(this.lvw_Tablak);
			this.pnl_Lajstrom.Controls.Add(this.lvw_Lapok);
			this.pnl_Lajstrom.Dock = System.Windows.Forms.DockStyle.Left;
			this.pnl_Lajstrom.Name = "pnl_Lajstrom";
			this.pnl_Lajstrom.Width = 330;
			//
			// lvw_Lapok
			//
			this.lvw_Lapok.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.col_Lap, this.col_LapTip, this.col_Megnevezes, this.col_Allapot });
			this.lvw_Lapok.Dock = System.Windows.Forms.DockStyle.Top;
			this.lvw_Lapok.FullRowSelect = true;
			this.lvw_Lapok.HideSelection = false;
			this.lvw_Lapok.Height = 220;
			this.lvw_Lapok.MultiSelect = false;
			this.lvw_Lapok.Name = "lvw_Lapok";
			this.lvw_Lapok.View = System.Windows.Forms.View.Details;
			this.lvw_Lapok.SelectedIndexChanged += new System.EventHandler(this.lvw_Lapok_SelectedIndexChanged);
			this.col_Lap.Text = "Lap";
			this.col_Lap.Width = 40;
			this.col_LapTip.Text = "Típus";
			this.col_LapTip.Width = 70;
			this.col_Megnevezes.Text = "Megnevezés";
			this.col_Megnevezes.Width = 130;
			this.col_Allapot.Text = "Állapot";
			this.col_Allapot.Width = 80;
			//
			// lvw_Tablak
			//
			this.lvw_Tablak.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.col_Tabla });
			this.lvw_Tablak.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lvw_Tablak.FullRowSelect = true;
			this.lvw_Tablak.HideSelection = false;
			this.lvw_Tablak.MultiSelect = false;
			this.lvw_Tablak.Name = "lvw_Tablak";
			this.lvw_Tablak.View = System.Windows.Forms.View.Details;
			this.lvw_Tablak.DoubleClick += new System.EventHandler(this.lvw_Tablak_DoubleClick);
			this.col_Tabla.Text = "Tábla";
			this.col_Tabla.Width = 300;
			//
			// spl_Lajstrom
			//
			this.spl_Lajstrom.Dock = System.Windows.Forms.DockStyle.Left;
			this.spl_Lajstrom.Name = "spl_Lajstrom";
			//
			// frm_Fomenu
			//
			this.ClientSize = new System.Drawing.Size(1000, 700);
			this.Controls.Add(this.spl_Lajstrom);
			this.Controls.Add(this.pnl_Lajstrom);
			this.Controls.Add(this.tb_Eszkoztar);
			this.IsMdiContainer = true;
			this.Menu = this.mnu_Fomenu;
			this.Name = "frm_Fomenu";
			this.Text = "Statisztikai adatlapok";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.pnl_Lajstrom.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		/// <summary>The sheet selected in the register; 0 when none is.</summary>
		public int Lapkod
		{
			// The Tag holds the sheet's l_id as a boxed int, set in LajstromFrissites, so the cast
			// depends on that.
			get { return lvw_Lapok.SelectedItems.Count == 0 ? 0 : (int)lvw_Lapok.SelectedItems[0].Tag; }
		}

		/// <summary>
		/// Reloads the register from LajstromUnion. elsoLap: select the first sheet instead of
		/// keeping the selected one.
		/// </summary>
		public void LajstromFrissites(bool elsoLap)
		{
			// The selection is saved before Items.Clear wipes it, so that it can be restored
			// below.
			int lapkod = Lapkod;
			ParameterLista p = new ParameterLista();
			p.Add("int_id", int_id);
			DataTable dt = new DB().ListaStrSql("SELECT l_id, LapTipNev, Megnevezes, Ellenorizve, Hiba FROM LajstromUnion WHERE int_id=? ORDER BY l_id", p);
			lvw_Lapok.BeginUpdate();
			lvw_Lapok.Items.Clear();
			foreach (DataRow sor in dt.Rows)
			{
				// Hiba takes precedence over Ellenorizve. For example, Hiba true with Ellenorizve
				// true shows "Hibás", and both false shows "Nem ellenőrzött".
				string allapot = Altalanos.Konv_bool(sor["Hiba"]) ? "Hibás" : (Altalanos.Konv_bool(sor["Ellenorizve"]) ? "Ellenőrizve" : "Nem ellenőrzött");
				ListViewItem elem = new ListViewItem(new string[] { sor["l_id"].ToString(), sor["LapTipNev"].ToString(), sor["Megnevezes"].ToString(), allapot });
				elem.Tag = Altalanos.Konv_int(sor["l_id"]);
				lvw_Lapok.Items.Add(elem);
				// The boxed Tag is compared by value with the saved int. When elsoLap is true, the
				// earlier sheet is never reselected.
				if (elem.Tag.Equals(lapkod) && !elsoLap) elem.Selected = true;
			}
			// This is the fallback when the saved sheet is gone or elsoLap is true. An empty
			// register leaves nothing selected, and Lapkod then returns 0.
			if (lvw_Lapok.SelectedItems.Count == 0 && lvw_Lapok.Items.Count > 0) lvw_Lapok.Items[0].Selected = true;
			lvw_Lapok.EndUpdate();
			// This is called directly, so the table list matches the register even when the
			// selection itself did not change.
			TablakFrissites();
		}

		private void lvw_Lapok_SelectedIndexChanged(object sender, EventArgs e)
		{
			TablakFrissites();
		}

		/// <summary>Lists the tables of the selected sheet's type from def_Tablak.</summary>
		private void TablakFrissites()
		{
			lvw_Tablak.Items.Clear();
			// With no sheet selected, the table list stays empty.
			if (Lapkod == 0) return;
			ParameterLista p = new ParameterLista();
			p.Add("LapTipKod", AdatlapMuveletek.AdatLapTipusSzam(Lapkod));
			// Only tables with TablaSzerkezet 1 or 2 are listed. The Bovitheto value fetched here
			// later decides which entry form opens.
			DataTable dt = new DB().ListaStrSql("SELECT TablaNev, Felirat, Bovitheto FROM def_Tablak WHERE LapTipKod=? AND TablaSzerkezet IN (1,2) ORDER BY TablaNev", p);
			foreach (DataRow sor in dt.Rows)
			{
				ListViewItem elem = new ListViewItem(sor["TablaNev"].ToString());
				// The whole DataRow goes into the Tag, so the double-click handler can read
				// TablaNev and Bovitheto without another query.
				elem.Tag = sor;
				lvw_Tablak.Items.Add(elem);
			}
		}

		/// <summary>Checks a sheet (every sheet when lapkod is 0) and tells the result.</summary>
		private void LapEllenorzes(int lapkod)
		{
			// The old error list is closed first; a fresh one is opened below only if the check
			// finds errors.
			HibaListaBezaras();
			frm_VizsgFolyamat vizsgalat = new frm_VizsgFolyamat(Int_id, lapkod, "", this);
			// The dialog is modal, so the check has finished before its result is read from
			// vizsgalat.Vizsgalat.
			vizsgalat.ShowDialog(this);
			// Refreshing with false keeps the checked sheet selected and shows its new status.
			LajstromFrissites(false);
			// There are three outcomes, tested in order: no errors, errors found in a completed
			// run (the list opens), or an interrupted run.
			if (vizsgalat.Vizsgalat.Hibatlan)
			{
				Uzen.Info("A vizsgálat nem talált hibát.");
			}
			else if (!vizsgalat.Vizsgalat.Megszakitas)
			{
				mnuHibaLista_Click(null, null);
				Uzen.Info("A vizsgálat hibákat talált.");
			}
			else
			{
				Uzen.Figyelmeztet("A vizsgálat megszakítva.");
			}
		}

		/// <summary>Opens the table chosen in the register for the selected sheet.</summary>
		public void lvw_Tablak_DoubleClick(object sender, EventArgs e)
		{
			if (lvw_Tablak.SelectedItems.Count == 0) return;
			DataRow sor = (DataRow)lvw_Tablak.SelectedItems[0].Tag;
			string tablaNev = sor["TablaNev"].ToString();
			// The sheet header tables (st...) have no form.
			if (tablaNev.StartsWith("st")) return;
			// The cast to Form gives the conditional a common type. Bovitheto must be a non-null
			// bool, or the (bool) cast throws.
			Form urlap = (bool)sor["Bovitheto"] ? (Form)new frm_GumiTabla(this, tablaNev, Int_id, Lapkod) : new frm_FixTabla(this, tablaNev, Int_id, Lapkod);
			// MdiParent is set before Show, so the window opens inside the main window.
			urlap.MdiParent = this;
			urlap.Show();
		}

		/// <summary>Checks the table of the active table window.</summary>
		private void mnuTablaEllenorzes_Click(object sender, EventArgs e)
		{
			// Only the two table window types are checked. With any other active child nothing is
			// checked, but the register is still refreshed.
			if (ActiveMdiChild is frm_FixTabla) ((frm_FixTabla)ActiveMdiChild).TablaEllenorzes();
			else if (ActiveMdiChild is frm_GumiTabla) ((frm_GumiTabla)ActiveMdiChild).TablaEllenorzes();
			LajstromFrissites(false);
		}

		private void mnuLapEllenorzes_Click(object sender, EventArgs e)
		{
			// The guard matters because LapEllenorzes treats 0 as every sheet. Without it, this
			// item would check all sheets when none is selected.
			if (Lapkod > 0) LapEllenorzes(Lapkod);
		}

		private void mnuOsszesLapEllenorzes_Click(object sender, EventArgs e)
		{
			// Here 0 stands for every sheet.
			LapEllenorzes(0);
		}

		/// <summary>Opens the error list; an open one is shown anew.</summary>
		public void mnuHibaLista_Click(object sender, EventArgs e)
		{
			// Each call replaces any open list, so the new window shows current contents.
			HibaListaBezaras();
			hibaLista = new frm_HibaLista();
			hibaLista.MdiParent = this;
			hibaLista.Show();
		}

		/// <summary>Closes the error list window if it is open.</summary>
		public void HibaListaBezaras()
		{
			// IsDisposed covers a list the user has already closed, which leaves a disposed
			// reference behind.
			if (hibaLista != null && !hibaLista.IsDisposed) hibaLista.Close();
			hibaLista = null;
		}

		private void mnuHibaListaUrites_Click(object sender, EventArgs e)
		{
			// The window is closed first, so no open list keeps showing entries that are being
			// cleared.
			HibaListaBezaras();
			HibaLista.Urit();
		}

		private void mnuOsszesLapOsszesites_Click(object sender, EventArgs e)
		{
			// This passes 0 where mnuLapOsszesites passes the selected sheet.
			new Osszesitesek().OsszesitesBazisban(Int_id, 0, "");
			LajstromFrissites(false);
		}

		private void mnuLapOsszesites_Click(object sender, EventArgs e)
		{
			// No sheet is selected, so there is nothing to total.
			if (Lapkod == 0) return;
			new Osszesitesek().OsszesitesBazisban(Int_id, Lapkod, "");
			LajstromFrissites(false);
		}

		private void mnuLapNyomtatas_Click(object sender, EventArgs e)
		{
			if (Lapkod == 0) return;
			// The sheet's type number comes from AdatLapTipusSzam, the same lookup that
			// TablakFrissites uses.
			NyomtatasHivasok.AdatlapNyomtatas(this, false, "-", Int_id, Lapkod, AdatlapMuveletek.AdatLapTipusSzam(Lapkod));
		}

		private void mnuIntezmenyNyomtatas_Click(object sender, EventArgs e)
		{
			NyomtatasHivasok.IntezmenyNyomtatas(this);
		}

		private void mnuLajstromNyomtatas_Click(object sender, EventArgs e)
		{
			NyomtatasHivasok.AdatlapNyomtatas(this, true, "-", Int_id, 0, 0);
		}

		private void mnuHibaListaNyomtatas_Click(object sender, EventArgs e)
		{
			NyomtatasHivasok.HibaListaNyomtas(Int_id);
		}

		private void mnuRoviditesNyomtatas_Click(object sender, EventArgs e)
		{
			NyomtatasHivasok.RoviditesNyomtas();
		}

		private void mnuHallgatoLista_Click(object sender, EventArgs e)
		{
			// Lapkod is passed as it stands, and is 0 when no sheet is selected.
			frm_HallgatoLista lista = new frm_HallgatoLista(Int_id, Lapkod);
			lista.MdiParent = this;
			lista.Show();
		}

		private void mnuHallgatoiImport_Click(object sender, EventArgs e)
		{
			new Hallgatoi(Int_id).Importalas();
		}

		private void mnuHallgatoiTorles_Click(object sender, EventArgs e)
		{
			// Only an explicit Yes continues; No or closing the box does nothing.
			if (MessageBox.Show(this, "Biztosan törli az összes hallgatói adatot?", "Törlés", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
			// Both deletes have no WHERE clause, so every student and every degree row is removed,
			// whatever their int_id.
			Tablak.tbl_Hallgatoi.TeljesTorles();
			Tablak.tbl_HallgatoiVegzettseg.TeljesTorles();
			Uzen.Info("A hallgatói adatok törlése befejeződött.");
		}

		private void mnuSzakOsszesites_Click(object sender, EventArgs e)
		{
			// This item passes true, and the degree item below passes false. Both refresh the
			// register afterwards so changed statuses show.
			new HallgatoiOssz(Int_id, 0, "", true).Osszesites();
			LajstromFrissites(false);
		}

		private void mnuVegzettsegOsszesites_Click(object sender, EventArgs e)
		{
			new HallgatoiOssz(Int_id, 0, "", false).Osszesites();
			LajstromFrissites(false);
		}
	}
}
