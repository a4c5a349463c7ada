using System.Drawing;
using System.Windows.Forms;

namespace VALROLIO_Bovito
{
	/// <summary>
	/// Two-level progress window: the whole update in phases, and the items of the current phase.
	/// No message loop runs while it is shown, so every step repaints it.
	/// </summary>
	public class FolyamatForm : Form
	{
		private ProgressBar pgb_Teljes;
		private ProgressBar pgb_Resz;

		public FolyamatForm(int lepesek)
		{
			InitializeComponent();
			pgb_Teljes.Maximum = lepesek;
		}

		private void InitializeComponent()
		{
			this.pgb_Teljes = new ProgressBar();
			this.pgb_Resz = new ProgressBar();
			this.pgb_Teljes.SetBounds(12, 12, 376, 22);
			this.pgb_Resz.SetBounds(12, 44, 376, 22);
			this.ClientSize = new Size(400, 78);
			this.Controls.Add(this.pgb_Teljes);
			this.Controls.Add(this.pgb_Resz);
			this.ControlBox = false;
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Az adatbázis frissítése";
		}

		/// <summary>Starts a phase of darab items.</summary>
		public void ReszInit(int darab)
		{
			pgb_Resz.Value = 0;
			pgb_Resz.Maximum = darab;
			Refresh();
		}

		public void ReszNovel()
		{
			if (pgb_Resz.Value < pgb_Resz.Maximum) pgb_Resz.Value++;
			Refresh();
		}

		public void TeljesNovel()
		{
			if (pgb_Teljes.Value < pgb_Teljes.Maximum) pgb_Teljes.Value++;
			Refresh();
		}
	}
}
