// Stands in for the Jet OLE DB provider: rewrites the Jet SQL that the program sends into SQLite.
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    /// <summary>
    /// Rewrites the Jet dialect of the program's statements (and of ElbeNix.sql) into SQLite.
    /// </summary>
    internal static class JetSql
    {
        public static string Rewrite(string sql, SqliteConnection conn)
        {
            List<string> t = Tokenize(sql);
            ConcatText(t);
            Functions(t);
            Top(t);
            for (int i = 0; i < t.Count; i++)
            {
                // Jet binds named markers such as @Photo by position, like '?'.
                if (t[i][0] == '@') t[i] = "?";
            }
            int a = Next(t, -1);
            int b = Next(t, a);
            if (b >= 0 && t[b].ToLower() == "table")
            {
                if (t[a].ToLower() == "create") return CreateTable(t, b);
                if (t[a].ToLower() == "alter") return AlterTable(t, b, conn);
            }
            return Concat(t, 0, t.Count);
        }

        /// <summary>
        /// True for CREATE, ALTER and DROP, whose affected-row count Jet reports as 0.
        /// </summary>
        public static bool IsDdl(string sql)
        {
            List<string> t = Tokenize(sql);
            int a = Next(t, -1);
            if (a < 0) return false;
            string w = t[a].ToLower();
            return w == "create" || w == "alter" || w == "drop";
        }

        private static List<string> Tokenize(string s)
        {
            List<string> t = new List<string>();
            int i = 0;
            while (i < s.Length)
            {
                char c = s[i];
                int k = i + 1;
                if (char.IsWhiteSpace(c))
                {
                    while (k < s.Length && char.IsWhiteSpace(s[k])) k++;
                }
                else if (c == '-' && k < s.Length && s[k] == '-')
                {
                    while (k < s.Length && s[k] != '\n') k++;
                    t.Add(" ");
                    i = k;
                    continue;
                }
                else if (c == '\'')
                {
                    while (k < s.Length && !(s[k] == '\'' && (k + 1 >= s.Length || s[k + 1] != '\''))) k += s[k] == '\'' ? 2 : 1;
                    k = Math.Min(k + 1, s.Length);
                }
                else if (c == '[' || c == '"')
                {
                    char e = c == '[' ? ']' : '"';
                    while (k < s.Length && s[k] != e) k++;
                    k = Math.Min(k + 1, s.Length);
                }
                else if (IsWord(c) || c == '@')
                {
                    while (k < s.Length && IsWord(s[k])) k++;
                }
                else if (k < s.Length && ((c == '<' && (s[k] == '>' || s[k] == '=')) || ((c == '>' || c == '!') && s[k] == '=') || (c == '|' && s[k] == '|')))
                {
                    k++;
                }
                t.Add(s.Substring(i, k - i));
                i = k;
            }
            return t;
        }

        private static bool IsWord(char c)
        {
            return char.IsLetterOrDigit(c) || c == '_' || c == '$';
        }

        private static bool IsSpace(string token)
        {
            return token.Trim().Length == 0;
        }

        private static int Next(List<string> t, int i)
        {
            for (i++; i < t.Count; i++) if (!IsSpace(t[i])) return i;
            return -1;
        }

        private static int Prev(List<string> t, int i)
        {
            for (i--; i >= 0; i--) if (!IsSpace(t[i])) return i;
            return -1;
        }

        /// <summary>Index of the ')' that closes the '(' at open, or -1.</summary>
        private static int Close(List<string> t, int open)
        {
            int d = 0;
            for (int i = open; i < t.Count; i++)
            {
                if (t[i] == "(") d++;
                else if (t[i] == ")" && --d == 0) return i;
            }
            return -1;
        }

        /// <summary>Index of the '(' that the ')' at close closes, or -1.</summary>
        private static int Open(List<string> t, int close)
        {
            int d = 0;
            for (int i = close; i >= 0; i--)
            {
                if (t[i] == ")") d++;
                else if (t[i] == "(" && --d == 0) return i;
            }
            return -1;
        }

        private static string Concat(List<string> t, int from, int to)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = from; i < to; i++) sb.Append(t[i]);
            return sb.ToString();
        }

        /// <summary>Splits t[from..to) at the commas outside parentheses.</summary>
        private static List<string> Split(List<string> t, int from, int to)
        {
            List<string> items = new List<string>();
            int d = 0, start = from;
            for (int i = from; i < to; i++)
            {
                if (t[i] == "(") d++;
                else if (t[i] == ")") d--;
                else if (t[i] == "," && d == 0)
                {
                    items.Add(Concat(t, start, i).Trim());
                    start = i + 1;
                }
            }
            items.Add(Concat(t, start, to).Trim());
            return items;
        }

        private static string Unquote(string name)
        {
            return name.Trim().Trim('[', ']', '"');
        }

        /// <summary>
        /// Jet joins text with '+': it becomes '||' where an operand is a string literal or cstr(...).
        /// </summary>
        private static void ConcatText(List<string> t)
        {
            for (int i = 0; i < t.Count; i++)
            {
                if (t[i] != "+") continue;
                int p = Prev(t, i), n = Next(t, i);
                if (p < 0 || n < 0) continue;
                bool left = t[p][0] == '\'';
                if (t[p] == ")")
                {
                    int o = Open(t, p);
                    int f = o < 0 ? -1 : Prev(t, o);
                    left = f >= 0 && t[f].ToLower() == "cstr";
                }
                if (left || t[n][0] == '\'' || t[n].ToLower() == "cstr") t[i] = "||";
            }
        }

        /// <summary>cstr, cdbl, cint, clng, cdate and Left.</summary>
        private static void Functions(List<string> t)
        {
            for (int i = 0; i < t.Count; i++)
            {
                string f = t[i].ToLower();
                if (f != "cstr" && f != "cdbl" && f != "cint" && f != "clng" && f != "cdate" && f != "left") continue;
                int o = Next(t, i);
                if (o < 0 || t[o] != "(") continue;
                int c = Close(t, o);
                if (c < 0) continue;
                if (f == "cdate")
                {
                    t[i] = "datetime";
                }
                else if (f == "left")
                {
                    t[i] = "substr";
                    int d = 0;
                    for (int k = o; k < c; k++)
                    {
                        if (t[k] == "(") d++;
                        else if (t[k] == ")") d--;
                        else if (t[k] == "," && d == 1) { t.Insert(k + 1, " 1,"); break; }
                    }
                }
                else
                {
                    t[i] = "CAST";
                    t.Insert(c, f == "cstr" ? " AS TEXT" : f == "cdbl" ? " AS REAL" : " AS INTEGER");
                }
            }
        }

        /// <summary>Select [Distinct] Top N ... becomes ... LIMIT N, also in sub-queries.</summary>
        private static void Top(List<string> t)
        {
            for (int i = 0; i < t.Count; i++)
            {
                if (t[i].ToLower() != "top") continue;
                int p = Prev(t, i);
                if (p >= 0 && t[p].ToLower() == "distinct") p = Prev(t, p);
                if (p < 0 || t[p].ToLower() != "select") continue;
                int n = Next(t, i);
                if (n < 0 || !Regex.IsMatch(t[n], "^[0-9]+$")) continue;
                string count = t[n];
                t.RemoveRange(i, n - i + 1);
                int d = 0, end = t.Count;
                for (int k = i; k < t.Count; k++)
                {
                    if (t[k] == "(") d++;
                    else if (t[k] == ")" && d-- == 0) { end = k; break; }
                    else if (t[k] == ";" && d == 0) { end = k; break; }
                }
                t.Insert(end, " LIMIT " + count);
            }
        }

        /// <summary>
        /// A counter column becomes the table's INTEGER PRIMARY KEY AUTOINCREMENT, so SQLite numbers
        /// it 1, 2, 3...; another primary key of that table becomes a UNIQUE constraint.
        /// </summary>
        private static string CreateTable(List<string> t, int table)
        {
            int o = table;
            while (o < t.Count && t[o] != "(") o++;
            int c = o < t.Count ? Close(t, o) : -1;
            if (c < 0) return Concat(t, 0, t.Count);
            List<string> items = Split(t, o + 1, c);
            string counter = null;
            foreach (string item in items)
            {
                List<string> it = Tokenize(item);
                int a = Next(it, -1), b = Next(it, a);
                if (b >= 0 && (it[b].ToLower() == "counter" || it[b].ToLower() == "autoincrement")) counter = Unquote(it[a]);
            }
            List<string> columns = new List<string>();
            foreach (string item in items)
            {
                string first = Regex.Match(item, @"^\w+").Value.ToLower();
                if (first == "primary" || first == "constraint" || first == "unique" || first == "foreign" || first == "check")
                {
                    Match m = Regex.Match(item, @"primary\s+key\s*\(([^)]*)\)", RegexOptions.IgnoreCase);
                    if (counter == null || !m.Success)
                        columns.Add(item);
                    else if (!string.Equals(Unquote(m.Groups[1].Value), counter, StringComparison.OrdinalIgnoreCase))
                        columns.Add(item.Substring(0, m.Index) + "UNIQUE (" + m.Groups[1].Value + ")" + item.Substring(m.Index + m.Length));
                }
                else
                {
                    columns.Add(Column(item, counter != null));
                }
            }
            return Concat(t, 0, o) + "(" + string.Join(", ", columns.ToArray()) + ")" + Concat(t, c + 1, t.Count);
        }

        /// <summary>
        /// One column definition with its Jet type given the SQLite type name from which
        /// Mono.Data.Sqlite reads the .NET type Jet gives (INT is Int32, BIT is Boolean...).
        /// </summary>
        private static string Column(string item, bool hasCounter)
        {
            List<string> it = Tokenize(item);
            int a = Next(it, -1), b = Next(it, a);
            if (b < 0) return item;
            int e = b, n = Next(it, b);
            if (n >= 0 && it[n] == "(") e = Close(it, n);
            if (e < 0) return item;
            string rest = Concat(it, e + 1, it.Count).Trim();
            string type;
            switch (it[b].ToLower())
            {
                case "counter":
                case "autoincrement":
                    return it[a] + " INTEGER PRIMARY KEY AUTOINCREMENT";
                case "int":
                case "integer":
                case "long":
                    type = "INT"; break;
                case "smallint":
                case "short":
                    type = "SMALLINT"; break;
                case "byte":
                    type = "TINYINT"; break;
                case "bit":
                case "yesno":
                case "logical":
                    type = "BIT"; break;
                case "datetime":
                case "date":
                    type = "DATETIME"; break;
                case "double":
                case "float":
                    type = "DOUBLE"; break;
                case "currency":
                case "money":
                    type = "CURRENCY"; break;
                case "image":
                case "longbinary":
                case "oleobject":
                    type = "IMAGE"; break;
                case "text":
                case "varchar":
                case "char":
                case "memo":
                case "longtext":
                    type = Concat(it, b, e + 1) + " COLLATE NOCASE"; break;
                default:
                    type = Concat(it, b, e + 1); break;
            }
            if (hasCounter) rest = Regex.Replace(rest, @"primary\s+key", "UNIQUE", RegexOptions.IgnoreCase);
            return it[a] + " " + type + (rest.Length > 0 ? " " + rest : "");
        }

        /// <summary>
        /// ADD with several columns gives one SQLite ADD per column. ALTER COLUMN rebuilds the
        /// table with the new type, because the declared type decides what the program reads back.
        /// </summary>
        private static string AlterTable(List<string> t, int table, SqliteConnection conn)
        {
            int nm = Next(t, table), act = Next(t, nm);
            if (act < 0) return Concat(t, 0, t.Count);
            string action = t[act].ToLower();
            int k = Next(t, act);
            if (k >= 0 && t[k].ToLower() == "column") k = Next(t, k);
            if (k < 0) return Concat(t, 0, t.Count);
            if (action == "add" && t[k].ToLower() != "constraint" && t[k].ToLower() != "primary")
            {
                StringBuilder sb = new StringBuilder();
                foreach (string item in Split(t, k, t.Count))
                {
                    sb.Append("ALTER TABLE " + t[nm] + " ADD COLUMN " + Column(item, false) + ";");
                }
                return sb.ToString();
            }
            if (action == "alter")
            {
                return Rebuild(conn, Unquote(t[nm]), Unquote(t[k]), Column(Concat(t, k, t.Count).Trim(), false));
            }
            return Concat(t, 0, t.Count);
        }

        private static string Rebuild(SqliteConnection conn, string table, string column, string definition)
        {
            string create = null;
            List<string> others = new List<string>();
            using (SqliteCommand cmd = new SqliteCommand("SELECT type, sql FROM sqlite_master WHERE tbl_name = ? COLLATE NOCASE AND sql IS NOT NULL", conn))
            {
                cmd.Parameters.Add(new SqliteParameter { Value = table });
                using (SqliteDataReader r = cmd.ExecuteReader())
                {
                    while (r.Read())
                    {
                        if (r.GetString(0) == "table") create = r.GetString(1);
                        else others.Add(r.GetString(1));
                    }
                }
            }
            if (create == null) throw new OleDbException("Cannot find table '" + table + "'.", null);
            List<string> ct = Tokenize(create);
            int o = ct.IndexOf("(");
            int c = Close(ct, o);
            List<string> items = Split(ct, o + 1, c);
            int index = items.FindIndex(x => string.Equals(Unquote(Regex.Match(x, @"^(\[[^\]]*\]|""[^""]*""|\w+)").Value), column, StringComparison.OrdinalIgnoreCase));
            if (index < 0) throw new OleDbException("Cannot find column '" + column + "' in table '" + table + "'.", null);
            items[index] = definition;
            string old = "[" + table + "_jet_old]";
            StringBuilder sb = new StringBuilder();
            sb.Append("PRAGMA legacy_alter_table = ON;");
            sb.Append("ALTER TABLE [" + table + "] RENAME TO " + old + ";");
            sb.Append(Concat(ct, 0, o) + "(" + string.Join(", ", items.ToArray()) + ");");
            sb.Append("INSERT INTO [" + table + "] SELECT * FROM " + old + ";");
            sb.Append("DROP TABLE " + old + ";");
            foreach (string other in others) sb.Append(other + ";");
            sb.Append("PRAGMA legacy_alter_table = OFF;");
            return sb.ToString();
        }
    }
}
