/*
 * Shows a multi-line error text, read-only, in a resizable dialog with one button, which both
 * Enter and Escape trigger to close the dialog with OK.
 */
using System.Windows.Forms;
using zalrerix.Komponensek;

namespace zalrerix.HallgatoiAdatok
{
	/// <summary>
	/// Shows the errors that the checks of a student file found; nothing was imported.
	/// </summary>
	public class frm_Hallgatoi_Ellenorzes : Frm_Alap
	{
		public TextBox tbx_Hibak;
		private Btn_Alap btn_Bezar;

		public frm_Hallgatoi_Ellenorzes(string hibaUzenet)
		{
			tbx_Hibak = new TextBox();
			btn_Bezar = new Btn_Alap();
			tbx_Hibak.Multiline = true;
			tbx_Hibak.ReadOnly = true;
			tbx_Hibak.ScrollBars = ScrollBars.Both;
			// With no word wrap and both scroll bars, each error line stays whole and long lines
			// scroll sideways.
			tbx_Hibak.WordWrap = false;
			tbx_Hibak.SetBounds(5, 5, 690, 390);
			// Anchored on all sides, the text grows with the window while the button stays at the
			// bottom right.
			tbx_Hibak.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			tbx_Hibak.Text = hibaUzenet;
			btn_Bezar.SetBounds(605, 402, 90, 25);
			btn_Bezar.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			btn_Bezar.Text = "Bezárás";
			btn_Bezar.DialogResult = DialogResult.OK;
			ClientSize = new System.Drawing.Size(700, 432);
			Controls.AddRange(new Control[] { tbx_Hibak, btn_Bezar });
			AcceptButton = btn_Bezar;
			CancelButton = btn_Bezar;
			Text = "A hallgatói adatok hibái - az importálás nem történt meg";
			StartPosition = FormStartPosition.CenterScreen;
		}
	}
}
