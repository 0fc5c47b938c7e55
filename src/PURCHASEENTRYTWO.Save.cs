/*
 * Saves a purchase entry from the form into the PCSNP_TRIPHISTORY table, either as a new purchase
 * or as an amendment of the purchase whose reference number is in the form. The save button checks
 * the header fields first. It then writes one item row per grid row and calls a stored procedure
 * for each item. Finally it keeps a single ASPURCHASE ledger row in step with the ledger check
 * box. Every statement goes through the shared con connection and the cmd field, each opened and
 * closed around one command. Every row is scoped by session, the sub-firm chosen in cmbFIRM and
 * organization. After a successful save the form is blanked and rebound for the next entry.
 */
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using Microsoft.SqlServer.Management.Common;
using Microsoft.SqlServer.Management.Smo;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Management;
using System.Net.Mail;
using System.Web;
using System.Windows.Forms;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class PURCHASEENTRYTWO : Form
    {
        #region EVENTS
        /// <summary>
        /// Handles the save button. The rbtnNEW and rbtnMODIFY radio buttons choose the path. If
        /// neither is checked, the checks still run but nothing is written and no message appears.
        /// </summary>
        private void btnSAVE_Click(object sender, EventArgs e)
        {
            // Every database call sits inside this try, so a failed command shows its message
            // instead of ending the program. Statements that already ran before the failure keep
            // their effect. The reset at the end of each path is skipped, so the user still sees
            // what was typed.
            try
            {
                // The checks run in order: reference, invoice, supplier, supplier existence,
                // items. The first failure focuses its field and stops the save before anything is
                // written.
                if (String.IsNullOrEmpty(txtREFERENCENO.Text.Trim()))
                {
                    // Fields are trimmed before the check, so text made only of spaces counts as
                    // empty. For example, "   " in the reference box stops the save here, before
                    // the database is touched.
                    toolTip.ToolTipTitle = "EMPTY";
                    toolTip.Show("REFERENCE NO. SHOULDN'T EMPTY", txtREFERENCENO);
                    txtREFERENCENO.Focus();
                    return;
                }
                // The invoice number is checked only for presence. Any non-empty text passes and
                // is stored as typed, trimmed.
                if (String.IsNullOrEmpty(txtINVOICENO.Text.Trim()))
                {
                    toolTip.ToolTipTitle = "EMPTY";
                    toolTip.Show("INVOICE NO. SHOULDN'T EMPTY", txtINVOICENO);
                    txtINVOICENO.Focus();
                    return;
                }
                if (String.IsNullOrEmpty(txtSUPPLIERID.Text.Trim()))
                {
                    toolTip.ToolTipTitle = "EMPTY";
                    toolTip.Show("SUPPLIER ID SHOULDN'T EMPTY", txtSUPPLIERID);
                    txtSUPPLIERID.Focus();
                    return;
                }
                // SUPPLIEREXIST reports by returning a string. Only the exact text "Does Not
                // Exist" blocks the save.
                if (SUPPLIEREXIST().Equals("Does Not Exist"))
                {
                    toolTip.ToolTipTitle = "WRONG INPUT";
                    toolTip.Show("SUPPLIER ID DOESN'T EXIST", txtSUPPLIERID);
                    // The supplier pick list is unbound and hidden, so stale suggestions do not
                    // cover the form while the ID is corrected.
                    dgvSupplierList.DataSource = null;
                    dgvSupplierList.Visible = false;
                    txtSUPPLIERID.Focus();
                    // The whole supplier ID is selected, so typing replaces it.
                    txtSUPPLIERID.Select(0, txtSUPPLIERID.Text.Trim().ToString().Length);
                    return;
                }
                // A purchase with no item rows is refused. Otherwise a ledger row could be posted
                // with no items behind it.
                if (dgvITEM.Rows.Count <= 0)
                {
                    // This is the only check on the grid before writing. Each row counted here is
                    // read cell by cell in the loops below.
                    MessageBox.Show("MUST BE ONE PARTICULAR IN A PURCHASE");
                    return;
                }

                // Both mode checks are plain ifs, not if/else. After a new save rbtnNEW is still
                // checked, so the amend block below is skipped.
                if (rbtnNEW.Checked == true)
                {
                    // The current reference is bound once before the item loop. Every item row and
                    // the ledger row then share the same reference number.
                    GETCURRREFRENCEBIND();

                    // One table row is written per grid row. The header fields (dates, invoice,
                    // supplier, TCS, other charges, round-off, remark) are repeated on each item
                    // row.
                    for (int i = 0; i < dgvITEM.Rows.Count; i++)
                    {
                        //INSERT   
                        string insert = "insert into PCSNP_TRIPHISTORY(TH_Prefix," +
                            "TH_No,TH_Date,TH_ENTRYDATE,TH_AddDate,TH_InwardInvoiceNo,TH_BillToId,TH_BillToName,TH_PType,TH_SNO,TH_VehicleNo,TH_PARTICULAR,TH_SHORTNAME," +
                            "TH_MRP,TH_RATE,TH_QUANTITY,TH_DISCPER,TH_DISCAMT,TH_AMOUNT,TH_TAXCODE,TH_TAXPER,TH_TAXAMT,TH_NONTAXAMT,TH_TAX,TH_SGSTPER,TH_SGSTAMT,TH_CGSTPER," +
                            "TH_CGSTAMT,TH_CESSPER,TH_CESSAMT,TH_TripType,TH_UOM,TH_TCSPER,TH_TCSAMT,TH_EXTRALABEL1,TH_EXPENSESAL,TH_EXPENSES,TH_ROUNDOFF,TH_THStatus,TH_Uid,TH_ISLEDGER,TH_Type,TH_Remark," +
                            "Session,SubFirm,Firm)values(@TH_Prefix,@TH_No,@TH_Date,@TH_ENTRYDATE,@TH_AddDate,@TH_InwardInvoiceNo,@TH_BillToId,@TH_BillToName,@TH_PType,@TH_SNO,@TH_VehicleNo,@TH_PARTICULAR,@TH_SHORTNAME,@TH_MRP," +
                            "@TH_RATE,@TH_QUANTITY,@TH_DISCPER,@TH_DISCAMT,@TH_AMOUNT,@TH_TAXCODE,@TH_TAXPER,@TH_TAXAMT,@TH_NONTAXAMT,@TH_TAX,@TH_SGSTPER,@TH_SGSTAMT,@TH_CGSTPER,@TH_CGSTAMT,@TH_CESSPER,@TH_CESSAMT," +
                            "@TH_TripType,@TH_UOM,@TH_TCSPER,@TH_TCSAMT,@TH_EXTRALABEL1,@TH_EXPENSESAL,@TH_EXPENSES,@TH_ROUNDOFF,@TH_THStatus,@TH_Uid,@TH_ISLEDGER,@TH_Type,@TH_Remark," +
                            "@Session,@SubFirm,@Firm)";
                        // cmd is a form-level field reused for every statement in this method. A
                        // new SqlCommand is assigned before each statement, so parameters from one
                        // statement never carry into the next.
                        cmd = new SqlCommand(insert, con);
                        // seriesprefix, pvtype, buid, session and organization are form fields set
                        // outside this method. They are written unchanged into every row this save
                        // creates.
                        cmd.Parameters.AddWithValue("@TH_Prefix", seriesprefix);
                        cmd.Parameters.AddWithValue("@TH_No", txtREFERENCENO.Text.Trim());
                        // Only the date part of each picker is stored, so a time on the control is
                        // dropped. For example, 14:30 on the invoice date is stored as midnight of
                        // that day.
                        cmd.Parameters.AddWithValue("@TH_Date", dateINVOICE.Value.Date);
                        cmd.Parameters.AddWithValue("@TH_ENTRYDATE", dateINVENTRY.Value.Date);
                        // Only the date part of the current time is kept.
                        cmd.Parameters.AddWithValue("@TH_AddDate", DateTime.Now.Date);
                        // The invoice number, supplier ID and supplier name are trimmed, so spaces
                        // typed around them never reach the table.
                        cmd.Parameters.AddWithValue("@TH_InwardInvoiceNo", txtINVOICENO.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_BillToId", txtSUPPLIERID.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_BillToName", txtSUPPLIERNAME.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_PType", pvtype);
                        // Grid cells are read by position: cell 1 goes to TH_SNO, and cells 2 to
                        // 22 follow in the order of this parameter list. Cell 0 is never stored.
                        // Moving a grid column would shift its value into a different table
                        // column.
                        cmd.Parameters.AddWithValue("@TH_SNO", dgvITEM.Rows[i].Cells[1].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_VehicleNo", dgvITEM.Rows[i].Cells[2].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_PARTICULAR", dgvITEM.Rows[i].Cells[3].FormattedValue.ToString());
                        // TH_SHORTNAME is always stored as an empty string on purchase item rows.
                        cmd.Parameters.AddWithValue("@TH_SHORTNAME", "");
                        // FormattedValue is the text the grid displays. Each amount and rate is
                        // therefore sent as a string in its display format rather than as a
                        // number.
                        cmd.Parameters.AddWithValue("@TH_MRP", dgvITEM.Rows[i].Cells[4].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_RATE", dgvITEM.Rows[i].Cells[5].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_QUANTITY", dgvITEM.Rows[i].Cells[6].FormattedValue.ToString());
                        // A blank discount percent is stored as "0" rather than an empty string.
                        // The other numeric cells are passed exactly as formatted in the grid.
                        cmd.Parameters.AddWithValue("@TH_DISCPER", String.IsNullOrEmpty(dgvITEM.Rows[i].Cells[7].FormattedValue.ToString()) ? "0" : dgvITEM.Rows[i].Cells[7].FormattedValue.ToString());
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
                        // A blank TCS percent or amount becomes "0.00". The same default is used
                        // for other charges, while round-off is passed as typed.
                        cmd.Parameters.AddWithValue("@TH_TCSPER", String.IsNullOrEmpty(txtTCSPER.Text.Trim()) ? "0.00" : txtTCSPER.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_TCSAMT", String.IsNullOrEmpty(txtTCSAMT.Text.Trim()) ? "0.00" : txtTCSAMT.Text.Trim());
                        // The extra label, other-charges account and remark have no default, so an
                        // empty box stores an empty string.
                        cmd.Parameters.AddWithValue("@TH_EXTRALABEL1", txtEXTRALABEL1.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_EXPENSESAL", cmbOTHCHGAL.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_EXPENSES", (!String.IsNullOrEmpty(txtOTHCHG.Text.Trim()) ? txtOTHCHG.Text.Trim() : "0.00"));
                        cmd.Parameters.AddWithValue("@TH_ROUNDOFF", txtROUNDOFF.Text.Trim());
                        // Status C is written on every row this save creates or updates. Only the
                        // ledger-off amend path later changes rows to D.
                        cmd.Parameters.AddWithValue("@TH_THStatus", "C");
                        cmd.Parameters.AddWithValue("@TH_Uid", buid);
                        // Every item row records whether a ledger row was posted for this
                        // purchase, so the flag matches the ledger row written below.
                        cmd.Parameters.AddWithValue("@TH_ISLEDGER", chkISLEDGER.Checked);
                        // TH_Type PURCHASE marks these as item rows. The amend path deletes by
                        // this value, and the ledger row uses ASPURCHASE instead, so that delete
                        // never reaches the ledger row.
                        cmd.Parameters.AddWithValue("@TH_Type", "PURCHASE");
                        cmd.Parameters.AddWithValue("@TH_Remark", txtREMARK.Text.Trim());
                        cmd.Parameters.AddWithValue("@Session", session);
                        // Session, SubFirm and Firm scope the rows. Every select, delete and
                        // update later in this method filters on the same three values, taken from
                        // the same sources.
                        cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                        cmd.Parameters.AddWithValue("@Firm", organization);
                        // The connection is opened and closed around each single command, so each
                        // insert stands alone.
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();

                        //material inward view oh update
                        cmd = new SqlCommand("SP_MANAGEPRQOH", con);
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.Parameters.AddWithValue("@Action", "1");
                        cmd.Parameters.AddWithValue("@PARTICULARNAME", dgvITEM.Rows[i].Cells[3].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@imqoh", dgvITEM.Rows[i].Cells[6].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@PARTICULARTYPE", dgvITEM.Rows[i].Cells[21].FormattedValue.ToString());
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                    }

                    //INSERT TO LEDGER
                    if (chkISLEDGER.Checked)
                    {
                        // The ledger row carries the invoice-level totals from the text boxes, not
                        // sums taken from the grid. It is written once, after all item rows.
                        string AInsert = "insert into PCSNP_TRIPHISTORY(TH_Prefix,TH_No,TH_ARRECEIPTNO,TH_InwardInvoiceNo," +
                            "TH_Date,TH_ENTRYDATE,TH_BillToId,TH_BillToName,TH_PType,TH_TAXAMT,TH_NONTAXAMT,TH_SGSTAMT,TH_CGSTAMT,TH_IGSTAMT,TH_TCSAMT,TH_ROUNDOFF,TH_GROSSAMOUNT,TH_AMOUNT," +
                            "TH_DR,TH_CR,TH_TripType,TH_Type,TH_Remark,TH_THStatus,TH_AddDate,TH_UId,Session,SubFirm,Firm)values(@TH_Prefix,@TH_No,@TH_ARRECEIPTNO,@TH_InwardInvoiceNo,@TH_Date," +
                            "@TH_ENTRYDATE,@TH_BillToId,@TH_BillToName,@TH_PType,@TH_TAXAMT,@TH_NONTAXAMT,@TH_SGSTAMT,@TH_CGSTAMT,@TH_IGSTAMT,@TH_TCSAMT,@TH_ROUNDOFF,@TH_GROSSAMOUNT,@TH_AMOUNT,@TH_DR,@TH_CR," +
                            "@TH_TripType,@TH_Type,@TH_Remark,@TH_THStatus,@TH_AddDate,@TH_UId,@Session,@SubFirm,@Firm)";
                        // The ledger insert sets TH_ARRECEIPTNO, TH_IGSTAMT, TH_GROSSAMOUNT, TH_DR
                        // and TH_CR, which the item rows never set, and leaves out every grid-cell
                        // column.
                        cmd = new SqlCommand(AInsert, con);
                        cmd.Parameters.AddWithValue("@TH_Prefix", seriesprefix);
                        cmd.Parameters.AddWithValue("@TH_No", txtREFERENCENO.Text.Trim());
                        // The receipt number is set equal to the reference number. The amend path
                        // looks up and updates the ledger row by this value, so the two must stay
                        // the same.
                        cmd.Parameters.AddWithValue("@TH_ARReceiptNo", txtREFERENCENO.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_InwardInvoiceNo", txtINVOICENO.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_Date", dateINVOICE.Value.Date);
                        cmd.Parameters.AddWithValue("@TH_ENTRYDATE", dateINVENTRY.Value.Date);
                        cmd.Parameters.AddWithValue("@TH_BillToId", txtSUPPLIERID.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_BillToName", txtSUPPLIERNAME.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_PType", pvtype);
                        // The tax, GST and net amounts come from the summary boxes as trimmed text
                        // with no default. An empty box is sent as an empty string, unlike TCS,
                        // which falls back to "0.00".
                        cmd.Parameters.AddWithValue("@TH_TAXAMT", txtTAXAMT.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_NONTAXAMT", txtNONTAXAMT.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_SGSTAMT", txtSGST.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_CGSTAMT", txtCGST.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_IGSTAMT", txtIGST.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_TCSAMT", String.IsNullOrEmpty(txtTCSAMT.Text.Trim()) ? "0.00" : txtTCSAMT.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_ROUNDOFF", txtROUNDOFF.Text.Trim());
                        // An empty gross amount is sent as decimal zero. Any other text must parse
                        // as a decimal, for example "1250.50" becomes 1250.50m. Text that does not
                        // parse throws a FormatException, which the general catch shows as a
                        // message.
                        cmd.Parameters.AddWithValue("@TH_GROSSAMOUNT", Convert.ToInt32(txtGROSSAMOUNT.Text.Trim().Length) > 0 ? Convert.ToDecimal(txtGROSSAMOUNT.Text.Trim()) : decimal.Zero);
                        cmd.Parameters.AddWithValue("@TH_AMOUNT", txtNETAMOUNT.Text.Trim());
                        // The debit takes settamount and the credit takes the net amount. An
                        // unpaid purchase therefore shows the full net as credit against whatever
                        // has been settled.
                        cmd.Parameters.AddWithValue("@TH_DR", settamount);
                        cmd.Parameters.AddWithValue("@TH_CR", txtNETAMOUNT.Text.Trim());
                        // TH_TripType PURCHASE together with TH_Type ASPURCHASE identifies the
                        // ledger row. The amend path finds and updates it by TH_ARReceiptNo plus
                        // ASPURCHASE.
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
                    // The log and success message come only after every insert has run without an
                    // exception.
                    CAPTUREOPERATIONALLOG("ADD");
                    // For example, a new save with three grid rows and the ledger box checked
                    // makes three item inserts, three stored-procedure calls and one ledger insert
                    // before this message appears.
                    MessageBox.Show("PURCHASE ENTRY SAVED SUCCESSFULLY");

                    //NEXT ENTRY
                    dgvVehOwnerList.DataSource = null;
                    dgvVehOwnerList.Visible = false;
                    dgvSupplierList.DataSource = null;
                    dgvSupplierList.Visible = false;
                    dgvMaterialList.DataSource = null;
                    dgvMaterialList.Visible = false;
                    // With the grid emptied, a second click of save without new items stops at the
                    // empty-grid check instead of writing the same rows again.
                    dgvITEM.Rows.Clear();
                    txtVEHICLENO.Text = "";
                    txtSUPPLIERID.Text = "";
                    txtSUPPLIERNAME.Text = "";
                    txtPARTICULAR.Text = "";
                    // particularuom is cleared together with the particular box, so the next item
                    // does not inherit it.
                    particularuom = "";
                    txtMRP.Text = "";
                    txtPURCOST.Text = "";
                    // Quantity resets to 1 rather than empty, which gives the next item a starting
                    // quantity.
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
                    txtTCSPER.Text = "";
                    txtTCSAMT.Text = "";
                    txtEXTRALABEL1.Text = "";
                    txtOTHCHG.Text = "";
                    txtNETAMOUNT.Text = "";
                    txtINVOICENO.Text = "";
                    txtSUPPLIERID.Text = "";
                    txtREMARK.Text = "";
                    txtREFERENCENO.Text = "";
                    lblStock.Text = "";
                    // The state type returns to INTRA before taxes are rebound, so BINDTAX sees
                    // the default.
                    statetype = "INTRA";
                    // The ledger box is checked again, so each new entry posts a ledger row unless
                    // the user unchecks it.
                    chkISLEDGER.Checked = true;
                    // BINDTAX, DEFPARTICULARBIND and BTNADDEDIT run only after every field is
                    // reset, so the clearing above cannot overwrite what they set.
                    BINDTAX();
                    DEFPARTICULARBIND();
                    BTNADDEDIT();
                    // A fresh reference number is fetched only in new mode. Amend mode leaves the
                    // reference box empty for the next lookup.
                    if (rbtnNEW.Checked == true)
                    {
                        GETREFERENCEBIND();
                    }
                    // Focus returns to the firm box, ready for the next entry.
                    cmbFIRM.Focus();
                }
                // Amend rebuilds the stored purchase for the reference in txtREFERENCENO. The old
                // item rows are removed, the grid's rows are written again, and the ledger row is
                // updated, inserted or marked according to the check box. For example, a purchase
                // saved with two items and amended to three ends with three PURCHASE rows and one
                // ASPURCHASE row.
                if (rbtnMODIFY.Checked == true)
                {
                    //PRE DELETE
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

                    // Only the item rows (TH_Type PURCHASE) for this reference are deleted. The
                    // ASPURCHASE ledger row stays and is then updated in place, or inserted if it
                    // is missing.
                    string predel = "delete from PCSNP_TRIPHISTORY where TH_No=@TH_No and TH_Type=@TH_Type and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";
                    cmd = new SqlCommand(predel, con);
                    // The delete uses the reference currently in the box. If no rows match in this
                    // scope, it deletes nothing, and the reinsert below still runs.
                    cmd.Parameters.AddWithValue("@TH_No", txtREFERENCENO.Text.Trim());
                    cmd.Parameters.AddWithValue("@TH_Type", "PURCHASE");
                    cmd.Parameters.AddWithValue("@Session", session);
                    cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                    cmd.Parameters.AddWithValue("@Firm", organization);
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();

                    // The item rows are reinserted from the grid exactly as in new mode, so the
                    // stored rows always match the grid as it was saved.
                    for (int i = 0; i < dgvITEM.Rows.Count; i++)
                    {
                        //INSERT
                        string insert = "insert into PCSNP_TRIPHISTORY(TH_Prefix,TH_No," +
                            "TH_Date,TH_ENTRYDATE,TH_AddDate,TH_InwardInvoiceNo,TH_BillToId,TH_BillToName,TH_PType,TH_SNO,TH_VehicleNo,TH_PARTICULAR,TH_SHORTNAME,TH_MRP,TH_RATE,TH_QUANTITY,TH_DISCPER," +
                            "TH_DISCAMT,TH_AMOUNT,TH_TAXCODE,TH_TAXPER,TH_TAXAMT,TH_NONTAXAMT,TH_TAX,TH_SGSTPER,TH_SGSTAMT,TH_CGSTPER,TH_CGSTAMT,TH_CESSPER,TH_CESSAMT,TH_TripType,TH_UOM,TH_TCSPER,TH_TCSAMT,TH_EXTRALABEL1,TH_EXPENSESAL,TH_EXPENSES,TH_ROUNDOFF,TH_THStatus,TH_Uid,TH_ISLEDGER," +
                            "TH_Type,TH_Remark,Session,SubFirm,Firm)values(@TH_Prefix,@TH_No,@TH_Date,@TH_ENTRYDATE,@TH_AddDate,@TH_InwardInvoiceNo,@TH_BillToId,@TH_BillToName,@TH_PType,@TH_SNO,@TH_VehicleNo,@TH_PARTICULAR,@TH_SHORTNAME,@TH_MRP,@TH_RATE,@TH_QUANTITY,@TH_DISCPER,@TH_DISCAMT,@TH_AMOUNT," +
                            "@TH_TAXCODE,@TH_TAXPER,@TH_TAXAMT,@TH_NONTAXAMT,@TH_TAX,@TH_SGSTPER,@TH_SGSTAMT,@TH_CGSTPER,@TH_CGSTAMT,@TH_CESSPER,@TH_CESSAMT,@TH_TripType,@TH_UOM,@TH_TCSPER,@TH_TCSAMT,@TH_EXTRALABEL1,@TH_EXPENSESAL,@TH_EXPENSES,@TH_ROUNDOFF,@TH_THStatus,@TH_Uid,@TH_ISLEDGER,@TH_Type,@TH_Remark,@Session,@SubFirm,@Firm)";
                        // This statement and its parameters match the new-mode item insert. An
                        // amended purchase is rebuilt entirely from it, so the two must be changed
                        // together.
                        cmd = new SqlCommand(insert, con);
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
                        cmd.Parameters.AddWithValue("@TH_DISCPER", String.IsNullOrEmpty(dgvITEM.Rows[i].Cells[7].FormattedValue.ToString()) ? "0" : dgvITEM.Rows[i].Cells[7].FormattedValue.ToString());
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
                        cmd.Parameters.AddWithValue("@TH_TCSPER", String.IsNullOrEmpty(txtTCSPER.Text.Trim()) ? "0.00" : txtTCSPER.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_TCSAMT", String.IsNullOrEmpty(txtTCSAMT.Text.Trim()) ? "0.00" : txtTCSAMT.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_EXTRALABEL1", txtEXTRALABEL1.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_EXPENSESAL", cmbOTHCHGAL.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_EXPENSES", (!String.IsNullOrEmpty(txtOTHCHG.Text.Trim()) ? txtOTHCHG.Text.Trim() : "0.00"));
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

                        //material inward view oh update
                        cmd = new SqlCommand("SP_MANAGEPRQOH", con);
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.Parameters.AddWithValue("@Action", "1");
                        cmd.Parameters.AddWithValue("@PARTICULARNAME", dgvITEM.Rows[i].Cells[3].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@imqoh", dgvITEM.Rows[i].Cells[6].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@PARTICULARTYPE", dgvITEM.Rows[i].Cells[21].FormattedValue.ToString());
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                    }

                    //AR UPD
                    if (chkISLEDGER.Checked)
                    {
                        //AR Receipt select
                        con.Open();
                        // The lookup matches by receipt number and type ASPURCHASE, so only a
                        // ledger row counts. Item rows sharing the same TH_No are ignored.
                        string arreceiptselect = "select TH_ARReceiptNo from PCSNP_TRIPHISTORY where TH_ARReceiptNo=@TH_ARReceiptNo and TH_Type=@TH_Type and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";
                        cmd = new SqlCommand(arreceiptselect, con);
                        cmd.Parameters.AddWithValue("@TH_ARReceiptNo", txtREFERENCENO.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_Type", "ASPURCHASE");
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                        cmd.Parameters.AddWithValue("@Firm", organization);
                        SqlDataReader dr = cmd.ExecuteReader();
                        // HasRows is read before con.Close, because closing the connection also
                        // ends the reader. Only whether a ledger row exists matters here, so no
                        // row is read.
                        bool arrec = dr != null && dr.HasRows;
                        con.Close();

                        // The ledger row is updated when it exists and inserted when it does not.
                        // An amended purchase keeps exactly one ledger row even if it was first
                        // saved with the ledger box unchecked.
                        if (arrec)
                        {
                            // TH_Type is both set and matched with the same value, ASPURCHASE, so
                            // the row keeps its type. TH_AddDate and TH_Uid are left unchanged,
                            // and the modify date and user are recorded instead.
                            string arreceiptupdate = "update PCSNP_TRIPHISTORY set TH_No=@TH_No,TH_InwardInvoiceNo=@TH_InwardInvoiceNo,TH_Date=@TH_Date,TH_ENTRYDATE=@TH_ENTRYDATE" +
                                ",TH_BillToId=@TH_BillToId,TH_BillToName=@TH_BillToName,TH_PType=@TH_PType,TH_TAXAMT=@TH_TAXAMT,TH_NONTAXAMT=@TH_NONTAXAMT,TH_SGSTAMT=@TH_SGSTAMT" +
                                ",TH_CGSTAMT=@TH_CGSTAMT,TH_IGSTAMT=@TH_IGSTAMT,TH_TCSAMT=@TH_TCSAMT,TH_ROUNDOFF=@TH_ROUNDOFF,TH_GROSSAMOUNT=@TH_GROSSAMOUNT,TH_AMOUNT=@TH_AMOUNT,TH_DR=@TH_DR,TH_CR=@TH_CR,TH_TripType=@TH_TripType,TH_Type=@TH_Type,TH_Remark=@TH_Remark,TH_THStatus=@TH_THStatus,TH_ModifyDate=@TH_ModifyDate,TH_MUid=@TH_MUid" +
                                " where TH_ARReceiptNo=@TH_ARReceiptNo and TH_Type=@TH_Type and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";
                            // The update rewrites TH_No and every total from the current boxes and
                            // sets status back to C. A ledger row marked D by an earlier
                            // ledger-off amendment therefore becomes active again here.
                            cmd = new SqlCommand(arreceiptupdate, con);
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
                            cmd.Parameters.AddWithValue("@TH_TCSAMT", String.IsNullOrEmpty(txtTCSAMT.Text.Trim()) ? "0.00" : txtTCSAMT.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_ROUNDOFF", txtROUNDOFF.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_GROSSAMOUNT", Convert.ToInt32(txtGROSSAMOUNT.Text.Trim().Length) > 0 ? Convert.ToDecimal(txtGROSSAMOUNT.Text.Trim()) : decimal.Zero);
                            cmd.Parameters.AddWithValue("@TH_AMOUNT", txtNETAMOUNT.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_DR", settamount);
                            cmd.Parameters.AddWithValue("@TH_CR", txtNETAMOUNT.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_TripType", "PURCHASE");
                            cmd.Parameters.AddWithValue("@TH_Remark", txtREMARK.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_THStatus", "C");
                            cmd.Parameters.AddWithValue("@TH_ModifyDate", DateTime.Now.Date);
                            cmd.Parameters.AddWithValue("@TH_MUid", buid);
                            // txtREFERENCENO supplies both the new TH_No and the match key, so the
                            // row changed is the one saved under the reference now in the box.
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
                            // This is the same statement as the new-mode ledger insert, so a
                            // ledger row added during amendment has the same columns as one from
                            // an original save. Today's date becomes its TH_AddDate.
                            string AInsert = "insert into PCSNP_TRIPHISTORY(TH_Prefix,TH_No,TH_ARRECEIPTNO,TH_InwardInvoiceNo," +
                                "TH_Date,TH_ENTRYDATE,TH_BillToId,TH_BillToName,TH_PType,TH_TAXAMT,TH_NONTAXAMT,TH_SGSTAMT,TH_CGSTAMT,TH_IGSTAMT,TH_TCSAMT,TH_ROUNDOFF,TH_GROSSAMOUNT,TH_AMOUNT," +
                                "TH_DR,TH_CR,TH_TripType,TH_Type,TH_Remark,TH_THStatus,TH_AddDate,TH_UId,Session,SubFirm,Firm)values(@TH_Prefix,@TH_No,@TH_ARRECEIPTNO,@TH_InwardInvoiceNo,@TH_Date," +
                                "@TH_ENTRYDATE,@TH_BillToId,@TH_BillToName,@TH_PType,@TH_TAXAMT,@TH_NONTAXAMT,@TH_SGSTAMT,@TH_CGSTAMT,@TH_IGSTAMT,@TH_TCSAMT,@TH_ROUNDOFF,@TH_GROSSAMOUNT,@TH_AMOUNT,@TH_DR,@TH_CR," +
                                "@TH_TripType,@TH_Type,@TH_Remark,@TH_THStatus,@TH_AddDate,@TH_UId,@Session,@SubFirm,@Firm)";
                            cmd = new SqlCommand(AInsert, con);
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
                            cmd.Parameters.AddWithValue("@TH_TCSAMT", String.IsNullOrEmpty(txtTCSAMT.Text.Trim()) ? "0.00" : txtTCSAMT.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_ROUNDOFF", txtROUNDOFF.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_GROSSAMOUNT", Convert.ToInt32(txtGROSSAMOUNT.Text.Trim().Length) > 0 ? Convert.ToDecimal(txtGROSSAMOUNT.Text.Trim()) : decimal.Zero);
                            cmd.Parameters.AddWithValue("@TH_AMOUNT", txtNETAMOUNT.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_DR", settamount);
                            cmd.Parameters.AddWithValue("@TH_CR", txtNETAMOUNT.Text.Trim());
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
                    // With the ledger box unchecked, every row with this receipt number gets
                    // status D, whatever its TH_Type. The row is marked, not deleted, so it can be
                    // updated again by a later amendment with the box checked.
                    if (!chkISLEDGER.Checked)
                    {
                        // TH_CUid records the user who marked the rows, and no modify date is set.
                        // With the box unchecked, the ledger select, update and insert above are
                        // skipped, so this is the only ledger change on that path.
                        string arreceiptupdate = "update PCSNP_TRIPHISTORY set TH_THStatus=@TH_THStatus,TH_CUid=@TH_CUid" +
                            " where TH_ARReceiptNo=@TH_ARReceiptNo and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";
                        cmd = new SqlCommand(arreceiptupdate, con);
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
                    // The log is tagged MODIFY here and ADD on the new path. It is written only
                    // after every amend statement has run without an exception.
                    CAPTUREOPERATIONALLOG("MODIFY");
                    MessageBox.Show("PURCHASE ENTRY UPDATED SUCCESSFULLY");

                    //NEXT ENTRY
                    dgvVehOwnerList.DataSource = null;
                    dgvVehOwnerList.Visible = false;
                    dgvSupplierList.DataSource = null;
                    dgvSupplierList.Visible = false;
                    dgvMaterialList.DataSource = null;
                    dgvMaterialList.Visible = false;
                    // The grid may be data-bound when an existing purchase is loaded for
                    // amendment. Rows.Clear throws on a bound grid, so the binding is dropped
                    // first.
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
                    txtTCSPER.Text = "";
                    txtTCSAMT.Text = "";
                    txtEXTRALABEL1.Text = "";
                    txtOTHCHG.Text = "";
                    txtNETAMOUNT.Text = "";
                    // Unlike the new path, amend also resets settamount. A later new save will
                    // then not carry over the settled amount of the purchase just amended.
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
                    if (rbtnNEW.Checked == true)
                    {
                        GETREFERENCEBIND();
                    }
                    cmbFIRM.Focus();
                }
            }
            catch (SqlException sw)
            {
                // Database errors, such as a value the server cannot convert to a column's type or
                // a failing stored procedure, are shown with the server's message text.
                MessageBox.Show(sw.Message);
            }
            catch (Exception tg)
            {
                // Any other exception is shown the same way. In both cases the entry fields keep
                // what was typed, because the reset comes after the last command.
                MessageBox.Show(tg.Message);
            }
            finally
            {
                // The connection is closed even after an exception thrown between an Open and its
                // Close.
                con.Close();
            }
        }
        #endregion
    }
}
