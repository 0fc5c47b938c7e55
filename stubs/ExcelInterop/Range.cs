// Stand-in for Microsoft.Office.Interop.Excel (see Application.cs): ranges, fonts, fills, kept in memory.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;

namespace Microsoft.Office.Interop.Excel
{
    internal enum RangeKind
    {
        Cells,
        Columns
    }

    /// <summary>A rectangle of cells (rows and columns counted from 1).</summary>
    public class Range
    {
        internal readonly Sheet Sheet;
        internal readonly int Row1, Col1, Row2, Col2;
        readonly RangeKind kind;

        internal Range(Sheet sheet, int row1, int col1, int row2, int col2, RangeKind kind)
        {
            Sheet = sheet;
            Row1 = row1;
            Col1 = col1;
            Row2 = row2;
            Col2 = col2;
            this.kind = kind;
        }

        /// <summary>
        /// Cells[row, column] (relative to this range) or, on Columns, Columns[n]: a range. Assigning to it
        /// sets that cell's value.
        /// </summary>
        public dynamic this[object RowIndex, object ColumnIndex = null]
        {
            get { return At(RowIndex, ColumnIndex); }
            set { At(RowIndex, ColumnIndex).Value = value; }
        }

        Range At(object rowIndex, object columnIndex)
        {
            if (kind == RangeKind.Columns)
            {
                int column = Col1 + Convert.ToInt32(rowIndex) - 1;
                return new Range(Sheet, Row1, column, Row2, column, RangeKind.Columns);
            }
            int row = Row1 + Convert.ToInt32(rowIndex) - 1;
            // With no column index, this stub takes row n, column 1; Excel's Cells(n) on a range
            // counts cells across each row, then down.
            int col = Col1 + (_Application.IsMissing(columnIndex) ? 1 : Convert.ToInt32(columnIndex)) - 1;
            return new Range(Sheet, row, col, row, col, RangeKind.Cells);
        }

        public Range Cells => new Range(Sheet, Row1, Col1, Row2, Col2, RangeKind.Cells);
        public Font Font => new Font(this);
        public Interior Interior => new Interior(this);

        /// <summary>The top-left cell's value; setting it sets every cell of the range.</summary>
        public object Value
        {
            // This stub gives the top-left cell's value for any range, while Excel gives a
            // two-dimensional array for a range of several cells.
            get { return Sheet.Get(Row1, Col1).Value; }
            set { ForEach(c => c.Value = value); }
        }

        public void set_Value(object RangeValueDataType, object value) => Value = value;

        public object NumberFormat
        {
            get { return Sheet.Get(Row1, Col1).NumberFormat; }
            set { ForEach(c => c.NumberFormat = Convert.ToString(value)); }
        }

        public object HorizontalAlignment
        {
            get { return Sheet.Get(Row1, Col1).HAlign; }
            set { ForEach(c => c.HAlign = (XlHAlign)Convert.ToInt32(value)); }
        }

        /// <summary>Hides or shows whole columns (the program hides columns only).</summary>
        public object Hidden
        {
            get { return Sheet.HiddenColumns.Contains(Col1); }
            set
            {
                for (int c = Col1; c <= Col2; c++)
                {
                    if (Convert.ToBoolean(value))
                        Sheet.HiddenColumns.Add(c);
                    else
                        Sheet.HiddenColumns.Remove(c);
                }
            }
        }

        public void Merge(object Across = null)
        {
            // Across is ignored here; in Excel, true merges each row of the range on its own.
            Sheet.Merges.Add(new[] { Row1, Col1, Row2, Col2 });
        }

        public object BorderAround(object LineStyle = null, XlBorderWeight Weight = XlBorderWeight.xlThin,
            XlColorIndex ColorIndex = XlColorIndex.xlColorIndexAutomatic, object Color = null)
        {
            // Only the weight is recorded here; line style and colours are ignored, unlike Excel,
            // which draws the border with them.
            Sheet.Borders.Add(new KeyValuePair<int[], XlBorderWeight>(new[] { Row1, Col1, Row2, Col2 }, Weight));
            return true;
        }

        public object AutoFit()
        {
            // This stub only sets one flag for the whole sheet, while Excel fits the range's
            // columns or rows to their contents.
            Sheet.AutoFit = true;
            return true;
        }

        internal void ForEach(Action<Cell> action)
        {
            for (int r = Row1; r <= Row2; r++)
                for (int c = Col1; c <= Col2; c++)
                    action(Sheet.Get(r, c));
        }

        /// <summary>"A2", "$A$2", "A2:AG2".</summary>
        internal static Range Parse(Sheet sheet, string address)
        {
            string[] parts = address.Replace("$", "").Split(':');
            int[] first = ParseCell(parts[0]);
            int[] last = parts.Length > 1 ? ParseCell(parts[1]) : first;
            return new Range(sheet, Math.Min(first[0], last[0]), Math.Min(first[1], last[1]),
                Math.Max(first[0], last[0]), Math.Max(first[1], last[1]), RangeKind.Cells);
        }

        static int[] ParseCell(string cell)
        {
            Match m = Regex.Match(cell.Trim().ToUpperInvariant(), "^([A-Z]+)([0-9]+)$");
            if (!m.Success)
                throw new ArgumentException("Not a cell address: " + cell);
            int col = 0;
            foreach (char ch in m.Groups[1].Value)
                col = col * 26 + (ch - 'A' + 1);
            return new[] { int.Parse(m.Groups[2].Value, CultureInfo.InvariantCulture), col };
        }
    }

    public class Font
    {
        readonly Range range;

        internal Font(Range range)
        {
            this.range = range;
        }

        public object Bold
        {
            get { return range.Sheet.Get(range.Row1, range.Col1).Bold; }
            set { range.ForEach(c => c.Bold = Convert.ToBoolean(value)); }
        }

        /// <summary>An OLE colour (0x00BBGGRR), as ColorTranslator.ToOle gives.</summary>
        public object Color
        {
            get { return range.Sheet.Get(range.Row1, range.Col1).FontColor; }
            set { range.ForEach(c => c.FontColor = Convert.ToInt32(value)); }
        }

        public object Name
        {
            get { return range.Sheet.Get(range.Row1, range.Col1).FontName; }
            set { range.ForEach(c => c.FontName = Convert.ToString(value)); }
        }

        public object Size
        {
            get { return range.Sheet.Get(range.Row1, range.Col1).FontSize; }
            set { range.ForEach(c => c.FontSize = Convert.ToDouble(value)); }
        }
    }

    public class Interior
    {
        readonly Range range;

        internal Interior(Range range)
        {
            this.range = range;
        }

        /// <summary>An OLE colour (0x00BBGGRR).</summary>
        public object Color
        {
            get { return range.Sheet.Get(range.Row1, range.Col1).FillColor; }
            set { range.ForEach(c => c.FillColor = Convert.ToInt32(value)); }
        }
    }
}
