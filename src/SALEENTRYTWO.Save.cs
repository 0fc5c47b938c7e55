/*
 * Saves a sale bill from this form into PCSNP_TRIPHISTORY, either as a new bill or by replacing an
 * existing one. btnSAVE_Click first checks the reference number, the customer ID against
 * SUPPLIEREXIST, and that the item grid has rows. When the matching setting is on, it also checks
 * that the invoice date passes VALIDDATE. It then writes one SALE row per grid line inside a
 * transaction. When chkISLEDGER is checked, it also writes a single ARSALE ledger row keyed by the
 * reference number, outside that transaction. Afterwards it logs the operation through
 * CAPTUREOPERATIONALLOG, offers GETPRINT and clears the form for the next entry, with all database
 * work going through the shared con and cmd fields.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Windows.Forms;
using TRANSPORTMANAGEMENTSOFTWARE.Properties;
using iTextSharp.text;
using iTextSharp.text.pdf;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System.Net.Mail;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class SALEENTRYTWO : Form
    {
        /// <summary>
        /// Runs the whole save from one click. A failed check returns early with a tooltip or
        /// message box and writes nothing. Otherwise the new path, the modify path or both run,
        /// depending on which radio buttons are checked. The clearing steps come only after the
        /// writes, so an exception from either path shows its message and leaves the form filled in
        /// for another attempt.
        /// </summary>
        private void btnSAVE_Click(object sender, EventArgs e)
        {
            try
            {

                // Trim makes a reference number made only of spaces count as empty, the same as a
                // blank box.
                if (string.IsNullOrEmpty(txtREFERENCENO.Text.Trim()))
                {
                    // The title is set before Show so the popup anchored to the box carries it.
                    toolTip.ToolTipTitle = "EMPTY";
                    toolTip.Show("REFERENCE NO. SHOULDN'T EMPTY", txtREFERENCENO);
                    txtREFERENCENO.Focus();
                    return;
                }
                else if (string.IsNullOrEmpty(txtSUPPLIERID.Text.Trim()))
                {
                    // The customer ID gets the same empty check and the same tooltip style as the
                    // reference number.
                    toolTip.ToolTipTitle = "EMPTY";
                    toolTip.Show("CUSTOMER ID SHOULDN'T EMPTY", txtSUPPLIERID);
                    txtSUPPLIERID.Focus();
                    return;
                }
                else if (SUPPLIEREXIST().Equals("Does Not Exist"))
                {
                    // Reached only when SUPPLIEREXIST returns exactly the text "Does Not Exist";
                    // any other return value lets the save go on.
                    toolTip.ToolTipTitle = "WRONG INPUT";
                    toolTip.Show("BILLED TO DOESN'T EXIST", txtSUPPLIERID);
                    // The supplier lookup grid is emptied and hidden so a stale list does not
                    // cover the box being corrected.
                    dgvSupplierList.DataSource = null;
                    dgvSupplierList.Visible = false;
                    txtSUPPLIERID.Focus();
                    // Selecting the whole trimmed ID lets the next keystroke replace it rather
                    // than append to it.
                    txtSUPPLIERID.Select(0, txtSUPPLIERID.Text.Trim().ToString().Length);

                    return;
                }
                else if (dgvITEM.Rows.Count <= 0)
                {
                    // A bill with no grid rows is refused, since the line inserts below run once
                    // per grid row.
                    MessageBox.Show("MUST BE ONE PARTICULAR IN A SALE");
                    return;
                }
                else
                {
                    // VALIDDATE fills _minDate and _maxDate through out parameters; here they
                    // serve only to word the warning.
                    DateTime? _minDate;
                    DateTime? _maxDate;
                    // The two date blocks split on gettype. "Admin" and "T" users are governed by
                    // keepdateinseqadmin; all others are governed by keepdateinseq in the next
                    // block. Because the conditions on gettype are complementary, at most one of
                    // the two checks runs.
                    if (gettype.Equals("Admin") || gettype.Equals("T"))
                    {
                        // The && skips VALIDDATE entirely when keepdateinseqadmin is off, so the
                        // date is not checked at all for these users.
                        if (keepdateinseqadmin.Equals(true) && !VALIDDATE(out _minDate, out _maxDate))
                        {
                            string _validateMessage;
                            // The message names whichever bounds VALIDDATE returned. Both bounds
                            // give a range, a minimum alone gives "on or after", and a maximum
                            // alone gives "on or before". With neither, only the bare sentence is
                            // shown. Dates are written in the dd-MMM-yyyy pattern, whose month
                            // abbreviation follows the current culture.
                            if (_minDate.HasValue && _maxDate.HasValue)
                            {
                                _validateMessage = "Invoice date is not in sequence.\n\nInvoice date must be between " + _minDate.Value.ToString("dd-MMM-yyyy") + " and " + _maxDate.Value.ToString("dd-MMM-yyyy") + ".";
                            }
                            else if (_minDate.HasValue)
                            {
                                _validateMessage = "Invoice date is not in sequence.\n\nInvoice date must be on or after " + _minDate.Value.ToString("dd-MMM-yyyy") + ".";
                            }
                            else if (_maxDate.HasValue)
                            {
                                _validateMessage = "Invoice date is not in sequence.\n\nInvoice date must be on or before " + _maxDate.Value.ToString("dd-MMM-yyyy") + ".";
                            }
                            else
                            {
                                _validateMessage = "Invoice date is not in sequence.";
                            }

                            MessageBox.Show(_validateMessage, "Invalid Invoice Date", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            // Focus moves to the date picker so the user can change the date and
                            // press save again.
                            dateINVOICE.Focus();
                            return;
                        }
                    }

                    // Non-admin users get the same check, gated by keepdateinseq, with wording
                    // identical to the admin block; a change to one message set has to be repeated
                    // in the other.
                    if (!gettype.Equals("Admin") && !gettype.Equals("T") && keepdateinseq.Equals(true))
                    {
                        // VALIDDATE is called here only when keepdateinseq is true for a user
                        // outside "Admin" and "T".
                        if (!VALIDDATE(out _minDate, out _maxDate))
                        {
                            string _validateMessage;
                            if (_minDate.HasValue && _maxDate.HasValue)
                            {
                                _validateMessage = "Invoice date is not in sequence.\n\nInvoice date must be between " + _minDate.Value.ToString("dd-MMM-yyyy") + " and " + _maxDate.Value.ToString("dd-MMM-yyyy") + ".";
                            }
                            else if (_minDate.HasValue)
                            {
                                _validateMessage = "Invoice date is not in sequence.\n\nInvoice date must be on or after " + _minDate.Value.ToString("dd-MMM-yyyy") + ".";
                            }
                            else if (_maxDate.HasValue)
                            {
                                _validateMessage = "Invoice date is not in sequence.\n\nInvoice date must be on or before " + _maxDate.Value.ToString("dd-MMM-yyyy") + ".";
                            }
                            else
                            {
                                _validateMessage = "Invoice date is not in sequence.";
                            }

                            MessageBox.Show(_validateMessage, "Invalid Invoice Date", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            dateINVOICE.Focus();
                            return;
                        }
                    }

                    // New bill path: every grid row becomes a fresh SALE row under this reference
                    // number.
                    if (rbtnNEW.Checked)
                    {
                        // The new path always writes an empty prefix, both on the line rows and on
                        // the ledger row below.
                        seriesprefix = "";
                        // GETCURRREFRENCEBIND runs before con.Open. SqlConnection.Open throws on a
                        // connection that is already open, so con must be closed when that call
                        // returns.
                        GETCURRREFRENCEBIND();
                        con.Open();
                        // This transaction covers only the line inserts; the ledger insert further
                        // down runs on its own after the commit.
                        SqlTransaction tran = con.BeginTransaction();
                        // Rows are inserted in grid order, one statement each.
                        for (int i = 0; i < dgvITEM.Rows.Count; i++)
                        {
                            String q = "insert into PCSNP_TRIPHISTORY(TH_Prefix,TH_No,TH_Date,TH_ENTRYDATE," +
                            "TH_AddDate,TH_InwardInvoiceNo,TH_BillToId,TH_BillToName,TH_PType,TH_SNO,TH_PARTICULAR,TH_SHORTNAME,TH_SACCODE,TH_QUANTITY,TH_UOM," +
                            "TH_MRP,TH_RATE,TH_DISCPER,TH_DISCAMT,TH_GROSSAMOUNT," +
                            "TH_TAXCODE,TH_TAXPER,TH_TAXAMT,TH_NONTAXAMT,TH_TAX,TH_SGSTPER,TH_SGSTAMT,TH_CGSTPER,TH_CGSTAMT,TH_CESSPER,TH_CESSAMT,TH_TripType,TH_ERTripRemark," +
                            "TH_AMOUNT,TH_ROUNDOFF,TH_THStatus,TH_Uid,TH_ISLEDGER,TH_Type,TH_BillType,TH_Remark,Session,SubFirm,Firm)" +
                            "values(@TH_Prefix,@TH_No,@TH_Date,@TH_ENTRYDATE," +
                            "@TH_AddDate,@TH_InwardInvoiceNo,@TH_BillToId,@TH_BillToName,@TH_PType,@TH_SNO,@TH_PARTICULAR,@TH_SHORTNAME,@TH_SACCODE,@TH_QUANTITY,@TH_UOM," +
                            "@TH_MRP,@TH_RATE,@TH_DISCPER,@TH_DISCAMT,@TH_GROSSAMOUNT," +
                            "@TH_TAXCODE,@TH_TAXPER,@TH_TAXAMT,@TH_NONTAXAMT,@TH_TAX,@TH_SGSTPER,@TH_SGSTAMT,@TH_CGSTPER,@TH_CGSTAMT,@TH_CESSPER,@TH_CESSAMT,@TH_TripType,@TH_ERTripRemark,@TH_AMOUNT,@TH_ROUNDOFF,@TH_THStatus,@TH_Uid,@TH_ISLEDGER,@TH_Type,@TH_BillType,@TH_Remark,@Session,@SubFirm,@Firm)";

                            // A fresh SqlCommand per row avoids adding a second set of same-named
                            // parameters to one command. Each command is bound to tran, which
                            // SqlClient requires for any command run on a connection with a
                            // pending local transaction.
                            cmd = new SqlCommand(q, con, tran);
                            cmd.Parameters.AddWithValue("@TH_Prefix", seriesprefix);
                            // TH_No holds the reference number, and the same value also goes into
                            // TH_InwardInvoiceNo.
                            cmd.Parameters.AddWithValue("@TH_No", txtREFERENCENO.Text.Trim());
                            // TH_Date and TH_ENTRYDATE both take the invoice date from the picker.
                            cmd.Parameters.AddWithValue("@TH_Date", dateINVOICE.Value.Date);
                            cmd.Parameters.AddWithValue("@TH_ENTRYDATE", dateINVOICE.Value.Date);
                            // The time of day is dropped: 05-Mar-2024 14:30 becomes 05-Mar-2024 00:00.
                            cmd.Parameters.AddWithValue("@TH_AddDate", DateTime.Now.Date);
                            cmd.Parameters.AddWithValue("@TH_InwardInvoiceNo", txtREFERENCENO.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_BillToId", txtSUPPLIERID.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_BillToName", txtSUPPLIERNAME.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_PType", pvtype);
                            // Cells are read by position, not by column name. Cell 0 is never
                            // stored, and cells 1 to 21 map onto the columns below in order.
                            // FormattedValue stores the displayed text rather than the raw cell
                            // value, so reordering or reformatting the grid's columns changes what
                            // is saved.
                            cmd.Parameters.AddWithValue("@TH_SNO", dgvITEM.Rows[i].Cells[1].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_PARTICULAR", dgvITEM.Rows[i].Cells[2].FormattedValue.ToString());
                            // TH_SHORTNAME is always stored empty for sale lines.
                            cmd.Parameters.AddWithValue("@TH_SHORTNAME", "");

                            cmd.Parameters.AddWithValue("@TH_SACCODE", dgvITEM.Rows[i].Cells[3].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_QUANTITY", dgvITEM.Rows[i].Cells[4].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_UOM", dgvITEM.Rows[i].Cells[5].FormattedValue.ToString());
                            // Cell 6 feeds both TH_MRP and TH_RATE, so the two columns hold the
                            // same text for every sale line.
                            cmd.Parameters.AddWithValue("@TH_MRP", dgvITEM.Rows[i].Cells[6].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_RATE", dgvITEM.Rows[i].Cells[6].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_DISCPER", dgvITEM.Rows[i].Cells[7].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_DISCAMT", dgvITEM.Rows[i].Cells[8].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_GROSSAMOUNT", dgvITEM.Rows[i].Cells[9].FormattedValue.ToString());

                            // Cells 10 to 20 carry the tax code, rates and amounts per line,
                            // including the SGST, CGST and cess split, as shown in the grid.
                            cmd.Parameters.AddWithValue("@TH_TAXCODE", dgvITEM.Rows[i].Cells[10].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_TAXPER", dgvITEM.Rows[i].Cells[11].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_TAXAMT", dgvITEM.Rows[i].Cells[12].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_NONTAXAMT", dgvITEM.Rows[i].Cells[13].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_TAX", dgvITEM.Rows[i].Cells[14].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_SGSTPER", dgvITEM.Rows[i].Cells[15].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_SGSTAMT", dgvITEM.Rows[i].Cells[16].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_CGSTPER", dgvITEM.Rows[i].Cells[17].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_CGSTAMT", dgvITEM.Rows[i].Cells[18].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_CESSPER", dgvITEM.Rows[i].Cells[19].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_CESSAMT", dgvITEM.Rows[i].Cells[20].FormattedValue.ToString());
                            // On line rows TH_TripType comes from the row's cell 21, whereas the
                            // ledger row fixes it to "SALE".
                            cmd.Parameters.AddWithValue("@TH_TripType", dgvITEM.Rows[i].Cells[21].FormattedValue.ToString());
                            // TH_ERTripRemark comes from the header box, so every line of the bill
                            // gets the same remark.
                            cmd.Parameters.AddWithValue("@TH_ERTripRemark", txtERREMARK.Text.Trim());

                            // TH_AMOUNT is the bill's grand total repeated on every line, not the
                            // line's own amount. An empty box stores 0.00. Text that
                            // Convert.ToDecimal cannot parse under the current culture throws a
                            // FormatException, which the general catch at the end shows as a
                            // message.
                            cmd.Parameters.AddWithValue("@TH_AMOUNT", Convert.ToInt32(txtGROSSAMOUNT.Text.Trim().Length) > 0 ? Convert.ToDecimal(txtGROSSAMOUNT.Text.Trim()) : 0.00m);
                            // Round-off, bill type, remark and the firm fields are also header
                            // values copied onto each line.
                            cmd.Parameters.AddWithValue("@TH_ROUNDOFF", txtROUNDOFF.Text.Trim());
                            // Every line is written with status "C"; the modify path's
                            // unchecked-ledger step writes "D" to the ledger row instead.
                            cmd.Parameters.AddWithValue("@TH_THStatus", "C");
                            cmd.Parameters.AddWithValue("@TH_Uid", buid);
                            // TH_ISLEDGER records on each line whether chkISLEDGER was checked
                            // when the bill was saved.
                            cmd.Parameters.AddWithValue("@TH_ISLEDGER", chkISLEDGER.Checked);
                            // TH_Type "SALE" marks line rows, and the modify path's delete filters
                            // on this exact text, so the two must stay in step.
                            cmd.Parameters.AddWithValue("@TH_Type", "SALE");
                            cmd.Parameters.AddWithValue("@TH_BillType", cmbBILLTYPE.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_Remark", txtREMARK.Text.Trim());
                            // Session, SubFirm and Firm scope each row. The modify path's delete
                            // and ledger lookups filter on the same three values taken from the
                            // same sources.
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                            cmd.Parameters.AddWithValue("@Firm", organization);
                            // All rows run in one transaction; a failure closes the connection
                            // before the commit, so none of them stays in the table.
                            cmd.ExecuteNonQuery();
                        }
                        // The commit is reached only after every row's insert has returned.
                        tran.Commit();
                        // The connection is closed so the ledger block can open it again, since
                        // Open on an open connection throws.
                        con.Close();

                        // The ledger row is a single ARSALE row carrying the bill totals, written
                        // only when chkISLEDGER is checked.
                        if (chkISLEDGER.Checked)
                        {
                            // TH_ARRECEIPTNO is set to the reference number. The modify path finds
                            // this row by that column together with type ARSALE.
                            String qry = "insert into PCSNP_TRIPHISTORY(TH_Prefix,TH_No,TH_ARRECEIPTNO,TH_InwardInvoiceNo,TH_Date,TH_ENTRYDATE,TH_BillToId,TH_BillToName,TH_PType,TH_TAXAMT,TH_NONTAXAMT,TH_SGSTAMT,TH_CGSTAMT,TH_IGSTAMT,TH_ROUNDOFF,TH_AMOUNT,TH_DR,TH_CR,TH_TripType,TH_Type,TH_Remark,TH_THStatus,TH_AddDate,TH_UId,Session,SubFirm,Firm)values(@TH_Prefix,@TH_No,@TH_ARRECEIPTNO,@TH_InwardInvoiceNo,@TH_Date,@TH_ENTRYDATE,@TH_BillToId,@TH_BillToName,@TH_PType,@TH_TAXAMT,@TH_NONTAXAMT,@TH_SGSTAMT,@TH_CGSTAMT,@TH_IGSTAMT,@TH_ROUNDOFF,@TH_AMOUNT,@TH_DR,@TH_CR,@TH_TripType,@TH_Type,@TH_Remark,@TH_THStatus,@TH_AddDate,@TH_UId,@Session,@SubFirm,@Firm)";

                            // This command has no transaction and runs after the line commit, on
                            // its own open and close of con.
                            cmd = new SqlCommand(qry, con);
                            cmd.Parameters.AddWithValue("@TH_Prefix", seriesprefix);
                            cmd.Parameters.AddWithValue("@TH_No", txtREFERENCENO.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_ARReceiptNo", txtREFERENCENO.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_InwardInvoiceNo", txtREFERENCENO.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_Date", dateINVOICE.Value.Date);
                            cmd.Parameters.AddWithValue("@TH_ENTRYDATE", dateINVOICE.Value.Date);
                            cmd.Parameters.AddWithValue("@TH_BillToId", txtSUPPLIERID.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_BillToName", txtSUPPLIERNAME.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_PType", pvtype);
                            // The tax, SGST, CGST, IGST, round-off and total figures are passed as
                            // the trimmed text of the summary boxes, not as parsed numbers.
                            cmd.Parameters.AddWithValue("@TH_TAXAMT", txtTAXAMT.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_NONTAXAMT", txtNONTAXAMT.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_SGSTAMT", txtSGST.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_CGSTAMT", txtCGST.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_IGSTAMT", txtIGST.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_ROUNDOFF", txtROUNDOFF.Text.Trim());
                            // TH_AMOUNT and TH_DR both take the grand total, while TH_CR takes the
                            // settamount field as it currently stands.
                            cmd.Parameters.AddWithValue("@TH_AMOUNT", txtGROSSAMOUNT.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_DR", txtGROSSAMOUNT.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_CR", settamount);
                            // TH_Type "ARSALE" separates this row from the "SALE" line rows. For
                            // that reason the modify path's delete, which filters on "SALE",
                            // leaves the ledger row in place.
                            cmd.Parameters.AddWithValue("@TH_TripType", "SALE");
                            cmd.Parameters.AddWithValue("@TH_Type", "ARSALE");
                            cmd.Parameters.AddWithValue("@TH_Remark", txtREMARK.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_THStatus", "C");
                            cmd.Parameters.AddWithValue("@TH_AddDate", DateTime.Now.Date);
                            cmd.Parameters.AddWithValue("@TH_Uid", buid);
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                            cmd.Parameters.AddWithValue("@Firm", organization);
                            // con is opened just for this insert and closed right after, leaving
                            // it closed for the steps that follow.
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                        }

                        // The log entry, the success message and the print prompt run only after
                        // every write has returned without an exception.
                        CAPTUREOPERATIONALLOG("ADD");
                        MessageBox.Show("SALE BILL SAVED SUCCESSFULLY");
                        // GETPRINT runs before the fields below are cleared.
                        if (MessageBox.Show("DO YOU WANT TO PRINT ? PRESS YES", "PRINT INFO", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            GETPRINT();
                        }
                        // The reset empties every lookup grid, the item grid, and the entry and
                        // total boxes so the next bill starts blank; quantity restarts at 1.
                        dgvVehOwnerList.DataSource = null;
                        dgvVehOwnerList.Visible = false;
                        dgvSupplierList.DataSource = null;
                        dgvSupplierList.Visible = false;
                        dgvMaterialList.DataSource = null;
                        dgvMaterialList.Visible = false;
                        dgvITEM.Rows.Clear();
                        txtSUPPLIERID.Text = "";
                        txtSUPPLIERNAME.Text = "";
                        txtPARTICULAR.Text = "";
                        cmbUOM.Text = "";
                        txtHSNSAC.Text = "";
                        txtPURCOST.Text = "";
                        txtQUANTITY.Text = "1";
                        txtAMOUNT.Text = "";
                        txtTOTQTY.Text = "";
                        txtTAXAMT.Text = "";
                        txtNONTAXAMT.Text = "";
                        txtSGST.Text = "";
                        txtCGST.Text = "";
                        txtIGST.Text = "";
                        txtROUNDOFF.Text = "";
                        txtGROSSAMOUNT.Text = "";
                        txtSUPPLIERID.Text = "";
                        txtREMARK.Text = "";
                        txtREFERENCENO.Text = "";
                        // statetype goes back to "INTRA" for the next bill.
                        statetype = "INTRA";
                        txtERREMARK.Text = "";
                        // mrowindex returns to -1 together with btnADD's "ADD" caption and image.
                        mrowindex = -1;
                        btnADD.Text = "ADD";
                        btnADD.Image = Resources.add;
                        pbPRESET.Visible = false;
                        // chkISLEDGER is checked again, so the next bill writes a ledger row
                        // unless the user unchecks it.
                        chkISLEDGER.Checked = true;
                        // BINDTAX runs after the boxes are reset; GETREFERENCEBIND then runs only
                        // if rbtnNEW is still checked.
                        BINDTAX();
                        if (rbtnNEW.Checked)
                        {
                            GETREFERENCEBIND();
                        }
                        // Focus goes to the firm combo for the next entry.
                        cmbFIRM.Focus();
                    }
                    // Modify path, tested on its own rather than as an else of the new path. It
                    // replaces the bill's SALE lines and then brings the ARSALE ledger row in line
                    // with chkISLEDGER.
                    if (rbtnMODIFY.Checked)
                    {
                        // The delete removes every SALE line with this reference number in the
                        // current session, sub-firm and firm. The ARSALE ledger row has another
                        // TH_Type and stays, to be updated or marked below.
                        String q1 = "delete from PCSNP_TRIPHISTORY where TH_No=@TH_No and TH_Type=@TH_Type and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";
                        cmd = new SqlCommand(q1, con);
                        cmd.Parameters.AddWithValue("@TH_No", txtREFERENCENO.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_Type", "SALE");
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                        cmd.Parameters.AddWithValue("@Firm", organization);
                        con.Open();
                        // The delete and every re-insert share tran. The command was created
                        // without it, so cmd.Transaction is set before it executes.
                        SqlTransaction tran = con.BeginTransaction();
                        cmd.Transaction = tran;
                        cmd.ExecuteNonQuery();



                        // The loop re-inserts all grid rows with the same cell-to-column mapping
                        // as the new path, so changes to either loop must be repeated in the
                        // other.
                        for (int i = 0; i < dgvITEM.Rows.Count; i++)
                        {
                            String q = "insert into PCSNP_TRIPHISTORY(TH_Prefix,TH_No,TH_Date,TH_ENTRYDATE," +
                            "TH_AddDate,TH_InwardInvoiceNo,TH_BillToId,TH_BillToName,TH_PType,TH_SNO,TH_PARTICULAR,TH_SHORTNAME,TH_SACCODE,TH_QUANTITY,TH_UOM," +
                            "TH_MRP,TH_RATE,TH_DISCPER,TH_DISCAMT,TH_GROSSAMOUNT," +
                            "TH_TAXCODE,TH_TAXPER,TH_TAXAMT,TH_NONTAXAMT,TH_TAX,TH_SGSTPER,TH_SGSTAMT,TH_CGSTPER,TH_CGSTAMT,TH_CESSPER,TH_CESSAMT,TH_TripType,TH_ERTripRemark," +
                            "TH_AMOUNT,TH_ROUNDOFF,TH_THStatus,TH_Uid,TH_ISLEDGER,TH_Type,TH_BillType,TH_Remark,Session,SubFirm,Firm)" +
                            "values(@TH_Prefix,@TH_No,@TH_Date,@TH_ENTRYDATE," +
                            "@TH_AddDate,@TH_InwardInvoiceNo,@TH_BillToId,@TH_BillToName,@TH_PType,@TH_SNO,@TH_PARTICULAR,@TH_SHORTNAME,@TH_SACCODE,@TH_QUANTITY,@TH_UOM," +
                            "@TH_MRP,@TH_RATE,@TH_DISCPER,@TH_DISCAMT,@TH_GROSSAMOUNT," +
                            "@TH_TAXCODE,@TH_TAXPER,@TH_TAXAMT,@TH_NONTAXAMT,@TH_TAX,@TH_SGSTPER,@TH_SGSTAMT,@TH_CGSTPER,@TH_CGSTAMT,@TH_CESSPER,@TH_CESSAMT,@TH_TripType,@TH_ERTripRemark,@TH_AMOUNT,@TH_ROUNDOFF,@TH_THStatus,@TH_Uid,@TH_ISLEDGER,@TH_Type,@TH_BillType,@TH_Remark,@Session,@SubFirm,@Firm)";

                            cmd = new SqlCommand(q, con, tran);
                            // This path does not reset seriesprefix; TH_Prefix takes whatever
                            // value the field holds when save is pressed.
                            cmd.Parameters.AddWithValue("@TH_Prefix", seriesprefix);
                            cmd.Parameters.AddWithValue("@TH_No", txtREFERENCENO.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_Date", dateINVOICE.Value.Date);
                            cmd.Parameters.AddWithValue("@TH_ENTRYDATE", dateINVOICE.Value.Date);
                            // TH_AddDate gets today's date again, because the old line rows were
                            // deleted rather than updated.
                            cmd.Parameters.AddWithValue("@TH_AddDate", DateTime.Now.Date);
                            cmd.Parameters.AddWithValue("@TH_InwardInvoiceNo", txtREFERENCENO.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_BillToId", txtSUPPLIERID.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_BillToName", txtSUPPLIERNAME.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_PType", pvtype);
                            cmd.Parameters.AddWithValue("@TH_SNO", dgvITEM.Rows[i].Cells[1].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_PARTICULAR", dgvITEM.Rows[i].Cells[2].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_SHORTNAME", "");

                            cmd.Parameters.AddWithValue("@TH_SACCODE", dgvITEM.Rows[i].Cells[3].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_QUANTITY", dgvITEM.Rows[i].Cells[4].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_UOM", dgvITEM.Rows[i].Cells[5].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_MRP", dgvITEM.Rows[i].Cells[6].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_RATE", dgvITEM.Rows[i].Cells[6].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_DISCPER", dgvITEM.Rows[i].Cells[7].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_DISCAMT", dgvITEM.Rows[i].Cells[8].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_GROSSAMOUNT", dgvITEM.Rows[i].Cells[9].FormattedValue.ToString());

                            cmd.Parameters.AddWithValue("@TH_TAXCODE", dgvITEM.Rows[i].Cells[10].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_TAXPER", dgvITEM.Rows[i].Cells[11].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_TAXAMT", dgvITEM.Rows[i].Cells[12].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_NONTAXAMT", dgvITEM.Rows[i].Cells[13].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_TAX", dgvITEM.Rows[i].Cells[14].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_SGSTPER", dgvITEM.Rows[i].Cells[15].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_SGSTAMT", dgvITEM.Rows[i].Cells[16].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_CGSTPER", dgvITEM.Rows[i].Cells[17].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_CGSTAMT", dgvITEM.Rows[i].Cells[18].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_CESSPER", dgvITEM.Rows[i].Cells[19].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_CESSAMT", dgvITEM.Rows[i].Cells[20].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_TripType", dgvITEM.Rows[i].Cells[21].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_ERTripRemark", txtERREMARK.Text.Trim());
                            // As in the new path, the header grand total goes on every line, and
                            // an empty box stores 0.00.
                            cmd.Parameters.AddWithValue("@TH_AMOUNT", Convert.ToInt32(txtGROSSAMOUNT.Text.Trim().Length) > 0 ? Convert.ToDecimal(txtGROSSAMOUNT.Text.Trim()) : 0.00m);
                            cmd.Parameters.AddWithValue("@TH_ROUNDOFF", txtROUNDOFF.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_THStatus", "C");
                            cmd.Parameters.AddWithValue("@TH_Uid", buid);
                            cmd.Parameters.AddWithValue("@TH_ISLEDGER", chkISLEDGER.Checked);
                            cmd.Parameters.AddWithValue("@TH_Type", "SALE");
                            cmd.Parameters.AddWithValue("@TH_BillType", cmbBILLTYPE.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_Remark", txtREMARK.Text.Trim());
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                            cmd.Parameters.AddWithValue("@Firm", organization);
                            cmd.ExecuteNonQuery();

                        }
                        // The delete and the re-insert commit together, so a failed re-insert
                        // keeps the old lines.
                        tran.Commit();
                        // con is closed after the commit so each ledger step below can open it
                        // again.
                        con.Close();

                        // With the ledger box checked, the ledger row is updated if one already
                        // exists for this reference number with type ARSALE, or inserted if not.
                        // The insert case covers, for example, a bill first saved with the box
                        // unchecked.
                        if (chkISLEDGER.Checked)
                        {
                            con.Open();
                            // The lookup matches on TH_ARReceiptNo plus type and scope, the same
                            // keys the ledger update uses in its WHERE clause.
                            String q11 = "select TH_ARReceiptNo from PCSNP_TRIPHISTORY where TH_ARReceiptNo=@TH_ARReceiptNo and TH_Type=@TH_Type and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";
                            cmd = new SqlCommand(q11, con);
                            cmd.Parameters.AddWithValue("@TH_ARReceiptNo", txtREFERENCENO.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_Type", "ARSALE");
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                            cmd.Parameters.AddWithValue("@Firm", organization);
                            // Only HasRows is read. Closing the connection right after ends the
                            // reader, which must happen before con is opened again for the update
                            // or insert.
                            SqlDataReader dr = cmd.ExecuteReader();
                            bool exist = (dr != null && dr.HasRows);
                            con.Close();

                            if (exist)
                            {
                                // The update rewrites the totals, dates and customer and sets
                                // TH_ModifyDate and TH_MUid. It leaves TH_Prefix, TH_AddDate and
                                // TH_UId as first saved. @TH_Type appears in both the SET and the
                                // WHERE clause and is bound once to "ARSALE". Writing status "C"
                                // also restores a row that an earlier unchecked save had marked
                                // "D".
                                String qry = "update PCSNP_TRIPHISTORY set TH_No=@TH_No,TH_InwardInvoiceNo=@TH_InwardInvoiceNo,TH_Date=@TH_Date," +
                                    "TH_ENTRYDATE=@TH_ENTRYDATE,TH_BillToId=@TH_BillToId,TH_BillToName=@TH_BillToName,TH_PType=@TH_PType,TH_TAXAMT=@TH_TAXAMT,TH_NONTAXAMT=@TH_NONTAXAMT,TH_SGSTAMT=@TH_SGSTAMT,TH_CGSTAMT=@TH_CGSTAMT,TH_IGSTAMT=@TH_IGSTAMT,TH_ROUNDOFF=@TH_ROUNDOFF,TH_AMOUNT=@TH_AMOUNT,TH_DR=@TH_DR,TH_CR=@TH_CR,TH_TripType=@TH_TripType,TH_Type=@TH_Type,TH_Remark=@TH_Remark,TH_THStatus=@TH_THStatus,TH_ModifyDate=@TH_ModifyDate,TH_MUid=@TH_MUid where TH_ARReceiptNo=@TH_ARReceiptNo and TH_Type=@TH_Type and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";

                                cmd = new SqlCommand(qry, con);
                                cmd.Parameters.AddWithValue("@TH_No", txtREFERENCENO.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_InwardInvoiceNo", txtREFERENCENO.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_Date", dateINVOICE.Value.Date);
                                cmd.Parameters.AddWithValue("@TH_ENTRYDATE", dateINVOICE.Value.Date);
                                cmd.Parameters.AddWithValue("@TH_BillToId", txtSUPPLIERID.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_BillToName", txtSUPPLIERNAME.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_PType", pvtype);
                                cmd.Parameters.AddWithValue("@TH_TAXAMT", txtTAXAMT.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_NONTAXAMT", txtNONTAXAMT.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_SGSTAMT", txtSGST.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_CGSTAMT", txtCGST.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_IGSTAMT", txtIGST.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_ROUNDOFF", txtROUNDOFF.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_AMOUNT", txtGROSSAMOUNT.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_DR", txtGROSSAMOUNT.Text.Trim());
                                // TH_CR is rewritten from settamount on each modify.
                                cmd.Parameters.AddWithValue("@TH_CR", settamount);
                                cmd.Parameters.AddWithValue("@TH_TripType", "SALE");
                                cmd.Parameters.AddWithValue("@TH_Remark", txtREMARK.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_THStatus", "C");
                                // Today's date with the time removed, as for the add date.
                                cmd.Parameters.AddWithValue("@TH_ModifyDate", DateTime.Now.Date);
                                cmd.Parameters.AddWithValue("@TH_MUid", buid);
                                cmd.Parameters.AddWithValue("@TH_ARReceiptNo", txtREFERENCENO.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_Type", "ARSALE");
                                cmd.Parameters.AddWithValue("@Session", session);
                                cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                                cmd.Parameters.AddWithValue("@Firm", organization);
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();
                            }
                            else
                            {
                                // This is the same insert as the new path's ledger row, except
                                // that TH_Prefix takes the current seriesprefix.
                                String qry = "insert into PCSNP_TRIPHISTORY(TH_Prefix,TH_No,TH_ARRECEIPTNO,TH_InwardInvoiceNo,TH_Date,TH_ENTRYDATE,TH_BillToId,TH_BillToName,TH_PType,TH_TAXAMT,TH_NONTAXAMT,TH_SGSTAMT,TH_CGSTAMT,TH_IGSTAMT,TH_ROUNDOFF,TH_AMOUNT,TH_DR,TH_CR,TH_TripType,TH_Type,TH_Remark,TH_THStatus,TH_AddDate,TH_UId,Session,SubFirm,Firm)values(@TH_Prefix,@TH_No,@TH_ARRECEIPTNO,@TH_InwardInvoiceNo,@TH_Date,@TH_ENTRYDATE,@TH_BillToId,@TH_BillToName,@TH_PType,@TH_TAXAMT,@TH_NONTAXAMT,@TH_SGSTAMT,@TH_CGSTAMT,@TH_IGSTAMT,@TH_ROUNDOFF,@TH_AMOUNT,@TH_DR,@TH_CR,@TH_TripType,@TH_Type,@TH_Remark,@TH_THStatus,@TH_AddDate,@TH_UId,@Session,@SubFirm,@Firm)";

                                cmd = new SqlCommand(qry, con);
                                cmd.Parameters.AddWithValue("@TH_Prefix", seriesprefix);
                                cmd.Parameters.AddWithValue("@TH_No", txtREFERENCENO.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_ARReceiptNo", txtREFERENCENO.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_InwardInvoiceNo", txtREFERENCENO.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_Date", dateINVOICE.Value.Date);
                                cmd.Parameters.AddWithValue("@TH_ENTRYDATE", dateINVOICE.Value.Date);
                                cmd.Parameters.AddWithValue("@TH_BillToId", txtSUPPLIERID.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_BillToName", txtSUPPLIERNAME.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_PType", pvtype);
                                cmd.Parameters.AddWithValue("@TH_TAXAMT", txtTAXAMT.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_NONTAXAMT", txtNONTAXAMT.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_SGSTAMT", txtSGST.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_CGSTAMT", txtCGST.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_IGSTAMT", txtIGST.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_ROUNDOFF", txtROUNDOFF.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_AMOUNT", txtGROSSAMOUNT.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_DR", txtGROSSAMOUNT.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_CR", settamount);
                                cmd.Parameters.AddWithValue("@TH_TripType", "SALE");
                                cmd.Parameters.AddWithValue("@TH_Type", "ARSALE");
                                cmd.Parameters.AddWithValue("@TH_Remark", txtREMARK.Text.Trim());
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

                        // With the ledger box cleared, the ledger row is kept rather than deleted.
                        // Every row whose TH_ARReceiptNo equals the reference number in this
                        // session and firm gets status "D", with TH_CUid set to the current user.
                        // The SALE line inserts above leave TH_ARReceiptNo out. If no such row
                        // exists, the update changes nothing.
                        if (!chkISLEDGER.Checked)
                        {
                            String qry = "update PCSNP_TRIPHISTORY set TH_THStatus=@TH_THStatus,TH_CUid=@TH_CUid where TH_ARReceiptNo=@TH_ARReceiptNo and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";
                            cmd = new SqlCommand(qry, con);
                            cmd.Parameters.AddWithValue("@TH_THStatus", "D");
                            cmd.Parameters.AddWithValue("@TH_CUid", buid);
                            cmd.Parameters.AddWithValue("@TH_ARReceiptNo", txtREFERENCENO.Text.Trim());
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                            cmd.Parameters.AddWithValue("@Firm", organization);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                        }


                        // The operation is logged as MODIFY after all writes; the rest mirrors the
                        // new path's ending.
                        CAPTUREOPERATIONALLOG("MODIFY");
                        MessageBox.Show("SALE BILL UPDATED SUCCESSFULLY");
                        if (MessageBox.Show("DO YOU WANT TO PRINT ? PRESS YES", "PRINT INFO", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            GETPRINT();
                        }
                        dgvVehOwnerList.DataSource = null;
                        dgvVehOwnerList.Visible = false;
                        dgvSupplierList.DataSource = null;
                        dgvSupplierList.Visible = false;
                        dgvMaterialList.DataSource = null;
                        dgvMaterialList.Visible = false;
                        // DataSource is set to null before Rows.Clear, because DataGridView throws
                        // on Rows.Clear while the grid is data-bound.
                        dgvITEM.DataSource = null;
                        dgvITEM.Rows.Clear();
                        txtSUPPLIERID.Text = "";
                        txtSUPPLIERNAME.Text = "";
                        txtPARTICULAR.Text = "";
                        cmbUOM.Text = "";
                        txtHSNSAC.Text = "";
                        txtPURCOST.Text = "";
                        txtQUANTITY.Text = "1";
                        txtAMOUNT.Text = "";
                        txtTOTQTY.Text = "";
                        txtTAXAMT.Text = "";
                        txtNONTAXAMT.Text = "";
                        txtSGST.Text = "";
                        txtCGST.Text = "";
                        txtIGST.Text = "";
                        txtROUNDOFF.Text = "";
                        txtGROSSAMOUNT.Text = "";
                        // settamount is reset to 0 here, so the next modify or ledger insert
                        // starts its TH_CR from zero unless the field is set again.
                        settamount = 0;
                        txtREFERENCENO.Text = "";
                        txtSUPPLIERID.Text = "";
                        txtREMARK.Text = "";
                        statetype = "INTRA";
                        txtERREMARK.Text = "";
                        mrowindex = -1;
                        btnADD.Text = "ADD";
                        btnADD.Image = Resources.add;
                        pbPRESET.Visible = false;
                        chkISLEDGER.Checked = true;
                        BINDTAX();
                        // GETREFERENCEBIND runs here only if rbtnNEW is checked at this point.
                        if (rbtnNEW.Checked)
                        {
                            GETREFERENCEBIND();
                        }
                        // Focus returns to the firm combo, as at the end of the new path.
                        cmbFIRM.Focus();
                    }

                }
            }
            catch (SqlException e1)
            {
                // Database errors and all other exceptions are handled the same way, showing only
                // the message text. Nothing is cleared, so the user can correct the input and
                // press save again.
                MessageBox.Show(e1.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Runs on every exit, including the early validation returns. SqlConnection.Close
                // does nothing on a connection that is already closed.
                con.Close();
            }
        }
    }
}
