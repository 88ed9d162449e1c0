// Stand-in for the OLE DB providers that CC's connection strings name (Jet 4.0, ACE 12.0), which
// exist only on Windows; Mono's own System.Data.OleDb throws "not implemented". It compiles only
// where the build is not on Windows. It takes the file from the connection string's Data Source
// and answers the statements the project sends: SELECT [TOP n] * or a list of columns FROM a
// table, [a table] or [a sheet$]. Access files (.mdb, .accdb) are read through Debian's mdbtools
// (mdb-tables, mdb-export), Excel files (.xls, .xlsx) through NPOI, the first row giving the
// column names.
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using NPOI.SS.UserModel;

namespace System.Data.OleDb
{
    /// <summary>
    /// Answers OleDb calls from local files: the connection keeps only the file path and an open
    /// flag, and commands and adapters hand their SQL to its Select, which parses it with a regular
    /// expression, reads the whole table or sheet, then copies the chosen columns and at most TOP
    /// rows into a new DataTable.
    /// </summary>
    public sealed class OleDbSchemaGuid
    {
        public static readonly Guid Tables = new Guid("c8b52229-5cf3-11ce-ade5-00aa0044773d");
    }

    public class OleDbConnection : IDisposable
    {
        private readonly string _file;
        private bool _open;

        public OleDbConnection(string connectionString)
        {
            // Only Data Source is read; Provider and every other key are ignored, whereas the real
            // connection uses Provider to choose the driver.
            Match m = Regex.Match(connectionString, @"Data Source=([^;]*)", RegexOptions.IgnoreCase);
            _file = m.Success ? m.Groups[1].Value.Trim() : string.Empty;
        }

        private bool IsExcel
        {
            get { return Path.GetExtension(_file).ToLower().StartsWith(".xls"); }
        }

        /// <summary>
        /// A file that cannot be read throws here, as with the real provider.
        /// </summary>
        public void Open()
        {
            if (IsExcel)
            {
                OpenWorkbook();
            }
            else
            {
                MdbTool("mdb-tables", "-1 " + Quote(_file));
            }
            _open = true;
        }

        public void Close()
        {
            _open = false;
        }

        public void Dispose()
        {
            Close();
        }

        /// <summary>
        /// One row a user table, or a sheet named as the Excel provider names it: "Sheet1$", and
        /// "'My Sheet$'" where the name holds a space.
        /// </summary>
        public DataTable GetOleDbSchemaTable(Guid schema, object[] restrictions)
        {
            // schema and restrictions are ignored and only four columns come back, while the real
            // method answers the schema the Guid names, filters by the restrictions and returns
            // more columns.
            CheckOpen();
            DataTable dt = new DataTable("Tables");
            dt.Columns.Add("TABLE_CATALOG");
            dt.Columns.Add("TABLE_SCHEMA");
            dt.Columns.Add("TABLE_NAME");
            dt.Columns.Add("TABLE_TYPE");
            List<string> names = new List<string>();
            if (IsExcel)
            {
                IWorkbook wb = OpenWorkbook();
                for (int i = 0; i < wb.NumberOfSheets; i++)
                {
                    string name = wb.GetSheetName(i) + "$";
                    names.Add(name.Contains(" ") ? "'" + name + "'" : name);
                }
            }
            else
            {
                string output = MdbTool("mdb-tables", "-1 " + Quote(_file));
                names.AddRange(output.Split(new char[] { '\n' }, StringSplitOptions.RemoveEmptyEntries));
            }
            foreach (string name in names)
            {
                dt.Rows.Add(null, null, name.TrimEnd('\r'), "TABLE");
            }
            return dt;
        }

        /// <summary>
        /// Runs one SELECT of the forms above and returns its rows.
        /// </summary>
        internal DataTable Select(string sql)
        {
            Match m = Regex.Match(sql.Trim(), @"^SELECT\s+(?:TOP\s+(\d+)\s+)?(.+?)\s+FROM\s+(.+)$",
                RegexOptions.IgnoreCase | RegexOptions.Singleline);
            if (!m.Success)
            {
                throw new InvalidOperationException("Unsupported statement: " + sql);
            }
            string table = m.Groups[3].Value.Trim().Trim('[', ']');
            DataTable all = IsExcel ? ReadSheet(table.TrimEnd('$')) : ReadTable(table);

            DataTable dt = new DataTable();
            List<int> columns = new List<int>();
            string list = m.Groups[2].Value.Trim();
            if (list == "*")
            {
                for (int i = 0; i < all.Columns.Count; i++)
                {
                    columns.Add(i);
                }
            }
            else
            {
                foreach (string name in list.Split(','))
                {
                    string col = name.Trim().Trim('[', ']');
                    int index = all.Columns.IndexOf(col);
                    if (index < 0)
                    {
                        throw new InvalidOperationException("No column named " + col + " in " + table);
                    }
                    columns.Add(index);
                }
            }
            foreach (int i in columns)
            {
                dt.Columns.Add(all.Columns[i].ColumnName, typeof(object));
            }

            int top = m.Groups[1].Success ? int.Parse(m.Groups[1].Value) : int.MaxValue;
            for (int r = 0; r < all.Rows.Count && r < top; r++)
            {
                DataRow row = dt.NewRow();
                for (int c = 0; c < columns.Count; c++)
                {
                    row[c] = all.Rows[r][columns[c]];
                }
                dt.Rows.Add(row);
            }
            return dt;
        }

        private void CheckOpen()
        {
            if (!_open)
            {
                throw new InvalidOperationException("The connection is not open.");
            }
        }

        private IWorkbook OpenWorkbook()
        {
            using (FileStream fs = new FileStream(_file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                return WorkbookFactory.Create(fs);
            }
        }

        /// <summary>
        /// The first row gives the column names; a blank name becomes F1, F2 … by position, as
        /// the Excel provider names it. Empty cells are DBNull.
        /// </summary>
        private DataTable ReadSheet(string name)
        {
            ISheet sheet = OpenWorkbook().GetSheet(name);
            if (sheet == null)
            {
                throw new InvalidOperationException("No sheet named " + name);
            }
            DataTable dt = new DataTable();
            IRow header = sheet.GetRow(sheet.FirstRowNum);
            if (header == null)
            {
                return dt;
            }
            for (int c = 0; c < header.LastCellNum; c++)
            {
                object title = CellValue(header.GetCell(c));
                dt.Columns.Add(title is DBNull ? "F" + (c + 1) : title.ToString(), typeof(object));
            }
            for (int r = sheet.FirstRowNum + 1; r <= sheet.LastRowNum; r++)
            {
                IRow row = sheet.GetRow(r);
                DataRow dr = dt.NewRow();
                for (int c = 0; c < dt.Columns.Count; c++)
                {
                    dr[c] = row == null ? DBNull.Value : CellValue(row.GetCell(c));
                }
                dt.Rows.Add(dr);
            }
            return dt;
        }

        private static object CellValue(ICell cell)
        {
            if (cell == null)
            {
                return DBNull.Value;
            }
            CellType type = cell.CellType == CellType.Formula ? cell.CachedFormulaResultType : cell.CellType;
            switch (type)
            {
                case CellType.Numeric:
                    if (DateUtil.IsCellDateFormatted(cell))
                    {
                        return cell.DateCellValue;
                    }
                    return cell.NumericCellValue;
                case CellType.Boolean:
                    return cell.BooleanCellValue;
                case CellType.String:
                    return cell.StringCellValue.Length == 0 ? (object)DBNull.Value : cell.StringCellValue;
                default:
                    return DBNull.Value;
            }
        }

        /// <summary>
        /// mdb-export prints the header row and every row, fields split by \x1f and rows by \x1e.
        /// An empty field is DBNull.
        /// </summary>
        private DataTable ReadTable(string name)
        {
            string output = MdbTool("mdb-export",
                "-Q -d \"\x1f\" -R \"\x1e\" -D \"%Y-%m-%d\" -T \"%Y-%m-%d %H:%M:%S\" "
                + Quote(_file) + " " + Quote(name));
            string[] lines = output.Split('\x1e');
            DataTable dt = new DataTable();
            foreach (string title in lines[0].Split('\x1f'))
            {
                dt.Columns.Add(title.Trim(), typeof(object));
            }
            for (int r = 1; r < lines.Length; r++)
            {
                if (lines[r].Length == 0 && r == lines.Length - 1)
                {
                    break;
                }
                string[] fields = lines[r].Split('\x1f');
                DataRow dr = dt.NewRow();
                for (int c = 0; c < dt.Columns.Count && c < fields.Length; c++)
                {
                    // Every Access field comes back as a string or DBNull, with dates as text in
                    // the formats passed to mdb-export, unlike the real provider, which returns
                    // typed values such as Int32 or DateTime.
                    dr[c] = fields[c].Length == 0 ? (object)DBNull.Value : fields[c];
                }
                dt.Rows.Add(dr);
            }
            return dt;
        }

        private static string Quote(string arg)
        {
            return "\"" + arg.Replace("\"", "\\\"") + "\"";
        }

        private static string MdbTool(string tool, string args)
        {
            ProcessStartInfo psi = new ProcessStartInfo(tool, args);
            psi.UseShellExecute = false;
            psi.RedirectStandardOutput = true;
            psi.RedirectStandardError = true;
            psi.StandardOutputEncoding = Encoding.UTF8;
            using (Process p = Process.Start(psi))
            {
                string output = p.StandardOutput.ReadToEnd();
                string error = p.StandardError.ReadToEnd();
                p.WaitForExit();
                if (p.ExitCode != 0)
                {
                    throw new InvalidOperationException(tool + ": " + error.Trim());
                }
                return output;
            }
        }
    }

    public class OleDbCommand : IDisposable
    {
        private readonly string _sql;
        private readonly OleDbConnection _connection;

        public OleDbCommand(string sql, OleDbConnection connection)
        {
            _sql = sql;
            _connection = connection;
        }

        public OleDbDataReader ExecuteReader()
        {
            // Select never checks that the connection is open, so this also runs on a closed one;
            // the real ExecuteReader throws InvalidOperationException then.
            return new OleDbDataReader(_connection.Select(_sql));
        }

        public void Dispose()
        {
        }
    }

    public class OleDbDataReader : IDisposable
    {
        /// <summary>
        /// Only FieldCount and GetName are offered; rows cannot be read here, unlike the real
        /// reader with Read and GetValue.
        /// </summary>
        private readonly DataTable _table;

        internal OleDbDataReader(DataTable table)
        {
            _table = table;
        }

        public int FieldCount
        {
            get { return _table.Columns.Count; }
        }

        public string GetName(int index)
        {
            return _table.Columns[index].ColumnName;
        }

        public void Close()
        {
        }

        public void Dispose()
        {
        }
    }

    /// <summary>
    /// Fill opens the file itself, as the real adapter does with a closed connection.
    /// </summary>
    public class OleDbDataAdapter : IDisposable
    {
        private readonly string _sql;
        private readonly OleDbConnection _connection;

        public OleDbDataAdapter(string sql, OleDbConnection connection)
        {
            _sql = sql;
            _connection = connection;
        }

        public int Fill(DataTable table)
        {
            DataTable result = _connection.Select(_sql);
            table.Merge(result);
            return result.Rows.Count;
        }

        public void Dispose()
        {
        }
    }
}
