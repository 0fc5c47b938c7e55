/*
 * Saves a purchase entry from the form into the PCSNP_TRIPHISTORY table, either as a new entry or
 * by replacing an existing one, and then resets the form for the next entry. The save handler
 * first checks the reference number, invoice number and supplier ID, asks SUPPLIEREXIST about the
 * supplier, and requires at least one line in dgvITEM. Each grid line becomes one PURCHASE row
 * followed by a call to SP_MANAGEPRQOH. When the ledger box is ticked, one ASPURCHASE row carries
 * the header totals. In modify mode SP_MANAGEPRBMQOH runs and the old PURCHASE rows are deleted
 * before the lines are rewritten; the ledger row is then updated, inserted or marked "D". All
 * commands share the form's con and cmd fields, and each one opens and closes the connection on
 * its own with no transaction around them.
 */
using ClosedXML.Excel;
using System;
using System.Linq;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using System.Net.Mail;
using CrystalDecisions.CrystalReports.Engine;
using System.Drawing.Printing;
using System.Management;
using CrystalDecisions.Shared;
using System.Web.UI;
using System.Speech.Synthesis;
using DataTable = System.Data.DataTable;
using MailMessage = System.Net.Mail.MailMessage;
using SqlCommand = System.Data.SqlClient.SqlCommand;
using SqlConnection = System.Data.SqlClient.SqlConnection;
using SqlDataAdapter = System.Data.SqlClient.SqlDataAdapter;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class PURCHASEENTRYONE : Form
    {
        /// <summary>
        /// Click handler for the save button. It returns at the first failed check and leaves the
        /// form as typed. It clears the form only after every database command in the chosen branch
        /// has succeeded. An exception from any command lands in the catch blocks below, which show
        /// its message and leave the entered data on screen.
        /// </summary>
        private void btnSAVE_Click(object sender, EventArgs e)
        {
            // Validation and database work share one try, so the finally block closes the shared
            // connection on every exit path, including the early returns.
            try
            {
                // Trim makes a reference number of only spaces count as empty. Each check shows a
                // titled tooltip on the failing box, moves focus there and stops the save.
                if (string.IsNullOrEmpty(txtREFERENCENO.Text.Trim()))
                {
                    // The title is set on the shared toolTip just before Show, so each message
                    // appears under the title assigned for it.
                    toolTip.ToolTipTitle = "EMPTY";
                    toolTip.Show("REFERENCE NO. SHOULDN'T EMPTY", txtREFERENCENO);
                    txtREFERENCENO.Focus();
                    return;
                }

                // Same pattern as the reference check: an invoice number of only spaces is
                // rejected.
                if (string.IsNullOrEmpty(txtINVOICENO.Text.Trim()))
                {
                    toolTip.ToolTipTitle = "EMPTY";
                    toolTip.Show("INVOICE NO. SHOULDN'T EMPTY", txtINVOICENO);
                    txtINVOICENO.Focus();
                    return;
                }

                // This runs before SUPPLIEREXIST, so the lookup never gets an empty ID.
                if (string.IsNullOrEmpty(txtSUPPLIERID.Text.Trim()))
                {
                    toolTip.ToolTipTitle = "EMPTY";
                    toolTip.Show("SUPPLIER ID SHOULDN'T EMPTY", txtSUPPLIERID);
                    txtSUPPLIERID.Focus();
                    return;
                }

                // The result is compared with the exact string "Does Not Exist". Any other return
                // value lets the save continue.
                if (SUPPLIEREXIST().Equals("Does Not Exist"))
                {
                    toolTip.ToolTipTitle = "WRONG INPUT";
                    toolTip.Show("SUPPLIER ID DOESN'T EXIST", txtSUPPLIERID);
                    // The supplier suggestion grid is emptied and hidden so a stale list does not
                    // stay open over the form.
                    dgvSupplierList.DataSource = null;
                    dgvSupplierList.Visible = false;
                    txtSUPPLIERID.Focus();
                    // Selects from position 0 for the length of the trimmed text. For "S12" that
                    // is all three characters, so typing replaces the rejected ID.
                    txtSUPPLIERID.Select(0, txtSUPPLIERID.Text.Trim().ToString().Length);
                    return;
                }

                // The grid holds the purchase lines. A save with no lines is refused before
                // anything reaches the database.
                if (dgvITEM.Rows.Count <= 0)
                {
                    MessageBox.Show("MUST BE ONE PARTICULAR IN A PURCHASE");
                    return;
                }

                // New-entry branch: rows are only inserted here, never deleted or updated.
                if (rbtnNEW.Checked)
                {
                    //GET CURRENT REFRENCE NO
                    GETCURRREFRENCEBIND();
                    // One iteration per grid line. With three lines the loop issues three INSERTs
                    // and three stored-procedure calls, six commands in all. Each command commits
                    // on its own because no transaction wraps them, so if line two fails, line
                    // one's row and procedure call are already written. The loop runs after
                    // GETCURRREFRENCEBIND, so whatever that call sets is in place before the first
                    // insert.
                    for (int i = 0; i < dgvITEM.Rows.Count; i++)
                    {
                        // Each grid line becomes one row of type PURCHASE. Every such row repeats
                        // the same header values: prefix, reference number, dates, supplier,
                        // round-off, remark, session, sub-firm and firm. Only the per-line columns
                        // come from the grid.
                        string insertQuery = "insert into PCSNP_TRIPHISTORY(TH_Prefix,TH_No,TH_Date,TH_ENTRYDATE,TH_AddDate,TH_InwardInvoiceNo,TH_BillToId,TH_BillToName,TH_PType,TH_SNO,TH_VehicleNo,TH_PARTICULAR,TH_SHORTNAME,TH_MRP,TH_RATE,TH_QUANTITY,TH_DISCPER,TH_DISCAMT,TH_AMOUNT,TH_TAXCODE,TH_TAXPER,TH_TAXAMT,TH_NONTAXAMT,TH_TAX,TH_SGSTPER,TH_SGSTAMT,TH_CGSTPER,TH_CGSTAMT,TH_CESSPER,TH_CESSAMT,TH_TripType,TH_UOM,TH_ROUNDOFF,TH_THStatus,TH_Uid,TH_ISLEDGER,TH_Type,TH_Remark,Session,SubFirm,Firm)" +
                                             "values(@TH_Prefix,@TH_No,@TH_Date,@TH_ENTRYDATE,@TH_AddDate,@TH_InwardInvoiceNo,@TH_BillToId,@TH_BillToName,@TH_PType,@TH_SNO,@TH_VehicleNo,@TH_PARTICULAR,@TH_SHORTNAME,@TH_MRP,@TH_RATE,@TH_QUANTITY,@TH_DISCPER,@TH_DISCAMT,@TH_AMOUNT,@TH_TAXCODE,@TH_TAXPER,@TH_TAXAMT,@TH_NONTAXAMT,@TH_TAX,@TH_SGSTPER,@TH_SGSTAMT,@TH_CGSTPER,@TH_CGSTAMT,@TH_CESSPER,@TH_CESSAMT,@TH_TripType,@TH_UOM,@TH_ROUNDOFF,@TH_THStatus,@TH_Uid,@TH_ISLEDGER,@TH_Type,@TH_Remark,@Session,@SubFirm,@Firm)";
                        // cmd is a form field reused by every command in this handler. Each step
                        // builds a fresh SqlCommand with its own parameter list instead of adding
                        // to the previous one.
                        cmd = new SqlCommand(insertQuery, con);
                        cmd.Parameters.AddWithValue("@TH_Prefix", seriesprefix);
                        // The reference number ties all lines of one purchase together. The modify
                        // branch deletes by this value together with type, session, sub-firm and
                        // firm.
                        cmd.Parameters.AddWithValue("@TH_No", txtREFERENCENO.Text.Trim());
                        // .Date strips the time from both picker values, so the rows carry
                        // midnight of the chosen day.
                        cmd.Parameters.AddWithValue("@TH_Date", dateINVOICE.Value.Date);
                        cmd.Parameters.AddWithValue("@TH_ENTRYDATE", dateINVENTRY.Value.Date);
                        // Today's date, without its time part.
                        cmd.Parameters.AddWithValue("@TH_AddDate", DateTime.Now.Date);
                        cmd.Parameters.AddWithValue("@TH_InwardInvoiceNo", txtINVOICENO.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_BillToId", txtSUPPLIERID.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_BillToName", txtSUPPLIERNAME.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_PType", pvtype);
                        // Grid cells are read by position from 1 to 22, and cell 0 is never read.
                        // Reordering the grid's columns changes which value lands in which field.
                        // FormattedValue is the displayed text, so numeric columns receive strings
                        // that SQL Server converts to the column type. Text that cannot be
                        // converted makes ExecuteNonQuery throw.
                        cmd.Parameters.AddWithValue("@TH_SNO", dgvITEM.Rows[i].Cells[1].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_VehicleNo", dgvITEM.Rows[i].Cells[2].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_PARTICULAR", dgvITEM.Rows[i].Cells[3].FormattedValue.ToString());                      
                        // The short name is written as an empty string on every line row.
                        cmd.Parameters.AddWithValue("@TH_SHORTNAME", "");
                        cmd.Parameters.AddWithValue("@TH_MRP", dgvITEM.Rows[i].Cells[4].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_RATE", dgvITEM.Rows[i].Cells[5].FormattedValue.ToString());
                        // Cell 6, the quantity, is also passed as @imqoh in the procedure call
                        // below, so both reads must stay on the same column.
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
                        // Round-off is a header total, repeated on every line row.
                        cmd.Parameters.AddWithValue("@TH_ROUNDOFF", txtROUNDOFF.Text.Trim());
                        // "C" is the status written on every saved row. The cancel step in the
                        // modify branch writes "D" instead.
                        cmd.Parameters.AddWithValue("@TH_THStatus", "C");
                        cmd.Parameters.AddWithValue("@TH_Uid", buid);
                        // The ledger checkbox is stored on each line row. AddWithValue sends a
                        // bool as a bit.
                        cmd.Parameters.AddWithValue("@TH_ISLEDGER", chkISLEDGER.Checked);
                        // The modify branch's delete matches on this PURCHASE type. That lets line
                        // rows and the ASPURCHASE ledger row share one table without being
                        // confused.
                        cmd.Parameters.AddWithValue("@TH_Type", "PURCHASE");
                        cmd.Parameters.AddWithValue("@TH_Remark", txtREMARK.Text.Trim());
                        cmd.Parameters.AddWithValue("@Session", session);
                        // The sub-firm is the combo box's displayed text. It is part of the key in
                        // every delete, select and update in this handler.
                        cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                        cmd.Parameters.AddWithValue("@Firm", organization);
                        // The connection is opened for this one command and closed straight after.
                        // If ExecuteNonQuery throws, this Close is skipped and the finally block
                        // closes the connection.
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();

                        //MANAGE MATERIAL QOH
                        cmd = new SqlCommand("SP_MANAGEPRQOH", con);
                        // SP_MANAGEPRQOH is called once per line, right after that line's row is
                        // inserted. It receives Action "1", the particular from cell 3, the
                        // quantity from cell 6 and the trip type from cell 21. If this call fails,
                        // the line's PURCHASE row is already saved.
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.Parameters.AddWithValue("@Action", "1");
                        cmd.Parameters.AddWithValue("@PARTICULARNAME", dgvITEM.Rows[i].Cells[3].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@imqoh", dgvITEM.Rows[i].Cells[6].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@PARTICULARTYPE", dgvITEM.Rows[i].Cells[21].FormattedValue.ToString());
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                    }

                    //ACCOUNTS
                    if (chkISLEDGER.Checked)
                    {
                        // With the ledger box ticked, one extra row holds the totals for the whole
                        // purchase rather than per-line values. It is inserted once, after the
                        // loop, whatever the number of lines.
                        string insertQuery1 = "insert into PCSNP_TRIPHISTORY(TH_Prefix,TH_No,TH_ARRECEIPTNO,TH_InwardInvoiceNo,TH_Date,TH_ENTRYDATE,TH_BillToId,TH_BillToName,TH_PType,TH_TAXAMT,TH_NONTAXAMT,TH_SGSTAMT,TH_CGSTAMT,TH_IGSTAMT,TH_ROUNDOFF,TH_AMOUNT,TH_DR,TH_CR,TH_TripType,TH_Type,TH_Remark,TH_THStatus,TH_AddDate,TH_UId,Session,SubFirm,Firm)" +
                                              "values(@TH_Prefix,@TH_No,@TH_ARRECEIPTNO,@TH_InwardInvoiceNo,@TH_Date,@TH_ENTRYDATE,@TH_BillToId,@TH_BillToName,@TH_PType,@TH_TAXAMT,@TH_NONTAXAMT,@TH_SGSTAMT,@TH_CGSTAMT,@TH_IGSTAMT,@TH_ROUNDOFF,@TH_AMOUNT,@TH_DR,@TH_CR,@TH_TripType,@TH_Type,@TH_Remark,@TH_THStatus,@TH_AddDate,@TH_UId,@Session,@SubFirm,@Firm)";
                        cmd = new SqlCommand(insertQuery1, con);
                        cmd.Parameters.AddWithValue("@TH_Prefix", seriesprefix);
                        cmd.Parameters.AddWithValue("@TH_No", txtREFERENCENO.Text.Trim());
                        // TH_ARReceiptNo is filled with the reference number. The modify branch's
                        // select, update and cancel find this row through that column. The line
                        // rows above do not set it.
                        cmd.Parameters.AddWithValue("@TH_ARReceiptNo", txtREFERENCENO.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_InwardInvoiceNo", txtINVOICENO.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_Date", dateINVOICE.Value.Date);
                        cmd.Parameters.AddWithValue("@TH_ENTRYDATE", dateINVENTRY.Value.Date);
                        cmd.Parameters.AddWithValue("@TH_BillToId", txtSUPPLIERID.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_BillToName", txtSUPPLIERNAME.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_PType", pvtype);
                        // The totals come from the summary text boxes, not from summing the grid
                        // here. The ledger row therefore matches whatever those boxes show at save
                        // time.
                        cmd.Parameters.AddWithValue("@TH_TAXAMT", txtTAXAMT.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_NONTAXAMT", txtNONTAXAMT.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_SGSTAMT", txtSGST.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_CGSTAMT", txtCGST.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_IGSTAMT", txtIGST.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_ROUNDOFF", txtROUNDOFF.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_AMOUNT", txtGROSSAMOUNT.Text.Trim());
                        // TH_DR takes the settamount field and TH_CR takes the gross amount text.
                        // settamount is not read from any box in this handler.
                        cmd.Parameters.AddWithValue("@TH_DR", settamount);
                        cmd.Parameters.AddWithValue("@TH_CR", txtGROSSAMOUNT.Text.Trim());
                        // The constant "PURCHASE" goes in TH_TripType while TH_Type is
                        // "ASPURCHASE". As a result the modify branch's delete, which matches
                        // TH_Type "PURCHASE", never removes this row.
                        cmd.Parameters.AddWithValue("@TH_TripType", "PURCHASE");
                        cmd.Parameters.AddWithValue("@TH_Type", "ASPURCHASE");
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

                    // The log entry is written with "ADD" only after every insert and procedure
                    // call has succeeded. The modify branch passes "MODIFY".
                    CAPTUREOPERATIONALLOG("ADD");
                    // MessageBox.Show is modal and comes before the reset, so the saved data stays
                    // on screen until the box is closed.
                    MessageBox.Show("PURCHASE ENTRY SAVED SUCCESSFULLY");
                    //RESET
                    dgvVehOwnerList.DataSource = null;
                    // The reset clears the lookup grids, the line grid, the entry and total boxes
                    // and the header fields so the next purchase starts blank.
                    dgvVehOwnerList.Visible = false;
                    dgvSupplierList.DataSource = null;
                    dgvSupplierList.Visible = false;
                    dgvMaterialList.DataSource = null;
                    dgvMaterialList.Visible = false;
                    dgvITEM.Rows.Clear();
                    txtVEHICLENO.Text = "";
                    txtSUPPLIERID.Text = "";
                    txtSUPPLIERNAME.Text = "";
                    txtPARTICULAR.Text = "";
                    particularuom = "";
                    txtMRP.Text = "";
                    txtPURCOST.Text = "";
                    // Quantity resets to "1" rather than to empty, ready for the next line.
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
                    // statetype returns to "INTRA" and the ledger box is ticked again, so each new
                    // entry starts from these defaults.
                    statetype = "INTRA";
                    lblStock.Text = "";
                    chkISLEDGER.Checked = true;
                    // BINDTAX, DEFPARTICULARBIND and BTNADDEDIT run after the fields are cleared,
                    // so whatever they bind or set sees the blank form.
                    BINDTAX();
                    DEFPARTICULARBIND();
                    BTNADDEDIT();
                    // This is checked again after the reset calls. GETREFERENCEBIND runs only if
                    // new-entry mode is still selected at this point.
                    if (rbtnNEW.Checked)
                    {
                        GETREFERENCEBIND();
                    }
                    // Focus returns to the firm combo box for the next entry.
                    cmbFIRM.Focus();
                }

                // This is a separate if, not an else-if, so it is evaluated after the new-entry
                // branch has finished. It runs whenever the modify option is checked at that
                // moment. If neither option is checked, the handler passes validation, writes
                // nothing and shows no message.
                if (rbtnMODIFY.Checked)
                {

                    // This procedure call runs first in the branch, while the old PURCHASE rows
                    // are still in the table. It is keyed by reference number, session, sub-firm
                    // and firm plus mname. It takes no grid values; the current lines go to
                    // SP_MANAGEPRQOH in the loop below.
                    cmd = new SqlCommand("SP_MANAGEPRBMQOH", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@Action", "1");
                    cmd.Parameters.AddWithValue("@ReferenceNo", txtREFERENCENO.Text.Trim());
                    cmd.Parameters.AddWithValue("@MachName", mname);
                    cmd.Parameters.AddWithValue("@Session", session);
                    cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                    cmd.Parameters.AddWithValue("@Firm", organization);
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();

                    //2.REMOVE OLD REFERENCE ENTRY
                    string deletequery = "delete from PCSNP_TRIPHISTORY where TH_No=@TH_No and TH_Type=@TH_Type and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";
                    // Only rows of type PURCHASE with this reference number in this session,
                    // sub-firm and firm are removed. The ASPURCHASE ledger row stays and is
                    // updated or inserted further down.
                    cmd = new SqlCommand(deletequery, con);
                    cmd.Parameters.AddWithValue("@TH_No", txtREFERENCENO.Text.Trim());
                    cmd.Parameters.AddWithValue("@TH_Type", "PURCHASE");
                    cmd.Parameters.AddWithValue("@Session", session);
                    cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                    cmd.Parameters.AddWithValue("@Firm", organization);
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();

                    //PURCHASE
                    for (int i = 0; i < dgvITEM.Rows.Count; i++)
                    {
                        // Every current grid line is rewritten with the same column mapping as the
                        // new-entry branch, so a modify is a full replace. Lines removed from the
                        // grid disappear, added lines appear, and every row gets today's date as
                        // TH_AddDate again.
                        string insertQuery = "insert into PCSNP_TRIPHISTORY(TH_Prefix,TH_No,TH_Date,TH_ENTRYDATE,TH_AddDate,TH_InwardInvoiceNo,TH_BillToId,TH_BillToName,TH_PType,TH_SNO,TH_VehicleNo,TH_PARTICULAR,TH_SHORTNAME,TH_MRP,TH_RATE,TH_QUANTITY,TH_DISCPER,TH_DISCAMT,TH_AMOUNT,TH_TAXCODE,TH_TAXPER,TH_TAXAMT,TH_NONTAXAMT,TH_TAX,TH_SGSTPER,TH_SGSTAMT,TH_CGSTPER,TH_CGSTAMT,TH_CESSPER,TH_CESSAMT,TH_TripType,TH_UOM,TH_ROUNDOFF,TH_THStatus,TH_Uid,TH_ISLEDGER,TH_Type,TH_Remark,Session,SubFirm,Firm)" +
                                             "values(@TH_Prefix,@TH_No,@TH_Date,@TH_ENTRYDATE,@TH_AddDate,@TH_InwardInvoiceNo,@TH_BillToId,@TH_BillToName,@TH_PType,@TH_SNO,@TH_VehicleNo,@TH_PARTICULAR,@TH_SHORTNAME,@TH_MRP,@TH_RATE,@TH_QUANTITY,@TH_DISCPER,@TH_DISCAMT,@TH_AMOUNT,@TH_TAXCODE,@TH_TAXPER,@TH_TAXAMT,@TH_NONTAXAMT,@TH_TAX,@TH_SGSTPER,@TH_SGSTAMT,@TH_CGSTPER,@TH_CGSTAMT,@TH_CESSPER,@TH_CESSAMT,@TH_TripType,@TH_UOM,@TH_ROUNDOFF,@TH_THStatus,@TH_Uid,@TH_ISLEDGER,@TH_Type,@TH_Remark,@Session,@SubFirm,@Firm)";
                        cmd = new SqlCommand(insertQuery, con);
                        cmd.Parameters.AddWithValue("@TH_Prefix", seriesprefix);
                        cmd.Parameters.AddWithValue("@TH_No", txtREFERENCENO.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_Date", dateINVOICE.Value.Date);
                        cmd.Parameters.AddWithValue("@TH_ENTRYDATE", dateINVENTRY.Value.Date);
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
                        cmd.Parameters.AddWithValue("@TH_ROUNDOFF", txtROUNDOFF.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_THStatus", "C");
                        cmd.Parameters.AddWithValue("@TH_Uid", buid);
                        cmd.Parameters.AddWithValue("@TH_ISLEDGER", chkISLEDGER.Checked);
                        cmd.Parameters.AddWithValue("@TH_Type", "PURCHASE");
                        cmd.Parameters.AddWithValue("@TH_Remark", txtREMARK.Text.Trim());
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                        cmd.Parameters.AddWithValue("@Firm", organization);
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();

                        //MANAGE MATERIAL QOH
                        cmd = new SqlCommand("SP_MANAGEPRQOH", con);
                        cmd.CommandType = CommandType.StoredProcedure;
                        // Each rewritten line calls SP_MANAGEPRQOH with Action "1", exactly as the
                        // new branch does. The earlier SP_MANAGEPRBMQOH call is the only extra
                        // procedure call in this branch.
                        cmd.Parameters.AddWithValue("@Action", "1");
                        cmd.Parameters.AddWithValue("@PARTICULARNAME", dgvITEM.Rows[i].Cells[3].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@imqoh", dgvITEM.Rows[i].Cells[6].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@PARTICULARTYPE", dgvITEM.Rows[i].Cells[21].FormattedValue.ToString());
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                    }

                    //UPDATE IN ACCOUNTS
                    if (chkISLEDGER.Checked)
                    {
                        // The connection is opened before the command is built. The query only
                        // tests whether an ASPURCHASE row with this receipt number exists for this
                        // session, sub-firm and firm.
                        con.Open();
                        string query22 = "select TH_ARReceiptNo from PCSNP_TRIPHISTORY where TH_ARReceiptNo=@TH_ARReceiptNo and TH_Type=@TH_Type and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";
                        cmd = new SqlCommand(query22, con);
                        cmd.Parameters.AddWithValue("@TH_ARReceiptNo", txtREFERENCENO.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_Type", "ASPURCHASE");
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                        cmd.Parameters.AddWithValue("@Firm", organization);
                        // HasRows is read before Close. Closing the connection also ends the open
                        // reader, which has to happen before the next command can run on con.
                        SqlDataReader drrrreader = cmd.ExecuteReader();
                        bool exists = (drrrreader != null && drrrreader.HasRows);
                        con.Close();
                        // The code updates when a ledger row exists and inserts when it does not.
                        // A purchase first saved with the box unticked therefore gets its ledger
                        // row on the first modify with the box ticked.
                        if (exists == true)
                        {
                            // TH_Type appears in both SET and WHERE with the same "ASPURCHASE"
                            // value, so the type never changes. TH_Prefix, TH_ARReceiptNo and
                            // TH_AddDate are not in the SET list and keep their original values,
                            // while TH_ModifyDate and TH_MUid record the change. TH_THStatus goes
                            // back to "C", so a ledger row marked "D" by an earlier unticked save
                            // becomes active again.
                            string updatequery = "update PCSNP_TRIPHISTORY set TH_No=@TH_No,TH_InwardInvoiceNo=@TH_InwardInvoiceNo,TH_Date=@TH_Date,TH_ENTRYDATE=@TH_ENTRYDATE,TH_BillToId=@TH_BillToId,TH_BillToName=@TH_BillToName,TH_PType=@TH_PType,TH_TAXAMT=@TH_TAXAMT,TH_NONTAXAMT=@TH_NONTAXAMT,TH_SGSTAMT=@TH_SGSTAMT,TH_CGSTAMT=@TH_CGSTAMT,TH_IGSTAMT=@TH_IGSTAMT,TH_ROUNDOFF=@TH_ROUNDOFF,TH_AMOUNT=@TH_AMOUNT,TH_DR=@TH_DR,TH_CR=@TH_CR,TH_TripType=@TH_TripType,TH_Type=@TH_Type,TH_Remark=@TH_Remark,TH_THStatus=@TH_THStatus,TH_ModifyDate=@TH_ModifyDate,TH_MUid=@TH_MUid where TH_ARReceiptNo=@TH_ARReceiptNo and TH_Type=@TH_Type and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";
                            cmd = new SqlCommand(updatequery, con);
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
                            // Debit and credit take the same sources as in the ledger insert:
                            // settamount and the gross amount text.
                            cmd.Parameters.AddWithValue("@TH_DR", settamount);
                            cmd.Parameters.AddWithValue("@TH_CR", txtGROSSAMOUNT.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_TripType", "PURCHASE");
                            cmd.Parameters.AddWithValue("@TH_Remark", txtREMARK.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_THStatus", "C");
                            cmd.Parameters.AddWithValue("@TH_ModifyDate", DateTime.Now.Date);
                            cmd.Parameters.AddWithValue("@TH_MUid", buid);
                            // The WHERE parameters are added after the SET ones. SqlCommand binds
                            // parameters by name, so only the names must match, not the order.
                            cmd.Parameters.AddWithValue("@TH_ARReceiptNo", txtREFERENCENO.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_Type", "ASPURCHASE");
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                            cmd.Parameters.AddWithValue("@Firm", organization);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                        }
                        else
                        {
                            // Same statement and values as the new-entry ledger insert. This path
                            // runs when the select above found no ASPURCHASE row.
                            string insertQuery1 = "insert into PCSNP_TRIPHISTORY(TH_Prefix,TH_No,TH_ARRECEIPTNO,TH_InwardInvoiceNo,TH_Date,TH_ENTRYDATE,TH_BillToId,TH_BillToName,TH_PType,TH_TAXAMT,TH_NONTAXAMT,TH_SGSTAMT,TH_CGSTAMT,TH_IGSTAMT,TH_ROUNDOFF,TH_AMOUNT,TH_DR,TH_CR,TH_TripType,TH_Type,TH_Remark,TH_THStatus,TH_AddDate,TH_UId,Session,SubFirm,Firm)" +
                                                  "values(@TH_Prefix,@TH_No,@TH_ARRECEIPTNO,@TH_InwardInvoiceNo,@TH_Date,@TH_ENTRYDATE,@TH_BillToId,@TH_BillToName,@TH_PType,@TH_TAXAMT,@TH_NONTAXAMT,@TH_SGSTAMT,@TH_CGSTAMT,@TH_IGSTAMT,@TH_ROUNDOFF,@TH_AMOUNT,@TH_DR,@TH_CR,@TH_TripType,@TH_Type,@TH_Remark,@TH_THStatus,@TH_AddDate,@TH_UId,@Session,@SubFirm,@Firm)";
                            cmd = new SqlCommand(insertQuery1, con);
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
                            cmd.Parameters.AddWithValue("@TH_DR", settamount);
                            cmd.Parameters.AddWithValue("@TH_CR", txtGROSSAMOUNT.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_TripType", "PURCHASE");
                            cmd.Parameters.AddWithValue("@TH_Type", "ASPURCHASE");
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
                    // With the box unticked, every row whose TH_ARReceiptNo equals the reference
                    // number in this session, sub-firm and firm gets status "D" and TH_CUid. The
                    // row is kept, not deleted. Of the rows this handler writes, only the
                    // ASPURCHASE ledger row sets TH_ARReceiptNo. If no such row exists, the update
                    // changes nothing.
                    if (!chkISLEDGER.Checked)
                    {
                        string cancelquery = "update PCSNP_TRIPHISTORY set TH_THStatus=@TH_THStatus,TH_CUid=@TH_CUid where TH_ARReceiptNo=@TH_ARReceiptNo and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";
                        cmd = new SqlCommand(cancelquery, con);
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
                    // The log entry is written with "MODIFY" only after every step above has
                    // succeeded.
                    CAPTUREOPERATIONALLOG("MODIFY");
                    MessageBox.Show("PURCHASE ENTRY UPDATED SUCCESSFULLY");
                    //RESET
                    dgvVehOwnerList.DataSource = null;
                    dgvVehOwnerList.Visible = false;
                    dgvSupplierList.DataSource = null;
                    dgvSupplierList.Visible = false;
                    dgvMaterialList.DataSource = null;
                    dgvMaterialList.Visible = false;
                    // DataSource is cleared before Rows.Clear because DataGridView refuses
                    // Rows.Clear while it is data-bound. This order matters if the entry was
                    // loaded into the grid through a binding.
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
                    // settamount, which feeds TH_DR in the ledger row, is zeroed along with the
                    // other totals.
                    settamount = 0;
                    txtREFERENCENO.Text = "";
                    txtINVOICENO.Text = "";
                    txtSUPPLIERID.Text = "";
                    txtREMARK.Text = "";
                    statetype = "INTRA";
                    lblStock.Text = "";
                    chkISLEDGER.Checked = true;
                    BINDTAX();
                    DEFPARTICULARBIND();
                    BTNADDEDIT();
                    // As in the new-entry reset, GETREFERENCEBIND runs only if new-entry mode is
                    // selected after the reset calls.
                    if (rbtnNEW.Checked)
                    {
                        GETREFERENCEBIND();
                    }
                    cmbFIRM.Focus();
                }
            }
            catch (SqlException sqe)
            {
                // SqlException is caught before the general Exception, since C# rejects a specific
                // catch placed after one that already covers it. Both catches show only the
                // message. Nothing written before the failure is rolled back.
                MessageBox.Show(sqe.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Runs on every exit, including the early validation returns and exceptions thrown
                // between an Open and its Close. Close on an already closed SqlConnection does
                // nothing.
                con.Close();
            }
        }
    }
}
