/*
 * Exports the rows of the purchase report grid on this form into a new Excel workbook, placing
 * them under four centred headings and above a bordered totals row. Each sheet column is formatted
 * by its grid position: grid index 3 is written as text, index 4 as a date, indexes 5 to 9 with
 * two decimals, and the rest as plain strings. The totals are not summed on the sheet. They are
 * read from the form's totalnontax, totaltax, totalcgst, totalsgst and grosstotal fields, so those
 * fields must already hold the figures for the rows shown in the grid.
 */
using Microsoft.Office.Interop.Excel;
using System;
using System.Drawing;
using System.Windows.Forms;
namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class GSTPURCHASETOEXCELONE : Form
    {
        /// <summary>
        /// Builds the report on the active sheet of a new, hidden Excel instance and shows Excel
        /// only after every value and format is written. Sheet layout: rows 2 to 5 hold the merged
        /// headings across A:J, row 6 stays blank, row 7 holds the grid's column headers, and data
        /// starts at row 8. The totals row sits at grid row count + 9, so one blank row separates
        /// it from the data. With 3 grid rows, data fills rows 8 to 10, row 11 is blank and totals
        /// land on row 12. Any exception stops the export where it happened, closes the hidden
        /// Excel instance and is shown as a message box.
        /// </summary>
        private void btnEXPORTTOEXCEL_Click(object sender, EventArgs e)
        {
            // This is declared outside the try block so the catch block can still reach the
            // instance and quit it.
            Microsoft.Office.Interop.Excel.Application excel = null;
            try
            {
                // An empty grid ends the click silently, with no Excel instance started and no
                // message shown.
                if(dgvPURCHASEREPORT.Rows.Count > 0)
                {
                    excel = new Microsoft.Office.Interop.Excel.Application();
                    // Every Cells, Range and Columns call made through this alias acts on the
                    // active sheet of the active workbook, so all writes below land on the sheet
                    // of the workbook added next.
                    Microsoft.Office.Interop.Excel._Application _application = excel;
                    // The workbook must be added before any range is touched, because the range
                    // calls need an active sheet to write to.
                    excel.Application.Workbooks.Add(Type.Missing);
                    // The headings always span the fixed block A to J, whatever number of columns
                    // the grid has.
                    excel.get_Range("A2", "J2").Merge(Type.Missing);
                    excel.get_Range("A2", "J2").Cells.HorizontalAlignment = XlHAlign.xlHAlignCenter;
                    excel.get_Range("A2", "J2").Font.Name = "Calibri";
                    excel.get_Range("A2", "J2").Font.Size = 18;
                    excel.get_Range("A2", "J2").Font.Bold = true;
                    excel.get_Range("A2", "J2").Font.Color = ColorTranslator.ToOle(Color.Black);
                    // Type.Missing is passed as the range value data type, so the trimmed firm
                    // text is written as plain content.
                    excel.get_Range("A2", "J2").set_Value(Type.Missing, cmbFIRM.Text.Trim());
                    excel.get_Range("A3", "J3").Merge(Type.Missing);
                    excel.get_Range("A3", "J3").Cells.HorizontalAlignment = XlHAlign.xlHAlignCenter;
                    excel.get_Range("A3", "J3").Font.Name = "Calibri";
                    excel.get_Range("A3", "J3").Font.Size = 16;
                    excel.get_Range("A3", "J3").Font.Bold = true;
                    excel.get_Range("A3", "J3").Font.Color = ColorTranslator.ToOle(Color.Blue);
                    excel.get_Range("A3", "J3").set_Value(Type.Missing, "PURCHASE");
                    excel.get_Range("A4", "J4").Merge(Type.Missing);
                    excel.get_Range("A4", "J4").Cells.HorizontalAlignment = XlHAlign.xlHAlignCenter;
                    excel.get_Range("A4", "J4").Font.Name = "Calibri";
                    excel.get_Range("A4", "J4").Font.Size = 14;
                    excel.get_Range("A4", "J4").Font.Bold = true;
                    excel.get_Range("A4", "J4").Font.Color = ColorTranslator.ToOle(Color.Crimson);
                    // The gstinno value is written unchanged.
                    excel.get_Range("A4", "J4").set_Value(Type.Missing, gstinno);
                    excel.get_Range("A5", "J5").Merge(Type.Missing);
                    excel.get_Range("A5", "J5").Cells.HorizontalAlignment = XlHAlign.xlHAlignCenter;
                    excel.get_Range("A5", "J5").Font.Name = "Calibri";
                    excel.get_Range("A5", "J5").Font.Size = 14;
                    excel.get_Range("A5", "J5").Font.Bold = true;
                    excel.get_Range("A5", "J5").Font.Color = ColorTranslator.ToOle(Color.Black);
                    excel.get_Range("A5", "J5").set_Value(Type.Missing, "MONTH : " + cmbMonth.Text.Trim() + " " + cmbYear.Text.Trim());
                    // Grid columns count from 0 and Excel columns count from 1, so the header of
                    // grid column p - 1 goes to sheet column p in row 7. For example, grid column
                    // 0's header lands in A7 and grid column 9's header lands in J7.
                    for (Int32 p = 1; p < dgvPURCHASEREPORT.Columns.Count + 1; p++)
                    {
                        // Sheet columns 6 to 10 are the same columns as grid indexes 5 to 9, which
                        // the data loop formats as two-decimal numbers. Right-aligning their
                        // headers keeps each header over its figures. Any grid column beyond the
                        // tenth takes the plain branch.
                        if (p == 6 || p == 7 || p == 8 || p == 9 || p == 10)
                        {
                            excel.get_Range(_application.Cells[7, p], _application.Cells[7, p]).Cells.HorizontalAlignment = XlHAlign.xlHAlignRight;
                            excel.get_Range(_application.Cells[7, p], _application.Cells[7, p]).Font.Name = "Calibri";
                            excel.get_Range(_application.Cells[7, p], _application.Cells[7, p]).Font.Size = 12;
                            excel.get_Range(_application.Cells[7, p], _application.Cells[7, p]).Font.Bold = true;
                            excel.get_Range(_application.Cells[7, p], _application.Cells[7, p]).Value = dgvPURCHASEREPORT.Columns[p - 1].HeaderText;
                        }
                        else
                        {
                            excel.get_Range(_application.Cells[7, p], _application.Cells[7, p]).Font.Name = "Calibri";
                            excel.get_Range(_application.Cells[7, p], _application.Cells[7, p]).Font.Size = 12;
                            excel.get_Range(_application.Cells[7, p], _application.Cells[7, p]).Font.Bold = true;
                            excel.get_Range(_application.Cells[7, p], _application.Cells[7, p]).Value = dgvPURCHASEREPORT.Columns[p - 1].HeaderText;
                        }
                    }
                    // Grid row ji is written to sheet row ji + 8, and grid column i to sheet
                    // column i + 1. For example, grid cell (0, 0) goes to A8.
                    for (Int32 ji = 0; ji < dgvPURCHASEREPORT.Rows.Count; ji++)
                    {
                        for (Int32 i = 0; i < dgvPURCHASEREPORT.Columns.Count; i++)
                        {
                            if (i == 3)
                            {
                                // The text format is set before the value is written, so Excel
                                // keeps the string as typed instead of converting it to a number.
                                // Leading zeros are kept this way. The string comes from
                                // FormattedValue, so it matches what the grid displays.
                                _application.Cells[ji + 8, i + 1].NumberFormat = "@";
                                String StrValue = dgvPURCHASEREPORT.Rows[ji].Cells[i].FormattedValue.ToString();
                                _application.Cells[ji + 8, i + 1] = StrValue;
                            }
                            else if (i == 4)
                            {
                                // Grid column 4 must hold something Convert.ToDateTime accepts. A
                                // null value becomes DateTime.MinValue, while DBNull or unparsable
                                // text throws, and the catch block then ends the export halfway
                                // and closes Excel unshown. The date is written as a real DateTime,
                                // so the dd/MM/yyyy format applied afterwards only changes how it
                                // displays, not the stored value.
                                DateTime DtValue = Convert.ToDateTime(dgvPURCHASEREPORT.Rows[ji].Cells[i].Value);
                                _application.Cells[ji + 8, i + 1] = DtValue;
                                _application.Cells[ji + 8, i + 1].NumberFormat = "dd/MM/yyyy";
                            }
                            else if (i == 5 || i == 6 || i == 7 || i == 8 || i == 9)
                            {
                                // The format is applied before the string is written, so Excel
                                // converts numeric text into a number shown with two decimals. For
                                // example, "1234.5" displays as 1234.50. A null cell value throws
                                // at ToString, and the catch block then ends the export.
                                _application.Cells[ji + 8, i + 1].NumberFormat = "0.00";
                                _application.Cells[ji + 8, i + 1] = dgvPURCHASEREPORT.Rows[ji].Cells[i].Value.ToString();
                            }
                            else
                            {
                                // Every other column is written as the ToString of the cell value,
                                // with no number format set.
                                _application.Cells[ji + 8, i + 1] = dgvPURCHASEREPORT.Rows[ji].Cells[i].Value.ToString();
                            }
                        }
                    }
                    // The thick border runs around sheet columns 1 to 10 of the totals row. With 3
                    // grid rows that is A12 to J12.
                    _application.Range[_application.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 1], _application.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 10]].BorderAround(XlLineStyle.xlContinuous, XlBorderWeight.xlThick, XlColorIndex.xlColorIndexAutomatic, XlColorIndex.xlColorIndexAutomatic);
                    // The TOTAL label goes in column E, directly to the left of the totals in F to
                    // J, which line up under the numeric headers.
                    excel.get_Range(_application.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 5], _application.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 5]).Font.Size = 14;
                    excel.get_Range(_application.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 5], _application.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 5]).Font.Bold = true;
                    excel.get_Range(_application.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 5], _application.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 5]).Value = "TOTAL";
                    excel.get_Range(_application.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 6], _application.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 6]).Font.Size = 14;
                    excel.get_Range(_application.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 6], _application.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 6]).Font.Bold = true;
                    excel.get_Range(_application.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 6], _application.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 6]).Font.Color = ColorTranslator.ToOle(Color.Blue);
                    // The five totals are written to columns F to J in this order: totalnontax,
                    // totaltax, totalcgst, totalsgst, grosstotal. This matches grid indexes 5 to
                    // 9, so the order of those grid columns and of these fields must stay the
                    // same.
                    excel.get_Range(_application.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 6], _application.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 6]).Value = totalnontax;
                    excel.get_Range(_application.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 7], _application.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 7]).Font.Size = 14;
                    excel.get_Range(_application.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 7], _application.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 7]).Font.Bold = true;
                    excel.get_Range(_application.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 7], _application.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 7]).Font.Color = ColorTranslator.ToOle(Color.Blue);
                    excel.get_Range(_application.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 7], _application.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 7]).Value = totaltax;
                    excel.get_Range(_application.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 8], _application.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 8]).Font.Size = 14;
                    excel.get_Range(_application.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 8], _application.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 8]).Font.Bold = true;
                    excel.get_Range(_application.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 8], _application.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 8]).Font.Color = ColorTranslator.ToOle(Color.Blue);
                    excel.get_Range(_application.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 8], _application.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 8]).Value = totalcgst;
                    excel.get_Range(_application.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 9], _application.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 9]).Font.Size = 14;
                    excel.get_Range(_application.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 9], _application.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 9]).Font.Bold = true;
                    excel.get_Range(_application.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 9], _application.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 9]).Font.Color = ColorTranslator.ToOle(Color.Blue);
                    excel.get_Range(_application.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 9], _application.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 9]).Value = totalsgst;
                    excel.get_Range(_application.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 10], _application.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 10]).Font.Size = 14;
                    excel.get_Range(_application.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 10], _application.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 10]).Font.Bold = true;
                    excel.get_Range(_application.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 10], _application.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 10]).Font.Color = ColorTranslator.ToOle(Color.Blue);
                    excel.get_Range(_application.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 10], _application.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 10]).Value = grosstotal;
                    // AutoFit runs after all values are written, so the column widths reflect the
                    // final contents, including the totals row.
                    _application.Columns.AutoFit();
                    // Excel becomes visible only at this point. An exception raised earlier leaves
                    // it hidden, and the catch block quits it.
                    _application.Visible = true;
                }
            }
            catch (Exception ex)
            {
                // Only the exception message is shown. The Excel instance started above is
                // closed here without saving.
                if (excel != null)
                {
                    // Alerts are switched off so that Quit closes the unsaved workbook without
                    // asking whether to save it.
                    excel.DisplayAlerts = false;
                    excel.Quit();
                }
                // The message box is shown after Excel has been quit, so no hidden instance is
                // left running while the user reads it.
                MessageBox.Show(ex.Message);
            }
        }
    }
}
