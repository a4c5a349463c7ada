/*
 * Shows one fixed-layout table for editing in a grid, with header and row-label panels built from
 * database layout rows around it. On Load, TblFormatumBeolv reads sizes from def_Tablak and
 * def_Feliratok. FejlecFeltoltes turns each def_Feliratok row into a positioned label. Tabla fills
 * types and data, and UrlapFormazas lays out the panels, maximum size and grid column styles.
 * While the user works, the scroll handler moves the header panels with the grid, and cell changes
 * skip disabled cells and highlight the matching row and column number labels. Buttons save,
 * print, refresh or zero the data, and closing asks to save while Tabla.AdatModosult is true.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using zalrerix.Komponensek;
using zalrerix.Tablak;
using zalrerix.Ellenorzes;
using zalrerix.Nyomtatas;

namespace zalrerix
{
	/// <summary>
	/// Derives from Frm_Alap and uses its margin, colour and maximum-size fields (urlapMargoFennt,
	/// urlapMaxSzelesseg and the like) and UrlapMaxMeret, none of which are declared in this class.
	/// </summary>
	public class frm_FixTabla : zalrerix.Komponensek.Frm_Alap
	{
		#region SAJAT FELEPITES
		/// <summary>
		/// Last accepted cell as absolute zero-based table row and column; TovabbLepes compares
		/// against it to find the direction of movement and returns to it when no enabled cell lies
		/// ahead.
		/// </summary>
		private int oldOszlop=0,oldSor=0;
		public Tablak.tbl_FixTabla Tabla=null;
		/// <summary>
		/// Stays true until Load has built the layout, so Resize events raised during construction
		/// and loading do nothing.
		/// </summary>
		public bool mostLoad=true;
		//Táblafejléc adatai
		private int oldalGridOszlopSzelesseg,oldalGridOszlopokSzama;
		private int fejGridSorMagassag,fejGridSorokSzama;
		private int fej2GridSorokSzama,fej2GridOszlopokSzama;
		private bool fixOszlopFejlec=false;
		private string fixOszlopSzelessegek=string.Empty;
		//Publikus objektum adatok
		public int tblOszlopSzelesseg;
		public int tblSorMagassag;
		/// <summary>
		/// Both values come from the def_Tablak row read in TblFormatumBeolv; NyomtatasiNagyitas
		/// stays 1 if that read fails.
		/// </summary>
		public int NyomtatasiPozicio;
		public float NyomtatasiNagyitas=1;
		/// <summary>
		/// Pixel sizes of the table-name label and the gap used between buttons and at the left
		/// edge.
		/// </summary>
		private const int tblNevMagassag=30;
		private const int tblNevSzelesseg=70;
		private const int gombTavolsag=5;

		private System.ComponentModel.IContainer components;
		private zalrerix.Komponensek.Lbl_Alap lbl_TablaFelirat;
		private System.Windows.Forms.Panel pnl_fej_alap;
		private System.Windows.Forms.Panel pnl_fej;
		private System.Windows.Forms.Panel pnl_oldal_alap;
		private System.Windows.Forms.Panel pnl_oldal;
		private zalrerix.Komponensek.Dgrd_FixTabla dgrd_adat;
		private zalrerix.Komponensek.Btn_Alap btn_Torol;
		private zalrerix.Komponensek.Btn_Alap btn_Frissit;
		private zalrerix.Komponensek.Btn_Alap btn_Bezar;
		private zalrerix.Komponensek.Btn_Alap btn_Ment;
		private zalrerix.Komponensek.Btn_Alap btn_Nyomtat;
		private System.Windows.Forms.Panel pnl_GombSor;
		private System.Windows.Forms.Panel pnl_fej2_alap;
		private System.Windows.Forms.Panel pnl_fej2;
		private System.Windows.Forms.ToolTip toolTip1;
		private zalrerix.Komponensek.Lbl_Alap lbl_TablaNev;

		/// <summary>
		/// Hooks the owner form's Closing so closing the owner also closes this form, which runs
		/// this form's save prompt; cancelling that prompt does not touch the owner's event args,
		/// so the owner still closes. The Closed handler removes the hook so the owner no longer
		/// calls into a closed form.
		/// </summary>
		public frm_FixTabla(System.Windows.Forms.Form urlap,string TablaNev,int intkod,int lapkod)
		{
			// A Windows Form-tervezõ számára szükség van ez a hívás
			InitializeComponent();

			Tabla=new tbl_FixTabla(TablaNev,intkod,lapkod);
			urlap.Closing+=new CancelEventHandler(this.OnClosing_Kulso);
			this.Closed+=delegate { urlap.Closing-=new CancelEventHandler(this.OnClosing_Kulso); };
		}

		/// <summary>
		/// Constructor without an owner form; TablaNyomtatas uses it for the two helper tables it
		/// prints.
		/// </summary>
		public frm_FixTabla(string TablaNev,int intkod,int lapkod)
		{
			// A Windows Form-tervezõ számára szükség van ez a hívás
			InitializeComponent();

			Tabla=new tbl_FixTabla(TablaNev,intkod,lapkod);
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion
		#region Windows Form-tervezõ által létrehozott kód
		/// <summary>
		/// A tervezõ támogatásához szükséges metódus - nem módosítható
		/// a tartalma a kód szerkesztõvel.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frm_FixTabla));
			this.lbl_TablaFelirat = new zalrerix.Komponensek.Lbl_Alap();
			this.dgrd_adat = new zalrerix.Komponensek.Dgrd_FixTabla();
			this.pnl_fej_alap = new System.Windows.Forms.Panel();
			this.pnl_fej = new System.Windows.Forms.Panel();
			this.pnl_oldal_alap = new System.Windows.Forms.Panel();
			this.pnl_oldal = new System.Windows.Forms.Panel();
			this.lbl_TablaNev = new zalrerix.Komponensek.Lbl_Alap();
			this.pnl_GombSor = new System.Windows.Forms.Panel();
			this.btn_Nyomtat = new zalrerix.Komponensek.Btn_Alap();
			this.btn_Torol = new zalrerix.Komponensek.Btn_Alap();
			this.btn_Frissit = new zalrerix.Komponensek.Btn_Alap();
			this.btn_Bezar = new zalrerix.Komponensek.Btn_Alap();
			this.btn_Ment = new zalrerix.Komponensek.Btn_Alap();
			this.pnl_fej2_alap = new System.Windows.Forms.Panel();
			this.pnl_fej2 = new System.Windows.Forms.Panel();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			((System.ComponentModel.ISupportInitialize)(this.dgrd_adat)).BeginInit();
			this.pnl_fej_alap.SuspendLayout();
			this.pnl_oldal_alap.SuspendLayout();
			this.pnl_GombSor.SuspendLayout();
			this.pnl_fej2_alap.SuspendLayout();
			this.SuspendLayout();
			// 
			// lbl_TablaFelirat
			// 
			this.lbl_TablaFelirat.AccessibleDescription = resources.GetString("lbl_TablaFelirat.AccessibleDescription");
			this.lbl_TablaFelirat.AccessibleName = resources.GetString("lbl_TablaFelirat.AccessibleName");
			this.lbl_TablaFelirat.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbl_TablaFelirat.Anchor")));
			this.lbl_TablaFelirat.AutoSize = ((bool)(resources.GetObject("lbl_TablaFelirat.AutoSize")));
			this.lbl_TablaFelirat.BackColor = System.Drawing.Color.Transparent;
			this.lbl_TablaFelirat.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbl_TablaFelirat.Dock")));
			this.lbl_TablaFelirat.Enabled = ((bool)(resources.GetObject("lbl_TablaFelirat.Enabled")));
			this.lbl_TablaFelirat.Font = ((System.Drawing.Font)(resources.GetObject("lbl_TablaFelirat.Font")));
			this.lbl_TablaFelirat.ForeColor = System.Drawing.Color.Black;
			this.lbl_TablaFelirat.Image = ((System.Drawing.Image)(resources.GetObject("lbl_TablaFelirat.Image")));
			this.lbl_TablaFelirat.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbl_TablaFelirat.ImageAlign")));
			this.lbl_TablaFelirat.ImageIndex = ((int)(resources.GetObject("lbl_TablaFelirat.ImageIndex")));
			this.lbl_TablaFelirat.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbl_TablaFelirat.ImeMode")));
			this.lbl_TablaFelirat.Location = ((System.Drawing.Point)(resources.GetObject("lbl_TablaFelirat.Location")));
			this.lbl_TablaFelirat.Name = "lbl_TablaFelirat";
			this.lbl_TablaFelirat.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbl_TablaFelirat.RightToLeft")));
			this.lbl_TablaFelirat.Size = ((System.Drawing.Size)(resources.GetObject("lbl_TablaFelirat.Size")));
			this.lbl_TablaFelirat.TabIndex = ((int)(resources.GetObject("lbl_TablaFelirat.TabIndex")));
			this.lbl_TablaFelirat.Text = resources.GetString("lbl_TablaFelirat.Text");
			this.lbl_TablaFelirat.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbl_TablaFelirat.TextAlign")));
			this.toolTip1.SetToolTip(this.lbl_TablaFelirat, resources.GetString("lbl_TablaFelirat.ToolTip"));
			this.lbl_TablaFelirat.Visible = ((bool)(resources.GetObject("lbl_TablaFelirat.Visible")));
			// 
			// dgrd_adat
			// 
			this.dgrd_adat.AccessibleDescription = resources.GetString("dgrd_adat.AccessibleDescription");
			this.dgrd_adat.AccessibleName = resources.GetString("dgrd_adat.AccessibleName");
			this.dgrd_adat.AllowSorting = false;
			this.dgrd_adat.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("dgrd_adat.Anchor")));
			this.dgrd_adat.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("dgrd_adat.BackgroundImage")));
			this.dgrd_adat.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.dgrd_adat.CaptionFont = ((System.Drawing.Font)(resources.GetObject("dgrd_adat.CaptionFont")));
			this.dgrd_adat.CaptionText = resources.GetString("dgrd_adat.CaptionText");
			this.dgrd_adat.CaptionVisible = false;
			this.dgrd_adat.ColumnHeadersVisible = false;
			this.dgrd_adat.DataMember = "";
			this.dgrd_adat.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("dgrd_adat.Dock")));
			this.dgrd_adat.Enabled = ((bool)(resources.GetObject("dgrd_adat.Enabled")));
			this.dgrd_adat.Font = ((System.Drawing.Font)(resources.GetObject("dgrd_adat.Font")));
			this.dgrd_adat.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dgrd_adat.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("dgrd_adat.ImeMode")));
			this.dgrd_adat.Location = ((System.Drawing.Point)(resources.GetObject("dgrd_adat.Location")));
			this.dgrd_adat.Name = "dgrd_adat";
			this.dgrd_adat.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("dgrd_adat.RightToLeft")));
			this.dgrd_adat.Size = ((System.Drawing.Size)(resources.GetObject("dgrd_adat.Size")));
			this.dgrd_adat.TabIndex = ((int)(resources.GetObject("dgrd_adat.TabIndex")));
			this.toolTip1.SetToolTip(this.dgrd_adat, resources.GetString("dgrd_adat.ToolTip"));
			this.dgrd_adat.VanToolTip = false;
			this.dgrd_adat.Visible = ((bool)(resources.GetObject("dgrd_adat.Visible")));
			this.dgrd_adat.Scroll += new System.EventHandler(this.dgrd_adat_Scroll);
			this.dgrd_adat.CurrentCellChanged += new System.EventHandler(this.dgrd_adat_CurrentCellChanged);
			// 
			// pnl_fej_alap
			// 
			this.pnl_fej_alap.AccessibleDescription = resources.GetString("pnl_fej_alap.AccessibleDescription");
			this.pnl_fej_alap.AccessibleName = resources.GetString("pnl_fej_alap.AccessibleName");
			this.pnl_fej_alap.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pnl_fej_alap.Anchor")));
			this.pnl_fej_alap.AutoScroll = ((bool)(resources.GetObject("pnl_fej_alap.AutoScroll")));
			this.pnl_fej_alap.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("pnl_fej_alap.AutoScrollMargin")));
			this.pnl_fej_alap.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("pnl_fej_alap.AutoScrollMinSize")));
			this.pnl_fej_alap.BackColor = System.Drawing.Color.FromArgb(255, 255, 128);
			this.pnl_fej_alap.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnl_fej_alap.BackgroundImage")));
			this.pnl_fej_alap.Controls.Add(this.pnl_fej);
			this.pnl_fej_alap.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pnl_fej_alap.Dock")));
			this.pnl_fej_alap.Enabled = ((bool)(resources.GetObject("pnl_fej_alap.Enabled")));
			this.pnl_fej_alap.Font = ((System.Drawing.Font)(resources.GetObject("pnl_fej_alap.Font")));
			this.pnl_fej_alap.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pnl_fej_alap.ImeMode")));
			this.pnl_fej_alap.Location = ((System.Drawing.Point)(resources.GetObject("pnl_fej_alap.Location")));
			this.pnl_fej_alap.Name = "pnl_fej_alap";
			this.pnl_fej_alap.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pnl_fej_alap.RightToLeft")));
			this.pnl_fej_alap.Size = ((System.Drawing.Size)(resources.GetObject("pnl_fej_alap.Size")));
			this.pnl_fej_alap.TabIndex = ((int)(resources.GetObject("pnl_fej_alap.TabIndex")));
			this.pnl_fej_alap.Text = resources.GetString("pnl_fej_alap.Text");
			this.toolTip1.SetToolTip(this.pnl_fej_alap, resources.GetString("pnl_fej_alap.ToolTip"));
			this.pnl_fej_alap.Visible = ((bool)(resources.GetObject("pnl_fej_alap.Visible")));
			// 
			// pnl_fej
			// 
			this.pnl_fej.AccessibleDescription = resources.GetString("pnl_fej.AccessibleDescription");
			this.pnl_fej.AccessibleName = resources.GetString("pnl_fej.AccessibleName");
			this.pnl_fej.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pnl_fej.Anchor")));
			this.pnl_fej.AutoScroll = ((bool)(resources.GetObject("pnl_fej.AutoScroll")));
			this.pnl_fej.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("pnl_fej.AutoScrollMargin")));
			this.pnl_fej.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("pnl_fej.AutoScrollMinSize")));
			this.pnl_fej.BackColor = System.Drawing.Color.FromArgb(255, 128, 0);
			this.pnl_fej.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnl_fej.BackgroundImage")));
			this.pnl_fej.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pnl_fej.Dock")));
			this.pnl_fej.Enabled = ((bool)(resources.GetObject("pnl_fej.Enabled")));
			this.pnl_fej.Font = ((System.Drawing.Font)(resources.GetObject("pnl_fej.Font")));
			this.pnl_fej.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pnl_fej.ImeMode")));
			this.pnl_fej.Location = ((System.Drawing.Point)(resources.GetObject("pnl_fej.Location")));
			this.pnl_fej.Name = "pnl_fej";
			this.pnl_fej.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pnl_fej.RightToLeft")));
			this.pnl_fej.Size = ((System.Drawing.Size)(resources.GetObject("pnl_fej.Size")));
			this.pnl_fej.TabIndex = ((int)(resources.GetObject("pnl_fej.TabIndex")));
			this.pnl_fej.Text = resources.GetString("pnl_fej.Text");
			this.toolTip1.SetToolTip(this.pnl_fej, resources.GetString("pnl_fej.ToolTip"));
			this.pnl_fej.Visible = ((bool)(resources.GetObject("pnl_fej.Visible")));
			// 
			// pnl_oldal_alap
			// 
			this.pnl_oldal_alap.AccessibleDescription = resources.GetString("pnl_oldal_alap.AccessibleDescription");
			this.pnl_oldal_alap.AccessibleName = resources.GetString("pnl_oldal_alap.AccessibleName");
			this.pnl_oldal_alap.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pnl_oldal_alap.Anchor")));
			this.pnl_oldal_alap.AutoScroll = ((bool)(resources.GetObject("pnl_oldal_alap.AutoScroll")));
			this.pnl_oldal_alap.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("pnl_oldal_alap.AutoScrollMargin")));
			this.pnl_oldal_alap.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("pnl_oldal_alap.AutoScrollMinSize")));
			this.pnl_oldal_alap.BackColor = System.Drawing.Color.FromArgb(255, 192, 255);
			this.pnl_oldal_alap.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnl_oldal_alap.BackgroundImage")));
			this.pnl_oldal_alap.Controls.Add(this.pnl_oldal);
			this.pnl_oldal_alap.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pnl_oldal_alap.Dock")));
			this.pnl_oldal_alap.Enabled = ((bool)(resources.GetObject("pnl_oldal_alap.Enabled")));
			this.pnl_oldal_alap.Font = ((System.Drawing.Font)(resources.GetObject("pnl_oldal_alap.Font")));
			this.pnl_oldal_alap.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pnl_oldal_alap.ImeMode")));
			this.pnl_oldal_alap.Location = ((System.Drawing.Point)(resources.GetObject("pnl_oldal_alap.Location")));
			this.pnl_oldal_alap.Name = "pnl_oldal_alap";
			this.pnl_oldal_alap.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pnl_oldal_alap.RightToLeft")));
			this.pnl_oldal_alap.Size = ((System.Drawing.Size)(resources.GetObject("pnl_oldal_alap.Size")));
			this.pnl_oldal_alap.TabIndex = ((int)(resources.GetObject("pnl_oldal_alap.TabIndex")));
			this.pnl_oldal_alap.Text = resources.GetString("pnl_oldal_alap.Text");
			this.toolTip1.SetToolTip(this.pnl_oldal_alap, resources.GetString("pnl_oldal_alap.ToolTip"));
			this.pnl_oldal_alap.Visible = ((bool)(resources.GetObject("pnl_oldal_alap.Visible")));
			// 
			// pnl_oldal
			// 
			this.pnl_oldal.AccessibleDescription = resources.GetString("pnl_oldal.AccessibleDescription");
			this.pnl_oldal.AccessibleName = resources.GetString("pnl_oldal.AccessibleName");
			this.pnl_oldal.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pnl_oldal.Anchor")));
			this.pnl_oldal.AutoScroll = ((bool)(resources.GetObject("pnl_oldal.AutoScroll")));
			this.pnl_oldal.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("pnl_oldal.AutoScrollMargin")));
			this.pnl_oldal.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("pnl_oldal.AutoScrollMinSize")));
			this.pnl_oldal.BackColor = System.Drawing.Color.Red;
			this.pnl_oldal.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnl_oldal.BackgroundImage")));
			this.pnl_oldal.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pnl_oldal.Dock")));
			this.pnl_oldal.Enabled = ((bool)(resources.GetObject("pnl_oldal.Enabled")));
			this.pnl_oldal.Font = ((System.Drawing.Font)(resources.GetObject("pnl_oldal.Font")));
			this.pnl_oldal.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pnl_oldal.ImeMode")));
			this.pnl_oldal.Location = ((System.Drawing.Point)(resources.GetObject("pnl_oldal.Location")));
			this.pnl_oldal.Name = "pnl_oldal";
			this.pnl_oldal.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pnl_oldal.RightToLeft")));
			this.pnl_oldal.Size = ((System.Drawing.Size)(resources.GetObject("pnl_oldal.Size")));
			this.pnl_oldal.TabIndex = ((int)(resources.GetObject("pnl_oldal.TabIndex")));
			this.pnl_oldal.Text = resources.GetString("pnl_oldal.Text");
			this.toolTip1.SetToolTip(this.pnl_oldal, resources.GetString("pnl_oldal.ToolTip"));
			this.pnl_oldal.Visible = ((bool)(resources.GetObject("pnl_oldal.Visible")));
			// 
			// lbl_TablaNev
			// 
			this.lbl_TablaNev.AccessibleDescription = resources.GetString("lbl_TablaNev.AccessibleDescription");
			this.lbl_TablaNev.AccessibleName = resources.GetString("lbl_TablaNev.AccessibleName");
			this.lbl_TablaNev.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbl_TablaNev.Anchor")));
			this.lbl_TablaNev.AutoSize = ((bool)(resources.GetObject("lbl_TablaNev.AutoSize")));
			this.lbl_TablaNev.BackColor = System.Drawing.Color.Transparent;
			this.lbl_TablaNev.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbl_TablaNev.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbl_TablaNev.Dock")));
			this.lbl_TablaNev.Enabled = ((bool)(resources.GetObject("lbl_TablaNev.Enabled")));
			this.lbl_TablaNev.Font = ((System.Drawing.Font)(resources.GetObject("lbl_TablaNev.Font")));
			this.lbl_TablaNev.ForeColor = System.Drawing.Color.Black;
			this.lbl_TablaNev.Image = ((System.Drawing.Image)(resources.GetObject("lbl_TablaNev.Image")));
			this.lbl_TablaNev.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbl_TablaNev.ImageAlign")));
			this.lbl_TablaNev.ImageIndex = ((int)(resources.GetObject("lbl_TablaNev.ImageIndex")));
			this.lbl_TablaNev.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbl_TablaNev.ImeMode")));
			this.lbl_TablaNev.Location = ((System.Drawing.Point)(resources.GetObject("lbl_TablaNev.Location")));
			this.lbl_TablaNev.Name = "lbl_TablaNev";
			this.lbl_TablaNev.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbl_TablaNev.RightToLeft")));
			this.lbl_TablaNev.Size = ((System.Drawing.Size)(resources.GetObject("lbl_TablaNev.Size")));
			this.lbl_TablaNev.TabIndex = ((int)(resources.GetObject("lbl_TablaNev.TabIndex")));
			this.lbl_TablaNev.Text = resources.GetString("lbl_TablaNev.Text");
			this.lbl_TablaNev.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbl_TablaNev.TextAlign")));
			this.toolTip1.SetToolTip(this.lbl_TablaNev, resources.GetString("lbl_TablaNev.ToolTip"));
			this.lbl_TablaNev.Visible = ((bool)(resources.GetObject("lbl_TablaNev.Visible")));
			// 
			// pnl_GombSor
			// 
			this.pnl_GombSor.AccessibleDescription = resources.GetString("pnl_GombSor.AccessibleDescription");
			this.pnl_GombSor.AccessibleName = resources.GetString("pnl_GombSor.AccessibleName");
			this.pnl_GombSor.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pnl_GombSor.Anchor")));
			this.pnl_GombSor.AutoScroll = ((bool)(resources.GetObject("pnl_GombSor.AutoScroll")));
			this.pnl_GombSor.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("pnl_GombSor.AutoScrollMargin")));
			this.pnl_GombSor.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("pnl_GombSor.AutoScrollMinSize")));
			this.pnl_GombSor.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnl_GombSor.BackgroundImage")));
			this.pnl_GombSor.Controls.Add(this.btn_Nyomtat);
			this.pnl_GombSor.Controls.Add(this.btn_Torol);
			this.pnl_GombSor.Controls.Add(this.btn_Frissit);
			this.pnl_GombSor.Controls.Add(this.btn_Bezar);
			this.pnl_GombSor.Controls.Add(this.btn_Ment);
			this.pnl_GombSor.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pnl_GombSor.Dock")));
			this.pnl_GombSor.Enabled = ((bool)(resources.GetObject("pnl_GombSor.Enabled")));
			this.pnl_GombSor.Font = ((System.Drawing.Font)(resources.GetObject("pnl_GombSor.Font")));
			this.pnl_GombSor.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pnl_GombSor.ImeMode")));
			this.pnl_GombSor.Location = ((System.Drawing.Point)(resources.GetObject("pnl_GombSor.Location")));
			this.pnl_GombSor.Name = "pnl_GombSor";
			this.pnl_GombSor.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pnl_GombSor.RightToLeft")));
			this.pnl_GombSor.Size = ((System.Drawing.Size)(resources.GetObject("pnl_GombSor.Size")));
			this.pnl_GombSor.TabIndex = ((int)(resources.GetObject("pnl_GombSor.TabIndex")));
			this.pnl_GombSor.Text = resources.GetString("pnl_GombSor.Text");
			this.toolTip1.SetToolTip(this.pnl_GombSor, resources.GetString("pnl_GombSor.ToolTip"));
			this.pnl_GombSor.Visible = ((bool)(resources.GetObject("pnl_GombSor.Visible")));
			// 
			// btn_Nyomtat
			// 
			this.btn_Nyomtat.AccessibleDescription = resources.GetString("btn_Nyomtat.AccessibleDescription");
			this.btn_Nyomtat.AccessibleName = resources.GetString("btn_Nyomtat.AccessibleName");
			this.btn_Nyomtat.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btn_Nyomtat.Anchor")));
			this.btn_Nyomtat.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn_Nyomtat.BackgroundImage")));
			this.btn_Nyomtat.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btn_Nyomtat.Dock")));
			this.btn_Nyomtat.Enabled = ((bool)(resources.GetObject("btn_Nyomtat.Enabled")));
			this.btn_Nyomtat.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btn_Nyomtat.FlatStyle")));
			this.btn_Nyomtat.Font = ((System.Drawing.Font)(resources.GetObject("btn_Nyomtat.Font")));
			this.btn_Nyomtat.Image = ((System.Drawing.Image)(resources.GetObject("btn_Nyomtat.Image")));
			this.btn_Nyomtat.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btn_Nyomtat.ImageAlign")));
			this.btn_Nyomtat.ImageIndex = ((int)(resources.GetObject("btn_Nyomtat.ImageIndex")));
			this.btn_Nyomtat.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btn_Nyomtat.ImeMode")));
			this.btn_Nyomtat.Location = ((System.Drawing.Point)(resources.GetObject("btn_Nyomtat.Location")));
			this.btn_Nyomtat.Name = "btn_Nyomtat";
			this.btn_Nyomtat.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btn_Nyomtat.RightToLeft")));
			this.btn_Nyomtat.Size = ((System.Drawing.Size)(resources.GetObject("btn_Nyomtat.Size")));
			this.btn_Nyomtat.TabIndex = ((int)(resources.GetObject("btn_Nyomtat.TabIndex")));
			this.btn_Nyomtat.Text = resources.GetString("btn_Nyomtat.Text");
			this.btn_Nyomtat.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btn_Nyomtat.TextAlign")));
			this.toolTip1.SetToolTip(this.btn_Nyomtat, resources.GetString("btn_Nyomtat.ToolTip"));
			this.btn_Nyomtat.Visible = ((bool)(resources.GetObject("btn_Nyomtat.Visible")));
			this.btn_Nyomtat.Click += new System.EventHandler(this.btn_Nyomtat_Click);
			// 
			// btn_Torol
			// 
			this.btn_Torol.AccessibleDescription = resources.GetString("btn_Torol.AccessibleDescription");
			this.btn_Torol.AccessibleName = resources.GetString("btn_Torol.AccessibleName");
			this.btn_Torol.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btn_Torol.Anchor")));
			this.btn_Torol.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn_Torol.BackgroundImage")));
			this.btn_Torol.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btn_Torol.Dock")));
			this.btn_Torol.Enabled = ((bool)(resources.GetObject("btn_Torol.Enabled")));
			this.btn_Torol.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btn_Torol.FlatStyle")));
			this.btn_Torol.Font = ((System.Drawing.Font)(resources.GetObject("btn_Torol.Font")));
			this.btn_Torol.Image = ((System.Drawing.Image)(resources.GetObject("btn_Torol.Image")));
			this.btn_Torol.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btn_Torol.ImageAlign")));
			this.btn_Torol.ImageIndex = ((int)(resources.GetObject("btn_Torol.ImageIndex")));
			this.btn_Torol.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btn_Torol.ImeMode")));
			this.btn_Torol.Location = ((System.Drawing.Point)(resources.GetObject("btn_Torol.Location")));
			this.btn_Torol.Name = "btn_Torol";
			this.btn_Torol.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btn_Torol.RightToLeft")));
			this.btn_Torol.Size = ((System.Drawing.Size)(resources.GetObject("btn_Torol.Size")));
			this.btn_Torol.TabIndex = ((int)(resources.GetObject("btn_Torol.TabIndex")));
			this.btn_Torol.Text = resources.GetString("btn_Torol.Text");
			this.btn_Torol.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btn_Torol.TextAlign")));
			this.toolTip1.SetToolTip(this.btn_Torol, resources.GetString("btn_Torol.ToolTip"));
			this.btn_Torol.Visible = ((bool)(resources.GetObject("btn_Torol.Visible")));
			this.btn_Torol.Click += new System.EventHandler(this.btn_Torol_Click);
			// 
			// btn_Frissit
			// 
			this.btn_Frissit.AccessibleDescription = resources.GetString("btn_Frissit.AccessibleDescription");
			this.btn_Frissit.AccessibleName = resources.GetString("btn_Frissit.AccessibleName");
			this.btn_Frissit.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btn_Frissit.Anchor")));
			this.btn_Frissit.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn_Frissit.BackgroundImage")));
			this.btn_Frissit.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btn_Frissit.Dock")));
			this.btn_Frissit.Enabled = ((bool)(resources.GetObject("btn_Frissit.Enabled")));
			this.btn_Frissit.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btn_Frissit.FlatStyle")));
			this.btn_Frissit.Font = ((System.Drawing.Font)(resources.GetObject("btn_Frissit.Font")));
			this.btn_Frissit.Image = ((System.Drawing.Image)(resources.GetObject("btn_Frissit.Image")));
			this.btn_Frissit.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btn_Frissit.ImageAlign")));
			this.btn_Frissit.ImageIndex = ((int)(resources.GetObject("btn_Frissit.ImageIndex")));
			this.btn_Frissit.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btn_Frissit.ImeMode")));
			this.btn_Frissit.Location = ((System.Drawing.Point)(resources.GetObject("btn_Frissit.Location")));
			this.btn_Frissit.Name = "btn_Frissit";
			this.btn_Frissit.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btn_Frissit.RightToLeft")));
			this.btn_Frissit.Size = ((System.Drawing.Size)(resources.GetObject("btn_Frissit.Size")));
			this.btn_Frissit.TabIndex = ((int)(resources.GetObject("btn_Frissit.TabIndex")));
			this.btn_Frissit.Text = resources.GetString("btn_Frissit.Text");
			this.btn_Frissit.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btn_Frissit.TextAlign")));
			this.toolTip1.SetToolTip(this.btn_Frissit, resources.GetString("btn_Frissit.ToolTip"));
			this.btn_Frissit.Visible = ((bool)(resources.GetObject("btn_Frissit.Visible")));
			this.btn_Frissit.Click += new System.EventHandler(this.btn_Frissit_Click);
			// 
			// btn_Bezar
			// 
			this.btn_Bezar.AccessibleDescription = resources.GetString("btn_Bezar.AccessibleDescription");
			this.btn_Bezar.AccessibleName = resources.GetString("btn_Bezar.AccessibleName");
			this.btn_Bezar.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btn_Bezar.Anchor")));
			this.btn_Bezar.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn_Bezar.BackgroundImage")));
			this.btn_Bezar.CausesValidation = false;
			this.btn_Bezar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btn_Bezar.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btn_Bezar.Dock")));
			this.btn_Bezar.Enabled = ((bool)(resources.GetObject("btn_Bezar.Enabled")));
			this.btn_Bezar.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btn_Bezar.FlatStyle")));
			this.btn_Bezar.Font = ((System.Drawing.Font)(resources.GetObject("btn_Bezar.Font")));
			this.btn_Bezar.Image = ((System.Drawing.Image)(resources.GetObject("btn_Bezar.Image")));
			this.btn_Bezar.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btn_Bezar.ImageAlign")));
			this.btn_Bezar.ImageIndex = ((int)(resources.GetObject("btn_Bezar.ImageIndex")));
			this.btn_Bezar.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btn_Bezar.ImeMode")));
			this.btn_Bezar.Location = ((System.Drawing.Point)(resources.GetObject("btn_Bezar.Location")));
			this.btn_Bezar.Name = "btn_Bezar";
			this.btn_Bezar.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btn_Bezar.RightToLeft")));
			this.btn_Bezar.Size = ((System.Drawing.Size)(resources.GetObject("btn_Bezar.Size")));
			this.btn_Bezar.TabIndex = ((int)(resources.GetObject("btn_Bezar.TabIndex")));
			this.btn_Bezar.Text = resources.GetString("btn_Bezar.Text");
			this.btn_Bezar.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btn_Bezar.TextAlign")));
			this.toolTip1.SetToolTip(this.btn_Bezar, resources.GetString("btn_Bezar.ToolTip"));
			this.btn_Bezar.Visible = ((bool)(resources.GetObject("btn_Bezar.Visible")));
			this.btn_Bezar.Click += new System.EventHandler(this.btn_Bezar_Click);
			// 
			// btn_Ment
			// 
			this.btn_Ment.AccessibleDescription = resources.GetString("btn_Ment.AccessibleDescription");
			this.btn_Ment.AccessibleName = resources.GetString("btn_Ment.AccessibleName");
			this.btn_Ment.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btn_Ment.Anchor")));
			this.btn_Ment.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn_Ment.BackgroundImage")));
			this.btn_Ment.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btn_Ment.Dock")));
			this.btn_Ment.Enabled = ((bool)(resources.GetObject("btn_Ment.Enabled")));
			this.btn_Ment.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btn_Ment.FlatStyle")));
			this.btn_Ment.Font = ((System.Drawing.Font)(resources.GetObject("btn_Ment.Font")));
			this.btn_Ment.Image = ((System.Drawing.Image)(resources.GetObject("btn_Ment.Image")));
			this.btn_Ment.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btn_Ment.ImageAlign")));
			this.btn_Ment.ImageIndex = ((int)(resources.GetObject("btn_Ment.ImageIndex")));
			this.btn_Ment.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btn_Ment.ImeMode")));
			this.btn_Ment.Location = ((System.Drawing.Point)(resources.GetObject("btn_Ment.Location")));
			this.btn_Ment.Name = "btn_Ment";
			this.btn_Ment.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btn_Ment.RightToLeft")));
			this.btn_Ment.Size = ((System.Drawing.Size)(resources.GetObject("btn_Ment.Size")));
			this.btn_Ment.TabIndex = ((int)(resources.GetObject("btn_Ment.TabIndex")));
			this.btn_Ment.Text = resources.GetString("btn_Ment.Text");
			this.btn_Ment.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btn_Ment.TextAlign")));
			this.toolTip1.SetToolTip(this.btn_Ment, resources.GetString("btn_Ment.ToolTip"));
			this.btn_Ment.Visible = ((bool)(resources.GetObject("btn_Ment.Visible")));
			this.btn_Ment.Click += new System.EventHandler(this.btn_Ment_Click);
			// 
			// pnl_fej2_alap
			// 
			this.pnl_fej2_alap.AccessibleDescription = resources.GetString("pnl_fej2_alap.AccessibleDescription");
			this.pnl_fej2_alap.AccessibleName = resources.GetString("pnl_fej2_alap.AccessibleName");
			this.pnl_fej2_alap.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pnl_fej2_alap.Anchor")));
			this.pnl_fej2_alap.AutoScroll = ((bool)(resources.GetObject("pnl_fej2_alap.AutoScroll")));
			this.pnl_fej2_alap.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("pnl_fej2_alap.AutoScrollMargin")));
			this.pnl_fej2_alap.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("pnl_fej2_alap.AutoScrollMinSize")));
			this.pnl_fej2_alap.BackColor = System.Drawing.Color.FromArgb(255, 255, 128);
			this.pnl_fej2_alap.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnl_fej2_alap.BackgroundImage")));
			this.pnl_fej2_alap.Controls.Add(this.pnl_fej2);
			this.pnl_fej2_alap.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pnl_fej2_alap.Dock")));
			this.pnl_fej2_alap.Enabled = ((bool)(resources.GetObject("pnl_fej2_alap.Enabled")));
			this.pnl_fej2_alap.Font = ((System.Drawing.Font)(resources.GetObject("pnl_fej2_alap.Font")));
			this.pnl_fej2_alap.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pnl_fej2_alap.ImeMode")));
			this.pnl_fej2_alap.Location = ((System.Drawing.Point)(resources.GetObject("pnl_fej2_alap.Location")));
			this.pnl_fej2_alap.Name = "pnl_fej2_alap";
			this.pnl_fej2_alap.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pnl_fej2_alap.RightToLeft")));
			this.pnl_fej2_alap.Size = ((System.Drawing.Size)(resources.GetObject("pnl_fej2_alap.Size")));
			this.pnl_fej2_alap.TabIndex = ((int)(resources.GetObject("pnl_fej2_alap.TabIndex")));
			this.pnl_fej2_alap.Text = resources.GetString("pnl_fej2_alap.Text");
			this.toolTip1.SetToolTip(this.pnl_fej2_alap, resources.GetString("pnl_fej2_alap.ToolTip"));
			this.pnl_fej2_alap.Visible = ((bool)(resources.GetObject("pnl_fej2_alap.Visible")));
			// 
			// pnl_fej2
			// 
			this.pnl_fej2.AccessibleDescription = resources.GetString("pnl_fej2.AccessibleDescription");
			this.pnl_fej2.AccessibleName = resources.GetString("pnl_fej2.AccessibleName");
			this.pnl_fej2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pnl_fej2.Anchor")));
			this.pnl_fej2.AutoScroll = ((bool)(resources.GetObject("pnl_fej2.AutoScroll")));
			this.pnl_fej2.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("pnl_fej2.AutoScrollMargin")));
			this.pnl_fej2.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("pnl_fej2.AutoScrollMinSize")));
			this.pnl_fej2.BackColor = System.Drawing.Color.FromArgb(255, 128, 0);
			this.pnl_fej2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnl_fej2.BackgroundImage")));
			this.pnl_fej2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pnl_fej2.Dock")));
			this.pnl_fej2.Enabled = ((bool)(resources.GetObject("pnl_fej2.Enabled")));
			this.pnl_fej2.Font = ((System.Drawing.Font)(resources.GetObject("pnl_fej2.Font")));
			this.pnl_fej2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pnl_fej2.ImeMode")));
			this.pnl_fej2.Location = ((System.Drawing.Point)(resources.GetObject("pnl_fej2.Location")));
			this.pnl_fej2.Name = "pnl_fej2";
			this.pnl_fej2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pnl_fej2.RightToLeft")));
			this.pnl_fej2.Size = ((System.Drawing.Size)(resources.GetObject("pnl_fej2.Size")));
			this.pnl_fej2.TabIndex = ((int)(resources.GetObject("pnl_fej2.TabIndex")));
			this.pnl_fej2.Text = resources.GetString("pnl_fej2.Text");
			this.toolTip1.SetToolTip(this.pnl_fej2, resources.GetString("pnl_fej2.ToolTip"));
			this.pnl_fej2.Visible = ((bool)(resources.GetObject("pnl_fej2.Visible")));
			// 
			// frm_FixTabla
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.CancelButton = this.btn_Bezar;
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.Add(this.pnl_fej2_alap);
			this.Controls.Add(this.pnl_GombSor);
			this.Controls.Add(this.lbl_TablaNev);
			this.Controls.Add(this.pnl_oldal_alap);
			this.Controls.Add(this.pnl_fej_alap);
			this.Controls.Add(this.dgrd_adat);
			this.Controls.Add(this.lbl_TablaFelirat);
			this.DockPadding.Bottom = 40;
			this.DockPadding.Left = 100;
			this.DockPadding.Right = 20;
			this.DockPadding.Top = 100;
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "frm_FixTabla";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.toolTip1.SetToolTip(this, resources.GetString("$this.ToolTip"));
			this.Resize += new System.EventHandler(this.frm_FixTabla_Resize);
			this.Load += new System.EventHandler(this.frm_FixTabla_Load);
			this.DoubleClick += new System.EventHandler(this.frm_FixTabla_DoubleClick);
			((System.ComponentModel.ISupportInitialize)(this.dgrd_adat)).EndInit();
			this.pnl_fej_alap.ResumeLayout(false);
			this.pnl_oldal_alap.ResumeLayout(false);
			this.pnl_GombSor.ResumeLayout(false);
			this.pnl_fej2_alap.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region ELEMEK FELTÖLTÉSE
		/// <summary>
		/// Order matters: the sizes read by TblFormatumBeolv feed FejlecFeltoltes and
		/// UrlapFormazas, and UrlapFormazas reads Tabla.MezoTipusok and the grid's DataMember, so
		/// it runs after the type and data loading.
		/// </summary>
		private void frm_FixTabla_Load(object sender, System.EventArgs e)
		{
			//Tábla formátum beolvasása, és objektumok elhelyezése
			TblFormatumBeolv();
			FejlecFeltoltes();
			Tabla.TipusFeltoltes();
			GridAdatFeltoltes();
			UrlapFormazas();

			//Databindings, Event hozzárendelése
			btn_Ment.DataBindings.Add("Enabled",Tabla,"AdatModosult");
			btn_Nyomtat.DataBindings.Add("Enabled",Tabla,"AdatNemModosult");
			// Cleared before the explicit Resize call below, which would otherwise return at once.
			mostLoad=false;

			//Méretek beállítása
			frm_FixTabla_Resize(null,null);
		}

		/// <summary>
		/// A maximized window is turned back to Normal at the top-left corner and sized by
		/// UrlapMaxMeret; otherwise the size is clamped to the maximums computed in UrlapFormazas.
		/// The header panels are then refitted to the grid minus its scrollbar sizes.
		/// </summary>
		private void frm_FixTabla_Resize(object sender, EventArgs e)
		{
			if(!mostLoad)
			{
				if(this.WindowState==System.Windows.Forms.FormWindowState.Maximized)
				{
					this.WindowState=FormWindowState.Normal;
					this.Top=0;
					this.Left=0;
					UrlapMaxMeret();
				}
				else
				{
					if(this.Height>urlapMaxMagassag)
						this.Height=urlapMaxMagassag;
					if(this.Width>urlapMaxSzelesseg)
						this.Width=urlapMaxSzelesseg;
				}
				pnl_fej_alap.Width=dgrd_adat.Width-dgrd_adat.FGorditosavSzelesseg;
				pnl_oldal_alap.Height=dgrd_adat.Height-dgrd_adat.VGorditosavMagassag;
				// Scrolling to column 0 and back to the current column re-positions the grid for
				// its new size, then dgrd_adat_Scroll lines the header panels up again.
				int oszlop=dgrd_adat.CurrentCell.ColumnNumber;
				dgrd_adat.OszlopScroll(0);
				dgrd_adat.OszlopScroll(oszlop);
				dgrd_adat_Scroll(null,null);
			}
		}
		/* Bezáró felület eseményének kezelése */
		public void OnClosing_Kulso(Object sender, CancelEventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// With unsaved changes, asks Yes/No/Cancel: Cancel keeps the form open, No closes and
		/// discards, Yes saves and keeps the form open if Tabla.AdatMentes returns false. The cast
		/// to frm_Fomenu throws if the MDI parent is of another type.
		/// </summary>
		protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
		{
			DialogResult eredmeny;
			bool BezarOK=true;
			if(Tabla.AdatModosult)
			{
				eredmeny=MessageBox.Show(this,"Kívánja menteni a(z) '"+Tabla.Nev+"' táblázat adatait?","Adatmentés",MessageBoxButtons.YesNoCancel);
				if(eredmeny==DialogResult.Cancel)
				{
					BezarOK=false;
				}
				else if(eredmeny==DialogResult.Yes)
				{
					// Validate pushes the value in the cell being edited into the data before
					// saving.
					this.Validate();
					BezarOK=Tabla.AdatMentes();
					((frm_Fomenu)this.MdiParent).LajstromFrissites(false);
				}
			}
			e.Cancel=(!BezarOK);
			base.OnClosing (e);
		}

		/// <summary>
		/// Keeps the header panels in line with the grid: VGorditoSav's value is used as a
		/// horizontal pixel offset for pnl_fej, and FGorditoSav's value, counted in rows, times
		/// tblSorMagassag gives pnl_oldal's vertical offset.
		/// </summary>
		private void dgrd_adat_Scroll(object sender, System.EventArgs e)
		{
			if(dgrd_adat.VGorditoSav.Visible)
			{
				pnl_fej.Left=-dgrd_adat.VGorditoSav.Value;
			}
			else
			{
				pnl_fej.Left=0;
			}
			pnl_oldal.Top=-(dgrd_adat.FGorditoSav.Value*tblSorMagassag);
		}

		private void dgrd_adat_CurrentCellChanged(object sender, System.EventArgs e)
		{
			// Grid coordinates start at the table's first editable row and column, so KezdoSor-1
			// and KezdoOszlop-1 are added. With KezdoSor 3, grid row 0 becomes index 2, which is
			// table row 3.
			int aktSor=dgrd_adat.CurrentCell.RowNumber+(Tabla.KezdoSor-1);
			int aktOszlop=dgrd_adat.CurrentCell.ColumnNumber+(Tabla.KezdoOszlop-1);
			// A disabled cell is never kept: TovabbLepes sets a new CurrentCell, which raises this
			// event again for the cell it picks.
			if(!Tabla.MezoTipusok[aktSor,aktOszlop].Engedelyezett)
				TovabbLepes(dgrd_adat,aktSor,aktOszlop);
			else
			{
				oldSor=aktSor;
				oldOszlop=aktOszlop;
				SorvezetoSzinezes();
			}
		}

		/// <summary>
		/// Direction comes from comparing with the last accepted cell, and a row change wins over a
		/// column change. It then steps one cell at a time along that axis until it finds an
		/// enabled cell or leaves the table. Example: oldSor 4, aktSor 5 disabled, index 6 enabled
		/// gives csx 6. Leaving the range goes back to the old cell.
		/// </summary>
		private void TovabbLepes(DataGrid grid,int aktSor,int aktOszlop)
		{
			string fv="";
			int irany=0;
			int i=0;
			int csx=0,csy=0;
			bool HibatlanLepes=false,DobasHiba=false;

			if(oldSor>aktSor){fv="f";irany=-1;}
			else if(oldSor<aktSor) {fv="f";irany=1;}
			else if(oldOszlop>aktOszlop) {fv="v";irany=-1;}
			else if(oldOszlop<aktOszlop) {fv="v";irany=1;}
			// When the new cell equals the last accepted one, it returns and leaves the current
			// cell unchanged.
			if(fv=="") return;

			i=0;
			HibatlanLepes=false;
			DobasHiba=false;
			csx=aktSor;csy=aktOszlop;
			while(!HibatlanLepes && !DobasHiba)
			{
				i++;
				if(fv=="f")
				{
					csx=aktSor+irany*i;
					// Valid row indexes run from KezdoSor-1 to Sorok-1 in zero-based form, the
					// same range the grid shows.
					HibatlanLepes=((csx>=Tabla.KezdoSor-1) && (csx<=Tabla.Sorok-1));
				}
				else
				{
					csy=aktOszlop+irany*i;
					HibatlanLepes=((csy>=Tabla.KezdoOszlop-1) && (csy<=Tabla.Oszlopok-1));
				}
				if(HibatlanLepes)
				{
					if(!Tabla.MezoTipusok[csx,csy].Engedelyezett) HibatlanLepes=false;
				}
				else DobasHiba=true;
			}

			if(HibatlanLepes)
			{
				// Converts back to grid coordinates by subtracting the same offsets added in
				// dgrd_adat_CurrentCellChanged.
				dgrd_adat.CurrentCell=new DataGridCell(csx-(Tabla.KezdoSor-1),csy-(Tabla.KezdoOszlop-1));
			}
			else 
			{
				dgrd_adat.CurrentCell=new DataGridCell(oldSor-(Tabla.KezdoSor-1),oldOszlop-(Tabla.KezdoOszlop-1));
			}
		}

		/// <summary>
		/// Skipped for read-only tables. Otherwise it colours the row number label and the column
		/// number label of the current cell with the active colours and resets every other one. The
		/// label names carry 1-based numbers, hence the +1. Labels from def_Feliratok are named
		/// "lbl_" plus container digit, so they fail the prefix test and keep their colours.
		/// </summary>
		private void SorvezetoSzinezes()
		{
			if(Tabla.IrasVedett) return;
			int aktSor=dgrd_adat.CurrentCell.RowNumber+(Tabla.KezdoSor-1);
			int aktOszlop=dgrd_adat.CurrentCell.ColumnNumber+(Tabla.KezdoOszlop-1);
			string s="";
			//Aktuális oszlop/sor beszinezése
			foreach(System.Windows.Forms.Control c in pnl_oldal.Controls)
			{
				if(c is zalrerix.Komponensek.Lbl_Alap)
				{
					s=c.Name;
					if(s.Substring(0,6)=="lbl_s_")
					{
						if(s=="lbl_s_"+(aktSor+1))
						{
							c.BackColor=PrgParameterek.Szin_GridAktSorHatter;
							c.ForeColor=PrgParameterek.Szin_GridAktSorFelirat;
						}
						else
						{
							c.BackColor=PrgParameterek.Szin_UrlapHatter;
							c.ForeColor=PrgParameterek.Szin_UrlapFelirat;
						}
					}
				}
			}
			foreach(System.Windows.Forms.Control c in pnl_fej.Controls)
			{
				if(c is zalrerix.Komponensek.Lbl_Alap)
				{
					s=c.Name;
					if(s.Substring(0,6)=="lbl_o_")
					{
						if(s=="lbl_o_"+(aktOszlop+1))
						{
							c.BackColor=PrgParameterek.Szin_GridAktSorHatter;
							c.ForeColor=PrgParameterek.Szin_GridAktSorFelirat;
						}
						else
						{
							c.BackColor=PrgParameterek.Szin_UrlapHatter;
							c.ForeColor=PrgParameterek.Szin_UrlapFelirat;
						}
					}
				}
			}
		}
		#endregion

		#region KULONFELE FORMAZAS
		/* SQL szövegkonstansba illesztett érték aposztrófjainak kettőzése */
		private static string SqlSzoveg(string ertek)
		{
			// Null gives an empty string; a value such as a'b becomes a''b, so it can sit inside
			// the quoted SQL literals below.
			return ertek==null ? "" : ertek.Replace("'","''");
		}

		/* Formtábla feltöltése */
		private void TblFormatumBeolv()
		{
			try
			{
				//Tábla formátuma
				DB adatb=new DB();
				string sqlstr="select NyomtatasiPozicio,NyomtatasiNagyitas,OszlopSzelesseg,SorMagassag, ";
				sqlstr+=" oldalGridOszlopSzelesseg,fejGridSorMagassag,FixOszlopFejlec ";
				sqlstr+=" from def_Tablak where TablaNev='"+SqlSzoveg(Tabla.Nev)+"'";
				System.Data.DataTable dt;
				dt=adatb.ListaStrSql(sqlstr);
				// Direct unboxing casts require the column types to match exactly; for example, a
				// double in NyomtatasiNagyitas would throw InvalidCastException and end the read
				// here.
				NyomtatasiPozicio=(int)dt.Rows[0]["NyomtatasiPozicio"];
				NyomtatasiNagyitas=(float)dt.Rows[0]["NyomtatasiNagyitas"];
				tblOszlopSzelesseg=(int)dt.Rows[0]["OszlopSzelesseg"];
				tblSorMagassag=(int)dt.Rows[0]["SorMagassag"];
				oldalGridOszlopSzelesseg=(int)dt.Rows[0]["oldalGridOszlopSzelesseg"];
				fejGridSorMagassag=(int)dt.Rows[0]["fejGridSorMagassag"];
				fixOszlopFejlec=(bool)dt.Rows[0]["FixOszlopFejlec"];
				dt.Dispose();
				//Fejlécek mérete
				sqlstr="select MAX(KezdoOszlop + OszlopEgyesites) as OszlopokSzama from def_Feliratok ";
				sqlstr+=" where TablaNev='"+SqlSzoveg(Tabla.Nev)+"' and Container=0";
				System.Data.DataTable dt_oldalgrid;
				dt_oldalgrid=adatb.ListaStrSql(sqlstr);
				oldalGridOszlopokSzama=Altalanos.Konv_int(dt_oldalgrid.Rows[0]["OszlopokSzama"]);
				dt_oldalgrid.Dispose();
				sqlstr="select MAX(KezdoSor+SorEgyesites) as SorokSzama from def_Feliratok ";
				sqlstr+=" where TablaNev='"+SqlSzoveg(Tabla.Nev)+"' and Container=1";
				System.Data.DataTable dt_fej;
				dt_fej=adatb.ListaStrSql(sqlstr);
				fejGridSorokSzama=Altalanos.Konv_int(dt_fej.Rows[0]["SorokSzama"]);
				dt_fej.Dispose();
				sqlstr="select MAX(KezdoSor+SorEgyesites) as SorokSzama from def_Feliratok ";
				sqlstr+=" where TablaNev='"+SqlSzoveg(Tabla.Nev)+"' and Container=2";
				System.Data.DataTable dt_fej2;
				dt_fej2=adatb.ListaStrSql(sqlstr);
				fej2GridSorokSzama=Altalanos.Konv_int(dt_fej2.Rows[0]["SorokSzama"]);
				dt_fej2.Dispose();
				sqlstr="select MAX(KezdoOszlop+OszlopEgyesites) as OszlopokSzama from def_Feliratok ";
				sqlstr+=" where TablaNev='"+SqlSzoveg(Tabla.Nev)+"' and Container=2";
				dt_fej2=adatb.ListaStrSql(sqlstr);
				fej2GridOszlopokSzama=Altalanos.Konv_int(dt_fej2.Rows[0]["OszlopokSzama"]);
				dt_fej2.Dispose();
			}
			catch(Exception hiba)
			{
				Uzen.Hiba(hiba.Message);
			}
		}

		/* Fejléc néven és felirat értékek beírása */
		private void FejlecFeltoltes()
		{
			//Fejléc 2. panel megjelenítése
			this.pnl_fej2_alap.Visible=fixOszlopFejlec;
			//Fejléc beírása
			this.Text=Tabla.Nev+" (lap:"+Tabla.L_id+")";
			lbl_TablaNev.Text=Tabla.Nev;
			lbl_TablaFelirat.Text=Tabla.Felirat;
			lbl_TablaNev.Top=urlapMargoFennt;
			lbl_TablaNev.Left=gombTavolsag;
			lbl_TablaNev.Height=tblNevMagassag;
			lbl_TablaNev.Width=tblNevSzelesseg;
			lbl_TablaFelirat.Top=urlapMargoFennt;
			lbl_TablaFelirat.Left=85;
			if(fixOszlopFejlec)
			{
				this.urlapMargoFennt+=40;
				lbl_TablaFelirat.Height=tblNevMagassag;
				lbl_TablaFelirat.Width=pnl_oldal.Width-tblSorMagassag-lbl_TablaFelirat.Left;
				lbl_TablaFelirat.TextAlign=ContentAlignment.MiddleLeft;
			}
			//Panelek beállítása
			pnl_oldal.Width=oldalGridOszlopokSzama*oldalGridOszlopSzelesseg+tblSorMagassag;
			pnl_oldal.Height=Tabla.Sorok*tblSorMagassag;
			pnl_fej.Width=(Tabla.Oszlopok-Tabla.FixOszlop)*tblOszlopSzelesseg+2;
			pnl_fej.Height=fejGridSorokSzama*fejGridSorMagassag+tblSorMagassag;
			pnl_fej.Top=0;
			pnl_oldal.Left=0;
			pnl_fej.Left=0;
			pnl_oldal.Top=0;
			//Objektumok elhelyezése
			int sor,oszlop,egy_oszlop,egy_sor;
			int nyujt_x,nyujt_y,cella_x,cella_y;
			zalrerix.Komponensek.Lbl_Alap obj;
			DB adatb=new DB();
			string sqlstr="select Container,Igazitas,Felirat,TeljesFelirat,";
			sqlstr+="KezdoOszlop,KezdoSor,OszlopEgyesites,SorEgyesites,Forgatas from def_Feliratok where TablaNev='"+SqlSzoveg(Tabla.Nev)+"' order by KezdoSor,KezdoOszlop";
			System.Data.DataTable dt=adatb.ListaStrSql(sqlstr);
			foreach(DataRow sor_tbl in dt.Rows)
			{
				sor=(int)sor_tbl["KezdoSor"];
				oszlop=(int)sor_tbl["KezdoOszlop"];
				egy_sor=(int)sor_tbl["SorEgyesites"];
				egy_oszlop=(int)sor_tbl["OszlopEgyesites"];
				// nyujt_x and nyujt_y make each label one pixel larger so its border lies on its
				// neighbour's border. The last label in a row or column gets 0: with 3 side
				// columns of 60, a label at column 0 spanning 2 is 121 wide, one ending at column
				// 3 is 120.
				nyujt_x=1;nyujt_y=1;
				obj=new zalrerix.Komponensek.Lbl_Alap();
				// The name encodes container, start row and start column, and the "lbl_" prefix
				// keeps these out of SorvezetoSzinezes.
				obj.Name="lbl_"+sor_tbl["Container"].ToString()+"_"+sor.ToString()+"_"+oszlop.ToString();
				// Each "&" in the stored caption becomes a line break.
				obj.Text=sor_tbl["Felirat"].ToString().Replace("&",'\n'.ToString());
				toolTip1.SetToolTip(obj,sor_tbl["TeljesFelirat"].ToString());
				obj.Forgatas=(byte)sor_tbl["Forgatas"];
				obj.BorderStyle=BorderStyle.FixedSingle;
				obj.BackColor=Color.White;
				switch ((byte)sor_tbl["Container"])
				{
					case 0: //Fix oldalsó fejléc elhelyezése(bal oldalt)
					{
						if(oszlop+egy_oszlop==oldalGridOszlopokSzama) nyujt_x=0;
						if(sor+egy_sor==Tabla.Sorok) nyujt_y=0;
						obj.Parent=pnl_oldal;
						obj.Left=oszlop*oldalGridOszlopSzelesseg;
						obj.Top=sor*tblSorMagassag;
						obj.Width=egy_oszlop*oldalGridOszlopSzelesseg+nyujt_x;
						obj.Height=egy_sor*tblSorMagassag+nyujt_y;
						cella_x=oszlop;cella_y=sor;
						obj.gridX=cella_x;obj.gridY=cella_y;
						obj.NyujtasX=nyujt_x;obj.NyujtasY=nyujt_y;
						obj.OsszevonasX=egy_oszlop;obj.OsszevonasY=egy_sor;
						break;
					}
					case 1: //Függõleges fejléc elhelyezése(felül)
					{
						if(oszlop+egy_oszlop==Tabla.Oszlopok) nyujt_x=0;
						if(sor+egy_sor==fejGridSorokSzama) nyujt_y=0;
						obj.Parent=pnl_fej;
						obj.Left=oszlop*tblOszlopSzelesseg;
						obj.Top=sor*fejGridSorMagassag;
						obj.Width=egy_oszlop*tblOszlopSzelesseg+nyujt_x;
						obj.Height=egy_sor*fejGridSorMagassag+nyujt_y;
						cella_x=oszlop;cella_y=sor;
						obj.gridX=cella_x;obj.gridY=cella_y;
						obj.NyujtasX=nyujt_x;obj.NyujtasY=nyujt_y;
						obj.OsszevonasX=egy_oszlop;obj.OsszevonasY=egy_sor;
						break;
					}
					case 2: //Függõleges fejléc 2. elhelyezése
					{
						if(oszlop+egy_oszlop==oldalGridOszlopokSzama) nyujt_x=0;
						if(sor+egy_sor==Tabla.Sorok) nyujt_y=0;
						obj.Parent=pnl_fej2;
						obj.Left=oszlop*oldalGridOszlopSzelesseg;
						obj.Top=sor*fejGridSorMagassag;
						obj.Width=egy_oszlop*oldalGridOszlopSzelesseg+nyujt_x;
						obj.Height=egy_sor*fejGridSorMagassag+nyujt_y;
						cella_x=oszlop;cella_y=sor;
						obj.gridX=cella_x;obj.gridY=cella_y;
						obj.NyujtasX=nyujt_x;obj.NyujtasY=nyujt_y;
						obj.OsszevonasX=egy_oszlop;obj.OsszevonasY=egy_sor;
						break;
					}
					// A label with any other Container value gets no parent and is not shown; an
					// unlisted Igazitas value keeps the label's default alignment.
					default:{break;}
				}
				switch ((byte)sor_tbl["Igazitas"])
				{
					case 0: 
					{
						obj.TextAlign=ContentAlignment.MiddleLeft;
						break;
					}
					case 1: 
					{
						obj.TextAlign=ContentAlignment.MiddleCenter;
						break;
					}
					case 2: 
					{
						obj.TextAlign=ContentAlignment.MiddleRight;
						break;
					}
				}
			}
			dt.Dispose();
			//Névblokk felsorolása/feliratozása
			for (int i=Tabla.KezdoSor;i<=Tabla.Sorok;i++)
			{
				obj=new zalrerix.Komponensek.Lbl_Alap();
				obj.Name="lbl_s_"+i.ToString();
				obj.Parent=pnl_oldal;
				obj.Text=i.ToString();
				obj.BorderStyle=BorderStyle.None;
				obj.BackColor=urlapHatterSzin;
				obj.TextAlign=ContentAlignment.MiddleRight;
				obj.Left=oldalGridOszlopokSzama*oldalGridOszlopSzelesseg;
				obj.Top=(i-1-(Tabla.KezdoSor-1))*tblSorMagassag;
				obj.Width=tblSorMagassag;
				obj.Height=tblSorMagassag;
				cella_x=oldalGridOszlopokSzama+1;cella_y=i;
				obj.gridX=cella_x;obj.gridY=cella_y;
			}
			// Column number labels form the bottom row of the top panel, under the
			// fejGridSorokSzama header rows, one grid column wide each.
			for (int i=Tabla.KezdoOszlop;i<=Tabla.Oszlopok;i++)
			{
				obj=new zalrerix.Komponensek.Lbl_Alap();
				obj.Name="lbl_o_"+i.ToString();
				obj.Parent=pnl_fej;
				obj.Text=i.ToString();
				obj.BorderStyle=BorderStyle.None;
				obj.BackColor=urlapHatterSzin;
				obj.TextAlign=ContentAlignment.MiddleRight;
				obj.Left=(i-1-(Tabla.KezdoOszlop-1))*tblOszlopSzelesseg;
				obj.Top=fejGridSorokSzama*fejGridSorMagassag;
				obj.Width=tblOszlopSzelesseg;
				obj.Height=tblSorMagassag;
				cella_x=i;cella_y=fejGridSorokSzama+1;
				obj.gridX=cella_x;obj.gridY=cella_y;
			}
		}
		/* Adatgrid formázása */
		private void UrlapFormazas()
		{
			this.BackColor=urlapHatterSzin;
			pnl_fej_alap.BackColor=urlapHatterSzin;
			pnl_fej.BackColor=urlapHatterSzin;
			pnl_oldal_alap.BackColor=urlapHatterSzin;
			pnl_oldal.BackColor=urlapHatterSzin;
			pnl_fej2_alap.BackColor=urlapHatterSzin;
			pnl_fej2.BackColor=urlapHatterSzin;
			dgrd_adat.BackgroundColor=urlapHatterSzin;

			pnl_fej_alap.Top=urlapMargoFennt;
			pnl_oldal_alap.Left=urlapMargoBal;
			pnl_fej_alap.Height=pnl_fej.Height;
			pnl_oldal_alap.Width=pnl_oldal.Width;
			pnl_fej_alap.Left=pnl_oldal_alap.Left+pnl_oldal_alap.Width;
			pnl_oldal_alap.Top=pnl_fej_alap.Top+pnl_fej_alap.Height;
			this.DockPadding.Bottom=urlapMargoLennt;
			this.DockPadding.Right=urlapMargoJobb;
			this.DockPadding.Left=pnl_fej_alap.Left;
			this.DockPadding.Top=pnl_oldal_alap.Top;

			pnl_fej_alap.Width=dgrd_adat.Width-dgrd_adat.FGorditosavSzelesseg;
			pnl_oldal_alap.Height=dgrd_adat.Height-dgrd_adat.VGorditosavMagassag;
			//Alkalmazás max méretének számolása
			int fGorditosavSzelesseg=System.Windows.Forms.SystemInformation.VerticalScrollBarWidth;
			int vGorditosavMagassag=System.Windows.Forms.SystemInformation.HorizontalScrollBarHeight;
			// Maximum width covers the whole top panel plus right margin, a scrollbar width and 10
			// pixels. Maximum height adds the whole side panel, bottom margin, a scrollbar height,
			// the caption height and 8 pixels.
			urlapMaxSzelesseg=pnl_fej_alap.Left+
				pnl_fej.Width+urlapMargoJobb+fGorditosavSzelesseg+10;
			urlapMaxMagassag=pnl_oldal_alap.Top+
				pnl_oldal.Height+urlapMargoLennt+vGorditosavMagassag+System.Windows.Forms.SystemInformation.CaptionHeight+8;
			System.Drawing.Size meret=new System.Drawing.Size(urlapMaxSzelesseg,urlapMaxMagassag);
			this.MaximumSize=meret;
			UrlapMaxMeret();
			//Ha fejlécként van az oszlopazonositó
			if(fixOszlopFejlec)
			{
				pnl_fej2_alap.Top=urlapMargoFennt;
				pnl_fej2_alap.Left=urlapMargoBal;
				pnl_fej2_alap.Height=pnl_fej_alap.Height;
				pnl_fej2_alap.Width=pnl_oldal_alap.Width;

				pnl_fej2.Top=0;
				pnl_fej2.Left=0;
				pnl_fej2.Height=pnl_fej2_alap.Height;
				pnl_fej2.Width=pnl_fej2_alap.Width;
				lbl_TablaFelirat.Height=tblNevMagassag;
				lbl_TablaFelirat.Width=urlapMaxSzelesseg-lbl_TablaFelirat.Left-5;
			}
			else
			{
				lbl_TablaFelirat.Height=pnl_fej.Height-tblSorMagassag;
				lbl_TablaFelirat.Width=pnl_oldal.Width-tblSorMagassag-lbl_TablaFelirat.Left;
			}

			dgrd_adat.ReadOnly=Tabla.IrasVedett;
			System.Windows.Forms.DataGridTableStyle ts=new System.Windows.Forms.DataGridTableStyle();
			ts.MappingName=dgrd_adat.DataMember;
			//Oszlopok beállítása
			for(int oszlop=Tabla.KezdoOszlop;oszlop<=Tabla.Oszlopok;oszlop++)
			{
				// Each column style gets that column's MezoInfo entries for rows KezdoSor..Sorok,
				// indexed from 0.
				MezoInfo[] MezoArray=new MezoInfo[Tabla.Sorok-Tabla.KezdoSor+1];
				for (int i=Tabla.KezdoSor;i<=Tabla.Sorok;i++)
				{
					MezoArray[i-Tabla.KezdoSor]=Tabla.MezoTipusok[i-1,oszlop-1];
				}
				DataGridTextBoxColumn colObj=new FixTablaOszlop(MezoArray,Tabla.IrasVedett);
				// Names are "o" plus two digits, so column 7 maps to "o07", the same column names
				// btn_Torol_Click writes into TblAdatok.
				colObj.HeaderText="o"+oszlop.ToString("00");
				colObj.MappingName="o"+oszlop.ToString("00");
				colObj.Width=tblOszlopSzelesseg;
				colObj.NullText="";
				// Three format sections for positive, negative and zero values, with at most two
				// decimals.
				colObj.Format="0.##;-0.##;#.##";
				ts.GridColumnStyles.Add(colObj);
			}

			ts.RowHeadersVisible=false;
			ts.AllowSorting=false;
			ts.ColumnHeadersVisible=false;
			ts.RowHeadersVisible=false;
			ts.PreferredColumnWidth=tblOszlopSzelesseg;
			ts.PreferredRowHeight=tblSorMagassag;

			dgrd_adat.TableStyles.Clear();
			dgrd_adat.TableStyles.Add(ts);

			GombIgazitas();
		}

		/// <summary>
		/// Read-only tables show Refresh and hide Save and Clear. Close sits at the right edge of a
		/// panel six button widths plus gaps wide. Each visible button in the order Save, Print,
		/// Refresh, Clear is put gombTavolsag pixels left of the previous one. The panel sits under
		/// the grid, right-aligned with it.
		/// </summary>
		private void GombIgazitas()
		{
			btn_Ment.Visible=(!Tabla.IrasVedett);
			btn_Frissit.Visible=Tabla.IrasVedett;
			btn_Torol.Visible=(!Tabla.IrasVedett);

			pnl_GombSor.Width=(btn_Bezar.Width+gombTavolsag)*6;
			pnl_GombSor.Height=btn_Bezar.Height;
			btn_Bezar.Left=pnl_GombSor.Width-btn_Bezar.Width;
			int maxPozicio=btn_Bezar.Left;
			foreach(System.Windows.Forms.Control c in pnl_GombSor.Controls)
			{
				if(c is System.Windows.Forms.Button)
					c.Top=0;
			}
			if(btn_Ment.Visible)
			{
				btn_Ment.Left=maxPozicio-btn_Ment.Width-gombTavolsag;
				maxPozicio=btn_Ment.Left;
			}
			if(btn_Nyomtat.Visible)
			{
				btn_Nyomtat.Left=maxPozicio-btn_Nyomtat.Width-gombTavolsag;
				maxPozicio=btn_Nyomtat.Left;
			}
			if(btn_Frissit.Visible)
			{
				btn_Frissit.Left=maxPozicio-btn_Frissit.Width-gombTavolsag;
				maxPozicio=btn_Frissit.Left;
			}
			if(btn_Torol.Visible)
			{
				btn_Torol.Left=maxPozicio-btn_Torol.Width-gombTavolsag;
				maxPozicio=btn_Torol.Left;
			}
			pnl_GombSor.Left=dgrd_adat.Left+dgrd_adat.Width-pnl_GombSor.Width-5;
			pnl_GombSor.Top=dgrd_adat.Top+dgrd_adat.Height+10;
		}

		/// <summary>
		/// Disables the whole button row, so a second click cannot start another action while one
		/// runs; each handler re-enables it in finally.
		/// </summary>
		private void GombEngedelyezes(bool engedely)
		{
			this.pnl_GombSor.Enabled=engedely;
		}
		#endregion
	
		#region GOMBESEMENYEK KEZELESE
		/// <summary>
		/// Validate and EndCurrentEdit commit the edited cell into TblAdatok before saving. A
		/// failed save returns early, and finally still re-enables the buttons. The check after
		/// saving runs only when PrgParameterek.AutoVizsgalat is set.
		/// </summary>
		private void btn_Ment_Click(object sender, System.EventArgs e)
		{
			GombEngedelyezes(false);
			try
			{
				String s="Biztosan menti az "+Tabla.Nev+" tábla adatait?";
				DialogResult result=MessageBox.Show(s,"Mentés",MessageBoxButtons.YesNo);
				if(result==DialogResult.Yes)
				{
					this.Validate();
					this.BindingContext[Tabla.TblAdatok].EndCurrentEdit();
					if(!Tabla.AdatMentes()) return;
					if(PrgParameterek.AutoVizsgalat)
					{
						TablaEllenorzes();
					}
					((frm_Fomenu)this.MdiParent).LajstromFrissites(false);
				}
			}
			catch(Exception hiba)
			{
				Uzen.Hiba(hiba.Message);
			}
			finally
			{
				GombEngedelyezes(true);
			}
		}

		private void btn_Bezar_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		//Nyomtatás
		public void TablaNyomtatas(object sender, System.EventArgs e)
		{
			this.Cursor=Cursors.WaitCursor;
			if(dgrd_adat.VGorditoSav.Visible)
			{
				dgrd_adat.VGorditoSav.Value=0;
			}
			if(dgrd_adat.FGorditoSav.Visible)
			{
				dgrd_adat.FGorditoSav.Value=0;
			}
			dgrd_adat_Scroll(sender,e);
			if(Tabla.Nev.Substring(0,6)!="a04t04")
			{
				prt_FixTabla nyomtat=new prt_FixTabla(this);
				nyomtat.Print();
			}
			else
			{
				frm_FixTabla frmTabla=new frm_FixTabla(Tabla.Nev+"a",Tabla.Int_id,Tabla.L_id);
				frmTabla.WindowState=System.Windows.Forms.FormWindowState.Minimized;
				frmTabla.Show();
				prt_FixTabla nyomtat=new prt_FixTabla(frmTabla);
				nyomtat.Print();
				frmTabla.Close();
				frmTabla.Dispose();
				frmTabla=new frm_FixTabla(Tabla.Nev+"b",Tabla.Int_id,Tabla.L_id);
				frmTabla.WindowState=System.Windows.Forms.FormWindowState.Minimized;
				frmTabla.Show();
				nyomtat=new prt_FixTabla(frmTabla);
				nyomtat.Print();
				frmTabla.Close();
				frmTabla.Dispose();
			}
		}

		//Nyomtatás gombesemény
		public void btn_Nyomtat_Click(object sender, System.EventArgs e)
		{
			GombEngedelyezes(false);
			try
			{
				DialogResult eredmeny=MessageBox.Show(this,"Biztosan kinyomtatja a tábla adatait?","Nyomtatás",MessageBoxButtons.YesNo,MessageBoxIcon.Question);
				if(eredmeny==DialogResult.Yes)
				{
					TablaNyomtatas(sender,e);
				}
			}
			catch(Exception hiba)
			{
				Uzen.Hiba(hiba.Message);
			}
			finally
			{
				this.Cursor=Cursors.Default;
				GombEngedelyezes(true);
			}
		}

		/// <summary>
		/// Reloads and rebinds the data; the button is shown only for read-only tables.
		/// </summary>
		private void btn_Frissit_Click(object sender, System.EventArgs e)
		{
			GombEngedelyezes(false);
			try
			{
				GridAdatFeltoltes();
			}
			catch(Exception hiba)
			{
				Uzen.Hiba(hiba.Message);
			}
			finally
			{
				GombEngedelyezes(true);
			}
		}

		/// <summary>
		/// Writes 0 into every enabled cell and leaves disabled cells unchanged. DataTable rows
		/// start at KezdoSor, hence sor-KezdoSor. SzamitasFolyamatban is true during the writes and
		/// is reset in catch too. Calculated fields are then recomputed by UrlapCalcMezok, whose
		/// result replaces TblAdatok, and AdatModosult enables Save.
		/// </summary>
		private void btn_Torol_Click(object sender, System.EventArgs e)
		{
			GombEngedelyezes(false);
			try
			{
				DialogResult eredmeny=MessageBox.Show(this,"Biztosan törli a tábla tartalmát?","Tartalom törlése",MessageBoxButtons.YesNo,MessageBoxIcon.Question);
				if(eredmeny==DialogResult.Yes)
				{
					Tabla.SzamitasFolyamatban=true;
					for(int sor=Tabla.KezdoSor;sor<=Tabla.Sorok;sor++)
					{
						for(int oszlop=Tabla.KezdoOszlop;oszlop<=Tabla.Oszlopok;oszlop++)
						{
							if(Tabla.MezoTipusok[sor-1,oszlop-1].Engedelyezett)
							{
								Tabla.TblAdatok.Rows[sor-Tabla.KezdoSor]["o"+oszlop.ToString("00")]=0;
							}
						}
					}
					Tabla.TblAdatok=Ellenorzes.Osszesitesek.UrlapCalcMezok(Tabla.Int_id,Tabla.L_id,Tabla.Nev,Tabla.TblAdatok,false);
					Tabla.AdatModosult=true;
					Tabla.SzamitasFolyamatban=false;
				}
			}
			catch(Exception hiba)
			{
				Tabla.SzamitasFolyamatban=false;
				Uzen.Hiba(hiba.Message);
			}
			finally
			{
				GombEngedelyezes(true);
			}
		}

		/// <summary>
		/// Binds only when AdatFeltoltes returns true; the DataView blocks adding and deleting
		/// rows, so the row count stays that of the fixed layout.
		/// </summary>
		private void GridAdatFeltoltes()
		{
			if(Tabla.AdatFeltoltes())
			{
				DataView dw=new DataView(Tabla.TblAdatok);
				dw.AllowNew=false;
				dw.AllowDelete=false;
				dgrd_adat.AdatForras(dw);
			}
		}
		/// <summary>
		/// Closes the error list, runs the check as a modal dialog and reports one of three
		/// outcomes: no errors, errors found (with the error list reopened) or interrupted.
		/// </summary>
		public void TablaEllenorzes()
		{
			((frm_Fomenu)this.MdiParent).HibaListaBezaras();
			frm_VizsgFolyamat Vizsgalat=new frm_VizsgFolyamat(Tabla.Int_id,Tabla.L_id,Tabla.Nev,this.MdiParent);
			Vizsgalat.ShowDialog(this);
			if(Vizsgalat.Vizsgalat.Hibatlan)
			{
				Uzen.Info("A vizsgálat nem talált hibát.");
			}
			else
			{
				if(!Vizsgalat.Vizsgalat.Megszakitas)
				{
					((frm_Fomenu)this.MdiParent).mnuHibaLista_Click(null,null);
					Uzen.Info("A vizsgálat hibákat talált.");
				}
				else
				{
					Uzen.Figyelmeztet("A vizsgálat megszakítva.");
				}
			}
		}

		#endregion
		/// <summary>
		/// Double-clicking the form restores the size set by UrlapMaxMeret.
		/// </summary>
		private void frm_FixTabla_DoubleClick(object sender, System.EventArgs e)
		{
			UrlapMaxMeret();
		}


	}
}
