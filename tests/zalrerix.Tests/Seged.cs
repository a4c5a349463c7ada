using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace zalrerix.Tests
{
	/// <summary>
	/// A fresh zalrerix.wtb made by the README's command in a folder of its own, which becomes the
	/// working directory, as when the client starts there.
	/// </summary>
	public class Adatbazis : IDisposable
	{
		public static readonly string Gyoker = GyokerKereses();
		public readonly string Mappa;
		private readonly string regiMappa = Directory.GetCurrentDirectory();

		public Adatbazis()
		{
			Mappa = Path.Combine(Path.GetTempPath(), "zalrerix_teszt_" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(Mappa);
			Sqlite3("zalrerix.wtb", "001_zalrerix/db/zalrerix.sql");
			Directory.SetCurrentDirectory(Mappa);
		}

		/// <summary>Runs a script of the project into a database file of this folder.</summary>
		public void Sqlite3(string fajl, string szkript)
		{
			Futtat("sqlite3", Path.Combine(Mappa, fajl), File.ReadAllText(Path.Combine(Gyoker, szkript)));
		}

		/// <summary>Runs SQL of the test itself on a database file of this folder.</summary>
		public void Sql(string sql, string fajl = "zalrerix.wtb")
		{
			Futtat("sqlite3", Path.Combine(Mappa, fajl), sql);
		}

		/// <summary>The result's lines joined by |.</summary>
		public string Lekerdez(string sql, string fajl = "zalrerix.wtb")
		{
			return Futtat("sqlite3", Path.Combine(Mappa, fajl), sql).Trim().Replace("\n", "|");
		}

		private static string Futtat(string program, string argumentum, string bemenet)
		{
			ProcessStartInfo psi = new ProcessStartInfo(program, "\"" + argumentum + "\"");
			psi.WorkingDirectory = Gyoker;
			psi.UseShellExecute = false;
			psi.RedirectStandardInput = true;
			psi.RedirectStandardOutput = true;
			psi.RedirectStandardError = true;
			using (Process p = Process.Start(psi))
			{
				p.StandardInput.Write(bemenet);
				p.StandardInput.Close();
				string ki = p.StandardOutput.ReadToEnd();
				string hiba = p.StandardError.ReadToEnd();
				p.WaitForExit();
				Assert.True(p.ExitCode == 0 && hiba == "", hiba);
				return ki;
			}
		}

		private static string GyokerKereses()
		{
			string mappa = Path.GetDirectoryName(typeof(Adatbazis).Assembly.Location);
			while (!File.Exists(Path.Combine(mappa, "zalrerix.sln"))) mappa = Path.GetDirectoryName(mappa);
			return mappa;
		}

		public void Dispose()
		{
			Directory.SetCurrentDirectory(regiMappa);
			try { Directory.Delete(Mappa, true); } catch (IOException) { }
		}
	}

	/// <summary>
	/// The PDFs that the CUPS PDF queue (nyomtato.sh) writes into ~/PDF.
	/// </summary>
	public class Nyomtato
	{
		private static readonly string Mappa = Path.Combine(Environment.GetEnvironmentVariable("HOME"), "PDF");
		private readonly List<string> elotte = new List<string>(Fajlok());

		private static string[] Fajlok()
		{
			return Directory.Exists(Mappa) ? Directory.GetFiles(Mappa, "*.pdf") : new string[0];
		}

		/// <summary>The text of the next PDFs that land (darab of them), joined.</summary>
		public string Pdf(int darab = 1)
		{
			for (int i = 0; i < 1200; i++)
			{
				List<string> ujak = new List<string>(Fajlok());
				ujak.RemoveAll(f => elotte.Contains(f));
				if (ujak.Count >= darab)
				{
					System.Threading.Thread.Sleep(500);
					string szoveg = "";
					foreach (string f in ujak)
					{
						ProcessStartInfo psi = new ProcessStartInfo("pdftotext", "-layout \"" + f + "\" -");
						psi.UseShellExecute = false;
						psi.RedirectStandardOutput = true;
						using (Process p = Process.Start(psi)) { szoveg += p.StandardOutput.ReadToEnd(); p.WaitForExit(); }
					}
					elotte.AddRange(ujak);
					return szoveg;
				}
				System.Threading.Thread.Sleep(100);
			}
			throw new TimeoutException("Nem érkezett PDF.");
		}
	}

	/// <summary>
	/// Answers the message boxes that the code under test shows, as a user would, and keeps their
	/// texts.
	/// </summary>
	public class Valaszolo : IDisposable
	{
		public readonly List<string> Uzenetek = new List<string>();
		/// <summary>Fills in and closes another modal window of the program (an entry form, a picker).</summary>
		public Action<Form> Kezelo;
		private readonly List<Form> kezeltek = new List<Form>();
		private readonly Timer idozito = new Timer();
		private readonly DialogResult valasz;

		public Valaszolo(DialogResult valasz)
		{
			this.valasz = valasz;
			idozito.Interval = 50;
			idozito.Tick += delegate { Valaszol(); };
			idozito.Start();
		}

		private void Valaszol()
		{
			foreach (Form f in new List<Form>(FormLista()))
			{
				if (!f.Visible) continue;
				if (f.GetType().Name != "MessageBoxForm" && f.GetType().Name != "MsgBox")
				{
					if (Kezelo != null && f.Modal && !kezeltek.Contains(f))
					{
						kezeltek.Add(f);
						Form urlap = f;
						f.BeginInvoke(new MethodInvoker(delegate
						{
							try { Kezelo(urlap); }
							catch (Exception hiba) { Uzenetek.Add("Kezelő: " + hiba); urlap.Close(); }
						}));
					}
					continue;
				}
				FieldInfo szoveg = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
				string uzenet = szoveg == null ? "" : (string)szoveg.GetValue(f);
				Button gomb = null;
				foreach (Control c in Vezerlok(f))
				{
					if (c is Label) uzenet += c.Text;
					// Mono's message box names its buttons in English and does not set every
					// button's DialogResult; the updater's MsgBox sets them.
					if (c is Button && (gomb == null || c.Text.Replace("&", "") == valasz.ToString()
						|| (f.GetType().Name == "MsgBox" && ((Button)c).DialogResult == valasz))) gomb = (Button)c;
				}
				Uzenetek.Add(f.Text + ": " + uzenet);
				gomb.PerformClick();
			}
		}

		private static IEnumerable<Control> Vezerlok(Control szulo)
		{
			foreach (Control c in szulo.Controls)
			{
				yield return c;
				foreach (Control gyerek in Vezerlok(c)) yield return gyerek;
			}
		}

		private static IEnumerable<Form> FormLista()
		{
			foreach (Form f in Application.OpenForms) yield return f;
		}

		public void Dispose()
		{
			idozito.Dispose();
		}
	}
}
