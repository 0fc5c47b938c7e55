/*
 * Saves an inward trip when SAVE is clicked. The header boxes are checked in order, and the first
 * empty or unknown value shows a tooltip on its box, focuses it and stops. The save then runs one
 * transaction: one SP_ITH_MASTER call per grid row, followed by one PCSNP_TRIPHISTORY summary row
 * of type ASITH. A new trip first takes its number from the current reference series and inserts
 * the summary row. A modified trip updates the summary row matching its reference, session and
 * firms, or inserts one if none exists.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using ClosedXML.Excel;
using System.Linq;
using System.Management;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class TRIPHISTORYINWARD : System.Windows.Forms.Form
    {
        private void btnSAVE_Click(object sender, EventArgs e)
        {
            try
            {
                // Checks stop at the first failure, in this order: reference, invoice, vehicle
                // number, vehicle existence, party id, party existence, grid rows.
                if (string.IsNullOrEmpty(txtTRIPNO.Text.Trim()))
                {
                    // One tooltip control shows every validation message, with its title set
                    // before each message.
                    toolTipTitle.ToolTipTitle = "EMPTY";
                    toolTipTitle.Show("REFERENCE NO. SHOULDN\'T EMPTY", txtTRIPNO);
                    txtTRIPNO.Focus();
                    return;
                }
                if (string.IsNullOrEmpty(txtINVOICENO.Text.Trim()))
                {
                    toolTipTitle.ToolTipTitle = "EMPTY";
                    toolTipTitle.Show("INVOICE NO. SHOULDN\'T EMPTY", txtINVOICENO);
                    txtINVOICENO.Focus();
                    return;
                }

                if (string.IsNullOrEmpty(txtVEHICLENO.Text.Trim()))
                {
                    toolTipTitle.ToolTipTitle = "EMPTY";
                    toolTipTitle.Show("VEHICLE No. SHOULDN\'T EMPTY", txtVEHICLENO);
                    txtVEHICLENO.Focus();
                    return;
                }
                // VEHICLEEXIST opens and closes con itself, so it must finish before the save
                // opens con below; a lookup error also lands here as "Does Not Exist".
                if ((VEHICLEEXIST().Equals("Does Not Exist")))
                {
                    toolTipTitle.ToolTipTitle = "WRONG INPUT";
                    toolTipTitle.Show("VEHICLE NO. DOESN\'T EXIST", txtVEHICLENO);
                    // The vehicle owner suggestion grid is unbound and hidden, and the box text is
                    // selected so it can be retyped.
                    dgvVehOwnerList.DataSource = null;
                    dgvVehOwnerList.Visible = false;
                    txtVEHICLENO.Focus();
                    txtVEHICLENO.Select(0, txtVEHICLENO.Text.Trim().ToString().Length);
                    return;
                }

                if (string.IsNullOrEmpty(txtVEHPROID.Text.Trim()))
                {
                    toolTipTitle.ToolTipTitle = "EMPTY";
                    toolTipTitle.Show("TPARTY SHOULDN\'T EMPTY", txtVEHPROID);
                    txtVEHPROID.Focus();
                    return;
                }
                // TRANSPORTEXIST checks the same id that is later saved as both vehicle provider
                // and bill-to party.
                if ((TRANSPORTEXIST().Equals("Does Not Exist")))
                {
                    toolTipTitle.ToolTipTitle = "WRONG INPUT";
                    toolTipTitle.Show("PARTY DOESN\'T EXIST", txtVEHPROID);
                    dgvTransporterList.DataSource = null;
                    dgvTransporterList.Visible = false;
                    txtVEHPROID.Focus();
                    txtVEHPROID.Select(0, txtVEHPROID.Text.Trim().ToString().Length);
                    return;
                }


                // With mandateonetrip "Y" the grid needs at least one row; otherwise an empty grid
                // saves only the summary row.
                if (dgvTHDETAIL.Rows.Count <= 0 && mandateonetrip == "Y")
                {
                    MessageBox.Show("MUST BE ONE TRIP DETAIL IN A TRIP");
                    txtFROMLOCATION.Focus();
                    return;
                }

                if (rbtnNEW.Checked == true)
                {
                    // Runs before con.Open because it opens and closes con itself, and opening an
                    // already open connection throws. It replaces txtTRIPNO with the current
                    // prefix plus number and sets seriesprefix, so a new trip is saved under the
                    // series value current at this moment.
                    GETCURRINWARDREFERENCESERIESBIND();

                    con.Open();
                    // Every command from here to the commit is given tran. An exception before the
                    // commit leaves the transaction uncommitted, and closing con in finally rolls
                    // it back.
                    SqlTransaction tran = con.BeginTransaction();
                    // Makes one stored procedure call per grid row, each with action "1" and the
                    // same header values.
                    for (int iv = 0; iv < dgvTHDETAIL.Rows.Count; iv++)/**inserting trip tariff details datagridview record into DB table using for loop**/
                    {
                        cmd = new SqlCommand("SP_ITH_MASTER", con, tran);
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.Parameters.AddWithValue("@Action", "1");
                        cmd.Parameters.AddWithValue("@TH_Prefix", seriesprefix); cmd.Parameters.AddWithValue("@TH_No", txtTRIPNO.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_InwardInvoiceNo", txtINVOICENO.Text.Trim());
                        // A detail row's TH_Date is always the invoice date. Its ledger entry date
                        // is the invoice date again when chkSLD is ticked, otherwise
                        // dateLedgerEntry.
                        cmd.Parameters.AddWithValue("@TH_Date", dateInvEntry.Value.Date);
                        cmd.Parameters.AddWithValue("@TH_LedgerEntryDate", chkSLD.Checked == true ? dateInvEntry.Value.Date : dateLedgerEntry.Value.Date);
                        cmd.Parameters.AddWithValue("@TH_VehicleNo", txtVEHICLENO.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_VehicleType", cmbVEHICLETYPE.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_VehicleProviderId", txtVEHPROID.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_VehicleProviderName", txtVEHPRONAME.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_BillToId", txtVEHPROID.Text.Trim());
                        // Cell 1 gives TH_ID: "12" sends 12, while an empty cell, "0" or "-3"
                        // sends 0. Non-numeric text throws, the catch shows the message, and the
                        // transaction is not committed.
                        cmd.Parameters.AddWithValue("@TH_ID", !string.IsNullOrEmpty(dgvTHDETAIL.Rows[iv].Cells[1].FormattedValue.ToString()) ? Convert.ToInt32(dgvTHDETAIL.Rows[iv].Cells[1].FormattedValue.ToString()) > 0 ? Convert.ToInt32(dgvTHDETAIL.Rows[iv].Cells[1].FormattedValue.ToString()) : 0 : 0);
                        // The entry date in cell 2 is parsed from its displayed text using the
                        // current culture.
                        cmd.Parameters.AddWithValue("@TH_ENTRYDATE", Convert.ToDateTime(dgvTHDETAIL.Rows[iv].Cells[2].FormattedValue.ToString()));
                        // Cells 3 to 22 are sent as their displayed text in column order, so the
                        // grid's columns must stay in this order; cell 0 is not sent.
                        cmd.Parameters.AddWithValue("@TH_FLocation", dgvTHDETAIL.Rows[iv].Cells[3].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_TLocation", dgvTHDETAIL.Rows[iv].Cells[4].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_TMaterial", dgvTHDETAIL.Rows[iv].Cells[5].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_TShift", dgvTHDETAIL.Rows[iv].Cells[6].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_TDAYTRIP", dgvTHDETAIL.Rows[iv].Cells[7].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_QUANTITY", dgvTHDETAIL.Rows[iv].Cells[8].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_UOM", dgvTHDETAIL.Rows[iv].Cells[9].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_RATE", dgvTHDETAIL.Rows[iv].Cells[10].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_TAXCODE", dgvTHDETAIL.Rows[iv].Cells[11].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_GROSSAMOUNT", dgvTHDETAIL.Rows[iv].Cells[12].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_TAX", dgvTHDETAIL.Rows[iv].Cells[13].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_TAXAMT", dgvTHDETAIL.Rows[iv].Cells[14].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_NONTAXAMT", dgvTHDETAIL.Rows[iv].Cells[15].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_TAXPER", dgvTHDETAIL.Rows[iv].Cells[16].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_SGSTPER", dgvTHDETAIL.Rows[iv].Cells[17].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_SGSTAMT", dgvTHDETAIL.Rows[iv].Cells[18].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_CGSTPER", dgvTHDETAIL.Rows[iv].Cells[19].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_CGSTAMT", dgvTHDETAIL.Rows[iv].Cells[20].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_ERTripRemark", dgvTHDETAIL.Rows[iv].Cells[21].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_REFCTI", dgvTHDETAIL.Rows[iv].Cells[22].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_EXTRALABEL4", txtEXTRALABEL4.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_SHORTAGEAL", cmbSHORTAGEAL.Text.Trim());
                        // Empty shortage and extra boxes are sent as "0.00".
                        cmd.Parameters.AddWithValue("@TH_SHORTAGE", !string.IsNullOrEmpty(txtSHORTAGE.Text.Trim()) ? txtSHORTAGE.Text.Trim() : "0.00");
                        cmd.Parameters.AddWithValue("@TH_EXTRALABEL2", cmbEXTRALABEL2.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_EXTRALABEL3", txtEXTRALABEL3.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_EXTRAAL", cmbEXTRAAL.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_EXTRA", !string.IsNullOrEmpty(txtEXTRA.Text.Trim()) ? txtEXTRA.Text.Trim() : "0.00");
                        // A non-empty net amount is parsed as a decimal, so "1250.50" becomes
                        // 1250.50. An empty box sends 0, and unparsable text throws.
                        cmd.Parameters.AddWithValue("@TH_AMOUNT", Convert.ToInt32(txtNETAMOUNT.Text.Trim().Length) > 0 ? (Convert.ToDecimal(txtNETAMOUNT.Text.Trim())) : (0));
                        cmd.Parameters.AddWithValue("@TH_Remark", txtREMARK.Text.Trim());
                        // Each detail row is typed "Inward TH", while the summary row below is
                        // typed "ASITH"; the modify lookup finds the summary by that type.
                        cmd.Parameters.AddWithValue("@TH_Type", "Inward TH");
                        cmd.Parameters.AddWithValue("@TH_THStatus", "C");
                        cmd.Parameters.AddWithValue("@Session", session);
                        // Session, sub-firm and firm scope every write, and the modify branch
                        // matches the summary row on the same three values.
                        cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                        cmd.Parameters.AddWithValue("@Firm", organization);
                        cmd.Parameters.Add("@result", SqlDbType.VarChar, 50);
                        cmd.Parameters["@result"].Direction = ParameterDirection.Output;
                        cmd.ExecuteNonQuery();
                    }/**for loop closed**/

                    // The summary row stores the reference text as both TH_No and TH_ARReceiptNo,
                    // which is the key the modify branch looks up.
                    string ssql = "insert into PCSNP_TRIPHISTORY(TH_Prefix,TH_No,TH_ARRECEIPTNO,TH_InwardInvoiceNo,TH_Date,TH_ENTRYDATE,TH_BillToId,TH_PType,TH_TAXAMT,TH_NONTAXAMT,TH_SGSTAMT,TH_CGSTAMT,TH_IGSTAMT,TH_ROUNDOFF,TH_AMOUNT,TH_DR,TH_CR,TH_TripType,TH_Type,TH_Remark,TH_THStatus,TH_AddDate,TH_UId,Session,SubFirm,Firm)values(@TH_Prefix,@TH_No,@TH_ARRECEIPTNO,@TH_InwardInvoiceNo,@TH_Date,@TH_ENTRYDATE,@TH_BillToId,@TH_PType,@TH_TAXAMT,@TH_NONTAXAMT,@TH_SGSTAMT,@TH_CGSTAMT,@TH_IGSTAMT,@TH_ROUNDOFF,@TH_AMOUNT,@TH_DR,@TH_CR,@TH_TripType,@TH_Type,@TH_Remark,@TH_THStatus,@TH_AddDate,@TH_UId,@Session,@SubFirm,@Firm)";
                    cmd = new SqlCommand(ssql, con, tran);
                    cmd.Parameters.AddWithValue("@TH_Prefix", seriesprefix);
                    cmd.Parameters.AddWithValue("@TH_No", txtTRIPNO.Text.Trim());
                    cmd.Parameters.AddWithValue("@TH_ARReceiptNo", txtTRIPNO.Text.Trim());
                    cmd.Parameters.AddWithValue("@TH_InwardInvoiceNo", txtINVOICENO.Text.Trim());
                    // Unlike the detail rows, both summary dates follow the ledger choice: the
                    // invoice date when chkSLD is ticked, otherwise the ledger entry date.
                    cmd.Parameters.AddWithValue("@TH_Date", chkSLD.Checked == true ? dateInvEntry.Value.Date : dateLedgerEntry.Value.Date);
                    cmd.Parameters.AddWithValue("@TH_ENTRYDATE", chkSLD.Checked == true ? dateInvEntry.Value.Date : dateLedgerEntry.Value.Date);
                    cmd.Parameters.AddWithValue("@TH_BillToId", txtVEHPROID.Text.Trim());
                    cmd.Parameters.AddWithValue("@TH_PType", pvtype);
                    // The tax, GST and round-off columns of the summary row are written as fixed
                    // "0.00".
                    cmd.Parameters.AddWithValue("@TH_TAXAMT", "0.00");
                    cmd.Parameters.AddWithValue("@TH_NONTAXAMT", "0.00");
                    cmd.Parameters.AddWithValue("@TH_SGSTAMT", "0.00");
                    cmd.Parameters.AddWithValue("@TH_CGSTAMT", "0.00");
                    cmd.Parameters.AddWithValue("@TH_IGSTAMT", "0.00");
                    cmd.Parameters.AddWithValue("@TH_ROUNDOFF", "0.00");
                    cmd.Parameters.AddWithValue("@TH_AMOUNT", txtNETAMOUNT.Text.Trim());
                    // TH_DR takes the settamount field and TH_CR the net amount text, and
                    // TH_AMOUNT here is the raw text rather than the parsed decimal sent on each
                    // detail row.
                    cmd.Parameters.AddWithValue("@TH_DR", settamount);
                    cmd.Parameters.AddWithValue("@TH_CR", txtNETAMOUNT.Text.Trim());
                    cmd.Parameters.AddWithValue("@TH_TripType", "Inward TH");
                    cmd.Parameters.AddWithValue("@TH_Type", "ASITH");
                    cmd.Parameters.AddWithValue("@TH_Remark", txtREMARK.Text.Trim());
                    cmd.Parameters.AddWithValue("@TH_THStatus", "C");
                    // Only the date part of the current time is stored, along with the user id
                    // read from the LOGIN form.
                    cmd.Parameters.AddWithValue("@TH_AddDate", DateTime.Now.Date);
                    cmd.Parameters.AddWithValue("@TH_Uid", buid);
                    cmd.Parameters.AddWithValue("@Session", session);
                    cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                    cmd.Parameters.AddWithValue("@Firm", organization);
                    cmd.ExecuteNonQuery();
                    // Commit and close come before the message, so the record is stored even if
                    // the message or the reset throws afterwards.
                    tran.Commit();
                    con.Close();

                    tooltipresult = "INWARD TRIP HISTORY RECORD SAVED SUCCESSFULLY";
                    MessageBox.Show(tooltipresult, "Output", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    // GETRESET runs only after a successful commit.
                    GETRESET();
                }
                // The modify branch does not call GETCURRINWARDREFERENCESERIESBIND, so the
                // reference in txtTRIPNO is saved as it stands and seriesprefix keeps whatever an
                // earlier call left, which starts empty.
                if (rbtnMODIFY.Checked == true)
                {
                    con.Open();
                    SqlTransaction tran = con.BeginTransaction();
                    for (int iv = 0; iv < dgvTHDETAIL.Rows.Count; iv++)/**inserting trip tariff details datagridview record into DB table using for loop**/
                    {

                        // Detail rows are sent with the same action "1" as for a new trip.
                        cmd = new SqlCommand("SP_ITH_MASTER", con, tran);
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.Parameters.AddWithValue("@Action", "1");
                        cmd.Parameters.AddWithValue("@TH_Prefix", seriesprefix); cmd.Parameters.AddWithValue("@TH_No", txtTRIPNO.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_InwardInvoiceNo", txtINVOICENO.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_Date", dateInvEntry.Value.Date);
                        cmd.Parameters.AddWithValue("@TH_LedgerEntryDate", chkSLD.Checked == true ? dateInvEntry.Value.Date : dateLedgerEntry.Value.Date);
                        cmd.Parameters.AddWithValue("@TH_VehicleNo", txtVEHICLENO.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_VehicleType", cmbVEHICLETYPE.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_VehicleProviderId", txtVEHPROID.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_VehicleProviderName", txtVEHPRONAME.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_BillToId", txtVEHPROID.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_ID", !string.IsNullOrEmpty(dgvTHDETAIL.Rows[iv].Cells[1].FormattedValue.ToString()) ? Convert.ToInt32(dgvTHDETAIL.Rows[iv].Cells[1].FormattedValue.ToString()) > 0 ? Convert.ToInt32(dgvTHDETAIL.Rows[iv].Cells[1].FormattedValue.ToString()) : 0 : 0);
                        cmd.Parameters.AddWithValue("@TH_ENTRYDATE", Convert.ToDateTime(dgvTHDETAIL.Rows[iv].Cells[2].FormattedValue.ToString()));
                        cmd.Parameters.AddWithValue("@TH_FLocation", dgvTHDETAIL.Rows[iv].Cells[3].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_TLocation", dgvTHDETAIL.Rows[iv].Cells[4].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_TMaterial", dgvTHDETAIL.Rows[iv].Cells[5].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_TShift", dgvTHDETAIL.Rows[iv].Cells[6].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_TDAYTRIP", dgvTHDETAIL.Rows[iv].Cells[7].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_QUANTITY", dgvTHDETAIL.Rows[iv].Cells[8].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_UOM", dgvTHDETAIL.Rows[iv].Cells[9].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_RATE", dgvTHDETAIL.Rows[iv].Cells[10].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_TAXCODE", dgvTHDETAIL.Rows[iv].Cells[11].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_GROSSAMOUNT", dgvTHDETAIL.Rows[iv].Cells[12].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_TAX", dgvTHDETAIL.Rows[iv].Cells[13].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_TAXAMT", dgvTHDETAIL.Rows[iv].Cells[14].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_NONTAXAMT", dgvTHDETAIL.Rows[iv].Cells[15].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_TAXPER", dgvTHDETAIL.Rows[iv].Cells[16].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_SGSTPER", dgvTHDETAIL.Rows[iv].Cells[17].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_SGSTAMT", dgvTHDETAIL.Rows[iv].Cells[18].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_CGSTPER", dgvTHDETAIL.Rows[iv].Cells[19].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_CGSTAMT", dgvTHDETAIL.Rows[iv].Cells[20].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_ERTripRemark", dgvTHDETAIL.Rows[iv].Cells[21].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_REFCTI", dgvTHDETAIL.Rows[iv].Cells[22].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_EXTRALABEL4", txtEXTRALABEL4.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_SHORTAGEAL", cmbSHORTAGEAL.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_SHORTAGE", !string.IsNullOrEmpty(txtSHORTAGE.Text.Trim()) ? txtSHORTAGE.Text.Trim() : "0.00");
                        cmd.Parameters.AddWithValue("@TH_EXTRALABEL2", cmbEXTRALABEL2.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_EXTRALABEL3", txtEXTRALABEL3.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_EXTRAAL", cmbEXTRAAL.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_EXTRA", !string.IsNullOrEmpty(txtEXTRA.Text.Trim()) ? txtEXTRA.Text.Trim() : "0.00");
                        cmd.Parameters.AddWithValue("@TH_AMOUNT", Convert.ToInt32(txtNETAMOUNT.Text.Trim().Length) > 0 ? (Convert.ToDecimal(txtNETAMOUNT.Text.Trim())) : (0));
                        cmd.Parameters.AddWithValue("@TH_Remark", txtREMARK.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_Type", "Inward TH");
                        cmd.Parameters.AddWithValue("@TH_THStatus", "C");
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                        cmd.Parameters.AddWithValue("@Firm", organization);
                        cmd.Parameters.Add("@result", SqlDbType.VarChar, 50);
                        cmd.Parameters["@result"].Direction = ParameterDirection.Output;
                        cmd.ExecuteNonQuery();
                    }

                    // The lookup runs on tran because a command on a connection with a pending
                    // local transaction must be enlisted in it, or it throws.
                    string ssql2 = "select TH_ARReceiptNo from PCSNP_TRIPHISTORY where TH_ARReceiptNo=@TH_ARReceiptNo and TH_Type=@TH_Type and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";
                    cmd = new SqlCommand(ssql2, con, tran);
                    cmd.Parameters.AddWithValue("@TH_ARReceiptNo", txtTRIPNO.Text.Trim());
                    cmd.Parameters.AddWithValue("@TH_Type", "ASITH");
                    cmd.Parameters.AddWithValue("@Session", session);
                    cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                    cmd.Parameters.AddWithValue("@Firm", organization);
                    SqlDataReader ssqldr = cmd.ExecuteReader();
                    // Only whether a row exists is kept. The reader is closed at once because the
                    // connection cannot run the next command while a reader is open on it.
                    bool ssqlreadstatus = ssqldr.HasRows; ssqldr.Close();
                    if (ssqlreadstatus == true)
                    {
                        // The update matches on reference, type ASITH, session, sub-firm and firm,
                        // the same key as the lookup. It rewrites the amounts and dates and stamps
                        // TH_ModifyDate and TH_MUid, leaving TH_Prefix, TH_AddDate and TH_UId as
                        // first saved.
                        string query = "update PCSNP_TRIPHISTORY set TH_No=@TH_No,TH_InwardInvoiceNo=@TH_InwardInvoiceNo,TH_Date=@TH_Date,TH_ENTRYDATE=@TH_ENTRYDATE,TH_BillToId=@TH_BillToId,TH_PType=@TH_PType,TH_TAXAMT=@TH_TAXAMT,TH_NONTAXAMT=@TH_NONTAXAMT,TH_SGSTAMT=@TH_SGSTAMT,TH_CGSTAMT=@TH_CGSTAMT,TH_IGSTAMT=@TH_IGSTAMT,TH_ROUNDOFF=@TH_ROUNDOFF,TH_AMOUNT=@TH_AMOUNT,TH_DR=@TH_DR,TH_CR=@TH_CR,TH_TripType=@TH_TripType,TH_Type=@TH_Type,TH_Remark=@TH_Remark,TH_THStatus=@TH_THStatus,TH_ModifyDate=@TH_ModifyDate,TH_MUid=@TH_MUid where TH_ARReceiptNo=@TH_ARReceiptNo and TH_Type=@TH_Type and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";
                        cmd = new SqlCommand(query, con, tran);
                        cmd.Parameters.AddWithValue("@TH_No", txtTRIPNO.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_InwardInvoiceNo", txtINVOICENO.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_Date", chkSLD.Checked == true ? dateInvEntry.Value.Date : dateLedgerEntry.Value.Date);
                        cmd.Parameters.AddWithValue("@TH_ENTRYDATE", chkSLD.Checked == true ? dateInvEntry.Value.Date : dateLedgerEntry.Value.Date);
                        cmd.Parameters.AddWithValue("@TH_BillToId", txtVEHPROID.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_PType", pvtype);
                        cmd.Parameters.AddWithValue("@TH_TAXAMT", "0.00");
                        cmd.Parameters.AddWithValue("@TH_NONTAXAMT", "0.00");
                        cmd.Parameters.AddWithValue("@TH_SGSTAMT", "0.00");
                        cmd.Parameters.AddWithValue("@TH_CGSTAMT", "0.00");
                        cmd.Parameters.AddWithValue("@TH_IGSTAMT", "0.00");
                        cmd.Parameters.AddWithValue("@TH_ROUNDOFF", "0.00");
                        cmd.Parameters.AddWithValue("@TH_AMOUNT", txtNETAMOUNT.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_DR", settamount);
                        cmd.Parameters.AddWithValue("@TH_CR", txtNETAMOUNT.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_TripType", "Inward TH");
                        cmd.Parameters.AddWithValue("@TH_Remark", txtREMARK.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_THStatus", "C");
                        cmd.Parameters.AddWithValue("@TH_ModifyDate", DateTime.Now.Date);
                        cmd.Parameters.AddWithValue("@TH_MUid", buid);
                        cmd.Parameters.AddWithValue("@TH_ARReceiptNo", txtTRIPNO.Text.Trim());
                        // TH_Type is both set and matched with "ASITH", so the row keeps its type.
                        cmd.Parameters.AddWithValue("@TH_Type", "ASITH");
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                        cmd.Parameters.AddWithValue("@Firm", organization);
                        cmd.ExecuteNonQuery();
                    }
                    else
                    {
                        // No summary row exists for this reference yet, so one is inserted just as
                        // for a new trip.
                        string ssql = "insert into PCSNP_TRIPHISTORY(TH_Prefix,TH_No,TH_ARRECEIPTNO,TH_InwardInvoiceNo,TH_Date,TH_ENTRYDATE,TH_BillToId,TH_PType,TH_TAXAMT,TH_NONTAXAMT,TH_SGSTAMT,TH_CGSTAMT,TH_IGSTAMT,TH_ROUNDOFF,TH_AMOUNT,TH_DR,TH_CR,TH_TripType,TH_Type,TH_Remark,TH_THStatus,TH_AddDate,TH_UId,Session,SubFirm,Firm)values(@TH_Prefix,@TH_No,@TH_ARRECEIPTNO,@TH_InwardInvoiceNo,@TH_Date,@TH_ENTRYDATE,@TH_BillToId,@TH_PType,@TH_TAXAMT,@TH_NONTAXAMT,@TH_SGSTAMT,@TH_CGSTAMT,@TH_IGSTAMT,@TH_ROUNDOFF,@TH_AMOUNT,@TH_DR,@TH_CR,@TH_TripType,@TH_Type,@TH_Remark,@TH_THStatus,@TH_AddDate,@TH_UId,@Session,@SubFirm,@Firm)";
                        cmd = new SqlCommand(ssql, con, tran);
                        cmd.Parameters.AddWithValue("@TH_Prefix", seriesprefix);
                        cmd.Parameters.AddWithValue("@TH_No", txtTRIPNO.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_ARReceiptNo", txtTRIPNO.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_InwardInvoiceNo", txtINVOICENO.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_Date", chkSLD.Checked == true ? dateInvEntry.Value.Date : dateLedgerEntry.Value.Date);
                        cmd.Parameters.AddWithValue("@TH_ENTRYDATE", chkSLD.Checked == true ? dateInvEntry.Value.Date : dateLedgerEntry.Value.Date);
                        cmd.Parameters.AddWithValue("@TH_BillToId", txtVEHPROID.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_PType", pvtype);
                        cmd.Parameters.AddWithValue("@TH_TAXAMT", "0.00");
                        cmd.Parameters.AddWithValue("@TH_NONTAXAMT", "0.00");
                        cmd.Parameters.AddWithValue("@TH_SGSTAMT", "0.00");
                        cmd.Parameters.AddWithValue("@TH_CGSTAMT", "0.00");
                        cmd.Parameters.AddWithValue("@TH_IGSTAMT", "0.00");
                        cmd.Parameters.AddWithValue("@TH_ROUNDOFF", "0.00");
                        cmd.Parameters.AddWithValue("@TH_AMOUNT", txtNETAMOUNT.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_DR", settamount);
                        cmd.Parameters.AddWithValue("@TH_CR", txtNETAMOUNT.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_TripType", "Inward TH");
                        cmd.Parameters.AddWithValue("@TH_Type", "ASITH");
                        cmd.Parameters.AddWithValue("@TH_Remark", txtREMARK.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_THStatus", "C");
                        cmd.Parameters.AddWithValue("@TH_AddDate", DateTime.Now.Date);
                        cmd.Parameters.AddWithValue("@TH_Uid", buid);
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                        cmd.Parameters.AddWithValue("@Firm", organization);
                        cmd.ExecuteNonQuery();
                    }
                    // The detail rows and the summary row commit together.
                    tran.Commit();
                    con.Close();
                    tooltipresult = "INWARD TRIP HISTORY RECORD UPDATED SUCCESSFULLY";
                    MessageBox.Show(tooltipresult, "Output", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    // GETMRESET follows a successful modify, where GETRESET follows a new save.
                    GETMRESET();
                }
            }
            catch (SqlException s)
            {
                MessageBox.Show(s.Message);
            }
            catch (Exception s)
            {
                MessageBox.Show(s.Message);
            }
            finally
            {
                // Closing here also covers an exception thrown while con was open inside the
                // transaction.
                con.Close();
            }
        }
    }
}
