using System;
using System.Drawing;
using System.Windows.Forms;

namespace zalrerix.Komponensek
{
	/// <summary>
	/// A column of a fixed table's grid. Each row's cell follows its MezoInfo: a disabled cell
	/// (or a read-only table) takes no input, a value of the wrong kind or outside MinErtek and
	/// MaxErtek is refused and the cell keeps its old value.
	/// </summary>
	public class FixTablaOszlop : DataGridTextBoxColumn
	{
		private MezoInfo[] mezok;
		private bool irasVedett;

		public FixTablaOszlop(MezoInfo[] mezok, bool irasVedett)
		{
			this.mezok = mezok;
			this.irasVedett = irasVedett;
		}

		private bool Szerkesztheto(int sor)
		{
			return !irasVedett && sor < mezok.Length && mezok[sor].Engedelyezett;
		}

		protected override void Edit(CurrencyManager source, int rowNum, Rectangle bounds, bool readOnly, string instantText, bool cellIsVisible)
		{
			base.Edit(source, rowNum, bounds, readOnly || !Szerkesztheto(rowNum), instantText, cellIsVisible);
		}

		protected override bool Commit(CurrencyManager dataSource, int rowNum)
		{
			// Mono's grid also commits the cell it scrolls to before that cell is edited; the
			// hidden edit box then holds the text of the cell it was last shown in.
			if (!TextBox.Visible) return true;
			if (!Szerkesztheto(rowNum) || !Megfelel(mezok[rowNum], TextBox.Text))
			{
				Abort(rowNum);
				return true;
			}
			return base.Commit(dataSource, rowNum);
		}

		/// <summary>Whether the text is a value the cell takes (Tipus 0 whole, 1 not negative).</summary>
		private static bool Megfelel(MezoInfo mezo, string szoveg)
		{
			if (mezo.Tipus > 1 || szoveg.Trim() == string.Empty) return true;
			double ertek;
			if (!double.TryParse(szoveg, out ertek)) return false;
			if (mezo.Tipus == 1 && ertek < 0) return false;
			if (mezo.MinErtek > 0 && ertek < mezo.MinErtek) return false;
			return mezo.MaxErtek <= 0 || ertek <= mezo.MaxErtek;
		}
	}
}
