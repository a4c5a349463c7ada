/*
 * Edits the basic data of one student record in a modal window and hands the edited row back
 * through the AdatAtadas event. The constructor copies the given row into a private one-row table,
 * `_adatok`. Load fills the lookup lists and year ranges, then AdatBind ties each control's Ertek
 * to a column of that row. Residence country and first citizenship enable, disable and blank the
 * fields that depend on them, comparing against 348. The two side buttons pass a copy of the row
 * to a sub-form and take the returned copy back. Save validates, commits and raises the event;
 * cancel discards the pending edit.
 */
namespace zalrerix.HallgatoiAdatok
{
    using System;
    using System.Data;
    using System.Windows.Forms;
    using zalrerix.Komponensek;
    using zalrerix.Tablak;

    public class frm_Hallgatoi_AlapAdatok : Frm_Alap
    {
        /// <summary>
        /// Magyarország OECD kódja.
        /// Country codes in this form are compared against this value: residence and first
        /// citizenship equal to it enable the domestic fields, any other value disables them.
        /// </summary>
        private const int MagyarorszagOECDkod = 348;

        /// <summary>
        /// The single-row table every control is bound to. AdatAtvetel replaces it with a new
        /// table, so the bindings must be rebuilt after each replacement.
        /// </summary>
        private DataTable _adatok;
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Received in the constructor and passed on unchanged to both sub-forms and to the
        /// validation run on save.
        /// </summary>
        private ParameterLista _cellaTipusok;
        /// <summary>
        /// Holds the most recent copy handed to a sub-form. AdatAtvetel receives its own table as a
        /// parameter and does not read this field.
        /// </summary>
        private DataTable dt;

        /// <summary>
        /// Zárás-kor végrehajtandó függvény(ek). 
        /// </summary>
        public event SubFormBezarasEsemenyKezelo AdatAtadas;
        private Lbl_Alap lbl_ElsoBeirEv;
        private Cbx_int_szamsor cbx_ElsoBeirEv;
        private Lbl_Alap lbl_SzulEv;
        private Cbx_int_szamsor cbx_SzulEv;
        private Lbl_Alap lbl_ElovegzSzint;
        private Cbx_short cbx_ElovegzSzint;
        private Lbl_Alap lbl_ElovegzMunkarend;
        private Cbx_short cbx_ElovegzMunkarend;
        private Lbl_Alap lbl_ElsoDiploma;
        private Cbx_short cbx_ElsoDiploma;
        private Lbl_Alap lbl_KulfoldiOsztondijKateg;
        private Cbx_short cbx_KulfoldiOsztondijKateg;
        private Lbl_Alap lbl_KulfoldiMagyar;
        private Cbx_short cbx_KulfoldiMagyar;
        private Lbl_Alap lbl_KulfoldiCsakTanul;
        private Cbx_short cbx_KulfoldiCsakTanul;
        private Lbl_Alap lbl_KollegiumbanLako;
        private Cbx_short cbx_KollegiumbanLako;
        private Lbl_Alap lbl_HelybenLako;
        private Cbx_short cbx_HelybenLako;
        private Lbl_Alap lbl_FogyatekkalElo;
        private Cbx_short cbx_FogyatekkalElo;
        private Lbl_Alap lbl_HatranyosHelyzetu;
        private Cbx_short cbx_HatranyosHelyzetu;
        private Lbl_Alap lbl_GYES_GYED;
        private Cbx_short cbx_GYES_GYED;
        private Lbl_Alap lbl_MasikKaronIs;
        private Cbx_short cbx_MasikKaronIs;
        private Lbl_Alap lbl_MasikIntbenIs;
        private Cbx_short cbx_MasikIntbenIs;
        private Lbl_Alap lbl_MasodikKozTanSzak;
        private Cbx_short cbx_MasodikKozTanSzak;
        private Lbl_Alap lbl_RendGyermek;
        private Cbx_short cbx_RendGyermek;
        private Lbl_Alap lbl_LakhatasiJogosult;
        private Cbx_short cbx_LakhatasiJogosult;
        private Btn_Alap btn_Szak;
        private Btn_Alap btn_Egyeb;
        private Lbl_Alap lbl_Neme;
        private IntComboBox cbx_Neme;
        private Lbl_Alap lbl_Kulfoldi1;
        private IntComboBox cbx_Kulfoldi1;
        private Btn_Alap btn_Ment;
        private Btn_Alap btn_Megse;
        private Lbl_Alap lbl_ElovegzOrszag;
        private IntComboBox cbx_ElovegzOrszag;
        private Lbl_Alap lbl_ElovegzEv;
        private Cbx_int_szamsor cbx_ElovegzEv;
        private Lbl_Alap lbl_LakhelyOrszag;
        private IntComboBox cbx_LakhelyOrszag;
        private Lbl_Alap lbl_LakhelyTelepules;
        private IntComboBox cbx_LakhelyTelepules;
        private Lbl_Alap lbl_Kulfoldi2;
        private IntComboBox cbx_Kulfoldi2;
        private Tbx_string tbx_HallgAzon;
        private Lbl_Alap lbl_HallgAzon;
        private Tbx_string tbx_kepz_hely;
        private Lbl_Alap lbl_Kepz_hely;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="dr">Aktuális sor</param>
        public frm_Hallgatoi_AlapAdatok(DataRow dr, ParameterLista cellaTipusok)
        {
            // Controls must exist before the record is loaded, because Load and AdatBind work on
            // them.
            InitializeComponent();
            try
            {
                // The query's result gives the shape of the `Hallgatok` table. ImportRow then adds
                // the passed row to it, matching columns by name and keeping the row's values and
                // state.
                DB _db = new DB();
                _adatok = _db.ListaStrSqlSchema("SELECT * FROM Hallgatok");
                _adatok.ImportRow(dr);
                _cellaTipusok = cellaTipusok;
            }
            catch (System.Exception ex)
            {
                // A failure here is only reported and the form is still built. Code that later
                // reads `Rows[0]` then fails into its own catch block.
                Uzen.Hiba(ex.Message);
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only a managed dispose releases the designer container; the base class releases the
            // form itself.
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbl_ElsoBeirEv = new Lbl_Alap();
            this.cbx_ElsoBeirEv = new Cbx_int_szamsor();
            this.lbl_SzulEv = new Lbl_Alap();
            this.cbx_SzulEv = new Cbx_int_szamsor();
            this.lbl_ElovegzSzint = new Lbl_Alap();
            this.cbx_ElovegzSzint = new Cbx_short();
            this.lbl_ElovegzMunkarend = new Lbl_Alap();
            this.cbx_ElovegzMunkarend = new Cbx_short();
            this.lbl_ElsoDiploma = new Lbl_Alap();
            this.cbx_ElsoDiploma = new Cbx_short();
            this.lbl_Kulfoldi1 = new Lbl_Alap();
            this.cbx_Kulfoldi1 = new IntComboBox();
            this.lbl_KulfoldiOsztondijKateg = new Lbl_Alap();
            this.cbx_KulfoldiOsztondijKateg = new Cbx_short();
            this.lbl_KulfoldiMagyar = new Lbl_Alap();
            this.cbx_KulfoldiMagyar = new Cbx_short();
            this.lbl_KulfoldiCsakTanul = new Lbl_Alap();
            this.cbx_KulfoldiCsakTanul = new Cbx_short();
            this.lbl_KollegiumbanLako = new Lbl_Alap();
            this.cbx_KollegiumbanLako = new Cbx_short();
            this.lbl_HelybenLako = new Lbl_Alap();
            this.cbx_HelybenLako = new Cbx_short();
            this.lbl_FogyatekkalElo = new Lbl_Alap();
            this.cbx_FogyatekkalElo = new Cbx_short();
            this.lbl_HatranyosHelyzetu = new Lbl_Alap();
            this.cbx_HatranyosHelyzetu = new Cbx_short();
            this.lbl_GYES_GYED = new Lbl_Alap();
            this.cbx_GYES_GYED = new Cbx_short();
            this.lbl_MasikKaronIs = new Lbl_Alap();
            this.cbx_MasikKaronIs = new Cbx_short();
            this.lbl_MasikIntbenIs = new Lbl_Alap();
            this.cbx_MasikIntbenIs = new Cbx_short();
            this.lbl_MasodikKozTanSzak = new Lbl_Alap();
            this.cbx_MasodikKozTanSzak = new Cbx_short();
            this.lbl_RendGyermek = new Lbl_Alap();
            this.cbx_RendGyermek = new Cbx_short();
            this.lbl_LakhatasiJogosult = new Lbl_Alap();
            this.cbx_LakhatasiJogosult = new Cbx_short();
            this.btn_Szak = new Btn_Alap();
            this.btn_Egyeb = new Btn_Alap();
            this.lbl_Neme = new Lbl_Alap();
            this.cbx_Neme = new IntComboBox();
            this.btn_Ment = new Btn_Alap();
            this.btn_Megse = new Btn_Alap();
            this.lbl_ElovegzOrszag = new Lbl_Alap();
            this.cbx_ElovegzOrszag = new IntComboBox();
            this.lbl_ElovegzEv = new Lbl_Alap();
            this.cbx_ElovegzEv = new Cbx_int_szamsor();
            this.lbl_LakhelyOrszag = new Lbl_Alap();
            this.cbx_LakhelyOrszag = new IntComboBox();
            this.lbl_LakhelyTelepules = new Lbl_Alap();
            this.cbx_LakhelyTelepules = new IntComboBox();
            this.lbl_Kulfoldi2 = new Lbl_Alap();
            this.cbx_Kulfoldi2 = new IntComboBox();
            this.tbx_HallgAzon = new Tbx_string();
            this.lbl_HallgAzon = new Lbl_Alap();
            this.lbl_Kepz_hely = new Lbl_Alap();
            this.tbx_kepz_hely = new Tbx_string();
            this.SuspendLayout();
            // 
            // lbl_ElsoBeirEv
            // 
            this.lbl_ElsoBeirEv.BackColor = System.Drawing.Color.Transparent;
            this.lbl_ElsoBeirEv.ForeColor = System.Drawing.Color.FromArgb(((byte)(0)), ((byte)(0)), ((byte)(0)));
            this.lbl_ElsoBeirEv.Location = new System.Drawing.Point(32, 56);
            this.lbl_ElsoBeirEv.Name = "lbl_ElsoBeirEv";
            this.lbl_ElsoBeirEv.Size = new System.Drawing.Size(144, 24);
            this.lbl_ElsoBeirEv.TabIndex = 14;
            this.lbl_ElsoBeirEv.Text = "Első beiratkozás éve:";
            this.lbl_ElsoBeirEv.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbx_ElsoBeirEv
            // 
            this.cbx_ElsoBeirEv.BackColor = System.Drawing.Color.FromArgb(((byte)(255)), ((byte)(255)), ((byte)(255)));
            this.cbx_ElsoBeirEv.Ertek = 0;
            this.cbx_ElsoBeirEv.ForeColor = System.Drawing.Color.FromArgb(((byte)(0)), ((byte)(0)), ((byte)(0)));
            this.cbx_ElsoBeirEv.Items.AddRange(new object[] {
            0});
            this.cbx_ElsoBeirEv.Location = new System.Drawing.Point(176, 56);
            this.cbx_ElsoBeirEv.MaxErtek = 0;
            this.cbx_ElsoBeirEv.MinErtek = 0;
            this.cbx_ElsoBeirEv.MinuszJel = true;
            this.cbx_ElsoBeirEv.Name = "cbx_ElsoBeirEv";
            this.cbx_ElsoBeirEv.ReadOnly = false;
            this.cbx_ElsoBeirEv.Size = new System.Drawing.Size(200, 21);
            this.cbx_ElsoBeirEv.TabIndex = 2;
            // 
            // lbl_SzulEv
            // 
            this.lbl_SzulEv.BackColor = System.Drawing.Color.Transparent;
            this.lbl_SzulEv.ForeColor = System.Drawing.Color.FromArgb(((byte)(0)), ((byte)(0)), ((byte)(0)));
            this.lbl_SzulEv.Location = new System.Drawing.Point(32, 120);
            this.lbl_SzulEv.Name = "lbl_SzulEv";
            this.lbl_SzulEv.Size = new System.Drawing.Size(144, 23);
            this.lbl_SzulEv.TabIndex = 12;
            this.lbl_SzulEv.Text = "Születési év:";
            this.lbl_SzulEv.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbx_SzulEv
            // 
            this.cbx_SzulEv.BackColor = System.Drawing.Color.FromArgb(((byte)(255)), ((byte)(255)), ((byte)(255)));
            this.cbx_SzulEv.Ertek = 0;
            this.cbx_SzulEv.ForeColor = System.Drawing.Color.FromArgb(((byte)(0)), ((byte)(0)), ((byte)(0)));
            this.cbx_SzulEv.Items.AddRange(new object[] {
            0});
            this.cbx_SzulEv.Location = new System.Drawing.Point(176, 120);
            this.cbx_SzulEv.MaxErtek = 0;
            this.cbx_SzulEv.MinErtek = 0;
            this.cbx_SzulEv.MinuszJel = true;
            this.cbx_SzulEv.Name = "cbx_SzulEv";
            this.cbx_SzulEv.ReadOnly = false;
            this.cbx_SzulEv.Size = new System.Drawing.Size(200, 21);
            this.cbx_SzulEv.TabIndex = 5;
            // 
            // lbl_ElovegzSzint
            // 
            this.lbl_ElovegzSzint.BackColor = System.Drawing.Color.Transparent;
            this.lbl_ElovegzSzint.ForeColor = System.Drawing.Color.FromArgb(((byte)(0)), ((byte)(0)), ((byte)(0)));
            this.lbl_ElovegzSzint.Location = new System.Drawing.Point(32, 152);
            this.lbl_ElovegzSzint.Name = "lbl_ElovegzSzint";
            this.lbl_ElovegzSzint.Size = new System.Drawing.Size(144, 23);
            this.lbl_ElovegzSzint.TabIndex = 20;
            this.lbl_ElovegzSzint.Text = "Elővégzettség szintje:";
            this.lbl_ElovegzSzint.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbx_ElovegzSzint
            // 
            this.cbx_ElovegzSzint.BackColor = System.Drawing.Color.FromArgb(((byte)(255)), ((byte)(255)), ((byte)(255)));
            this.cbx_ElovegzSzint.Ertek = -1;
            this.cbx_ElovegzSzint.ForeColor = System.Drawing.Color.FromArgb(((byte)(0)), ((byte)(0)), ((byte)(0)));
            this.cbx_ElovegzSzint.Location = new System.Drawing.Point(176, 152);
            this.cbx_ElovegzSzint.Name = "cbx_ElovegzSzint";
            this.cbx_ElovegzSzint.ReadOnly = false;
            this.cbx_ElovegzSzint.Size = new System.Drawing.Size(200, 21);
            this.cbx_ElovegzSzint.TabIndex = 7;
            this.cbx_ElovegzSzint.SelectedIndexChanged += new System.EventHandler(this.cbx_ElovegzSzint_SelectedIndexChanged);
            // 
            // lbl_ElovegzMunkarend
            // 
            this.lbl_ElovegzMunkarend.BackColor = System.Drawing.Color.Transparent;
            this.lbl_ElovegzMunkarend.ForeColor = System.Drawing.Color.FromArgb(((byte)(0)), ((byte)(0)), ((byte)(0)));
            this.lbl_ElovegzMunkarend.Location = new System.Drawing.Point(32, 248);
            this.lbl_ElovegzMunkarend.Name = "lbl_ElovegzMunkarend";
            this.lbl_ElovegzMunkarend.Size = new System.Drawing.Size(144, 24);
            this.lbl_ElovegzMunkarend.TabIndex = 16;
            this.lbl_ElovegzMunkarend.Text = "Elővégzettség munkarendje:";
            this.lbl_ElovegzMunkarend.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbx_ElovegzMunkarend
            // 
            this.cbx_ElovegzMunkarend.BackColor = System.Drawing.Color.FromArgb(((byte)(255)), ((byte)(255)), ((byte)(255)));
            this.cbx_ElovegzMunkarend.Ertek = -1;
            this.cbx_ElovegzMunkarend.ForeColor = System.Drawing.Color.FromArgb(((byte)(0)), ((byte)(0)), ((byte)(0)));
            this.cbx_ElovegzMunkarend.Location = new System.Drawing.Point(176, 248);
            this.cbx_ElovegzMunkarend.Name = "cbx_ElovegzMunkarend";
            this.cbx_ElovegzMunkarend.ReadOnly = false;
            this.cbx_ElovegzMunkarend.Size = new System.Drawing.Size(200, 21);
            this.cbx_ElovegzMunkarend.TabIndex = 13;
            this.cbx_ElovegzMunkarend.SelectedIndexChanged += new System.EventHandler(this.cbx_ElovegzMunkarend_SelectedIndexChanged);
            // 
            // lbl_ElsoDiploma
            // 
            this.lbl_ElsoDiploma.BackColor = System.Drawing.Color.Transparent;
            this.lbl_ElsoDiploma.ForeColor = System.Drawing.Color.FromArgb(((byte)(0)), ((byte)(0)), ((byte)(0)));
            this.lbl_ElsoDiploma.Location = new System.Drawing.Point(32, 280);
            this.lbl_ElsoDiploma.Name = "lbl_ElsoDiploma";
            this.lbl_ElsoDiploma.Size = new System.Drawing.Size(144, 24);
            this.lbl_ElsoDiploma.TabIndex = 4;
            this.lbl_ElsoDiploma.Text = "Első szakképzettség vagy oklevél:";
            this.lbl_ElsoDiploma.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbx_ElsoDiploma
            // 
            this.cbx_ElsoDiploma.BackColor = System.Drawing.Color.FromArgb(((byte)(255)), ((byte)(255)), ((byte)(255)));
            this.cbx_ElsoDiploma.Ertek = -1;
            this.cbx_ElsoDiploma.ForeColor = System.Drawing.Color.FromArgb(((byte)(0)), ((byte)(0)), ((byte)(0)));
            this.cbx_ElsoDiploma.Location = new System.Drawing.Point(176, 280);
            this.cbx_ElsoDiploma.Name = "cbx_ElsoDiploma";
            this.cbx_ElsoDiploma.ReadOnly = false;
            this.cbx_ElsoDiploma.Size = new System.Drawing.Size(200, 21);
            this.cbx_ElsoDiploma.TabIndex = 15;
            // 
            // lbl_Kulfoldi1
            // 
            this.lbl_Kulfoldi1.BackColor = System.Drawing.Color.Transparent;
            this.lbl_Kulfoldi1.ForeColor = System.Drawing.Color.FromArgb(((byte)(0)), ((byte)(0)), ((byte)(0)));
            this.lbl_Kulfoldi1.Location = new System.Drawing.Point(416, 120);
            this.lbl_Kulfoldi1.Name = "lbl_Kulfoldi1";
            this.lbl_Kulfoldi1.Size = new System.Drawing.Size(144, 23);
            this.lbl_Kulfoldi1.TabIndex = 3;
            this.lbl_Kulfoldi1.Text = "Külföldi állampolgárság 1:";
            this.lbl_Kulfoldi1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbx_Kulfoldi1
            // 
            this.cbx_Kulfoldi1.BackColor = System.Drawing.Color.FromArgb(((byte)(255)), ((byte)(255)), ((byte)(255)));
            this.cbx_Kulfoldi1.Ertek = -1;
            this.cbx_Kulfoldi1.ForeColor = System.Drawing.Color.FromArgb(((byte)(0)), ((byte)(0)), ((byte)(0)));
            this.cbx_Kulfoldi1.Location = new System.Drawing.Point(560, 120);
            this.cbx_Kulfoldi1.Name = "cbx_Kulfoldi1";
            this.cbx_Kulfoldi1.ReadOnly = false;
            this.cbx_Kulfoldi1.Size = new System.Drawing.Size(200, 21);
            this.cbx_Kulfoldi1.TabIndex = 21;
            this.cbx_Kulfoldi1.SelectedIndexChanged += new System.EventHandler(this.cbx_Kulfoldi1_SelectedIndexChanged);
            // 
            // lbl_KulfoldiOsztondijKateg
            // 
            this.lbl_KulfoldiOsztondijKateg.BackColor = System.Drawing.Color.Transparent;
            this.lbl_KulfoldiOsztondijKateg.ForeColor = System.Drawing.Color.FromArgb(((byte)(0)), ((byte)(0)), ((byte)(0)));
            this.lbl_KulfoldiOsztondijKateg.Location = new System.Drawing.Point(416, 184);
            this.lbl_KulfoldiOsztondijKateg.Name = "lbl_KulfoldiOsztondijKateg";
            this.lbl_KulfoldiOsztondijKateg.Size = new System.Drawing.Size(144, 24);
            this.lbl_KulfoldiOsztondijKateg.TabIndex = 2;
            this.lbl_KulfoldiOsztondijKateg.Text = "Külföldi ösztöndíj kategóriája:";
            this.lbl_KulfoldiOsztondijKateg.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbx_KulfoldiOsztondijKateg
            // 
            this.cbx_KulfoldiOsztondijKateg.BackColor = System.Drawing.Color.FromArgb(((byte)(255)), ((byte)(255)), ((byte)(255)));
            this.cbx_KulfoldiOsztondijKateg.Ertek = -1;
            this.cbx_KulfoldiOsztondijKateg.ForeColor = System.Drawing.Color.FromArgb(((byte)(0)), ((byte)(0)), ((byte)(0)));
            this.cbx_KulfoldiOsztondijKateg.Location = new System.Drawing.Point(560, 184);
            this.cbx_KulfoldiOsztondijKateg.Name = "cbx_KulfoldiOsztondijKateg";
            this.cbx_KulfoldiOsztondijKateg.ReadOnly = false;
            this.cbx_KulfoldiOsztondijKateg.Size = new System.Drawing.Size(200, 21);
            this.cbx_KulfoldiOsztondijKateg.TabIndex = 25;
            this.cbx_KulfoldiOsztondijKateg.SelectedIndexChanged += new System.EventHandler(this.cbx_KulfoldiOsztondijKateg_SelectedIndexChanged);
            // 
            // lbl_KulfoldiMagyar
            // 
            this.lbl_KulfoldiMagyar.BackColor = System.Drawing.Color.Transparent;
            this.lbl_KulfoldiMagyar.ForeColor = System.Drawing.Color.FromArgb(((byte)(0)), ((byte)(0)), ((byte)(0)));
            this.lbl_KulfoldiMagyar.Location = new System.Drawing.Point(416, 216);
            this.lbl_KulfoldiMagyar.Name = "lbl_KulfoldiMagyar";
            this.lbl_KulfoldiMagyar.Size = new System.Drawing.Size(144, 24);
            this.lbl_KulfoldiMagyar.TabIndex = 10;
            this.lbl_KulfoldiMagyar.Text = "Külföldi magyar nemzetiségű:";
            this.lbl_KulfoldiMagyar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbx_KulfoldiMagyar
            // 
            this.cbx_KulfoldiMagyar.BackColor = System.Drawing.Color.FromArgb(((byte)(255)), ((byte)(255)), ((byte)(255)));
            this.cbx_KulfoldiMagyar.Ertek = -1;
            this.cbx_KulfoldiMagyar.ForeColor = System.Drawing.Color.FromArgb(((byte)(0)), ((byte)(0)), ((byte)(0)));
            this.cbx_KulfoldiMagyar.Location = new System.Drawing.Point(560, 216);
            this.cbx_KulfoldiMagyar.Name = "cbx_KulfoldiMagyar";
            this.cbx_KulfoldiMagyar.ReadOnly = false;
            this.cbx_KulfoldiMagyar.Size = new System.Drawing.Size(200, 21);
            this.cbx_KulfoldiMagyar.TabIndex = 27;
            this.cbx_KulfoldiMagyar.SelectedIndexChanged += new System.EventHandler(this.cbx_KulfoldiMagyar_SelectedIndexChanged);
            // 
            // lbl_KulfoldiCsakTanul
            // 
            this.lbl_KulfoldiCsakTanul.BackColor = System.Drawing.Color.Transparent;
            this.lbl_KulfoldiCsakTanul.ForeColor = System.Drawing.Color.FromArgb(((byte)(0)), ((byte)(0)), ((byte)(0)));
            this.lbl_KulfoldiCsakTanul.Location = new System.Drawing.Point(416, 248);
            this.lbl_KulfoldiCsakTanul.Name = "lbl_KulfoldiCsakTanul";
            this.lbl_KulfoldiCsakTanul.Size = new System.Drawing.Size(144, 24);
            this.lbl_KulfoldiCsakTanul.TabIndex = 6;
            this.lbl_KulfoldiCsakTanul.Text = "Csak tanulás céljából van az országban:";
            this.lbl_KulfoldiCsakTanul.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbx_KulfoldiCsakTanul
            // 
            this.cbx_KulfoldiCsakTanul.BackColor = System.Drawing.Color.FromArgb(((byte)(255)), ((byte)(255)), ((byte)(255)));
            this.cbx_KulfoldiCsakTanul.Ertek = -1;
            this.cbx_KulfoldiCsakTanul.ForeColor = System.Drawing.Color.FromArgb(((byte)(0)), ((byte)(0)), ((byte)(0)));
            this.cbx_KulfoldiCsakTanul.Location = new System.Drawing.Point(560, 248);
            this.cbx_KulfoldiCsakTanul.Name = "cbx_KulfoldiCsakTanul";
            this.cbx_KulfoldiCsakTanul.ReadOnly = false;
            this.cbx_KulfoldiCsakTanul.Size = new System.Drawing.Size(200, 21);
            this.cbx_KulfoldiCsakTanul.TabIndex = 29;
            this.cbx_KulfoldiCsakTanul.SelectedIndexChanged += new System.EventHandler(this.cbx_KulfoldiCsakTanul_SelectedIndexChanged);
            // 
            // lbl_KollegiumbanLako
            // 
            this.lbl_KollegiumbanLako.BackColor = System.Drawing.Color.Transparent;
            this.lbl_KollegiumbanLako.ForeColor = System.Drawing.Color.FromArgb(((byte)(0)), ((byte)(0)), ((byte)(0)));
            this.lbl_KollegiumbanLako.Location = new System.Drawing.Point(32, 328);
            this.lbl_KollegiumbanLako.Name = "lbl_KollegiumbanLako";
            this.lbl_KollegiumbanLako.Size = new System.Drawing.Size(144, 23);
            this.lbl_KollegiumbanLako.TabIndex = 34;
            this.lbl_KollegiumbanLako.Text = "Kollégiumban lakó:";
            this.lbl_KollegiumbanLako.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbx_KollegiumbanLako
            // 
            this.cbx_KollegiumbanLako.BackColor = System.Drawing.Color.FromArgb(((byte)(255)), ((byte)(255)), ((byte)(255)));
            this.cbx_KollegiumbanLako.Ertek = -1;
            this.cbx_KollegiumbanLako.ForeColor = System.Drawing.Color.FromArgb(((byte)(0)), ((byte)(0)), ((byte)(0)));
            this.cbx_KollegiumbanLako.Location = new System.Drawing.Point(176, 328);
            this.cbx_KollegiumbanLako.Name = "cbx_KollegiumbanLako";
            this.cbx_KollegiumbanLako.ReadOnly = false;
            this.cbx_KollegiumbanLako.Size = new System.Drawing.Size(200, 21);
            this.cbx_KollegiumbanLako.TabIndex = 31;
            // 
            // lbl_HelybenLako
            // 
            this.lbl_HelybenLako.BackColor = System.Drawing.Color.Transparent;
            this.lbl_HelybenLako.ForeColor = System.Drawing.Color.FromArgb(((byte)(0)), ((byte)(0)), ((byte)(0)));
            this.lbl_HelybenLako.Location = new System.Drawing.Point(32, 360);
            this.lbl_HelybenLako.Name = "lbl_HelybenLako";
            this.lbl_HelybenLako.Size = new System.Drawing.Size(144, 23);
            this.lbl_HelybenLako.TabIndex = 33;
            this.lbl_HelybenLako.Text = "Helyben lakó:";
            this.lbl_HelybenLako.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbx_HelybenLako
            // 
            this.cbx_HelybenLako.BackColor = System.Drawing.Color.FromArgb(((byte)(255)), ((byte)(255)), ((byte)(255)));
            this.cbx_HelybenLako.Ertek = -1;
            this.cbx_HelybenLako.ForeColor = System.Drawing.Color.FromArgb(((byte)(0)), ((byte)(0)), ((byte)(0)));
            this.cbx_HelybenLako.Location = new System.Drawing.Point(176, 360);
            this.cbx_HelybenLako.Name = "cbx_HelybenLako";
            this.cbx_HelybenLako.ReadOnly = false;
            this.cbx_HelybenLako.Size = new System.Drawing.Size(200, 21);
            this.cbx_HelybenLako.TabIndex = 33;
            // 
            // lbl_FogyatekkalElo
            // 
            this.lbl_FogyatekkalElo.BackColor = System.Drawing.Color.Transparent;
            this.lbl_FogyatekkalElo.ForeColor = System.Drawing.Color.FromArgb(((byte)(0)), ((byte)(0)), ((byte)(0)));
            this.lbl_FogyatekkalElo.Location = new System.Drawing.Point(32, 392);
            this.lbl_FogyatekkalElo.Name = "lbl_FogyatekkalElo";
            this.lbl_FogyatekkalElo.Size = new System.Drawing.Size(144, 23);
            this.lbl_FogyatekkalElo.TabIndex = 32;
            this.lbl_FogyatekkalElo.Text = "Fogyatékossággal elő:";
            this.lbl_FogyatekkalElo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbx_FogyatekkalElo
            // 
            this.cbx_FogyatekkalElo.BackColor = System.Drawing.Color.FromArgb(((byte)(255)), ((byte)(255)), ((byte)(255)));
            this.cbx_FogyatekkalElo.Ertek = -1;
            this.cbx_FogyatekkalElo.ForeColor = System.Drawing.Color.FromArgb(((byte)(0)), ((byte)(0)), ((byte)(0)));
            this.cbx_FogyatekkalElo.Location = new System.Drawing.Point(176, 392);
            this.cbx_FogyatekkalElo.Name = "cbx_FogyatekkalElo";
            this.cbx_FogyatekkalElo.ReadOnly = false;
            this.cbx_FogyatekkalElo.Size = new System.Drawing.Size(200, 21);
            this.cbx_FogyatekkalElo.TabIndex = 35;
            // 
            // lbl_HatranyosHelyzetu
            // 
            this.lbl_HatranyosHelyzetu.BackColor = System.Drawing.Color.Transparent;
            this.lbl_HatranyosHelyzetu.ForeColor = System.Drawing.Color.FromArgb(((byte)(0)), ((byte)(0)), ((byte)(0)));
            this.lbl_HatranyosHelyzetu.Location = new System.Drawing.Point(32, 424);
            this.lbl_HatranyosHelyzetu.Name = "lbl_HatranyosHelyzetu";
            this.lbl_HatranyosHelyzetu.Size = new System.Drawing.Size(144, 23);
            this.lbl_HatranyosHelyzetu.TabIndex = 40;
            this.lbl_HatranyosHelyzetu.Text = "Hátrányos helyzetű:";
            this.lbl_HatranyosHelyzetu.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbx_HatranyosHelyzetu
            // 
            this.cbx_HatranyosHelyzetu.BackColor = System.Drawing.Color.FromArgb(((byte)(255)), ((byte)(255)), ((byte)(255)));
            this.cbx_HatranyosHelyzetu.Ertek = -1;
            this.cbx_HatranyosHelyzetu.ForeColor = System.Drawing.Color.FromArgb(((byte)(0)), ((byte)(0)), ((byte)(0)));
            this.cbx_HatranyosHelyzetu.Location = new System.Drawing.Point(176, 424);
            this.cbx_HatranyosHelyzetu.Name = "cbx_HatranyosHelyzetu";
            this.cbx_HatranyosHelyzetu.ReadOnly = false;
            this.cbx_HatranyosHelyzetu.Size = new System.Drawing.Size(200, 21);
            this.cbx_HatranyosHelyzetu.TabIndex = 37;
            // 
            // lbl_GYES_GYED
            // 
            this.lbl_GYES_GYED.BackColor = System.Drawing.Color.Transparent;
            this.lbl_GYES_GYED.ForeColor = System.Drawing.Color.FromArgb(((byte)(0)), ((byte)(0)), ((byte)(0)));
            this.lbl_GYES_GYED.Location = new System.Drawing.Point(32, 456);
            this.lbl_GYES_GYED.Name = "lbl_GYES_GYED";
            this.lbl_GYES_GYED.Size = new System.Drawing.Size(144, 23);
            this.lbl_GYES_GYED.TabIndex = 36;
            this.lbl_GYES_GYED.Text = "GYES-en, GYED-en lévő:";
            this.lbl_GYES_GYED.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbx_GYES_GYED
            // 
            this.cbx_GYES_GYED.BackColor = System.Drawing.Color.FromArgb(((byte)(255)), ((byte)(255)), ((byte)(255)));
            this.cbx_GYES_GYED.Ertek = -1;
            this.cbx_GYES_GYED.ForeColor = System.Drawing.Color.FromArgb(((byte)(0)), ((byte)(0)), ((byte)(0)));
            this.cbx_GYES_GYED.Location = new System.Drawing.Point(176, 456);
            this.cbx_GYES_GYED.Name = "cbx_GYES_GYED";
            this.cbx_GYES_GYED.ReadOnly = false;
            this.cbx_GYES_GYED.Size = new System.Drawing.Size(200, 21);
            this.cbx_GYES_GYED.TabIndex = 39;
            // 
            // lbl_MasikKaronIs
            // 
            this.lbl_MasikKaronIs.BackColor = System.Drawing.Color.Transparent;
            this.lbl_MasikKaronIs.ForeColor = System.Drawing.Color.FromArgb(((byte)(0)), ((byte)(0)), ((byte)(0)));
            this.lbl_MasikKaronIs.Location = new System.Drawing.Point(416, 328);
            this.lbl_MasikKaronIs.Name = "lbl_MasikKaronIs";
            this.lbl_MasikKaronIs.Size = new System.Drawing.Size(144, 23);
            this.lbl_MasikKaronIs.TabIndex = 24;
            this.lbl_MasikKaronIs.Text = "Intézményen belül más karon is tanul:";
            this.lbl_MasikKaronIs.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbx_MasikKaronIs
            // 
            this.cbx_MasikKaronIs.BackColor = System.Drawing.Color.FromArgb(((byte)(255)), ((byte)(255)), ((byte)(255)));
            this.cbx_MasikKaronIs.Ertek = -1;
            this.cbx_MasikKaronIs.ForeColor = System.Drawing.Color.FromArgb(((byte)(0)), ((byte)(0)), ((byte)(0)));
            this.cbx_MasikKaronIs.Location = new System.Drawing.Point(560, 328);
            this.cbx_MasikKaronIs.Name = "cbx_MasikKaronIs";
            this.cbx_MasikKaronIs.ReadOnly = false;
            this.cbx_MasikKaronIs.Size = new System.Drawing.Size(200, 21);
            this.cbx_MasikKaronIs.TabIndex = 41;
            // 
            // lbl_MasikIntbenIs
            // 
            this.lbl_MasikIntbenIs.BackColor = System.Drawing.Color.Transparent;
            this.lbl_MasikIntbenIs.ForeColor = System.Drawing.Color.FromArgb(((byte)(0)), ((byte)(0)), ((byte)(0)));
            this.lbl_MasikIntbenIs.Location = new System.Drawing.Point(416, 360);
            this.lbl_MasikIntbenIs.Name = "lbl_MasikIntbenIs";
            this.lbl_MasikIntbenIs.Size = new System.Drawing.Size(144, 23);
            this.lbl_MasikIntbenIs.TabIndex = 23;
            this.lbl_MasikIntbenIs.Text = "Más intézményben is tanul:";
            this.lbl_MasikIntbenIs.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbx_MasikIntbenIs
            // 
            this.cbx_MasikIntbenIs.BackColor = System.Drawing.Color.FromArgb(((byte)(255)), ((byte)(255)), ((byte)(255)));
            this.cbx_MasikIntbenIs.Ertek = -1;
            this.cbx_MasikIntbenIs.ForeColor = System.Drawing.Color.FromArgb(((byte)(0)), ((byte)(0)), ((byte)(0)));
            this.cbx_MasikIntbenIs.Location = new System.Drawing.Point(560, 360);
            this.cbx_MasikIntbenIs.Name = "cbx_MasikIntbenIs";
            this.cbx_MasikIntbenIs.ReadOnly = false;
            this.cbx_MasikIntbenIs.Size = new System.Drawing.Size(200, 21);
            this.cbx_MasikIntbenIs.TabIndex = 43;
            // 
            // lbl_MasodikKozTanSzak
            // 
            this.lbl_MasodikKozTanSzak.BackColor = System.Drawing.Color.Transparent;
            this.lbl_MasodikKozTanSzak.ForeColor = System.Drawing.Color.FromArgb(((byte)(0)), ((byte)(0)), ((byte)(0)));
            this.lbl_MasodikKozTanSzak.Location = new System.Drawing.Point(416, 392);
            this.lbl_MasodikKozTanSzak.Name = "lbl_MasodikKozTanSzak";
            this.lbl_MasodikKozTanSzak.Size = new System.Drawing.Size(144, 23);
            this.lbl_MasodikKozTanSzak.TabIndex = 22;
            this.lbl_MasodikKozTanSzak.Text = "Második közismereti tanár szakos:";
            this.lbl_MasodikKozTanSzak.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbx_MasodikKozTanSzak
            // 
            this.cbx_MasodikKozTanSzak.BackColor = System.Drawing.Color.FromArgb(((byte)(255)), ((byte)(255)), ((byte)(255)));
            this.cbx_MasodikKozTanSzak.Ertek = -1;
            this.cbx_MasodikKozTanSzak.ForeColor = System.Drawing.Color.FromArgb(((byte)(0)), ((byte)(0)), ((byte)(0)));
            this.cbx_MasodikKozTanSzak.Location = new System.Drawing.Point(560, 392);
            this.cbx_MasodikKozTanSzak.Name = "cbx_MasodikKozTanSzak";
            this.cbx_MasodikKozTanSzak.ReadOnly = false;
            this.cbx_MasodikKozTanSzak.Size = new System.Drawing.Size(200, 21);
            this.cbx_MasodikKozTanSzak.TabIndex = 45;
            // 
            // lbl_RendGyermek
            // 
            this.lbl_RendGyermek.BackColor = System.Drawing.Color.Transparent;
            this.lbl_RendGyermek.ForeColor = System.Drawing.Color.FromArgb(((byte)(0)), ((byte)(0)), ((byte)(0)));
            this.lbl_RendGyermek.Location = new System.Drawing.Point(416, 424);
            this.lbl_RendGyermek.Name = "lbl_RendGyermek";
            this.lbl_RendGyermek.Size = new System.Drawing.Size(144, 24);
            this.lbl_RendGyermek.TabIndex = 30;
            this.lbl_RendGyermek.Text = "Rendszeres gyermekvédelmi támogatásban részesül:";
            this.lbl_RendGyermek.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbx_RendGyermek
            // 
            this.cbx_RendGyermek.BackColor = System.Drawing.Color.FromArgb(((byte)(255)), ((byte)(255)), ((byte)(255)));
            this.cbx_RendGyermek.Ertek = -1;
            this.cbx_RendGyermek.ForeColor = System.Drawing.Color.FromArgb(((byte)(0)), ((byte)(0)), ((byte)(0)));
            this.cbx_RendGyermek.Location = new System.Drawing.Point(560, 424);
            this.cbx_RendGyermek.Name = "cbx_RendGyermek";
            this.cbx_RendGyermek.ReadOnly = false;
            this.cbx_RendGyermek.Size = new System.Drawing.Size(200, 21);
            this.cbx_RendGyermek.TabIndex = 47;
            // 
            // lbl_LakhatasiJogosult
            // 
            this.lbl_LakhatasiJogosult.BackColor = System.Drawing.Color.Transparent;
            this.lbl_LakhatasiJogosult.ForeColor = System.Drawing.Color.FromArgb(((byte)(0)), ((byte)(0)), ((byte)(0)));
            this.lbl_LakhatasiJogosult.Location = new System.Drawing.Point(416, 456);
            this.lbl_LakhatasiJogosult.Name = "lbl_LakhatasiJogosult";
            this.lbl_LakhatasiJogosult.Size = new System.Drawing.Size(144, 24);
            this.lbl_LakhatasiJogosult.TabIndex = 26;
            this.lbl_LakhatasiJogosult.Text = "Lakhatási támogatásra jogosult:";
            this.lbl_LakhatasiJogosult.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbx_LakhatasiJogosult
            // 
            this.cbx_LakhatasiJogosult.BackColor = System.Drawing.Color.FromArgb(((byte)(255)), ((byte)(255)), ((byte)(255)));
            this.cbx_LakhatasiJogosult.Ertek = -1;
            this.cbx_LakhatasiJogosult.ForeColor = System.Drawing.Color.FromArgb(((byte)(0)), ((byte)(0)), ((byte)(0)));
            this.cbx_LakhatasiJogosult.Location = new System.Drawing.Point(560, 456);
            this.cbx_LakhatasiJogosult.Name = "cbx_LakhatasiJogosult";
            this.cbx_LakhatasiJogosult.ReadOnly = false;
            this.cbx_LakhatasiJogosult.Size = new System.Drawing.Size(200, 21);
            this.cbx_LakhatasiJogosult.TabIndex = 49;
            // 
            // btn_Szak
            // 
            this.btn_Szak.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_Szak.Location = new System.Drawing.Point(32, 512);
            this.btn_Szak.Name = "btn_Szak";
            this.btn_Szak.Size = new System.Drawing.Size(96, 24);
            this.btn_Szak.TabIndex = 53;
            this.btn_Szak.Text = "&Szak/Tud. ág";
            this.btn_Szak.Click += new System.EventHandler(this.btn_Szak_Click);
            // 
            // btn_Egyeb
            // 
            this.btn_Egyeb.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_Egyeb.Location = new System.Drawing.Point(144, 512);
            this.btn_Egyeb.Name = "btn_Egyeb";
            this.btn_Egyeb.Size = new System.Drawing.Size(72, 24);
            this.btn_Egyeb.TabIndex = 55;
            this.btn_Egyeb.Text = "&Egyéb";
            this.btn_Egyeb.Click += new System.EventHandler(this.btn_Egyeb_Click);
            // 
            // lbl_Neme
            // 
            this.lbl_Neme.BackColor = System.Drawing.Color.Transparent;
            this.lbl_Neme.ForeColor = System.Drawing.Color.FromArgb(((byte)(0)), ((byte)(0)), ((byte)(0)));
            this.lbl_Neme.Location = new System.Drawing.Point(32, 88);
            this.lbl_Neme.Name = "lbl_Neme";
            this.lbl_Neme.Size = new System.Drawing.Size(144, 24);
            this.lbl_Neme.TabIndex = 44;
            this.lbl_Neme.Text = "Hallgató neme:";
            this.lbl_Neme.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbx_Neme
            // 
            this.cbx_Neme.BackColor = System.Drawing.Color.FromArgb(((byte)(255)), ((byte)(255)), ((byte)(255)));
            this.cbx_Neme.Ertek = -1;
            this.cbx_Neme.ForeColor = System.Drawing.Color.FromArgb(((byte)(0)), ((byte)(0)), ((byte)(0)));
            this.cbx_Neme.Location = new System.Drawing.Point(176, 88);
            this.cbx_Neme.Name = "cbx_Neme";
            this.cbx_Neme.ReadOnly = false;
            this.cbx_Neme.Size = new System.Drawing.Size(200, 21);
            this.cbx_Neme.TabIndex = 3;
            // 
            // btn_Ment
            // 
            this.btn_Ment.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Ment.Location = new System.Drawing.Point(600, 512);
            this.btn_Ment.Name = "btn_Ment";
            this.btn_Ment.Size = new System.Drawing.Size(70, 24);
            this.btn_Ment.TabIndex = 57;
            this.btn_Ment.Text = "Mentés";
            this.btn_Ment.Click += new System.EventHandler(this.btn_Ment_Click);
            // 
            // btn_Megse
            // 
            this.btn_Megse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Megse.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_Megse.Location = new System.Drawing.Point(688, 512);
            this.btn_Megse.Name = "btn_Megse";
            this.btn_Megse.Size = new System.Drawing.Size(70, 24);
            this.btn_Megse.TabIndex = 59;
            this.btn_Megse.Text = "M&égse";
            this.btn_Megse.Click += new System.EventHandler(this.btn_Megse_Click);
            // 
            // lbl_ElovegzOrszag
            // 
            this.lbl_ElovegzOrszag.BackColor = System.Drawing.Color.Transparent;
            this.lbl_ElovegzOrszag.ForeColor = System.Drawing.Color.FromArgb(((byte)(0)), ((byte)(0)), ((byte)(0)));
            this.lbl_ElovegzOrszag.Location = new System.Drawing.Point(32, 184);
            this.lbl_ElovegzOrszag.Name = "lbl_ElovegzOrszag";
            this.lbl_ElovegzOrszag.Size = new System.Drawing.Size(144, 23);
            this.lbl_ElovegzOrszag.TabIndex = 48;
            this.lbl_ElovegzOrszag.Text = "Elővégzettség országa:";
            this.lbl_ElovegzOrszag.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbx_ElovegzOrszag
            // 
            this.cbx_ElovegzOrszag.BackColor = System.Drawing.Color.FromArgb(((byte)(255)), ((byte)(255)), ((byte)(255)));
            this.cbx_ElovegzOrszag.Ertek = -1;
            this.cbx_ElovegzOrszag.ForeColor = System.Drawing.Color.FromArgb(((byte)(0)), ((byte)(0)), ((byte)(0)));
            this.cbx_ElovegzOrszag.Location = new System.Drawing.Point(176, 184);
            this.cbx_ElovegzOrszag.Name = "cbx_ElovegzOrszag";
            this.cbx_ElovegzOrszag.ReadOnly = false;
            this.cbx_ElovegzOrszag.Size = new System.Drawing.Size(200, 21);
            this.cbx_ElovegzOrszag.TabIndex = 9;
            this.cbx_ElovegzOrszag.SelectedIndexChanged += new System.EventHandler(this.cbx_ElovegzOrszag_SelectedIndexChanged);
            // 
            // lbl_ElovegzEv
            // 
            this.lbl_ElovegzEv.BackColor = System.Drawing.Color.Transparent;
            this.lbl_ElovegzEv.ForeColor = System.Drawing.Color.FromArgb(((byte)(0)), ((byte)(0)), ((byte)(0)));
            this.lbl_ElovegzEv.Location = new System.Drawing.Point(32, 216);
            this.lbl_ElovegzEv.Name = "lbl_ElovegzEv";
            this.lbl_ElovegzEv.Size = new System.Drawing.Size(144, 23);
            this.lbl_ElovegzEv.TabIndex = 50;
            this.lbl_ElovegzEv.Text = "Elővégzettség éve:";
            this.lbl_ElovegzEv.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbx_ElovegzEv
            // 
            this.cbx_ElovegzEv.BackColor = System.Drawing.Color.FromArgb(((byte)(255)), ((byte)(255)), ((byte)(255)));
            this.cbx_ElovegzEv.Ertek = 0;
            this.cbx_ElovegzEv.ForeColor = System.Drawing.Color.FromArgb(((byte)(0)), ((byte)(0)), ((byte)(0)));
            this.cbx_ElovegzEv.Items.AddRange(new object[] {
            0});
            this.cbx_ElovegzEv.Location = new System.Drawing.Point(176, 216);
            this.cbx_ElovegzEv.MaxErtek = 0;
            this.cbx_ElovegzEv.MinErtek = 0;
            this.cbx_ElovegzEv.MinuszJel = true;
            this.cbx_ElovegzEv.Name = "cbx_ElovegzEv";
            this.cbx_ElovegzEv.ReadOnly = false;
            this.cbx_ElovegzEv.Size = new System.Drawing.Size(200, 21);
            this.cbx_ElovegzEv.TabIndex = 11;
            this.cbx_ElovegzEv.SelectedIndexChanged += new System.EventHandler(this.cbx_ElovegzEv_SelectedIndexChanged);
            // 
            // lbl_LakhelyOrszag
            // 
            this.lbl_LakhelyOrszag.BackColor = System.Drawing.Color.Transparent;
            this.lbl_LakhelyOrszag.ForeColor = System.Drawing.Color.FromArgb(((byte)(0)), ((byte)(0)), ((byte)(0)));
            this.lbl_LakhelyOrszag.Location = new System.Drawing.Point(416, 56);
            this.lbl_LakhelyOrszag.Name = "lbl_LakhelyOrszag";
            this.lbl_LakhelyOrszag.Size = new System.Drawing.Size(144, 23);
            this.lbl_LakhelyOrszag.TabIndex = 52;
            this.lbl_LakhelyOrszag.Text = "Hallgató lakhelye (ország):";
            this.lbl_LakhelyOrszag.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbx_LakhelyOrszag
            // 
            this.cbx_LakhelyOrszag.BackColor = System.Drawing.Color.FromArgb(((byte)(255)), ((byte)(255)), ((byte)(255)));
            this.cbx_LakhelyOrszag.Ertek = -1;
            this.cbx_LakhelyOrszag.ForeColor = System.Drawing.Color.FromArgb(((byte)(0)), ((byte)(0)), ((byte)(0)));
            this.cbx_LakhelyOrszag.Location = new System.Drawing.Point(560, 56);
            this.cbx_LakhelyOrszag.Name = "cbx_LakhelyOrszag";
            this.cbx_LakhelyOrszag.ReadOnly = false;
            this.cbx_LakhelyOrszag.Size = new System.Drawing.Size(200, 21);
            this.cbx_LakhelyOrszag.TabIndex = 17;
            this.cbx_LakhelyOrszag.SelectedIndexChanged += new System.EventHandler(this.cbx_LakhelyOrszag_SelectedIndexChanged);
            // 
            // lbl_LakhelyTelepules
            // 
            this.lbl_LakhelyTelepules.BackColor = System.Drawing.Color.Transparent;
            this.lbl_LakhelyTelepules.ForeColor = System.Drawing.Color.FromArgb(((byte)(0)), ((byte)(0)), ((byte)(0)));
            this.lbl_LakhelyTelepules.Location = new System.Drawing.Point(416, 88);
            this.lbl_LakhelyTelepules.Name = "lbl_LakhelyTelepules";
            this.lbl_LakhelyTelepules.Size = new System.Drawing.Size(144, 24);
            this.lbl_LakhelyTelepules.TabIndex = 54;
            this.lbl_LakhelyTelepules.Text = "Hallgató lakhelye (település):";
            this.lbl_LakhelyTelepules.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbx_LakhelyTelepules
            // 
            this.cbx_LakhelyTelepules.BackColor = System.Drawing.Color.FromArgb(((byte)(255)), ((byte)(255)), ((byte)(255)));
            this.cbx_LakhelyTelepules.Ertek = -1;
            this.cbx_LakhelyTelepules.ForeColor = System.Drawing.Color.FromArgb(((byte)(0)), ((byte)(0)), ((byte)(0)));
            this.cbx_LakhelyTelepules.Location = new System.Drawing.Point(560, 88);
            this.cbx_LakhelyTelepules.Name = "cbx_LakhelyTelepules";
            this.cbx_LakhelyTelepules.ReadOnly = false;
            this.cbx_LakhelyTelepules.Size = new System.Drawing.Size(200, 21);
            this.cbx_LakhelyTelepules.TabIndex = 19;
            this.cbx_LakhelyTelepules.SelectedIndexChanged += new System.EventHandler(this.cbx_LakhelyTelepules_SelectedIndexChanged);
            // 
            // lbl_Kulfoldi2
            // 
            this.lbl_Kulfoldi2.BackColor = System.Drawing.Color.Transparent;
            this.lbl_Kulfoldi2.ForeColor = System.Drawing.Color.FromArgb(((byte)(0)), ((byte)(0)), ((byte)(0)));
            this.lbl_Kulfoldi2.Location = new System.Drawing.Point(416, 152);
            this.lbl_Kulfoldi2.Name = "lbl_Kulfoldi2";
            this.lbl_Kulfoldi2.Size = new System.Drawing.Size(144, 23);
            this.lbl_Kulfoldi2.TabIndex = 56;
            this.lbl_Kulfoldi2.Text = "Külföldi állampolgárság 2:";
            this.lbl_Kulfoldi2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbx_Kulfoldi2
            // 
            this.cbx_Kulfoldi2.BackColor = System.Drawing.Color.FromArgb(((byte)(255)), ((byte)(255)), ((byte)(255)));
            this.cbx_Kulfoldi2.Ertek = -1;
            this.cbx_Kulfoldi2.ForeColor = System.Drawing.Color.FromArgb(((byte)(0)), ((byte)(0)), ((byte)(0)));
            this.cbx_Kulfoldi2.Location = new System.Drawing.Point(560, 152);
            this.cbx_Kulfoldi2.Name = "cbx_Kulfoldi2";
            this.cbx_Kulfoldi2.ReadOnly = false;
            this.cbx_Kulfoldi2.Size = new System.Drawing.Size(200, 21);
            this.cbx_Kulfoldi2.TabIndex = 23;
            // 
            // tbx_HallgAzon
            // 
            this.tbx_HallgAzon.BackColor = System.Drawing.Color.FromArgb(((byte)(255)), ((byte)(255)), ((byte)(255)));
            this.tbx_HallgAzon.Ertek = "";
            this.tbx_HallgAzon.ForeColor = System.Drawing.Color.FromArgb(((byte)(0)), ((byte)(0)), ((byte)(0)));
            this.tbx_HallgAzon.Location = new System.Drawing.Point(176, 24);
            this.tbx_HallgAzon.MaxLength = 50;
            this.tbx_HallgAzon.Name = "tbx_HallgAzon";
            this.tbx_HallgAzon.Size = new System.Drawing.Size(200, 20);
            this.tbx_HallgAzon.TabIndex = 1;
            this.tbx_HallgAzon.Text = "";
            // 
            // lbl_HallgAzon
            // 
            this.lbl_HallgAzon.BackColor = System.Drawing.Color.Transparent;
            this.lbl_HallgAzon.ForeColor = System.Drawing.Color.FromArgb(((byte)(0)), ((byte)(0)), ((byte)(0)));
            this.lbl_HallgAzon.Location = new System.Drawing.Point(32, 24);
            this.lbl_HallgAzon.Name = "lbl_HallgAzon";
            this.lbl_HallgAzon.Size = new System.Drawing.Size(144, 23);
            this.lbl_HallgAzon.TabIndex = 59;
            this.lbl_HallgAzon.Text = "Hallgató egyéb azonosítója:";
            this.lbl_HallgAzon.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_Kepz_hely
            // 
            this.lbl_Kepz_hely.BackColor = System.Drawing.Color.Transparent;
            this.lbl_Kepz_hely.ForeColor = System.Drawing.Color.FromArgb(((byte)(0)), ((byte)(0)), ((byte)(0)));
            this.lbl_Kepz_hely.Location = new System.Drawing.Point(416, 24);
            this.lbl_Kepz_hely.Name = "lbl_Kepz_hely";
            this.lbl_Kepz_hely.Size = new System.Drawing.Size(144, 23);
            this.lbl_Kepz_hely.TabIndex = 60;
            this.lbl_Kepz_hely.Text = "Képzési hely:";
            this.lbl_Kepz_hely.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbx_kepz_hely
            // 
            this.tbx_kepz_hely.BackColor = System.Drawing.Color.FromArgb(((byte)(255)), ((byte)(255)), ((byte)(255)));
            this.tbx_kepz_hely.Ertek = "";
            this.tbx_kepz_hely.ForeColor = System.Drawing.Color.FromArgb(((byte)(0)), ((byte)(0)), ((byte)(0)));
            this.tbx_kepz_hely.Location = new System.Drawing.Point(560, 24);
            this.tbx_kepz_hely.Name = "tbx_kepz_hely";
            this.tbx_kepz_hely.ReadOnly = true;
            this.tbx_kepz_hely.Size = new System.Drawing.Size(200, 20);
            this.tbx_kepz_hely.TabIndex = 16;
            this.tbx_kepz_hely.Text = "";
            // 
            // frm_Hallgatoi_AlapAdatok
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.btn_Megse;
            this.ClientSize = new System.Drawing.Size(792, 544);
            this.Controls.Add(this.tbx_kepz_hely);
            this.Controls.Add(this.tbx_HallgAzon);
            this.Controls.Add(this.lbl_Kepz_hely);
            this.Controls.Add(this.lbl_HallgAzon);
            this.Controls.Add(this.cbx_Kulfoldi2);
            this.Controls.Add(this.lbl_Kulfoldi2);
            this.Controls.Add(this.cbx_LakhelyTelepules);
            this.Controls.Add(this.lbl_LakhelyTelepules);
            this.Controls.Add(this.cbx_LakhelyOrszag);
            this.Controls.Add(this.lbl_LakhelyOrszag);
            this.Controls.Add(this.cbx_ElovegzEv);
            this.Controls.Add(this.lbl_ElovegzEv);
            this.Controls.Add(this.cbx_ElovegzOrszag);
            this.Controls.Add(this.lbl_ElovegzOrszag);
            this.Controls.Add(this.btn_Megse);
            this.Controls.Add(this.btn_Ment);
            this.Controls.Add(this.cbx_Neme);
            this.Controls.Add(this.lbl_Neme);
            this.Controls.Add(this.btn_Egyeb);
            this.Controls.Add(this.btn_Szak);
            this.Controls.Add(this.lbl_KollegiumbanLako);
            this.Controls.Add(this.cbx_KollegiumbanLako);
            this.Controls.Add(this.lbl_HelybenLako);
            this.Controls.Add(this.cbx_HelybenLako);
            this.Controls.Add(this.lbl_FogyatekkalElo);
            this.Controls.Add(this.cbx_FogyatekkalElo);
            this.Controls.Add(this.lbl_HatranyosHelyzetu);
            this.Controls.Add(this.cbx_HatranyosHelyzetu);
            this.Controls.Add(this.lbl_GYES_GYED);
            this.Controls.Add(this.cbx_GYES_GYED);
            this.Controls.Add(this.lbl_MasikKaronIs);
            this.Controls.Add(this.cbx_MasikKaronIs);
            this.Controls.Add(this.lbl_MasikIntbenIs);
            this.Controls.Add(this.cbx_MasikIntbenIs);
            this.Controls.Add(this.lbl_MasodikKozTanSzak);
            this.Controls.Add(this.cbx_MasodikKozTanSzak);
            this.Controls.Add(this.lbl_RendGyermek);
            this.Controls.Add(this.cbx_RendGyermek);
            this.Controls.Add(this.lbl_LakhatasiJogosult);
            this.Controls.Add(this.cbx_LakhatasiJogosult);
            this.Controls.Add(this.cbx_ElovegzMunkarend);
            this.Controls.Add(this.lbl_ElsoDiploma);
            this.Controls.Add(this.cbx_ElsoDiploma);
            this.Controls.Add(this.lbl_Kulfoldi1);
            this.Controls.Add(this.cbx_Kulfoldi1);
            this.Controls.Add(this.lbl_KulfoldiOsztondijKateg);
            this.Controls.Add(this.cbx_KulfoldiOsztondijKateg);
            this.Controls.Add(this.lbl_KulfoldiMagyar);
            this.Controls.Add(this.cbx_KulfoldiMagyar);
            this.Controls.Add(this.lbl_KulfoldiCsakTanul);
            this.Controls.Add(this.cbx_KulfoldiCsakTanul);
            this.Controls.Add(this.lbl_ElsoBeirEv);
            this.Controls.Add(this.cbx_ElsoBeirEv);
            this.Controls.Add(this.lbl_SzulEv);
            this.Controls.Add(this.cbx_SzulEv);
            this.Controls.Add(this.lbl_ElovegzSzint);
            this.Controls.Add(this.cbx_ElovegzSzint);
            this.Controls.Add(this.lbl_ElovegzMunkarend);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "frm_Hallgatoi_AlapAdatok";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Hallgatói adatok";
            this.Load += new System.EventHandler(this.frm_Hallgatoi_Load);
            this.ResumeLayout(false);

        }
        #endregion

        #region események
        /// <summary>
        /// Listák feltöltése, majd adatkapcsolás
        /// </summary>
        private void frm_Hallgatoi_Load(object sender, EventArgs e)
        {
            // Fills every list before any binding happens, so bound values can find their matching
            // items.
            try
            {
                // The training place is shown as a name taken from the `KepzHelyAzon` column.
                // AdatBind clears this box's bindings but never adds one, so this assignment is
                // the only source of its text.
                Intezmeny kepzesiHely = new Intezmeny(Altalanos.Konv_int(_adatok.Rows[0]["KepzHelyAzon"]));
                tbx_kepz_hely.Ertek = kepzesiHely.Rovid_nev;

                // 1  Beiratkozás éve
                cbx_ElsoBeirEv.MinErtek = DateTime.Now.Year - 20;
                // With a current year Y, the selectable first enrolment years run from Y−20 to Y.
                cbx_ElsoBeirEv.MaxErtek = DateTime.Now.Year;

                // 2  Neme - S, 1/2 Értékek
                cbx_Neme.Feltolt("SELECT Azonosito as Ertek, Neme as Szoveg FROM Nemek ORDER BY Azonosito");

                // 3  Születési év 100-5 évig
                cbx_SzulEv.MinErtek = DateTime.Now.Year - 100;
                // Birth years run from Y−100 to Y−5. For a current year Y the oldest choice is a
                // century back and the youngest is five years back.
                cbx_SzulEv.MaxErtek = DateTime.Now.Year - 5;

                // 4  Elővégzettség éve
                cbx_ElovegzEv.MinErtek = DateTime.Now.Year - 80;
                // Prior education years run from Y−80 to Y.
                cbx_ElovegzEv.MaxErtek = DateTime.Now.Year;

                // 5  Elővégzettség országa - S, OECD kódjai
                cbx_ElovegzOrszag.Feltolt("SELECT oecdkod as Ertek, orszagnev as Szoveg FROM Orszagok ORDER BY OrszagNev");
                
                // 6  Elővégzettség szintje - S, Üres-1, + táblából: Azonosito AS Értek, Megnevezés AS Szöveg
                cbx_ElovegzSzint.Feltolt("SELECT Azonosito as Ertek, Megnevezes as Szoveg FROM Hallg_ElovegzSzintek ORDER BY Azonosito");
                
                // 7  Elővégzettség munkarendje - S, Üres-1, + táblából: Azonosito AS Értek, Megnevezés AS Szöveg
                cbx_ElovegzMunkarend.Feltolt("SELECT Azonosito as Ertek, Megnevezes as Szoveg FROM Hallg_ElovegzMunkarendek ORDER BY Azonosito");
                
                // 8  Első szakképzettség vagy oklevél
                cbx_ElsoDiploma.Feltolt("SELECT Azonosito as Ertek, Megnevezes as Szoveg FROM Hallg_IgenNemTabla ORDER BY Azonosito");
                
                // 9  Külföldi állampolgárság 1/2 - S, OECD kódjai
                cbx_Kulfoldi1.Feltolt("SELECT oecdkod as Ertek, orszagnev as Szoveg FROM Orszagok ORDER BY OrszagNev");
                // Both citizenship lists use the same country query, so they hold the same codes
                // as residence country and prior education country.
                cbx_Kulfoldi2.Feltolt("SELECT oecdkod as Ertek, orszagnev as Szoveg FROM Orszagok ORDER BY OrszagNev");

                // 10 Külföldi magyar nemzetiségű - S, Üres-1, + Hallg_IgenNemTabla: Azonosito AS Értek, Megnevezés AS Szöveg
                cbx_KulfoldiMagyar.Feltolt("SELECT Azonosito as Ertek, Megnevezes as Szoveg FROM Hallg_IgenNemTabla ORDER BY Azonosito");
                
                // 11 Csak tanulás céljából van az országba - S, Üres-1, + Hallg_IgenNemTabla: Azonosito AS Értek, Megnevezés AS Szöveg
                cbx_KulfoldiCsakTanul.Feltolt("SELECT Azonosito as Ertek, Megnevezes as Szoveg FROM Hallg_IgenNemTabla ORDER BY Azonosito");

                // 12 Külföldi ösztöndíj kategóriája - S, Üres-1, + Hallg_KulfoldiOsztondij: Azonosito AS Értek, OsztondijKat AS Szöveg
                cbx_KulfoldiOsztondijKateg.Feltolt("SELECT Azonosito as Ertek, OsztondijKat as Szoveg FROM Hallg_KulfoldiOsztondij ORDER BY Azonosito");

                // 13 Kollégiumban lakó - S, Üres-1, + Hallg_IgenNemTabla: Azonosito AS Értek, Megnevezés AS Szöveg
                cbx_KollegiumbanLako.Feltolt("SELECT Azonosito as Ertek, Megnevezes as Szoveg FROM Hallg_IgenNemTabla ORDER BY Azonosito");
                
                // 14 Helyben lakó - S, Üres-1, + Hallg_IgenNemTabla: Azonosito AS Értek, Megnevezés AS Szöveg
                cbx_HelybenLako.Feltolt("SELECT Azonosito as Ertek, Megnevezes as Szoveg FROM Hallg_IgenNemTabla ORDER BY Azonosito");
                
                // 15 Fogyatékossággal élő - S, Üres-1, + Hallg_IgenNemTabla: Azonosito AS Értek, Megnevezés AS Szöveg
                cbx_FogyatekkalElo.Feltolt("SELECT Azonosito as Ertek, Megnevezes as Szoveg FROM Hallg_IgenNemTabla ORDER BY Azonosito");
                
                // 16 Hátrányos helyzetű - S, Üres-1, + Hallg_IgenNemTabla: Azonosito AS Értek, Megnevezés AS Szöveg
                cbx_HatranyosHelyzetu.Feltolt("SELECT Azonosito as Ertek, Megnevezes as Szoveg FROM Hallg_IgenNemTabla ORDER BY Azonosito");
                
                // 17 GYES-en, GYED-en lévő - S, Üres-1, + Hallg_IgenNemTabla: Azonosito AS Értek, Megnevezés AS Szöveg
                cbx_GYES_GYED.Feltolt("SELECT Azonosito as Ertek, Megnevezes as Szoveg FROM Hallg_IgenNemTabla ORDER BY Azonosito");
                
                // 18 Intézményen belül más karon is tanul - S, Üres-1, + Hallg_IgenNemTabla: Azonosito AS Értek, Megnevezés AS Szöveg
                cbx_MasikKaronIs.Feltolt("SELECT Azonosito as Ertek, Megnevezes as Szoveg FROM Hallg_IgenNemTabla ORDER BY Azonosito");
                
                // 19 Más intézményben is tanul - S, Üres-1, + Hallg_IgenNemTabla: Azonosito AS Értek, Megnevezés AS Szöveg
                cbx_MasikIntbenIs.Feltolt("SELECT Azonosito as Ertek, Megnevezes as Szoveg FROM Hallg_IgenNemTabla ORDER BY Azonosito");
                
                // 20 Második közismereti tanár szakos - S, Üres-1, + Hallg_IgenNemTabla: Azonosito AS Értek, Megnevezés AS Szöveg
                cbx_MasodikKozTanSzak.Feltolt("SELECT Azonosito as Ertek, Megnevezes as Szoveg FROM Hallg_IgenNemTabla ORDER BY Azonosito");
                
                // 21 Rendszeres gyermekvédelmi támogatásban részesül - S, Üres-1, + Hallg_IgenNemTabla: Azonosito AS Értek, Megnevezés AS Szöveg
                cbx_RendGyermek.Feltolt("SELECT Azonosito as Ertek, Megnevezes as Szoveg FROM Hallg_IgenNemTabla ORDER BY Azonosito");
               
                // 22 Lakhatási támogatásra jogosult - S, Üres-1, + Hallg_IgenNemTabla: Azonosito AS Értek, Megnevezés AS Szöveg
                cbx_LakhatasiJogosult.Feltolt("SELECT Azonosito as Ertek, Megnevezes as Szoveg FROM Hallg_IgenNemTabla ORDER BY Azonosito");
                
                // 23 Hallgató lakhelye (ország) - S, OECD kódjai
                cbx_LakhelyOrszag.Feltolt("SELECT oecdkod as Ertek, orszagnev as Szoveg FROM Orszagok ORDER BY OrszagNev");
                
                // 24 Hallgató lakhelye (település)
                cbx_LakhelyTelepules.Feltolt("SELECT kshkod as Ertek, telepules_nev as Szoveg FROM telepulesek ORDER BY telepules_nev");
            }
            catch (Exception hiba)
            {
                // Load errors are only reported. Loading then continues with whatever lists were
                // filled.
                Uzen.Hiba(hiba.Message);
            }
            // `_mostLoad` is cleared only after the lists are filled, and it is cleared even when
            // filling failed. From here on, the residence and citizenship handlers, which test
            // only this flag, can react, including while AdatBind sets values.
            _mostLoad = false;
            AdatBind();
        }
        /// <summary>
        /// True from construction until Load finishes filling the lists. While it is true every
        /// SelectedIndexChanged handler does nothing, so filling a list cannot blank or disable
        /// anything.
        /// </summary>
        private bool _mostLoad = true;
        /// <summary>
        /// True only while AdatBind runs. The handlers that write −1 into the row check it, so
        /// values arriving through the new bindings are not overwritten.
        /// </summary>
        private bool _bindFolyamatban = false;

        /// <summary>
        /// Adatkapcsolás aktuális sorral
        /// </summary>
        private void AdatBind()
        {
            // Each control's Ertek is bound to the matching column of `_adatok`. Through the
            // table's default view that is its only row.
            try
            {
                // Set before any binding is touched, so that handlers fired by the bindings skip
                // their writes into the row.
                _bindFolyamatban = true;
                // Existing bindings are removed first because AdatAtvetel calls this again with a
                // new table. Adding a second binding for the same Ertek property of a control
                // throws in Windows Forms.
                tbx_kepz_hely.DataBindings.Clear();
                tbx_HallgAzon.DataBindings.Clear();
                cbx_ElsoBeirEv.DataBindings.Clear();
                cbx_Neme.DataBindings.Clear();
                cbx_SzulEv.DataBindings.Clear();
                cbx_ElovegzEv.DataBindings.Clear();
                cbx_ElovegzOrszag.DataBindings.Clear();
                cbx_ElovegzSzint.DataBindings.Clear();
                cbx_ElovegzMunkarend.DataBindings.Clear();
                cbx_ElsoDiploma.DataBindings.Clear();
                cbx_Kulfoldi1.DataBindings.Clear();
                cbx_Kulfoldi2.DataBindings.Clear();
                cbx_KulfoldiMagyar.DataBindings.Clear();
                cbx_KulfoldiCsakTanul.DataBindings.Clear();
                cbx_KulfoldiOsztondijKateg.DataBindings.Clear();
                cbx_KollegiumbanLako.DataBindings.Clear();
                cbx_HelybenLako.DataBindings.Clear();
                cbx_FogyatekkalElo.DataBindings.Clear();
                cbx_HatranyosHelyzetu.DataBindings.Clear();
                cbx_GYES_GYED.DataBindings.Clear();
                cbx_MasikKaronIs.DataBindings.Clear();
                cbx_MasikIntbenIs.DataBindings.Clear();
                cbx_MasodikKozTanSzak.DataBindings.Clear();
                cbx_RendGyermek.DataBindings.Clear();
                cbx_LakhatasiJogosult.DataBindings.Clear();
                cbx_LakhelyOrszag.DataBindings.Clear();
                cbx_LakhelyTelepules.DataBindings.Clear();


                // 0/1 HALLGATÓ EGYÉB AZONOSÍTÓJA
                tbx_HallgAzon.DataBindings.Add("Ertek", _adatok, "HallgAzon");
               
                // 1  BEIRATKOZÁS ÉVE
                cbx_ElsoBeirEv.DataBindings.Add("Ertek", _adatok, "ElsoBeirEv");

                // 2  NEME - S, 1/2 értékek
                cbx_Neme.DataBindings.Add("Ertek", _adatok, "Neme");
                
                // 3  SZÜLETÉSI ÉV - S, 100-5 év
                cbx_SzulEv.DataBindings.Add("Ertek", _adatok, "SzulEv");
                
                // 4  ELŐVÉGZETTSÉG ÉVE
                cbx_ElovegzEv.DataBindings.Add("Ertek", _adatok, "ElovegzEv");
                
                // 5  ELŐVÉGZETTSÉG ORSZÁGA - S, OECD kódjai
                cbx_ElovegzOrszag.DataBindings.Add("Ertek", _adatok, "ElovegzOrszag");
                
                // 6  ELŐVÉGZETTSÉG SZINTJE - S, Üres-1, + nominális táblából: Azonosito AS Értek, Megnevezés AS Szöveg
                cbx_ElovegzSzint.DataBindings.Add("Ertek", _adatok, "ElovegzSzint");
                
                // 7  ELŐVÉGZETTSÉG MUNKARENDJE - S, Üres-1, + nominális táblából: Azonosito AS Értek, Megnevezés AS Szöveg
                cbx_ElovegzMunkarend.DataBindings.Add("Ertek", _adatok, "ElovegzMunkarend");
                
                // 8  ELSŐ SZAKKÉPZETTSÉG VAGY OKLEVÉL - S, Üres-1, + nominális táblából: Azonosito AS Értek, Megnevezés AS Szöveg
                cbx_ElsoDiploma.DataBindings.Add("Ertek", _adatok, "ElsoDiploma");
                
                // 9  KÜLFÖLDI ÁLLAMPOLGÁRSÁG - S, OECD kódjai
                cbx_Kulfoldi1.DataBindings.Add("Ertek", _adatok, "Kulfoldi1");
                // The second citizenship is bound but drives no other field; only the first
                // citizenship has a change handler.
                cbx_Kulfoldi2.DataBindings.Add("Ertek", _adatok, "Kulfoldi2");

                // 10 KÜLFÖLDI MAGYAR NEMZETISÉGŰ - S, Üres-1, + Hallg_IgenNemTabla: Azonosito AS Értek, Megnevezés AS Szöveg
                cbx_KulfoldiMagyar.DataBindings.Add("Ertek", _adatok, "KulfoldiMagyar");
                
                // 11 CSAK TANULÁS CÉLJÁBÓL VAN AZ ORSZÁGBAN - S, Üres-1, + Hallg_IgenNemTabla: Azonosito AS Értek, Megnevezés AS Szöveg
                cbx_KulfoldiCsakTanul.DataBindings.Add("Ertek", _adatok, "KulfoldiCsakTanul");
               
                // 12 KÜLFÖLDI ÖSZTÖNDÍJ KATEGÓRIÁJA - S, Üres-1, + Hallg_KulfoldiOsztondij: Azonosito AS Értek, OsztondijKat AS Szöveg
                cbx_KulfoldiOsztondijKateg.DataBindings.Add("Ertek", _adatok, "KulfoldiOsztondijKateg");
               
                // 13 KOLLÉGIUMBAN LAKÓ - S, Üres-1, + Hallg_IgenNemTabla: Azonosito AS Értek, Megnevezés AS Szöveg
                cbx_KollegiumbanLako.DataBindings.Add("Ertek", _adatok, "KollegiumbanLako");
                
                // 14 HELYBEN LAKÓ - S, Üres-1, + Hallg_IgenNemTabla: Azonosito AS Értek, Megnevezés AS Szöveg
                cbx_HelybenLako.DataBindings.Add("Ertek", _adatok, "HelybenLako");
                
                // 15 FOGYATÉKOSSÁGGAL ÉLŐ - S, Üres-1, + Hallg_IgenNemTabla: Azonosito AS Értek, Megnevezés AS Szöveg
                cbx_FogyatekkalElo.DataBindings.Add("Ertek", _adatok, "FogyatekkalElo");
                
                // 16 HÁTRÁNYOS HELYZETŰ - S, Üres-1, + Hallg_IgenNemTabla: Azonosito AS Értek, Megnevezés AS Szöveg
                cbx_HatranyosHelyzetu.DataBindings.Add("Ertek", _adatok, "HatranyosHelyzetu");
                
                // 17 GYES-EN, GYED-EN LÉVŐ - S, Üres-1, + Hallg_IgenNemTabla: Azonosito AS Értek, Megnevezés AS Szöveg
                cbx_GYES_GYED.DataBindings.Add("Ertek", _adatok, "GYES_GYED");
                
                // 18 INTÉZMÉNYEN BELÜL MÁS KARON IS TANUL - S, Üres-1, + Hallg_IgenNemTabla: Azonosito AS Értek, Megnevezés AS Szöveg
                cbx_MasikKaronIs.DataBindings.Add("Ertek", _adatok, "MasikKaronIs");
                
                // 19 MÁS INTÉZMÉNYBEN IS TANUL - S, Üres-1, + Hallg_IgenNemTabla: Azonosito AS Értek, Megnevezés AS Szöveg
                cbx_MasikIntbenIs.DataBindings.Add("Ertek", _adatok, "MasikIntbenIs");
                
                // 20 MÁSODIK KÖZISMERETI TANÁR SZAKOS - S, Üres-1, + Hallg_IgenNemTabla: Azonosito AS Értek, Megnevezés AS Szöveg
                cbx_MasodikKozTanSzak.DataBindings.Add("Ertek", _adatok, "MasodikKozTanSzak");
                
                // 21 RENDSZERES GYERMEKVÉDELMI TÁMOGATÁSBAN RÉSZESÜL - S, Üres-1, + Hallg_IgenNemTabla: Azonosito AS Értek, Megnevezés AS Szöveg
                cbx_RendGyermek.DataBindings.Add("Ertek", _adatok, "RendGyermek");
                
                // 22 LAKHATÁSI TÁMOGATÁSRA JOGOSULT - S, Üres-1, + Hallg_IgenNemTabla: Azonosito AS Értek, Megnevezés AS Szöveg
                cbx_LakhatasiJogosult.DataBindings.Add("Ertek", _adatok, "LakhatasiJogosult");
                
                // 23 HALLGATÓ LAKHELYE, ORSZÁG - S, OECD kódjai
                cbx_LakhelyOrszag.DataBindings.Add("Ertek", _adatok, "LakhelyOrszag");
                
                // 24 HALLGATÓ LAKHELYE, TELEPÜLÉS
                cbx_LakhelyTelepules.DataBindings.Add("Ertek", _adatok, "LakhelyTelepules");

                // Cleared on success here and in the catch below, so a failed bind cannot leave
                // the blank-writing handlers disabled for good.
                _bindFolyamatban = false;
            }
            catch (Exception hiba)
            {
                _bindFolyamatban = false;
                Uzen.Hiba(hiba.Message);
            }
        }

        /// <summary>
        /// Builds a detached one-row copy of the record for a sub-form. The sub-form can then edit
        /// it without touching the bound table.
        /// </summary>
        private DataTable TablaMasol()
        {
            // Az aktuális sor lezárása
            _adatok.Rows[0].EndEdit();
 
            // másolati tábla bázisa az eredeti tábla
            // Clone copies only the columns; ImportRow then adds the current values as the single
            // row.
            DataTable _dt = _adatok.Clone();
            // The copy therefore has the same columns and the current values of row 0. Any other
            // rows are not copied.
            _dt.ImportRow(_adatok.Rows[0]);
            // The caller owns the returned table; this form keeps no link to it apart from the
            // `dt` field.
            return _dt;
        }

        /// <summary>
        /// Opens the major/field sub-form on a copy of the record. The returned copy arrives
        /// through AdatAtvetel only if the sub-form raises its event.
        /// </summary>
        private void btn_Szak_Click(object sender, EventArgs e)
        {
            // dt = másolati tábla - átadásra kerül az űrlapnak
            dt = TablaMasol();
            frm_Hallgatoi_Szak _frm = new frm_Hallgatoi_Szak(dt, _cellaTipusok);
            // Subscribed before ShowDialog, so the sub-form's event can reach AdatAtvetel while
            // the dialog is still open.
            _frm.AdatAtadas += new SubFormBezarasEsemenyKezelo(AdatAtvetel);
            // Blocks until the sub-form closes; the form is disposed right after. Without its
            // event the record here stays as it was.
            _frm.ShowDialog(MdiParent);
            _frm.Dispose();
        }

        /// <summary>
        /// Same flow as btn_Szak_Click, but for the other-data sub-form.
        /// </summary>
        private void btn_Egyeb_Click(object sender, EventArgs e)
        {
            // dt = másolati tábla - átadásra kerül az űrlapnak
            dt = TablaMasol();
            frm_Hallgatoi_Egyeb _frm = new frm_Hallgatoi_Egyeb(dt, _cellaTipusok);
            _frm.AdatAtadas += new SubFormBezarasEsemenyKezelo(AdatAtvetel);
            _frm.ShowDialog(MdiParent);
            _frm.Dispose();
        }

        /// <summary>
        /// Adatbontás - másolati táblából
        /// </summary>
        private void AdatAtvetel(object sender, DataTable dt)
        {
            // The returned table's row becomes the new single row. The old table is dropped along
            // with any pending edit on it. Values already shown are replaced by those the sub-form
            // returned.
            _adatok = dt.Clone();
            _adatok.ImportRow(dt.Rows[0]);
            // Controls still point at the old table, so they must be bound again to show and edit
            // the new row.
            AdatBind();
        }

        private void btn_Megse_Click(object sender, EventArgs e)
        {
            // Reverts only the edits made since the row was last committed. Values committed by
            // TablaMasol when a sub-form was opened, or taken over from a sub-form, stay in
            // `_adatok`, but no event is raised, so the caller receives nothing.
            _adatok.Rows[0].CancelEdit();
            Close();
        }

        private void btn_Ment_Click(object sender, EventArgs e)
        {
            // Saving goes ahead only when Kitoltetlen returns false; any other result leaves the
            // form open for correction. The form, the row and the cell types are all passed to it.
            if (Tablak.tbl_Hallgatoi.Kitoltetlen(this, _adatok.Rows[0], _cellaTipusok) == false)
            {
                // Az aktuális sor lezárása
                _adatok.Rows[0].EndEdit();

                // Átadás DataTable-ben
                if (AdatAtadas != null)
                    AdatAtadas(sender, _adatok);
                // The form closes after the event, and it also closes when no one has subscribed
                // to the event.
                Close();
            }
        }        

        // Hallgató lakhelye - Ország
        private void cbx_LakhelyOrszag_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Any residence code other than 348, including the empty −1, blanks and locks the
            // settlement. For example, code 348 keeps the settlement editable, while code −1 sets
            // it to −1 and disables it. Nothing happens before Load finishes.
            if (cbx_LakhelyOrszag.Ertek != MagyarorszagOECDkod && _mostLoad == false)
            {
                // Útmutató szerint a hallgató lakhelyének országa eltér Magyarországtól: > TELEPÜLÉS: üres(1), > Disable;
                cbx_LakhelyTelepules.Ertek = -1;
                // Disabling comes after blanking, so the locked box shows the empty value.
                cbx_LakhelyTelepules.Enabled = false;
            }
            else
                if (_mostLoad == false)
                cbx_LakhelyTelepules.Enabled = true;
        }

        // 1/1 Külföldi állampolgárság 
        private void cbx_Kulfoldi1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A first citizenship other than 348, including an empty −1, counts as foreign. The
            // four prior education fields are then blanked and locked, and the three
            // foreign-student fields are unlocked. A value of 348 does the reverse.
            if (cbx_Kulfoldi1.Ertek != MagyarorszagOECDkod && _mostLoad == false)
            {
                // > 6 Elővégzettség szintje: üres(1), > Disable
                cbx_ElovegzSzint.Ertek = -1;
                // Each blank value is written to the control first and the control is then
                // disabled. The row itself is set by the matching SelectedIndexChanged handler.
                cbx_ElovegzSzint.Enabled = false;

                // > 7 Elővégzettség országa: üres(1), > Disable
                cbx_ElovegzOrszag.Ertek = -1;
                cbx_ElovegzOrszag.Enabled = false;

                // > 8 Elővégzettség éve: üres(1), > Disable
                cbx_ElovegzEv.Ertek = -1;
                cbx_ElovegzEv.Enabled = false;

                // > Elővégzettség munkarendje: üres(1), > Disable
                cbx_ElovegzMunkarend.Ertek = -1;
                cbx_ElovegzMunkarend.Enabled = false;

                // > 10 Külföldi magyar nemzetiségű: Enable
                cbx_KulfoldiMagyar.Enabled = true;

                // > 11 Csak tanulás céljából van az országban: Enable
                cbx_KulfoldiCsakTanul.Enabled = true;

                // > 12 Külföldi ösztöndíj kategóriája: Enable
                cbx_KulfoldiOsztondijKateg.Enabled = true;
            }
            else
                if (_mostLoad == false)
            {
                // 10 Külföldi magyar nemzetiségű: üres(1), > Disable
                cbx_KulfoldiMagyar.Ertek = -1;
                // For a citizen the foreign-student fields are emptied and locked, and the prior
                // education fields are unlocked without changing their values.
                cbx_KulfoldiMagyar.Enabled = false;

                // 11 Csak tanulás céljából van az országban: üres(1), > Disable
                cbx_KulfoldiCsakTanul.Ertek = -1;
                cbx_KulfoldiCsakTanul.Enabled = false;

                // 12 Külföldi ösztöndíj kategóriája: üres(1), > Disable
                cbx_KulfoldiOsztondijKateg.Ertek = -1;
                cbx_KulfoldiOsztondijKateg.Enabled = false;

                // > 6 Elővégzettség szintje: Enable
                cbx_ElovegzSzint.Enabled = true;

                // > 7 Elővégzettség országa: Enable
                cbx_ElovegzOrszag.Enabled = true;

                // > 8 Elővégzettség éve: Enable
                cbx_ElovegzEv.Enabled = true;

                // > Elővégzettség munkarendje: Enable
                cbx_ElovegzMunkarend.Enabled = true;
            }
        }

        // 24 Hallgató lakhelye (település)
        private void cbx_LakhelyTelepules_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Writes −1 straight into the row when the residence country is not 348, so a
            // settlement code cannot be kept through the binding. This is skipped during load and
            // binding.
            if (cbx_LakhelyOrszag.Ertek != MagyarorszagOECDkod && _mostLoad == false && _bindFolyamatban == false)
            {
                // Writing to the row, not to the control, goes through the binding and does not
                // depend on the combo box's own value.
                _adatok.Rows[0]["LakhelyTelepules"] = -1; //üres
            }
        }

        // 6 Elővégzettség szintje
        private void cbx_ElovegzSzint_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Blanks the prior education level in the row whenever it changes while the first
            // citizenship is not 348. Load and binding are excluded.
            if (cbx_Kulfoldi1.Ertek != MagyarorszagOECDkod && _mostLoad == false && _bindFolyamatban == false)
            {
                _adatok.Rows[0]["ElovegzSzint"] = -1; //üres
            }
        }

        // Elővégzettség országa
        private void cbx_ElovegzOrszag_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same rule for the prior education country. For example, with citizenship −1 any
            // change stores −1.
            if (cbx_Kulfoldi1.Ertek != MagyarorszagOECDkod && _mostLoad == false && _bindFolyamatban == false)
            {
                _adatok.Rows[0]["ElovegzOrszag"] = -1; // üres
            }
        }

        // 8 Elővégzettség éve
        private void cbx_ElovegzEv_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same rule for the prior education year. The −1 stored here lies below the control's
            // year range.
            if (cbx_Kulfoldi1.Ertek != MagyarorszagOECDkod && _mostLoad == false && _bindFolyamatban == false)
            {
                _adatok.Rows[0]["ElovegzEv"] = -1; //üres
            }
        }

        // Elővégzettség munkarendje
        private void cbx_ElovegzMunkarend_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same rule for the prior education work schedule.
            if (cbx_Kulfoldi1.Ertek != MagyarorszagOECDkod && _mostLoad == false && _bindFolyamatban == false)
            {
                _adatok.Rows[0]["ElovegzMunkarend"] = -1; //üres
            }
        }

        //12 Külföldi ösztöndíj kategóriája
        private void cbx_KulfoldiOsztondijKateg_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The condition is reversed here: the scholarship category is blanked in the row when
            // the first citizenship is 348.
            if (cbx_Kulfoldi1.Ertek == MagyarorszagOECDkod && _mostLoad == false && _bindFolyamatban == false)
            {
                _adatok.Rows[0]["KulfoldiOsztondijKateg"] = -1; // üres
            }
        }

        //10 Külföldi magyar nemzetiségű
        private void cbx_KulfoldiMagyar_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same reversed rule for the foreign Hungarian nationality field.
            if (cbx_Kulfoldi1.Ertek == MagyarorszagOECDkod && _mostLoad == false && _bindFolyamatban == false)
            {
                _adatok.Rows[0]["KulfoldiMagyar"] = -1; // üres
            }
        }

        //11 Csak tanulás céljából van az országban
        private void cbx_KulfoldiCsakTanul_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same reversed rule for the field on staying in the country only to study.
            if (cbx_Kulfoldi1.Ertek == MagyarorszagOECDkod && _mostLoad == false && _bindFolyamatban == false)
            {
                _adatok.Rows[0]["KulfoldiCsakTanul"] = -1; // üres
            }
        }
        #endregion
    }
}
