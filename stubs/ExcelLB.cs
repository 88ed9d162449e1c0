// Stand-in for AlroTia.ExcelLB, the maker's wrapper of Excel automation (Excel through COM), which
// no registry serves and which cannot run here. It keeps the workbook that CEx fills in memory
// and writes it with NPOI on SaveAs: .xls through HSSF, .xlsx through XSSF. Only the members that
// CEx calls are here.
using System;
using System.Collections.Generic;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

namespace AlroTia
{
    public class ExcelLB : IDisposable
    {
        private class Cell
        {
            public object Value;
            public bool IsText;
        }

        private class Sheet
        {
            public string Name;
            public Dictionary<Tuple<int, int>, Cell> Cells = new Dictionary<Tuple<int, int>, Cell>();
        }

        private class Book
        {
            public List<Sheet> Sheets = new List<Sheet>();
        }

        private class Range
        {
            public Cell Cell;
        }

        private List<Book> _books = new List<Book>();

        /// <summary>
        /// No window is ever shown here, so Visible and DisplayAlerts are only kept.
        /// </summary>
        public bool Visible { get; set; }

        public bool DisplayAlerts { get; set; }

        public object Workbooks
        {
            get { return _books; }
        }

        /// <summary>
        /// A new workbook holds one empty sheet, as Excel's does.
        /// </summary>
        public object AddBook(object workbooks)
        {
            Book book = new Book();
            book.Sheets.Add(new Sheet { Name = "Sheet1" });
            ((List<Book>)workbooks).Add(book);
            return book;
        }

        public object GetSheets(object book)
        {
            return ((Book)book).Sheets;
        }

        /// <summary>
        /// index is 1-based, as in Excel.
        /// </summary>
        public object GetSheet(object sheets, int index)
        {
            return ((List<Sheet>)sheets)[index - 1];
        }

        /// <summary>
        /// row and col are 1-based, as in Excel.
        /// </summary>
        public object GetRange(object sheet, int row, int col)
        {
            Dictionary<Tuple<int, int>, Cell> cells = ((Sheet)sheet).Cells;
            Tuple<int, int> key = Tuple.Create(row, col);
            Cell cell;
            if (!cells.TryGetValue(key, out cell))
            {
                cell = new Cell();
                cells.Add(key, cell);
            }
            return new Range { Cell = cell };
        }

        public void SetRange(object range, object value)
        {
            ((Range)range).Cell.Value = value;
        }

        /// <summary>
        /// Only "@" (text) changes what is written; other formats are kept as General.
        /// </summary>
        public void SetNumberFormatLocal(object range, string format)
        {
            ((Range)range).Cell.IsText = format == "@";
        }

        public void ReleaseObject(object obj)
        {
        }

        public void SaveAs(object book, string path)
        {
            IWorkbook wb;
            if (Path.GetExtension(path).ToLower() == ".xlsx")
            {
                wb = new XSSFWorkbook();
            }
            else
            {
                wb = new HSSFWorkbook();
            }
            ICellStyle textStyle = wb.CreateCellStyle();
            textStyle.DataFormat = wb.CreateDataFormat().GetFormat("@");

            foreach (Sheet sheet in ((Book)book).Sheets)
            {
                ISheet ws = wb.CreateSheet(sheet.Name);
                foreach (KeyValuePair<Tuple<int, int>, Cell> pair in sheet.Cells)
                {
                    object value = pair.Value.Value;
                    if (value == null || value is DBNull)
                    {
                        continue;
                    }
                    IRow row = ws.GetRow(pair.Key.Item1 - 1) ?? ws.CreateRow(pair.Key.Item1 - 1);
                    ICell cell = row.CreateCell(pair.Key.Item2 - 1);
                    if (pair.Value.IsText)
                    {
                        cell.CellStyle = textStyle;
                        cell.SetCellValue(value.ToString());
                    }
                    else if (value is string || value is bool || value is DateTime)
                    {
                        cell.SetCellValue(value.ToString());
                    }
                    else
                    {
                        cell.SetCellValue(Convert.ToDouble(value));
                    }
                }
            }

            using (FileStream fs = new FileStream(path, FileMode.Create, FileAccess.Write))
            {
                wb.Write(fs);
            }
        }

        public void CloseBook(object book)
        {
            _books.Remove((Book)book);
        }

        public void Quit()
        {
            _books.Clear();
        }

        public void Dispose()
        {
        }
    }
}
