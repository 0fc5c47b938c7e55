/*
 * Handles the save button of the sale entry form. It checks the header fields, the customer and
 * the invoice date, then writes the grid lines to PCSNP_TRIPHISTORY, either as a new sale or as a
 * replacement of a stored one, depending on rbtnNEW and rbtnMODIFY. Each grid row becomes one SALE
 * row followed by one SP_MANAGEPRQOH call, inside a transaction on the shared connection con and
 * the reused command field cmd. After that transaction is committed, an ARSALE ledger row is
 * inserted, updated or marked D. Form fields such as seriesprefix, pvtype, buid, session,
 * organization, settamount and gettype feed the rows, and a successful save clears and rebinds the
 * form.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using DataTable = System.Data.DataTable;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class SALEENTRYONE : Form
    {
        /// <summary>
        /// The method reads all its input from the form's controls and fields. It reports only
        /// through tooltips and message boxes and returns nothing. Every database call in it is
        /// synchronous, so the form waits until the last command has finished or one has thrown.
        /// </summary>
        private void btnSAVE_Click(object sender, EventArgs e)
        {
            // Every path through this try goes through the finally below, including the early
            // returns from the date check. Closing a SqlConnection that is already closed does not
            // throw, so the finally is harmless even when nothing was opened.
            try
            {
                // The checks run in order and only the first one that fails is reported. Whenever
                // any check fails, nothing is saved.
                if (String.IsNullOrEmpty(txtREFERENCENO.Text.Trim()))
                {
                    // A reference number made only of spaces counts as empty, because the text is
                    // trimmed before the test. The shared toolTip gets its title set before each
                    // Show, since the same control carries every empty-field warning.
                    toolTip.ToolTipTitle = "EMPTY";
                    toolTip.Show("REFERENCE NO. SHOULDN'T EMPTY", txtREFERENCENO);
                    txtREFERENCENO.Focus();
                }
                else if (String.IsNullOrEmpty(txtINVOICENO.Text.Trim()))
                {
                    // This runs only when the reference number is present. The invoice number is
                    // tested the same way, so spaces alone count as empty.
                    toolTip.ToolTipTitle = "EMPTY";
                    toolTip.Show("INVOICE NO. SHOULDN'T EMPTY", txtINVOICENO);
                    txtINVOICENO.Focus();
                }
                else if (String.IsNullOrEmpty(txtSUPPLIERID.Text.Trim()))
                {
                    // The customer ID lives in txtSUPPLIERID. Here it is only tested for being
                    // blank; whether it exists is asked in the next branch.
                    toolTip.ToolTipTitle = "EMPTY";
                    toolTip.Show("CUSTOMER ID SHOULDN'T EMPTY", txtSUPPLIERID);
                    txtSUPPLIERID.Focus();
                }
                else if (SUPPLIEREXIST().Equals("Does Not Exist"))
                {
                    // SUPPLIEREXIST is compared against one exact string, so any other value it
                    // returns lets the save go on. It is only called once the ID is non-blank,
                    // because an earlier branch of the else-if chain stops first.
                    toolTip.ToolTipTitle = "WRONG INPUT";
                    toolTip.Show("CUSTOMER ID DOESN'T EXIST", txtSUPPLIERID);
                    // The supplier lookup grid is unbound and hidden so that no stale list stays
                    // over the form while the user corrects the ID.
                    dgvSupplierList.DataSource = null;
                    dgvSupplierList.Visible = false;
                    txtSUPPLIERID.Focus();
                    // The whole ID is selected so the user can type over it at once.
                    txtSUPPLIERID.Select(0, txtSUPPLIERID.Text.Trim().ToString().Length);
                }
                else if (dgvITEM.Rows.Count <= 0)
                {
                    // This is the only check that uses a message box instead of a tooltip, and it
                    // does not move the focus. A grid with zero rows stops the save here, before
                    // any date check or connection.
                    MessageBox.Show("MUST BE ONE PARTICULAR IN A SALE");
                }
                else
                {
                    // Invoice Date Validation
                    DateTime? minAllowedDate;
                    // Both bounds are assigned only by VALIDDATE through its out parameters.
                    // Because && stops at a false flag, the bounds are read only inside the branch
                    // where VALIDDATE has just run and set them.
                    DateTime? maxAllowedDate;
                    // The two user-type tests are exact opposites, so for any non-null gettype
                    // exactly one of the two date blocks runs. The comparison is ordinal and
                    // case-sensitive, so "admin" falls into the second block. If gettype is null,
                    // Equals throws, the catch below shows the message, and nothing is saved.
                    if (gettype.Equals("Admin") || gettype.Equals("T"))
                    {
                        // The Admin and T user types follow keepdateinseqadmin. All other types
                        // follow keepdateinseq in the block below. VALIDDATE runs only when the
                        // matching flag is true.
                        if (keepdateinseqadmin.Equals(true) && !VALIDDATE(out minAllowedDate, out maxAllowedDate))
                        {
                            // The message is built only from the bounds that came back. The
                            // dd-MMM-yyyy format prints a two-digit day, the month abbreviation of
                            // the current culture and a four-digit year.
                            string dateValidationMessage;
                            // VALIDDATE can give both bounds, one of them, or neither. The message
                            // names only the bounds it actually got.
                            if (minAllowedDate.HasValue && maxAllowedDate.HasValue)
                            {
                                // With both bounds set, the message names a closed range, minimum
                                // first and maximum second.
                                dateValidationMessage = "Invoice date is not in sequence.\n\n" +
                                                        "Invoice date must be between " + minAllowedDate.Value.ToString("dd-MMM-yyyy") +
                                                        " and " + maxAllowedDate.Value.ToString("dd-MMM-yyyy") + ".";
                            }
                            else if (minAllowedDate.HasValue)
                            {
                                // Only a lower bound came back, so the date is described as
                                // needing to be on or after it.
                                dateValidationMessage = "Invoice date is not in sequence.\n\n" +
                                                        "Invoice date must be on or after " + minAllowedDate.Value.ToString("dd-MMM-yyyy") + ".";
                            }
                            else if (maxAllowedDate.HasValue)
                            {
                                dateValidationMessage = "Invoice date is not in sequence.\n\n" +
                                                        "Invoice date must be on or before " + maxAllowedDate.Value.ToString("dd-MMM-yyyy") + ".";
                            }
                            else
                            {
                                // With neither bound there is no range to show. The user gets only
                                // the plain sentence, without the blank line that comes before a
                                // range in the other messages.
                                dateValidationMessage = "Invoice date is not in sequence.";
                            }

                            // The box is modal, so the focus move and the return below happen only
                            // after the user closes it.
                            MessageBox.Show(dateValidationMessage,
                                            "Invalid Invoice Date",
                                            MessageBoxButtons.OK,
                                            MessageBoxIcon.Warning);
                            // Focus goes to the invoice date picker because that is the value to
                            // change. The grid and header keep their contents, so the user can fix
                            // the date and save again.
                            dateINVOICE.Focus();
                            // Returning here skips both save paths, so nothing is written when the
                            // date is out of sequence.
                            return;
                        }
                    }
                    // This test repeats the negation of the one above instead of using else. Both
                    // tests must stay in step: a type added to one and not the other would run
                    // both date checks or neither.
                    if (!gettype.Equals("Admin") && !gettype.Equals("T"))
                    {
                        // This is the same date check and message for every user type other than
                        // Admin and T.
                        if (keepdateinseq.Equals(true) && !VALIDDATE(out minAllowedDate, out maxAllowedDate))
                        {
                            string dateValidationMessage;
                            if (minAllowedDate.HasValue && maxAllowedDate.HasValue)
                            {
                                dateValidationMessage = "Invoice date is not in sequence.\n\n" +
                                                        "Invoice date must be between " + minAllowedDate.Value.ToString("dd-MMM-yyyy") +
                                                        " and " + maxAllowedDate.Value.ToString("dd-MMM-yyyy") + ".";
                            }
                            else if (minAllowedDate.HasValue)
                            {
                                dateValidationMessage = "Invoice date is not in sequence.\n\n" +
                                                        "Invoice date must be on or after " + minAllowedDate.Value.ToString("dd-MMM-yyyy") + ".";
                            }
                            else if (maxAllowedDate.HasValue)
                            {
                                dateValidationMessage = "Invoice date is not in sequence.\n\n" +
                                                        "Invoice date must be on or before " + maxAllowedDate.Value.ToString("dd-MMM-yyyy") + ".";
                            }
                            else
                            {
                                dateValidationMessage = "Invoice date is not in sequence.";
                            }

                            MessageBox.Show(dateValidationMessage,
                                            "Invalid Invoice Date",
                                            MessageBoxButtons.OK,
                                            MessageBoxIcon.Warning);
                            // As in the first block, the return leaves every field and grid row
                            // untouched and opens no connection.
                            dateINVOICE.Focus();
                            return;
                        }
                    }
                    // Both modes below run only after every check above has passed and the date
                    // check has not returned early. The line rows and their stock calls (in modify
                    // also the stock call and the delete before them) run in one transaction. An
                    // exception part-way leaves none of them; the catch shows its message and the
                    // finally closes the connection, which rolls the transaction back.
                    if (rbtnNEW.Checked)
                    {
                        // This is called before any row is written, so the reference used below
                        // reflects its result.
                        GETCURRREFRENCEBIND();
                        // The two mode blocks are separate ifs, not an if-else chain. If neither
                        // rbtnNEW nor rbtnMODIFY is checked, the handler passes validation and
                        // then writes and shows nothing. con is a form-level connection and must
                        // be closed at this point, since Open throws on a connection that is
                        // already open.
                        con.Open();
                        // Every command up to the commit has to be created with this transaction.
                        // SqlClient refuses to run a command on a connection with a pending local
                        // transaction unless the command's Transaction is set to it.
                        SqlTransaction tran = con.BeginTransaction();
                        // Grid cell 0 is never saved; the line columns start at cell 1. The column
                        // order of the grid must stay in step with the cell indexes used here.
                        for (Int32 i = 0; i < dgvITEM.Rows.Count; i++)
                        {
                            // The statement text is the same on every pass; only the parameter
                            // values change with the row index i. The column list and the values
                            // list are matched by position, so their order must stay aligned.
                            string insert = "insert into PCSNP_TRIPHISTORY(TH_Prefix,TH_No,TH_Date,TH_ENTRYDATE,TH_AddDate,TH_InwardInvoiceNo,TH_BillToId,TH_BillToName,TH_PType,TH_SNO,TH_VehicleNo,TH_PARTICULAR,TH_SHORTNAME,TH_MRP,TH_RATE,TH_QUANTITY,TH_DISCPER,TH_DISCAMT,TH_GROSSAMOUNT,TH_TAXCODE,TH_TAXPER,TH_TAXAMT,TH_NONTAXAMT,TH_TAX,TH_SGSTPER,TH_SGSTAMT,TH_CGSTPER,TH_CGSTAMT,TH_CESSPER,TH_CESSAMT,TH_TripType,TH_UOM,TH_ERTripRemark,TH_AMOUNT,TH_ROUNDOFF,TH_THStatus,TH_Uid,TH_ISLEDGER,TH_Type,TH_Remark,Session,SubFirm,Firm)values(@TH_Prefix,@TH_No,@TH_Date,@TH_ENTRYDATE,@TH_AddDate,@TH_InwardInvoiceNo,@TH_BillToId,@TH_BillToName,@TH_PType,@TH_SNO,@TH_VehicleNo,@TH_PARTICULAR,@TH_SHORTNAME,@TH_MRP,@TH_RATE,@TH_QUANTITY,@TH_DISCPER,@TH_DISCAMT,@TH_GROSSAMOUNT,@TH_TAXCODE,@TH_TAXPER,@TH_TAXAMT,@TH_NONTAXAMT,@TH_TAX,@TH_SGSTPER,@TH_SGSTAMT,@TH_CGSTPER,@TH_CGSTAMT,@TH_CESSPER,@TH_CESSAMT,@TH_TripType,@TH_UOM,@TH_ERTripRemark,@TH_AMOUNT,@TH_ROUNDOFF,@TH_THStatus,@TH_Uid,@TH_ISLEDGER,@TH_Type,@TH_Remark,@Session,@SubFirm,@Firm)";
                            // cmd is a form-level field reused for every statement in this
                            // handler. Each new SqlCommand replaces the previous one together with
                            // its parameters.
                            cmd = new SqlCommand(insert, con, tran);
                            // seriesprefix, pvtype, buid, session and organization come from form
                            // fields and are the same on every line row of one save.
                            cmd.Parameters.AddWithValue("@TH_Prefix", seriesprefix);
                            cmd.Parameters.AddWithValue("@TH_No", txtREFERENCENO.Text.Trim());
                            // Only the date part of each picker is stored. Two saves on the same
                            // day with different times give the same TH_Date and TH_ENTRYDATE.
                            cmd.Parameters.AddWithValue("@TH_Date", dateINVOICE.Value.Date);
                            cmd.Parameters.AddWithValue("@TH_ENTRYDATE", dateINVENTRY.Value.Date);
                            // Only the current date is stored, with no time.
                            cmd.Parameters.AddWithValue("@TH_AddDate", DateTime.Now.Date);
                            cmd.Parameters.AddWithValue("@TH_InwardInvoiceNo", txtINVOICENO.Text.Trim());
                            // The name box is not checked above and is written as it stands, next
                            // to the ID that passed SUPPLIEREXIST.
                            cmd.Parameters.AddWithValue("@TH_BillToId", txtSUPPLIERID.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_BillToName", txtSUPPLIERNAME.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_PType", pvtype);
                            // Each cell is sent as its formatted display text, so AddWithValue
                            // passes a string parameter and the server converts it to the column
                            // type. A value it cannot convert makes this insert throw, and the
                            // commit below is never reached.
                            cmd.Parameters.AddWithValue("@TH_SNO", dgvITEM.Rows[i].Cells[1].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_VehicleNo", dgvITEM.Rows[i].Cells[2].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_PARTICULAR", dgvITEM.Rows[i].Cells[3].FormattedValue.ToString());
                            // The short name is stored as an empty string on every sale line.
                            cmd.Parameters.AddWithValue("@TH_SHORTNAME", "");
                            cmd.Parameters.AddWithValue("@TH_MRP", dgvITEM.Rows[i].Cells[4].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_RATE", dgvITEM.Rows[i].Cells[5].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_QUANTITY", dgvITEM.Rows[i].Cells[6].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_DISCPER", dgvITEM.Rows[i].Cells[7].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_DISCAMT", dgvITEM.Rows[i].Cells[8].FormattedValue.ToString());
                            // Cell 9 goes to TH_GROSSAMOUNT as this line's own value, while
                            // TH_AMOUNT further down carries the invoice total.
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
                            cmd.Parameters.AddWithValue("@TH_UOM", dgvITEM.Rows[i].Cells[22].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_ERTripRemark", dgvITEM.Rows[i].Cells[23].FormattedValue.ToString());
                            // Every line row stores the whole invoice's gross total, not the line
                            // amount. With three lines and a gross of 1500.00, all three rows get
                            // 1500.00. An empty box gives zero. Text that is not a number throws
                            // before this row is written.
                            cmd.Parameters.AddWithValue("@TH_AMOUNT", Convert.ToInt32(txtGROSSAMOUNT.Text.Trim().Length) > 0 ? Convert.ToDecimal(txtGROSSAMOUNT.Text.Trim()) : decimal.Zero);
                            // Round-off is sent as the box text, without the empty-to-zero step
                            // used for TH_AMOUNT.
                            cmd.Parameters.AddWithValue("@TH_ROUNDOFF", txtROUNDOFF.Text.Trim());
                            // Status C is written on every line row; the modify path writes the
                            // same value.
                            cmd.Parameters.AddWithValue("@TH_THStatus", "C");
                            cmd.Parameters.AddWithValue("@TH_Uid", buid);
                            // The ledger box state goes in as a bool, which AddWithValue maps to a
                            // bit parameter. It is the same value that decides below whether the
                            // ledger row is written.
                            cmd.Parameters.AddWithValue("@TH_ISLEDGER", chkISLEDGER.Checked);
                            // TH_Type SALE is what the modify path's delete matches on, so these
                            // are the rows replaced on a later edit.
                            cmd.Parameters.AddWithValue("@TH_Type", "SALE");
                            cmd.Parameters.AddWithValue("@TH_Remark", txtREMARK.Text.Trim());
                            cmd.Parameters.AddWithValue("@Session", session);
                            // SubFirm is the combo box text, not a key. The same text must be
                            // selected on a later edit for the delete and the ledger lookups to
                            // match these rows.
                            cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                            cmd.Parameters.AddWithValue("@Firm", organization);
                            // A failure here leaves the loop at once. Rows already inserted in
                            // this pass stay uncommitted and are not kept.
                            cmd.ExecuteNonQuery();

                            // This runs once per line, straight after that line's insert. It
                            // passes the particular (cell 3), the quantity (cell 6) and the trip
                            // type (cell 21) as formatted text. With two grid rows, there are two
                            // inserts and two stock calls, interleaved.
                            cmd = new SqlCommand("SP_MANAGEPRQOH", con, tran);
                            // With StoredProcedure, the command text is taken as the procedure
                            // name and the parameters are passed by name.
                            cmd.CommandType = CommandType.StoredProcedure;
                            // Action is passed as the string "1" in both modes.
                            cmd.Parameters.AddWithValue("@Action", "1");
                            cmd.Parameters.AddWithValue("@PARTICULARNAME", dgvITEM.Rows[i].Cells[3].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@imqoh", dgvITEM.Rows[i].Cells[6].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@PARTICULARTYPE", dgvITEM.Rows[i].Cells[21].FormattedValue.ToString());
                            cmd.ExecuteNonQuery();
                        }
                        // The commit covers only the line inserts and their stock calls. The
                        // ledger insert below runs after it on its own, so if that insert throws,
                        // the line rows and stock changes stay saved and the catch shows the
                        // message.
                        tran.Commit();
                        // The connection is closed right after the commit. The ledger insert opens
                        // and closes con itself.
                        con.Close();
                        // The ledger row is written only when the ledger box is ticked. Otherwise,
                        // only the line rows are saved.
                        if (chkISLEDGER.Checked)
                        {
                            // This is the receivable ledger row for the whole invoice, written
                            // once and not per line. TH_ARReceiptNo carries the reference number,
                            // which is how the modify path finds this row again.
                            string insert = "insert into PCSNP_TRIPHISTORY(TH_Prefix,TH_No,TH_ARRECEIPTNO,TH_InwardInvoiceNo,TH_Date,TH_ENTRYDATE,TH_BillToId,TH_BillToName,TH_PType,TH_TAXAMT,TH_NONTAXAMT,TH_SGSTAMT,TH_CGSTAMT,TH_IGSTAMT,TH_ROUNDOFF,TH_AMOUNT,TH_DR,TH_CR,TH_TripType,TH_Type,TH_Remark,TH_THStatus,TH_AddDate,TH_UId,Session,SubFirm,Firm)values(@TH_Prefix,@TH_No,@TH_ARRECEIPTNO,@TH_InwardInvoiceNo,@TH_Date,@TH_ENTRYDATE,@TH_BillToId,@TH_BillToName,@TH_PType,@TH_TAXAMT,@TH_NONTAXAMT,@TH_SGSTAMT,@TH_CGSTAMT,@TH_IGSTAMT,@TH_ROUNDOFF,@TH_AMOUNT,@TH_DR,@TH_CR,@TH_TripType,@TH_Type,@TH_Remark,@TH_THStatus,@TH_AddDate,@TH_UId,@Session,@SubFirm,@Firm)";
                            // This command has no transaction. It is created while con is closed
                            // and runs once con is opened just before execution.
                            cmd = new SqlCommand(insert, con);
                            cmd.Parameters.AddWithValue("@TH_Prefix", seriesprefix);
                            cmd.Parameters.AddWithValue("@TH_No", txtREFERENCENO.Text.Trim());
                            // TH_No and TH_ARReceiptNo both get the reference number, so the
                            // ledger row carries the same number as the line rows.
                            cmd.Parameters.AddWithValue("@TH_ARReceiptNo", txtREFERENCENO.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_InwardInvoiceNo", txtINVOICENO.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_Date", dateINVOICE.Value.Date);
                            cmd.Parameters.AddWithValue("@TH_ENTRYDATE", dateINVENTRY.Value.Date);
                            cmd.Parameters.AddWithValue("@TH_BillToId", txtSUPPLIERID.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_BillToName", txtSUPPLIERNAME.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_PType", pvtype);
                            // The ledger amounts come from the form's total boxes as trimmed text,
                            // not from the grid. An empty box is sent as an empty string, unlike
                            // TH_AMOUNT on the line rows, where an empty gross becomes zero.
                            cmd.Parameters.AddWithValue("@TH_TAXAMT", txtTAXAMT.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_NONTAXAMT", txtNONTAXAMT.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_SGSTAMT", txtSGST.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_CGSTAMT", txtCGST.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_IGSTAMT", txtIGST.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_ROUNDOFF", txtROUNDOFF.Text.Trim());
                            // Here TH_AMOUNT is the gross total text itself, with no conversion to
                            // decimal.
                            cmd.Parameters.AddWithValue("@TH_AMOUNT", txtGROSSAMOUNT.Text.Trim());
                            // The debit is the invoice gross total. The credit is settamount, held
                            // on the form.
                            cmd.Parameters.AddWithValue("@TH_DR", txtGROSSAMOUNT.Text.Trim());
                            // settamount is added with whatever type the field has, and the
                            // parameter type follows it.
                            cmd.Parameters.AddWithValue("@TH_CR", settamount);
                            // For the ledger row, TH_TripType holds "SALE" and TH_Type holds
                            // "ARSALE". This is the reverse of how the line rows use these two
                            // fields.
                            cmd.Parameters.AddWithValue("@TH_TripType", "SALE");
                            cmd.Parameters.AddWithValue("@TH_Type", "ARSALE");
                            cmd.Parameters.AddWithValue("@TH_Remark", txtREMARK.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_THStatus", "C");
                            // On insert, only TH_AddDate and TH_UId are stamped. The modify path's
                            // update sets TH_ModifyDate and TH_MUid instead.
                            cmd.Parameters.AddWithValue("@TH_AddDate", DateTime.Now.Date);
                            cmd.Parameters.AddWithValue("@TH_Uid", buid);
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                            cmd.Parameters.AddWithValue("@Firm", organization);
                            // con was closed after the commit, so it is opened again for this one
                            // statement and closed straight after it.
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                        }
                        // The log entry and the success message come only after every insert has
                        // run without throwing.
                        CAPTUREOPERATIONALLOG("ADD");
                        // This is reached only if every statement above ran without throwing. An
                        // exception jumps to the catch and skips the log, this message and the
                        // reset.
                        MessageBox.Show("SALE ENTRY SAVED SUCCESSFULLY");
                        // The three lookup grids are unbound and hidden so that no list from the
                        // saved entry stays on screen.
                        dgvVehOwnerList.DataSource = null; dgvVehOwnerList.Visible = false;
                        dgvSupplierList.DataSource = null; dgvSupplierList.Visible = false;
                        dgvMaterialList.DataSource = null; dgvMaterialList.Visible = false;
                        // The form is reset for the next entry. Quantity goes back to 1, the state
                        // type to INTRA, and the ledger box to ticked.
                        dgvITEM.Rows.Clear();
                        // The header, item entry and total boxes are cleared in turn. The firm
                        // combo and the two date pickers keep their values for the next entry.
                        txtVEHICLENO.Text = "";
                        txtSUPPLIERID.Text = "";
                        txtSUPPLIERNAME.Text = "";
                        txtPARTICULAR.Text = "";
                        txtERREMARK.Text = "";
                        particularuom = "";
                        txtMRP.Text = "";
                        txtPURCOST.Text = "";
                        // Quantity is set to 1 instead of empty, so the next line starts with one
                        // unit.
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
                        txtINVOICENO.Text = "";
                        txtSUPPLIERID.Text = "";
                        txtREMARK.Text = "";
                        txtREFERENCENO.Text = "";
                        statetype = "INTRA";
                        chkISLEDGER.Checked = true;
                        // BINDTAX and DEFPARTICULARBIND run after the fields are cleared, so they
                        // start from the emptied form.
                        BINDTAX();
                        DEFPARTICULARBIND();
                        // rbtnNEW is still checked at this point, so the next reference number is
                        // fetched for the following entry.
                        if (rbtnNEW.Checked)
                        {
                            GETREFERENCEBIND();
                        }
                        // Focus goes to the firm combo box, whose value was kept.
                        cmbFIRM.Focus();
                    }
                    // Modify replaces the saved sale for this reference: the stock call, then the
                    // delete, then the re-insert of lines and stock, then the ledger.
                    if (rbtnMODIFY.Checked)
                    {
                        // Action 1 runs with only the reference number, before the old SALE rows
                        // are deleted below. So whatever it reads from the stored lines, it sees
                        // the lines as they were before this edit. Moving it after the delete
                        // would leave it nothing to work on for this reference.
                        cmd = new SqlCommand("SP_MANAGEPRBMQOH", con);
                        // This command is created before con is opened and before the transaction
                        // exists. It is tied to the transaction only after BeginTransaction below.
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.Parameters.AddWithValue("@Action", "1");
                        cmd.Parameters.AddWithValue("@ReferenceNo", txtREFERENCENO.Text.Trim());
                        // mname is passed only to this procedure; no row in this handler stores
                        // it.
                        cmd.Parameters.AddWithValue("@MachName", mname);
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                        cmd.Parameters.AddWithValue("@Firm", organization);
                        // Opening con here, inside the modify block, lets the stock call, the
                        // delete and the re-inserts share one transaction.
                        con.Open();
                        SqlTransaction tran = con.BeginTransaction();
                        // Without this assignment, ExecuteNonQuery would throw, because the
                        // connection now has a pending local transaction that the command was
                        // created without.
                        cmd.Transaction = tran;
                        cmd.ExecuteNonQuery();

                        // Only rows of type SALE are removed. The ARSALE ledger row sharing this
                        // reference is kept and handled separately below: it is updated, inserted
                        // or marked "D".
                        String insert = "delete from PCSNP_TRIPHISTORY where TH_No=@TH_No and TH_Type=@TH_Type and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";
                        cmd = new SqlCommand(insert, con, tran);
                        cmd.Parameters.AddWithValue("@TH_No", txtREFERENCENO.Text.Trim());
                        // The delete also filters on session, sub-firm and firm. A reference
                        // number reused in another session or firm keeps its rows.
                        cmd.Parameters.AddWithValue("@TH_Type", "SALE");
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                        cmd.Parameters.AddWithValue("@Firm", organization);
                        // If no SALE rows match, nothing is removed and the loop below still
                        // writes the grid. An edit of a reference with no stored lines then acts
                        // as a fresh insert of those lines.
                        cmd.ExecuteNonQuery();

                        // The grid is written back in full, one row per line, exactly as in new
                        // mode. Each row is followed by the same per-line stock call.
                        for (Int32 i = 0; i < dgvITEM.Rows.Count; i++)
                        {
                            // The statement and its parameters repeat the new-mode insert field
                            // for field. A change to one copy has to be made to the other.
                            string insert1query = "insert into PCSNP_TRIPHISTORY(TH_Prefix,TH_No,TH_Date,TH_ENTRYDATE,TH_AddDate,TH_InwardInvoiceNo,TH_BillToId,TH_BillToName,TH_PType,TH_SNO,TH_VehicleNo,TH_PARTICULAR,TH_SHORTNAME,TH_MRP,TH_RATE,TH_QUANTITY,TH_DISCPER,TH_DISCAMT,TH_GROSSAMOUNT,TH_TAXCODE,TH_TAXPER,TH_TAXAMT,TH_NONTAXAMT,TH_TAX,TH_SGSTPER,TH_SGSTAMT,TH_CGSTPER,TH_CGSTAMT,TH_CESSPER,TH_CESSAMT,TH_TripType,TH_UOM,TH_ERTripRemark,TH_AMOUNT,TH_ROUNDOFF,TH_THStatus,TH_Uid,TH_ISLEDGER,TH_Type,TH_Remark,Session,SubFirm,Firm)values(@TH_Prefix,@TH_No,@TH_Date,@TH_ENTRYDATE,@TH_AddDate,@TH_InwardInvoiceNo,@TH_BillToId,@TH_BillToName,@TH_PType,@TH_SNO,@TH_VehicleNo,@TH_PARTICULAR,@TH_SHORTNAME,@TH_MRP,@TH_RATE,@TH_QUANTITY,@TH_DISCPER,@TH_DISCAMT,@TH_GROSSAMOUNT,@TH_TAXCODE,@TH_TAXPER,@TH_TAXAMT,@TH_NONTAXAMT,@TH_TAX,@TH_SGSTPER,@TH_SGSTAMT,@TH_CGSTPER,@TH_CGSTAMT,@TH_CESSPER,@TH_CESSAMT,@TH_TripType,@TH_UOM,@TH_ERTripRemark,@TH_AMOUNT,@TH_ROUNDOFF,@TH_THStatus,@TH_Uid,@TH_ISLEDGER,@TH_Type,@TH_Remark,@Session,@SubFirm,@Firm)";
                            cmd = new SqlCommand(insert1query, con, tran);
                            cmd.Parameters.AddWithValue("@TH_Prefix", seriesprefix);
                            // The reference box text is both the delete key above and the number
                            // written here, so the re-inserted rows carry the number the delete
                            // used.
                            cmd.Parameters.AddWithValue("@TH_No", txtREFERENCENO.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_Date", dateINVOICE.Value.Date);
                            cmd.Parameters.AddWithValue("@TH_ENTRYDATE", dateINVENTRY.Value.Date);
                            // The re-inserted rows get today as TH_AddDate. The add date of the
                            // deleted rows is not carried over.
                            cmd.Parameters.AddWithValue("@TH_AddDate", DateTime.Now.Date);
                            cmd.Parameters.AddWithValue("@TH_InwardInvoiceNo", txtINVOICENO.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_BillToId", txtSUPPLIERID.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_BillToName", txtSUPPLIERNAME.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_PType", pvtype);
                            cmd.Parameters.AddWithValue("@TH_SNO", dgvITEM.Rows[i].Cells[1].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_VehicleNo", dgvITEM.Rows[i].Cells[2].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_PARTICULAR", dgvITEM.Rows[i].Cells[3].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_SHORTNAME", "");
                            cmd.Parameters.AddWithValue("@TH_MRP", dgvITEM.Rows[i].Cells[4].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_RATE", dgvITEM.Rows[i].Cells[5].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_QUANTITY", dgvITEM.Rows[i].Cells[6].FormattedValue.ToString());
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
                            cmd.Parameters.AddWithValue("@TH_UOM", dgvITEM.Rows[i].Cells[22].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_ERTripRemark", dgvITEM.Rows[i].Cells[23].FormattedValue.ToString());
                            // Same as new mode: the invoice gross total is stored on every line,
                            // and an empty box becomes zero.
                            cmd.Parameters.AddWithValue("@TH_AMOUNT", Convert.ToInt32(txtGROSSAMOUNT.Text.Trim().Length) > 0 ? Convert.ToDecimal(txtGROSSAMOUNT.Text.Trim()) : decimal.Zero);
                            cmd.Parameters.AddWithValue("@TH_ROUNDOFF", txtROUNDOFF.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_THStatus", "C");
                            cmd.Parameters.AddWithValue("@TH_Uid", buid);
                            cmd.Parameters.AddWithValue("@TH_ISLEDGER", chkISLEDGER.Checked);
                            cmd.Parameters.AddWithValue("@TH_Type", "SALE");
                            cmd.Parameters.AddWithValue("@TH_Remark", txtREMARK.Text.Trim());
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                            cmd.Parameters.AddWithValue("@Firm", organization);
                            cmd.ExecuteNonQuery();

                            // The stock call with Action 1 repeats for each re-inserted line,
                            // using the same cells as in new mode.
                            cmd = new SqlCommand("SP_MANAGEPRQOH", con, tran);
                            cmd.CommandType = CommandType.StoredProcedure;
                            cmd.Parameters.AddWithValue("@Action", "1");
                            cmd.Parameters.AddWithValue("@PARTICULARNAME", dgvITEM.Rows[i].Cells[3].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@imqoh", dgvITEM.Rows[i].Cells[6].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@PARTICULARTYPE", dgvITEM.Rows[i].Cells[21].FormattedValue.ToString());
                            cmd.ExecuteNonQuery();
                        }
                        // This commit makes the stock call, the delete and all re-inserts
                        // permanent together. The ledger work below runs outside the transaction.
                        tran.Commit();
                        con.Close();
                        // The ledger step runs after the commit, so the reader and the later
                        // commands use a connection with no pending transaction.
                        if (chkISLEDGER.Checked)
                        {
                            // The connection is opened here for the reader. HasRows is read before
                            // the connection closes, so the result does not depend on the reader
                            // after that.
                            con.Open();
                            // This decides whether the ledger row is updated or inserted. The
                            // match is by receipt number, type ARSALE, session and firm.
                            string selectQry = "select TH_ARReceiptNo from PCSNP_TRIPHISTORY where TH_ARReceiptNo=@TH_ARReceiptNo and TH_Type=@TH_Type and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";
                            // The select fetches only the receipt number; the handler only uses
                            // whether any row matched.
                            cmd = new SqlCommand(selectQry, con);
                            cmd.Parameters.AddWithValue("@TH_ARReceiptNo", txtREFERENCENO.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_Type", "ARSALE");
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                            cmd.Parameters.AddWithValue("@Firm", organization);
                            // The reader is never advanced. HasRows is true when the result holds
                            // at least one row.
                            SqlDataReader DR = cmd.ExecuteReader();
                            Boolean RECORDFOUND = DR != null && DR.HasRows ? true : false;
                            // The reader is not used after this point. The update or insert that
                            // follows reopens con before running.
                            con.Close();
                            // With an existing ARSALE row, the header values overwrite it.
                            // Otherwise a new ledger row is inserted, which also covers an edit of
                            // a sale that had no ledger row before.
                            if (RECORDFOUND)
                            {
                                // @TH_Type appears both in the SET list and in the WHERE clause.
                                // It is one parameter with the value ARSALE, so the type stays
                                // unchanged.
                                string update = "update PCSNP_TRIPHISTORY set TH_No=@TH_No,TH_InwardInvoiceNo=@TH_InwardInvoiceNo,TH_Date=@TH_Date,TH_ENTRYDATE=@TH_ENTRYDATE,TH_BillToId=@TH_BillToId,TH_BillToName=@TH_BillToName,TH_PType=@TH_PType,TH_TAXAMT=@TH_TAXAMT,TH_NONTAXAMT=@TH_NONTAXAMT,TH_SGSTAMT=@TH_SGSTAMT,TH_CGSTAMT=@TH_CGSTAMT,TH_IGSTAMT=@TH_IGSTAMT,TH_ROUNDOFF=@TH_ROUNDOFF,TH_AMOUNT=@TH_AMOUNT,TH_DR=@TH_DR,TH_CR=@TH_CR,TH_TripType=@TH_TripType,TH_Type=@TH_Type,TH_Remark=@TH_Remark,TH_THStatus=@TH_THStatus,TH_ModifyDate=@TH_ModifyDate,TH_MUid=@TH_MUid where TH_ARReceiptNo=@TH_ARReceiptNo and TH_Type=@TH_Type and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";
                                // The WHERE clause matches every ARSALE row with this receipt
                                // number in the session and firm. If more than one exists, all of
                                // them get the same values.
                                cmd = new SqlCommand(update, con);
                                // TH_No is set from the same reference used in the match, so it
                                // stays equal to TH_ARReceiptNo.
                                cmd.Parameters.AddWithValue("@TH_No", txtREFERENCENO.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_InwardInvoiceNo", txtINVOICENO.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_Date", dateINVOICE.Value.Date);
                                cmd.Parameters.AddWithValue("@TH_ENTRYDATE", dateINVENTRY.Value.Date);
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
                                // TH_TripType is set back to SALE, so an edited ledger row keeps
                                // the same type pair as a newly inserted one.
                                cmd.Parameters.AddWithValue("@TH_TripType", "SALE");
                                cmd.Parameters.AddWithValue("@TH_Remark", txtREMARK.Text.Trim());
                                // Status goes back to C. A ledger row earlier marked D by an edit
                                // with the box cleared becomes current again when a later edit has
                                // the box ticked, because the select above does not filter on
                                // status.
                                cmd.Parameters.AddWithValue("@TH_THStatus", "C");
                                // The modify date is stored as date only, the same way as the add
                                // date.
                                cmd.Parameters.AddWithValue("@TH_ModifyDate", DateTime.Now.Date);
                                // The editing user goes into TH_MUid. TH_Uid and TH_AddDate of the
                                // existing row are not touched.
                                cmd.Parameters.AddWithValue("@TH_MUid", buid);
                                cmd.Parameters.AddWithValue("@TH_ARReceiptNo", txtREFERENCENO.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_Type", "ARSALE");
                                cmd.Parameters.AddWithValue("@Session", session);
                                cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                                cmd.Parameters.AddWithValue("@Firm", organization);
                                // As in new mode, con is opened only for this statement and no
                                // transaction is used.
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();
                            }
                            else
                            {
                                // This insert is the same as the new-mode ledger insert and must
                                // be kept in step with it.
                                string insertLedger = "insert into PCSNP_TRIPHISTORY(TH_Prefix,TH_No,TH_ARRECEIPTNO,TH_InwardInvoiceNo,TH_Date,TH_ENTRYDATE,TH_BillToId,TH_BillToName,TH_PType,TH_TAXAMT,TH_NONTAXAMT,TH_SGSTAMT,TH_CGSTAMT,TH_IGSTAMT,TH_ROUNDOFF,TH_AMOUNT,TH_DR,TH_CR,TH_TripType,TH_Type,TH_Remark,TH_THStatus,TH_AddDate,TH_UId,Session,SubFirm,Firm)values(@TH_Prefix,@TH_No,@TH_ARRECEIPTNO,@TH_InwardInvoiceNo,@TH_Date,@TH_ENTRYDATE,@TH_BillToId,@TH_BillToName,@TH_PType,@TH_TAXAMT,@TH_NONTAXAMT,@TH_SGSTAMT,@TH_CGSTAMT,@TH_IGSTAMT,@TH_ROUNDOFF,@TH_AMOUNT,@TH_DR,@TH_CR,@TH_TripType,@TH_Type,@TH_Remark,@TH_THStatus,@TH_AddDate,@TH_UId,@Session,@SubFirm,@Firm)";
                                cmd = new SqlCommand(insertLedger, con);
                                cmd.Parameters.AddWithValue("@TH_Prefix", seriesprefix);
                                cmd.Parameters.AddWithValue("@TH_No", txtREFERENCENO.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_ARReceiptNo", txtREFERENCENO.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_InwardInvoiceNo", txtINVOICENO.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_Date", dateINVOICE.Value.Date);
                                cmd.Parameters.AddWithValue("@TH_ENTRYDATE", dateINVENTRY.Value.Date);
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
                        // When the ledger box is cleared on an edit, rows with this receipt number
                        // get status "D" instead of being deleted. This match does not filter on
                        // TH_Type.
                        if (!chkISLEDGER.Checked)
                        {
                            // TH_CUid records the user who set the D status. The rows stay in the
                            // table, so the update branch above can find the ARSALE row again on a
                            // later edit with the box ticked.
                            string update = "update PCSNP_TRIPHISTORY set TH_THStatus=@TH_THStatus,TH_CUid=@TH_CUid where TH_ARReceiptNo=@TH_ARReceiptNo and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";
                            cmd = new SqlCommand(update, con);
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
                        // The log entry is written with MODIFY only after the ledger step has
                        // finished without throwing.
                        CAPTUREOPERATIONALLOG("MODIFY");
                        MessageBox.Show("SALE ENTRY UPDATED SUCCESSFULLY");
                        dgvVehOwnerList.DataSource = null; dgvVehOwnerList.Visible = false;
                        dgvSupplierList.DataSource = null; dgvSupplierList.Visible = false;
                        dgvMaterialList.DataSource = null; dgvMaterialList.Visible = false;
                        // The data source is cleared before the rows, so Rows.Clear works on an
                        // unbound grid.
                        dgvITEM.DataSource = null; dgvITEM.Rows.Clear();
                        txtVEHICLENO.Text = "";
                        txtSUPPLIERID.Text = "";
                        txtSUPPLIERNAME.Text = "";
                        txtPARTICULAR.Text = "";
                        particularuom = "";
                        txtMRP.Text = "";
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
                        // settamount is reset here after an edit. The new-entry reset above leaves
                        // it as it was.
                        settamount = 0;
                        txtREFERENCENO.Text = "";
                        txtINVOICENO.Text = "";
                        txtSUPPLIERID.Text = "";
                        txtREMARK.Text = "";
                        statetype = "INTRA";
                        // The ledger box is ticked again even if it was cleared for this edit. The
                        // next save writes a ledger row unless the user clears the box.
                        chkISLEDGER.Checked = true;
                        BINDTAX();
                        DEFPARTICULARBIND();
                        // After an edit rbtnNEW is not checked, so no new reference number is
                        // fetched.
                        if (rbtnNEW.Checked)
                        {
                            GETREFERENCEBIND();
                        }
                        cmbFIRM.Focus();
                    }
                }
            }
            catch (SqlException ex)
            {
                // Server errors, such as a failed insert, stock call or conversion, show only the
                // server's message. An error before a commit leaves that transaction's work
                // unkept, while a ledger error after the commit leaves the committed line rows in
                // place.
                MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                // Any other exception, such as a gross total that is not a number or a null
                // gettype, shows its message the same way. When it is thrown before the reset, the
                // form keeps its entries, so the user can correct them and save again.
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // This runs on success as well as on error, so the connection is always closed
                // when the handler ends.
                con.Close();
            }
        }
    }
}
