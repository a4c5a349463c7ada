/*
 * Imports student data from a user-chosen .mdb file into the program's database. Importalas asks
 * for confirmation, picks the file and runs ImportalasMuveletek on a worker thread while a modal
 * progress dialog shows FolyParam; the worker raises MuveletVege to close the dialog. The worker
 * first compares the structure of the Hallgatok and HallgatoVegzettsegek tables in both databases.
 * It then runs rule-driven checks read from Hallg_Ellenorzes against the file, and only when none
 * fails does it replace both tables row by row through TablaFeltoltes. Results reach the UI thread
 * through hibaUzenet and sikertelen, which are read after the dialog closes.
 */
using System;
using System.Data;
using System.Windows.Forms;
using zalrerix.Komponensek;

namespace zalrerix.HallgatoiAdatok
{
	public class Hallgatoi
	{
		#region Konstansok

		public const int MagyarorszagKodja = 348;
		public const int MagyarNyelvKodja = 18;

		#endregion

		#region Változók

		private int _int_id = 0;

		/// <summary>
		/// Importalas binds both events to the progress dialog's closing handler, so raising either
		/// one ends its ShowDialog.
		/// </summary>
		public event EventHandler MuveletVege = null;
		public event EventHandler MuveletMegszakadt = null;

		/// <summary>
		/// Progress state shared with the progress dialog: the worker thread writes the table name,
		/// description and row counter while the dialog displays them.
		/// </summary>
		private Tablak.TblFolyamatParameterek folyParam = new zalrerix.Tablak.TblFolyamatParameterek("","","-");

		/// <summary>
		/// Validation error list written by the worker thread and read by Importalas after the
		/// dialog closes; it stays empty when no check failed.
		/// </summary>
		private string hibaUzenet = string.Empty;
		/// <summary>Set when the import stopped on an error, which was shown; it is then not reported as finished.</summary>
		private bool sikertelen = false;
		private Tablak.FajlAdatok fajlInfo =	null;

		#endregion

		public Hallgatoi(int int_id)
		{
			this._int_id = int_id;
		}

		/// <summary>
		/// Returns one more than the largest HallgID in the named table, or 1 when the table is
		/// empty, because the Access-style IIF/ISNULL turns a null MAX into 0. On any error the
		/// message is shown and -1 is returned, so callers must treat -1 as failure.
		/// </summary>
		public static int UjHallgID(string tabla)
		{
			int ujID = -1;

			DB adatbazismuvelet = new DB();
			try
			{
				string sqlString = "SELECT IIF(ISNULL(MAX(HallgID)),0,MAX(HallgID))+1 FROM " + tabla;
				ujID = (int) adatbazismuvelet.SkalarErtekStrSQL(sqlString);
			}
			catch (Exception e)
			{
				Uzen.Hiba(e.Message);
			}

			return ujID;
		}

		#region FeltInv

		/// <summary>
		/// Rewrites a condition from position start onward by finding the earliest of the listed
		/// operators, swapping it for the partner in the third column, and recursing until none is
		/// left. Traced: "A=1 AND B&lt;&gt;2" becomes "A&lt;&gt;1 AND B&lt;&gt;2" (next start 3),
		/// then "A&lt;&gt;1 OR B&lt;&gt;2" (start 6), then "A&lt;&gt;1 OR B=2". The result builds
		/// the opposite check for KotelezoFelt.
		/// </summary>
		private string FeltInv(string felt, int start)
		{
			int mini=-1, minj=-1;
			// The middle column holds each operator's found position as text. On a tie the earlier
			// row wins, since only a strictly smaller position replaces the minimum, so "<>" is
			// taken before "<" or ">" at the same spot.
			string[,] operatorok = new string[6,3] { 
										{"<>","-1","="},
										{" AND ","-1"," OR "},
										{" OR ","-1"," AND "},
										{"=","-1","<>"},
										{"<","-1",">"},
										{">","-1","<"} };


			for(int i=0;i<operatorok.GetLength(0);i++)
			{
				operatorok[i,1] = felt.IndexOf(operatorok[i,0],start).ToString(); 
			}

			mini = -1;
			minj = -1;
			for(int j=0;j<operatorok.GetLength(0);j++)
			{
				if((Altalanos.Konv_int(operatorok[j,1])<mini || mini==-1))
				{
					if(Altalanos.Konv_int(operatorok[j,1])!=-1)
					{
						mini = Altalanos.Konv_int(operatorok[j,1]);
						minj = j;
					}
				}
			}

			if(mini!=-1)
			{
				// Only the span from start to the end of the chosen operator passes through
				// Replace, and that operator first occurs at the span's end, so exactly one
				// occurrence changes.
				felt = felt.Substring(0,start) + 							// mondat első fele
					felt.Substring(start,Altalanos.Konv_int(operatorok[minj,1])+operatorok[minj,0].Length-start).Replace(operatorok[minj,0],operatorok[minj,2])	// bele lévő operátor cserélődik
					+ felt.Substring(Altalanos.Konv_int(operatorok[minj,1])+operatorok[minj,0].Length,felt.Length-Altalanos.Konv_int(operatorok[minj,1])-operatorok[minj,0].Length);	// a mondat maradéka
				// Restarting two characters on skips a swapped "=" or "<>", or lands inside a
				// swapped " OR " or " AND " where no operator can match again.
				felt = FeltInv(felt,Altalanos.Konv_int(operatorok[minj,1])+2);

			}

			return felt;
		}

		#endregion

		#region Importálás

		/// <summary>
		/// Returns true when the table differs between the program database and the file, meaning a
		/// different column count or any position whose column name or data type differs. Only the
		/// schemas are read. Column order matters, and comparison stops at the first mismatch.
		/// </summary>
		private bool SzerkezetEll(string tablaNev,DB db, DBHallg dbHallg)
		{
			DataTable eredetiTabla;
			DataTable fajlbolTabla;
			bool elter = false;

			eredetiTabla = db.ListaStrSqlSchema("SELECT * FROM " + tablaNev);
			fajlbolTabla = dbHallg.ListaStrSqlSchema("SELECT * FROM " + tablaNev);

			if(eredetiTabla.Columns.Count==fajlbolTabla.Columns.Count)
			{
				for(int i = 0; i < eredetiTabla.Columns.Count && !elter; i ++ )
				{
					if (eredetiTabla.Columns[i].ColumnName != fajlbolTabla.Columns[i].ColumnName ||
						eredetiTabla.Columns[i].DataType!=fajlbolTabla.Columns[i].DataType)
					{
						elter = true;
					}
				}
			}
			else
			{
				elter = true;
			}

			return elter;
		}
		#region TablaFeltoltese

		/// <summary>
		/// Copies every row of the file's table into the program database by calling the stored
		/// query ne_&lt;table&gt;_Import once per row. Each column becomes a parameter named "p"
		/// plus the column name. String columns are passed as text and every other column is
		/// converted to int.
		/// </summary>
		private void TablaFeltoltes(string tablaNev,DB db,DBHallg dbHallg)
		{

			string sqlString;
			DataTable egyednekMegfelelotabla;
			int aktSorszam = 0;
			ParameterLista parameterek = new ParameterLista();

			FolyParam.TablaNev = tablaNev;

			try
			{
				// One connection stays open for the delete and all inserts, and the finally block
				// closes it even after an error.
				db.OpenConn();
				// Target rows are deleted before copying, so a failure partway leaves the table
				// only partly filled; the exception is reported and swallowed, the caller
				// continues with the next table, and the import is not reported as finished.
				sqlString = "DELETE FROM " + tablaNev;
				db.FuttatStrSql(sqlString,true);

				egyednekMegfelelotabla = dbHallg.ListaStrSql("SELECT * FROM " + tablaNev);

				foreach(DataRow sor in egyednekMegfelelotabla.Rows)
				{
					parameterek.Clear();
					aktSorszam ++;
					foreach(DataColumn oszlop in egyednekMegfelelotabla.Columns)
					{
						if(oszlop.DataType == System.Type.GetType("System.String"))
						{
							parameterek.Add("p" + oszlop.ColumnName,Altalanos.Konv_string(sor[oszlop.ColumnName]));
						}
						else
						{
							parameterek.Add("p" + oszlop.ColumnName,Altalanos.Konv_int(sor[oszlop.ColumnName]));
						}
					}
					// Progress text such as "3/120" for the third of 120 rows, read by the
					// progress dialog.
					FolyParam.LapSorszam = aktSorszam.ToString() + "/" + egyednekMegfelelotabla.Rows.Count.ToString();
					db.Futtat("ne_" + tablaNev + "_Import",parameterek,true);
				}
					


			}
			catch(Exception e)
			{
				Uzen.Hiba(e.Message);
				sikertelen = true;
			}
			finally
			{
				db.CloseConn();
			}



		
		}
		#endregion


		#region FolyamatLeiras

		public zalrerix.Tablak.TblFolyamatParameterek FolyParam
		{
			get
			{
				return folyParam;
			}
		}

		#endregion

		#region Publikus függvények

		public void Importalas()
		{
			// Nothing happens unless the user confirms. An empty FajlNev after the file dialog
			// means no file was chosen, and the method ends.
			if (MessageBox.Show("Biztosan elindítja a hallgatói adatok importálását ?","Importálás",MessageBoxButtons.YesNo,MessageBoxIcon.Question)==DialogResult.Yes)
			{
				fajlInfo = Tablak.FajlUtil.FajlValaszto_OPEN(Tablak.FajlUtil.KiterjesztesMdb, false);

				bool allapot = false;
				if(fajlInfo.FajlNev!=string.Empty)
				{
					System.Threading.Thread ujSzal = new System.Threading.Thread(new System.Threading.ThreadStart(ImportalasMuveletek));

					Tablak.frm_TblFolyamatok folyamatok = new zalrerix.Tablak.frm_TblFolyamatok(FolyParam,true);
					MuveletVege += new EventHandler(folyamatok.frm_TblFolyamatok_folyVege);
					MuveletMegszakadt += new EventHandler(folyamatok.frm_TblFolyamatok_folyVege);

					ujSzal.Start();
					// ShowDialog blocks the UI thread until the worker raises MuveletVege or the
					// user closes the dialog.
					folyamatok.ShowDialog();

					// A still-running worker means the dialog closed before the import finished.
					// The thread is aborted and allapot is set so no success message follows. The
					// user may then empty both student tables, which may have been only partly
					// rewritten.
					if (ujSzal.IsAlive)
					{
						ujSzal.Abort();
						allapot = true;
						if (MessageBox.Show("A hallgatói adatokat tartalmazó táblák inkonzisztenssé válhattak.\nKívánja törölni az egyedi hallgatói táblák tartalmát ?","Törlés",MessageBoxButtons.YesNo,MessageBoxIcon.Question)==DialogResult.Yes)
						{
							zalrerix.Tablak.tbl_Hallgatoi.TeljesTorles();
							Tablak.tbl_HallgatoiVegzettseg.TeljesTorles();
						}
					}

					// hibaUzenet is filled only when a check failed, and in that case no table was
					// changed; the list is shown in its own form.
					if (this.hibaUzenet!=string.Empty)
					{
						HallgatoiAdatok.frm_Hallgatoi_Ellenorzes hiba = new frm_Hallgatoi_Ellenorzes(hibaUzenet);
						hiba.ShowDialog();
					}
					else
					{
						if (!allapot && !sikertelen)
						{
							Uzen.Info("Az importálás sikeresen befejeződött.");
						}
					}
				}
			}
		}

		/// <summary>
		/// Runs on the worker thread. Four check passes over the rule rows of Hallg_Ellenorzes
		/// query the file and append one line per offending HallgID to hibaLap, and hiba records
		/// any failure.
		/// </summary>
		private void ImportalasMuveletek()
		{
			DataTable ellenorzes,ellSelect;
			string sqlString = String.Empty;
			string hibaLap = String.Empty;
			bool hiba = false;

			try
			{
				DB adatbazismuvelet = new DB();
				DBHallg hallgatoi = new DBHallg(fajlInfo.EleresiUt + "\\" + fajlInfo.FajlNev);

				// Because of the else-if, only the first mismatching table is reported, and any
				// mismatch skips every content check.
				if(SzerkezetEll("Hallgatok",adatbazismuvelet,hallgatoi))
				{
					hiba = true;
					hibaLap += "A befogadó és a befogadni kívánt tábla szerkezete nem egyezik (Hallgatok)!";
				}
				else if(SzerkezetEll("HallgatoVegzettsegek",adatbazismuvelet,hallgatoi))
				{
					hiba = true;
					hibaLap += "A befogadó és a befogadni kívánt tábla szerkezete nem egyezik (HallgatoVegzettsegek)!";
				}

				if(!hiba)
				{
					ellenorzes = adatbazismuvelet.ListaStrSql("SELECT * FROM Hallg_Ellenorzes");

					foreach(DataRow sor in ellenorzes.Rows)
					{
						FolyParam.TablaNev = sor["Tabla1"].ToString();
						FolyParam.FolyamatLeiras = "Hallgatói adatok ellenőrzése (" + sor["MezoNev1"].ToString() + ")";
					
						// First pass: for every rule, MezoNev1 must not be NULL in Tabla1.
						sqlString = "SELECT HallgID FROM " + sor["Tabla1"] + " WHERE " + sor["Tabla1"] + "." + sor["MezoNev1"] + " IS NULL";
						ellSelect = hallgatoi.ListaStrSql(sqlString);


						if(ellSelect.Rows.Count>0)
						{
							hiba = true;
							// Appending stops once hibaLap reaches 20000 characters, though the
							// last line may push it slightly past. The third and fourth passes are
							// skipped entirely once the cap is hit.
							for(int j = 0; j < ellSelect.Rows.Count && hibaLap.Length<20000; j ++ )
							{
								hibaLap += "A " + sor["Tabla1"] + " tábla " + sor["MezoNev1"] + " mezője nem tartalmazhat NULL értéket " + "(HallgID: " + ellSelect.Rows[j]["HallgID"] + ")." + System.Environment.NewLine;
							}
						}
					}

					ellenorzes = adatbazismuvelet.ListaStrSql("SELECT * FROM Hallg_Ellenorzes WHERE Tabla2<>'-'");

					foreach(DataRow sor in ellenorzes.Rows)
					{
						FolyParam.TablaNev = sor["Tabla1"].ToString();
						FolyParam.FolyamatLeiras = "Hallgatói adatok ellenőrzése (" + sor["MezoNev1"].ToString() + ")";
					
						// Second pass, only for rules with a Tabla2: a MezoNev1 value with no
						// matching MezoNev2 in Tabla2 is an error. The empty marker is exempt; it
						// is 0 for field names containing Tagozat and -1 for all others.
						sqlString = "SELECT HallgID FROM " + sor["Tabla1"] + " LEFT OUTER JOIN " + sor["Tabla2"] + " ON ";
						sqlString = sqlString + sor["Tabla1"] + "." + sor["MezoNev1"] + "=" + sor["Tabla2"] + "." + sor["MezoNev2"];
						sqlString = sqlString + " WHERE " + sor["Tabla2"] + "." + sor["MezoNev2"] + " IS NULL AND " + sor["Tabla1"] + ".";
						sqlString = sqlString + sor["MezoNev1"] + (sor["MezoNev1"].ToString().IndexOf("Tagozat")>-1 ? "<>0" : "<>-1");
						ellSelect = hallgatoi.ListaStrSql(sqlString);


						if(ellSelect.Rows.Count>0)
						{
							hiba = true;
							for(int j = 0; j < ellSelect.Rows.Count && hibaLap.Length<20000; j ++ )
							{
								hibaLap += "A " + sor["Tabla1"] + " tábla " + sor["MezoNev1"] + " mezőjében található érték megfelelője nem található" + "a(z) " + sor["Tabla2"] + " táblában (HallgID: " + ellSelect.Rows[j]["HallgID"] + ")." + System.Environment.NewLine;
							}
						}
					}

					if(hibaLap.Length<20000)
					{
						ellenorzes = adatbazismuvelet.ListaStrSql("SELECT * FROM Hallg_Ellenorzes WHERE WhereFelt IS NOT NULL AND WhereFelt<>''");

						foreach(DataRow sor in ellenorzes.Rows)
						{
							FolyParam.TablaNev = sor["Tabla1"].ToString();
							FolyParam.FolyamatLeiras = "Hallgatói adatok ellenőrzése (" + sor["MezoNev1"].ToString() + ")";
					
							// Third pass: rows matching the rule's WhereFelt hold a forbidden
							// value. When Tabla2 is given it is inner-joined, so WhereFelt can
							// test its columns.
							sqlString = "SELECT HallgID FROM " + sor["Tabla1"];

							if(sor["Tabla2"].ToString()!="-")
							{
								sqlString = sqlString + " INNER JOIN " + sor["Tabla2"] + " ON " + sor["Tabla1"] + "." + sor["MezoNev1"] + "=" + sor["Tabla2"] + "." + sor["MezoNev2"];
							}

							sqlString = sqlString + " WHERE " + sor["WhereFelt"];
						

							ellSelect = hallgatoi.ListaStrSql(sqlString);

							if(ellSelect.Rows.Count>0)
							{
								hiba = true;
								for(int j = 0; j < ellSelect.Rows.Count && hibaLap.Length<20000; j ++ )
								{
									hibaLap += "A " + sor["Tabla1"] + " tábla " + sor["MezoNev1"] + " mezője tiltott értéket tartalmaz ";
									if(sor["Tabla2"].ToString()!="-")
									{
										hibaLap += "a(z) " + sor["Tabla2"] + " táblából ";
									}
									hibaLap = hibaLap + "(HallgID: " + ellSelect.Rows[j]["HallgID"] + ")." + System.Environment.NewLine;
								}
							}
						}
					}

					if(hibaLap.Length<20000)
					{
						ellenorzes = adatbazismuvelet.ListaStrSql("SELECT * FROM Hallg_Ellenorzes");

						foreach(DataRow sor in ellenorzes.Rows)
						{
							FolyParam.TablaNev = sor["Tabla1"].ToString();
							FolyParam.FolyamatLeiras = "Hallgatói adatok ellenőrzése (" + sor["MezoNev1"].ToString() + ")";
					
							sqlString = "SELECT HallgID FROM " + sor["Tabla1"];

							// Fourth pass: where KotelezoFelt holds, MezoNev1 must be neither NULL
							// nor the empty marker. For fields containing Honositott, Szakok is
							// joined on the column named by the field's first five characters plus
							// _VegzKod, so the condition can use Szakok columns.
							if(sor["MezoNev1"].ToString().IndexOf("Honositott")!=-1)
							{
								sqlString = sqlString + " LEFT OUTER JOIN Szakok ON " + sor["Tabla1"] + ".";
								sqlString = sqlString + sor["MezoNev1"].ToString().Substring(0,5) + "_VegzKod=Szakok.Sorszam";
							}
							sqlString = sqlString + " WHERE " + sor["KotelezoFelt"] + " AND (" + sor["MezoNev1"] + " IS NULL OR ";
							sqlString = sqlString + sor["MezoNev1"] + (sor["MezoNev1"].ToString().IndexOf("Tagozat")>-1 ? "=0)" : "=-1)");
						

							ellSelect = hallgatoi.ListaStrSql(sqlString);

							if(ellSelect.Rows.Count>0)
							{
								hiba = true;
								for(int j = 0; j < ellSelect.Rows.Count && hibaLap.Length<20000; j ++ )
								{
									hibaLap += "A " + sor["Tabla1"] + " tábla " + sor["MezoNev1"] + " mezője kötelezően kitöltendő ! ";
									hibaLap = hibaLap + "(HallgID: " + ellSelect.Rows[j]["HallgID"] + ")." + System.Environment.NewLine;
								}
							}

							// When KotelezoFeltInv is set, the reverse is also checked: where the
							// FeltInv-rewritten condition holds, the field must stay empty.
							if(Altalanos.Konv_bool(sor["KotelezoFeltInv"]))
							{
								sqlString = "SELECT HallgID FROM " + sor["Tabla1"];

								if(sor["MezoNev1"].ToString().IndexOf("Honositott")!=-1)
								{
									sqlString = sqlString + " LEFT OUTER JOIN Szakok ON " + sor["Tabla1"] + ".";
									sqlString = sqlString + sor["MezoNev1"].ToString().Substring(0,5) + "_VegzKod=Szakok.Sorszam";
								}
								sqlString = sqlString + " WHERE " + FeltInv(sor["KotelezoFelt"].ToString(),0) + " AND (" + sor["MezoNev1"] + " IS NOT NULL AND ";
								sqlString = sqlString + sor["MezoNev1"] + (sor["MezoNev1"].ToString().IndexOf("Tagozat")>-1 ? "<>0)" : "<>-1)");
						

								ellSelect = hallgatoi.ListaStrSql(sqlString);

								if(ellSelect.Rows.Count>0)
								{
									hiba = true;
									for(int j = 0; j < ellSelect.Rows.Count && hibaLap.Length<20000; j ++ )
									{
										hibaLap += "A " + sor["Tabla1"] + " tábla " + sor["MezoNev1"] + " mezőjét nem szabad kitölteni ! ";
										hibaLap = hibaLap + "(HallgID: " + ellSelect.Rows[j]["HallgID"] + ")." + System.Environment.NewLine;
									}
								}
							}
						}
					}
				}


				// Any failed check stops the copy entirely, and the error list goes to hibaUzenet
				// for the UI thread.
				if(hiba)
				{
					hibaUzenet = hibaLap;
					MuveletVege(null,null);
				}
				else
				{

					// Hallgatok is copied before HallgatoVegzettsegek. An error in the first table
					// is swallowed inside TablaFeltoltes, so the second table is still copied.
					FolyParam.FolyamatLeiras = "Hallgatói adatok importálása";
					TablaFeltoltes("Hallgatok",adatbazismuvelet,hallgatoi);					
					TablaFeltoltes("HallgatoVegzettsegek",adatbazismuvelet,hallgatoi);					
				}

			}
			catch(Exception hiba2)
			{
				// Errors outside TablaFeltoltes, such as a failed file open or check query, are
				// shown and mark the import as unsuccessful.
				Uzen.Hiba(hiba2.Message);
				sikertelen = true;
			}

			// Raised on every path, including after an exception, so the progress dialog closes
			// and Importalas can continue.
			MuveletVege(null,null);
		}

		#endregion

		#endregion
	}
}
