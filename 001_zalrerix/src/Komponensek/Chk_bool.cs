using System.Windows.Forms;

namespace zalrerix.Komponensek
{
	/// <summary>
	/// A check box whose value is Ertek.
	/// </summary>
	public class Chk_bool : CheckBox
	{
		public bool Ertek
		{
			get { return Checked; }
			set { Checked = value; }
		}
	}
}
