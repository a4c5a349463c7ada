using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace zalrerix.Komponensek
{
	/// <summary>
	/// The data grid of the table forms: it shows a DataView and gives the forms its scrollbars
	/// (F = függőleges, vertical; V = vízszintes, horizontal) to keep the header panels in line.
	/// </summary>
	public class Dgrd_FixTabla : DataGrid
	{
		private bool vanToolTip = true;
		private bool valtozasban = false;
		private bool beallitasban = false;
		private object kovetkezo = null;
		/// <summary>When the grid itself was last clicked.</summary>
		private System.DateTime kattintas;

		public Dgrd_FixTabla()
		{
			TableStyles.CollectionChanged += new CollectionChangeEventHandler(StilusHozzaadas);
			VertScrollBar.ValueChanged += new System.EventHandler(GorditoSavValtozas);
			HorizScrollBar.ValueChanged += new System.EventHandler(GorditoSavValtozas);
		}

		/// <summary>
		/// A table style added after the data: Mono's grid keeps its rows at the height they had,
		/// so the data are bound anew at the style's row height. In Mono's grid a cell's edit box
		/// takes the second click of a double-click on the cell, or both: a double click on the
		/// box, or a click there just after the grid's own, is the grid's double-click.
		/// </summary>
		private void StilusHozzaadas(object sender, CollectionChangeEventArgs e)
		{
			DataGridTableStyle stilus = e.Element as DataGridTableStyle;
			if (e.Action != CollectionChangeAction.Add || stilus == null) return;
			foreach (DataGridColumnStyle oszlop in stilus.GridColumnStyles)
			{
				if (oszlop is DataGridTextBoxColumn)
					((DataGridTextBoxColumn)oszlop).TextBox.MouseDown += delegate (object s, MouseEventArgs m)
					{
						if (m.Clicks == 2 || (System.DateTime.Now - kattintas).TotalMilliseconds <= SystemInformation.DoubleClickTime) OnDoubleClick(System.EventArgs.Empty);
					};
			}
			if (DataSource == null) return;
			object adatok = DataSource;
			bool irasVedett = ReadOnly;
			// Unbound, an editable grid keeps a row for new input, and its height with it.
			ReadOnly = true;
			DataSource = null;
			ReadOnly = irasVedett;
			DataSource = adatok;
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			kattintas = System.DateTime.Now;
			base.OnMouseDown(e);
		}

		/// <summary>Mono's grid raises Scroll for its scrollbars alone; a scroll by the keys is reported too.</summary>
		private void GorditoSavValtozas(object sender, System.EventArgs e)
		{
			OnScroll(System.EventArgs.Empty);
		}

		/// <summary>False hides the grid's own tooltips; the header labels have theirs.</summary>
		public bool VanToolTip
		{
			get { return vanToolTip; }
			set { vanToolTip = value; }
		}

		/// <summary>
		/// A cell set while the grid reports a change of the current cell (a form moving the
		/// cursor off a disabled cell) is set once that report is over, since Mono's grid ignores
		/// a current cell set inside it.
		/// </summary>
		public new DataGridCell CurrentCell
		{
			get { return base.CurrentCell; }
			set
			{
				if (valtozasban)
				{
					kovetkezo = value;
					return;
				}
				beallitasban = true;
				try
				{
					base.CurrentCell = value;
					while (kovetkezo != null)
					{
						DataGridCell cella = (DataGridCell)kovetkezo;
						kovetkezo = null;
						base.CurrentCell = cella;
					}
				}
				finally
				{
					beallitasban = false;
				}
			}
		}

		protected override void OnCurrentCellChanged(System.EventArgs e)
		{
			valtozasban = true;
			try
			{
				base.OnCurrentCellChanged(e);
			}
			finally
			{
				valtozasban = false;
			}
			if (kovetkezo != null && !beallitasban)
			{
				DataGridCell cella = (DataGridCell)kovetkezo;
				kovetkezo = null;
				BeginInvoke(new MethodInvoker(delegate { CurrentCell = cella; }));
			}
		}

		public ScrollBar FGorditoSav
		{
			get { return VertScrollBar; }
		}

		public ScrollBar VGorditoSav
		{
			get { return HorizScrollBar; }
		}

		public int FGorditosavSzelesseg
		{
			get { return VertScrollBar.Visible ? VertScrollBar.Width : 0; }
		}

		public int VGorditosavMagassag
		{
			get { return HorizScrollBar.Visible ? HorizScrollBar.Height : 0; }
		}

		public void AdatForras(DataView adatok)
		{
			DataSource = adatok;
		}

		/// <summary>Scrolls so that the grid column stands first.</summary>
		public void OszlopScroll(int oszlop)
		{
			if (!HorizScrollBar.Visible || TableStyles.Count == 0) return;
			int x = 0;
			for (int i = 0; i < oszlop && i < TableStyles[0].GridColumnStyles.Count; i++)
				x += TableStyles[0].GridColumnStyles[i].Width;
			GridHScrolled(this, new ScrollEventArgs(ScrollEventType.ThumbPosition, System.Math.Min(x, HorizScrollBar.Maximum)));
		}

		/// <summary>Scrolls so that the row stands first.</summary>
		public void SorScroll(int sor)
		{
			if (!VertScrollBar.Visible) return;
			GridVScrolled(this, new ScrollEventArgs(ScrollEventType.ThumbPosition, sor));
		}

		/// <summary>The row of the current cell; null when the grid is empty.</summary>
		public DataRow AktSor
		{
			get
			{
				CurrencyManager cm = DataSource == null ? null : (CurrencyManager)BindingContext[DataSource, DataMember];
				if (cm == null || cm.Count == 0 || CurrentRowIndex < 0) return null;
				return ((DataRowView)cm.Current).Row;
			}
		}

		public void KijelolesMegszuntetes()
		{
			CurrencyManager cm = DataSource == null ? null : (CurrencyManager)BindingContext[DataSource, DataMember];
			if (cm == null) return;
			for (int i = 0; i < cm.Count; i++) UnSelect(i);
		}
	}
}
