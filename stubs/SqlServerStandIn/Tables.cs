// Stand-in for Microsoft SQL Server used by this project's tests and tries (not part of the product).
// Tables.cs: loads the plain data file into in-memory DataTables and offers the few helpers the handlers need.
//
// Data file format: "[TableName]" starts a table; the next line holds the tab-separated columns as
// "Name:type" (type = int, dec, dbl, date, str; default str); every further non-empty line is a row of
// tab-separated values. An empty cell is "" for str and NULL otherwise. Lines starting with '#' are comments.
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;

namespace SqlServerStandIn
{
    public static class Tables
    {
        #region Loading
        public static readonly DataSet Db = new DataSet("StandIn");

        public static void Load(string path)
        {
            DataTable table = null;
            bool header = false;
            foreach (string raw in File.ReadAllLines(path))
            {
                string line = raw.TrimEnd('\r');
                if (line.Trim().Length == 0 || line.StartsWith("#")) continue;
                if (line.StartsWith("[") && line.TrimEnd().EndsWith("]"))
                {
                    table = Db.Tables.Add(line.Trim().Trim('[', ']'));
                    header = true;
                    continue;
                }
                string[] cells = line.Split('\t');
                if (header)
                {
                    foreach (string c in cells)
                    {
                        string[] nt = c.Split(':');
                        table.Columns.Add(nt[0], TypeOf(nt.Length > 1 ? nt[1] : "str"));
                    }
                    header = false;
                    continue;
                }
                DataRow row = table.NewRow();
                for (int i = 0; i < table.Columns.Count; i++)
                    row[i] = Parse(i < cells.Length ? cells[i] : "", table.Columns[i].DataType);
                table.Rows.Add(row);
            }
        }

        static Type TypeOf(string t)
        {
            switch (t)
            {
                case "int": return typeof(int);
                case "dec": return typeof(decimal);
                case "dbl": return typeof(double);
                case "date": return typeof(DateTime);
                default: return typeof(string);
            }
        }

        static object Parse(string s, Type t)
        {
            if (t == typeof(string)) return s;
            if (s.Length == 0) return DBNull.Value;
            if (t == typeof(DateTime)) return DateTime.Parse(s, CultureInfo.InvariantCulture);
            return Convert.ChangeType(s, t, CultureInfo.InvariantCulture);
        }
        #endregion

        #region Helpers
        public static DataTable T(string name)
        {
            DataTable t = Db.Tables[name];
            if (t == null) throw new InvalidOperationException("Invalid object name '" + name + "'.");
            return t;
        }

        /// <summary>Rows of a table whose named columns equal the given values (pairs of column, value).</summary>
        public static DataRow[] Where(string table, params object[] colValues)
        {
            return T(table).Rows.Cast<DataRow>().Where(r =>
            {
                for (int i = 0; i < colValues.Length; i += 2)
                    if (!Same(r[(string)colValues[i]], colValues[i + 1])) return false;
                return true;
            }).ToArray();
        }

        public static bool Same(object a, object b)
        {
            if (a == null || a is DBNull || b == null || b is DBNull) return (a == null || a is DBNull) && (b == null || b is DBNull);
            if (a is DateTime || b is DateTime) return ToDate(a) == ToDate(b);
            if (IsNumber(a) || IsNumber(b)) return ToDec(a) == ToDec(b);
            return string.Equals(Convert.ToString(a, CultureInfo.InvariantCulture).Trim(), Convert.ToString(b, CultureInfo.InvariantCulture).Trim(), StringComparison.OrdinalIgnoreCase);
        }

        static bool IsNumber(object o) { return o is int || o is long || o is short || o is byte || o is decimal || o is double || o is float || o is bool; }

        public static int Next(string table, string column, int first)
        {
            var rows = T(table).Rows.Cast<DataRow>().Where(r => !(r[column] is DBNull)).ToList();
            return rows.Count == 0 ? first : Math.Max(first, rows.Max(r => Convert.ToInt32(r[column])) + 1);
        }

        /// <summary>A new table with the given "Name:type" columns (same types as the data file).</summary>
        public static DataTable Make(string name, params string[] cols)
        {
            var t = new DataTable(name);
            foreach (string c in cols)
            {
                string[] nt = c.Split(':');
                t.Columns.Add(nt[0], TypeOf(nt.Length > 1 ? nt[1] : "str"));
            }
            return t;
        }

        public static DataTable Copy(string name, System.Collections.Generic.IEnumerable<DataRow> rows)
        {
            DataTable t = T(name).Clone();
            foreach (DataRow r in rows) t.ImportRow(r);
            return t;
        }
        #endregion

        #region Conversions
        public static int ToInt(object o)
        {
            if (o == null || o is DBNull) return 0;
            if (o is bool) return (bool)o ? 1 : 0;
            int i;
            if (o is string) return int.TryParse(((string)o).Trim(), out i) ? i : 0;
            return Convert.ToInt32(o, CultureInfo.InvariantCulture);
        }

        public static decimal ToDec(object o)
        {
            if (o == null || o is DBNull) return 0;
            if (o is bool) return (bool)o ? 1 : 0;
            decimal d;
            if (o is string) return decimal.TryParse(((string)o).Trim(), NumberStyles.Any, CultureInfo.InvariantCulture, out d) ? d : 0;
            return Convert.ToDecimal(o, CultureInfo.InvariantCulture);
        }

        public static string ToStr(object o) { return o == null || o is DBNull ? "" : Convert.ToString(o, CultureInfo.InvariantCulture); }

        /// <summary>Lenient date: DateTime, yyyy-MM-dd, dd-MM-yyyy, dd/MM/yyyy, dd-MMM-yyyy, M-d-yyyy h:mm:ss tt ...
        /// Day and month are told apart by value when one is over 12, else by monthFirst (default: day first
        /// for a bare date, month first for a date with a time, as in the invariant culture's general format).</summary>
        public static DateTime ToDate(object o, bool? monthFirst = null)
        {
            if (o is DateTime) return ((DateTime)o).Date;
            string s = ToStr(o).Trim();
            if (s.Length == 0) return DateTime.MinValue;
            string[] p = s.Split(new[] { '-', '/', '.', ' ', ':' }, StringSplitOptions.RemoveEmptyEntries);
            if (p.Length >= 3)
            {
                if (p[0].Length == 4) return new DateTime(int.Parse(p[0]), int.Parse(p[1]), int.Parse(p[2]));
                int year = int.Parse(p[2]);
                if (year < 100) year += 2000;
                int a = int.Parse(p[0]), b;
                if (!int.TryParse(p[1], out b))
                    return new DateTime(year, DateTime.ParseExact(p[1].Substring(0, 3), "MMM", CultureInfo.InvariantCulture).Month, a);
                bool mf = a > 12 ? false : b > 12 ? true : monthFirst ?? p.Length > 3;
                return mf ? new DateTime(year, a, b) : new DateTime(year, b, a);
            }
            return DateTime.Parse(s, CultureInfo.InvariantCulture).Date;
        }
        #endregion
    }
}
