using System.IO;
using System.Windows.Forms;

namespace zalrerix.Tablak
{
	/// <summary>
	/// A file the user chose: its name and its folder; an empty name when nothing was chosen.
	/// </summary>
	public class FajlAdatok
	{
		public string FajlNev = string.Empty;
		public string EleresiUt = string.Empty;
	}

	/// <summary>
	/// File dialogs.
	/// </summary>
	public class FajlUtil
	{
		/// <summary>The filter of Access database files (the students' data).</summary>
		public const string KiterjesztesMdb = "Access adatbázis (*.mdb)|*.mdb|Minden fájl (*.*)|*.*";

		/// <summary>Asks for a file to open; tobbFajl lets the user choose more than one.</summary>
		public static FajlAdatok FajlValaszto_OPEN(string kiterjesztes, bool tobbFajl)
		{
			FajlAdatok fajl = new FajlAdatok();
			using (OpenFileDialog dialog = new OpenFileDialog())
			{
				dialog.Filter = kiterjesztes;
				dialog.Multiselect = tobbFajl;
				dialog.CheckFileExists = true;
				// Starts in the client's folder, the one that holds zalrerix.wtb.
				dialog.InitialDirectory = Directory.GetCurrentDirectory();
				if (dialog.ShowDialog() == DialogResult.OK)
				{
					fajl.FajlNev = Path.GetFileName(dialog.FileName);
					fajl.EleresiUt = Path.GetDirectoryName(dialog.FileName);
				}
			}
			return fajl;
		}
	}
}
