using System;
using System.Windows.Forms;

namespace zalrerix.Komponensek
{
	/// <summary>
	/// A text field whose value is Ertek (bindable by that name).
	/// </summary>
	public class Tbx_string : TextBox
	{
		public event EventHandler ErtekChanged;

		public string Ertek
		{
			get { return Text; }
			set { Text = value == null ? "" : value; }
		}

		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
			if (ErtekChanged != null) ErtekChanged(this, e);
		}
	}
}
