namespace zalrerix.Tablak
{
	/// <summary>
	/// What a long run is doing now: the worker thread writes it, frm_TblFolyamatok shows it.
	/// LapSorszam "-" means no single sheet.
	/// </summary>
	public class TblFolyamatParameterek
	{
		private string folyamatLeiras;
		private string tablaNev;
		private string lapSorszam;

		public TblFolyamatParameterek(string folyamatLeiras, string tablaNev, string lapSorszam)
		{
			this.folyamatLeiras = folyamatLeiras;
			this.tablaNev = tablaNev;
			this.lapSorszam = lapSorszam;
		}

		public string FolyamatLeiras
		{
			get { return folyamatLeiras; }
			set { folyamatLeiras = value; }
		}

		public string TablaNev
		{
			get { return tablaNev; }
			set { tablaNev = value; }
		}

		public string LapSorszam
		{
			get { return lapSorszam; }
			set { lapSorszam = value; }
		}
	}
}
