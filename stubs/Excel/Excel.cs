// Stand-in for Microsoft.Office.Interop.Excel, reading and writing .xls files with NPOI. Only the
// types and members the program's screens use.
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace Microsoft.Office.Interop.Excel
{
    public class Application
    {
        public Workbooks Workbooks { get; } = new Workbooks();

        public bool DisplayAlerts { get; set; }

        public void Quit()
        {
        }
    }

    public class Workbooks
    {
        /// <summary>
        /// Opens the workbook in the file at template.
        /// </summary>
        public _Workbook Add(object template)
        {
            using (FileStream stream = File.OpenRead((string)template))
            {
                return new _Workbook(new HSSFWorkbook(stream));
            }
        }
    }

    public class _Workbook
    {
        private readonly HSSFWorkbook _book;

        internal _Workbook(HSSFWorkbook book)
        {
            _book = book;
            Worksheets = new Sheets(book);
        }

        public Sheets Worksheets { get; private set; }

        public void SaveCopyAs(object fileName)
        {
            using (FileStream stream = File.Create((string)fileName))
            {
                _book.Write(stream);
            }
        }

        public void Close(object saveChanges, object fileName, object routeWorkbook)
        {
            _book.Close();
        }
    }

    public class Sheets
    {
        private readonly HSSFWorkbook _book;

        internal Sheets(HSSFWorkbook book)
        {
            _book = book;
        }

        /// <summary>
        /// The worksheet at a position counted from 1.
        /// </summary>
        public object this[object index]
        {
            get { return new Worksheet(_book.GetSheetAt((int)index - 1)); }
        }
    }

    public class Worksheet
    {
        private readonly ISheet _sheet;

        internal Worksheet(ISheet sheet)
        {
            _sheet = sheet;
        }

        /// <summary>
        /// From row 1 to the last row that holds anything.
        /// </summary>
        public Range UsedRange
        {
            get { return new Range(_sheet, _sheet.PhysicalNumberOfRows == 0 ? 0 : _sheet.LastRowNum + 1); }
        }

        public Range Cells
        {
            get { return new Range(_sheet, 0); }
        }
    }

    /// <summary>
    /// A block of rows, or one cell; rows and columns are counted from 1.
    /// </summary>
    public class Range
    {
        private readonly ISheet _sheet;
        private readonly ICell _cell;

        internal Range(ISheet sheet, int count, ICell cell = null)
        {
            _sheet = sheet;
            Count = count;
            _cell = cell;
        }

        public int Count { get; private set; }

        public Range Rows
        {
            get { return this; }
        }

        public object this[object row, object column]
        {
            get
            {
                IRow sheetRow = _sheet.GetRow((int)row - 1);
                return new Range(_sheet, 1, sheetRow == null ? null : sheetRow.GetCell((int)column - 1));
            }
        }

        /// <summary>
        /// A number, a text or a truth value; null for an empty cell.
        /// </summary>
        public object Value2
        {
            get
            {
                CellType type = _cell == null ? CellType.Blank : _cell.CellType == CellType.Formula ? _cell.CachedFormulaResultType : _cell.CellType;
                switch (type)
                {
                    case CellType.Numeric:
                        return _cell.NumericCellValue;
                    case CellType.String:
                        return _cell.StringCellValue.Length == 0 ? null : _cell.StringCellValue;
                    case CellType.Boolean:
                        return _cell.BooleanCellValue;
                    default:
                        return null;
                }
            }
        }
    }
}
