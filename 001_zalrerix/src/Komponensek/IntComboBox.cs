using System;
using System.Data;
using System.Windows.Forms;

namespace zalrerix.Komponensek
{
	/// <summary>
	/// A drop-down list of codes: Feltolt loads it from a SELECT of Ertek (the code) and Szoveg
	/// (its text). Ertek is the chosen code, -1 when none is chosen (bindable by that name).
	/// ReadOnly keeps the choice from being changed.
	/// </summary>
	public class IntComboBox : ComboBox
	{
		public event EventHandler ErtekChanged;

		public IntComboBox()
		{
			DropDownStyle = ComboBoxStyle.DropDownList;
		}

		public void Feltolt(string sql)
		{
			DataTable dt = new DB().ListaStrSql(sql);
			DisplayMember = "Szoveg";
			ValueMember = "Ertek";
			DataSource = dt;
			SelectedIndex = -1;
		}

		public int Ertek
		{
			get { return SelectedIndex < 0 || SelectedValue == null ? -1 : Altalanos.Konv_int(SelectedValue); }
			set
			{
				if (DataSource == null) return;
				int index = -1;
				for (int i = 0; i < Items.Count; i++)
					if (Altalanos.Konv_int(((DataRowView)Items[i])["Ertek"]) == value) index = i;
				SelectedIndex = index;
			}
		}

		public bool ReadOnly
		{
			get { return !Enabled; }
			set { Enabled = !value; }
		}

		protected override void OnSelectedIndexChanged(EventArgs e)
		{
			base.OnSelectedIndexChanged(e);
			if (ErtekChanged != null) ErtekChanged(this, e);
		}
	}
}
