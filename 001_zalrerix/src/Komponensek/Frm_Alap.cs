/*
 * Base form that takes its background and caption colors from the program settings and can shrink
 * itself to fit inside its MDI parent window.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace zalrerix.Komponensek
{
    /// <summary>
    /// Summary description for Frm_Alap.
    /// </summary>
    public class Frm_Alap : System.Windows.Forms.Form
    {
        protected const int urlapMargoBal = 5;
        protected const int urlapMargoJobb = 5;
        /// <summary>
        /// Unlike the other margins this one is not constant, so a derived form can change it.
        /// </summary>
        protected int urlapMargoFennt = 5;
        protected const int urlapMargoLennt = 40;

        // Maximális szélesség, magasság
        protected int urlapMaxSzelesseg;
        /// <summary>
        /// Both stay 0 unless a derived form assigns them; UrlapMaxMeret treats them as the size to
        /// use when it fits.
        /// </summary>
        protected int urlapMaxMagassag;

        // Szinek
        protected Color urlapHatterSzin;
        protected Color urlapFeliratSzin;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /* Konstruktor (form betöltés esetén) ____________________________________*/

        public Frm_Alap()
        {
            // The colors are read from the shared program settings, and the background is applied
            // at once.
            urlapHatterSzin = PrgParameterek.Szin_UrlapHatter;
            urlapFeliratSzin = PrgParameterek.Szin_UrlapFelirat;
            this.BackColor = urlapHatterSzin;

            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /* Windows Form Designer generated code _____________________________________________*/

        private void InitializeComponent()
        {
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(292, 273);

            this.MaximizeBox = false;
            this.Name = "Frm_Alap";
            this.Text = "Frm_Alap";
        }

        /* Ágazatspecifikus függvények ... __________________________________________________*/

        public void UrlapMaxMeret()
        {
            // A minimized form is left as it is. Example: a parent client area of 800x600, a form
            // at Left 100 and Top 50 and a toolbar 30 high give room of 696x516, so a 900x400
            // maximum becomes width 696 and height 400.
            if (this.WindowState != FormWindowState.Minimized)
            {
                // The parent must be a frm_Fomenu; otherwise the cast throws.
                int toolbarMagas = ((frm_Fomenu)this.MdiParent).tb_Eszkoztar.Height;
                int cw = this.MdiParent.ClientRectangle.Width - 4 - this.Left;
                int ch = this.MdiParent.ClientRectangle.Height - 4 - this.Top - toolbarMagas;
                if (urlapMaxMagassag <= ch) { this.Height = urlapMaxMagassag; } else { this.Height = ch; }
                if (urlapMaxSzelesseg <= cw) { this.Width = urlapMaxSzelesseg; } else { this.Width = cw; }
            }
        }
    } // Frm_Alap
}
