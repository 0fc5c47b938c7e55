/*
 * Saves a credit note from the entry form into PCSNP_TRIPHISTORY, either as a new note or as a
 * replacement of the stored lines of an existing one, chosen by the mode radio buttons. The save
 * handler first checks the reference number, the party id, that the party exists and that the item
 * grid has rows, and stops at the first failed check. Each grid row becomes one line row plus one
 * stock procedure call inside a transaction. A separate summary row typed "ARCN" carries the
 * footer totals when the ledger box is checked. The handler shares the form's connection and
 * command fields and form-level values such as session, firm and user id, and then logs, offers
 * printing and resets the form.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Speech.Synthesis;
using System.Web.UI.WebControls;
using System.Windows.Forms;
using TRANSPORTMANAGEMENTSOFTWARE;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class CREDITNOTEENTRY : Form
    {

        /// <summary>
        /// Runs validation, then the new or modify branch. The shared connection must be closed on
        /// entry, because SqlConnection.Open throws InvalidOperationException on a connection that
        /// is already open; every path below closes it again, and the finally block does too.
        /// </summary>
        private void btnSAVE_Click(object sender, EventArgs e)
        {
          

            // One try covers validation and every database step, so any exception ends the save
            // with a message box and the finally block still closes the connection.
            try
            {
                // The checks form one else-if chain, so only the first failing check is shown and
                // nothing is written to the database. The text is trimmed first, so a reference of
                // only spaces counts as empty.
                if (string.IsNullOrEmpty(txtREFERENCENO.Text.Trim()))
                {
                    toolTip.ToolTipTitle = "EMPTY";
                    toolTip.Show("REFERENCE NO. SHOULDN'T EMPTY", txtREFERENCENO);
                    txtREFERENCENO.Focus();
                }
                else if (string.IsNullOrEmpty(txtSUPPLIERID.Text.Trim()))
                {
                    toolTip.ToolTipTitle = "EMPTY";
                    toolTip.Show("PARTY ID SHOULDN'T EMPTY", txtSUPPLIERID);
                    txtSUPPLIERID.Focus();
                }
                else if (SUPPLIEREXIST().Equals("Does Not Exist"))
                {
                    toolTip.ToolTipTitle = "WRONG INPUT";
                    toolTip.Show("PARTY ID DOESN'T EXIST", txtSUPPLIERID);
                    // Clears and hides the party lookup grid so an old list does not stay over the
                    // form while the user corrects the id.
                    dgvSupplierList.DataSource = null;
                    dgvSupplierList.Visible = false;
                    txtSUPPLIERID.Focus();
                    // Selects from the start for the trimmed length, so the typed id is
                    // highlighted for retyping; for "P01" three characters are selected.
                    txtSUPPLIERID.Select(0, txtSUPPLIERID.Text.Trim().ToString().Length);
                }
                else if (dgvITEM.Rows.Count <= 0)
                {
                    MessageBox.Show("MUST BE ONE PARTICULAR IN A CREDIT NOTE");
                }
                else
                {
  
                    // New mode: inserts lines for the reference shown in txtREFERENCENO.
                    if (rbtnNEW.Checked)
                    {
                        // Called before the connection is opened and before the loop reads
                        // txtREFERENCENO, so whatever it sets on the form is in place for every
                        // insert.
                        GETCURRREFRENCEBIND();
                        con.Open();
                        // The transaction starts right after Open, and every command in the loop
                        // is created with it, as SqlClient requires for commands on a connection
                        // that has a pending local transaction.
                        SqlTransaction tran = con.BeginTransaction();

                        // One pass per grid row, in grid order. Cells 1 to 23 of row p feed the
                        // line fields and cell 0 is not read; each pass inserts the row first and
                        // then calls the stock procedure for it.
                        for (int p = 0; p < dgvITEM.Rows.Count; p++)
                        {
                            // Line rows get TH_Type "CREDIT NOTE", which is the value modify mode
                            // deletes by, so this column list and the one in modify mode must stay
                            // the same.
                            string GETCOMMAND = ("insert into " + "PCSNP_TRIPHISTORY(TH_Prefix,TH_No,TH_Date,TH_ENTRYDATE,TH_AddDate,TH_InwardInvoiceNo,TH_BillToId,TH_BillToName,TH_PType,TH_SNO,TH_VehicleNo,TH_PARTICULAR,TH_SHORTNAME,TH_MRP,TH_RATE,TH_QUANTITY,TH_DISCPER,TH_DISCAMT,TH_AMOUNT,TH_TAXCODE,TH_TAXPER,TH_TAXAMT,TH_NONTAXAMT,TH_TAX,TH_SGSTPER,TH_SGSTAMT,TH_CGSTPER,TH_CGSTAMT,TH_CESSPER,TH_CESSAMT,TH_TripType,TH_UOM,TH_ERTripRemark,TH_ROUNDOFF,TH_THStatus,TH_Uid,TH_ISLEDGER,TH_Type,TH_Remark,Session,SubFirm,Firm)")
                            + " " + "values(@TH_Prefix,@TH_No,@TH_Date,@TH_ENTRYDATE,@TH_AddDate,@TH_InwardInvoiceNo,@TH_BillToId,@TH_BillToName,@TH_PType,@TH_SNO,@TH_VehicleNo,@TH_PARTICULAR,@TH_SHORTNAME,@TH_MRP,@TH_RATE,@TH_QUANTITY,@TH_DISCPER,@TH_DISCAMT,@TH_AMOUNT,@TH_TAXCODE,@TH_TAXPER,@TH_TAXAMT,@TH_NONTAXAMT,@TH_TAX,@TH_SGSTPER,@TH_SGSTAMT,@TH_CGSTPER,@TH_CGSTAMT,@TH_CESSPER,@TH_CESSAMT,@TH_TripType,@TH_UOM,@TH_ERTripRemark,@TH_ROUNDOFF,@TH_THStatus,@TH_Uid,@TH_ISLEDGER,@TH_Type,@TH_Remark,@Session,@SubFirm,@Firm)";
                            // A new command is built for each statement, so parameters from the
                            // previous row or the stock call do not pile up on the shared cmd
                            // field.
                            cmd = new SqlCommand(GETCOMMAND, con, tran);
                            // Header values such as prefix, reference number, dates, party and
                            // PType are repeated on every line row, so each line row carries its
                            // note's header.
                            cmd.Parameters.AddWithValue("@TH_Prefix", seriesprefix);
                            cmd.Parameters.AddWithValue("@TH_No", txtREFERENCENO.Text.Trim());
                            // The pickers' dates are stored as picked.
                            cmd.Parameters.AddWithValue("@TH_Date", dateINVOICE.Value.Date);
                            cmd.Parameters.AddWithValue("@TH_ENTRYDATE", dateINVENTRY.Value.Date);
                            // Keeps only the date part. Today carries no time, so a
                            // save at 14:35 on a given day is stored as midnight of that day. No
                            // text is parsed, so the culture's day and month order does not
                            // matter.
                            cmd.Parameters.AddWithValue("@TH_AddDate", System.DateTime.Today);
                            // Falls back to the reference number when no invoice number is typed:
                            // with the invoice box blank and reference "CN5" the stored value is
                            // "CN5"; with "INV9" typed it is "INV9".
                            cmd.Parameters.AddWithValue("@TH_InwardInvoiceNo", (string.IsNullOrEmpty(txtINVOICENO.Text.Trim()) ? txtREFERENCENO.Text.Trim() : txtINVOICENO.Text.Trim()));
                            cmd.Parameters.AddWithValue("@TH_BillToId", txtSUPPLIERID.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_BillToName", txtSUPPLIERNAME.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_PType", pvtype);
                            // Cell values go in as their displayed text, and the server converts
                            // them to the column types. What a cell shows is what gets stored, and
                            // a text the server cannot convert makes the insert fail, which the
                            // catch then reports.
                            cmd.Parameters.AddWithValue("@TH_SNO", dgvITEM.Rows[p].Cells[1].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_VehicleNo", dgvITEM.Rows[p].Cells[2].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_PARTICULAR", dgvITEM.Rows[p].Cells[3].FormattedValue.ToString());
                            // Line rows always get an empty short name.
                            cmd.Parameters.AddWithValue("@TH_SHORTNAME", "");
                            cmd.Parameters.AddWithValue("@TH_MRP", dgvITEM.Rows[p].Cells[4].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_RATE", dgvITEM.Rows[p].Cells[5].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_QUANTITY", dgvITEM.Rows[p].Cells[6].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_DISCPER", dgvITEM.Rows[p].Cells[7].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_DISCAMT", dgvITEM.Rows[p].Cells[8].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_AMOUNT", dgvITEM.Rows[p].Cells[9].FormattedValue.ToString());
                            // Tax code, rates and amounts come per row from cells 10 to 20, as
                            // computed when the line was added to the grid, not recomputed here.
                            cmd.Parameters.AddWithValue("@TH_TAXCODE", dgvITEM.Rows[p].Cells[10].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_TAXPER", dgvITEM.Rows[p].Cells[11].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_TAXAMT", dgvITEM.Rows[p].Cells[12].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_NONTAXAMT", dgvITEM.Rows[p].Cells[13].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_TAX", dgvITEM.Rows[p].Cells[14].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_SGSTPER", dgvITEM.Rows[p].Cells[15].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_SGSTAMT", dgvITEM.Rows[p].Cells[16].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_CGSTPER", dgvITEM.Rows[p].Cells[17].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_CGSTAMT", dgvITEM.Rows[p].Cells[18].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_CESSPER", dgvITEM.Rows[p].Cells[19].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_CESSAMT", dgvITEM.Rows[p].Cells[20].FormattedValue.ToString());

                            // Cell 21 goes to TH_TripType here and to the stock procedure as the
                            // particular type below, so both writes get the same value.
                            cmd.Parameters.AddWithValue("@TH_TripType", dgvITEM.Rows[p].Cells[21].FormattedValue.ToString()); //partcularType
                            cmd.Parameters.AddWithValue("@TH_UOM", dgvITEM.Rows[p].Cells[22].FormattedValue.ToString());

                            cmd.Parameters.AddWithValue("@TH_ERTripRemark", dgvITEM.Rows[p].Cells[23].FormattedValue.ToString());
                            // The footer round-off is written on every line row, so summing
                            // TH_ROUNDOFF over a note's lines counts it once per line: three lines
                            // with round-off 0.40 give 1.20.
                            cmd.Parameters.AddWithValue("@TH_ROUNDOFF", txtROUNDOFF.Text.Trim());
                            // Line rows are written with status "C"; the unchecked-ledger path in
                            // modify mode is where "D" is written.
                            cmd.Parameters.AddWithValue("@TH_THStatus", "C");
                            cmd.Parameters.AddWithValue("@TH_Uid", buid);
                            // Records the ledger checkbox state at save time on each line row.
                            cmd.Parameters.AddWithValue("@TH_ISLEDGER", chkISLEDGER.Checked);
                            cmd.Parameters.AddWithValue("@TH_Type", "CREDIT NOTE");
                            cmd.Parameters.AddWithValue("@TH_Remark", txtREMARK.Text.Trim());
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                            cmd.Parameters.AddWithValue("@Firm", organization);
                            // Every line and its stock call run in one transaction. If a later
                            // line or stock call fails, none of them stays in place.
                            cmd.ExecuteNonQuery();

                            // The stock procedure takes Action "1" with the particular name (cell
                            // 3), quantity (cell 6) and particular type (cell 21), the same cells
                            // the insert used, so stock and lines agree row by row.
                            string STRPRQOH = "SP_MANAGEPRQOH";
                            cmd = new SqlCommand(STRPRQOH, con, tran);
                            cmd.CommandType = CommandType.StoredProcedure;
                            cmd.Parameters.AddWithValue("@Action", "1");
                            cmd.Parameters.AddWithValue("@PARTICULARNAME", dgvITEM.Rows[p].Cells[3].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@imqoh", dgvITEM.Rows[p].Cells[6].FormattedValue.ToString()); //rowwise particular qty
                            cmd.Parameters.AddWithValue("@PARTICULARTYPE", dgvITEM.Rows[p].Cells[21].FormattedValue.ToString()); //partcularType
                            cmd.ExecuteNonQuery();
                        }
                        // Commits only after every row and its stock call succeeded. The
                        // connection is then closed, so the ledger step opens it again on its own.
                        tran.Commit();
                        con.Close();


                        // The summary row is written only when the ledger box is checked, after
                        // the commit and outside the transaction.
                        if (chkISLEDGER.Checked)
                        {

                            // Summary row: TH_Type "ARCN" and TH_TripType "CREDIT NOTE", the
                            // reverse of the line rows where TH_Type is "CREDIT NOTE". The
                            // reference goes into both TH_No and TH_ARReceiptNo, and modify mode
                            // finds this row by TH_ARReceiptNo.
                            string GETCOMMAND1 = ("insert into " + "PCSNP_TRIPHISTORY(TH_Prefix,TH_No,TH_ARRECEIPTNO,TH_InwardInvoiceNo,TH_Date,TH_ENTRYDATE,TH_BillToId,TH_BillToName,TH_PType,TH_TAXAMT,TH_NONTAXAMT,TH_SGSTAMT,TH_CGSTAMT,TH_IGSTAMT,TH_ROUNDOFF,TH_AMOUNT,TH_DR,TH_CR,TH_TripType,TH_Type,TH_Remark,TH_THStatus,TH_AddDate,TH_UId,Session,SubFirm,Firm)")
                           + " " + "values(@TH_Prefix,@TH_No,@TH_ARRECEIPTNO,@TH_InwardInvoiceNo,@TH_Date,@TH_ENTRYDATE,@TH_BillToId,@TH_BillToName,@TH_PType,@TH_TAXAMT,@TH_NONTAXAMT,@TH_SGSTAMT,@TH_CGSTAMT,@TH_IGSTAMT,@TH_ROUNDOFF,@TH_AMOUNT,@TH_DR,@TH_CR,@TH_TripType,@TH_Type,@TH_Remark,@TH_THStatus,@TH_AddDate,@TH_UId,@Session,@SubFirm,@Firm)";
                            // No transaction is passed, since the earlier one is committed and the
                            // connection closed.
                            cmd = new SqlCommand(GETCOMMAND1, con);
                            cmd.Parameters.AddWithValue("@TH_Prefix", seriesprefix);
                            cmd.Parameters.AddWithValue("@TH_No", txtREFERENCENO.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_ARReceiptNo", txtREFERENCENO.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_InwardInvoiceNo", (string.IsNullOrEmpty(txtINVOICENO.Text.Trim()) ? txtREFERENCENO.Text.Trim() : txtINVOICENO.Text.Trim()));
                            cmd.Parameters.AddWithValue("@TH_Date", dateINVOICE.Value.Date);
                            cmd.Parameters.AddWithValue("@TH_ENTRYDATE", dateINVENTRY.Value.Date);
                            cmd.Parameters.AddWithValue("@TH_BillToId", txtSUPPLIERID.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_BillToName", txtSUPPLIERNAME.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_PType", pvtype);
                            // Totals come from the footer text boxes as shown, not summed from the
                            // grid here.
                            cmd.Parameters.AddWithValue("@TH_TAXAMT", txtTAXAMT.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_NONTAXAMT", txtNONTAXAMT.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_SGSTAMT", txtSGST.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_CGSTAMT", txtCGST.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_IGSTAMT", txtIGST.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_ROUNDOFF", txtROUNDOFF.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_AMOUNT", txtGROSSAMOUNT.Text.Trim());
                            // Debit comes from the settamount field and credit from the gross
                            // amount text: with settamount 0 and gross "1180" the row stores DR 0
                            // and CR 1180.
                            cmd.Parameters.AddWithValue("@TH_DR", settamount);
                            cmd.Parameters.AddWithValue("@TH_CR", txtGROSSAMOUNT.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_TripType", "CREDIT NOTE");
                            cmd.Parameters.AddWithValue("@TH_Type", "ARCN");
                            cmd.Parameters.AddWithValue("@TH_Remark", txtREMARK.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_THStatus", "C");
                            // Same add date as the line rows, so a note's lines and summary row
                            // share it.
                            cmd.Parameters.AddWithValue("@TH_AddDate", System.DateTime.Today);
                            cmd.Parameters.AddWithValue("@TH_Uid", buid);
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                            cmd.Parameters.AddWithValue("@Firm", organization);
                            // Opened only for this statement and closed right after; if the insert
                            // throws, the lines stay committed and the finally block closes the
                            // connection.
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                        }

                        // The log entry is written only after all writes succeeded; an exception
                        // earlier skips the log, the messages and the reset.
                        CAPTUREOPERATIONALLOG("ADD");
                        MessageBox.Show("CREDIT NOTE ENTRY SAVED SUCCESSFULLY");
                        // Printing is offered before the reset below, while the saved values are
                        // still on the form.
                        if ((System.Windows.Forms.MessageBox.Show("DO YOU WANT TO PRINT ? PRESS YES", "PRINT INFO", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes))
                        {
                            GETPRINT();
                        }
                       



                        // Hides the three lookup grids so none is left open for the next entry.
                        dgvVehOwnerList.DataSource = null;
                        dgvVehOwnerList.Visible = false;

                        dgvSupplierList.DataSource = null;
                        dgvSupplierList.Visible = false;

                        dgvMaterialList.DataSource = null;
                        dgvMaterialList.Visible = false;


                        // Removes all lines so the next note starts with an empty grid.
                        dgvITEM.Rows.Clear();
                        txtVEHICLENO.Text = "";
                        txtSUPPLIERID.Text = "";
                        txtSUPPLIERNAME.Text = "";
                        txtPARTICULAR.Text = "";
                        particularuom = "";
                        txtMRP.Text = "";
                        txtPURCOST.Text = "";
                        // Quantity is reset to "1" rather than blank, the default for the next
                        // line entered.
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

                        // Cleared here and refilled below only in new mode.
                        txtREFERENCENO.Text = "";
                        // State type goes back to "INTRA" and the ledger box is checked again, the
                        // starting state of a fresh entry.
                        statetype = "INTRA";
                        chkISLEDGER.Checked = true;
                        // Tax and default particular bindings are refreshed after the reset.
                        BINDTAX();
                        DEFPARTICULARBIND();
                        // In new mode a fresh reference is fetched for the next note; otherwise
                        // the reference stays blank for the user to enter.
                        if (rbtnNEW.Checked)
                        {
                            GETREFERENCEBIND();
                        }
                      
                        // Focus returns to the firm combo to start the next note.
                        cmbFIRM.Focus();
                    }

                    // Modify mode replaces the stored lines of an existing note. Steps: the stock
                    // procedure for the reference, delete the old line rows, insert the grid lines
                    // with a stock change each, then update, insert or mark the ledger row. The
                    // steps up to the ledger run in one transaction, so a failure among them
                    // leaves the stored lines and stock as they were.
                    if (rbtnMODIFY.Checked)
                    {
                        // Edit Process

                        //PRQOH
                        string STRPREFQOH = "SP_MANAGEPRBMQOH";
                        // Built before the connection is opened; the transaction is attached once
                        // it exists.
                        cmd = new SqlCommand(STRPREFQOH, con);
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.Parameters.AddWithValue("@Action", "1");
                        // The procedure gets the reference number, machine name, session and
                        // firms, and runs before the delete, while the old line rows are still
                        // stored.
                        cmd.Parameters.AddWithValue("@ReferenceNo", txtREFERENCENO.Text.Trim());
                        cmd.Parameters.AddWithValue("@MachName", mname);
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                        cmd.Parameters.AddWithValue("@Firm", organization);
                        con.Open();
                        SqlTransaction tran = con.BeginTransaction();
                        // The transaction only exists after BeginTransaction, so it is set
                        // afterwards; without it ExecuteNonQuery throws InvalidOperationException
                        // on a connection with a pending transaction.
                        cmd.Transaction = tran;
                        cmd.ExecuteNonQuery();


                        // Only rows with TH_Type "CREDIT NOTE" are deleted, so the "ARCN" summary
                        // row survives and is updated below. The match uses the firm combo's
                        // current text, so rows stored under another sub-firm are not deleted.
                        string DELETECOMMAND = ("delete from " + "PCSNP_TRIPHISTORY" + " " + "where TH_No=@TH_No and TH_Type=@TH_Type and Session=@Session and SubFirm=@SubFirm and Firm=@Firm");
                        cmd = new SqlCommand(DELETECOMMAND, con, tran);
                        cmd.Parameters.AddWithValue("@TH_No", txtREFERENCENO.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_Type", "CREDIT NOTE");
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                        cmd.Parameters.AddWithValue("@Firm", organization);
                        cmd.ExecuteNonQuery();

                        // Same per-row insert and stock call as new mode, now on top of the delete
                        // and in the same transaction.
                        for (int p = 0; p < dgvITEM.Rows.Count; p++)
                        {
                            // The column list matches new mode, so a change to the line fields
                            // must be made in both places.
                            string GETCOMMAND = ("insert into " + "PCSNP_TRIPHISTORY(TH_Prefix,TH_No,TH_Date,TH_ENTRYDATE,TH_AddDate,TH_InwardInvoiceNo,TH_BillToId,TH_BillToName,TH_PType,TH_SNO,TH_VehicleNo,TH_PARTICULAR,TH_SHORTNAME,TH_MRP,TH_RATE,TH_QUANTITY,TH_DISCPER,TH_DISCAMT,TH_AMOUNT,TH_TAXCODE,TH_TAXPER,TH_TAXAMT,TH_NONTAXAMT,TH_TAX,TH_SGSTPER,TH_SGSTAMT,TH_CGSTPER,TH_CGSTAMT,TH_CESSPER,TH_CESSAMT,TH_TripType,TH_UOM,TH_ERTripRemark,TH_ROUNDOFF,TH_THStatus,TH_Uid,TH_ISLEDGER,TH_Type,TH_Remark,Session,SubFirm,Firm)")
                            + " " + "values(@TH_Prefix,@TH_No,@TH_Date,@TH_ENTRYDATE,@TH_AddDate,@TH_InwardInvoiceNo,@TH_BillToId,@TH_BillToName,@TH_PType,@TH_SNO,@TH_VehicleNo,@TH_PARTICULAR,@TH_SHORTNAME,@TH_MRP,@TH_RATE,@TH_QUANTITY,@TH_DISCPER,@TH_DISCAMT,@TH_AMOUNT,@TH_TAXCODE,@TH_TAXPER,@TH_TAXAMT,@TH_NONTAXAMT,@TH_TAX,@TH_SGSTPER,@TH_SGSTAMT,@TH_CGSTPER,@TH_CGSTAMT,@TH_CESSPER,@TH_CESSAMT,@TH_TripType,@TH_UOM,@TH_ERTripRemark,@TH_ROUNDOFF,@TH_THStatus,@TH_Uid,@TH_ISLEDGER,@TH_Type,@TH_Remark,@Session,@SubFirm,@Firm)";
                            cmd = new SqlCommand(GETCOMMAND, con, tran);
                            cmd.Parameters.AddWithValue("@TH_Prefix", seriesprefix);
                            cmd.Parameters.AddWithValue("@TH_No", txtREFERENCENO.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_Date", dateINVOICE.Value.Date);
                            cmd.Parameters.AddWithValue("@TH_ENTRYDATE", dateINVENTRY.Value.Date);
                            // The old line rows are deleted, not updated, so their add date
                            // becomes today's date on every modify.
                            cmd.Parameters.AddWithValue("@TH_AddDate", System.DateTime.Today);
                            cmd.Parameters.AddWithValue("@TH_InwardInvoiceNo", (string.IsNullOrEmpty(txtINVOICENO.Text.Trim()) ? txtREFERENCENO.Text.Trim() : txtINVOICENO.Text.Trim()));
                            cmd.Parameters.AddWithValue("@TH_BillToId", txtSUPPLIERID.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_BillToName", txtSUPPLIERNAME.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_PType", pvtype);
                            cmd.Parameters.AddWithValue("@TH_SNO", dgvITEM.Rows[p].Cells[1].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_VehicleNo", dgvITEM.Rows[p].Cells[2].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_PARTICULAR", dgvITEM.Rows[p].Cells[3].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_SHORTNAME", "");
                            cmd.Parameters.AddWithValue("@TH_MRP", dgvITEM.Rows[p].Cells[4].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_RATE", dgvITEM.Rows[p].Cells[5].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_QUANTITY", dgvITEM.Rows[p].Cells[6].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_DISCPER", dgvITEM.Rows[p].Cells[7].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_DISCAMT", dgvITEM.Rows[p].Cells[8].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_AMOUNT", dgvITEM.Rows[p].Cells[9].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_TAXCODE", dgvITEM.Rows[p].Cells[10].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_TAXPER", dgvITEM.Rows[p].Cells[11].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_TAXAMT", dgvITEM.Rows[p].Cells[12].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_NONTAXAMT", dgvITEM.Rows[p].Cells[13].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_TAX", dgvITEM.Rows[p].Cells[14].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_SGSTPER", dgvITEM.Rows[p].Cells[15].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_SGSTAMT", dgvITEM.Rows[p].Cells[16].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_CGSTPER", dgvITEM.Rows[p].Cells[17].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_CGSTAMT", dgvITEM.Rows[p].Cells[18].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_CESSPER", dgvITEM.Rows[p].Cells[19].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_CESSAMT", dgvITEM.Rows[p].Cells[20].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_TripType", dgvITEM.Rows[p].Cells[21].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_UOM", dgvITEM.Rows[p].Cells[22].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_ERTripRemark", dgvITEM.Rows[p].Cells[23].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_ROUNDOFF", txtROUNDOFF.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_THStatus", "C");
                            cmd.Parameters.AddWithValue("@TH_Uid", buid);
                            cmd.Parameters.AddWithValue("@TH_ISLEDGER", chkISLEDGER.Checked);
                            cmd.Parameters.AddWithValue("@TH_Type", "CREDIT NOTE");
                            cmd.Parameters.AddWithValue("@TH_Remark", txtREMARK.Text.Trim());
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                            cmd.Parameters.AddWithValue("@Firm", organization);
                            cmd.ExecuteNonQuery();


                            // Stock procedure per row, after that row's insert, with the same
                            // cells as in new mode.
                            string STRPRQOH = "SP_MANAGEPRQOH";
                            cmd = new SqlCommand(STRPRQOH, con, tran);
                            cmd.CommandType = CommandType.StoredProcedure;
                            cmd.Parameters.AddWithValue("@Action", "1");
                            cmd.Parameters.AddWithValue("@PARTICULARNAME", dgvITEM.Rows[p].Cells[3].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@imqoh", dgvITEM.Rows[p].Cells[6].FormattedValue.ToString()); //rowwise particular qty
                            cmd.Parameters.AddWithValue("@PARTICULARTYPE", dgvITEM.Rows[p].Cells[21].FormattedValue.ToString()); //partcularType
                            cmd.ExecuteNonQuery();
                        }
                        // Commits the procedure, delete, inserts and stock calls together, then
                        // closes before the ledger step.
                        tran.Commit();
                        con.Close();



                        // With the box checked the summary row is updated if one exists for this
                        // reference, otherwise inserted.
                        if (chkISLEDGER.Checked)
                        {

                            con.Open();
                            // Looks for a summary row by TH_ARReceiptNo with TH_Type "ARCN" in the
                            // current session and firms.
                            string STRCHECK = ("select TH_ARReceiptNo from " + "PCSNP_TRIPHISTORY" + " " + "where TH_ARReceiptNo=@TH_ARReceiptNo and TH_Type=@TH_Type and Session=@Session and SubFirm=@SubFirm and Firm=@Firm");
                            cmd = new SqlCommand(STRCHECK, con);
                            cmd.Parameters.AddWithValue("@TH_ARReceiptNo", txtREFERENCENO.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_Type", "ARCN");
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                            cmd.Parameters.AddWithValue("@Firm", organization);
                            SqlDataReader dr = cmd.ExecuteReader();
                            // HasRows is read before the close, since closing the connection also
                            // closes the reader.
                            bool rowexist = dr != null && dr.HasRows;
                            con.Close();
                            if (rowexist)
                            {
                                // TH_Type is in both SET and WHERE with the same "ARCN" value, so
                                // it does not change. TH_Prefix, TH_AddDate and TH_Uid are not in
                                // the SET list and keep their first values, while TH_ModifyDate
                                // and TH_MUid record this edit.
                                string UPDATECOMMAND = ("update " + "PCSNP_TRIPHISTORY" + " " + "set TH_No=@TH_No,TH_InwardInvoiceNo=@TH_InwardInvoiceNo,TH_Date=@TH_Date,TH_ENTRYDATE=@TH_ENTRYDATE,TH_BillToId=@TH_BillToId,TH_BillToName=@TH_BillToName,TH_PType=@TH_PType,TH_TAXAMT=@TH_TAXAMT,TH_NONTAXAMT=@TH_NONTAXAMT,TH_SGSTAMT=@TH_SGSTAMT,TH_CGSTAMT=@TH_CGSTAMT,TH_IGSTAMT=@TH_IGSTAMT,TH_ROUNDOFF=@TH_ROUNDOFF,TH_AMOUNT=@TH_AMOUNT,TH_DR=@TH_DR,TH_CR=@TH_CR,TH_TripType=@TH_TripType,TH_Type=@TH_Type,TH_Remark=@TH_Remark,TH_THStatus=@TH_THStatus,TH_ModifyDate=@TH_ModifyDate,TH_MUid=@TH_MUid  where TH_ARReceiptNo=@TH_ARReceiptNo and TH_Type=@TH_Type and Session=@Session and SubFirm=@SubFirm and Firm=@Firm");
                                cmd = new SqlCommand(UPDATECOMMAND, con);
                                cmd.Parameters.AddWithValue("@TH_No", txtREFERENCENO.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_InwardInvoiceNo", (string.IsNullOrEmpty(txtINVOICENO.Text.Trim()) ? txtREFERENCENO.Text.Trim() : txtINVOICENO.Text.Trim()));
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
                                cmd.Parameters.AddWithValue("@TH_DR", settamount);
                                cmd.Parameters.AddWithValue("@TH_CR", txtGROSSAMOUNT.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_TripType", "CREDIT NOTE");
                                cmd.Parameters.AddWithValue("@TH_Remark", txtREMARK.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_THStatus", "C");
                                cmd.Parameters.AddWithValue("@TH_ModifyDate", System.DateTime.Today);
                                cmd.Parameters.AddWithValue("@TH_MUid", buid);
                                // These five parameters feed the WHERE clause and must match the
                                // check query above to hit the same row.
                                cmd.Parameters.AddWithValue("@TH_ARReceiptNo", txtREFERENCENO.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_Type", "ARCN");
                                cmd.Parameters.AddWithValue("@Session", session);
                                cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                                cmd.Parameters.AddWithValue("@Firm", organization);
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();
                            }
                            else
                            {
                                // No summary row exists yet, as when the note was first saved with
                                // the ledger box unchecked, so one is inserted with the same
                                // fields as in new mode.
                                string GETCOMMAND1 = ("insert into " + "PCSNP_TRIPHISTORY(TH_Prefix,TH_No,TH_ARRECEIPTNO,TH_InwardInvoiceNo,TH_Date,TH_ENTRYDATE,TH_BillToId,TH_BillToName,TH_PType,TH_TAXAMT,TH_NONTAXAMT,TH_SGSTAMT,TH_CGSTAMT,TH_IGSTAMT,TH_ROUNDOFF,TH_AMOUNT,TH_DR,TH_CR,TH_TripType,TH_Type,TH_Remark,TH_THStatus,TH_AddDate,TH_UId,Session,SubFirm,Firm)")
                               + " " + "values(@TH_Prefix,@TH_No,@TH_ARRECEIPTNO,@TH_InwardInvoiceNo,@TH_Date,@TH_ENTRYDATE,@TH_BillToId,@TH_BillToName,@TH_PType,@TH_TAXAMT,@TH_NONTAXAMT,@TH_SGSTAMT,@TH_CGSTAMT,@TH_IGSTAMT,@TH_ROUNDOFF,@TH_AMOUNT,@TH_DR,@TH_CR,@TH_TripType,@TH_Type,@TH_Remark,@TH_THStatus,@TH_AddDate,@TH_UId,@Session,@SubFirm,@Firm)";
                                cmd = new SqlCommand(GETCOMMAND1, con);
                                cmd.Parameters.AddWithValue("@TH_Prefix", seriesprefix);
                                cmd.Parameters.AddWithValue("@TH_No", txtREFERENCENO.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_ARReceiptNo", txtREFERENCENO.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_InwardInvoiceNo", (string.IsNullOrEmpty(txtINVOICENO.Text.Trim()) ? txtREFERENCENO.Text.Trim() : txtINVOICENO.Text.Trim()));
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
                                cmd.Parameters.AddWithValue("@TH_DR", settamount);
                                cmd.Parameters.AddWithValue("@TH_CR", txtGROSSAMOUNT.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_TripType", "CREDIT NOTE");
                                cmd.Parameters.AddWithValue("@TH_Type", "ARCN");
                                cmd.Parameters.AddWithValue("@TH_Remark", txtREMARK.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_THStatus", "C");
                                cmd.Parameters.AddWithValue("@TH_AddDate", System.DateTime.Today);
                                cmd.Parameters.AddWithValue("@TH_Uid", buid);
                                cmd.Parameters.AddWithValue("@Session", session);
                                cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                                cmd.Parameters.AddWithValue("@Firm", organization);
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();
                            }
                        }
                        // With the box unchecked, the summary row is kept but its status is set to
                        // "D" along with the user id in TH_CUid.
                        if (!chkISLEDGER.Checked)
                        {

                            // The WHERE clause has no TH_Type condition, so every row in this
                            // session and firm whose TH_ARReceiptNo equals the reference is
                            // marked; if none match, zero rows change and no error is raised.
                            string GETCOMMAND1 = ("update" + " " + "PCSNP_TRIPHISTORY" + " "
                           + "set TH_THStatus=@TH_THStatus, TH_CUid=@TH_CUid where TH_ARReceiptNo=@TH_ARReceiptNo " + "and Session=@Session and SubFirm=@SubFirm and Firm=@Firm");
                            cmd = new SqlCommand(GETCOMMAND1, con);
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

                        // Logged only after every modify step succeeded.
                        CAPTUREOPERATIONALLOG("MODIFY");

                        MessageBox.Show("CREDIT NOTE ENTRY UPDATED SUCCESSFULLY");
                        // As in new mode, printing is offered before the form is cleared.
                        if ((System.Windows.Forms.MessageBox.Show("DO YOU WANT TO PRINT ? PRESS YES", "PRINT INFO", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes))
                        {
                           GETPRINT();
                        }

                        dgvVehOwnerList.DataSource = null;
                        dgvVehOwnerList.Visible = false;

                        dgvSupplierList.DataSource = null;
                        dgvSupplierList.Visible = false;

                        dgvMaterialList.DataSource = null;
                        dgvMaterialList.Visible = false;

                        // DataSource is cleared first, since DataGridView.Rows.Clear throws
                        // InvalidOperationException while the grid is data-bound.
                        dgvITEM.DataSource = null;
                        dgvITEM.Rows.Clear();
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
                       
                        // settamount is reset to 0, so the next note does not carry this note's
                        // debit amount.
                        settamount = 0;
                        txtREFERENCENO.Text = "";
                        txtINVOICENO.Text = "";
                        txtSUPPLIERID.Text = "";
                        txtREMARK.Text = "";
                        // Same starting state as after a new-mode save.
                        statetype = "INTRA";
                        chkISLEDGER.Checked = true;
                        BINDTAX();
                        DEFPARTICULARBIND();
                        // Fetches a new reference only if new mode is checked; in modify mode the
                        // user enters the next reference to edit.
                        if (rbtnNEW.Checked)
                        {
                            GETREFERENCEBIND();
                        }
                        cmbFIRM.Focus();
                    }



   
                }
               

            }
            catch (SqlException sqlEx)
            {
                // Database errors show the server message only. Line and stock writes of an
                // unfinished transaction are rolled back when the finally closes the connection;
                // a failure in the ledger step, which runs after the commit, leaves the lines
                // saved.
                MessageBox.Show(sqlEx.Message);
            }
            catch (Exception ex)
            {
                // Non-database errors, such as InvalidOperationException from opening a connection
                // left open, show only their message and save nothing further.
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Closes the connection even after an exception, so a failure between Open and
                // Close does not leave it open for the next save, and rolls back a transaction
                // left open.
                con.Close();
            }
        }


    }
}
