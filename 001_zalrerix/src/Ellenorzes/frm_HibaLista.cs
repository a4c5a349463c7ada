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
			// A list that takes no new row: Mono's grid would start editing one on an empty list.
			hibak.DefaultView.AllowNew = false;
			dgrd_HibaLista.DataSource = hibak;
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
