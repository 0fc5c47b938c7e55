/*
 * Turns the machine-hire bill on the form into database rows when Save is clicked, or rewrites an
 * existing bill in modify mode. Data flows from the header text boxes and two grids, dgvBILL for
 * line items and dgvSETTMODE for payments, into PCSNP_TRIPHISTORY and PCSNP_SETTBILLMASTER. All
 * writes go through the form-level connection con and command field cmd. Rows of one bill are tied
 * together by invoice number, session, the cmbFIRM text and organization. The type strings BILL-MH
 * and ARBILL-MH tell line items and the balance row apart. The form fields settamount,
 * rndoffatertds and seriesprefix must already hold this bill's values when the handler runs, and
 * they are reset with getroundvalue after a successful save so the next bill starts from zero.
 */
using ClosedXML.Excel;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using Font = System.Drawing.Font;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class MACHINEHIRINGBILL : Form
    {
        /// <summary>
        /// Saves the bill shown on the form. In new mode it inserts the line items, the settlements
        /// and any unpaid balance. In modify mode it deletes and rewrites the line items and
        /// settlements, then updates or adds the balance row. Every statement opens and closes the
        /// shared connection by itself, with no enclosing transaction. If one statement throws, the
        /// rows written before it stay in the tables and the form is not cleared.
        /// </summary>
        private void btnSAVE_Click(object sender, EventArgs e)
        {
            // The checks form one else-if chain. Only the first failing check is reported, and
            // saving starts only after all of them pass. Keep new checks inside the chain before
            // the final else.
            try
            {
                #region Validation

                // INVOICE NO
                if (string.IsNullOrEmpty(txtINVOICENO.Text.Trim()))
                {
                    // ToolTipTitle is set on the shared toolTip before Show, so the title always
                    // belongs to the check that failed. Focus goes back to the empty box so the
                    // number can be typed straight away.
                    toolTip.ToolTipTitle = "EMPTY";
                    toolTip.Show("INVOICE NO. SHOULDN'T EMPTY", txtINVOICENO);
                    txtINVOICENO.Focus();
                }
                // NEW VALIDATION
                else if (rbtnNEW.Checked == true && INVOICEEXIST().Equals("Exist"))
                {
                    // The duplicate check runs only in new mode, because modify mode saves over an
                    // invoice that is expected to exist. && stops at the first false operand, so
                    // INVOICEEXIST is called only when rbtnNEW is checked, and only the exact
                    // string "Exist" blocks the save.
                    toolTip.ToolTipTitle = "EMPTY";
                    toolTip.Show("INVOICE NO. ALREADY EXIST", txtINVOICENO);
                    txtINVOICENO.Focus();
                }
                // BILL TO
                else if (string.IsNullOrEmpty(txtBILLTOID.Text.Trim()))
                {
                    // The bill-to id is required before its existence is checked, so BILLTOEXIST
                    // is never reached with an empty id.
                    toolTip.ToolTipTitle = "EMPTY";
                    toolTip.Show("BILL TO SHOULDN'T EMPTY", txtBILLTOID);
                    txtBILLTOID.Focus();
                }
                else if (BILLTOEXIST().Equals("Does Not Exist"))
                {
                    // Only the exact return value "Does Not Exist" blocks the save here. Any other
                    // string lets validation go on to the grid checks.
                    toolTip.ToolTipTitle = "WRONG INPUT";
                    toolTip.Show("BILL TO DOESN'T EXIST", txtBILLTOID);
                    // The lookup grid is unbound and hidden so a stale suggestion list does not
                    // stay over the form after the id is rejected.
                    dgvBillToList.DataSource = null;
                    dgvBillToList.Visible = false;
                    txtBILLTOID.Focus();
                    // The selection runs from position 0 for the trimmed length, so the next
                    // keystroke replaces the mistyped id instead of adding to it.
                    txtBILLTOID.Select(0, txtBILLTOID.Text.Trim().ToString().Length);
                }
                // BILTY GRID
                else if (dgvBILL.Rows.Count <= 0)
                {
                    // A bill with no line-item rows is refused, so every saved invoice has at
                    // least one BILL-MH row for modify mode to delete and rewrite.
                    MessageBox.Show("MUST BE ONE BILTY IN A INVOICE");
                }

                else if (cmpsettamt == "Y" && settamount > Convert.ToDouble(txtNETAMOUNT.Text.Trim()))
                {
                    // Reached only when cmpsettamt is "Y" and settamount is above the parsed net
                    // amount. For example, settamount 12000 against a net amount of 10000 is
                    // refused, while 10000 passes. The net amount text is parsed in the condition,
                    // so an empty or non-numeric value throws and is reported by the general
                    // catch.
                    MessageBox.Show("YOU CAN'T SETTLE MORE THAN INVOICE AMOUNT");
                    cmbSETTMODE.Focus();
                }

                #endregion Validation

                else
                {
                    // Every date cell is parsed before any write, so an unparseable date stops the
                    // save with nothing stored or deleted.
                    for (int i = 0; i < dgvBILL.Rows.Count; i++)
                    {
                        // The converted values are thrown away. The calls are there only for the
                        // exception they raise on a bad date, which the general catch turns into a
                        // message box.
                        Convert.ToDateTime(dgvBILL.Rows[i].Cells[6].FormattedValue.ToString());
                        Convert.ToDateTime(dgvBILL.Rows[i].Cells[7].FormattedValue.ToString());
                    }
                    for (int j = 0; j < dgvSETTMODE.Rows.Count; j++)
                    {
                        // Settlement lines get the same check for their cheque-date cell, which
                        // the inserts below parse again.
                        Convert.ToDateTime(dgvSETTMODE.Rows[j].Cells[4].FormattedValue.ToString());
                    }

                    // SAVING
                    if (rbtnNEW.Checked == true)
                    {
                        // The prefix is cleared and then rebound from the current series before
                        // any insert. Every line item, settlement and balance row of a new bill
                        // takes this prefix. Modify mode does not rebind and uses whatever
                        // seriesprefix already holds.
                        seriesprefix = "";
                        GETCURRBILLSERIESBIND();

                        // One TRIPHISTORY row is written per grid row. Header values such as the
                        // net amount, round-off and TDS round-off are repeated on every line, so
                        // summing TH_AMOUNT across the lines of one invoice counts the net amount
                        // once per line.
                        for (int i = 0; i < dgvBILL.Rows.Count; i++)
                        {
                            // The column list and the values list follow the same order. Each
                            // value is then bound by its @name, not by its position.
                            string query = "insert into PCSNP_TRIPHISTORY(TH_Prefix,TH_No,TH_Date,TH_BillToId,TH_BillToName,TH_PType,TH_MACHINENAME,TH_PARTICULAR,TH_VehicleNo,TH_FROMDATE,TH_TODATE,TH_QUANTITY,TH_RATE,TH_TAXCODE,TH_DISCPER,TH_DISCAMT,TH_GROSSAMOUNT,TH_TAX,TH_TAXAMT,TH_NONTAXAMT,TH_TAXPER,TH_SGSTPER,TH_SGSTAMT,TH_CGSTPER,TH_CGSTAMT,TH_CESSPER,TH_CESSAMT,TH_ROUNDOFF,TH_AMOUNT,TH_TDSROUNDOFF,TH_EntryType,TH_Type,TH_BillType,TH_THStatus,TH_AddDate,TH_Uid,Session,SubFirm,Firm)" +
                                            "values(@TH_Prefix,@TH_No,@TH_Date,@TH_BillToId,@TH_BillToName,@TH_PType,@TH_MACHINENAME,@TH_PARTICULAR,@TH_VehicleNo,@TH_FROMDATE,@TH_TODATE,@TH_QUANTITY,@TH_RATE,@TH_TAXCODE,@TH_DISCPER,@TH_DISCAMT,@TH_GROSSAMOUNT,@TH_TAX,@TH_TAXAMT,@TH_NONTAXAMT,@TH_TAXPER,@TH_SGSTPER,@TH_SGSTAMT,@TH_CGSTPER,@TH_CGSTAMT,@TH_CESSPER,@TH_CESSAMT,@TH_ROUNDOFF,@TH_AMOUNT,@TH_TDSROUNDOFF,@TH_EntryType,@TH_Type,@TH_BillType,@TH_THStatus,@TH_AddDate,@TH_Uid,@Session,@SubFirm,@Firm)";
                            // A new SqlCommand is built on every pass. Each statement therefore
                            // starts with an empty parameter collection, and AddWithValue never
                            // meets a name already added for the previous row.
                            cmd = new SqlCommand(query, con);
                            // AddWithValue infers the parameter type from the value passed. Most
                            // values here are strings, so SQL Server converts them to each
                            // column's type when the insert runs, and text it cannot convert makes
                            // that statement fail.
                            cmd.Parameters.AddWithValue("@TH_Prefix", seriesprefix);
                            cmd.Parameters.AddWithValue("@TH_No", txtINVOICENO.Text.Trim());
                            // Taking .Date drops the picker's time part, so the bill date is
                            // stored at midnight of the chosen day.
                            cmd.Parameters.AddWithValue("@TH_Date", dateBill.Value.Date);
                            cmd.Parameters.AddWithValue("@TH_BillToId", txtBILLTOID.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_BillToName", txtBILLTONAME.Text.Trim());
                            // pvtype is a form-level value and is written unchanged on every line
                            // of the invoice.
                            cmd.Parameters.AddWithValue("@TH_PType", pvtype);
                            // Columns are read by position, starting at index 2, and
                            // FormattedValue gives the text shown in the cell. Reordering or
                            // inserting grid columns shifts every field below.
                            cmd.Parameters.AddWithValue("@TH_MACHINENAME", dgvBILL.Rows[i].Cells[2].FormattedValue.ToString());
                            // Cells 0 and 1 of the bill grid are not read by the save. Only cells
                            // 2 to 23 reach the database.
                            cmd.Parameters.AddWithValue("@TH_PARTICULAR", dgvBILL.Rows[i].Cells[3].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_VehicleNo", dgvBILL.Rows[i].Cells[4].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_VehicleType", dgvBILL.Rows[i].Cells[5].FormattedValue.ToString());
                            // The from and to dates are parsed from the displayed text. An empty
                            // or unparseable cell throws before any row is written.
                            cmd.Parameters.AddWithValue("@TH_FROMDATE", Convert.ToDateTime(dgvBILL.Rows[i].Cells[6].FormattedValue.ToString()));
                            cmd.Parameters.AddWithValue("@TH_TODATE", Convert.ToDateTime(dgvBILL.Rows[i].Cells[7].FormattedValue.ToString()));
                            // Quantity, rate and the amounts are sent as the text shown in the
                            // cell. The column's display format therefore decides what the server
                            // receives and has to convert.
                            cmd.Parameters.AddWithValue("@TH_QUANTITY", dgvBILL.Rows[i].Cells[8].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_RATE", dgvBILL.Rows[i].Cells[9].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_TAXCODE", dgvBILL.Rows[i].Cells[10].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_DISCPER", dgvBILL.Rows[i].Cells[11].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_DISCAMT", dgvBILL.Rows[i].Cells[12].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_GROSSAMOUNT", dgvBILL.Rows[i].Cells[13].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_TAX", dgvBILL.Rows[i].Cells[14].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_TAXAMT", dgvBILL.Rows[i].Cells[15].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_NONTAXAMT", dgvBILL.Rows[i].Cells[16].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_TAXPER", dgvBILL.Rows[i].Cells[17].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_SGSTPER", dgvBILL.Rows[i].Cells[18].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_SGSTAMT", dgvBILL.Rows[i].Cells[19].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_CGSTPER", dgvBILL.Rows[i].Cells[20].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_CGSTAMT", dgvBILL.Rows[i].Cells[21].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_CESSPER", dgvBILL.Rows[i].Cells[22].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_CESSAMT", dgvBILL.Rows[i].Cells[23].FormattedValue.ToString());
                            // The round-off comes from the header box, so it is the same on every
                            // line of the invoice.
                            cmd.Parameters.AddWithValue("@TH_ROUNDOFF", txtROUNDOFF.Text.Trim());
                            // An empty net amount is stored as 0 instead of failing the decimal
                            // conversion.
                            cmd.Parameters.AddWithValue("@TH_AMOUNT", Convert.ToInt32(txtNETAMOUNT.Text.Trim().Length) > 0 ? Convert.ToDecimal(txtNETAMOUNT.Text.Trim()) : 0);
                            // Fixed two decimals. For example, 0.5 is stored as "0.50".
                            cmd.Parameters.AddWithValue("@TH_TDSROUNDOFF", rndoffatertds.ToString("0.00"));
                            cmd.Parameters.AddWithValue("@TH_EntryType", "TH");
                            // Modify mode's delete finds line items by this type string. A
                            // different value here would leave the old lines in place when the
                            // bill is rewritten.
                            cmd.Parameters.AddWithValue("@TH_Type", "BILL-MH");
                            cmd.Parameters.AddWithValue("@TH_BillType", cmbBILLTYPE.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_THStatus", "C");
                            // DateTime.Now.Date is the machine's local date with no time. It
                            // records when the row was added and is separate from the bill date.
                            cmd.Parameters.AddWithValue("@TH_AddDate", DateTime.Now.Date);
                            // buid, session and organization are form-level fields, and together
                            // with the cmbFIRM text they scope every row. Modify mode deletes and
                            // looks up rows with the same session, sub-firm and firm values, so
                            // rows saved under a different cmbFIRM text are not touched by those
                            // statements.
                            cmd.Parameters.AddWithValue("@TH_Uid", buid);
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                            cmd.Parameters.AddWithValue("@Firm", organization);
                            // The connection is opened and closed around each insert. Each row is
                            // written in its own round trip and stands on its own once the call
                            // returns.
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                        }

                        // One settlement row per payment line. Columns start at index 1 in this
                        // grid. With no settlement lines nothing is inserted, and settamount is
                        // expected to be 0, so the whole net amount becomes receivable.
                        for (int j = 0; j < dgvSETTMODE.Rows.Count; j++)
                        {
                            // Only the mode, amount, cheque, bank and remark come from the
                            // settlement grid. The invoice number, party, date and scope keys are
                            // taken from the form, the same as for the line items.
                            string query1 = "insert into PCSNP_SETTBILLMASTER(SETTDBTYPE,SETTDBHEAD,SETTFORM,SETTBILLPREFIX,SETTBILLNO,SETTBILLPVID,SETTBILLPVTYPE,SETTBILLDATE,SETTBILLMODE,SETTBILLAMOUNT,SETTCHEQUE,SETTCHEQUEDATE,SETTBANKID,SETTBANKNAME,SETTREMARK,SETTBILLSTATUS,SESSION,SUBFIRM,FIRM)" +
                                "values(@SETTDBTYPE,@SETTDBHEAD,@SETTFORM,@SETTBILLPREFIX,@SETTBILLNO,@SETTBILLPVID,@SETTBILLPVTYPE,@SETTBILLDATE,@SETTBILLMODE,@SETTBILLAMOUNT,@SETTCHEQUE,@SETTCHEQUEDATE,@SETTBANKID,@SETTBANKNAME,@SETTREMARK,@SETTBILLSTATUS,@SESSION,@SUBFIRM,@FIRM)";
                            cmd = new SqlCommand(query1, con);
                            // RECEIPT, BILL, BILL-MH and Customer mark these rows as bill receipts
                            // from a customer. Modify mode deletes settlements by SETTFORM
                            // "BILL-MH", so this value and that filter must stay the same.
                            cmd.Parameters.AddWithValue("@SETTDBTYPE", "RECEIPT");
                            cmd.Parameters.AddWithValue("@SETTDBHEAD", "BILL");
                            cmd.Parameters.AddWithValue("@SETTFORM", "BILL-MH");
                            // Settlements carry the same prefix as the line items written just
                            // above.
                            cmd.Parameters.AddWithValue("@SETTBILLPREFIX", seriesprefix);
                            cmd.Parameters.AddWithValue("@SETTBILLNO", txtINVOICENO.Text.Trim());
                            cmd.Parameters.AddWithValue("@SETTBILLPVID", txtBILLTOID.Text.Trim());
                            cmd.Parameters.AddWithValue("@SETTBILLPVTYPE", "Customer");
                            cmd.Parameters.AddWithValue("@SETTBILLDATE", dateBill.Value.Date);
                            // Cell 0 of the settlement grid is not read. The mode, amount and
                            // cheque number come from cells 1 to 3 as displayed text.
                            cmd.Parameters.AddWithValue("@SETTBILLMODE", dgvSETTMODE.Rows[j].Cells[1].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@SETTBILLAMOUNT", dgvSETTMODE.Rows[j].Cells[2].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@SETTCHEQUE", dgvSETTMODE.Rows[j].Cells[3].FormattedValue.ToString());
                            // The cheque date is parsed for every line, including non-cheque
                            // modes, so that cell must always hold a parseable date.
                            cmd.Parameters.AddWithValue("@SETTCHEQUEDATE", Convert.ToDateTime(dgvSETTMODE.Rows[j].Cells[4].FormattedValue.ToString()));
                            // The bank id and name are stored exactly as the grid shows them.
                            // Nothing in this handler checks them against any other table.
                            cmd.Parameters.AddWithValue("@SETTBANKID", dgvSETTMODE.Rows[j].Cells[5].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@SETTBANKNAME", dgvSETTMODE.Rows[j].Cells[6].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@SETTREMARK", dgvSETTMODE.Rows[j].Cells[7].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@SETTBILLSTATUS", "COMPLETED");
                            cmd.Parameters.AddWithValue("@SESSION", session);
                            cmd.Parameters.AddWithValue("@SUBFIRM", cmbFIRM.Text.Trim());
                            cmd.Parameters.AddWithValue("@FIRM", organization);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                        }

                        // A receivable row is written only while something is left unpaid. TH_DR
                        // holds the net amount and TH_CR holds what was settled, so the balance is
                        // DR minus CR. For example, net 10000 with 6000 settled gives DR 10000 and
                        // CR 6000, leaving 4000 due. With 10000 settled no row is added.
                        if (settamount < Convert.ToDouble(txtNETAMOUNT.Text.Trim()))
                        {
                            // The test is strictly less-than, so a bill settled to the exact net
                            // amount gets no balance row. The balance row takes its totals from
                            // the header text boxes, not from the lines. Its type, ARBILL-MH,
                            // keeps it out of the BILL-MH delete in modify mode.
                            string query1 = "insert into PCSNP_TRIPHISTORY(TH_Prefix,TH_No,TH_ARRECEIPTNO,TH_Date,TH_BillToId,TH_BillToName,TH_TAXAMT,TH_NONTAXAMT,TH_SGSTAMT,TH_CGSTAMT,TH_IGSTAMT,TH_ROUNDOFF,TH_GROSSAMOUNT,TH_TDSROUNDOFF,TH_AMOUNT,TH_DR,TH_CR,TH_EntryType,TH_Type,TH_THStatus,TH_AddDate,TH_UId,Session,SubFirm,Firm)" +
                                            "values(@TH_Prefix,@TH_No,@TH_ARRECEIPTNO,@TH_Date,@TH_BillToId,@TH_BillToName,@TH_TAXAMT,@TH_NONTAXAMT,@TH_SGSTAMT,@TH_CGSTAMT,@TH_IGSTAMT,@TH_ROUNDOFF,@TH_GROSSAMOUNT,@TH_TDSROUNDOFF,@TH_AMOUNT,@TH_DR,@TH_CR,@TH_EntryType,@TH_Type,@TH_THStatus,@TH_AddDate,@TH_UId,@Session,@SubFirm,@Firm)";
                            cmd = new SqlCommand(query1, con);
                            cmd.Parameters.AddWithValue("@TH_Prefix", seriesprefix);
                            cmd.Parameters.AddWithValue("@TH_No", txtINVOICENO.Text.Trim());
                            // The balance row carries the invoice number in TH_ARReceiptNo as
                            // well. Modify mode finds this row by that column.
                            cmd.Parameters.AddWithValue("@TH_ARReceiptNo", txtINVOICENO.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_Date", dateBill.Value.Date);
                            cmd.Parameters.AddWithValue("@TH_BillToId", txtBILLTOID.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_BillToName", txtBILLTONAME.Text.Trim());
                            // The tax, GST and round-off totals are passed as the text in the
                            // boxes, so an empty box is sent as an empty string.
                            cmd.Parameters.AddWithValue("@TH_TAXAMT", txtTAXAMT.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_NONTAXAMT", txtNONTAXAMT.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_SGSTAMT", txtSGST.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_CGSTAMT", txtCGST.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_IGSTAMT", txtIGST.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_ROUNDOFF", txtROUNDOFF.Text.Trim());
                            // Gross amount here is the net amount with the same empty-to-0
                            // fallback used for the line items. TH_AMOUNT and TH_DR take the raw
                            // net amount text instead.
                            cmd.Parameters.AddWithValue("@TH_GROSSAMOUNT", Convert.ToInt32(txtNETAMOUNT.Text.Trim().Length) > 0 ? Convert.ToDecimal(txtNETAMOUNT.Text.Trim()) : 0);
                            cmd.Parameters.AddWithValue("@TH_TDSROUNDOFF", rndoffatertds.ToString("0.00"));
                            cmd.Parameters.AddWithValue("@TH_AMOUNT", txtNETAMOUNT.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_DR", txtNETAMOUNT.Text.Trim());
                            // settamount is the running total of settlement lines kept by the
                            // form, not a sum read back from the grid here.
                            cmd.Parameters.AddWithValue("@TH_CR", settamount);
                            cmd.Parameters.AddWithValue("@TH_EntryType", "TH");
                            // The modify lookups and updates search for ARBILL-MH. If this value
                            // changed, modify mode would not find this row and would insert a
                            // second balance row rather than update it.
                            cmd.Parameters.AddWithValue("@TH_Type", "ARBILL-MH");
                            cmd.Parameters.AddWithValue("@TH_THStatus", "C");
                            cmd.Parameters.AddWithValue("@TH_AddDate", DateTime.Now.Date);
                            cmd.Parameters.AddWithValue("@TH_Uid", buid);
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                            cmd.Parameters.AddWithValue("@Firm", organization);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                        }

                        // Logging and the success message come only after all writes have
                        // completed. Any exception above skips both.
                        CAPTUREOPERATIONALLOG("ADD");
                        // The message appears only after every insert above has returned.
                        MessageBox.Show("BILL(MH) SAVED SUCCESSFULLY");

                        // Printing is offered before the form is cleared, so the print can still
                        // read the bill fields and grids.
                        if (MessageBox.Show("DO YOU WANT TO PRINT ? PRESS YES", "PRINT INFO", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            // GETPRINT runs while the grids and text boxes still hold the saved
                            // bill.
                            GETPRINT();
                        }

                        // clearing fields after saving

                        dgvVehOwnerList.DataSource = null;
                        dgvVehOwnerList.Visible = false;
                        dgvBillToList.DataSource = null;
                        dgvBillToList.Visible = false;
                        // Unlike the modify branch, DataSource is not released before Rows.Clear
                        // here.
                        dgvBILL.Rows.Clear();
                        dgvSETTMODE.Rows.Clear();

                        txtBILLTOID.Text = "";
                        txtBILLTONAME.Text = "";
                        txtTAXAMT.Text = "";
                        txtNONTAXAMT.Text = "";
                        txtSGST.Text = "";
                        txtCGST.Text = "";
                        txtIGST.Text = "";
                        txtNETAMOUNT.Text = "";
                        txtROUNDOFF.Text = "";
                        // The form-level totals are zeroed along with the boxes. A settamount left
                        // from this bill would otherwise feed the over-settlement check, the
                        // balance test and TH_CR of the next save.
                        rndoffatertds = 0;
                        getroundvalue = 0;
                        settamount = 0;
                        // label24 is set back to "(0.00)", matching the zeroed totals above.
                        label24.Text = "(0.00)";

                        // With the invoice number cleared, a second click on Save fails the first
                        // validation check instead of saving the same invoice again.
                        txtINVOICENO.Text = "";
                        cmbSETTMODE.Text = "";
                        txtSETTAMOUNT.Text = "";
                        // This branch already requires new mode, so the next series number is
                        // always bound here for the following bill.
                        if (rbtnNEW.Checked == true)
                        {
                            GETBILLSERIESBIND();
                        }

                        cmbFIRM.Focus();
                    }

                    // UPDATING

                    if (rbtnMODIFY.Checked == true)
                    {
                        // Only BILL-MH rows for this invoice, session and firm are deleted. The
                        // balance row has type ARBILL-MH and survives this delete, which is why it
                        // is updated or inserted further down rather than simply reinserted.
                        string query3 = "delete from PCSNP_TRIPHISTORY where TH_No=@TH_No and TH_Type=@TH_Type and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";
                        // This branch is a separate if, not an else of the new-mode branch, so it
                        // runs after validation whenever rbtnMODIFY is checked. If neither mode
                        // button is checked, validation still passes but nothing is written and no
                        // message appears.
                        cmd = new SqlCommand(query3, con);
                        // The delete matches TH_No without the prefix. Line items with this
                        // invoice number under any prefix in the same session, sub-firm and firm
                        // are removed.
                        cmd.Parameters.AddWithValue("@TH_No", txtINVOICENO.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_Type", "BILL-MH");
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                        cmd.Parameters.AddWithValue("@Firm", organization);
                        // The delete finishes before the first reinsert starts, so the grid rows
                        // never sit alongside the rows they replace.
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();

                        // Line items are reinserted exactly as in new mode. The grid fully
                        // replaces the deleted rows, and edits, additions and removals all take
                        // effect this way.
                        for (int i = 0; i < dgvBILL.Rows.Count; i++)
                        {
                            string query = "insert into PCSNP_TRIPHISTORY(TH_Prefix,TH_No,TH_Date,TH_BillToId,TH_BillToName,TH_PType,TH_MACHINENAME,TH_PARTICULAR,TH_VehicleNo,TH_FROMDATE,TH_TODATE,TH_QUANTITY,TH_RATE,TH_TAXCODE,TH_DISCPER,TH_DISCAMT,TH_GROSSAMOUNT,TH_TAX,TH_TAXAMT,TH_NONTAXAMT,TH_TAXPER,TH_SGSTPER,TH_SGSTAMT,TH_CGSTPER,TH_CGSTAMT,TH_CESSPER,TH_CESSAMT,TH_ROUNDOFF,TH_AMOUNT,TH_TDSROUNDOFF,TH_EntryType,TH_Type,TH_BillType,TH_THStatus,TH_AddDate,TH_Uid,Session,SubFirm,Firm)" +
                                            "values(@TH_Prefix,@TH_No,@TH_Date,@TH_BillToId,@TH_BillToName,@TH_PType,@TH_MACHINENAME,@TH_PARTICULAR,@TH_VehicleNo,@TH_FROMDATE,@TH_TODATE,@TH_QUANTITY,@TH_RATE,@TH_TAXCODE,@TH_DISCPER,@TH_DISCAMT,@TH_GROSSAMOUNT,@TH_TAX,@TH_TAXAMT,@TH_NONTAXAMT,@TH_TAXPER,@TH_SGSTPER,@TH_SGSTAMT,@TH_CGSTPER,@TH_CGSTAMT,@TH_CESSPER,@TH_CESSAMT,@TH_ROUNDOFF,@TH_AMOUNT,@TH_TDSROUNDOFF,@TH_EntryType,@TH_Type,@TH_BillType,@TH_THStatus,@TH_AddDate,@TH_Uid,@Session,@SubFirm,@Firm)";
                            cmd = new SqlCommand(query, con);
                            // In modify mode seriesprefix is whatever the form already holds, so
                            // reinserted lines and settlements take that prefix even though the
                            // delete did not filter on it.
                            cmd.Parameters.AddWithValue("@TH_Prefix", seriesprefix);
                            cmd.Parameters.AddWithValue("@TH_No", txtINVOICENO.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_Date", dateBill.Value.Date);
                            cmd.Parameters.AddWithValue("@TH_BillToId", txtBILLTOID.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_BillToName", txtBILLTONAME.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_PType", pvtype);
                            cmd.Parameters.AddWithValue("@TH_MACHINENAME", dgvBILL.Rows[i].Cells[2].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_PARTICULAR", dgvBILL.Rows[i].Cells[3].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_VehicleNo", dgvBILL.Rows[i].Cells[4].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_VehicleType", dgvBILL.Rows[i].Cells[5].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_FROMDATE", Convert.ToDateTime(dgvBILL.Rows[i].Cells[6].FormattedValue.ToString()));
                            cmd.Parameters.AddWithValue("@TH_TODATE", Convert.ToDateTime(dgvBILL.Rows[i].Cells[7].FormattedValue.ToString()));
                            cmd.Parameters.AddWithValue("@TH_QUANTITY", dgvBILL.Rows[i].Cells[8].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_RATE", dgvBILL.Rows[i].Cells[9].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_TAXCODE", dgvBILL.Rows[i].Cells[10].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_DISCPER", dgvBILL.Rows[i].Cells[11].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_DISCAMT", dgvBILL.Rows[i].Cells[12].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_GROSSAMOUNT", dgvBILL.Rows[i].Cells[13].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_TAX", dgvBILL.Rows[i].Cells[14].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_TAXAMT", dgvBILL.Rows[i].Cells[15].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_NONTAXAMT", dgvBILL.Rows[i].Cells[16].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_TAXPER", dgvBILL.Rows[i].Cells[17].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_SGSTPER", dgvBILL.Rows[i].Cells[18].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_SGSTAMT", dgvBILL.Rows[i].Cells[19].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_CGSTPER", dgvBILL.Rows[i].Cells[20].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_CGSTAMT", dgvBILL.Rows[i].Cells[21].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_CESSPER", dgvBILL.Rows[i].Cells[22].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_CESSAMT", dgvBILL.Rows[i].Cells[23].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_ROUNDOFF", txtROUNDOFF.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_AMOUNT", Convert.ToInt32(txtNETAMOUNT.Text.Trim().Length) > 0 ? Convert.ToDecimal(txtNETAMOUNT.Text.Trim()) : 0);
                            cmd.Parameters.AddWithValue("@TH_TDSROUNDOFF", rndoffatertds.ToString("0.00"));
                            cmd.Parameters.AddWithValue("@TH_EntryType", "TH");
                            cmd.Parameters.AddWithValue("@TH_Type", "BILL-MH");
                            cmd.Parameters.AddWithValue("@TH_BillType", cmbBILLTYPE.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_THStatus", "C");
                            // Reinserted lines get today's date as TH_AddDate because the earlier
                            // rows are gone. No modify date or modify user is set on line items.
                            cmd.Parameters.AddWithValue("@TH_AddDate", DateTime.Now.Date);
                            cmd.Parameters.AddWithValue("@TH_Uid", buid);
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                            cmd.Parameters.AddWithValue("@Firm", organization);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                        }

                        // Settlements are replaced the same way as line items. All rows for this
                        // invoice under form BILL-MH are deleted, then the grid is reinserted, so
                        // removing a grid row removes its settlement.
                        string query2 = "delete from PCSNP_SETTBILLMASTER where SETTBILLNO=@SETTBILLNO and SETTFORM=@SETTFORM and SESSION=@SESSION and SUBFIRM=@SUBFIRM and FIRM=@FIRM";
                        cmd = new SqlCommand(query2, con);
                        // Like the line-item delete, this one matches the invoice number without
                        // the prefix.
                        cmd.Parameters.AddWithValue("@SETTBILLNO", txtINVOICENO.Text.Trim());
                        cmd.Parameters.AddWithValue("@SETTFORM", "BILL-MH");
                        cmd.Parameters.AddWithValue("@SESSION", session);
                        cmd.Parameters.AddWithValue("@SUBFIRM", cmbFIRM.Text.Trim());
                        cmd.Parameters.AddWithValue("@FIRM", organization);
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();

                        // If the settlement grid is empty, the invoice is left with no settlement
                        // rows after the delete.
                        for (int j = 0; j < dgvSETTMODE.Rows.Count; j++)
                        {
                            string query1 = "insert into PCSNP_SETTBILLMASTER(SETTDBTYPE,SETTDBHEAD,SETTFORM,SETTBILLPREFIX,SETTBILLNO,SETTBILLPVID,SETTBILLPVTYPE,SETTBILLDATE,SETTBILLMODE,SETTBILLAMOUNT,SETTCHEQUE,SETTCHEQUEDATE,SETTBANKID,SETTBANKNAME,SETTREMARK,SETTBILLSTATUS,SESSION,SUBFIRM,FIRM)" +
                                    "values(@SETTDBTYPE,@SETTDBHEAD,@SETTFORM,@SETTBILLPREFIX,@SETTBILLNO,@SETTBILLPVID,@SETTBILLPVTYPE,@SETTBILLDATE,@SETTBILLMODE,@SETTBILLAMOUNT,@SETTCHEQUE,@SETTCHEQUEDATE,@SETTBANKID,@SETTBANKNAME,@SETTREMARK,@SETTBILLSTATUS,@SESSION,@SUBFIRM,@FIRM)";
                            cmd = new SqlCommand(query1, con);
                            cmd.Parameters.AddWithValue("@SETTDBTYPE", "RECEIPT");
                            cmd.Parameters.AddWithValue("@SETTDBHEAD", "BILL");
                            cmd.Parameters.AddWithValue("@SETTFORM", "BILL-MH");
                            cmd.Parameters.AddWithValue("@SETTBILLPREFIX", seriesprefix);
                            cmd.Parameters.AddWithValue("@SETTBILLNO", txtINVOICENO.Text.Trim());
                            cmd.Parameters.AddWithValue("@SETTBILLPVID", txtBILLTOID.Text.Trim());
                            cmd.Parameters.AddWithValue("@SETTBILLPVTYPE", "Customer");
                            cmd.Parameters.AddWithValue("@SETTBILLDATE", dateBill.Value.Date);
                            cmd.Parameters.AddWithValue("@SETTBILLMODE", dgvSETTMODE.Rows[j].Cells[1].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@SETTBILLAMOUNT", dgvSETTMODE.Rows[j].Cells[2].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@SETTCHEQUE", dgvSETTMODE.Rows[j].Cells[3].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@SETTCHEQUEDATE", Convert.ToDateTime(dgvSETTMODE.Rows[j].Cells[4].FormattedValue.ToString()));
                            cmd.Parameters.AddWithValue("@SETTBANKID", dgvSETTMODE.Rows[j].Cells[5].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@SETTBANKNAME", dgvSETTMODE.Rows[j].Cells[6].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@SETTREMARK", dgvSETTMODE.Rows[j].Cells[7].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@SETTBILLSTATUS", "COMPLETED");
                            cmd.Parameters.AddWithValue("@SESSION", session);
                            cmd.Parameters.AddWithValue("@SUBFIRM", cmbFIRM.Text.Trim());
                            cmd.Parameters.AddWithValue("@FIRM", organization);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                        }

                        // The existing ARBILL-MH row is looked up by invoice number, because the
                        // earlier delete left it in place. If found it is updated, otherwise a new
                        // one is inserted, so there is at most one balance row per invoice from
                        // this path.
                        if (settamount < Convert.ToDouble(txtNETAMOUNT.Text.Trim()))
                        {
                            // The connection is opened before the command is built because
                            // ExecuteReader needs it open, and HasRows is read before the
                            // connection is closed again.
                            con.Open();
                            // The lookup matches TH_ARReceiptNo rather than TH_No and filters on
                            // ARBILL-MH, so line items with the same invoice number are not
                            // counted.
                            string query4 = "select TH_ARReceiptNo from PCSNP_TRIPHISTORY where TH_ARReceiptNo=@TH_ARReceiptNo and TH_Type=@TH_Type and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";
                            cmd = new SqlCommand(query4, con);
                            cmd.Parameters.AddWithValue("@TH_ARReceiptNo", txtINVOICENO.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_Type", "ARBILL-MH");
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                            cmd.Parameters.AddWithValue("@Firm", organization);
                            SqlDataReader dr = cmd.ExecuteReader();
                            // Only the presence of a row matters. Closing the connection also
                            // closes the reader, which must happen before the next command runs on
                            // the same connection.
                            Boolean checkData = dr.HasRows ? true : false;
                            con.Close();
                            // When the select finds a row, the update below uses the same filters
                            // in its WHERE clause, so every matching ARBILL-MH row is updated.
                            if (checkData == true)
                            {
                                // TH_Type appears both in the SET list and in the WHERE clause
                                // with the same value, so the row keeps type ARBILL-MH.
                                string query = "update PCSNP_TRIPHISTORY set TH_No=@TH_No,TH_Date=@TH_Date,TH_BillToId=@TH_BillToId,TH_BillToName=@TH_BillToName,TH_PType=@TH_PType,TH_TAXAMT=@TH_TAXAMT,TH_NONTAXAMT=@TH_NONTAXAMT,TH_SGSTAMT=@TH_SGSTAMT,TH_CGSTAMT=@TH_CGSTAMT,TH_IGSTAMT=@TH_IGSTAMT,TH_ROUNDOFF=@TH_ROUNDOFF,TH_GROSSAMOUNT=@TH_GROSSAMOUNT,TH_TDSROUNDOFF=@TH_TDSROUNDOFF,TH_AMOUNT=@TH_AMOUNT,TH_DR=@TH_DR,TH_CR=@TH_CR,TH_EntryType=@TH_EntryType,TH_Type=@TH_Type,TH_THStatus=@TH_THStatus,TH_ModifyDate=@TH_ModifyDate,TH_MUid=@TH_MUid where TH_ARReceiptNo=@TH_ARReceiptNo and TH_Type=@TH_Type and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";
                                // The update leaves TH_Prefix, TH_AddDate and TH_Uid as they were
                                // and records the change in TH_ModifyDate and TH_MUid.
                                cmd = new SqlCommand(query, con);
                                cmd.Parameters.AddWithValue("@TH_No", txtINVOICENO.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_Date", dateBill.Value.Date);
                                cmd.Parameters.AddWithValue("@TH_BillToId", txtBILLTOID.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_BillToName", txtBILLTONAME.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_PType", pvtype);
                                cmd.Parameters.AddWithValue("@TH_TAXAMT", txtTAXAMT.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_NONTAXAMT", txtNONTAXAMT.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_SGSTAMT", txtSGST.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_CGSTAMT", txtCGST.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_IGSTAMT", txtIGST.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_ROUNDOFF", txtROUNDOFF.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_GROSSAMOUNT", Convert.ToInt32(txtNETAMOUNT.Text.Trim().Length) > 0 ? Convert.ToDecimal(txtNETAMOUNT.Text.Trim()) : 0);
                                cmd.Parameters.AddWithValue("@TH_TDSROUNDOFF", rndoffatertds.ToString("0.00"));
                                // TH_AMOUNT and TH_DR take the net amount text, while
                                // TH_GROSSAMOUNT above uses the parsed decimal with the empty-to-0
                                // fallback.
                                cmd.Parameters.AddWithValue("@TH_AMOUNT", txtNETAMOUNT.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_DR", txtNETAMOUNT.Text.Trim());
                                // For example, net 10000 with settlements now totalling 7500 sets
                                // DR to 10000 and CR to 7500, so 2500 stays due.
                                cmd.Parameters.AddWithValue("@TH_CR", settamount);
                                cmd.Parameters.AddWithValue("@TH_EntryType", "TH");
                                cmd.Parameters.AddWithValue("@TH_THStatus", "C");
                                cmd.Parameters.AddWithValue("@TH_ModifyDate", DateTime.Now.Date);
                                cmd.Parameters.AddWithValue("@TH_MUid", buid);
                                // SqlClient binds parameters by name, so the WHERE parameters can
                                // be added after the SET ones. The single @TH_Type value serves
                                // both places.
                                cmd.Parameters.AddWithValue("@TH_ARReceiptNo", txtINVOICENO.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_Type", "ARBILL-MH");
                                cmd.Parameters.AddWithValue("@Session", session);
                                cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                                cmd.Parameters.AddWithValue("@Firm", organization);
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();
                            }
                            else
                            {
                                // This is the case of a bill that was fully settled before and is
                                // now underpaid. The balance row is created the same way as in new
                                // mode.
                                string query1 = "insert into PCSNP_TRIPHISTORY(TH_Prefix,TH_No,TH_ARRECEIPTNO,TH_Date,TH_BillToId,TH_BillToName,TH_PType,TH_TAXAMT,TH_NONTAXAMT,TH_SGSTAMT,TH_CGSTAMT,TH_IGSTAMT,TH_ROUNDOFF,TH_GROSSAMOUNT,TH_TDSROUNDOFF,TH_AMOUNT,TH_DR,TH_CR,TH_EntryType,TH_Type,TH_THStatus,TH_AddDate,TH_UId,Session,SubFirm,Firm)" +
                                            "values(@TH_Prefix,@TH_No,@TH_ARRECEIPTNO,@TH_Date,@TH_BillToId,@TH_BillToName,@TH_PType,@TH_TAXAMT,@TH_NONTAXAMT,@TH_SGSTAMT,@TH_CGSTAMT,@TH_IGSTAMT,@TH_ROUNDOFF,@TH_GROSSAMOUNT,@TH_TDSROUNDOFF,@TH_AMOUNT,@TH_DR,@TH_CR,@TH_EntryType,@TH_Type,@TH_THStatus,@TH_AddDate,@TH_UId,@Session,@SubFirm,@Firm)";
                                // This insert follows the new-mode balance insert column for
                                // column and also writes TH_PType.
                                cmd = new SqlCommand(query1, con);
                                cmd.Parameters.AddWithValue("@TH_Prefix", seriesprefix);
                                cmd.Parameters.AddWithValue("@TH_No", txtINVOICENO.Text.Trim());
                                // TH_ARReceiptNo gets the invoice number so that later modify
                                // saves find this row with the lookup above.
                                cmd.Parameters.AddWithValue("@TH_ARReceiptNo", txtINVOICENO.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_Date", dateBill.Value.Date);
                                cmd.Parameters.AddWithValue("@TH_BillToId", txtBILLTOID.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_BillToName", txtBILLTONAME.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_PType", pvtype);
                                cmd.Parameters.AddWithValue("@TH_TAXAMT", txtTAXAMT.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_NONTAXAMT", txtNONTAXAMT.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_SGSTAMT", txtSGST.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_CGSTAMT", txtCGST.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_IGSTAMT", txtIGST.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_ROUNDOFF", txtROUNDOFF.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_GROSSAMOUNT", Convert.ToInt32(txtNETAMOUNT.Text.Trim().Length) > 0 ? Convert.ToDecimal(txtNETAMOUNT.Text.Trim()) : 0);
                                cmd.Parameters.AddWithValue("@TH_TDSROUNDOFF", rndoffatertds.ToString("0.00"));
                                cmd.Parameters.AddWithValue("@TH_AMOUNT", txtNETAMOUNT.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_DR", txtNETAMOUNT.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_CR", settamount);
                                cmd.Parameters.AddWithValue("@TH_EntryType", "TH");
                                cmd.Parameters.AddWithValue("@TH_Type", "ARBILL-MH");
                                cmd.Parameters.AddWithValue("@TH_THStatus", "C");
                                cmd.Parameters.AddWithValue("@TH_AddDate", DateTime.Now.Date);
                                cmd.Parameters.AddWithValue("@TH_Uid", buid);
                                cmd.Parameters.AddWithValue("@Session", session);
                                cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                                cmd.Parameters.AddWithValue("@Firm", organization);
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();
                            }
                        }
                        else
                        {
                            // Reached when settamount is at least the net amount. The earlier
                            // check caps it at the net amount only when cmpsettamt is "Y". The
                            // same lookup decides whether a balance row exists. If none exists,
                            // nothing is written, so a bill that was always fully paid still has
                            // no balance row.
                            con.Open();
                            string query4 = "select TH_ARReceiptNo from PCSNP_TRIPHISTORY where TH_ARReceiptNo=@TH_ARReceiptNo and TH_Type=@TH_Type and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";
                            cmd = new SqlCommand(query4, con);
                            cmd.Parameters.AddWithValue("@TH_ARReceiptNo", txtINVOICENO.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_Type", "ARBILL-MH");
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                            cmd.Parameters.AddWithValue("@Firm", organization);
                            SqlDataReader dr = cmd.ExecuteReader();
                            Boolean checkData = dr.HasRows ? true : false;
                            con.Close();
                            if (checkData == true)
                            {
                                // Only DR, CR, entry type and status change. For example, net
                                // 10000 with 10000 settled sets DR and CR both to 10000, so the
                                // row stays but shows nothing due. Its other totals keep the
                                // values from the last save that wrote them.
                                string query = "update PCSNP_TRIPHISTORY set TH_DR=@TH_DR,TH_CR=@TH_CR,TH_EntryType=@TH_EntryType,TH_THStatus=@TH_THStatus where TH_ARReceiptNo=@TH_ARReceiptNo and TH_Type=@TH_Type and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";
                                cmd = new SqlCommand(query, con);
                                cmd.Parameters.AddWithValue("@TH_DR", txtNETAMOUNT.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_CR", settamount);
                                cmd.Parameters.AddWithValue("@TH_EntryType", "TH");
                                cmd.Parameters.AddWithValue("@TH_THStatus", "C");
                                cmd.Parameters.AddWithValue("@TH_ARReceiptNo", txtINVOICENO.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_Type", "ARBILL-MH");
                                cmd.Parameters.AddWithValue("@Session", session);
                                cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                                cmd.Parameters.AddWithValue("@Firm", organization);
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();
                            }
                        }

                        // The MODIFY log entry is written only after the last write. An exception
                        // earlier skips both the log and the message.
                        CAPTUREOPERATIONALLOG("MODIFY");
                        MessageBox.Show("BILL(MH) UPDATED SUCCESSFULLY");

                        // Print

                        if (MessageBox.Show("DO YOU WANT TO PRINT ? PRESS YES", "PRINT INFO", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            // As in new mode, printing reads the form before it is cleared.
                            GETPRINT();
                        }

                        // The reset below matches the new-mode branch, except that the bill and
                        // settlement grids have DataSource released first.
                        dgvVehOwnerList.DataSource = null;
                        dgvVehOwnerList.Visible = false;
                        dgvBillToList.DataSource = null;
                        dgvBillToList.Visible = false;
                        // A grid bound to a data source cannot have its rows cleared directly, so
                        // DataSource is released first. This matters here because modify mode may
                        // load the grids by binding.
                        dgvBILL.DataSource = null;
                        dgvBILL.Rows.Clear();
                        dgvSETTMODE.DataSource = null;
                        dgvSETTMODE.Rows.Clear();

                        txtBILLTOID.Text = "";
                        txtBILLTONAME.Text = "";
                        txtTAXAMT.Text = "";
                        txtNONTAXAMT.Text = "";
                        txtSGST.Text = "";
                        txtCGST.Text = "";
                        txtIGST.Text = "";
                        txtNETAMOUNT.Text = "";
                        // These form-level totals are zeroed so that a later save cannot reuse
                        // this bill's settlement total or TDS round-off.
                        rndoffatertds = 0;
                        getroundvalue = 0;
                        txtROUNDOFF.Text = "";
                        settamount = 0;
                        label24.Text = "(0.00)";

                        // The invoice number is cleared here as well, so pressing Save again stops
                        // at the first validation check instead of rewriting this bill from an
                        // emptied form.
                        txtINVOICENO.Text = "";
                        cmbSETTMODE.Text = "";
                        txtSETTAMOUNT.Text = "";
                        // Normally false in modify mode, so the series number is left alone. It
                        // rebinds only if the mode was switched while the save ran.
                        if (rbtnNEW.Checked == true)
                        {
                            GETBILLSERIESBIND();
                        }

                        cmbFIRM.Focus();
                    }
                }
            }
            catch (SqlException ex)
            {
                // SqlException derives from Exception, so it has to be caught before the general
                // handler, which C# requires for the more specific type. Errors raised by the
                // database get this caption.
                MessageBox.Show(ex.Message, "ERROR 3662", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception exc)
            {
                // Any other failure lands here, including the format exceptions from the Convert
                // calls on date or amount text.
                MessageBox.Show(exc.Message, "ERROR 3666", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Ensures the connection is closed after any exception thrown between an Open and
                // its Close. Closing an already closed connection has no effect.
                con.Close();
            }
        }
    }
}
