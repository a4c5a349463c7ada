// Stand-in for the Microsoft Jet (Access) engine: rewrites the Jet SQL that this code sends into
// SQL that SQLite runs. Only what Jet has and SQLite lacks, for this code's SQL.
using System.Text;
using System.Text.RegularExpressions;

namespace Jet
{
    public static class JetSql
    {
        /// <summary>
        /// ISNULL(x) becomes a function call, DELETE * FROM loses its star, + beside a string
        /// literal joins text (||), a number glued to AND/OR is split, and Jet's multi-table
        /// UPDATE becomes UPDATE ... FROM. String literals are left untouched.
        /// </summary>
        public static string Fordit(string sql)
        {
            sql = Regex.Replace(sql, @"^\s*DELETE\s+\*\s+FROM\b", "DELETE FROM", RegexOptions.IgnoreCase);
            sql = TobbTablasUpdate(sql);
            StringBuilder ki = new StringBuilder();
            int i = 0;
            while (i < sql.Length)
            {
                if (sql[i] == '\'')
                {
                    int vege = LiteralVege(sql, i);
                    ki.Append(sql, i, vege - i);
                    i = vege;
                    continue;
                }
                int kovetkezo = sql.IndexOf('\'', i);
                if (kovetkezo < 0) kovetkezo = sql.Length;
                ki.Append(Szakasz(sql.Substring(i, kovetkezo - i), ki, kovetkezo < sql.Length));
                i = kovetkezo;
            }
            return ki.ToString();
        }

        /// <summary>
        /// Jet's UPDATE (a INNER JOIN b ON x) INNER JOIN c ON y SET a.o=... WHERE w becomes
        /// UPDATE a SET o=... FROM b, c WHERE (x) AND (y) AND (w). Only inner joins occur.
        /// </summary>
        private static string TobbTablasUpdate(string sql)
        {
            Match m = Regex.Match(sql, @"^\s*UPDATE\s+(.*?\bINNER\s+JOIN\b.*?)\bSET\b(.*?)(\bWHERE\b(.*))?$",
                RegexOptions.IgnoreCase | RegexOptions.Singleline);
            if (!m.Success) return sql;
            string[] reszek = Regex.Split(m.Groups[1].Value, @"\bINNER\s+JOIN\b", RegexOptions.IgnoreCase);
            string cel = reszek[0].Trim().TrimStart('(').Trim();
            StringBuilder tablak = new StringBuilder();
            StringBuilder feltetelek = new StringBuilder();
            for (int i = 1; i < reszek.Length; i++)
            {
                Match on = Regex.Match(reszek[i], @"^\s*(\S+)\s+ON\s+(.*)$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                string feltetel = on.Groups[2].Value.Trim();
                while (feltetel.EndsWith(")") && feltetel.Split('(').Length < feltetel.Split(')').Length)
                    feltetel = feltetel.Substring(0, feltetel.Length - 1).Trim();
                tablak.Append(i > 1 ? ", " : "").Append(on.Groups[1].Value);
                feltetelek.Append(i > 1 ? " AND " : "").Append("(").Append(feltetel).Append(")");
            }
            if (m.Groups[3].Success)
                feltetelek.Append(" AND (").Append(m.Groups[4].Value).Append(")");
            // The target of an assignment stands without its table name in SQLite.
            string beallitas = Regex.Replace(m.Groups[2].Value, @"(^|,)\s*\[?\w+\]?\.\[?(\w+)\]?\s*=", "$1 $2=");
            return "UPDATE " + cel + " SET " + beallitas + " FROM " + tablak + " WHERE " + feltetelek;
        }

        /// <summary>Index just past the literal that starts at kezdet ('' stays inside).</summary>
        private static int LiteralVege(string sql, int kezdet)
        {
            int i = kezdet + 1;
            while (i < sql.Length)
            {
                if (sql[i] == '\'')
                {
                    if (i + 1 < sql.Length && sql[i + 1] == '\'') { i += 2; continue; }
                    return i + 1;
                }
                i++;
            }
            return sql.Length;
        }

        /// <summary>Rewrites one stretch of SQL that holds no string literal.</summary>
        private static string Szakasz(string s, StringBuilder elotte, bool literalKovetkezik)
        {
            s = Regex.Replace(s, @"\bISNULL\s*\(", "jet_isnull(", RegexOptions.IgnoreCase);
            s = Regex.Replace(s, @"\b(\d+)(AND|OR)\b", "$1 $2", RegexOptions.IgnoreCase);
            // A + right after a literal, or right before one, joins text.
            if (elotte.Length > 0 && elotte[elotte.Length - 1] == '\'')
                s = Regex.Replace(s, @"^(\s*)\+", "$1||");
            if (literalKovetkezik)
                s = Regex.Replace(s, @"\+(\s*)$", "||$1");
            return s;
        }
    }
}
