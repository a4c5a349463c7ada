using System.Data;
using System.Windows.Forms;
using zalrerix.Komponensek;

namespace zalrerix.Ellenorzes
{
	/// <summary>
	/// The error list (hibalista) in an MDI child window.
	/// </summary>
	public class frm_HibaLista : Frm_Alap
	{
		public DataGrid dgrd_HibaLista;

		public frm_HibaLista()
		{
			InitializeComponent();
			DataTable hibak = new DB().ListaStrSql("SELECT HibaKod, Kritikus, Lapok, MezoLista, ErintettTablak, HibaLeiras FROM ne_HibaListaNyomtatas");
			// A list that takes no new row, and no keys or clicks while empty: Mono's grid would start
			// editing a row, or scroll to one, that isn't there.
			hibak.DefaultView.AllowNew = false;
			dgrd_HibaLista.Enabled = hibak.Rows.Count > 0;
			// Mono's bool column paints row 0 as an edit in progress, unticked, until that edit is
			// ended: the grid makes its columns into this style, where the column can be reached.
			DataGridTableStyle stilus = new DataGridTableStyle();
			stilus.MappingName = hibak.TableName;
			dgrd_HibaLista.TableStyles.Add(stilus);
			dgrd_HibaLista.DataSource = hibak;
			if (hibak.Rows.Count > 0) dgrd_HibaLista.EndEdit(stilus.GridColumnStyles["Kritikus"], 0, true);
		}

		private void InitializeComponent()
		{
			this.dgrd_HibaLista = new DataGrid();
			this.dgrd_HibaLista.Dock = DockStyle.Fill;
			this.dgrd_HibaLista.ReadOnly = true;
			this.dgrd_HibaLista.CaptionVisible = false;
			this.ClientSize = new System.Drawing.Size(760, 360);
			this.Controls.Add(this.dgrd_HibaLista);
			this.Text = "Hibalista";
		}
	}
}
