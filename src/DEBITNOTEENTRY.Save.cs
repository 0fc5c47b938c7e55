/*
 * Validates a debit note form and writes it to PCSNP_TRIPHISTORY, either as a new note or as a
 * replacement for the note with the same reference number. Each grid row becomes one line row of
 * type DEBIT NOTE, paired with a call to SP_MANAGEPRQOH, all inside one transaction on the shared
 * connection con. When the ledger box is ticked, one summary row of type ASDN holding the form
 * totals is then inserted or updated outside that transaction. The modify path first calls
 * SP_MANAGEPRBMQOH and deletes the old line rows before writing the grid again. Both paths then
 * log the operation, offer printing and reset the form, reading shared fields such as
 * seriesprefix, pvtype, buid, session, organization and settamount as they stand.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class DEBITNOTEENTRY : Form
    {
        /// <summary>
        /// Save handler for both modes. The checks run in a fixed order and stop at the first
        /// failure, so nothing touches the database until all four pass. The mode comes from the
        /// two radio buttons, and each is tested in its own if. The shared fields con and cmd are
        /// reused across every step, so one command object is replaced many times within a single
        /// click.
        /// </summary>
        private void btnSAVE_Click(object sender, EventArgs e)
        {
            // Any exception from the database or the grid reads below lands in one of the two
            // catch blocks, which show its message. The finally block then closes con.
            try
            {
                // The text is trimmed first, so a reference made only of spaces counts as empty.
                // The tooltip points at the offending box and focus moves there, so the user can
                // type at once.
                if (string.IsNullOrEmpty(txtREFERENCENO.Text.Trim()))
                {
                    toolTip.ToolTipTitle = "EMPTY"; toolTip.Show("REFERENCE NO. SHOULDN'T EMPTY", txtREFERENCENO);
                    txtREFERENCENO.Focus();
                }
                else if (string.IsNullOrEmpty(txtSUPPLIERID.Text.Trim()))
                {
                    toolTip.ToolTipTitle = "EMPTY"; toolTip.Show("PARTY ID SHOULDN'T EMPTY", txtSUPPLIERID);
                    txtSUPPLIERID.Focus();
                }
                else if (SUPPLIEREXIST().Equals("Does Not Exist"))
                {
                    toolTip.ToolTipTitle = "WRONG INPUT"; toolTip.Show("PARTY ID DOESN'T EXIST", txtSUPPLIERID);
                    // The supplier lookup grid is emptied and hidden, so a stale list does not
                    // stay open over the form while the user corrects the ID.
                    dgvSupplierList.DataSource = null; dgvSupplierList.Visible = false;
                    // The ID text is selected, so typing replaces it instead of adding to it.
                    txtSUPPLIERID.Focus(); txtSUPPLIERID.Select(0, txtSUPPLIERID.Text.Trim().ToString().Length);
                }
                else if (dgvITEM.Rows.Count <= 0)
                {
                    // With no rows the loops below would write nothing, leaving only a ledger
                    // total with no lines behind it. A note therefore needs at least one row.
                    MessageBox.Show("MUST BE ONE PARTICULAR IN A DEBIT NOTE");
                }
                else
                {
                    if (rbtnNEW.Checked)
                    {
                        // GETCURRREFRENCEBIND runs before con is opened and before any row is
                        // built. txtREFERENCENO and seriesprefix, read for every row below, are
                        // taken after it has run.
                        GETCURRREFRENCEBIND();
                        con.Open();
                        // The transaction is tied to con. Every command that belongs to it is
                        // created with tran, because a command on this connection without it would
                        // fail while the transaction is open.
                        SqlTransaction tran = con.BeginTransaction();
                        // One pass per grid row. Cell 0 is never read, and cells 1 to 23 map in
                        // order onto the line columns, so reordering or inserting grid columns
                        // shifts every value below.
                        for (int i = 0; i < dgvITEM.Rows.Count; i++)
                        {
                            // This column list matches the one used in the modify path. A column
                            // added here must also be added there, or modified notes lose it.
                            string Q = "insert into PCSNP_TRIPHISTORY(TH_Prefix,TH_No,TH_Date,TH_ENTRYDATE,TH_AddDate,TH_InwardInvoiceNo,TH_BillToId,TH_BillToName,TH_PType,TH_SNO,TH_VehicleNo,TH_PARTICULAR,TH_SHORTNAME,TH_MRP,TH_RATE,TH_QUANTITY,TH_DISCPER,TH_DISCAMT,TH_AMOUNT,TH_TAXCODE,TH_TAXPER,TH_TAXAMT,TH_NONTAXAMT,TH_TAX,TH_SGSTPER,TH_SGSTAMT,TH_CGSTPER,TH_CGSTAMT,TH_CESSPER,TH_CESSAMT,TH_TripType,TH_UOM,TH_ERTripRemark,TH_ROUNDOFF,TH_THStatus,TH_Uid,TH_ISLEDGER,TH_Type,TH_Remark,Session,SubFirm,Firm)values(@TH_Prefix,@TH_No,@TH_Date,@TH_ENTRYDATE,@TH_AddDate,@TH_InwardInvoiceNo,@TH_BillToId,@TH_BillToName,@TH_PType,@TH_SNO,@TH_VehicleNo,@TH_PARTICULAR,@TH_SHORTNAME,@TH_MRP,@TH_RATE,@TH_QUANTITY,@TH_DISCPER,@TH_DISCAMT,@TH_AMOUNT,@TH_TAXCODE,@TH_TAXPER,@TH_TAXAMT,@TH_NONTAXAMT,@TH_TAX,@TH_SGSTPER,@TH_SGSTAMT,@TH_CGSTPER,@TH_CGSTAMT,@TH_CESSPER,@TH_CESSAMT,@TH_TripType,@TH_UOM,@TH_ERTripRemark,@TH_ROUNDOFF,@TH_THStatus,@TH_Uid,@TH_ISLEDGER,@TH_Type,@TH_Remark,@Session,@SubFirm,@Firm)";
                            cmd = new SqlCommand(Q, con, tran);
                            // seriesprefix and TH_No together with TH_Type identify the note.
                            // Every line row of one note carries the same reference number.
                            cmd.Parameters.AddWithValue("@TH_Prefix", seriesprefix);
                            cmd.Parameters.AddWithValue("@TH_No", txtREFERENCENO.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_Date", dateINVOICE.Value.Date);
                            cmd.Parameters.AddWithValue("@TH_ENTRYDATE", dateINVENTRY.Value.Date);
                            // Today's date is stored without its time part, whatever the
                            // culture of the machine.
                            cmd.Parameters.AddWithValue("@TH_AddDate", DateTime.Today);
                            // An empty invoice number falls back to the reference number. For
                            // example, an invoice box holding "  " trims to empty, so a note with
                            // reference DN-7 stores DN-7 as its inward invoice number.
                            cmd.Parameters.AddWithValue("@TH_InwardInvoiceNo", (string.IsNullOrEmpty(txtINVOICENO.Text.Trim()) ? txtREFERENCENO.Text.Trim() : txtINVOICENO.Text.Trim()));
                            cmd.Parameters.AddWithValue("@TH_BillToId", txtSUPPLIERID.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_BillToName", txtSUPPLIERNAME.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_PType", pvtype);
                            // Cells are read through FormattedValue, so each value is sent as the
                            // text shown in the grid, not as the underlying cell object.
                            // AddWithValue types these parameters as text, so any conversion to a
                            // numeric column happens on the server, and text it cannot convert
                            // makes the insert throw.
                            cmd.Parameters.AddWithValue("@TH_SNO", dgvITEM.Rows[i].Cells[1].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_VehicleNo", dgvITEM.Rows[i].Cells[2].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_PARTICULAR", dgvITEM.Rows[i].Cells[3].FormattedValue.ToString());
                            // The short name is always stored as an empty string for debit note
                            // lines.
                            cmd.Parameters.AddWithValue("@TH_SHORTNAME", "");
                            // MRP, rate, quantity and the discount, amount and tax figures come
                            // from the row, not from the form totals. The totals are used only in
                            // the ASDN ledger row.
                            cmd.Parameters.AddWithValue("@TH_MRP", dgvITEM.Rows[i].Cells[4].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_RATE", dgvITEM.Rows[i].Cells[5].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_QUANTITY", dgvITEM.Rows[i].Cells[6].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_DISCPER", dgvITEM.Rows[i].Cells[7].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_DISCAMT", dgvITEM.Rows[i].Cells[8].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_AMOUNT", dgvITEM.Rows[i].Cells[9].FormattedValue.ToString());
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
                            // The round-off from the form is repeated on every line row of the
                            // note, not split across them.
                            cmd.Parameters.AddWithValue("@TH_ROUNDOFF", txtROUNDOFF.Text.Trim());
                            // Every row this handler writes is stored with status C. The ledger
                            // branch of the modify path is the only place here that sets status D.
                            cmd.Parameters.AddWithValue("@TH_THStatus", "C");
                            cmd.Parameters.AddWithValue("@TH_Uid", buid);
                            // The checkbox is stored on each line row as a bit, so the lines
                            // record whether a ledger row was wanted when they were saved.
                            cmd.Parameters.AddWithValue("@TH_ISLEDGER", chkISLEDGER.Checked);
                            // TH_Type DEBIT NOTE marks line rows. The modify path deletes by this
                            // value, so changing it would leave old lines behind on the next
                            // modify.
                            cmd.Parameters.AddWithValue("@TH_Type", "DEBIT NOTE");
                            cmd.Parameters.AddWithValue("@TH_Remark", txtREMARK.Text.Trim());
                            // Session, SubFirm and Firm scope every row. The select, update and
                            // delete statements below filter on the same three values, so they
                            // only match rows saved under the same session, firm and sub-firm
                            // selection.
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                            cmd.Parameters.AddWithValue("@Firm", organization);
                            // Every line and its stock call run in one transaction. If a later
                            // step fails, none of the rows written before it stays in the table.
                            cmd.ExecuteNonQuery();

                            // The stored procedure runs once per line, right after that line's
                            // insert, in the same transaction. It gets action 1, the particular
                            // name from cell 3, the quantity from cell 6 and the type from cell
                            // 21.
                            cmd = new SqlCommand("SP_MANAGEPRQOH", con, tran);
                            cmd.CommandType = CommandType.StoredProcedure;
                            cmd.Parameters.AddWithValue("@Action", "1");
                            cmd.Parameters.AddWithValue("@PARTICULARNAME", dgvITEM.Rows[i].Cells[3].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@imqoh", dgvITEM.Rows[i].Cells[6].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@PARTICULARTYPE", dgvITEM.Rows[i].Cells[21].FormattedValue.ToString());
                            cmd.ExecuteNonQuery();
                        }
                        // Commit happens only after every row and every procedure call has
                        // succeeded. The connection is closed at once, and the ledger step opens
                        // it again for itself.
                        tran.Commit();
                        con.Close();
                        // The ledger row is written after the commit, outside the transaction. If
                        // it fails, the line rows stay saved and only the exception message is
                        // shown, and the log, success message and reset below are skipped.
                        if (chkISLEDGER.Checked)
                        {
                            // The ASDN row is the single summary row of the note. It stores the
                            // reference number in both TH_No and TH_ARRECEIPTNO, and the modify
                            // path finds this row again through TH_ARRECEIPTNO.
                            string Q = "insert into PCSNP_TRIPHISTORY(TH_Prefix,TH_No,TH_ARRECEIPTNO,TH_InwardInvoiceNo,TH_Date,TH_ENTRYDATE,TH_BillToId,TH_BillToName,TH_PType,TH_TAXAMT,TH_NONTAXAMT,TH_SGSTAMT,TH_CGSTAMT,TH_IGSTAMT,TH_ROUNDOFF,TH_AMOUNT,TH_DR,TH_CR,TH_TripType,TH_Type,TH_Remark,TH_THStatus,TH_AddDate,TH_UId,Session,SubFirm,Firm)values(@TH_Prefix,@TH_No,@TH_ARRECEIPTNO,@TH_InwardInvoiceNo,@TH_Date,@TH_ENTRYDATE,@TH_BillToId,@TH_BillToName,@TH_PType,@TH_TAXAMT,@TH_NONTAXAMT,@TH_SGSTAMT,@TH_CGSTAMT,@TH_IGSTAMT,@TH_ROUNDOFF,@TH_AMOUNT,@TH_DR,@TH_CR,@TH_TripType,@TH_Type,@TH_Remark,@TH_THStatus,@TH_AddDate,@TH_UId,@Session,@SubFirm,@Firm)";
                            // This command has no transaction, since tran was already committed
                            // and the connection closed.
                            cmd = new SqlCommand(Q, con);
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
                            // The gross amount from the form is written both as TH_AMOUNT and as
                            // the debit TH_DR. The credit TH_CR comes from the field settamount.
                            cmd.Parameters.AddWithValue("@TH_AMOUNT", txtGROSSAMOUNT.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_DR", txtGROSSAMOUNT.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_CR", settamount);
                            // In the ledger row the two labels are swapped relative to the line
                            // rows. TripType holds DEBIT NOTE and Type holds ASDN, which keeps
                            // this row out of the DEBIT NOTE delete in the modify path.
                            cmd.Parameters.AddWithValue("@TH_TripType", "DEBIT NOTE");
                            cmd.Parameters.AddWithValue("@TH_Type", "ASDN");
                            cmd.Parameters.AddWithValue("@TH_Remark", txtREMARK.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_THStatus", "C");
                            cmd.Parameters.AddWithValue("@TH_AddDate", DateTime.Today);
                            cmd.Parameters.AddWithValue("@TH_Uid", buid);
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                            cmd.Parameters.AddWithValue("@Firm", organization);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                        }
                        // Logging, the success message and the print prompt run only after every
                        // write has succeeded. An exception anywhere above skips all three.
                        CAPTUREOPERATIONALLOG("ADD");
                        MessageBox.Show("DEBIT NOTE ENTRY SAVED SUCCESSFULLY");
                        // GETPRINT is called before the form is cleared, so it still sees the
                        // saved values.
                        if (MessageBox.Show("DO YOU WANT TO PRINT ? PRESS YES", "PRINT INFO", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            GETPRINT();
                        }
                        // The reset returns the form to its starting state for the next note:
                        // lookup grids hidden, line grid cleared and every total emptied.
                        dgvVehOwnerList.DataSource = null; dgvVehOwnerList.Visible = false;
                        dgvSupplierList.DataSource = null; dgvSupplierList.Visible = false;
                        dgvMaterialList.DataSource = null; dgvMaterialList.Visible = false; dgvITEM.Rows.Clear();
                        txtVEHICLENO.Text = ""; txtSUPPLIERID.Text = ""; txtSUPPLIERNAME.Text = ""; txtPARTICULAR.Text = ""; particularuom = ""; txtMRP.Text = "";
                        // Quantity goes back to 1 rather than empty, as the default for the next
                        // line entered.
                        txtPURCOST.Text = ""; txtQUANTITY.Text = "1"; txtAMOUNT.Text = ""; txtTOTQTY.Text = ""; txtTAXAMT.Text = "";
                        txtNONTAXAMT.Text = ""; txtSGST.Text = ""; txtCGST.Text = ""; txtIGST.Text = ""; txtROUNDOFF.Text = ""; txtGROSSAMOUNT.Text = "";
                        txtINVOICENO.Text = ""; txtSUPPLIERID.Text = ""; txtREMARK.Text = "";
                        txtREFERENCENO.Text = "";
                        // The state type goes back to INTRA and the ledger box is ticked again, so
                        // each new note starts with these defaults whatever the last note used.
                        // BINDTAX and DEFPARTICULARBIND then run against the reset state.
                        statetype = "INTRA"; chkISLEDGER.Checked = true;
                        BINDTAX();
                        DEFPARTICULARBIND();
                        // This is still inside the new-mode block, so the test holds unless
                        // rbtnNEW changed during the save. GETREFERENCEBIND then prepares the
                        // reference box for the next note.
                        if (rbtnNEW.Checked)
                        {
                            GETREFERENCEBIND();
                        }
                        // Focus returns to the firm selector, the first field of a fresh entry.
                        cmbFIRM.Focus();
                    }
                    // Modify mode replaces the whole note. Old line rows are removed and the grid
                    // is written again, so rows dropped from the grid disappear and edited rows
                    // take their new values.
                    if (rbtnMODIFY.Checked)
                    {
                        // SP_MANAGEPRBMQOH is given the reference number, the machine name mname
                        // and the session and firm scope. It runs first in the transaction, before
                        // the old lines are deleted, so it still sees them.
                        cmd = new SqlCommand("SP_MANAGEPRBMQOH", con);
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.Parameters.AddWithValue("@Action", "1");
                        cmd.Parameters.AddWithValue("@ReferenceNo", txtREFERENCENO.Text.Trim());
                        cmd.Parameters.AddWithValue("@MachName", mname);
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                        cmd.Parameters.AddWithValue("@Firm", organization);
                        con.Open();
                        SqlTransaction tran = con.BeginTransaction();
                        // The procedure command was built without a transaction, so it is attached
                        // to tran here, after the transaction has been begun on the opened
                        // connection.
                        cmd.Transaction = tran;
                        cmd.ExecuteNonQuery();
                        // Only rows with TH_Type DEBIT NOTE for this reference and scope are
                        // deleted. The ASDN ledger row survives and is handled after the commit.
                        string Q = "delete from PCSNP_TRIPHISTORY where TH_No=@TH_No and TH_Type=@TH_Type and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";
                        cmd = new SqlCommand(Q, con, tran);
                        cmd.Parameters.AddWithValue("@TH_No", txtREFERENCENO.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_Type", "DEBIT NOTE");
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                        cmd.Parameters.AddWithValue("@Firm", organization);
                        cmd.ExecuteNonQuery();
                        // The re-insert loop repeats the new-mode loop row for row, with
                        // TH_AddDate set to today, so the stored add date of a modified note
                        // becomes the modify day.
                        for (int i = 0; i < dgvITEM.Rows.Count; i++)
                        {
                            string Q1 = "insert into PCSNP_TRIPHISTORY(TH_Prefix,TH_No,TH_Date,TH_ENTRYDATE,TH_AddDate,TH_InwardInvoiceNo,TH_BillToId,TH_BillToName,TH_PType,TH_SNO,TH_VehicleNo,TH_PARTICULAR,TH_SHORTNAME,TH_MRP,TH_RATE,TH_QUANTITY,TH_DISCPER,TH_DISCAMT,TH_AMOUNT,TH_TAXCODE,TH_TAXPER,TH_TAXAMT,TH_NONTAXAMT,TH_TAX,TH_SGSTPER,TH_SGSTAMT,TH_CGSTPER,TH_CGSTAMT,TH_CESSPER,TH_CESSAMT,TH_TripType,TH_UOM,TH_ERTripRemark,TH_ROUNDOFF,TH_THStatus,TH_Uid,TH_ISLEDGER,TH_Type,TH_Remark,Session,SubFirm,Firm)values(@TH_Prefix,@TH_No,@TH_Date,@TH_ENTRYDATE,@TH_AddDate,@TH_InwardInvoiceNo,@TH_BillToId,@TH_BillToName,@TH_PType,@TH_SNO,@TH_VehicleNo,@TH_PARTICULAR,@TH_SHORTNAME,@TH_MRP,@TH_RATE,@TH_QUANTITY,@TH_DISCPER,@TH_DISCAMT,@TH_AMOUNT,@TH_TAXCODE,@TH_TAXPER,@TH_TAXAMT,@TH_NONTAXAMT,@TH_TAX,@TH_SGSTPER,@TH_SGSTAMT,@TH_CGSTPER,@TH_CGSTAMT,@TH_CESSPER,@TH_CESSAMT,@TH_TripType,@TH_UOM,@TH_ERTripRemark,@TH_ROUNDOFF,@TH_THStatus,@TH_Uid,@TH_ISLEDGER,@TH_Type,@TH_Remark,@Session,@SubFirm,@Firm)";
                            cmd = new SqlCommand(Q1, con, tran);
                            cmd.Parameters.AddWithValue("@TH_Prefix", seriesprefix);
                            cmd.Parameters.AddWithValue("@TH_No", txtREFERENCENO.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_Date", dateINVOICE.Value.Date);
                            cmd.Parameters.AddWithValue("@TH_ENTRYDATE", dateINVENTRY.Value.Date);
                            cmd.Parameters.AddWithValue("@TH_AddDate", DateTime.Today);
                            cmd.Parameters.AddWithValue("@TH_InwardInvoiceNo", (string.IsNullOrEmpty(txtINVOICENO.Text.Trim()) ? txtREFERENCENO.Text.Trim() : txtINVOICENO.Text.Trim()));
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
                            cmd.Parameters.AddWithValue("@TH_AMOUNT", dgvITEM.Rows[i].Cells[9].FormattedValue.ToString());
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
                            cmd.Parameters.AddWithValue("@TH_ROUNDOFF", txtROUNDOFF.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_THStatus", "C");
                            cmd.Parameters.AddWithValue("@TH_Uid", buid);
                            cmd.Parameters.AddWithValue("@TH_ISLEDGER", chkISLEDGER.Checked);
                            cmd.Parameters.AddWithValue("@TH_Type", "DEBIT NOTE");
                            cmd.Parameters.AddWithValue("@TH_Remark", txtREMARK.Text.Trim());
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                            cmd.Parameters.AddWithValue("@Firm", organization);
                            cmd.ExecuteNonQuery();

                            // The stored procedure is called for each re-inserted line with the
                            // same values as in new mode, still inside tran.
                            cmd = new SqlCommand("SP_MANAGEPRQOH", con, tran);
                            cmd.CommandType = CommandType.StoredProcedure;
                            cmd.Parameters.AddWithValue("@Action", "1");
                            cmd.Parameters.AddWithValue("@PARTICULARNAME", dgvITEM.Rows[i].Cells[3].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@imqoh", dgvITEM.Rows[i].Cells[6].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@PARTICULARTYPE", dgvITEM.Rows[i].Cells[21].FormattedValue.ToString());
                            cmd.ExecuteNonQuery();
                        }
                        // The delete, the procedure call and every re-insert commit together. A
                        // failure before this line leaves the old note in place, since closing the
                        // connection in finally rolls back the open transaction.
                        tran.Commit();
                        con.Close();
                        // With the ledger box ticked, the ASDN row is updated if it exists and
                        // inserted if it does not, so a note first saved without a ledger row
                        // gains one on modify.
                        if (chkISLEDGER.Checked)
                        {
                            con.Open();
                            // The lookup matches on TH_ARReceiptNo with type ASDN within the same
                            // scope, which the new-mode ledger insert sets to the reference
                            // number.
                            string Q1 = "select TH_ARReceiptNo from PCSNP_TRIPHISTORY where TH_ARReceiptNo=@TH_ARReceiptNo and TH_Type=@TH_Type and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";
                            cmd = new SqlCommand(Q1, con);
                            cmd.Parameters.AddWithValue("@TH_ARReceiptNo", txtREFERENCENO.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_Type", "ASDN");
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                            cmd.Parameters.AddWithValue("@Firm", organization);
                            SqlDataReader dr = cmd.ExecuteReader();
                            // Only whether any row matched is used. Closing the connection also
                            // closes the reader, so the connection is free for the update or
                            // insert that follows.
                            bool rec = dr != null && dr.HasRows;
                            con.Close();
                            if (rec)
                            {
                                // The update rewrites the totals, dates and party of the existing
                                // ledger row. It sets the modify date and TH_MUid and leaves the
                                // original add date and TH_Uid untouched.
                                string Q2 = "update PCSNP_TRIPHISTORY set TH_No=@TH_No,TH_InwardInvoiceNo=@TH_InwardInvoiceNo,TH_Date=@TH_Date,TH_ENTRYDATE=@TH_ENTRYDATE,TH_BillToId=@TH_BillToId,TH_BillToName=@TH_BillToName,TH_PType=@TH_PType,TH_TAXAMT=@TH_TAXAMT,TH_NONTAXAMT=@TH_NONTAXAMT,TH_SGSTAMT=@TH_SGSTAMT,TH_CGSTAMT=@TH_CGSTAMT,TH_IGSTAMT=@TH_IGSTAMT,TH_ROUNDOFF=@TH_ROUNDOFF,TH_AMOUNT=@TH_AMOUNT,TH_DR=@TH_DR,TH_CR=@TH_CR,TH_TripType=@TH_TripType,TH_Type=@TH_Type,TH_Remark=@TH_Remark,TH_THStatus=@TH_THStatus,TH_ModifyDate=@TH_ModifyDate,TH_MUid=@TH_MUid where TH_ARReceiptNo=@TH_ARReceiptNo and TH_Type=@TH_Type and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";
                                cmd = new SqlCommand(Q2, con);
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
                                cmd.Parameters.AddWithValue("@TH_DR", txtGROSSAMOUNT.Text.Trim());
                                // The credit takes the current value of settamount, the same
                                // source as in new mode.
                                cmd.Parameters.AddWithValue("@TH_CR", settamount);
                                cmd.Parameters.AddWithValue("@TH_TripType", "DEBIT NOTE");
                                cmd.Parameters.AddWithValue("@TH_Remark", txtREMARK.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_THStatus", "C");
                                cmd.Parameters.AddWithValue("@TH_ModifyDate", DateTime.Today);
                                cmd.Parameters.AddWithValue("@TH_MUid", buid);
                                cmd.Parameters.AddWithValue("@TH_ARReceiptNo", txtREFERENCENO.Text.Trim());
                                // TH_Type appears both in the SET list and in the WHERE clause
                                // with the single value ASDN, so the row keeps its type.
                                cmd.Parameters.AddWithValue("@TH_Type", "ASDN");
                                cmd.Parameters.AddWithValue("@Session", session);
                                cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                                cmd.Parameters.AddWithValue("@Firm", organization);
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();
                            }
                            else
                            {
                                // The insert uses the same columns and values as the new-mode
                                // ledger insert, so a ledger row created on modify has the same
                                // shape as one created with the note.
                                string Q2 = "insert into PCSNP_TRIPHISTORY(TH_Prefix,TH_No,TH_ARRECEIPTNO,TH_InwardInvoiceNo,TH_Date,TH_ENTRYDATE,TH_BillToId,TH_BillToName,TH_PType,TH_TAXAMT,TH_NONTAXAMT,TH_SGSTAMT,TH_CGSTAMT,TH_IGSTAMT,TH_ROUNDOFF,TH_AMOUNT,TH_DR,TH_CR,TH_TripType,TH_Type,TH_Remark,TH_THStatus,TH_AddDate,TH_UId,Session,SubFirm,Firm)values(@TH_Prefix,@TH_No,@TH_ARRECEIPTNO,@TH_InwardInvoiceNo,@TH_Date,@TH_ENTRYDATE,@TH_BillToId,@TH_BillToName,@TH_PType,@TH_TAXAMT,@TH_NONTAXAMT,@TH_SGSTAMT,@TH_CGSTAMT,@TH_IGSTAMT,@TH_ROUNDOFF,@TH_AMOUNT,@TH_DR,@TH_CR,@TH_TripType,@TH_Type,@TH_Remark,@TH_THStatus,@TH_AddDate,@TH_UId,@Session,@SubFirm,@Firm)";
                                cmd = new SqlCommand(Q2, con);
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
                                cmd.Parameters.AddWithValue("@TH_DR", txtGROSSAMOUNT.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_CR", settamount);
                                cmd.Parameters.AddWithValue("@TH_TripType", "DEBIT NOTE");
                                cmd.Parameters.AddWithValue("@TH_Type", "ASDN");
                                cmd.Parameters.AddWithValue("@TH_Remark", txtREMARK.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_THStatus", "C");
                                cmd.Parameters.AddWithValue("@TH_AddDate", DateTime.Today);
                                cmd.Parameters.AddWithValue("@TH_Uid", buid);
                                cmd.Parameters.AddWithValue("@Session", session);
                                cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                                cmd.Parameters.AddWithValue("@Firm", organization);
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();
                            }
                        }
                        // With the ledger box cleared, the ledger row is not deleted. Its status
                        // is set to D and TH_CUid records the user, which keeps the row in the
                        // table.
                        if (!chkISLEDGER.Checked)
                        {
                            // The filter uses TH_ARReceiptNo and scope without a type. The
                            // line-row inserts here never set TH_ARRECEIPTNO, so in the rows this
                            // handler writes, only the ASDN row carries this reference in that
                            // column.
                            string Q2 = "update PCSNP_TRIPHISTORY set TH_THStatus=@TH_THStatus,TH_CUid=@TH_CUid where TH_ARReceiptNo=@TH_ARReceiptNo and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";
                            cmd = new SqlCommand(Q2, con);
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
                        // The operation is logged as MODIFY only after every step above has
                        // finished without an exception.
                        CAPTUREOPERATIONALLOG("MODIFY");
                        MessageBox.Show("DEBIT NOTE ENTRY UPDATED SUCCESSFULLY");
                        if (MessageBox.Show("DO YOU WANT TO PRINT ? PRESS YES", "PRINT INFO", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            GETPRINT();
                        }
                        dgvVehOwnerList.DataSource = null; dgvVehOwnerList.Visible = false;
                        dgvSupplierList.DataSource = null; dgvSupplierList.Visible = false;
                        // Unlike the new-mode reset, this one also clears DataSource of the line
                        // grid before removing its rows, so rows bound when the note was loaded
                        // are removed as well.
                        dgvMaterialList.DataSource = null; dgvMaterialList.Visible = false; dgvITEM.DataSource = null; dgvITEM.Rows.Clear();
                        txtVEHICLENO.Text = ""; txtSUPPLIERID.Text = ""; txtSUPPLIERNAME.Text = ""; txtPARTICULAR.Text = ""; particularuom = "";
                        txtMRP.Text = ""; txtPURCOST.Text = ""; txtQUANTITY.Text = "1";
                        txtAMOUNT.Text = ""; txtTOTQTY.Text = ""; txtTAXAMT.Text = ""; txtNONTAXAMT.Text = ""; txtSGST.Text = ""; txtCGST.Text = "";
                        // settamount is zeroed here, so the next note does not reuse the credit
                        // value of the one just modified.
                        txtIGST.Text = ""; txtROUNDOFF.Text = ""; txtGROSSAMOUNT.Text = ""; settamount = 0;
                        txtREFERENCENO.Text = "";
                        txtINVOICENO.Text = ""; txtSUPPLIERID.Text = ""; txtREMARK.Text = "";
                        statetype = "INTRA"; chkISLEDGER.Checked = true;
                        BINDTAX(); DEFPARTICULARBIND();
                        // rbtnMODIFY is normally checked on this path, so this test only passes if
                        // the mode changed during the save.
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
                // SQL errors, such as a failed conversion of a grid value or a broken connection,
                // show only their message. The user stays on the form with all entries intact.
                MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Runs after success and after failure. Any transaction not yet committed is
                // rolled back by the close, and a connection already closed earlier is left
                // closed.
                con.Close();
            }
        }
    }
}
