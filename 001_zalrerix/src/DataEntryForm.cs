/*
 * Holds the control fields and starting state of a data entry form built on Frm_Alap. Its layout
 * is split into two parallel groups of text boxes, combo boxes and check boxes, named with s1 and
 * s2 prefixes. The constructor takes three integer ids, extends the string of permitted letters
 * when a program setting allows it, stores the ids and then builds the controls through
 * InitializeComponent. The two Szak fields, the cell type list and the event handler fields are
 * declared here with no initial value. Dispose releases the components container together with the
 * base form.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using zalrerix.Komponensek;

namespace zalrerix
{
    public partial class DataEntryForm : Frm_Alap
    {
        private Panel pnl_alap;
        private GroupBox groupBox16;
        private GroupBox gpb_szak1;
        private GroupBox groupBox10;
        private IntComboBox cbx_s1o03;
        private GroupBox groupBox3;
        private Lbl_Alap lbl_o15;
        private Lbl_Alap lbl_o14;
        private Lbl_Alap lbl_o13;
        private Lbl_Alap lbl_o12;
        private Lbl_Alap lbl_o11;
        private Lbl_Alap lbl_o10;
        private Lbl_Alap lbl_o09;
        private Tbx_string tbx_s1o14;
        private Tbx_string tbx_s1o13;
        private Tbx_string tbx_s1o12;
        private Tbx_string tbx_s1o11;
        private Tbx_string tbx_s1o10;
        private Tbx_string tbx_s1o09;
        private Tbx_string tbx_s1o15;
        private GroupBox groupBox9;
        private Btn_Alap btn_s1_SzakValasztas;
        private Tbx_string tbx_s1o05;
        private Lbl_Alap lbl_Alap1;
        private Lbl_Alap lbl_Alap3;
        private Tbx_string tbx_s1o07;
        private Chk_bool chk_s1o06;
        private GroupBox groupBox4;
        private GroupBox groupBox6;
        private Lbl_Alap lbl_Alap7;
        private Lbl_Alap lbl_Alap6;
        private Lbl_Alap lbl_Alap5;
        private Lbl_Alap lbl_Alap4;
        private Lbl_Alap lbl_o20;
        private Lbl_Alap lbl_o19;
        private Lbl_Alap lbl_o18;
        private Lbl_Alap lbl_o17;
        private Lbl_Alap lbl_o16;
        private Tbx_string tbx_s1o24;
        private Tbx_string tbx_s1o23;
        private Tbx_string tbx_s1o22;
        private Tbx_string tbx_s1o21;
        private Tbx_string tbx_s1o20;
        private Tbx_string tbx_s1o19;
        private Tbx_string tbx_s1o18;
        private Tbx_string tbx_s1o17;
        private Tbx_string tbx_s1o16;
        private GroupBox gbx_o08;
        private IntComboBox cbx_s1o08;
        private GroupBox gbx_s1o04;
        private GroupBox groupBox2;
        private Tbx_string tbx_s1o25;
        private Lbl_Alap lbl_Alap8;
        private GroupBox groupBox8;
        private GroupBox gpb_szak2;
        private GroupBox groupBox12;
        private Btn_Alap btn_s2_SzakValasztas;
        private Tbx_string tbx_s2o05;
        private Lbl_Alap lbl_Alap15;
        private Lbl_Alap lbl_Alap16;
        private Tbx_string tbx_s2o07;
        private Chk_bool chk_s2o06;
        private Panel pnl_s2_adatok;
        private Lbl_Alap lbl_Alap26;
        private GroupBox groupBox7;
        private IntComboBox cbx_s2o03;
        private GroupBox groupBox11;
        private Lbl_Alap lbl_Alap2;
        private Lbl_Alap lbl_Alap9;
        private Lbl_Alap lbl_Alap10;
        private Lbl_Alap lbl_Alap11;
        private Lbl_Alap lbl_Alap12;
        private Lbl_Alap lbl_Alap13;
        private Lbl_Alap lbl_Alap14;
        private Tbx_string tbx_s2o14;
        private Tbx_string tbx_s2o13;
        private Tbx_string tbx_s2o12;
        private Tbx_string tbx_s2o11;
        private Tbx_string tbx_s2o10;
        private Tbx_string tbx_s2o09;
        private Tbx_string tbx_s2o15;
        private GroupBox groupBox13;
        private Lbl_Alap lbl_Alap17;
        private Lbl_Alap lbl_Alap20;
        private GroupBox groupBox14;
        private Lbl_Alap lbl_Alap18;
        private Lbl_Alap lbl_Alap19;
        private Lbl_Alap lbl_Alap21;
        private Lbl_Alap lbl_Alap22;
        private Lbl_Alap lbl_Alap23;
        private Lbl_Alap lbl_Alap24;
        private Lbl_Alap lbl_Alap25;
        private Tbx_string tbx_s2o24;
        private Tbx_string tbx_s2o23;
        private Tbx_string tbx_s2o22;
        private Tbx_string tbx_s2o21;
        private Tbx_string tbx_s2o20;
        private Tbx_string tbx_s2o19;
        private Tbx_string tbx_s2o18;
        private Tbx_string tbx_s2o17;
        private Tbx_string tbx_s2o16;
        private GroupBox groupBox15;
        private IntComboBox cbx_s2o08;
        private GroupBox gbx_s2o04;
        private GroupBox groupBox17;
        private Tbx_string tbx_s2o25;
        private RadioButton rdb_2sorvan;
        private RadioButton rdb_1sorvan;
        private Chk_bool chk_1es2ugyanaz;
        private Btn_Alap btn_Megsem;
        private Btn_Alap btn_Felvitel;
        private Chk_bool chk_s1o04_1;
        private Chk_bool chk_s1o04_2;
        private Chk_bool chk_s2o04_1;
        private Chk_bool chk_s2o04_2;
        private Szak _szak1;
        private Szak _szak2;
        private ParameterLista cellaTipusok;
        private Cbx_short cbx_s2o01;
        private Cbx_short cbx_s1o01;
        private GroupBox gpb_s1o01;
        private GroupBox gpb_s2o01;
        /// <summary>
        /// These delegate fields start null, and the constructor assigns none of them.
        /// </summary>
        private EventHandler SpecializationChangedHandler;
        private EventHandler FirstRowChangedHandler;
        private EventHandler SecondRowChangedHandler;
        private EventHandler FirstSemesterChangedHandler;
        private EventHandler SecondSemesterChangedHandler;
        private EventHandler EntryTypeChangedHandler;
        private EventHandler ValidationChangedHandler;
        /// <summary>
        /// Starts null, so Dispose checks for null before disposing it; disposing the form then
        /// works even if no container was ever assigned.
        /// </summary>
        private Container components = null;

        /// <summary>
        /// -1 is the value only until the constructor body runs. Every constructor call replaces
        /// all three ids with its arguments, which may themselves be -1.
        /// </summary>
        private int int_id = -1;
        private int l_id = -1;
        private int s_id = -1;

        /// <summary>
        /// _mostLoad starts true, the two row numbers start at -1 and adatmodosult starts false;
        /// the constructor changes none of them.
        /// </summary>
        private bool _mostLoad = true;
        private int _sorSzam1 = -1;
        private int _sorSzam2 = -1;
        private bool adatmodosult = false;

        /// <summary>
        /// The permitted letters start as a fixed string for each new form, and the constructor may
        /// append one more letter. For example, with MesterkepzesEng true the value becomes
        /// afesobm.
        /// </summary>
        private string engedelyezettKepzSzintek = "afesob";

        #region Konstruktor

        public DataEntryForm(int intkod, int lapkod, int sorszam)
        {
            // Runs before InitializeComponent, so any control setup that reads
            // engedelyezettKepzSzintek already sees the extended value. The append happens at most
            // once per instance, because the field initializer resets the string for every new
            // form.
            if (PrgParameterek.MesterkepzesEng)
            {
                engedelyezettKepzSzintek += "m";
            }
            // The ids are stored before InitializeComponent for the same reason: setup code that
            // reads them gets the caller's values rather than -1.
            int_id = intkod;
            l_id = lapkod;
            s_id = sorszam;

            InitializeComponent();
        }

        #endregion

        /// <summary>
        /// Disposes the components container only when disposing is true and the container exists.
        /// base.Dispose runs in every case, so the base form's own cleanup always happens.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
