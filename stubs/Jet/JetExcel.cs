// Stands in for the Jet OLE DB provider's Excel driver: reads a workbook sheet with ExcelDataReader.
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using ExcelDataReader;

namespace System.Data.OleDb
{
    /// <summary>
    /// Answers SELECT * FROM [Sheet1$] on an .xls or .xlsx workbook as Jet does with HDR=Yes: the
    /// first row names the columns, and entirely empty trailing rows are left out.
    /// </summary>
    internal static class JetExcel
    {
        public static DataTable Select(string path, string sql)
        {
            Match m = Regex.Match(sql, @"^\s*select\s+\*\s+from\s+\[(.*)\$\]\s*$", RegexOptions.IgnoreCase);
            if (!m.Success) throw new OleDbException("This Jet stand-in reads a workbook only through SELECT * FROM [Sheet$].", null);
            string sheet = m.Groups[1].Value;
            using (FileStream stream = File.Open(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (IExcelDataReader r = ExcelReaderFactory.CreateReader(stream))
            {
                do
                {
                    if (string.Equals(r.Name, sheet, StringComparison.OrdinalIgnoreCase)) return Load(r);
                }
                while (r.NextResult());
            }
            throw new OleDbException("The Microsoft Jet database engine could not find the object '" + sheet + "$'.  Make sure the object exists and that you spell its name and the path name correctly.", null);
        }

        /// <summary>
        /// A column is Double when every non-empty cell is a number, DateTime when every one is a
        /// date, and String otherwise; an empty header becomes F1, F2, ... and an empty cell DBNull.
        /// </summary>
        private static DataTable Load(IExcelDataReader r)
        {
            List<object[]> rows = new List<object[]>();
            int width = 0;
            while (r.Read())
            {
                object[] row = new object[r.FieldCount];
                for (int i = 0; i < row.Length; i++)
                {
                    object v = r.GetValue(i);
                    if (!(v is string && ((string)v).Length == 0)) row[i] = v;
                }
                rows.Add(row);
                width = Math.Max(width, row.Length);
            }
            while (rows.Count > 0 && Array.TrueForAll(rows[rows.Count - 1], v => v == null)) rows.RemoveAt(rows.Count - 1);
            DataTable t = new DataTable();
            for (int i = 0; i < width; i++)
            {
                object name = rows.Count > 0 && i < rows[0].Length ? rows[0][i] : null;
                bool number = true, date = true, any = false;
                for (int j = 1; j < rows.Count; j++)
                {
                    object v = i < rows[j].Length ? rows[j][i] : null;
                    if (v == null) continue;
                    any = true;
                    number &= v is double || v is int;
                    date &= v is DateTime;
                }
                t.Columns.Add(name == null ? "F" + (i + 1) : Text(name), !any ? typeof(string) : number ? typeof(double) : date ? typeof(DateTime) : typeof(string));
            }
            for (int j = 1; j < rows.Count; j++)
            {
                DataRow dr = t.NewRow();
                for (int i = 0; i < rows[j].Length; i++)
                {
                    object v = rows[j][i];
                    if (v == null) continue;
                    Type type = t.Columns[i].DataType;
                    dr[i] = type == typeof(string) ? Text(v) : type == typeof(double) ? Convert.ToDouble(v) : v;
                }
                t.Rows.Add(dr);
            }
            return t;
        }

        /// <summary>A number as Excel's General format shows it: 12345678, not 12345678.0.</summary>
        private static string Text(object v)
        {
            return v is double ? ((double)v).ToString("G15") : Convert.ToString(v);
        }
    }
}
