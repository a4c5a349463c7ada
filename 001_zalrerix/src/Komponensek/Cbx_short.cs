namespace zalrerix.Komponensek
{
	/// <summary>
	/// A drop-down list of short codes (yes/no answers and the like); -1 when none is chosen.
	/// </summary>
	public class Cbx_short : IntComboBox
	{
		public new short Ertek
		{
			get { return (short)base.Ertek; }
			set { base.Ertek = value; }
		}
	}
}
