/*
 * A fixed, centred dialog shows the message in a padded label, with the buttons in a bottom panel.
 * Each button carries a DialogResult, so clicking it closes a modally shown form with that result.
 */
using System.Drawing;
using System.Windows.Forms;

namespace VALROLIO_Bovito
{
	/// <summary>
	/// The updater's message window: Igen/Nem buttons for a question, an OK button otherwise.
	/// </summary>
	public class MsgBox : Form
	{
		private Label lbl_Szoveg;
		private FlowLayoutPanel pnl_Gombok;

		public MsgBox(bool igenNem, string cim, string szoveg)
		{
			InitializeComponent();
			this.Text = cim;
			lbl_Szoveg.Text = szoveg;
			if (igenNem)
			{
				// The panel flows right to left, so Nem, added first, sits rightmost and Igen
				// lands to its left. Enter presses Igen.
				Gomb("Nem", DialogResult.No);
				this.AcceptButton = Gomb("Igen", DialogResult.Yes);
			}
			else
			{
				this.AcceptButton = Gomb("OK", DialogResult.OK);
			}
		}

		private void InitializeComponent()
		{
			this.lbl_Szoveg = new Label();
			this.pnl_Gombok = new FlowLayoutPanel();
			this.lbl_Szoveg.Dock = DockStyle.Fill;
			this.lbl_Szoveg.Padding = new Padding(10);
			this.lbl_Szoveg.TextAlign = ContentAlignment.MiddleCenter;
			this.pnl_Gombok.Dock = DockStyle.Bottom;
			this.pnl_Gombok.FlowDirection = FlowDirection.RightToLeft;
			this.pnl_Gombok.Height = 36;
			this.ClientSize = new Size(420, 140);
			this.Controls.Add(this.lbl_Szoveg);
			this.Controls.Add(this.pnl_Gombok);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.StartPosition = FormStartPosition.CenterScreen;
		}

		private Button Gomb(string felirat, DialogResult eredmeny)
		{
			Button gomb = new Button();
			gomb.Text = felirat;
			gomb.DialogResult = eredmeny;
			pnl_Gombok.Controls.Add(gomb);
			return gomb;
		}
	}
}
