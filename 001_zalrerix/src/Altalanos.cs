/*
 * Each converter first turns null and DBNull into its empty value through Ures, then tries the
 * System.Convert conversion and catches any exception into that same empty value, so a bad value
 * reads like a missing one.
 */
using System;

namespace zalrerix
{
	/// <summary>
	/// Tolerant conversions of database values: NULL, DBNull and values that do not convert give
	/// 0, "" or false.
	/// </summary>
	public class Altalanos
	{
		private static bool Ures(object ertek)
		{
			return ertek == null || ertek == DBNull.Value;
		}

		public static int Konv_int(object ertek)
		{
			if (Ures(ertek)) return 0;
			try
			{
				return Convert.ToInt32(ertek);
			}
			catch (Exception)
			{
				return 0;
			}
		}

		/// <summary>
		/// A value that does not convert gives "0", not an empty string.
		/// </summary>
		public static string Konv_int_ToString(object ertek)
		{
			return Konv_int(ertek).ToString();
		}

		public static double Konv_double(object ertek)
		{
			if (Ures(ertek)) return 0;
			try
			{
				return Convert.ToDouble(ertek);
			}
			catch (Exception)
			{
				return 0;
			}
		}

		public static string Konv_string(object ertek)
		{
			return Ures(ertek) ? string.Empty : ertek.ToString();
		}

		public static bool Konv_bool(object ertek)
		{
			if (Ures(ertek)) return false;
			// A string is true when it converts to a non-zero integer or equals "true" in any
			// case: "1" and "TRUE" give true, while "yes" and "1.5" give false because Konv_int
			// turns them into 0.
			if (ertek is string) return Konv_int(ertek) != 0 || string.Compare((string)ertek, "true", true) == 0;
			try
			{
				return Convert.ToBoolean(ertek);
			}
			catch (Exception)
			{
				return false;
			}
		}
	}
}
