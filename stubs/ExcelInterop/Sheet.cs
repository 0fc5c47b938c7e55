// Stand-in for Microsoft.Office.Interop.Excel (see Application.cs): the in-memory sheet and its hand-over to ClosedXML.
using System;
using System.Collections.Generic;
using System.Globalization;
using ClosedXML.Excel;

namespace Microsoft.Office.Interop.Excel
{
    internal class Cell
    {
        public object Value;
        public string NumberFormat;
        public XlHAlign? HAlign;
        public bool? Bold;
        public int? FontColor;
        public string FontName;
        public double? FontSize;
        public int? FillColor;
    }

    internal class Sheet
    {
        public const int MaxRow = 1048576;
        public const int MaxColumn = 16384;
        public readonly Dictionary<long, Cell> Cells = new Dictionary<long, Cell>();
        public readonly List<int[]> Merges = new List<int[]>();
        public readonly List<KeyValuePair<int[], XlBorderWeight>> Borders = new List<KeyValuePair<int[], XlBorderWeight>>();
        public readonly HashSet<int> HiddenColumns = new HashSet<int>();
        public bool AutoFit;

        public Cell Get(int row, int col)
        {
            long key = (long)row * (MaxColumn + 1) + col;
            if (!Cells.TryGetValue(key, out Cell cell))
                Cells[key] = cell = new Cell();
            return cell;
        }

        public void WriteXlsx(string path)
        {
            using (var book = new XLWorkbook())
            {
                IXLWorksheet ws = book.Worksheets.Add("Sheet1");
                foreach (var entry in Cells)
                {
                    Cell cell = entry.Value;
                    IXLCell target = ws.Cell((int)(entry.Key / (MaxColumn + 1)), (int)(entry.Key % (MaxColumn + 1)));
                    SetValue(target, cell);
                    if (!string.IsNullOrEmpty(cell.NumberFormat) && cell.NumberFormat != "General")
                        target.Style.NumberFormat.Format = cell.NumberFormat;
                    if (cell.HAlign.HasValue)
                        target.Style.Alignment.Horizontal = cell.HAlign == XlHAlign.xlHAlignCenter ? XLAlignmentHorizontalValues.Center
                            : cell.HAlign == XlHAlign.xlHAlignRight ? XLAlignmentHorizontalValues.Right
                            : cell.HAlign == XlHAlign.xlHAlignLeft ? XLAlignmentHorizontalValues.Left
                            : XLAlignmentHorizontalValues.General;
                    if (cell.Bold.HasValue)
                        target.Style.Font.Bold = cell.Bold.Value;
                    if (cell.FontName != null)
                        target.Style.Font.FontName = cell.FontName;
                    if (cell.FontSize.HasValue)
                        target.Style.Font.FontSize = cell.FontSize.Value;
                    if (cell.FontColor.HasValue)
                        target.Style.Font.FontColor = FromOle(cell.FontColor.Value);
                    if (cell.FillColor.HasValue)
                        target.Style.Fill.BackgroundColor = FromOle(cell.FillColor.Value);
                }
                foreach (int[] m in Merges)
                    ws.Range(m[0], m[1], m[2], m[3]).Merge();
                foreach (var b in Borders)
                    ws.Range(b.Key[0], b.Key[1], b.Key[2], b.Key[3]).Style.Border.OutsideBorder =
                        b.Value == XlBorderWeight.xlThick ? XLBorderStyleValues.Thick
                        : b.Value == XlBorderWeight.xlMedium ? XLBorderStyleValues.Medium
                        : b.Value == XlBorderWeight.xlHairline ? XLBorderStyleValues.Hair
                        : XLBorderStyleValues.Thin;
                // Unlike Excel, which fits column widths at the moment AutoFit is called, this
                // stub only records a flag and fits the used columns once at save time, so values
                // written after the call are fitted too; hidden columns are applied afterwards.
                if (AutoFit)
                    ws.ColumnsUsed().AdjustToContents();
                foreach (int c in HiddenColumns)
                    ws.Column(c).Hide();
                book.SaveAs(path);
            }
        }

        static void SetValue(IXLCell target, Cell cell)
        {
            object value = cell.Value;
            switch (value)
            {
                case null:
                    return;
                case string text:
                    // Excel turns a number typed into a cell into a number unless the cell is formatted as text ("@").
                    if (cell.NumberFormat != "@" && double.TryParse(text, NumberStyles.Float, CultureInfo.CurrentCulture, out double number))
                        target.Value = number;
                    else
                        target.Value = text;
                    return;
                case DateTime date:
                    target.Value = date;
                    return;
                case bool flag:
                    target.Value = flag;
                    return;
                default:
                    if (value is IConvertible && !(value is char))
                        target.Value = Convert.ToDouble(value, CultureInfo.InvariantCulture);
                    else
                        target.Value = Convert.ToString(value);
                    return;
            }
        }

        static XLColor FromOle(int ole) => XLColor.FromArgb(ole & 0xFF, (ole >> 8) & 0xFF, (ole >> 16) & 0xFF);
    }
}
