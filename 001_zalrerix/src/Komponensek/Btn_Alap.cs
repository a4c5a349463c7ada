namespace zalrerix.Komponensek
{
	/// <summary>
	/// The program's button.
	/// </summary>
	public class Btn_Alap : System.Windows.Forms.Button
	{
	}
}
