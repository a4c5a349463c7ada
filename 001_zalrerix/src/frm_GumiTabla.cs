/*
 * Shows one table whose layout comes from database definitions: label headers across the top and
 * down the side, a grid of fixed columns and a scrolling data grid, plus buttons to add, modify,
 * delete and print rows. On Load the steps run in a fixed order: TblFormatumBeolv reads sizes and
 * header row and column counts, FejlecFeltoltes builds the header labels, Tabla loads types and
 * data, and UrlapFormazas lays out and styles the grids. The mostLoad flag keeps the Resize
 * handler idle until that sequence ends. Scrolling the data grid shifts the column header and the
 * fixed grid so all three stay aligned. Row edits go through a dialog chosen by table name, after
 * which the data is reloaded and the MDI parent's list is refreshed.
 */
namespace zalrerix
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Data;
    using System.Windows.Forms;
    using System.Drawing.Printing;
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.Shared;

    /// <summary>
    /// Gumis, fix sorokat és oszlopokat tartalmazó legyártott táblákat megjelenítő űrlap.
    /// </summary>
    public class frm_GumiTabla : zalrerix.Komponensek.Frm_Alap
    {
        /// <summary>
        /// Height in pixels of the table name label and the caption label; UrlapFormazas also adds
        /// it into the top of the header panels.
        /// </summary>
        private const int tblNevMagassag = 30;
        /// <summary>
        /// Width of lbl_TablaNev; the caption label starts one gap to the right of it.
        /// </summary>
        private const int tblNevSzelesseg = 70;
        /// <summary>
        /// Pixel gap used for the left margin, the space between buttons and the offset of the
        /// button row below the grid.
        /// </summary>
        private const int gombTavolsag = 5;

        /// <summary>
        /// Aktuális tábla képe.
        /// </summary>
        public Tablak.tbl_GumiTabla Tabla = null;

        /// <summary>
        /// Jelzőáltozó arra, hogy az űrlap betöltése előtt vagyunk-e.
        /// </summary>
        public bool mostLoad = true;

        /// <summary>
        /// Background for the header labels built in FejlecFeltoltes; TblFormatumBeolv sets it to
        /// white before reading anything.
        /// </summary>
        System.Drawing.Color fejlecFeliratHatterSzin;
        /// <summary>
        /// Height of one header grid row. Header label tops and heights in both panels are this
        /// value times the label's start row or row span.
        /// </summary>
        private int fejGridSorMagassag;
        /// <summary>
        /// Row count of the column header (container 1), read as the largest start row plus row
        /// span. The row of column number labels is placed just below these rows.
        /// </summary>
        private int fejGridSorokSzama;
        /// <summary>
        /// Row count of the side header (container 2). A side label that ends on this row adds its
        /// column span to fixOszlopSzelessegek.
        /// </summary>
        private int fej2GridSorokSzama;
        /// <summary>
        /// Column count of the side header in side grid units; pnl_fej2 is this many units of
        /// fej2GridOszlopSzelesseg wide.
        /// </summary>
        private int fej2GridOszlopokSzama;
        /// <summary>
        /// Width of one side header unit. Fixed grid columns and side labels are whole multiples of
        /// it.
        /// </summary>
        private int fej2GridOszlopSzelesseg;
        /// <summary>
        /// Comma-separated column spans of the side header's bottom-row labels, taken left to
        /// right, for example "1,2,1". FejlecFeltoltes fills it. The column number labels and
        /// UrlapFormazas both split it to size the side columns.
        /// </summary>
        private string fixOszlopSzelessegek = string.Empty;
        /// <summary>
        /// Aktuális tábla cellájának oszlopszélessége.
        /// </summary>
        public int tblOszlopSzelesseg;

        /// <summary>
        /// Aktuális tábla cellájának sormagassága.
        /// </summary>
        public int tblSorMagassag;

        /// <summary>
        /// Index of the last row picked in either grid, or -1 before any pick. AktSorKijeloles
        /// reuses it only when it is above zero and still inside the row count.
        /// </summary>
        private int aktValasztottSorIndex = -1; 

        /// <summary>
        /// Nyomtatási pozíció, a formátum táblából beolvasott érték.
        /// </summary>
        public int NyomtatasiPozicio;

        /// <summary>
        /// A formátum táblából beolvasott érték.
        /// Nyomtatási nagyítást határozza meg.
        /// </summary>
        public float NyomtatasiNagyitas = 1;

        /// <summary>
        /// Tervezői komponensek tárolója.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private zalrerix.Komponensek.Lbl_Alap lbl_TablaFelirat;
        /// <summary>
        /// Visible window of the column header. The inner pnl_fej is wider and is moved left as the
        /// data grid scrolls, so this panel clips it.
        /// </summary>
        private System.Windows.Forms.Panel pnl_fej_alap;
        private System.Windows.Forms.Panel pnl_fej;
        /// <summary>
        /// Grid of the non-fixed columns. Its scroll position drives the column header and the
        /// fixed column grid.
        /// </summary>
        private zalrerix.Komponensek.Dgrd_FixTabla dgrd_adat;
        private zalrerix.Komponensek.Btn_Alap btn_Torol;
        private zalrerix.Komponensek.Btn_Alap btn_Bezar;
        private zalrerix.Komponensek.Btn_Alap btn_Nyomtat;
        private System.Windows.Forms.Panel pnl_GombSor;
        /// <summary>
        /// Grid of the row number and fixed columns. It sits under the side header and shows the
        /// same DataView as dgrd_adat.
        /// </summary>
        private zalrerix.Komponensek.Dgrd_FixTabla dgrd_FixOszlopok;
        private System.Windows.Forms.Panel pnl_fej2_alap;
        private System.Windows.Forms.Panel pnl_fej2;
        private zalrerix.Komponensek.Btn_Alap btn_UjSor;
        private zalrerix.Komponensek.Btn_Alap btn_Modosit;
        private System.Windows.Forms.ToolTip toolTip1;
        private zalrerix.Komponensek.Lbl_Alap lbl_TablaNev;

        /// <summary>
        /// Űrlap konstruktora.
        /// </summary>
        public frm_GumiTabla(Form urlap, string TablaNev, int intkod, int lapkod)
        {
            // InitializeComponent must run before Tabla is created, because the rest of the class
            // assumes the designer controls exist.
            InitializeComponent();
            Tabla = new Tablak.tbl_GumiTabla(TablaNev, intkod, lapkod);
            // Closing the outer form closes this one too. The Closed handler removes the
            // subscription again, so the outer form keeps no reference to a closed window. A new
            // delegate to the same target and method compares equal, so the -= removes it.
            urlap.Closing += new CancelEventHandler(OnClosing_Kulso);
            Closed += delegate { urlap.Closing -= new CancelEventHandler(OnClosing_Kulso); };
        }
        /// <summary>
        /// Űrlap konstruktora.
        /// </summary>
        public frm_GumiTabla(string TablaNev, int intkod, int lapkod)
        {
            InitializeComponent();
            Tabla = new Tablak.tbl_GumiTabla(TablaNev, intkod, lapkod);
            // The fixed grid's FGorditoSav value follows the data grid's through data binding.
            dgrd_FixOszlopok.FGorditoSav.DataBindings.Add("Value", dgrd_adat.FGorditoSav, "Value");
        }

        /// <summary>
        /// Használt erőforrások felsznabadítása.
        /// </summary>
        /// <param name="disposing">Ha true, akkor az összes használatban lévő erőforrás felszabadítása szükséges.</param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit Dispose. The base call runs in
            // both cases.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Űrlap tervezője által használt metódus, a tartalmát ne módosítsa.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frm_GumiTabla));
            this.lbl_TablaFelirat = new zalrerix.Komponensek.Lbl_Alap();
            this.pnl_fej_alap = new System.Windows.Forms.Panel();
            this.pnl_fej = new System.Windows.Forms.Panel();
            this.dgrd_adat = new zalrerix.Komponensek.Dgrd_FixTabla();
            this.lbl_TablaNev = new zalrerix.Komponensek.Lbl_Alap();
            this.pnl_GombSor = new System.Windows.Forms.Panel();
            this.btn_Modosit = new zalrerix.Komponensek.Btn_Alap();
            this.btn_Torol = new zalrerix.Komponensek.Btn_Alap();
            this.btn_Bezar = new zalrerix.Komponensek.Btn_Alap();
            this.btn_UjSor = new zalrerix.Komponensek.Btn_Alap();
            this.btn_Nyomtat = new zalrerix.Komponensek.Btn_Alap();
            this.dgrd_FixOszlopok = new zalrerix.Komponensek.Dgrd_FixTabla();
            this.pnl_fej2_alap = new System.Windows.Forms.Panel();
            this.pnl_fej2 = new System.Windows.Forms.Panel();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.pnl_fej_alap.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgrd_adat)).BeginInit();
            this.pnl_GombSor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgrd_FixOszlopok)).BeginInit();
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
            // pnl_fej_alap
            // 
            this.pnl_fej_alap.AccessibleDescription = resources.GetString("pnl_fej_alap.AccessibleDescription");
            this.pnl_fej_alap.AccessibleName = resources.GetString("pnl_fej_alap.AccessibleName");
            this.pnl_fej_alap.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pnl_fej_alap.Anchor")));
            this.pnl_fej_alap.AutoScroll = ((bool)(resources.GetObject("pnl_fej_alap.AutoScroll")));
            this.pnl_fej_alap.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("pnl_fej_alap.AutoScrollMargin")));
            this.pnl_fej_alap.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("pnl_fej_alap.AutoScrollMinSize")));
            this.pnl_fej_alap.BackColor = System.Drawing.Color.FromArgb(((byte)(255)), ((byte)(255)), ((byte)(128)));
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
            this.pnl_fej.BackColor = System.Drawing.Color.FromArgb(((byte)(255)), ((byte)(128)), ((byte)(0)));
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
            this.dgrd_adat.DoubleClick += new System.EventHandler(this.dgrd_adat_DoubleClick);
            this.dgrd_adat.CurrentCellChanged += new System.EventHandler(this.dgrd_adat_CurrentCellChanged);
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
            this.pnl_GombSor.Controls.Add(this.btn_Modosit);
            this.pnl_GombSor.Controls.Add(this.btn_Torol);
            this.pnl_GombSor.Controls.Add(this.btn_Bezar);
            this.pnl_GombSor.Controls.Add(this.btn_UjSor);
            this.pnl_GombSor.Controls.Add(this.btn_Nyomtat);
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
            // btn_Modosit
            // 
            this.btn_Modosit.AccessibleDescription = resources.GetString("btn_Modosit.AccessibleDescription");
            this.btn_Modosit.AccessibleName = resources.GetString("btn_Modosit.AccessibleName");
            this.btn_Modosit.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btn_Modosit.Anchor")));
            this.btn_Modosit.BackColor = System.Drawing.Color.FromArgb(((byte)(212)), ((byte)(208)), ((byte)(200)));
            this.btn_Modosit.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn_Modosit.BackgroundImage")));
            this.btn_Modosit.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btn_Modosit.Dock")));
            this.btn_Modosit.Enabled = ((bool)(resources.GetObject("btn_Modosit.Enabled")));
            this.btn_Modosit.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btn_Modosit.FlatStyle")));
            this.btn_Modosit.Font = ((System.Drawing.Font)(resources.GetObject("btn_Modosit.Font")));
            this.btn_Modosit.ForeColor = System.Drawing.Color.FromArgb(((byte)(0)), ((byte)(0)), ((byte)(0)));
            this.btn_Modosit.Image = ((System.Drawing.Image)(resources.GetObject("btn_Modosit.Image")));
            this.btn_Modosit.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btn_Modosit.ImageAlign")));
            this.btn_Modosit.ImageIndex = ((int)(resources.GetObject("btn_Modosit.ImageIndex")));
            this.btn_Modosit.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btn_Modosit.ImeMode")));
            this.btn_Modosit.Location = ((System.Drawing.Point)(resources.GetObject("btn_Modosit.Location")));
            this.btn_Modosit.Name = "btn_Modosit";
            this.btn_Modosit.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btn_Modosit.RightToLeft")));
            this.btn_Modosit.Size = ((System.Drawing.Size)(resources.GetObject("btn_Modosit.Size")));
            this.btn_Modosit.TabIndex = ((int)(resources.GetObject("btn_Modosit.TabIndex")));
            this.btn_Modosit.Text = resources.GetString("btn_Modosit.Text");
            this.btn_Modosit.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btn_Modosit.TextAlign")));
            this.toolTip1.SetToolTip(this.btn_Modosit, resources.GetString("btn_Modosit.ToolTip"));
            this.btn_Modosit.Visible = ((bool)(resources.GetObject("btn_Modosit.Visible")));
            this.btn_Modosit.Click += new System.EventHandler(this.btn_Modosit_Click);
            // 
            // btn_Torol
            // 
            this.btn_Torol.AccessibleDescription = resources.GetString("btn_Torol.AccessibleDescription");
            this.btn_Torol.AccessibleName = resources.GetString("btn_Torol.AccessibleName");
            this.btn_Torol.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btn_Torol.Anchor")));
            this.btn_Torol.BackColor = System.Drawing.Color.FromArgb(((byte)(212)), ((byte)(208)), ((byte)(200)));
            this.btn_Torol.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn_Torol.BackgroundImage")));
            this.btn_Torol.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btn_Torol.Dock")));
            this.btn_Torol.Enabled = ((bool)(resources.GetObject("btn_Torol.Enabled")));
            this.btn_Torol.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btn_Torol.FlatStyle")));
            this.btn_Torol.Font = ((System.Drawing.Font)(resources.GetObject("btn_Torol.Font")));
            this.btn_Torol.ForeColor = System.Drawing.Color.FromArgb(((byte)(0)), ((byte)(0)), ((byte)(0)));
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
            // btn_Bezar
            // 
            this.btn_Bezar.AccessibleDescription = resources.GetString("btn_Bezar.AccessibleDescription");
            this.btn_Bezar.AccessibleName = resources.GetString("btn_Bezar.AccessibleName");
            this.btn_Bezar.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btn_Bezar.Anchor")));
            this.btn_Bezar.BackColor = System.Drawing.Color.FromArgb(((byte)(212)), ((byte)(208)), ((byte)(200)));
            this.btn_Bezar.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn_Bezar.BackgroundImage")));
            this.btn_Bezar.CausesValidation = false;
            this.btn_Bezar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_Bezar.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btn_Bezar.Dock")));
            this.btn_Bezar.Enabled = ((bool)(resources.GetObject("btn_Bezar.Enabled")));
            this.btn_Bezar.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btn_Bezar.FlatStyle")));
            this.btn_Bezar.Font = ((System.Drawing.Font)(resources.GetObject("btn_Bezar.Font")));
            this.btn_Bezar.ForeColor = System.Drawing.Color.FromArgb(((byte)(0)), ((byte)(0)), ((byte)(0)));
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
            // btn_UjSor
            // 
            this.btn_UjSor.AccessibleDescription = resources.GetString("btn_UjSor.AccessibleDescription");
            this.btn_UjSor.AccessibleName = resources.GetString("btn_UjSor.AccessibleName");
            this.btn_UjSor.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btn_UjSor.Anchor")));
            this.btn_UjSor.BackColor = System.Drawing.Color.FromArgb(((byte)(212)), ((byte)(208)), ((byte)(200)));
            this.btn_UjSor.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn_UjSor.BackgroundImage")));
            this.btn_UjSor.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btn_UjSor.Dock")));
            this.btn_UjSor.Enabled = ((bool)(resources.GetObject("btn_UjSor.Enabled")));
            this.btn_UjSor.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btn_UjSor.FlatStyle")));
            this.btn_UjSor.Font = ((System.Drawing.Font)(resources.GetObject("btn_UjSor.Font")));
            this.btn_UjSor.ForeColor = System.Drawing.Color.FromArgb(((byte)(0)), ((byte)(0)), ((byte)(0)));
            this.btn_UjSor.Image = ((System.Drawing.Image)(resources.GetObject("btn_UjSor.Image")));
            this.btn_UjSor.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btn_UjSor.ImageAlign")));
            this.btn_UjSor.ImageIndex = ((int)(resources.GetObject("btn_UjSor.ImageIndex")));
            this.btn_UjSor.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btn_UjSor.ImeMode")));
            this.btn_UjSor.Location = ((System.Drawing.Point)(resources.GetObject("btn_UjSor.Location")));
            this.btn_UjSor.Name = "btn_UjSor";
            this.btn_UjSor.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btn_UjSor.RightToLeft")));
            this.btn_UjSor.Size = ((System.Drawing.Size)(resources.GetObject("btn_UjSor.Size")));
            this.btn_UjSor.TabIndex = ((int)(resources.GetObject("btn_UjSor.TabIndex")));
            this.btn_UjSor.Text = resources.GetString("btn_UjSor.Text");
            this.btn_UjSor.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btn_UjSor.TextAlign")));
            this.toolTip1.SetToolTip(this.btn_UjSor, resources.GetString("btn_UjSor.ToolTip"));
            this.btn_UjSor.Visible = ((bool)(resources.GetObject("btn_UjSor.Visible")));
            this.btn_UjSor.Click += new System.EventHandler(this.btn_UjSor_Click);
            // 
            // btn_Nyomtat
            // 
            this.btn_Nyomtat.AccessibleDescription = resources.GetString("btn_Nyomtat.AccessibleDescription");
            this.btn_Nyomtat.AccessibleName = resources.GetString("btn_Nyomtat.AccessibleName");
            this.btn_Nyomtat.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btn_Nyomtat.Anchor")));
            this.btn_Nyomtat.BackColor = System.Drawing.Color.FromArgb(((byte)(212)), ((byte)(208)), ((byte)(200)));
            this.btn_Nyomtat.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn_Nyomtat.BackgroundImage")));
            this.btn_Nyomtat.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btn_Nyomtat.Dock")));
            this.btn_Nyomtat.Enabled = ((bool)(resources.GetObject("btn_Nyomtat.Enabled")));
            this.btn_Nyomtat.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btn_Nyomtat.FlatStyle")));
            this.btn_Nyomtat.Font = ((System.Drawing.Font)(resources.GetObject("btn_Nyomtat.Font")));
            this.btn_Nyomtat.ForeColor = System.Drawing.Color.FromArgb(((byte)(0)), ((byte)(0)), ((byte)(0)));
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
            // dgrd_FixOszlopok
            // 
            this.dgrd_FixOszlopok.AccessibleDescription = resources.GetString("dgrd_FixOszlopok.AccessibleDescription");
            this.dgrd_FixOszlopok.AccessibleName = resources.GetString("dgrd_FixOszlopok.AccessibleName");
            this.dgrd_FixOszlopok.AllowSorting = false;
            this.dgrd_FixOszlopok.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("dgrd_FixOszlopok.Anchor")));
            this.dgrd_FixOszlopok.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("dgrd_FixOszlopok.BackgroundImage")));
            this.dgrd_FixOszlopok.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgrd_FixOszlopok.CaptionFont = ((System.Drawing.Font)(resources.GetObject("dgrd_FixOszlopok.CaptionFont")));
            this.dgrd_FixOszlopok.CaptionText = resources.GetString("dgrd_FixOszlopok.CaptionText");
            this.dgrd_FixOszlopok.CaptionVisible = false;
            this.dgrd_FixOszlopok.ColumnHeadersVisible = false;
            this.dgrd_FixOszlopok.DataMember = "";
            this.dgrd_FixOszlopok.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("dgrd_FixOszlopok.Dock")));
            this.dgrd_FixOszlopok.Enabled = ((bool)(resources.GetObject("dgrd_FixOszlopok.Enabled")));
            this.dgrd_FixOszlopok.Font = ((System.Drawing.Font)(resources.GetObject("dgrd_FixOszlopok.Font")));
            this.dgrd_FixOszlopok.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dgrd_FixOszlopok.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("dgrd_FixOszlopok.ImeMode")));
            this.dgrd_FixOszlopok.Location = ((System.Drawing.Point)(resources.GetObject("dgrd_FixOszlopok.Location")));
            this.dgrd_FixOszlopok.Name = "dgrd_FixOszlopok";
            this.dgrd_FixOszlopok.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("dgrd_FixOszlopok.RightToLeft")));
            this.dgrd_FixOszlopok.Size = ((System.Drawing.Size)(resources.GetObject("dgrd_FixOszlopok.Size")));
            this.dgrd_FixOszlopok.TabIndex = ((int)(resources.GetObject("dgrd_FixOszlopok.TabIndex")));
            this.toolTip1.SetToolTip(this.dgrd_FixOszlopok, resources.GetString("dgrd_FixOszlopok.ToolTip"));
            this.dgrd_FixOszlopok.VanToolTip = true;
            this.dgrd_FixOszlopok.Visible = ((bool)(resources.GetObject("dgrd_FixOszlopok.Visible")));
            this.dgrd_FixOszlopok.DoubleClick += new System.EventHandler(this.dgrd_FixOszlopok_DoubleClick);
            this.dgrd_FixOszlopok.CurrentCellChanged += new System.EventHandler(this.dgrd_FixOszlopok_CurrentCellChanged);
            // 
            // pnl_fej2_alap
            // 
            this.pnl_fej2_alap.AccessibleDescription = resources.GetString("pnl_fej2_alap.AccessibleDescription");
            this.pnl_fej2_alap.AccessibleName = resources.GetString("pnl_fej2_alap.AccessibleName");
            this.pnl_fej2_alap.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pnl_fej2_alap.Anchor")));
            this.pnl_fej2_alap.AutoScroll = ((bool)(resources.GetObject("pnl_fej2_alap.AutoScroll")));
            this.pnl_fej2_alap.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("pnl_fej2_alap.AutoScrollMargin")));
            this.pnl_fej2_alap.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("pnl_fej2_alap.AutoScrollMinSize")));
            this.pnl_fej2_alap.BackColor = System.Drawing.Color.FromArgb(((byte)(255)), ((byte)(255)), ((byte)(128)));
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
            this.pnl_fej2.BackColor = System.Drawing.Color.FromArgb(((byte)(255)), ((byte)(128)), ((byte)(0)));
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
            // frm_GumiTabla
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
            this.Controls.Add(this.pnl_fej_alap);
            this.Controls.Add(this.dgrd_adat);
            this.Controls.Add(this.lbl_TablaFelirat);
            this.Controls.Add(this.dgrd_FixOszlopok);
            this.DockPadding.Bottom = 40;
            this.DockPadding.Left = 200;
            this.DockPadding.Right = 20;
            this.DockPadding.Top = 100;
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
            this.MinimizeBox = false;
            this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
            this.Name = "frm_GumiTabla";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
            this.Text = resources.GetString("$this.Text");
            this.toolTip1.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.Resize += new System.EventHandler(this.frm_GumiTabla_Resize);
            this.Load += new System.EventHandler(this.frm_GumiTabla_Load);
            this.DoubleClick += new System.EventHandler(this.frm_GumiTabla_DoubleClick);
            this.pnl_fej_alap.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgrd_adat)).EndInit();
            this.pnl_GombSor.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgrd_FixOszlopok)).EndInit();
            this.pnl_fej2_alap.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Űrlap betöltésének eseménykezelője.
        /// </summary>
        private void frm_GumiTabla_Load(object sender, System.EventArgs e)
        {
            // Must run first. The sizes and header counts it reads feed both FejlecFeltoltes and
            // UrlapFormazas.
            TblFormatumBeolv();
            // Builds the header labels and fills fixOszlopSzelessegek, which UrlapFormazas splits
            // later.
            FejlecFeltoltes();
            Tabla.TipusFeltoltes();
            // Data is bound before UrlapFormazas, which uses the row count to work out the largest
            // form height.
            GridAdatFeltoltes();
            UrlapFormazas();
            // From here on Resize events act. Events raised by the layout work above were skipped,
            // because the size limits did not exist yet.
            mostLoad = false;
            // Restores the remembered row selection in both grids.
            AktSorKijeloles();
            // Runs the resize logic once by hand, to clamp the size and line up the headers with
            // the grids' starting scroll position.
            frm_GumiTabla_Resize(null, null);
        }
        //==========================================================================================================
        /// <summary>
        /// Eseménykezelő form méretének változásához.
        /// </summary>
        private void frm_GumiTabla_Resize(object sender, System.EventArgs e)
        {
            // Skipped while mostLoad is set, because urlapMaxMagassag and urlapMaxSzelesseg are
            // only computed in UrlapFormazas.
            if (!mostLoad)
            {
                // Maximizing becomes a normal window at the top-left corner, followed by a call to
                // UrlapMaxMeret.
                if (this.WindowState == FormWindowState.Maximized)
                {
                    this.WindowState = FormWindowState.Normal;
                    this.Top = 0;
                    this.Left = 0;
                    UrlapMaxMeret();
                }
                else
                {
                    // Clamps height and width to the limits UrlapFormazas computed from the full
                    // table size.
                    if (this.Height > urlapMaxMagassag)
                    {
                        this.Height = urlapMaxMagassag;
                    }
                    if (this.Width > urlapMaxSzelesseg)
                    {
                        this.Width = urlapMaxSzelesseg;
                    }
                }
                // The header window width and the fixed grid height follow the data grid. They are
                // reduced by the scrollbar sizes the grid reports, which keeps the three areas the
                // same size.
                this.pnl_fej_alap.Width = this.dgrd_adat.Width - dgrd_adat.FGorditosavSzelesseg;
                this.dgrd_FixOszlopok.Height = this.dgrd_adat.Height - dgrd_adat.VGorditosavMagassag;
                // Reapplies the scroll offsets so the headers match the grid after the size
                // change.
                dgrd_adat_Scroll(null, null);
            }
        }
        //==========================================================================================================
        /// <summary>
        /// Eseménykezelő az űrlap bezárásához. Kívülről kell meghívni eseményével.   
        /// </summary>
        public void OnClosing_Kulso(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Closes this form when the outer form starts closing. e.Cancel is left untouched, so
            // the outer close goes ahead.
            this.Close();
        }
        //==========================================================================================================
        /// <summary>
        /// Eseménykezelő: gördítősáv adatainak frissítése az adatvezérlőben.
        /// </summary>
        private void dgrd_adat_Scroll(object sender, System.EventArgs e)
        {
            // Moves the column header left by the grid's VGorditoSav value. For example, a value
            // of 140 puts pnl_fej at Left -140, so each header column stays above its grid column.
            pnl_fej.Left = -(dgrd_adat.VGorditoSav.Value);
            // Scrolls the fixed column grid's rows to the data grid's FGorditoSav value, so the
            // row lines match.
            dgrd_FixOszlopok.SorScroll(dgrd_adat.FGorditoSav.Value);
        }
        //==========================================================================================================
        /// <summary>
        /// Az aktuális sor- és oszlop lefelirataianak kiemelése
        /// </summary>
        private void SorvezetoSzinezes()
        {
            int aktSorSzam = dgrd_adat.CurrentCell.RowNumber;
            int aktFSor = Tabla.FixSor;
            // Turns the zero-based grid column into a table column number. For example, with
            // FixOszlop 2, grid column 0 becomes 2, and the label to light is "lbl_o_3".
            int aktOszlopSzam = dgrd_adat.CurrentCell.ColumnNumber + Tabla.FixOszlop;
            string nev = "";
            foreach (System.Windows.Forms.Control c in this.pnl_fej.Controls)
            {
                if (c is zalrerix.Komponensek.Lbl_Alap)
                {
                    nev = c.Name;
                    // Only the column number labels carry the "lbl_o_" prefix. Spanned header
                    // labels are named "lbl_<container>_..." and keep their colors.
                    if (nev.Substring(0, 6) == "lbl_o_")
                        if (nev == "lbl_o_" + (aktOszlopSzam + 1).ToString())
                        {
                            // The current column's number label takes the grid's current-row
                            // colors. Every other number label goes back to the form colors.
                            c.BackColor = PrgParameterek.Szin_GridAktSorHatter;
                            c.ForeColor = PrgParameterek.Szin_GridAktSorFelirat;
                        }
                        else
                        {
                            c.BackColor = PrgParameterek.Szin_UrlapHatter;
                            c.ForeColor = PrgParameterek.Szin_UrlapFelirat;
                        }
                }
            }
        }
        //==========================================================================================================
        /// <summary>
        /// Szöveg SQL literálba illesztéséhez: az aposztrófok megkettőzése.
        /// </summary>
        private static string SqlSzoveg(string szoveg)
        {
            // Doubles each apostrophe so the text can sit inside a quoted SQL literal. For
            // example, O'Neil becomes O''Neil. A null value comes back as null.
            return szoveg == null ? null : szoveg.Replace("'", "''");
        }
        //==========================================================================================================
        /// <summary>
        /// A formátum táblából a beolvassa a nyomtatási pozíció értékét
        /// </summary>
        private void TblFormatumBeolv()
        {
            // Header labels get a white background whatever the database holds.
            fejlecFeliratHatterSzin = Color.White;

            String sql;
            try
            {
                Komponensek.DB DB = new zalrerix.Komponensek.DB();
                // Reads the first def_Tablak row for this table name. The casts unbox, so each
                // column must come back exactly as Int32, or as Single for NyomtatasiNagyitas;
                // otherwise the exception goes to the catch.
                sql = "select NyomtatasiPozicio,NyomtatasiNagyitas,OszlopSzelesseg,SorMagassag, ";
                sql += " oldalGridOszlopSzelesseg,fejGridSorMagassag ";
                sql += " from def_Tablak where TablaNev='" + SqlSzoveg(Tabla.Nev) + "'";
                DataTable dt = DB.ListaStrSql(sql);
                NyomtatasiPozicio = (int)dt.Rows[0]["NyomtatasiPozicio"];
                NyomtatasiNagyitas = (float)dt.Rows[0]["NyomtatasiNagyitas"];
                tblOszlopSzelesseg = (int)dt.Rows[0]["OszlopSzelesseg"];
                tblSorMagassag = (int)dt.Rows[0]["SorMagassag"];
                fej2GridOszlopSzelesseg = (int)dt.Rows[0]["oldalGridOszlopSzelesseg"];
                fejGridSorMagassag = (int)dt.Rows[0]["fejGridSorMagassag"];
                dt.Dispose();

                // Header row count is the largest start row plus span. For example, labels at row
                // 0 with span 1 and at row 1 with span 2 give 3 rows. With no matching labels MAX
                // returns DBNull, the cast fails and the catch runs.
                sql = " select MAX(KezdoSor+SorEgyesites) as SorokSzama from def_Feliratok ";
                sql += " where TablaNev='" + SqlSzoveg(Tabla.Nev) + "' and Container=1";
                DataTable dtFejSor = DB.ListaStrSql(sql);
                fejGridSorokSzama = (int)dtFejSor.Rows[0]["SorokSzama"];
                dtFejSor.Dispose();

                // The same row count for the side header (Container=2).
                sql = " select MAX(KezdoSor+SorEgyesites) as SorokSzama from def_Feliratok ";
                sql += " where TablaNev='" + SqlSzoveg(Tabla.Nev) + "' and Container=2";
                DataTable dtFej2Sor = DB.ListaStrSql(sql);
                fej2GridSorokSzama = (int)dtFej2Sor.Rows[0]["SorokSzama"];
                dtFej2Sor.Dispose();
                // The side header's column count, taken the same way from start column plus column
                // span.
                sql = " select MAX(KezdoOszlop+OszlopEgyesites) as OszlopokSzama from def_Feliratok ";
                sql += " where TablaNev='" + SqlSzoveg(Tabla.Nev) + "' and Container=2";
                DataTable dtFej2Oszlop = DB.ListaStrSql(sql);
                fej2GridOszlopokSzama = (int)dtFej2Oszlop.Rows[0]["OszlopokSzama"];
                dtFej2Oszlop.Dispose();
            }
            catch (Exception ex)
            {
                // Any failure shows the message and leaves the remaining fields at their earlier
                // values, which start as zero. Load then carries on with them.
                Uzen.Hiba(ex.Message);
            }
        }
        //==========================================================================================================
        /// <summary>
        /// A fejléc felépítése
        /// </summary>
        private void FejlecFeltoltes()
        {
            // Column header width is the non-fixed column count times the column width, plus 2.
            // For example, 10 columns with 2 fixed and a width of 60 give 482.
            pnl_fej.Width = (Tabla.Oszlopok - Tabla.FixOszlop) * tblOszlopSzelesseg + 2;
            // Header rows plus one data row height for the row of column numbers. For example, 3 ×
            // 20 + 25 = 110.
            pnl_fej.Height = fejGridSorokSzama * fejGridSorMagassag + tblSorMagassag;
            pnl_fej2.Width = fej2GridOszlopokSzama * fej2GridOszlopSzelesseg;
            // Both header panels get the same height, so the two grids below them start on the
            // same line.
            pnl_fej2.Height = pnl_fej.Height;

            pnl_fej.Top = 0;
            pnl_fej2.Left = 0;
            pnl_fej.Left = 0;
            pnl_fej2.Top = 0;

            int gridX;
            int gridY;
            int nyujtasX;
            int nyujtasY;
            int osszevonasX;
            int osszevonasY;
            zalrerix.Komponensek.Lbl_Alap label;

            zalrerix.Komponensek.DB DB = new zalrerix.Komponensek.DB();

            string sql = "select Container,Igazitas,Felirat,TeljesFelirat, ";
            // Sorted by row, then column, so the bottom-row side labels add their spans to
            // fixOszlopSzelessegek from left to right.
            sql += "KezdoOszlop,KezdoSor,OszlopEgyesites,SorEgyesites,Forgatas from def_Feliratok where TablaNev='" + SqlSzoveg(Tabla.Nev) + "' order by KezdoSor,KezdoOszlop";

            DataTable dt = DB.ListaStrSql(sql);

            // Cleared first so a repeated call does not append to the old spans.
            fixOszlopSzelessegek = string.Empty;

            foreach (DataRow r in dt.Rows)
            {
                gridY = (int)r["KezdoSor"];
                gridX = (int)r["KezdoOszlop"];
                osszevonasY = (int)r["SorEgyesites"];
                osszevonasX = (int)r["OszlopEgyesites"];
                // Each label is made one pixel wider and taller than its cells, so it overlaps its
                // neighbour's border. The extra pixel is dropped for labels that end on the last
                // column or row.
                nyujtasX = 1;
                nyujtasY = 1;
                label = new zalrerix.Komponensek.Lbl_Alap();
                // Names follow "lbl_<Container>_<row>_<col>", which keeps them apart from the
                // "lbl_o_" number labels that SorvezetoSzinezes looks for.
                label.Name = "lbl_" + r["Container"].ToString() + "_" + gridY.ToString() + "_" + gridX.ToString();
                // Every '&' in the caption becomes a line break.
                label.Text = r["Felirat"].ToString().Replace("&", ('\n').ToString());
                toolTip1.SetToolTip(label, r["TeljesFelirat"].ToString());
                // The (byte) unbox requires Forgatas, like Container and Igazitas below, to come
                // back as a Byte.
                label.Forgatas = (byte)r["Forgatas"];
                label.BorderStyle = BorderStyle.FixedSingle;
                label.BackColor = fejlecFeliratHatterSzin;
                // Container 2 puts a label into the side header and container 1 into the column
                // header. For any other value no parent is set, and the label is not shown.
                switch ((byte)r["Container"])
                {
                    case 2:
                        // The side header drops the extra pixel for a label whose start column
                        // plus span equals FixOszlop - 1.
                        if (gridX + osszevonasX == Tabla.FixOszlop - 1)
                            nyujtasX = 0;
                        if (gridY + osszevonasY == fej2GridSorokSzama)
                            nyujtasY = 0;
                        label.Parent = pnl_fej2;
                        // Positions are in side grid units. For example, gridX 2 with a 40 pixel
                        // unit gives Left 80, and a span of 2 gives Width 81 while the extra pixel
                        // is on.
                        label.Left = gridX * fej2GridOszlopSzelesseg;
                        label.Top = gridY * fejGridSorMagassag;
                        label.Width = osszevonasX * fej2GridOszlopSzelesseg + nyujtasX;
                        label.Height = osszevonasY * fejGridSorMagassag + nyujtasY;
                        label.gridX = gridX;
                        label.gridY = gridY;
                        label.NyujtasX = nyujtasX;
                        label.NyujtasY = nyujtasY;
                        label.OsszevonasX = osszevonasX;
                        label.OsszevonasY = osszevonasY;
                        // Only labels ending on the side header's last row give their span to
                        // fixOszlopSzelessegek.
                        if (gridY + osszevonasY == fej2GridSorokSzama)
                        {
                            if (fixOszlopSzelessegek != string.Empty)
                                fixOszlopSzelessegek += ",";
                            fixOszlopSzelessegek += osszevonasX;
                        }
                        break;
                    case 1:
                        // The column header drops the extra pixel for a label whose start column
                        // plus span equals the total column count.
                        if (gridX + osszevonasX == Tabla.Oszlopok)
                            nyujtasX = 0;
                        if (gridY + osszevonasY == fejGridSorokSzama)
                            nyujtasY = 0;
                        label.Parent = pnl_fej;
                        // Positions are in column widths. For example, gridX 2 with a width of 60
                        // gives Left 120.
                        label.Left = gridX * tblOszlopSzelesseg;
                        label.Top = gridY * fejGridSorMagassag;
                        label.Width = osszevonasX * tblOszlopSzelesseg + nyujtasX;
                        label.Height = osszevonasY * fejGridSorMagassag + nyujtasY;
                        label.gridX = gridX;
                        label.gridY = gridY;
                        label.NyujtasX = nyujtasX;
                        label.NyujtasY = nyujtasY;
                        label.OsszevonasX = osszevonasX;
                        label.OsszevonasY = osszevonasY;
                        break;
                }

                // Igazitas 0, 1 and 2 choose bottom-left, bottom-right and bottom-centre. Any
                // other value keeps the label's default alignment.
                switch ((byte)r["Igazitas"])
                {
                    case 0:
                        label.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
                        break;
                    case 1:
                        label.TextAlign = System.Drawing.ContentAlignment.BottomRight;
                        break;
                    case 2:
                        label.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
                        break;
                }
            }
            dt.Dispose();

            // An empty span list splits into one empty element.
            string[] oszlopSzelessegekTomb = fixOszlopSzelessegek.Split(",".ToCharArray());
            int masikSorkSzama = 0;
            // One number label is made per column from KezdoOszlop to Oszlopok. Non-fixed column i
            // goes into pnl_fej at unit i-1-FixOszlop; for example, with FixOszlop 2, column 3 is
            // at Left 0.
            for (int i = Tabla.KezdoOszlop; i <= Tabla.Oszlopok; i++)
            {
                label = new zalrerix.Komponensek.Lbl_Alap();
                label.Name = "lbl_o_" + i.ToString();
                if (i > Tabla.FixOszlop)
                {
                    label.Parent = pnl_fej;
                    label.Left = (i - 1 - Tabla.FixOszlop) * tblOszlopSzelesseg;
                    label.Width = tblOszlopSzelesseg;
                }
                else
                {
                    // Fixed columns go into the side header. Their Left counts side units, moved
                    // one unit right when SorSzamlalo is on. It also moves by masikSorkSzama, the
                    // extra units taken by earlier wider columns.
                    label.Parent = pnl_fej2;
                    if (Tabla.SorSzamlalo)
                    {
                        label.Left = (i - 1 + 1 + masikSorkSzama) * fej2GridOszlopSzelesseg;
                    }
                    else
                    {
                        label.Left = (i - 1 + masikSorkSzama) * fej2GridOszlopSzelesseg;
                    }
                    // The span index is i-(KezdoOszlop-1). For example, take spans "1,2,1",
                    // KezdoOszlop 1, FixOszlop 2, SorSzamlalo on and a unit of w. Column 1 takes
                    // span 2 at Left w with width 2w, and column 2 takes span 1 at Left 3w.
                    label.Width = fej2GridOszlopSzelesseg * Altalanos.Konv_int(oszlopSzelessegekTomb[i - (Tabla.KezdoOszlop - 1)]);
                    // Adds the units this column takes beyond one, so the following columns shift
                    // right by that amount.
                    masikSorkSzama += Altalanos.Konv_int(oszlopSzelessegekTomb[i - (Tabla.KezdoOszlop - 1)]) - 1;
                }
                label.Text = i.ToString();
                label.BorderStyle = BorderStyle.None;
                label.BackColor = urlapHatterSzin;
                label.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
                // The number row sits just below the header rows, one data row tall.
                label.Top = fejGridSorokSzama * fejGridSorMagassag;
                label.Height = tblSorMagassag;
                label.gridX = i;
                label.gridY = fejGridSorokSzama + 1;
            }
        }
        //==========================================================================================================
        /// <summary>
        /// Lays the form out: the headers, the two grids and the button row, the largest size and
        /// the grids' columns. The fixed-column grid shows the row number (with SorSzamlalo) and
        /// the fixed columns; the data grid the rest, below the header panels.
        /// </summary>
        private void UrlapFormazas()
        {
            this.BackColor = urlapHatterSzin;
            pnl_fej_alap.BackColor = urlapHatterSzin;
            pnl_fej.BackColor = urlapHatterSzin;
            pnl_fej2_alap.BackColor = urlapHatterSzin;
            pnl_fej2.BackColor = urlapHatterSzin;
            dgrd_adat.BackgroundColor = urlapHatterSzin;
            dgrd_FixOszlopok.BackgroundColor = urlapHatterSzin;

            // The window caption shows the table name and L_id.
            this.Text = Tabla.Nev + " (lap:" + Tabla.L_id + ")";
            lbl_TablaNev.Text = Tabla.Nev;
            // The name label sits at the left gap and the inherited top margin. The caption label
            // follows to its right, as wide as the side header.
            lbl_TablaNev.SetBounds(gombTavolsag, urlapMargoFennt, tblNevSzelesseg, tblNevMagassag);
            lbl_TablaFelirat.SetBounds(gombTavolsag + tblNevSzelesseg + gombTavolsag, urlapMargoFennt, pnl_fej2.Width, tblNevMagassag);

            // The side header sits at the left edge, the column header to its right; the grids
            // start below them, the data grid filling the rest of the form.
            int fejTeto = urlapMargoFennt + tblNevMagassag + gombTavolsag;
            // The side header wrapper is as wide as the side header and as tall as the column
            // header. The column header wrapper starts right after it.
            pnl_fej2_alap.SetBounds(gombTavolsag, fejTeto, pnl_fej2.Width, pnl_fej.Height);
            pnl_fej2_alap.Visible = true;
            pnl_fej_alap.SetBounds(pnl_fej2_alap.Left + pnl_fej2_alap.Width, fejTeto, pnl_fej.Width, pnl_fej.Height);
            // The padding follows the header positions, so a docked child begins at the column
            // header's left edge and just below the headers.
            this.DockPadding.Left = pnl_fej_alap.Left;
            this.DockPadding.Top = fejTeto + pnl_fej.Height;
            this.DockPadding.Right = gombTavolsag;
            this.DockPadding.Bottom = urlapMargoLennt;
            // The fixed grid starts at the side header's left edge and the padding's top. Its
            // height is the data grid's minus the reported scrollbar height, the same rule Resize
            // uses.
            dgrd_FixOszlopok.SetBounds(gombTavolsag, this.DockPadding.Top, pnl_fej2.Width, dgrd_adat.Height - dgrd_adat.VGorditosavMagassag);
            pnl_fej_alap.Width = dgrd_adat.Width - dgrd_adat.FGorditosavSzelesseg;

            // The largest size shows every column and every row, with the scrollbars, margins,
            // caption bar and border, and is at least as wide as the six-button row (GombIgazitas).
            urlapMaxSzelesseg = Math.Max(pnl_fej_alap.Left + pnl_fej.Width, (btn_Bezar.Width + gombTavolsag) * 6 + gombTavolsag) +
                gombTavolsag + SystemInformation.VerticalScrollBarWidth + 10;
            // Counts at least one row even when the table is empty. For example, a padding top of
            // 150 with zero rows of 20 pixels adds 20 for the rows.
            urlapMaxMagassag = this.DockPadding.Top + Math.Max(Tabla.TblAdatok.Rows.Count, 1) * tblSorMagassag + urlapMargoLennt +
                SystemInformation.HorizontalScrollBarHeight + SystemInformation.CaptionHeight + 8;
            // These limits also cap manual resizing. UrlapMaxMeret is called right after they are
            // set.
            this.MaximumSize = new Size(urlapMaxSzelesseg, urlapMaxMagassag);
            UrlapMaxMeret();

            // Both grids are read-only; all edits go through the dialogs of the button handlers.
            dgrd_adat.ReadOnly = true;
            dgrd_FixOszlopok.ReadOnly = true;
            // Non-fixed columns map to fields named "o" plus a two-digit number, for example
            // column 3 gives "o03". TortOszlopok is zero-based, so column n uses entry n-1.
            DataGridTableStyle ts = TablaStilus(dgrd_adat);
            for (int oszlop = Tabla.FixOszlop + 1; oszlop <= Tabla.Oszlopok; oszlop++)
            {
                ts.GridColumnStyles.Add(Oszlop("o" + oszlop.ToString("00"), tblOszlopSzelesseg, Tabla.TortOszlopok[oszlop - 1]));
            }
            DataGridTableStyle ts2 = TablaStilus(dgrd_FixOszlopok);
            // The widths of the side header's bottom-row labels, in side grid columns: the row
            // number first (with SorSzamlalo), then the fixed columns.
            string[] szelessegek = fixOszlopSzelessegek.Split(",".ToCharArray());
            // index walks the bottom-row spans. The row number column takes the first span when
            // SorSzamlalo is on.
            int index = 0;
            if (Tabla.SorSzamlalo)
            {
                // The row number column maps to s_id and is as wide as its header label.
                ts2.GridColumnStyles.Add(Oszlop("s_id", fej2GridOszlopSzelesseg * Altalanos.Konv_int(szelessegek[index++]), false));
            }
            for (int oszlop = Tabla.KezdoOszlop; oszlop <= Tabla.FixOszlop; oszlop++)
            {
                // When there are fewer spans than fixed columns, a column falls back to one unit
                // of width.
                int szeles = index < szelessegek.Length ? Altalanos.Konv_int(szelessegek[index++]) : 1;
                ts2.GridColumnStyles.Add(Oszlop("o" + oszlop.ToString("00"), fej2GridOszlopSzelesseg * szeles, Tabla.TortOszlopok[oszlop - 1]));
            }
            // Clearing first keeps exactly one table style per grid, even when this runs again.
            dgrd_adat.TableStyles.Clear();
            dgrd_adat.TableStyles.Add(ts);
            dgrd_FixOszlopok.TableStyles.Clear();
            dgrd_FixOszlopok.TableStyles.Add(ts2);

            GombIgazitas();
        }

        /// <summary>
        /// Builds a style mapped to the grid's DataMember. Row and column headers are hidden
        /// because the label panels take their place. The row height matches the header's number
        /// row.
        /// </summary>
        private DataGridTableStyle TablaStilus(DataGrid grid)
        {
            DataGridTableStyle ts = new DataGridTableStyle();
            ts.MappingName = grid.DataMember;
            ts.RowHeadersVisible = false;
            ts.ColumnHeadersVisible = false;
            ts.AllowSorting = false;
            ts.PreferredRowHeight = tblSorMagassag;
            ts.SelectionBackColor = PrgParameterek.Szin_GridAktSorHatter;
            ts.SelectionForeColor = PrgParameterek.Szin_GridAktSorFelirat;
            return ts;
        }

        /// <summary>
        /// Nulls show as empty text. Fraction columns use "0.##", so 3.5 shows as "3.5" and 2 as
        /// "2"; other columns use no format.
        /// </summary>
        private static DataGridTextBoxColumn Oszlop(string nev, int szelesseg, bool tort)
        {
            DataGridTextBoxColumn oszlop = new DataGridTextBoxColumn();
            oszlop.MappingName = nev;
            oszlop.HeaderText = nev;
            oszlop.Width = szelesseg;
            oszlop.NullText = "";
            oszlop.Format = tort ? "0.##" : "";
            return oszlop;
        }
        //==========================================================================================================
        /// <summary>
        /// Gombok elhelyezése
        /// </summary>
        private void GombIgazitas()
        {
            // Write-protected tables hide the new-row and delete buttons.
            btn_UjSor.Visible = !Tabla.IrasVedett;
            btn_Torol.Visible = !Tabla.IrasVedett;

            // The panel has room for six buttons of btn_Bezar's width. For example, buttons 75
            // wide with a 5 pixel gap give 480.
            pnl_GombSor.Width = (btn_Bezar.Width + gombTavolsag) * 6;
            pnl_GombSor.Height = btn_Bezar.Height;

            // Close goes at the right edge. Print, delete, new and modify then follow leftward in
            // that order, one gap apart, and hidden buttons are skipped so no hole is left.
            btn_Bezar.Left = pnl_GombSor.Width - btn_Bezar.Width;
            int akt = btn_Bezar.Left;
            foreach (System.Windows.Forms.Control c in pnl_GombSor.Controls)
            {
                if (c is System.Windows.Forms.Button)
                {
                    c.Top = 0;
                }
            }
            if (btn_Nyomtat.Visible)
            {
                btn_Nyomtat.Left = akt - btn_Nyomtat.Width - gombTavolsag;
                akt = btn_Nyomtat.Left;
            }
            if (btn_Torol.Visible)
            {
                btn_Torol.Left = akt - btn_Torol.Width - gombTavolsag;
                akt = btn_Torol.Left;
            }
            if (btn_UjSor.Visible)
            {
                btn_UjSor.Left = akt - btn_UjSor.Width - gombTavolsag;
                akt = btn_UjSor.Left;
            }
            if (btn_Modosit.Visible)
            {
                btn_Modosit.Left = akt - btn_Modosit.Width - gombTavolsag;
                akt = btn_Modosit.Left;
            }
            // The button row is right-aligned to the data grid less one gap, and placed two gaps
            // below it.
            pnl_GombSor.Left = dgrd_adat.Left + dgrd_adat.Width - pnl_GombSor.Width - gombTavolsag;
            pnl_GombSor.Top = dgrd_adat.Top + dgrd_adat.Height + gombTavolsag * 2;
        }
        //==========================================================================================================
        /// <summary>
        /// Gombokhoz kapcsolódó események engedélyezése vagy tiltása
        /// </summary>
        /// <param name="engedely">true esetén engedélyezés, ellenkező esetben tiltás</param>
        private void GombEngedelyezes(bool engedely)
        {
            // Disabling the panel turns off all its buttons at once, so a second click cannot
            // start another action while a dialog or query is running.
            this.pnl_GombSor.Enabled = engedely;
        }
        //==========================================================================================================
        /// <summary>
        /// Bezáró gomb eseménykezelője
        /// </summary>
        private void btn_Bezar_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }
        //==========================================================================================================
        /// <summary>
        /// Nyomtatás gomb eseménykezelője
        /// </summary>
        private void btn_Nyomtat_Click(object sender, System.EventArgs e)
        {
            // The finally block re-enables the buttons and restores the cursor whether the user
            // answers No, printing ends or it throws.
            GombEngedelyezes(false);
            try
            {
                if (MessageBox.Show(this, "Biztosan kinyomtatja a tábla adatait?", "Nyomtatás", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                {
                    this.Cursor = Cursors.WaitCursor;
                    zalrerix.Nyomtatas.NyomtatasHivasok.GumiTablaNyomtatas(Tabla.Int_id, Tabla.L_id, Tabla.Nev,true);
                }
            }
            catch (Exception ex)
            {
                Uzen.Hiba(ex.Message);
            }
            finally
            {
                GombEngedelyezes(true);
                this.Cursor = Cursors.Default;
            }
        }
        //==========================================================================================================
        /// <summary>
        /// Új sor gomb eseménykezelője
        /// </summary>
        private void btn_UjSor_Click(object sender, System.EventArgs e)
        {
            GombEngedelyezes(false);
            try
            {
                // Row number 0 is passed to the dialog for a new row.
                int sorszam = 0;
                // Starts true, so for a table name with no case no dialog opens and the data is
                // still reloaded.
                bool IKell = true;
                // Each listed table opens its own modal editor centred on this form. Only an OK
                // result leads to a reload.
                switch (Tabla.Nev)
                {
                    case "a03t17":
                        frm_a03t17_k a03t17 = new frm_a03t17_k(Tabla.Int_id, Tabla.L_id, sorszam);
                        a03t17.StartPosition = FormStartPosition.CenterParent;
                        a03t17.ShowDialog(this);
                        IKell = (a03t17.DialogResult == System.Windows.Forms.DialogResult.OK);

                        break;
                    case "a03t20":
                        frm_a03t20_k a03t20 = new frm_a03t20_k(Tabla.Int_id, Tabla.L_id, sorszam);
                        a03t20.StartPosition = FormStartPosition.CenterParent;
                        a03t20.ShowDialog(this);
                        IKell = (a03t20.DialogResult == System.Windows.Forms.DialogResult.OK);

                        break;
                    case "a03t19":
                        frm_a03t19_k a03t19 = new frm_a03t19_k(Tabla.Int_id, Tabla.L_id, sorszam);
                        a03t19.StartPosition = FormStartPosition.CenterParent;
                        a03t19.ShowDialog(this);
                        IKell = (a03t19.DialogResult == System.Windows.Forms.DialogResult.OK);

                        break;
                    case "a04t01":
                        DataEntryForm a04t01 = new DataEntryForm(Tabla.Int_id, Tabla.L_id, sorszam);
                        a04t01.StartPosition = FormStartPosition.CenterParent;
                        a04t01.ShowDialog(this);
                        IKell = (a04t01.DialogResult == System.Windows.Forms.DialogResult.OK);

                        break;
                    case "a04t02":
                        frm_a04t02_k a04t02 = new frm_a04t02_k(Tabla.Int_id, Tabla.L_id, sorszam);
                        a04t02.StartPosition = FormStartPosition.CenterParent;
                        a04t02.ShowDialog(this);
                        IKell = (a04t02.DialogResult == System.Windows.Forms.DialogResult.OK);

                        break;
                    case "a04t03":
                        frm_a04t03_k a04t03 = new frm_a04t03_k(Tabla.Int_id, Tabla.L_id, sorszam);
                        a04t03.StartPosition = FormStartPosition.CenterParent;
                        a04t03.ShowDialog(this);
                        IKell = (a04t03.DialogResult == System.Windows.Forms.DialogResult.OK);

                        break;
                    case "a04t10":
                        frm_a04t10_k a04t10 = new frm_a04t10_k(Tabla.Int_id, Tabla.L_id, sorszam);
                        a04t10.StartPosition = FormStartPosition.CenterParent;
                        a04t10.ShowDialog(this);
                        IKell = (a04t10.DialogResult == System.Windows.Forms.DialogResult.OK);

                        break;
                    case "a04t13":
                        frm_a04t13_k a04t13 = new frm_a04t13_k(Tabla.Int_id, Tabla.L_id, sorszam);
                        a04t13.StartPosition = FormStartPosition.CenterParent;
                        a04t13.ShowDialog(this);
                        IKell = (a04t13.DialogResult == System.Windows.Forms.DialogResult.OK);

                        break;
                }
                // Reloads both grids and refreshes the MDI parent's list. The cast requires this
                // form's MdiParent to be a frm_Fomenu; a failure here ends in the catch.
                if (IKell)
                {
                    GridAdatFeltoltes();
                    ((zalrerix.frm_Fomenu)this.MdiParent).LajstromFrissites(false);

                }
            }
            catch (Exception ex)
            {
                Uzen.Hiba(ex.Message);
            }
            finally
            {
                GombEngedelyezes(true);
            }
        }
        //==========================================================================================================
        /// <summary>
        /// Módosítás gomb eseménykezelője
        /// </summary>
        private void btn_Modosit_Click(object sender, System.EventArgs e)
        {
            GombEngedelyezes(false);
            try
            {
                bool IKell = true;
                // On an empty table it shows a message and returns. The finally block still
                // re-enables the buttons.
                if (Tabla.TblAdatok.Rows.Count == 0)
                {
                    Uzen.Info("Hiányzó rekord.");
                    return;
                }
                // The first three values of the current row are taken by position as Int_id, L_id
                // and S_Id.
                int Int_Id = Altalanos.Konv_int(dgrd_adat.AktSor.ItemArray[0]);
                int L_id = Altalanos.Konv_int(dgrd_adat.AktSor.ItemArray[1]);
                int S_Id = Altalanos.Konv_int(dgrd_adat.AktSor.ItemArray[2]);
                // Rows numbered up to FixSor are fixed and refused. For example, with FixSor 2,
                // S_Id 2 is refused and 3 is opened.
                if (S_Id <= Tabla.FixSor)
                {
                    Uzen.Info("A sor nem módosítható.");
                    return;
                }

                // The a03 dialogs get all three ids from the row. The a04 dialogs get Tabla's ids
                // with the row's S_Id.
                switch (Tabla.Nev)
                {
                    case "a03t17":
                        frm_a03t17_k a03t17 = new frm_a03t17_k(Int_Id, L_id, S_Id);
                        a03t17.StartPosition = FormStartPosition.CenterParent;
                        a03t17.ShowDialog(this);
                        IKell = (a03t17.DialogResult == System.Windows.Forms.DialogResult.OK);

                        break;
                    case "a03t20":
                        frm_a03t20_k a03t20 = new frm_a03t20_k(Int_Id, L_id, S_Id);
                        a03t20.StartPosition = FormStartPosition.CenterParent;
                        a03t20.ShowDialog(this);
                        IKell = (a03t20.DialogResult == System.Windows.Forms.DialogResult.OK);

                        break;
                    case "a03t19":
                        frm_a03t19_k a03t19 = new frm_a03t19_k(Int_Id, L_id, S_Id);
                        a03t19.StartPosition = FormStartPosition.CenterParent;
                        a03t19.ShowDialog(this);
                        IKell = (a03t19.DialogResult == System.Windows.Forms.DialogResult.OK);

                        break;
                    case "a04t01":
                        DataEntryForm a04t01 = new DataEntryForm(Tabla.Int_id, Tabla.L_id, S_Id);
                        a04t01.StartPosition = FormStartPosition.CenterParent;
                        a04t01.ShowDialog(this);
                        IKell = (a04t01.DialogResult == System.Windows.Forms.DialogResult.OK);

                        break;
                    case "a04t02":
                        frm_a04t02_k a04t02 = new frm_a04t02_k(Tabla.Int_id, Tabla.L_id, S_Id);
                        a04t02.StartPosition = FormStartPosition.CenterParent;
                        a04t02.ShowDialog(this);
                        IKell = (a04t02.DialogResult == System.Windows.Forms.DialogResult.OK);

                        break;
                    case "a04t03":
                        frm_a04t03_k a04t03 = new frm_a04t03_k(Tabla.Int_id, Tabla.L_id, S_Id);
                        a04t03.StartPosition = FormStartPosition.CenterParent;
                        a04t03.ShowDialog(this);
                        IKell = (a04t03.DialogResult == System.Windows.Forms.DialogResult.OK);

                        break;
                    case "a04t10":
                        frm_a04t10_k a04t10 = new frm_a04t10_k(Tabla.Int_id, Tabla.L_id, S_Id);
                        a04t10.StartPosition = FormStartPosition.CenterParent;
                        a04t10.ShowDialog(this);
                        IKell = (a04t10.DialogResult == System.Windows.Forms.DialogResult.OK);

                        break;
                    case "a04t13":
                        frm_a04t13_k a04t13 = new frm_a04t13_k(Tabla.Int_id, Tabla.L_id, S_Id);
                        a04t13.StartPosition = FormStartPosition.CenterParent;
                        a04t13.ShowDialog(this);
                        IKell = (a04t13.DialogResult == System.Windows.Forms.DialogResult.OK);

                        break;
                }

                if (IKell)
                {
                    GridAdatFeltoltes();
                    ((zalrerix.frm_Fomenu)this.MdiParent).LajstromFrissites(false);

                }
            }
            catch (Exception ex)
            {
                Uzen.Hiba(ex.Message);
            }
            finally
            {
                GombEngedelyezes(true);
            }
        }
        //==========================================================================================================
        /// <summary>
        /// Törlés gomb eseménykezelője
        /// </summary>
        private void btn_Torol_Click(object sender, System.EventArgs e)
        {
            GombEngedelyezes(false);
            try
            {
                // Same empty-table and fixed-row checks as in btn_Modosit_Click, with the delete
                // message.
                if (Tabla.TblAdatok.Rows.Count == 0)
                {
                    Uzen.Info("Hiányzó rekord.");
                    return;
                }
                int Int_Id = Altalanos.Konv_int(dgrd_adat.AktSor.ItemArray[0]);
                int L_id = Altalanos.Konv_int(dgrd_adat.AktSor.ItemArray[1]);
                int S_Id = Altalanos.Konv_int(dgrd_adat.AktSor.ItemArray[2]);
                if (S_Id <= Tabla.FixSor)
                {
                    Uzen.Info("A sor nem törölhető.");
                    return;
                }

                string szoveg = "Biztosan törölni szeretné a kijelölt sort?";
                // Shown without an owner window. Only Yes goes on to the delete.
                if (MessageBox.Show(szoveg, "Sortörlés", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    // Success or failure is reported, and the grid is reloaded in both cases.
                    if (SorTorles(Int_Id, L_id, S_Id, Tabla.Nev))
                    {
                        Uzen.Info("A sor törlése befejeződött.");
                    }
                    else
                    {
                        Uzen.Hiba("A sor törlése során hiba lépett fel.");
                    }

                    GridAdatFeltoltes();
                    ((zalrerix.frm_Fomenu)this.MdiParent).LajstromFrissites(false);
                }
            }
            catch (Exception ex)
            {
                Uzen.Hiba(ex.Message);
            }
            finally
            {
                GombEngedelyezes(true);
            }
        }
        //==========================================================================================================
        /// <summary>
        /// A kijelölt sor törlése az adatbázisból, a további sorok újraszámozásával.
        /// </summary>
        private bool SorTorles(int int_id, int l_id, int s_id, string tablaNev)
        {
            // Disables the buttons for its own duration; its finally block re-enables them when it
            // returns.
            GombEngedelyezes(false);
            try
            {
                // True when tablaNev occurs inside the listed text, for example "a04t13". Those
                // tables delete a whole group of rows that share a sorparID.
                bool sorparos = "a04t01,a04t13".IndexOf(tablaNev) >= 0;
                // The name is joined into the SQL as an identifier, so only letters, digits and
                // underscores are accepted. Any other name returns false before the database is
                // touched.
                if (!System.Text.RegularExpressions.Regex.IsMatch(tablaNev, "^[A-Za-z0-9_]+$"))
                    return false;
                string sqlstr = "";
                int sorparID = -1;
                // valtozo is the number of rows removed, by which later row numbers are lowered.
                // Without grouping it stays 1.
                int valtozo = 1;
                string s_idSzures = " And s_id=" + s_id.ToString();
                Komponensek.DB DB = new zalrerix.Komponensek.DB();
                if (sorparos)
                {
                    // Looks up the row's sorparID, switches the filter to that group and counts
                    // its rows. For example, two rows with sorparID 5 give valtozo 2.
                    sqlstr = "select sorparID from " + tablaNev +
                    " WHERE Int_id=" + int_id.ToString() + " AND l_id=" + l_id.ToString() +
                    " And s_id=" + s_id.ToString();
                    sorparID = Altalanos.Konv_int(DB.SkalarErtekStrSQL(sqlstr));
                    s_idSzures = " And sorparID=" + sorparID.ToString();
                    sqlstr = "select count(*)  from " + tablaNev +
                    " WHERE Int_id=" + int_id.ToString() + " AND l_id=" + l_id.ToString() +
                    s_idSzures;
                    valtozo = Altalanos.Konv_int(DB.SkalarErtekStrSQL(sqlstr));
                }

                sqlstr = "Delete * From " + tablaNev +
                    " WHERE Int_id=" + int_id.ToString() + " AND l_id=" + l_id.ToString() +
                    s_idSzures;
                DB.FuttatStrSql(sqlstr);

                // Renumbers the rows after the deleted one. For example, deleting s_id 4 alone
                // turns 5 into 4. Deleting a group of 2 at s_id 4 turns 6 into 4.
                sqlstr = "Update " + tablaNev + " set s_id=s_id-" + valtozo.ToString() +
                    " WHERE Int_id=" + int_id.ToString() + " AND l_id=" + l_id.ToString() +
                    " And s_id>" + s_id.ToString();
                DB.FuttatStrSql(sqlstr);


                if (sorparos)
                {
                    // Paired tables lower sorparID by the same amount, for values above the
                    // deleted s_id.
                    sqlstr = "Update " + tablaNev + " set sorparID=sorparID-" + valtozo.ToString() +
                        " WHERE Int_id=" + int_id.ToString() + " AND l_id=" + l_id.ToString() +
                        " And sorparID>" + s_id.ToString();
                    DB.FuttatStrSql(sqlstr);
                }

                // After the rows change, the totals for the fixed rows are recalculated. Then this
                // sheet and the sheets from AdatLapSzuloLapSzamok are marked as not checked.
                zalrerix.Ellenorzes.Osszesitesek osszesito = new zalrerix.Ellenorzes.Osszesitesek();
                osszesito.OsszesitesekFixGumisorok(int_id, l_id, tablaNev);

                zalrerix.Ellenorzes.Vizsgalatok.AdalapNemEllenorzott(l_id.ToString() + "," + AdatlapMuveletek.AdatLapSzuloLapSzamok(int_id, l_id));

                ((zalrerix.frm_Fomenu)this.MdiParent).LajstromFrissites(false);
            }
            catch (Exception ex)
            {
                // Any failure shows the message and returns false. true comes back only when every
                // step ran.
                Uzen.Hiba(ex.Message);
                return false;
            }
            finally
            {
                GombEngedelyezes(true);
            }
            return true;
        }
        //==========================================================================================================
        /// <summary>
        /// Gridnézet feltöltése az adatbzisból beolvasott adatokkal
        /// </summary>
        private void GridAdatFeltoltes()
        {
            // Rebinds only when Tabla.AdatFeltoltes returns true; otherwise the grids keep their
            // old view.
            if (Tabla.AdatFeltoltes())
            {
                // Both grids get the same DataView, so row i of one grid is row i of the other.
                // The view blocks adding and deleting rows from the grids.
                DataView DV = new DataView(Tabla.TblAdatok);
                DV.AllowNew = false;
                DV.AllowDelete = false;
                dgrd_adat.AdatForras(DV);
                dgrd_FixOszlopok.AdatForras(DV);
            }
        }
        //==========================================================================================================
        /// <summary>
        /// Eseménykezelő űrlap dupla kattintásakor.
        /// </summary>
        private void frm_GumiTabla_DoubleClick(object sender, System.EventArgs e)
        {
            // Double-clicking the form itself calls UrlapMaxMeret.
            UrlapMaxMeret();
        }
        //==========================================================================================================
        /// <summary>
        /// Eseménykezelő: cella kijelölés változásakor.
        /// </summary>
        private void dgrd_adat_CurrentCellChanged(object sender, System.EventArgs e)
        {
            // Recolors the column numbers, then selects the whole current row instead of a single
            // cell and remembers its index.
            SorvezetoSzinezes();
            dgrd_adat.KijelolesMegszuntetes();
            dgrd_adat.Select(dgrd_adat.CurrentRowIndex);
            aktValasztottSorIndex = dgrd_adat.CurrentRowIndex;
        }
        //==========================================================================================================
        /// <summary>
        /// Eseménykezelő: cella kijelölés változásakor.
        /// </summary>
        private void dgrd_FixOszlopok_CurrentCellChanged(object sender, System.EventArgs e)
        {
            dgrd_FixOszlopok.KijelolesMegszuntetes();
            // The fixed grid's row is selected and remembered only when the data grid's current
            // row is past the fixed rows. For example, with FixSor 2, that is index 2 and above.
            if (dgrd_adat.CurrentRowIndex > Tabla.FixSor - 1)
            {
                dgrd_FixOszlopok.Select(dgrd_FixOszlopok.CurrentRowIndex);
                aktValasztottSorIndex = dgrd_FixOszlopok.CurrentRowIndex;
            }
        }
        //==========================================================================================================
        /// <summary>
        /// Eseménykezelő: a kijelölt sor módosító űrlapjának hívása
        /// </summary>
        private void dgrd_adat_DoubleClick(object sender, System.EventArgs e)
        {
            // Double-clicking either grid acts like the modify button on the current row.
            DuplaKatt(sender, e);
        }
        //==========================================================================================================
        /// <summary>
        /// Eseménykezelő: a kijelölt sor módosító űrlapjának hívása
        /// </summary>
        private void DuplaKatt(object sender, System.EventArgs e)
        {
            btn_Modosit_Click(sender, e);
        }
        //==========================================================================================================
        /// <summary>
        /// Eseménykezelő: a kijelölt sor módosító űrlapjának hívása
        /// </summary>
        private void dgrd_FixOszlopok_DoubleClick(object sender, System.EventArgs e)
        {
            DuplaKatt(sender, e);
        }
       /// <summary>
       /// Runs only when the grid has a current row. It picks the remembered index if that is above
       /// zero and inside the row count, or otherwise the current row, and selects the same index
       /// in both grids. For example, a remembered 5 with 3 rows falls back to the current row.
       /// </summary>
       private void AktSorKijeloles()
        {
           if (dgrd_adat.AktSor != null)
            {
                int aktSorIndex= dgrd_adat.CurrentRowIndex;
                if (aktValasztottSorIndex > 0 && Tabla.TblAdatok.Rows.Count - 1 >= aktValasztottSorIndex)
                    aktSorIndex = aktValasztottSorIndex; 
                dgrd_adat.Select(aktSorIndex);
                dgrd_FixOszlopok.Select(aktSorIndex);
            }

        }

        //======================================================================  
        /// <summary>
        /// Ellenőrzés indítása
        /// </summary>
        public void TablaEllenorzes()
        {
            ((zalrerix.frm_Fomenu)this.MdiParent).HibaListaBezaras();
            // The check runs in a modal progress dialog. Before that, the MDI parent's error list
            // is closed.
            zalrerix.Ellenorzes.frm_VizsgFolyamat frm = new zalrerix.Ellenorzes.frm_VizsgFolyamat(Tabla.Int_id, Tabla.L_id, Tabla.Nev, this.MdiParent);
            frm.ShowDialog(this);
            // Three outcomes: no errors gives an info message, errors found without an abort opens
            // the error list through the parent's menu handler, and an abort gives a warning.
            if (frm.Vizsgalat.Hibatlan)
            {
                Uzen.Info("A vizsgálat nem talált hibát.");
                return;
            }
            else if (!frm.Vizsgalat.Megszakitas)
            {
                ((zalrerix.frm_Fomenu)this.MdiParent).mnuHibaLista_Click(null, null);
                Uzen.Info("A vizsgálat hibákat talált.");
                return;
            }
            else
            {
                Uzen.Figyelmeztet("A vizsgálat megszakítva.");
                return;
            }
        }
    }
}
