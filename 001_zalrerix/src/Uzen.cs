using System.Windows.Forms;

namespace zalrerix
{
	/// <summary>
	/// Message boxes of the program.
	/// </summary>
	public class Uzen
	{
		public static void Hiba(string uzenet)
		{
			MessageBox.Show(uzenet, "Hiba", MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		/// <summary>forras: where the error came from, shown in the title.</summary>
		public static void Hiba(string uzenet, string forras)
		{
			MessageBox.Show(uzenet, "Hiba (" + forras + ")", MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		public static void Info(string uzenet)
		{
			MessageBox.Show(uzenet, "Információ", MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		public static void Figyelmeztet(string uzenet)
		{
			MessageBox.Show(uzenet, "Figyelmeztetés", MessageBoxButtons.OK, MessageBoxIcon.Warning);
		}
	}
}
