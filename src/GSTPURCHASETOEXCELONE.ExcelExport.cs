using Microsoft.Office.Interop.Excel;
using System;
using System.Drawing;
using System.Windows.Forms;
using Font = Microsoft.Office.Interop.Excel.Font;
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
            Microsoft.Office.Interop.Excel.Application excel = null;
            try
            {
                // An empty grid exports nothing and shows no message, so no Excel instance is
                // started.
                if(dgvPURCHASEREPORT.Rows.Count > 0)
                {
                    excel = new Microsoft.Office.Interop.Excel.Application();
                    Microsoft.Office.Interop.Excel._Application _application = excel;
                    _Application excelApplication = excel.Application;
                    Object missing = Type.Missing;
                    // Every later get_Range and Cells call goes to the application's active sheet.
                    // This relies on the workbook added here being the active one, so nothing may
                    // activate another workbook before the writes finish.
                    excelApplication.Workbooks.Add(missing);
                    Object startCell1 = "A2";
                    Object endCell1 = "J2";
                    // Cells are merged before any formatting or value is applied. A merged range
                    // keeps its value in its top-left cell, so the text written later to A2:J2
                    // shows once, centred across the ten columns.
                    Range range1 = excel.get_Range(startCell1, endCell1);
                    Object missing1 = Type.Missing;
                    range1.Merge(missing1);
                    Object startCell2 = "A2";
                    Object endCell2 = "J2";
                    Range range2 = excel.get_Range(startCell2, endCell2);
                    dynamic cells1 = range2.Cells;
                    XlHAlign xlHAlign1 = XlHAlign.xlHAlignCenter;
                    cells1.HorizontalAlignment = xlHAlign1;
                    Object startCell3 = "A2";
                    Object endCell3 = "J2";
                    Range range3 = excel.get_Range(startCell3, endCell3);
                    Font font1 = range3.Font;
                    String ExcelFirstHeaderFont1 = "Calibri";
                    font1.Name = ExcelFirstHeaderFont1;
                    Object startCell4 = "A2";
                    Object endCell4 = "J2";
                    Range range4 = excel.get_Range(startCell4, endCell4);
                    Font font2 = range4.Font;
                    Int32 ExcelSecondHeaderFontSize1 = 18;
                    font2.Size = ExcelSecondHeaderFontSize1;
                    Object startCell5 = "A2";
                    Object endCell5 = "J2";
                    Range range5 = excel.get_Range(startCell5, endCell5);
                    Font font3 = range5.Font;
                    Boolean ExcelFontBold1 = true;
                    font3.Bold = ExcelFontBold1;
                    Object startCell6 = "A2";
                    Object endCell6 = "J2";
                    Range range6 = excel.get_Range(startCell6, endCell6);
                    Font font4 = range6.Font;
                    System.Drawing.Color color1 = Color.Black;
                    // Excel's Font.Color takes an OLE colour value, which differs from the packed
                    // value of System.Drawing.Color. ColorTranslator.ToOle does this conversion,
                    // and every colour in this method goes through it.
                    dynamic oleColor1 = System.Drawing.ColorTranslator.ToOle(color1);
                    font4.Color = oleColor1;
                    Object startCell7 = "A2";
                    Object endCell7 = "J2";
                    Range range7 = excel.get_Range(startCell7, endCell7);
                    // The firm heading is the combo box's visible text with surrounding spaces
                    // trimmed. An empty selection gives an empty merged heading, not an error.
                    String FirmName1 = cmbFIRM.Text.Trim();
                    Object missing2 = Type.Missing;
                    range7.set_Value(missing2, FirmName1);
                    Object startCell8 = "A3";
                    Object endCell8 = "J3";
                    Range range8 = excel.get_Range(startCell8, endCell8);
                    Object missing3 = Type.Missing;
                    range8.Merge(missing3);
                    Object startCell9 = "A3";
                    Object endCell9 = "J3";
                    Range range9 = excel.get_Range(startCell9, endCell9);
                    dynamic cells2 = range9.Cells;
                    XlHAlign xlHAlign2 = XlHAlign.xlHAlignCenter;
                    cells2.HorizontalAlignment = xlHAlign2;
                    Object startCell10 = "A3";
                    Object endCell10 = "J3";
                    Range range10 = excel.get_Range(startCell10, endCell10);
                    Font font5 = range10.Font;
                    String ExcelFirstHeaderFont2 = "Calibri";
                    font5.Name = ExcelFirstHeaderFont2;
                    Object startCell11 = "A3";
                    Object endCell11 = "J3";
                    Range range11 = excel.get_Range(startCell11, endCell11);
                    Font font6 = range11.Font;
                    Int32 ExcelSecondHeaderFontSize2 = 16;
                    font6.Size = ExcelSecondHeaderFontSize2;
                    Object startCell12 = "A3";
                    Object endCell12 = "J3";
                    Range range12 = excel.get_Range(startCell12, endCell12);
                    Font font7 = range12.Font;
                    Boolean ExcelFontBold2 = true;
                    font7.Bold = ExcelFontBold2;
                    Object startCell13 = "A3";
                    Object endCell13 = "J3";
                    Range range13 = excel.get_Range(startCell13, endCell13);
                    Font font8 = range13.Font;
                    System.Drawing.Color color2 = Color.Blue;
                    dynamic oleColor2 = System.Drawing.ColorTranslator.ToOle(color2);
                    font8.Color = oleColor2;
                    Object startCell14 = "A3";
                    Object endCell14 = "J3";
                    Range range14 = excel.get_Range(startCell14, endCell14);
                    String TextName1 = "PURCHASE";
                    Object missing4 = Type.Missing;
                    range14.set_Value(missing4, TextName1);
                    Object startCell15 = "A4";
                    Object endCell15 = "J4";
                    Range range15 = excel.get_Range(startCell15, endCell15);
                    Object missing5 = Type.Missing;
                    range15.Merge(missing5);
                    Object startCell16 = "A4";
                    Object endCell16 = "J4";
                    Range range16 = excel.get_Range(startCell16, endCell16);
                    dynamic cells3 = range16.Cells;
                    XlHAlign xlHAlign3 = XlHAlign.xlHAlignCenter;
                    cells3.HorizontalAlignment = xlHAlign3;
                    Object startCell17 = "A4";
                    Object endCell17 = "J4";
                    Range range17 = excel.get_Range(startCell17, endCell17);
                    Font font9 = range17.Font;
                    String ExcelFirstHeaderFont3 = "Calibri";
                    font9.Name = ExcelFirstHeaderFont3;
                    Object startCell18 = "A4";
                    Object endCell18 = "J4";
                    Range range18 = excel.get_Range(startCell18, endCell18);
                    Font font10 = range18.Font;
                    Int32 ExcelSecondHeaderFontSize3 = 14;
                    font10.Size = ExcelSecondHeaderFontSize3;
                    Object startCell19 = "A4";
                    Object endCell19 = "J4";
                    Range range19 = excel.get_Range(startCell19, endCell19);
                    Font font11 = range19.Font;
                    Boolean ExcelFontBold3 = true;
                    font11.Bold = ExcelFontBold3;
                    Object startCell20 = "A4";
                    Object endCell20 = "J4";
                    Range range20 = excel.get_Range(startCell20, endCell20);
                    Font font12 = range20.Font;
                    System.Drawing.Color color3 = Color.Crimson;
                    dynamic oleColor3 = System.Drawing.ColorTranslator.ToOle(color3);
                    font12.Color = oleColor3;
                    Object startCell21 = "A4";
                    Object endCell21 = "J4";
                    Range range21 = excel.get_Range(startCell21, endCell21);
                    // The registration number comes from the form's gstinno field as it stands. It
                    // is written as a plain value, so if Excel reads it as a number, its text form
                    // can change.
                    String GSTName = gstinno;
                    Object missing6 = Type.Missing;
                    range21.set_Value(missing6, GSTName);
                    Object startCell22 = "A5";
                    Object endCell22 = "J5";
                    Range range22 = excel.get_Range(startCell22, endCell22);
                    Object missing7 = Type.Missing;
                    range22.Merge(missing7);
                    Object startCell23 = "A5";
                    Object endCell23 = "J5";
                    Range range23 = excel.get_Range(startCell23, endCell23);
                    dynamic cells4 = range23.Cells;
                    XlHAlign xlHAlign4 = XlHAlign.xlHAlignCenter;
                    cells4.HorizontalAlignment = xlHAlign4;
                    Object startCell24 = "A5";
                    Object endCell24 = "J5";
                    Range range24 = excel.get_Range(startCell24, endCell24);
                    Font font13 = range24.Font;
                    String ExcelFirstHeaderFont4 = "Calibri";
                    font13.Name = ExcelFirstHeaderFont4;
                    Object startCell25 = "A5";
                    Object endCell25 = "J5";
                    Range range25 = excel.get_Range(startCell25, endCell25);
                    Font font14 = range25.Font;
                    Int32 ExcelSecondHeaderFontSize4 = 14;
                    font14.Size = ExcelSecondHeaderFontSize4;
                    Object startCell26 = "A5";
                    Object endCell26 = "J5";
                    Range range26 = excel.get_Range(startCell26, endCell26);
                    Font font15 = range26.Font;
                    Boolean ExcelFontBold4 = true;
                    font15.Bold = ExcelFontBold4;
                    Object startCell27 = "A5";
                    Object endCell27 = "J5";
                    Range range27 = excel.get_Range(startCell27, endCell27);
                    Font font16 = range27.Font;
                    System.Drawing.Color color4 = Color.Black;
                    dynamic oleColor4 = System.Drawing.ColorTranslator.ToOle(color4);
                    font16.Color = oleColor4;
                    Object startCell28 = "A5";
                    Object endCell28 = "J5";
                    Range range28 = excel.get_Range(startCell28, endCell28);
                    // Builds the month heading from the two combo boxes, for example "MONTH : "
                    // followed by the month text, a space and the year text. Neither value is
                    // checked, so blank selections give a heading with nothing after the colon.
                    string MONTHWISE = "MONTH : " + cmbMonth.Text.Trim() + " " + cmbYear.Text.Trim();
                    Object missing8 = Type.Missing;
                    range28.set_Value(missing8, MONTHWISE);
                    // p is the 1-based Excel column, and grid column p - 1 supplies its header
                    // text. The header row is always row 7, one row above the first data row.
                    for (Int32 p = 1; p < dgvPURCHASEREPORT.Columns.Count + 1; p++)
                    {
                        // Header columns 6 to 10 are right-aligned because they sit above data
                        // columns with grid indexes 5 to 9. Those data columns get the "0.00"
                        // number format below. If the numeric columns move in the grid, both index
                        // lists must change together.
                        if (p == 6 || p == 7 || p == 8 || p == 9 || p == 10)
                        {
                            Object startCell29 = _application.Cells[7, p];
                            Object endCell29 = _application.Cells[7, p];
                            Range range29 = excel.get_Range(startCell29, endCell29);
                            dynamic cells5 = range29.Cells;
                            XlHAlign xlHAlign5 = XlHAlign.xlHAlignRight;
                            cells5.HorizontalAlignment = xlHAlign5;
                            Object startCell30 = _application.Cells[7, p];
                            Object endCell30 = _application.Cells[7, p];
                            Range range30 = excel.get_Range(startCell30, endCell30);
                            Font font17 = range30.Font;
                            String ExcelHeaderFont = "Calibri";
                            font17.Name = ExcelHeaderFont;
                            Object startCell31 = _application.Cells[7, p];
                            dynamic endCell31 = _application.Cells[7, p];
                            Range range31 = excel.get_Range(startCell31, endCell31);
                            dynamic dynFont1 = range31.Font;
                            int headerFontSize = 12;
                            dynFont1.Size = headerFontSize;
                            dynamic startCell32 = _application.Cells[7, p];
                            dynamic endCell32 = _application.Cells[7, p];
                            Range range32 = excel.get_Range(startCell32, endCell32);
                            dynamic dynFont2 = range32.Font;
                            Boolean ExcelHeaderFontBold = true;
                            dynFont2.Bold = ExcelHeaderFontBold;
                            Object startCell33 = _application.Cells[7, p];
                            Object endCell33 = _application.Cells[7, p];
                            Range range33 = excel.get_Range(startCell33, endCell33);
                            string HeaderName = dgvPURCHASEREPORT.Columns[p - 1].HeaderText;
                            Object missing9 = Type.Missing;
                            range33.set_Value(missing9, HeaderName);
                        }
                        else
                        {
                            Object startCell34 = _application.Cells[7, p];
                            Object endCell34 = _application.Cells[7, p];
                            Range range34 = excel.get_Range(startCell34, endCell34);
                            Font font18 = range34.Font;
                            String ExcelHeaderFont1 = "Calibri";
                            font18.Name = ExcelHeaderFont1;
                            Object startCell35 = _application.Cells[7, p];
                            dynamic endCell35 = _application.Cells[7, p];
                            Range range35 = excel.get_Range(startCell35, endCell35);
                            dynamic dynFont3 = range35.Font;
                            int headerFontSize1 = 12;
                            dynFont3.Size = headerFontSize1;
                            dynamic startCell36 = _application.Cells[7, p];
                            dynamic endCell36 = _application.Cells[7, p];
                            Range range36 = excel.get_Range(startCell36, endCell36);
                            dynamic dynFont4 = range36.Font;
                            Boolean ExcelHeaderFontBold1 = true;
                            dynFont4.Bold = ExcelHeaderFontBold1;
                            Object startCell37 = _application.Cells[7, p];
                            Object endCell37 = _application.Cells[7, p];
                            Range range37 = excel.get_Range(startCell37, endCell37);
                            string HeaderName1 = dgvPURCHASEREPORT.Columns[p - 1].HeaderText;
                            Object missing10 = Type.Missing;
                            range37.set_Value(missing10, HeaderName1);
                        }
                    }
                    // Grid row ji goes to sheet row ji + 8 and grid column i goes to sheet column
                    // i + 1. The header row and the totals-row formula depend on this offset.
                    for (Int32 ji = 0; ji < dgvPURCHASEREPORT.Rows.Count; ji++)
                    {
                        // Columns are special-cased by grid position, not by name. Reordering or
                        // inserting grid columns changes which values are treated as text, date or
                        // amount.
                        for (Int32 i = 0; i < dgvPURCHASEREPORT.Columns.Count; i++)
                        {
                            // Grid column 3 is stored as text. The "@" format is set before the
                            // value is written, because Excel converts the value as it is
                            // assigned. Reversing the order lets Excel turn digit strings into
                            // numbers, which drops leading zeros or switches long values to
                            // scientific notation.
                            if (i == 3)
                            {
                                _application.Cells[ji + 8, i + 1].NumberFormat = "@";
                                // FormattedValue is used here, so the text matches what the grid
                                // displays rather than the underlying value.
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
                                // Grid columns 5 to 9 are the amount columns. Each value is
                                // written as its string form into a cell formatted "0.00". Excel
                                // reads numeric text assigned this way as a number, so the cells
                                // still sum and show two decimals. A null cell value throws on
                                // ToString and stops the export.
                                Range range38 = _application.Cells[ji + 8, i + 1];
                                range38.NumberFormat = "0.00";
                                _application.Cells[ji + 8, i + 1] = dgvPURCHASEREPORT.Rows[ji].Cells[i].Value.ToString();
                            }
                            else
                            {
                                // All other columns are written as the string form of the cell
                                // value. Excel may still convert values that look numeric or like
                                // dates. A null value throws here as well.
                                _application.Cells[ji + 8, i + 1] = dgvPURCHASEREPORT.Rows[ji].Cells[i].Value.ToString();
                            }
                        }
                    }
                    // The thick border goes around columns 1 to 10 of the totals row. The span is
                    // fixed at ten columns, whatever the grid's column count, to match the A:J
                    // width of the merged headings.
                    Range range40 = _application.Range[_application.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 1], _application.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 10]];
                    XlLineStyle xlLineStyle1 = XlLineStyle.xlContinuous;
                    XlBorderWeight xlBorderWeight1 = XlBorderWeight.xlThick;
                    XlColorIndex xlColorIndex1 = XlColorIndex.xlColorIndexAutomatic;
                    Object borderColor = XlColorIndex.xlColorIndexAutomatic;
                    range40.BorderAround(xlLineStyle1, xlBorderWeight1, xlColorIndex1, borderColor);
                    // The TOTAL label goes in column 5, just left of the first amount column, so
                    // each total sits under its own column in 6 to 10.
                    Object startCell41 = _application.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 5];
                    Object endCell41 = _application.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 5];
                    Range range41 = excel.get_Range(startCell41, endCell41);
                    Font font19 = range41.Font;
                    Int32 ExcelTableFooterFirstColumnFontSize = 14;
                    font19.Size = ExcelTableFooterFirstColumnFontSize;
                    Object startCell42 = _application.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 5];
                    dynamic endCell42 = _application.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 5];
                    Range range42 = excel.get_Range(startCell42, endCell42);
                    dynamic dynFont5 = range42.Font;
                    Boolean ExcelTableFooterFirstColumnFontBold = true;
                    dynFont5.Bold = ExcelTableFooterFirstColumnFontBold;
                    Object startCell43 = _application.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 5];
                    Object endCell43 = _application.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 5];
                    Range range43 = excel.get_Range(startCell43, endCell43);
                    string TotalCellFirst = "TOTAL";
                    Object missing11 = Type.Missing;
                    range43.set_Value(missing11, TotalCellFirst);
                    Object startCell44 = _application.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 6];
                    Object endCell44 = _application.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 6];
                    Range range44 = excel.get_Range(startCell44, endCell44);
                    Font font20 = range44.Font;
                    Int32 ExcelTableFooterFirstColumnFontSize1 = 14;
                    font20.Size = ExcelTableFooterFirstColumnFontSize1;
                    Object startCell45 = _application.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 6];
                    dynamic endCell45 = _application.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 6];
                    Range range45 = excel.get_Range(startCell45, endCell45);
                    dynamic dynFont6 = range45.Font;
                    Boolean ExcelTableFooterFirstColumnFontBold1 = true;
                    dynFont6.Bold = ExcelTableFooterFirstColumnFontBold1;
                    Object startCell46 = _application.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 6];
                    Object endCell46 = _application.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 6];
                    Range range46 = excel.get_Range(startCell46, endCell46);
                    Font font21 = range46.Font;
                    System.Drawing.Color color5 = Color.Blue;
                    object oleColor5 = ColorTranslator.ToOle(color5);
                    font21.Color = oleColor5;
                    Object startCell47 = _application.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 6];
                    Object endCell47 = _application.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 6];
                    Range range47 = excel.get_Range(startCell47, endCell47);
                    // The totals come from the form fields totalnontax, totaltax, totalcgst,
                    // totalsgst and grosstotal, in that order for columns 6 to 10. They are not
                    // summed from the exported rows, so they match the data only if those fields
                    // were computed from the same grid contents. They are written as Double, so
                    // Excel stores them as numbers. They get no "0.00" format, so they show
                    // however many decimals the value has.
                    Double textsgst2 = totalnontax;
                    Object missing12 = Type.Missing;
                    range47.set_Value(missing12, textsgst2);
                    Object startCell48 = _application.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 7];
                    Object endCell48 = _application.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 7];
                    Range range48 = excel.get_Range(startCell48, endCell48);
                    Font font22 = range48.Font;
                    Int32 ExcelTableFooterFirstColumnFontSize2 = 14;
                    font22.Size = ExcelTableFooterFirstColumnFontSize2;
                    Object startCell49 = _application.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 7];
                    dynamic endCell49 = _application.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 7];
                    Range range49 = excel.get_Range(startCell49, endCell49);
                    dynamic dynFont7 = range49.Font;
                    Boolean ExcelTableFooterFirstColumnFontBold2 = true;
                    dynFont7.Bold = ExcelTableFooterFirstColumnFontBold2;
                    Object startCell50 = _application.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 7];
                    Object endCell50 = _application.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 7];
                    Range range50 = excel.get_Range(startCell50, endCell50);
                    Font font23 = range50.Font;
                    System.Drawing.Color color6 = Color.Blue;
                    dynamic oleColor6 = System.Drawing.ColorTranslator.ToOle(color6);
                    font23.Color = oleColor6;
                    Object startCell51 = _application.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 7];
                    Object endCell51 = _application.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 7];
                    Range range51 = excel.get_Range(startCell51, endCell51);
                    // Column 7 total, taken from totaltax.
                    Double textsgst3 = totaltax;
                    Object missing13 = Type.Missing;
                    range51.set_Value(missing13, textsgst3);
                    Object startCell52 = _application.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 8];
                    Object endCell52 = _application.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 8];
                    Range range52 = excel.get_Range(startCell52, endCell52);
                    Font font24 = range52.Font;
                    Int32 ExcelTableFooterFirstColumnFontSize3 = 14;
                    font24.Size = ExcelTableFooterFirstColumnFontSize3;
                    Object startCell53 = _application.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 8];
                    dynamic endCell53 = _application.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 8];
                    Range range53 = excel.get_Range(startCell53, endCell53);
                    dynamic dynFont8 = range53.Font;
                    Boolean ExcelTableFooterFirstColumnFontBold3 = true;
                    dynFont8.Bold = ExcelTableFooterFirstColumnFontBold3;
                    Object startCell54 = _application.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 8];
                    Object endCell54 = _application.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 8];
                    Range range54 = excel.get_Range(startCell54, endCell54);
                    Font font25 = range54.Font;
                    System.Drawing.Color color7 = Color.Blue;
                    dynamic oleColor7 = System.Drawing.ColorTranslator.ToOle(color7);
                    font25.Color = oleColor7;
                    Object startCell55 = _application.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 8];
                    Object endCell55 = _application.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 8];
                    Range range55 = excel.get_Range(startCell55, endCell55);
                    // Column 8 total, taken from totalcgst.
                    Double textsgst4 = totalcgst;
                    Object missing14 = Type.Missing;
                    range55.set_Value(missing14, textsgst4);
                    Object startCell56 = _application.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 9];
                    Object endCell56 = _application.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 9];
                    Range range56 = excel.get_Range(startCell56, endCell56);
                    Font font26 = range56.Font;
                    Int32 ExcelTableFooterFirstColumnFontSize4 = 14;
                    font26.Size = ExcelTableFooterFirstColumnFontSize4;
                    Object startCell57 = _application.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 9];
                    dynamic endCell57 = _application.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 9];
                    Range range57 = excel.get_Range(startCell57, endCell57);
                    dynamic dynFont9 = range57.Font;
                    Boolean ExcelTableFooterFirstColumnFontBold4 = true;
                    dynFont9.Bold = ExcelTableFooterFirstColumnFontBold4;
                    Object startCell58 = _application.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 9];
                    Object endCell58 = _application.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 9];
                    Range range58 = excel.get_Range(startCell58, endCell58);
                    Font font27 = range58.Font;
                    System.Drawing.Color color8 = Color.Blue;
                    dynamic oleColor8 = System.Drawing.ColorTranslator.ToOle(color8);
                    font27.Color = oleColor8;
                    Object startCell59 = _application.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 9];
                    Object endCell59 = _application.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 9];
                    Range range59 = excel.get_Range(startCell59, endCell59);
                    // Column 9 total, taken from totalsgst.
                    Double textsgst5 = totalsgst;
                    Object missing15 = Type.Missing;
                    range59.set_Value(missing15, textsgst5);
                    Object startCell60 = _application.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 10];
                    Object endCell60 = _application.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 10];
                    Range range60 = excel.get_Range(startCell60, endCell60);
                    Font font28 = range60.Font;
                    Int32 ExcelTableFooterFirstColumnFontSize5 = 14;
                    font28.Size = ExcelTableFooterFirstColumnFontSize5;
                    Object startCell61 = _application.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 10];
                    dynamic endCell61 = _application.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 10];
                    Range range61 = excel.get_Range(startCell61, endCell61);
                    dynamic dynFont10 = range61.Font;
                    Boolean ExcelTableFooterFirstColumnFontBold5 = true;
                    dynFont10.Bold = ExcelTableFooterFirstColumnFontBold5;
                    Object startCell62 = _application.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 10];
                    Object endCell62 = _application.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 10];
                    Range range62 = excel.get_Range(startCell62, endCell62);
                    Font font29 = range62.Font;
                    System.Drawing.Color color9 = Color.Blue;
                    dynamic oleColor9 = System.Drawing.ColorTranslator.ToOle(color9);
                    font29.Color = oleColor9;
                    Object startCell63 = _application.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 10];
                    Object endCell63 = _application.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 10];
                    Range range63 = excel.get_Range(startCell63, endCell63);
                    // Column 10 total, taken from grosstotal.
                    Double grosstotal2 = grosstotal;
                    Object missing16 = Type.Missing;
                    range63.set_Value(missing16, grosstotal2);
                    // AutoFit runs after every value is written, so widths match the final
                    // contents. Excel leaves merged cells out of AutoFit, so the long headings in
                    // rows 2 to 5 do not widen column A.
                    _application.Columns.AutoFit();
                    // Excel is made visible only at the end, so the user never sees the sheet half
                    // built. The workbook is left unsaved and open, and the user decides whether
                    // to save it.
                    _application.Visible = true;
                }
            }
            catch (Exception ex)
            {
                // Only the exception message is shown. The Excel instance started above is
                // closed here without saving.
                if (excel != null)
                {
                    excel.DisplayAlerts = false;
                    excel.Quit();
                }
                MessageBox.Show(ex.Message);
            }
        }
    }
}
