// Stand-in for the Jet engine (Microsoft.Jet.OLEDB.4.0), which cannot be had here: rewrites the Jet SQL the
// program writes into SQLite SQL. Dates become ISO text ("yyyy-MM-dd" at midnight, else "yyyy-MM-dd HH:mm:ss").
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace System.Data.OleDb
{
    internal static class JetSql
    {
        static readonly string[] IsoFormats = { "yyyy-MM-dd", "yyyy-MM-dd HH:mm:ss", "yyyy-MM-dd HH:mm", "yyyy-MM-dd HH:mm:ss.FFFFFFF", "yyyy-MM-ddTHH:mm:ss", "yyyy-MM-ddTHH:mm:ss.FFFFFFF", "HH:mm:ss" };

        public static string Iso(DateTime d)
        {
            return d.ToString(d.TimeOfDay == TimeSpan.Zero ? "yyyy-MM-dd" : "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
        }

        /// <summary>Reads a value the way Jet turns it into a date: ISO text, text in the current culture, or a day number.
        /// Text in the program's short date format (ZalrodexConstants.ShortDateFormat) is read in it first: the program's SQL
        /// formats dates in it and reads them back (CDate(Format(..))).</summary>
        public static bool TryDate(object v, out DateTime d)
        {
            d = DateTime.MinValue;
            if (v is DateTime) { d = (DateTime)v; return true; }
            if (v is long || v is double) { try { d = DateTime.FromOADate(Convert.ToDouble(v)); return true; } catch (ArgumentException) { return false; } }
            string s = v as string;
            if (s == null) return false;
            s = s.Trim();
            return DateTime.TryParseExact(s, IsoFormats, CultureInfo.InvariantCulture, DateTimeStyles.None, out d)
                || DateTime.TryParseExact(s, GaldaRio.ZalrodexConstants.ShortDateFormat, CultureInfo.CurrentCulture, DateTimeStyles.None, out d)
                || DateTime.TryParse(s, CultureInfo.CurrentCulture, DateTimeStyles.AllowWhiteSpaces, out d);
        }

        /// <summary>A quoted text is taken as a date when it has exactly the form DateTime.ToString() gives in the current culture.</summary>
        static bool IsCultureDate(string s, out DateTime d)
        {
            DateTimeFormatInfo f = CultureInfo.CurrentCulture.DateTimeFormat;
            string[] forms = { f.ShortDatePattern + " " + f.LongTimePattern, f.ShortDatePattern, f.ShortDatePattern + " " + f.ShortTimePattern };
            return DateTime.TryParseExact(s.Trim(), forms, CultureInfo.CurrentCulture, DateTimeStyles.AllowWhiteSpaces, out d);
        }

        static List<string> Lex(string sql)
        {
            var t = new List<string>();
            int i = 0, n = sql.Length;
            while (i < n)
            {
                char c = sql[i];
                int j = i + 1;
                if (c == '\'' || c == '"')
                {
                    while (j < n && (sql[j] != c || j + 1 < n && sql[j + 1] == c)) j += sql[j] == c ? 2 : 1;
                    j = Math.Min(j + 1, n);
                }
                else if (c == '#' || c == '[')
                {
                    while (j < n && sql[j] != (c == '[' ? ']' : '#')) j++;
                    j = Math.Min(j + 1, n);
                }
                else if (char.IsWhiteSpace(c)) while (j < n && char.IsWhiteSpace(sql[j])) j++;
                else if (char.IsLetterOrDigit(c) || c == '_' || c == '@') while (j < n && (char.IsLetterOrDigit(sql[j]) || sql[j] == '_' || sql[j] == '@' || sql[j] == '$' || sql[j] == '.' && char.IsDigit(c))) j++;
                else if ((c == '<' || c == '>' || c == '!') && j < n && (sql[j] == '=' || sql[j] == '>')) j++;
                t.Add(sql.Substring(i, j - i));
                i = j;
            }
            return t;
        }

        static string Quote(string s) { return "'" + s.Replace("'", "''") + "'"; }

        static string Word(List<string> t, int i) { return i >= 0 && i < t.Count ? t[i].ToUpperInvariant() : ""; }

        /// <summary>Translates one Jet statement; returns null for Jet-only commands that SQLite has no use for.</summary>
        public static string Translate(string sql)
        {
            List<string> all = Lex(sql);
            var t = new List<string>();
            foreach (string tok in all)
            {
                if (char.IsWhiteSpace(tok[0])) { if (t.Count > 0) t[t.Count - 1] += tok; continue; }
                t.Add(Token(tok));
            }
            // t now holds one significant token per item, each with its trailing white space.
            if (Word(t, 0).Trim() == "ALTER" && Word(t, 1).Trim() == "DATABASE") return null;
            Top(t);
            UpdateJoin(t);
            AliasesInSelectList(t);
            NullsInConcatenation(t);
            return string.Concat(t);
        }

        static string Token(string tok)
        {
            char c = tok[0];
            DateTime d;
            if (c == '"' || c == '\'')
            {
                string body = tok.Length > 1 && tok[tok.Length - 1] == c ? tok.Substring(1, tok.Length - 2) : tok.Substring(1);
                body = body.Replace(new string(c, 2), c.ToString());
                if (IsCultureDate(body, out d)) return Quote(Iso(d));
                // A number written in the current culture ('12,5') is read as Jet reads it.
                string separator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
                if (separator != "." && Regex.IsMatch(body, @"^-?\d+" + Regex.Escape(separator) + @"\d+$")) return Quote(body.Replace(separator, "."));
                return Quote(body);
            }
            if (c == '#')
            {
                string body = tok.Trim('#').Trim();
                // Jet reads #..# month first, and day first when the month cannot be.
                if (DateTime.TryParse(body, CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces, out d)
                    || DateTime.TryParseExact(body, new[] { "d/M/yyyy", "d/M/yyyy H:mm:ss", "d/M/yyyy h:mm:ss tt" }, CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces, out d)
                    || TryDate(body, out d)) return Quote(Iso(d));
                return Quote(body);
            }
            if (c == '[' && tok.Contains(".")) return "[" + tok.Substring(1, tok.Length - 2).Replace(".", "].[") + "]";
            if (tok == "&") return "||";
            string u = tok.ToUpperInvariant();
            if (u == "MOD") return "%";
            if (u == "@@IDENTITY") return OleDbCommand.Identity.ToString(CultureInfo.InvariantCulture);
            if (c == '@') return "?";
            if ((char.IsLetter(c) || c == '_') && tok.EndsWith("$")) return tok.TrimEnd('$');
            return tok;
        }

        static readonly HashSet<string> OperandStops = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            ",", ";", "||", "=", "<>", "!=", "<", ">", "<=", ">=", "AND", "OR", "NOT", "BETWEEN", "LIKE", "IS", "IN", "SELECT", "DISTINCT", "FROM",
            "WHERE", "ON", "JOIN", "AS", "SET", "VALUES", "BY", "HAVING", "ORDER", "GROUP", "UNION", "ASC", "DESC", "CASE", "WHEN", "THEN", "ELSE", "END"
        };

        // Jet's & takes a Null operand as empty text and binds after + and -; SQLite's || gives Null and binds first.
        // Each operand of || is therefore wrapped in IFNULL(operand, '').
        static void NullsInConcatenation(List<string> t)
        {
            var open = new int[t.Count];
            var close = new int[t.Count];
            for (int i = 0; i < t.Count; i++)
            {
                if (t[i].Trim() != "||") continue;
                int start = i, end = i, depth = 0;
                for (int k = i - 1; k >= 0; k--, start = k + 1)
                {
                    string w = t[k].Trim();
                    if (w == ")") depth++;
                    else if (w == "(" && depth-- == 0) break;
                    else if (depth == 0 && OperandStops.Contains(w)) break;
                }
                depth = 0;
                for (int k = i + 1; k <= t.Count; k++, end = k - 1)
                {
                    string w = k < t.Count ? t[k].Trim() : ";";
                    if (w == "(") depth++;
                    else if (w == ")" && depth-- == 0) break;
                    else if (depth == 0 && OperandStops.Contains(w)) break;
                }
                if (start >= i || end <= i) continue;
                open[start]++; close[i - 1]++;
                open[i + 1]++; close[end]++;
            }
            for (int i = 0; i < t.Count; i++)
            {
                if (open[i] == 0 && close[i] == 0) continue;
                string body = t[i].TrimEnd();
                t[i] = string.Concat(Enumerable.Repeat("IFNULL(", open[i])) + body + string.Concat(Enumerable.Repeat(", '')", close[i])) + t[i].Substring(body.Length);
            }
        }

        /// <summary>End of the SELECT that starts at i: the closing parenthesis of its scope, a ';' or the end.</summary>
        static int ScopeEnd(List<string> t, int i)
        {
            int depth = 0;
            for (int k = i; k < t.Count; k++)
            {
                string w = t[k].Trim();
                if (w == "(") depth++;
                else if (w == ")" && --depth < 0) return k;
                else if (w == ";" && depth == 0) return k;
            }
            return t.Count;
        }

        // SELECT [DISTINCT] TOP n ... becomes SELECT [DISTINCT] ... LIMIT n
        static void Top(List<string> t)
        {
            for (int i = 0; i < t.Count; i++)
            {
                if (Word(t, i).Trim() != "SELECT") continue;
                int k = Word(t, i + 1).Trim() == "DISTINCT" ? i + 2 : i + 1;
                if (Word(t, k).Trim() != "TOP" || k + 1 >= t.Count) continue;
                string n = t[k + 1].Trim();
                t.RemoveRange(k, 2);
                int end = ScopeEnd(t, i + 1);
                if (end > 0 && !char.IsWhiteSpace(t[end - 1][t[end - 1].Length - 1])) t[end - 1] += " ";
                t.Insert(end, "LIMIT " + n + " ");
            }
        }

        // UPDATE a INNER JOIN b ON c SET a.x = .. WHERE w  becomes  UPDATE a SET x = .. FROM b WHERE (c) AND (w);
        // a qualified SET target (SET a.x = ..) loses its qualifier.
        static void UpdateJoin(List<string> t)
        {
            if (Word(t, 0).Trim() != "UPDATE") return;
            int set = t.FindIndex(x => x.Trim().ToUpperInvariant() == "SET");
            if (set < 0) return;
            int where = t.FindIndex(set, x => x.Trim().ToUpperInvariant() == "WHERE");
            int join = t.FindIndex(x => x.Trim().ToUpperInvariant() == "JOIN");
            int on = t.FindIndex(x => x.Trim().ToUpperInvariant() == "ON");
            for (int k = set + 1; k + 3 < t.Count && (where < 0 || k < where); k++)
                if ((k == set + 1 || t[k - 1].Trim() == ",") && t[k + 1].Trim() == "." && t[k + 3].Trim() == "=") { t.RemoveRange(k, 2); if (where > 0) where -= 2; }
            if (join < 0 || join > set || on < 0 || on > set) return;
            int firstEnd = join - (new[] { "INNER", "LEFT", "RIGHT" }.Contains(Word(t, join - 1).Trim()) ? 1 : 0);
            string joined = string.Concat(t.GetRange(join + 1, on - join - 1));
            string cond = string.Concat(t.GetRange(on + 1, set - on - 1));
            string assign = string.Concat(t.GetRange(set, (where < 0 ? t.Count : where) - set));
            string rest = where < 0 ? "" : " AND (" + string.Concat(t.GetRange(where + 1, t.Count - where - 1)) + ")";
            string head = string.Concat(t.GetRange(0, firstEnd));
            t.Clear();
            t.Add(head + " " + assign + " FROM " + joined + " WHERE (" + cond + ")" + rest);
        }

        // Jet lets a SELECT item use the alias of another item of the same list; SQLite does not, so the alias is
        // replaced by that item's expression.
        static void AliasesInSelectList(List<string> t)
        {
            for (int i = 0; i < t.Count; i++)
            {
                if (Word(t, i).Trim() != "SELECT") continue;
                int end = ScopeEnd(t, i + 1), depth = 0, from = end;
                var items = new List<int[]>();
                int start = i + 1;
                for (int k = i + 1; k < end; k++)
                {
                    string w = t[k].Trim().ToUpperInvariant();
                    if (w == "(") depth++;
                    else if (w == ")") depth--;
                    else if (depth == 0 && (w == "," || w == "FROM")) { items.Add(new[] { start, k }); start = k + 1; if (w == "FROM") { from = k; break; } }
                }
                if (from == end) items.Add(new[] { start, end });
                var alias = new Dictionary<string, int[]>(StringComparer.OrdinalIgnoreCase);
                foreach (int[] it in items)
                    if (it[1] - it[0] >= 3 && Word(t, it[1] - 2).Trim() == "AS")
                        alias[t[it[1] - 1].Trim().Trim('[', ']')] = it;
                if (alias.Count == 0) continue;
                foreach (int[] it in items)
                    for (int k = it[0]; k < it[1]; k++)
                    {
                        int[] a;
                        string w = t[k].Trim().Trim('[', ']');
                        if (!alias.TryGetValue(w, out a) || a == it || Word(t, k - 1).Trim() == "AS" || t[k - 1].Trim() == "." || Word(t, k + 1).Trim() == "." || Word(t, k + 1).Trim() == "(") continue;
                        t[k] = "(" + string.Concat(t.GetRange(a[0], a[1] - a[0] - 2)).Trim() + ")" + t[k].Substring(t[k].TrimEnd().Length);
                    }
            }
        }
    }
}
