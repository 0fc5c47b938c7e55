// Stand-in for Microsoft.Office.Interop.Excel (the host program Excel), which can't be had here.
// Cells, ranges, fonts and formats are kept in memory; when the code shows the workbook (Visible = true)
// ClosedXML writes each workbook as an .xlsx into a folder: environment variable TMS_EXCEL_DIR, default
// $TMPDIR/tms-excel, one new file per workbook (Book<n>-<timestamp>.xlsx; Workbook.FullName gives the path).
// Only the members the program uses are here.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlHAlign
    {
        xlHAlignCenter = -4108,
        xlHAlignGeneral = 1,
        xlHAlignLeft = -4131,
        xlHAlignRight = -4152
    }

    public enum XlLineStyle
    {
        xlContinuous = 1,
        xlLineStyleNone = -4142
    }

    public enum XlBorderWeight
    {
        xlHairline = 1,
        xlThin = 2,
        xlMedium = -4138,
        xlThick = 4
    }

    public enum XlColorIndex
    {
        xlColorIndexAutomatic = -4105,
        xlColorIndexNone = -4142
    }

    /// <summary>The application: its cells, columns and ranges are those of the active (last added) workbook's sheet.</summary>
    public class _Application
    {
        internal readonly List<Workbook> books = new List<Workbook>();
        bool visible;

        internal _Application()
        {
            Workbooks = new Workbooks(this);
            Range = new RangeIndexer(this);
        }

        public Application Application => (Application)this;
        public Workbooks Workbooks { get; }

        /// <summary>Kept only; this stand-in never asks the user anything.</summary>
        public bool DisplayAlerts { get; set; }

        /// <summary>Closes every open workbook without writing it.</summary>
        public void Quit()
        {
            books.Clear();
        }

        public bool Visible
        {
            get { return visible; }
            set
            {
                visible = value;
                if (value)
                    foreach (Workbook book in books)
                        book.Write();
            }
        }

        public Range Cells => new Range(Sheet, 1, 1, Sheet.MaxRow, Sheet.MaxColumn, RangeKind.Cells);
        public Range Columns => new Range(Sheet, 1, 1, Sheet.MaxRow, Sheet.MaxColumn, RangeKind.Columns);

        /// <summary>Range[cell1, cell2]: cells named "A2" / "A2:B3" or given as ranges.</summary>
        public RangeIndexer Range { get; }

        public Range get_Range(object Cell1, object Cell2 = null) => Range[Cell1, Cell2];

        internal Sheet Sheet
        {
            get
            {
                if (books.Count == 0)
                    throw new InvalidOperationException("No workbook is open (call Workbooks.Add first).");
                return books[books.Count - 1].Sheet;
            }
        }

        public class RangeIndexer
        {
            readonly _Application app;

            internal RangeIndexer(_Application app)
            {
                this.app = app;
            }

            public Range this[object Cell1, object Cell2 = null]
            {
                get
                {
                    Range first = ToRange(Cell1);
                    if (IsMissing(Cell2))
                        return first;
                    Range second = ToRange(Cell2);
                    return new Range(app.Sheet, Math.Min(first.Row1, second.Row1), Math.Min(first.Col1, second.Col1),
                        Math.Max(first.Row2, second.Row2), Math.Max(first.Col2, second.Col2), RangeKind.Cells);
                }
            }

            Range ToRange(object cell)
            {
                if (cell is Range range)
                    return range;
                return global::Microsoft.Office.Interop.Excel.Range.Parse(app.Sheet, Convert.ToString(cell));
            }
        }

        internal static bool IsMissing(object value) => value == null || value == Type.Missing;
    }

    public class Application : _Application
    {
    }

    public class Workbooks
    {
        readonly _Application app;

        internal Workbooks(_Application app)
        {
            this.app = app;
        }

        public Workbook Add(object Template = null)
        {
            var book = new Workbook();
            app.books.Add(book);
            return book;
        }
    }

    public class Workbook
    {
        static int bookCount;
        readonly int number = Interlocked.Increment(ref bookCount);
        internal readonly Sheet Sheet = new Sheet();

        /// <summary>Path of the .xlsx once written (empty before).</summary>
        public string FullName { get; private set; } = "";

        internal void Write()
        {
            if (FullName.Length == 0)
            {
                string dir = Environment.GetEnvironmentVariable("TMS_EXCEL_DIR");
                if (string.IsNullOrEmpty(dir))
                    dir = Path.Combine(Path.GetTempPath(), "tms-excel");
                Directory.CreateDirectory(dir);
                FullName = Path.Combine(dir, "Book" + number + "-" + DateTime.Now.ToString("yyyyMMdd-HHmmss-fff") + ".xlsx");
            }
            Sheet.WriteXlsx(FullName);
        }
    }
}
