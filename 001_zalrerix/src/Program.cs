using System;
using System.Windows.Forms;

namespace zalrerix
{
	public class Program
	{
		/// <summary>
		/// The client starts in the folder that holds zalrerix.wtb.
		/// </summary>
		[STAThread]
		static void Main()
		{
			Application.EnableVisualStyles();
			PrgParameterek.Betoltes();
			Application.Run(new frm_Fomenu());
		}
	}
}
