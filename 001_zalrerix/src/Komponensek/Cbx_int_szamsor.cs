using System;
using System.Windows.Forms;

namespace zalrerix.Komponensek
{
	/// <summary>
	/// A drop-down list of the whole numbers MinErtek..MaxErtek (years, say), headed by "-" for
	/// no value when MinuszJel is set. Ertek is the chosen number, -1 for "-" or for a number
	/// outside the range (bindable by that name).
	/// </summary>
	public class Cbx_int_szamsor : ComboBox
	{
		public event EventHandler ErtekChanged;
		private int minErtek, maxErtek;
		private bool minuszJel;

		public Cbx_int_szamsor()
		{
			DropDownStyle = ComboBoxStyle.DropDownList;
		}

		public int MinErtek
		{
			get { return minErtek; }
			set { minErtek = value; Feltoltes(); }
		}

		public int MaxErtek
		{
			get { return maxErtek; }
			set { maxErtek = value; Feltoltes(); }
		}

		public bool MinuszJel
		{
			get { return minuszJel; }
			set { minuszJel = value; Feltoltes(); }
		}

		public bool ReadOnly
		{
			get { return !Enabled; }
			set { Enabled = !value; }
		}

		private void Feltoltes()
		{
			int ertek = Ertek;
			Items.Clear();
			if (minuszJel) Items.Add("-");
			for (int i = minErtek; i <= maxErtek; i++) Items.Add(i);
			Ertek = ertek;
		}

		public int Ertek
		{
			get { return SelectedItem is int ? (int)SelectedItem : -1; }
			set
			{
				int index = Items.IndexOf(value);
				SelectedIndex = index >= 0 ? index : (minuszJel && Items.Count > 0 ? 0 : -1);
			}
		}

		protected override void OnSelectedIndexChanged(EventArgs e)
		{
			base.OnSelectedIndexChanged(e);
			if (ErtekChanged != null) ErtekChanged(this, e);
		}
	}
}
