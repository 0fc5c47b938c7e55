/*
 * Checks the inward consignment note on the form and, once every check passes, writes it through
 * the single shared connection con. Each write builds a new command in one of the form fields cmd,
 * cmdASIB or cmdSETTIB and opens and closes con around it. The trip record is written through the
 * stored procedure first, then the account entry, then the settlement rows. Only the settlement
 * rows of an edit share a transaction. The reference number in txtREFERENCENO, with session, the
 * cmbFIRM text and organization, is the key that lets an edit find the rows a new save created.
 * The procedure's @result text is read last, shown in a message box, and followed by the reset
 * method that matches the chosen mode.
 */
using ClosedXML.Excel;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Speech.Synthesis;
using System.Windows.Forms;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class INWARDBILTYFORMONE : Form
    {
        /// <summary>
        /// Validates the inward consignment note, then saves it: a new note when rbtnNEW is
        /// checked, or an edit when rbtnMODIFY is checked and the user's rights allow it. A save
        /// writes the trip record through SP_INWARDBILTY_MASTER, one ASINWARDBILTY account entry in
        /// TELRONO_TRIPHISTORY, and one TELRONO_SETTBILLMASTER row per settlement grid row. All of
        /// these are keyed by the reference number together with session, sub-firm and firm.
        /// </summary>
        private void btnSAVE_Click(object sender, EventArgs e)
        {
            // cmdSTR holds the SQL text for whichever step is running and is assigned again before
            // every use, so no text carries over from one step to the next.
            string cmdSTR;
            // Any exception from the checks or the writes is caught below and shown in a message
            // box, so none leaves the handler; the finally block closes con on every path.
            try
            {
                #region ----------VALIDATION-------
                // The checks form one if/else-if chain, so only the first failing check reports
                // anything. It shows a balloon or message and moves focus, and the method then
                // falls through to finally without writing. Each text is trimmed first, so a box
                // holding only spaces counts as empty. Each existence lookup runs only after the
                // emptiness test for the same box has passed.
                if (string.IsNullOrEmpty(txtVEHICLENO.Text.Trim()))
                {
                    // ToolTipTitle is a property of the one shared tooltip, so it is set before
                    // Show; otherwise the heading left by an earlier check would appear over this
                    // balloon.
                    toolTipTitle.ToolTipTitle = "Empty";
                    toolTipTitle.Show("Vehicle No. Shouldn't Empty", txtVEHICLENO);
                    // Focus returns to the failing box so the user can correct it at once; no
                    // other field on the form is cleared.
                    txtVEHICLENO.Focus();
                }
                else if (VEHICLEEXIST().Equals("Does Not Exist"))
                {
                    // VEHICLEEXIST is compared with the exact text "Does Not Exist", and any other
                    // returned text lets the chain continue, so the lookup's text and this literal
                    // must stay identical for the check to fire.
                    toolTipTitle.ToolTipTitle = "WRONG INPUT";
                    toolTipTitle.Show("VEHICLE NO. DOESN'T EXIST", txtVEHICLENO);
                    // The vehicle suggestion grid is unbound and hidden, so the list for the
                    // rejected text is not left showing while the user retypes.
                    dgvVehOwnerList.DataSource = null;
                    dgvVehOwnerList.Visible = false;
                    txtVEHICLENO.Focus();
                    // Select(0, n) highlights the first n characters, with n taken from the
                    // trimmed text. For an entry "AB12" n is 4, so the whole entry is selected and
                    // the next keystroke replaces it.
                    txtVEHICLENO.Select(0, txtVEHICLENO.Text.Trim().ToString().Length);
                }
                else if (string.IsNullOrEmpty(txtVEHPROID.Text.Trim()))
                {
                    // The owner id must be present before VEHPROEXIST is asked, so that lookup is
                    // never run on an empty id.
                    toolTipTitle.ToolTipTitle = "Empty";
                    toolTipTitle.Show("Vehicle Owner Shouldn't Empty", txtVEHPROID);
                    txtVEHPROID.Focus();
                }
                else if (VEHPROEXIST().Equals("Does Not Exist"))
                {
                    toolTipTitle.ToolTipTitle = "WRONG INPUT";
                    toolTipTitle.Show("VEHICLE OWNER DOESN'T EXIST", txtVEHPROID);
                    // Clears and hides the owner suggestion grid, the same way the vehicle check
                    // treats its own grid.
                    dgvVehicleProList.DataSource = null;
                    dgvVehicleProList.Visible = false;
                    txtVEHPROID.Focus();
                    txtVEHPROID.Select(0, txtVEHPROID.Text.Trim().ToString().Length);
                }
                else if (string.IsNullOrEmpty(txtBILTYNO.Text.Trim()))
                {
                    // The invoice number has no existence lookup. It is only tested for emptiness
                    // here, and for duplicates further down in new mode.
                    toolTipTitle.ToolTipTitle = "Empty";
                    toolTipTitle.Show("Invoice No. Shouldn't Empty", txtBILTYNO);
                    txtBILTYNO.Focus();
                }
                else if (string.IsNullOrEmpty(txtBILLTOID.Text.Trim()))
                {
                    // The bill-to id is required because it is written later as the party on the
                    // account entry and as SETTBILLPVID on every settlement row.
                    toolTipTitle.ToolTipTitle = "Empty";
                    toolTipTitle.Show("Bill To Shouldn't Empty", txtBILLTOID);
                    txtBILLTOID.Focus();
                }
                else if (BILLTOEXIST().Equals("Does Not Exist"))
                {
                    // BILLTOEXIST uses the same "Does Not Exist" text contract as the vehicle and
                    // owner lookups; on failure the bill-to suggestion grid is cleared and hidden.
                    toolTipTitle.ToolTipTitle = "WRONG INPUT";
                    toolTipTitle.Show("BILL TO DOESN'T EXIST", txtBILLTOID);
                    dgvBillToList.DataSource = null;
                    dgvBillToList.Visible = false;
                    txtBILLTOID.Focus();
                    txtBILLTOID.Select(0, txtBILLTOID.Text.Trim().ToString().Length);
                }
                else if (!string.IsNullOrEmpty(txtFROMLOCATION.Text.Trim()) && FROMLOCATIONEXIST().Equals("Does Not Exist"))
                {
                    // Unlike the parties, the from location is optional. FROMLOCATIONEXIST is
                    // called only when the box holds text, and an empty box is saved as an empty
                    // @TH_FLocation.
                    toolTipTitle.ToolTipTitle = "WRONG INPUT";
                    toolTipTitle.Show("FROM LOCATION DOESN'T EXIST", txtFROMLOCATION);
                    dgvFromLocation.DataSource = null;
                    dgvFromLocation.Visible = false;
                    txtFROMLOCATION.Focus();
                    txtFROMLOCATION.Select(0, txtFROMLOCATION.Text.Trim().ToString().Length);
                }
                else if (rbtnNEW.Checked && INWARDBILTYEXIST().Equals("INVOICE NO. ALREADY EXIST"))
                {
                    // INWARDBILTYEXIST is consulted only when rbtnNEW is checked. In modify mode
                    // no duplicate test runs, so an edit can keep or change the invoice number
                    // without passing this check.
                    toolTipTitle.ToolTipTitle = "DUPLICATE ENTRY";
                    toolTipTitle.Show("INVOICE NO. ALREADY EXIST", txtBILTYNO);
                    txtBILTYNO.Focus();
                    txtBILTYNO.Select(0, txtBILTYNO.Text.Trim().ToString().Length);
                }
                else if (settamount < (txtAdvanceAmt.Text.Trim().Length > 0 ? Convert.ToDouble(txtAdvanceAmt.Text.Trim()) : 0))
                {
                    MessageBox.Show("YOU HAVE TO SETTLE ADVACNE AMOUNT");
                    cmbSETTMODE.Focus();
                }
                else if (settamount > (txtAdvanceAmt.Text.Trim().Length > 0 ? Convert.ToDouble(txtAdvanceAmt.Text.Trim()) : 0))
                {
                    // Together with the previous test, only a settamount equal to the advance lets
                    // the save go on. With no advance entered, settamount must be 0.
                    MessageBox.Show("YOU CAN'T SETTLE MORE THAN ADVACNE AMOUNT");
                    cmbSETTMODE.Focus();
                }
                #endregion
                else
                {
                    // New mode writes the trip record, then the account entry, then the settlement
                    // rows. Each command opens and closes con on its own and no transaction spans
                    // them, so if a later step throws, the rows written by earlier steps remain in
                    // the database.
                    if (rbtnNEW.Checked == true)
                    {
                        // GETCURRREFRENCEBIND runs before any parameter is built, so whatever it
                        // leaves in the fields read below is what gets saved; txtREFERENCENO in
                        // particular is read by all three writes.
                        GETCURRREFRENCEBIND();
                        // The procedure command is kept in the field cmd rather than a local, and
                        // its @result output is read only after the account entry and settlement
                        // rows have been written.
                        cmd = new SqlCommand("SP_INWARDBILTY_MASTER", con);
                        cmd.CommandType = CommandType.StoredProcedure;
                        // @Action "1" is also the value passed by the first two modify branches;
                        // only the weight-edit branch passes "5". The procedure decides what each
                        // value does.
                        cmd.Parameters.AddWithValue("@Action", "1");
                        cmd.Parameters.AddWithValue("@TH_Prefix", seriesprefix);
                        // The reference number is the shared key. It is also written as TH_No and
                        // TH_ARReceiptNo on the account entry and as SETTBILLNO on each settlement
                        // row.
                        cmd.Parameters.AddWithValue("@TH_No", txtREFERENCENO.Text.Trim());
                        // Only the date part of the picker value is sent, so the time of day never
                        // reaches the record; the same date fills both @TH_Date and @TH_ENTRYDATE.
                        cmd.Parameters.AddWithValue("@TH_Date", dateBilty.Value.Date);
                        cmd.Parameters.AddWithValue("@TH_InwardInvoiceNo", txtBILTYNO.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_ENTRYDATE", dateBilty.Value.Date);
                        cmd.Parameters.AddWithValue("@TH_VehicleNo", txtVEHICLENO.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_VehicleType", cmbVEHICLETYPE.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_FPartyId", txtFROMPARTYID.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_FPartyName", txtFROMPARTYNAME.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_VehicleProviderId", txtVEHPROID.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_VehicleProviderName", txtVEHPRONAME.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_BillToId", txtBILLTOID.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_BillToName", txtBILLTONAME.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_FLocation", txtFROMLOCATION.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_SlipNo", txtROYALTYNO.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_TMaterial", txtMATERIAL.Text.Trim());
                        // Every numeric box follows one rule: empty after trimming gives 0,
                        // otherwise Convert.ToDecimal parses it with the current culture and
                        // throws on text such as "12a". The conditional converts the int literal 0
                        // to decimal, so the parameter is decimal in both cases.
                        cmd.Parameters.AddWithValue("@TH_LRWeight", !string.IsNullOrEmpty(txtLRWEIGHT.Text.Trim()) ? Convert.ToDecimal(txtLRWEIGHT.Text.Trim()) : 0);
                        cmd.Parameters.AddWithValue("@TH_RecvdWeight", !string.IsNullOrEmpty(txtRECVDWEIGHT.Text.Trim()) ? Convert.ToDecimal(txtRECVDWEIGHT.Text.Trim()) : 0);
                        // The freight weight is taken from txtDifference, not from either weight
                        // box; this save passes whatever txtDifference holds and does not
                        // recompute it from the two weights above.
                        cmd.Parameters.AddWithValue("@TH_FreightWeight", !string.IsNullOrEmpty(txtDifference.Text.Trim()) ? Convert.ToDecimal(txtDifference.Text.Trim()) : 0);
                        cmd.Parameters.AddWithValue("@TH_FreightRate", !string.IsNullOrEmpty(txtFreightRate.Text.Trim()) ? Convert.ToDecimal(txtFreightRate.Text.Trim()) : 0);
                        cmd.Parameters.AddWithValue("@TH_AMOUNT", !string.IsNullOrEmpty(txtTotalAmount.Text.Trim()) ? Convert.ToDecimal(txtTotalAmount.Text.Trim()) : 0);
                        // @TH_BALAMOUNT receives the advance from txtAdvanceAmt, the same value
                        // the settlement total was checked against.
                        cmd.Parameters.AddWithValue("@TH_BALAMOUNT", !string.IsNullOrEmpty(txtAdvanceAmt.Text.Trim()) ? Convert.ToDecimal(txtAdvanceAmt.Text.Trim()) : 0);
                        cmd.Parameters.AddWithValue("@TH_FUELQUANTITY", !string.IsNullOrEmpty(txtDieselQty.Text.Trim()) ? Convert.ToDecimal(txtDieselQty.Text.Trim()) : 0);
                        // @TH_TripType carries the billed-type combo text as displayed, while
                        // @TH_Type below is the fixed text "Inward Bilty".
                        cmd.Parameters.AddWithValue("@TH_TripType", cmbBilledType.Text.Trim());
                        // @TH_TDAYTRIP is fixed at 1 for every save made by this handler.
                        cmd.Parameters.AddWithValue("@TH_TDAYTRIP", 1);
                        cmd.Parameters.AddWithValue("@TH_Remark", txtREMARK.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_Type", "Inward Bilty");
                        // In new mode the user goes in as @TH_Uid; the modify branches send the
                        // same userid as @TH_MUid instead.
                        cmd.Parameters.AddWithValue("@TH_Uid", userid);
                        cmd.Parameters.AddWithValue("@TH_THStatus", "C");
                        cmd.Parameters.AddWithValue("@Session", session);
                        // The sub-firm comes from the cmbFIRM text on every write. In modify mode
                        // the account-entry lookup and the settlement delete also match on it, so
                        // a different sub-firm selected at save time finds none of the existing
                        // rows.
                        cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                        cmd.Parameters.AddWithValue("@Firm", organization);
                        // @result is declared as an output VarChar of size 50; the procedure fills
                        // it, and its text becomes the message shown at the end.
                        cmd.Parameters.Add("@result", SqlDbType.VarChar, 50);
                        cmd.Parameters["@result"].Direction = ParameterDirection.Output;
                        // con is opened just before execution and closed right after, and each
                        // later step does the same; the finally block closes it again if an
                        // exception leaves it open.
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();

                        #region ---AR Souce enrty-----
                        // The account entry repeats the note's header in TELRONO_TRIPHISTORY with
                        // TH_Type ASINWARDBILTY. The modify branches find it again by
                        // TH_ARReceiptNo, TH_Type, session, sub-firm and firm.
                        cmdSTR = "insert into TELRONO_TRIPHISTORY(TH_Prefix,TH_No,TH_ARRECEIPTNO,TH_InwardInvoiceNo,TH_Date,TH_ENTRYDATE,TH_BillToId,TH_BillToName,TH_PType,TH_GROSSAMOUNT,TH_AMOUNT,TH_DR,TH_CR,TH_TripType,TH_Type,TH_Remark,TH_THStatus,TH_AddDate,TH_UId,Session,SubFirm,Firm)" +
                            "values(@TH_Prefix,@TH_No,@TH_ARRECEIPTNO,@TH_InwardInvoiceNo,@TH_Date,@TH_ENTRYDATE,@TH_BillToId,@TH_BillToName,@TH_PType,@TH_GROSSAMOUNT,@TH_AMOUNT,@TH_DR,@TH_CR,@TH_TripType,@TH_Type,@TH_Remark,@TH_THStatus,@TH_AddDate,@TH_UId,@Session,@SubFirm,@Firm)";
                        cmdASIB = new SqlCommand(cmdSTR, con);
                        cmdASIB.Parameters.AddWithValue("@TH_Prefix", seriesprefix);
                        cmdASIB.Parameters.AddWithValue("@TH_No", txtREFERENCENO.Text.Trim());
                        // TH_ARReceiptNo is given the reference number, the value the modify
                        // branches search on when they choose between update and insert.
                        cmdASIB.Parameters.AddWithValue("@TH_ARReceiptNo", txtREFERENCENO.Text.Trim());
                        cmdASIB.Parameters.AddWithValue("@TH_InwardInvoiceNo", txtBILTYNO.Text.Trim());
                        cmdASIB.Parameters.AddWithValue("@TH_Date", dateBilty.Value.Date);
                        cmdASIB.Parameters.AddWithValue("@TH_ENTRYDATE", dateBilty.Value.Date);
                        cmdASIB.Parameters.AddWithValue("@TH_BillToId", txtBILLTOID.Text.Trim());
                        cmdASIB.Parameters.AddWithValue("@TH_BillToName", txtBILLTONAME.Text.Trim());
                        // @TH_PType is written as an empty string rather than left out of the
                        // insert.
                        cmdASIB.Parameters.AddWithValue("@TH_PType", "");
                        // Gross amount, amount and credit all take the total, while the debit
                        // takes the advance. With a total of 10000 and an advance of 4000, the
                        // entry holds TH_GROSSAMOUNT 10000, TH_AMOUNT 10000, TH_CR 10000 and TH_DR
                        // 4000; empty boxes give 0.
                        cmdASIB.Parameters.AddWithValue("@TH_GROSSAMOUNT", !string.IsNullOrEmpty(txtTotalAmount.Text.Trim()) ? Convert.ToDecimal(txtTotalAmount.Text.Trim()) : 0);
                        cmdASIB.Parameters.AddWithValue("@TH_AMOUNT", !string.IsNullOrEmpty(txtTotalAmount.Text.Trim()) ? Convert.ToDecimal(txtTotalAmount.Text.Trim()) : 0);
                        cmdASIB.Parameters.AddWithValue("@TH_DR", !string.IsNullOrEmpty(txtAdvanceAmt.Text.Trim()) ? Convert.ToDecimal(txtAdvanceAmt.Text.Trim()) : 0);
                        cmdASIB.Parameters.AddWithValue("@TH_CR", !string.IsNullOrEmpty(txtTotalAmount.Text.Trim()) ? Convert.ToDecimal(txtTotalAmount.Text.Trim()) : 0);
                        // On this row TH_TripType holds the fixed text "Inward Bilty", whereas the
                        // procedure call above sends the billed-type combo as trip type.
                        cmdASIB.Parameters.AddWithValue("@TH_TripType", "Inward Bilty");
                        // ASINWARDBILTY is the type value the modify-branch lookups filter on.
                        // Changing it here without changing them would make each edit insert a
                        // further entry instead of updating this one.
                        cmdASIB.Parameters.AddWithValue("@TH_Type", "ASINWARDBILTY");
                        cmdASIB.Parameters.AddWithValue("@TH_Remark", txtREMARK.Text.Trim());
                        cmdASIB.Parameters.AddWithValue("@TH_THStatus", "C");
                        // Taking the date part removes the time of day, whatever the current
                        // culture.
                        cmdASIB.Parameters.AddWithValue("@TH_AddDate", DateTime.Now.Date);
                        // The account entry records buid as its user, while the procedure call
                        // records userid.
                        cmdASIB.Parameters.AddWithValue("@TH_Uid", buid);
                        cmdASIB.Parameters.AddWithValue("@Session", session);
                        cmdASIB.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                        cmdASIB.Parameters.AddWithValue("@Firm", organization);
                        con.Open();
                        cmdASIB.ExecuteNonQuery();
                        con.Close();
                        #endregion

                        #region ---SETTLEMENT SOURCE ENTRY-----
                        // One settlement row is inserted per grid row, in grid order, and an empty
                        // grid inserts none. In new mode nothing is deleted first, unlike the
                        // modify branches.
                        for (int ik = 0; ik < dgvSETTMODE.Rows.Count; ik++)
                        {
                            cmdSTR = "insert into TELRONO_SETTBILLMASTER(SETTDBTYPE,SETTDBHEAD,SETTFORM,SETTBILLPREFIX,SETTBILLNO,SETTBILLPVID,SETTBILLPVTYPE,SETTBILLDATE,SETTBILLMODE,SETTBILLAMOUNT,SETTCHEQUE,SETTCHEQUEDATE,SETTBANKID,SETTBANKNAME,SETTREMARK,SETTBILLSTATUS,SESSION,SUBFIRM,FIRM)" +
                                     "values(@SETTDBTYPE,@SETTDBHEAD,@SETTFORM,@SETTBILLPREFIX,@SETTBILLNO,@SETTBILLPVID,@SETTBILLPVTYPE,@SETTBILLDATE,@SETTBILLMODE,@SETTBILLAMOUNT,@SETTCHEQUE,@SETTCHEQUEDATE,@SETTBANKID,@SETTBANKNAME,@SETTREMARK,@SETTBILLSTATUS,@SESSION,@SUBFIRM,@FIRM)";
                            // A new SqlCommand is built for each row because AddWithValue appends
                            // to the parameter collection. Adding the same names again to one
                            // command would make SQL Server reject the duplicate declarations.
                            cmdSETTIB = new SqlCommand(cmdSTR, con);
                            // PAYMENT, INWARD BILTY, the prefix and the reference number are the
                            // same on every row; SETTFORM and SETTBILLNO are the pair the modify
                            // branches delete by.
                            cmdSETTIB.Parameters.AddWithValue("@SETTDBTYPE", "PAYMENT");
                            cmdSETTIB.Parameters.AddWithValue("@SETTDBHEAD", "INWARD BILTY");
                            cmdSETTIB.Parameters.AddWithValue("@SETTFORM", "INWARD BILTY");
                            cmdSETTIB.Parameters.AddWithValue("@SETTBILLPREFIX", seriesprefix);
                            cmdSETTIB.Parameters.AddWithValue("@SETTBILLNO", txtREFERENCENO.Text.Trim());
                            cmdSETTIB.Parameters.AddWithValue("@SETTBILLPVID", txtBILLTOID.Text.Trim());
                            // The bill-to id is stored as the settled party, with the fixed party
                            // type Supplier.
                            cmdSETTIB.Parameters.AddWithValue("@SETTBILLPVTYPE", "Supplier");
                            cmdSETTIB.Parameters.AddWithValue("@SETTBILLDATE", dateBilty.Value.Date);
                            // Cells 1 to 7 are read by index as mode, amount, cheque, cheque date,
                            // bank id, bank name and remark; cell 0 is never read. Reordering the
                            // grid's columns changes which value lands in which field.
                            // FormattedValue is the displayed text, so a blank cell gives an empty
                            // string.
                            cmdSETTIB.Parameters.AddWithValue("@SETTBILLMODE", dgvSETTMODE.Rows[ik].Cells[1].FormattedValue.ToString());
                            // The amount is passed as the grid's displayed text, not as a number,
                            // so any display formatting in that cell is part of what is sent.
                            cmdSETTIB.Parameters.AddWithValue("@SETTBILLAMOUNT", dgvSETTMODE.Rows[ik].Cells[2].FormattedValue.ToString());
                            cmdSETTIB.Parameters.AddWithValue("@SETTCHEQUE", dgvSETTMODE.Rows[ik].Cells[3].FormattedValue.ToString());
                            // The cheque date is parsed from the displayed text with
                            // Convert.ToDateTime under the current culture. A blank or unparseable
                            // cell throws FormatException, caught below, after the procedure call,
                            // the account entry and any earlier settlement rows have already been
                            // written.
                            cmdSETTIB.Parameters.AddWithValue("@SETTCHEQUEDATE", Convert.ToDateTime(dgvSETTMODE.Rows[ik].Cells[4].FormattedValue.ToString()));
                            cmdSETTIB.Parameters.AddWithValue("@SETTBANKID", dgvSETTMODE.Rows[ik].Cells[5].FormattedValue.ToString());
                            cmdSETTIB.Parameters.AddWithValue("@SETTBANKNAME", dgvSETTMODE.Rows[ik].Cells[6].FormattedValue.ToString());
                            cmdSETTIB.Parameters.AddWithValue("@SETTREMARK", dgvSETTMODE.Rows[ik].Cells[7].FormattedValue.ToString());
                            // Every settlement row is stored with status COMPLETED, whatever its
                            // mode or cheque details.
                            cmdSETTIB.Parameters.AddWithValue("@SETTBILLSTATUS", "COMPLETED");
                            cmdSETTIB.Parameters.AddWithValue("@SESSION", session);
                            cmdSETTIB.Parameters.AddWithValue("@SUBFIRM", cmbFIRM.Text.Trim());
                            cmdSETTIB.Parameters.AddWithValue("@FIRM", organization);
                            con.Open();
                            cmdSETTIB.ExecuteNonQuery();
                            // The connection is closed after each row and reopened for the next
                            // one, so each insert stands on its own.
                            con.Close();
                        }
                        #endregion

                        // The output is read after all writes, so the message gives the
                        // procedure's answer even though the procedure ran first. If the procedure
                        // leaves @result unset, Value is DBNull, and its ToString gives an empty
                        // message.
                        tooltipresult = cmd.Parameters["@result"].Value.ToString();
                    }
                    // This is a separate if, not an else-if, so the modify path is tested after
                    // the new path. If neither radio button is checked, no branch writes, and the
                    // message box still shows tooltipresult as an earlier save left it.
                    if (rbtnMODIFY.Checked == true)
                    {
                        // Users whose gettype is Admin or T take this branch. Other users reach
                        // the branches below according to modifybilty and modifybiltyweight, and
                        // with neither right they get the OOPS message and nothing is written.
                        // Equals compares exactly, so "admin" does not match.
                        if (gettype.Equals("Admin") || gettype.Equals("T"))
                        {
                            // GETCURRREFRENCEBIND is not called here: the edit keeps the reference
                            // number already in txtREFERENCENO, which identifies the record and
                            // its account and settlement rows.
                            cmd = new SqlCommand("SP_INWARDBILTY_MASTER", con);
                            cmd.CommandType = CommandType.StoredProcedure;
                            cmd.Parameters.AddWithValue("@Action", "1");
                            cmd.Parameters.AddWithValue("@TH_Prefix", seriesprefix);
                            cmd.Parameters.AddWithValue("@TH_No", txtREFERENCENO.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_Date", dateBilty.Value.Date);
                            cmd.Parameters.AddWithValue("@TH_ENTRYDATE", dateBilty.Value.Date);
                            cmd.Parameters.AddWithValue("@TH_InwardInvoiceNo", txtBILTYNO.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_VehicleNo", txtVEHICLENO.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_VehicleType", cmbVEHICLETYPE.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_FPartyId", txtFROMPARTYID.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_FPartyName", txtFROMPARTYNAME.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_VehicleProviderId", txtVEHPROID.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_VehicleProviderName", txtVEHPRONAME.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_BillToId", txtBILLTOID.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_BillToName", txtBILLTONAME.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_FLocation", txtFROMLOCATION.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_SlipNo", txtROYALTYNO.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_TMaterial", txtMATERIAL.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_LRWeight", !string.IsNullOrEmpty(txtLRWEIGHT.Text.Trim()) ? Convert.ToDecimal(txtLRWEIGHT.Text.Trim()) : 0);
                            cmd.Parameters.AddWithValue("@TH_RecvdWeight", !string.IsNullOrEmpty(txtRECVDWEIGHT.Text.Trim()) ? Convert.ToDecimal(txtRECVDWEIGHT.Text.Trim()) : 0);
                            cmd.Parameters.AddWithValue("@TH_FreightWeight", !string.IsNullOrEmpty(txtDifference.Text.Trim()) ? Convert.ToDecimal(txtDifference.Text.Trim()) : 0);
                            cmd.Parameters.AddWithValue("@TH_FreightRate", !string.IsNullOrEmpty(txtFreightRate.Text.Trim()) ? Convert.ToDecimal(txtFreightRate.Text.Trim()) : 0);
                            cmd.Parameters.AddWithValue("@TH_AMOUNT", !string.IsNullOrEmpty(txtTotalAmount.Text.Trim()) ? Convert.ToDecimal(txtTotalAmount.Text.Trim()) : 0);
                            cmd.Parameters.AddWithValue("@TH_BALAMOUNT", !string.IsNullOrEmpty(txtAdvanceAmt.Text.Trim()) ? Convert.ToDecimal(txtAdvanceAmt.Text.Trim()) : 0);
                            cmd.Parameters.AddWithValue("@TH_FUELQUANTITY", !string.IsNullOrEmpty(txtDieselQty.Text.Trim()) ? Convert.ToDecimal(txtDieselQty.Text.Trim()) : 0);
                            cmd.Parameters.AddWithValue("@TH_TripType", cmbBilledType.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_TDAYTRIP", 1);
                            cmd.Parameters.AddWithValue("@TH_Remark", txtREMARK.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_Type", "Inward Bilty");
                            cmd.Parameters.AddWithValue("@TH_THStatus", "C");
                            // Edits send userid as @TH_MUid in place of @TH_Uid, so no creator
                            // user is passed by the modify call.
                            cmd.Parameters.AddWithValue("@TH_MUid", userid);
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                            cmd.Parameters.AddWithValue("@Firm", organization);
                            cmd.Parameters.Add("@result", SqlDbType.VarChar, 50);
                            cmd.Parameters["@result"].Direction = ParameterDirection.Output;
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();

                            #region ---AR Souce entry
                            // The connection is opened before the lookup so the reader can run on
                            // it. Only HasRows is used, and con is closed before the update or
                            // insert opens it again.
                            con.Open();
                            // The lookup uses the same five keys as the update's WHERE clause, so
                            // a row found here is a row the update will change.
                            cmdSTR = "select TH_ARReceiptNo from TELRONO_TRIPHISTORY where TH_ARReceiptNo=@TH_ARReceiptNo and TH_Type=@TH_Type and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";
                            cmdASIB = new SqlCommand(cmdSTR, con);
                            cmdASIB.Parameters.AddWithValue("@TH_ARReceiptNo", txtREFERENCENO.Text.Trim());
                            cmdASIB.Parameters.AddWithValue("@TH_Type", "ASINWARDBILTY");
                            cmdASIB.Parameters.AddWithValue("@Session", session);
                            cmdASIB.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                            cmdASIB.Parameters.AddWithValue("@Firm", organization);
                            SqlDataReader asr = cmdASIB.ExecuteReader();
                            // asx is true when at least one ASINWARDBILTY row exists for this
                            // reference number in this session, sub-firm and firm.
                            bool asx = asr != null && asr.HasRows ? true : false;
                            con.Close();
                            // When entries are found they are updated; when none are found, one is
                            // inserted. After the edit at least one entry exists for the note, and
                            // each matching entry carries the current amounts.
                            if (asx)
                            {
                                // The SET list leaves out TH_Prefix, TH_AddDate and TH_UId, so the
                                // prefix and the creation date and user stay as first written,
                                // while TH_ModifyDate and TH_MUid record this edit. TH_Type is set
                                // to the value it is matched on, so it stays the same.
                                cmdSTR = "update TELRONO_TRIPHISTORY set TH_No=@TH_No,TH_InwardInvoiceNo=@TH_InwardInvoiceNo,TH_Date=@TH_Date,TH_ENTRYDATE=@TH_ENTRYDATE,TH_BillToId=@TH_BillToId,TH_BillToName=@TH_BillToName,TH_PType=@TH_PType,TH_GROSSAMOUNT=@TH_GROSSAMOUNT,TH_AMOUNT=@TH_AMOUNT,TH_DR=@TH_DR,TH_CR=@TH_CR,TH_TripType=@TH_TripType,TH_Type=@TH_Type,TH_Remark=@TH_Remark,TH_THStatus=@TH_THStatus,TH_ModifyDate=@TH_ModifyDate,TH_MUid=@TH_MUid where TH_ARReceiptNo=@TH_ARReceiptNo and TH_Type=@TH_Type and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";
                                cmdASIB = new SqlCommand(cmdSTR, con);
                                cmdASIB.Parameters.AddWithValue("@TH_No", txtREFERENCENO.Text.Trim());
                                cmdASIB.Parameters.AddWithValue("@TH_InwardInvoiceNo", txtBILTYNO.Text.Trim());
                                cmdASIB.Parameters.AddWithValue("@TH_Date", dateBilty.Value.Date);
                                cmdASIB.Parameters.AddWithValue("@TH_ENTRYDATE", dateBilty.Value.Date);
                                cmdASIB.Parameters.AddWithValue("@TH_BillToId", txtBILLTOID.Text.Trim());
                                cmdASIB.Parameters.AddWithValue("@TH_BillToName", txtBILLTONAME.Text.Trim());
                                cmdASIB.Parameters.AddWithValue("@TH_PType", "");
                                cmdASIB.Parameters.AddWithValue("@TH_GROSSAMOUNT", !string.IsNullOrEmpty(txtTotalAmount.Text.Trim()) ? Convert.ToDecimal(txtTotalAmount.Text.Trim()) : 0);
                                cmdASIB.Parameters.AddWithValue("@TH_AMOUNT", !string.IsNullOrEmpty(txtTotalAmount.Text.Trim()) ? Convert.ToDecimal(txtTotalAmount.Text.Trim()) : 0);
                                cmdASIB.Parameters.AddWithValue("@TH_DR", !string.IsNullOrEmpty(txtAdvanceAmt.Text.Trim()) ? Convert.ToDecimal(txtAdvanceAmt.Text.Trim()) : 0);
                                cmdASIB.Parameters.AddWithValue("@TH_CR", !string.IsNullOrEmpty(txtTotalAmount.Text.Trim()) ? Convert.ToDecimal(txtTotalAmount.Text.Trim()) : 0);
                                cmdASIB.Parameters.AddWithValue("@TH_TripType", "Inward Bilty");
                                cmdASIB.Parameters.AddWithValue("@TH_Remark", txtREMARK.Text.Trim());
                                cmdASIB.Parameters.AddWithValue("@TH_THStatus", "C");
                                // TH_ModifyDate receives today's date without the time, the same
                                // way TH_AddDate is filled on insert.
                                cmdASIB.Parameters.AddWithValue("@TH_ModifyDate", DateTime.Now.Date);
                                cmdASIB.Parameters.AddWithValue("@TH_MUid", buid);
                                // The WHERE parameters come after the SET ones; SqlClient binds
                                // parameters by name, so their order in the collection does not
                                // matter.
                                cmdASIB.Parameters.AddWithValue("@TH_ARReceiptNo", txtREFERENCENO.Text.Trim());
                                cmdASIB.Parameters.AddWithValue("@TH_Type", "ASINWARDBILTY");
                                cmdASIB.Parameters.AddWithValue("@Session", session);
                                cmdASIB.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                                cmdASIB.Parameters.AddWithValue("@Firm", organization);
                                con.Open();
                                cmdASIB.ExecuteNonQuery();
                                con.Close();
                            }
                            else
                            {
                                // This is the same insert as in new mode, used when no entry was
                                // found. It gives the entry the current prefix, today's date as
                                // its add date and buid as its user.
                                cmdSTR = "insert into TELRONO_TRIPHISTORY(TH_Prefix,TH_No,TH_ARRECEIPTNO,TH_InwardInvoiceNo,TH_Date,TH_ENTRYDATE,TH_BillToId,TH_BillToName,TH_PType,TH_GROSSAMOUNT,TH_AMOUNT,TH_DR,TH_CR,TH_TripType,TH_Type,TH_Remark,TH_THStatus,TH_AddDate,TH_UId,Session,SubFirm,Firm)" +
                                    "values(@TH_Prefix,@TH_No,@TH_ARRECEIPTNO,@TH_InwardInvoiceNo,@TH_Date,@TH_ENTRYDATE,@TH_BillToId,@TH_BillToName,@TH_PType,@TH_GROSSAMOUNT,@TH_AMOUNT,@TH_DR,@TH_CR,@TH_TripType,@TH_Type,@TH_Remark,@TH_THStatus,@TH_AddDate,@TH_UId,@Session,@SubFirm,@Firm)";
                                cmdASIB = new SqlCommand(cmdSTR, con);
                                cmdASIB.Parameters.AddWithValue("@TH_Prefix", seriesprefix);
                                cmdASIB.Parameters.AddWithValue("@TH_No", txtREFERENCENO.Text.Trim());
                                cmdASIB.Parameters.AddWithValue("@TH_ARReceiptNo", txtREFERENCENO.Text.Trim());
                                cmdASIB.Parameters.AddWithValue("@TH_InwardInvoiceNo", txtBILTYNO.Text.Trim());
                                cmdASIB.Parameters.AddWithValue("@TH_Date", dateBilty.Value.Date);
                                cmdASIB.Parameters.AddWithValue("@TH_ENTRYDATE", dateBilty.Value.Date);
                                cmdASIB.Parameters.AddWithValue("@TH_BillToId", txtBILLTOID.Text.Trim());
                                cmdASIB.Parameters.AddWithValue("@TH_BillToName", txtBILLTONAME.Text.Trim());
                                cmdASIB.Parameters.AddWithValue("@TH_PType", "");
                                cmdASIB.Parameters.AddWithValue("@TH_GROSSAMOUNT", !string.IsNullOrEmpty(txtTotalAmount.Text.Trim()) ? Convert.ToDecimal(txtTotalAmount.Text.Trim()) : 0);
                                cmdASIB.Parameters.AddWithValue("@TH_AMOUNT", !string.IsNullOrEmpty(txtTotalAmount.Text.Trim()) ? Convert.ToDecimal(txtTotalAmount.Text.Trim()) : 0);
                                cmdASIB.Parameters.AddWithValue("@TH_DR", !string.IsNullOrEmpty(txtAdvanceAmt.Text.Trim()) ? Convert.ToDecimal(txtAdvanceAmt.Text.Trim()) : 0);
                                cmdASIB.Parameters.AddWithValue("@TH_CR", !string.IsNullOrEmpty(txtTotalAmount.Text.Trim()) ? Convert.ToDecimal(txtTotalAmount.Text.Trim()) : 0);
                                cmdASIB.Parameters.AddWithValue("@TH_TripType", "Inward Bilty");
                                cmdASIB.Parameters.AddWithValue("@TH_Type", "ASINWARDBILTY");
                                cmdASIB.Parameters.AddWithValue("@TH_Remark", txtREMARK.Text.Trim());
                                cmdASIB.Parameters.AddWithValue("@TH_THStatus", "C");
                                cmdASIB.Parameters.AddWithValue("@TH_AddDate", DateTime.Now.Date);
                                cmdASIB.Parameters.AddWithValue("@TH_Uid", buid);
                                cmdASIB.Parameters.AddWithValue("@Session", session);
                                cmdASIB.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                                cmdASIB.Parameters.AddWithValue("@Firm", organization);
                                con.Open();
                                cmdASIB.ExecuteNonQuery();
                                con.Close();
                            }
                            #endregion

                            #region ---SETTLEMENT SOURCE ENTRY-----
                            // Old settlement rows are matched by reference number, form name,
                            // session, sub-firm and firm; the prefix is not part of the match. The
                            // grid's rows then replace them, so a note that had two settlement
                            // rows and now shows three ends with three.
                            cmdSTR = "delete from TELRONO_SETTBILLMASTER where SETTBILLNO=@SETTBILLNO and SETTFORM=@SETTFORM and SESSION=@SESSION and SUBFIRM=@SUBFIRM and FIRM=@FIRM";
                            cmdSETTIB = new SqlCommand(cmdSTR, con);
                            cmdSETTIB.Parameters.AddWithValue("@SETTBILLNO", txtREFERENCENO.Text.Trim());
                            cmdSETTIB.Parameters.AddWithValue("@SETTFORM", "INWARD BILTY");
                            cmdSETTIB.Parameters.AddWithValue("@SESSION", session);
                            cmdSETTIB.Parameters.AddWithValue("@SUBFIRM", cmbFIRM.Text.Trim());
                            cmdSETTIB.Parameters.AddWithValue("@FIRM", organization);
                            con.Open();
                            // The delete and all inserts share settTran. If any insert throws,
                            // Commit is never reached, and closing con in finally rolls the
                            // pending transaction back: the old settlement rows come back and none
                            // of the new ones stay. The procedure call and account entry above ran
                            // outside the transaction and remain.
                            SqlTransaction settTran = con.BeginTransaction();
                            cmdSETTIB.Transaction = settTran;
                            cmdSETTIB.ExecuteNonQuery();

                            // Runs after the delete above, in the same transaction. Moving the inserts
                            // before the delete would remove the rows just written.
                            for (int ik = 0; ik < dgvSETTMODE.Rows.Count; ik++)
                            {
                                cmdSTR = "insert into TELRONO_SETTBILLMASTER(SETTDBTYPE,SETTDBHEAD,SETTFORM,SETTBILLPREFIX,SETTBILLNO,SETTBILLPVID,SETTBILLPVTYPE,SETTBILLDATE,SETTBILLMODE,SETTBILLAMOUNT,SETTCHEQUE,SETTCHEQUEDATE,SETTBANKID,SETTBANKNAME,SETTREMARK,SETTBILLSTATUS,SESSION,SUBFIRM,FIRM)" +
                                         "values(@SETTDBTYPE,@SETTDBHEAD,@SETTFORM,@SETTBILLPREFIX,@SETTBILLNO,@SETTBILLPVID,@SETTBILLPVTYPE,@SETTBILLDATE,@SETTBILLMODE,@SETTBILLAMOUNT,@SETTCHEQUE,@SETTCHEQUEDATE,@SETTBANKID,@SETTBANKNAME,@SETTREMARK,@SETTBILLSTATUS,@SESSION,@SUBFIRM,@FIRM)";
                                // Passing settTran to the constructor is required: while a
                                // transaction is pending on con, SqlClient refuses to run a
                                // command on it that is not enlisted in that transaction.
                                cmdSETTIB = new SqlCommand(cmdSTR, con, settTran);
                                cmdSETTIB.Parameters.AddWithValue("@SETTDBTYPE", "PAYMENT");
                                cmdSETTIB.Parameters.AddWithValue("@SETTDBHEAD", "INWARD BILTY");
                                cmdSETTIB.Parameters.AddWithValue("@SETTFORM", "INWARD BILTY");
                                cmdSETTIB.Parameters.AddWithValue("@SETTBILLPREFIX", seriesprefix);
                                cmdSETTIB.Parameters.AddWithValue("@SETTBILLNO", txtREFERENCENO.Text.Trim());
                                cmdSETTIB.Parameters.AddWithValue("@SETTBILLPVID", txtBILLTOID.Text.Trim());
                                cmdSETTIB.Parameters.AddWithValue("@SETTBILLPVTYPE", "Supplier");
                                cmdSETTIB.Parameters.AddWithValue("@SETTBILLDATE", dateBilty.Value.Date);
                                cmdSETTIB.Parameters.AddWithValue("@SETTBILLMODE", dgvSETTMODE.Rows[ik].Cells[1].FormattedValue.ToString());
                                cmdSETTIB.Parameters.AddWithValue("@SETTBILLAMOUNT", dgvSETTMODE.Rows[ik].Cells[2].FormattedValue.ToString());
                                cmdSETTIB.Parameters.AddWithValue("@SETTCHEQUE", dgvSETTMODE.Rows[ik].Cells[3].FormattedValue.ToString());
                                cmdSETTIB.Parameters.AddWithValue("@SETTCHEQUEDATE", Convert.ToDateTime(dgvSETTMODE.Rows[ik].Cells[4].FormattedValue.ToString()));
                                cmdSETTIB.Parameters.AddWithValue("@SETTBANKID", dgvSETTMODE.Rows[ik].Cells[5].FormattedValue.ToString());
                                cmdSETTIB.Parameters.AddWithValue("@SETTBANKNAME", dgvSETTMODE.Rows[ik].Cells[6].FormattedValue.ToString());
                                cmdSETTIB.Parameters.AddWithValue("@SETTREMARK", dgvSETTMODE.Rows[ik].Cells[7].FormattedValue.ToString());
                                cmdSETTIB.Parameters.AddWithValue("@SETTBILLSTATUS", "COMPLETED");
                                cmdSETTIB.Parameters.AddWithValue("@SESSION", session);
                                cmdSETTIB.Parameters.AddWithValue("@SUBFIRM", cmbFIRM.Text.Trim());
                                cmdSETTIB.Parameters.AddWithValue("@FIRM", organization);
                                // Unlike new mode, nothing opens or closes con per row here; the
                                // connection stays open for the whole transaction.
                                cmdSETTIB.ExecuteNonQuery();
                            }
                            // Commit makes the delete and every insert permanent together, and
                            // only then is con closed.
                            settTran.Commit();
                            con.Close();
                            #endregion

                            // This line is read only after the settlement commit. A failure in
                            // that block jumps to a catch, which skips both this line and the
                            // result message.
                            tooltipresult = cmd.Parameters["@result"].Value.ToString();
                        }
                        else if (modifybilty && !modifybiltyweight)
                        {
                            // Users with modifybilty but without modifybiltyweight take this path.
                            // Its database steps, including @Action "1", match the Admin branch;
                            // only the rights that lead here differ.
                            cmd = new SqlCommand("SP_INWARDBILTY_MASTER", con);
                            cmd.CommandType = CommandType.StoredProcedure;
                            cmd.Parameters.AddWithValue("@Action", "1");
                            cmd.Parameters.AddWithValue("@TH_Prefix", seriesprefix);
                            cmd.Parameters.AddWithValue("@TH_No", txtREFERENCENO.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_Date", dateBilty.Value.Date);
                            cmd.Parameters.AddWithValue("@TH_ENTRYDATE", dateBilty.Value.Date);
                            cmd.Parameters.AddWithValue("@TH_InwardInvoiceNo", txtBILTYNO.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_VehicleNo", txtVEHICLENO.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_VehicleType", cmbVEHICLETYPE.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_FPartyId", txtFROMPARTYID.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_FPartyName", txtFROMPARTYNAME.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_VehicleProviderId", txtVEHPROID.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_VehicleProviderName", txtVEHPRONAME.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_BillToId", txtBILLTOID.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_BillToName", txtBILLTONAME.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_FLocation", txtFROMLOCATION.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_SlipNo", txtROYALTYNO.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_TMaterial", txtMATERIAL.Text.Trim());
                            // The weight values are sent here exactly as in the other branches;
                            // this handler itself does not hold them back for users who lack
                            // modifybiltyweight.
                            cmd.Parameters.AddWithValue("@TH_LRWeight", !string.IsNullOrEmpty(txtLRWEIGHT.Text.Trim()) ? Convert.ToDecimal(txtLRWEIGHT.Text.Trim()) : 0);
                            cmd.Parameters.AddWithValue("@TH_RecvdWeight", !string.IsNullOrEmpty(txtRECVDWEIGHT.Text.Trim()) ? Convert.ToDecimal(txtRECVDWEIGHT.Text.Trim()) : 0);
                            cmd.Parameters.AddWithValue("@TH_FreightWeight", !string.IsNullOrEmpty(txtDifference.Text.Trim()) ? Convert.ToDecimal(txtDifference.Text.Trim()) : 0);
                            cmd.Parameters.AddWithValue("@TH_FreightRate", !string.IsNullOrEmpty(txtFreightRate.Text.Trim()) ? Convert.ToDecimal(txtFreightRate.Text.Trim()) : 0);
                            cmd.Parameters.AddWithValue("@TH_AMOUNT", !string.IsNullOrEmpty(txtTotalAmount.Text.Trim()) ? Convert.ToDecimal(txtTotalAmount.Text.Trim()) : 0);
                            cmd.Parameters.AddWithValue("@TH_BALAMOUNT", !string.IsNullOrEmpty(txtAdvanceAmt.Text.Trim()) ? Convert.ToDecimal(txtAdvanceAmt.Text.Trim()) : 0);
                            cmd.Parameters.AddWithValue("@TH_FUELQUANTITY", !string.IsNullOrEmpty(txtDieselQty.Text.Trim()) ? Convert.ToDecimal(txtDieselQty.Text.Trim()) : 0);
                            cmd.Parameters.AddWithValue("@TH_TripType", cmbBilledType.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_TDAYTRIP", 1);
                            cmd.Parameters.AddWithValue("@TH_Remark", txtREMARK.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_Type", "Inward Bilty");
                            cmd.Parameters.AddWithValue("@TH_THStatus", "C");
                            cmd.Parameters.AddWithValue("@TH_MUid", userid);
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                            cmd.Parameters.AddWithValue("@Firm", organization);
                            cmd.Parameters.Add("@result", SqlDbType.VarChar, 50);
                            cmd.Parameters["@result"].Direction = ParameterDirection.Output;
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();

                            #region ---AR Souce entry
                            // This is the same lookup, then update or insert, as in the Admin
                            // branch, keyed on the reference number with type ASINWARDBILTY.
                            con.Open();
                            cmdSTR = "select TH_ARReceiptNo from TELRONO_TRIPHISTORY where TH_ARReceiptNo=@TH_ARReceiptNo and TH_Type=@TH_Type and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";
                            cmdASIB = new SqlCommand(cmdSTR, con);
                            cmdASIB.Parameters.AddWithValue("@TH_ARReceiptNo", txtREFERENCENO.Text.Trim());
                            cmdASIB.Parameters.AddWithValue("@TH_Type", "ASINWARDBILTY");
                            cmdASIB.Parameters.AddWithValue("@Session", session);
                            cmdASIB.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                            cmdASIB.Parameters.AddWithValue("@Firm", organization);
                            // Only HasRows is checked; the rows themselves are never fetched from
                            // the reader.
                            SqlDataReader asr = cmdASIB.ExecuteReader();
                            bool asx = asr != null && asr.HasRows ? true : false;
                            con.Close();
                            if (asx)
                            {
                                cmdSTR = "update TELRONO_TRIPHISTORY set TH_No=@TH_No,TH_InwardInvoiceNo=@TH_InwardInvoiceNo,TH_Date=@TH_Date,TH_ENTRYDATE=@TH_ENTRYDATE,TH_BillToId=@TH_BillToId,TH_BillToName=@TH_BillToName,TH_PType=@TH_PType,TH_GROSSAMOUNT=@TH_GROSSAMOUNT,TH_AMOUNT=@TH_AMOUNT,TH_DR=@TH_DR,TH_CR=@TH_CR,TH_TripType=@TH_TripType,TH_Type=@TH_Type,TH_Remark=@TH_Remark,TH_THStatus=@TH_THStatus,TH_ModifyDate=@TH_ModifyDate,TH_MUid=@TH_MUid where TH_ARReceiptNo=@TH_ARReceiptNo and TH_Type=@TH_Type and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";
                                cmdASIB = new SqlCommand(cmdSTR, con);
                                cmdASIB.Parameters.AddWithValue("@TH_No", txtREFERENCENO.Text.Trim());
                                cmdASIB.Parameters.AddWithValue("@TH_InwardInvoiceNo", txtBILTYNO.Text.Trim());
                                cmdASIB.Parameters.AddWithValue("@TH_Date", dateBilty.Value.Date);
                                cmdASIB.Parameters.AddWithValue("@TH_ENTRYDATE", dateBilty.Value.Date);
                                cmdASIB.Parameters.AddWithValue("@TH_BillToId", txtBILLTOID.Text.Trim());
                                cmdASIB.Parameters.AddWithValue("@TH_BillToName", txtBILLTONAME.Text.Trim());
                                cmdASIB.Parameters.AddWithValue("@TH_PType", "");
                                cmdASIB.Parameters.AddWithValue("@TH_GROSSAMOUNT", !string.IsNullOrEmpty(txtTotalAmount.Text.Trim()) ? Convert.ToDecimal(txtTotalAmount.Text.Trim()) : 0);
                                cmdASIB.Parameters.AddWithValue("@TH_AMOUNT", !string.IsNullOrEmpty(txtTotalAmount.Text.Trim()) ? Convert.ToDecimal(txtTotalAmount.Text.Trim()) : 0);
                                cmdASIB.Parameters.AddWithValue("@TH_DR", !string.IsNullOrEmpty(txtAdvanceAmt.Text.Trim()) ? Convert.ToDecimal(txtAdvanceAmt.Text.Trim()) : 0);
                                cmdASIB.Parameters.AddWithValue("@TH_CR", !string.IsNullOrEmpty(txtTotalAmount.Text.Trim()) ? Convert.ToDecimal(txtTotalAmount.Text.Trim()) : 0);
                                cmdASIB.Parameters.AddWithValue("@TH_TripType", "Inward Bilty");
                                cmdASIB.Parameters.AddWithValue("@TH_Remark", txtREMARK.Text.Trim());
                                cmdASIB.Parameters.AddWithValue("@TH_THStatus", "C");
                                cmdASIB.Parameters.AddWithValue("@TH_ModifyDate", DateTime.Now.Date);
                                cmdASIB.Parameters.AddWithValue("@TH_MUid", buid);
                                cmdASIB.Parameters.AddWithValue("@TH_ARReceiptNo", txtREFERENCENO.Text.Trim());
                                cmdASIB.Parameters.AddWithValue("@TH_Type", "ASINWARDBILTY");
                                cmdASIB.Parameters.AddWithValue("@Session", session);
                                cmdASIB.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                                cmdASIB.Parameters.AddWithValue("@Firm", organization);
                                con.Open();
                                cmdASIB.ExecuteNonQuery();
                                con.Close();
                            }
                            else
                            {
                                cmdSTR = "insert into TELRONO_TRIPHISTORY(TH_Prefix,TH_No,TH_ARRECEIPTNO,TH_InwardInvoiceNo,TH_Date,TH_ENTRYDATE,TH_BillToId,TH_BillToName,TH_PType,TH_GROSSAMOUNT,TH_AMOUNT,TH_DR,TH_CR,TH_TripType,TH_Type,TH_Remark,TH_THStatus,TH_AddDate,TH_UId,Session,SubFirm,Firm)" +
                                    "values(@TH_Prefix,@TH_No,@TH_ARRECEIPTNO,@TH_InwardInvoiceNo,@TH_Date,@TH_ENTRYDATE,@TH_BillToId,@TH_BillToName,@TH_PType,@TH_GROSSAMOUNT,@TH_AMOUNT,@TH_DR,@TH_CR,@TH_TripType,@TH_Type,@TH_Remark,@TH_THStatus,@TH_AddDate,@TH_UId,@Session,@SubFirm,@Firm)";
                                cmdASIB = new SqlCommand(cmdSTR, con);
                                cmdASIB.Parameters.AddWithValue("@TH_Prefix", seriesprefix);
                                cmdASIB.Parameters.AddWithValue("@TH_No", txtREFERENCENO.Text.Trim());
                                cmdASIB.Parameters.AddWithValue("@TH_ARReceiptNo", txtREFERENCENO.Text.Trim());
                                cmdASIB.Parameters.AddWithValue("@TH_InwardInvoiceNo", txtBILTYNO.Text.Trim());
                                cmdASIB.Parameters.AddWithValue("@TH_Date", dateBilty.Value.Date);
                                cmdASIB.Parameters.AddWithValue("@TH_ENTRYDATE", dateBilty.Value.Date);
                                cmdASIB.Parameters.AddWithValue("@TH_BillToId", txtBILLTOID.Text.Trim());
                                cmdASIB.Parameters.AddWithValue("@TH_BillToName", txtBILLTONAME.Text.Trim());
                                cmdASIB.Parameters.AddWithValue("@TH_PType", "");
                                cmdASIB.Parameters.AddWithValue("@TH_GROSSAMOUNT", !string.IsNullOrEmpty(txtTotalAmount.Text.Trim()) ? Convert.ToDecimal(txtTotalAmount.Text.Trim()) : 0);
                                cmdASIB.Parameters.AddWithValue("@TH_AMOUNT", !string.IsNullOrEmpty(txtTotalAmount.Text.Trim()) ? Convert.ToDecimal(txtTotalAmount.Text.Trim()) : 0);
                                cmdASIB.Parameters.AddWithValue("@TH_DR", !string.IsNullOrEmpty(txtAdvanceAmt.Text.Trim()) ? Convert.ToDecimal(txtAdvanceAmt.Text.Trim()) : 0);
                                cmdASIB.Parameters.AddWithValue("@TH_CR", !string.IsNullOrEmpty(txtTotalAmount.Text.Trim()) ? Convert.ToDecimal(txtTotalAmount.Text.Trim()) : 0);
                                cmdASIB.Parameters.AddWithValue("@TH_TripType", "Inward Bilty");
                                cmdASIB.Parameters.AddWithValue("@TH_Type", "ASINWARDBILTY");
                                cmdASIB.Parameters.AddWithValue("@TH_Remark", txtREMARK.Text.Trim());
                                cmdASIB.Parameters.AddWithValue("@TH_THStatus", "C");
                                cmdASIB.Parameters.AddWithValue("@TH_AddDate", DateTime.Now.Date);
                                cmdASIB.Parameters.AddWithValue("@TH_Uid", buid);
                                cmdASIB.Parameters.AddWithValue("@Session", session);
                                cmdASIB.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                                cmdASIB.Parameters.AddWithValue("@Firm", organization);
                                con.Open();
                                cmdASIB.ExecuteNonQuery();
                                con.Close();
                            }
                            #endregion

                            #region ---SETTLEMENT SOURCE ENTRY-----
                            // The settlement rows are replaced the same way as in the Admin
                            // branch: delete by reference number and form, then insert from the
                            // grid inside one transaction.
                            cmdSTR = "delete from TELRONO_SETTBILLMASTER where SETTBILLNO=@SETTBILLNO and SETTFORM=@SETTFORM and SESSION=@SESSION and SUBFIRM=@SUBFIRM and FIRM=@FIRM";
                            cmdSETTIB = new SqlCommand(cmdSTR, con);
                            cmdSETTIB.Parameters.AddWithValue("@SETTBILLNO", txtREFERENCENO.Text.Trim());
                            cmdSETTIB.Parameters.AddWithValue("@SETTFORM", "INWARD BILTY");
                            cmdSETTIB.Parameters.AddWithValue("@SESSION", session);
                            cmdSETTIB.Parameters.AddWithValue("@SUBFIRM", cmbFIRM.Text.Trim());
                            cmdSETTIB.Parameters.AddWithValue("@FIRM", organization);
                            con.Open();
                            SqlTransaction settTran = con.BeginTransaction();
                            cmdSETTIB.Transaction = settTran;
                            // The delete runs first inside settTran and can still be undone by a
                            // rollback until Commit.
                            cmdSETTIB.ExecuteNonQuery();

                            // An empty grid leaves the note with no settlement rows once the
                            // transaction commits.
                            for (int ik = 0; ik < dgvSETTMODE.Rows.Count; ik++)
                            {
                                cmdSTR = "insert into TELRONO_SETTBILLMASTER(SETTDBTYPE,SETTDBHEAD,SETTFORM,SETTBILLPREFIX,SETTBILLNO,SETTBILLPVID,SETTBILLPVTYPE,SETTBILLDATE,SETTBILLMODE,SETTBILLAMOUNT,SETTCHEQUE,SETTCHEQUEDATE,SETTBANKID,SETTBANKNAME,SETTREMARK,SETTBILLSTATUS,SESSION,SUBFIRM,FIRM)" +
                                         "values(@SETTDBTYPE,@SETTDBHEAD,@SETTFORM,@SETTBILLPREFIX,@SETTBILLNO,@SETTBILLPVID,@SETTBILLPVTYPE,@SETTBILLDATE,@SETTBILLMODE,@SETTBILLAMOUNT,@SETTCHEQUE,@SETTCHEQUEDATE,@SETTBANKID,@SETTBANKNAME,@SETTREMARK,@SETTBILLSTATUS,@SESSION,@SUBFIRM,@FIRM)";
                                cmdSETTIB = new SqlCommand(cmdSTR, con, settTran);
                                cmdSETTIB.Parameters.AddWithValue("@SETTDBTYPE", "PAYMENT");
                                cmdSETTIB.Parameters.AddWithValue("@SETTDBHEAD", "INWARD BILTY");
                                cmdSETTIB.Parameters.AddWithValue("@SETTFORM", "INWARD BILTY");
                                cmdSETTIB.Parameters.AddWithValue("@SETTBILLPREFIX", seriesprefix);
                                cmdSETTIB.Parameters.AddWithValue("@SETTBILLNO", txtREFERENCENO.Text.Trim());
                                cmdSETTIB.Parameters.AddWithValue("@SETTBILLPVID", txtBILLTOID.Text.Trim());
                                cmdSETTIB.Parameters.AddWithValue("@SETTBILLPVTYPE", "Supplier");
                                cmdSETTIB.Parameters.AddWithValue("@SETTBILLDATE", dateBilty.Value.Date);
                                cmdSETTIB.Parameters.AddWithValue("@SETTBILLMODE", dgvSETTMODE.Rows[ik].Cells[1].FormattedValue.ToString());
                                cmdSETTIB.Parameters.AddWithValue("@SETTBILLAMOUNT", dgvSETTMODE.Rows[ik].Cells[2].FormattedValue.ToString());
                                cmdSETTIB.Parameters.AddWithValue("@SETTCHEQUE", dgvSETTMODE.Rows[ik].Cells[3].FormattedValue.ToString());
                                cmdSETTIB.Parameters.AddWithValue("@SETTCHEQUEDATE", Convert.ToDateTime(dgvSETTMODE.Rows[ik].Cells[4].FormattedValue.ToString()));
                                cmdSETTIB.Parameters.AddWithValue("@SETTBANKID", dgvSETTMODE.Rows[ik].Cells[5].FormattedValue.ToString());
                                cmdSETTIB.Parameters.AddWithValue("@SETTBANKNAME", dgvSETTMODE.Rows[ik].Cells[6].FormattedValue.ToString());
                                cmdSETTIB.Parameters.AddWithValue("@SETTREMARK", dgvSETTMODE.Rows[ik].Cells[7].FormattedValue.ToString());
                                cmdSETTIB.Parameters.AddWithValue("@SETTBILLSTATUS", "COMPLETED");
                                cmdSETTIB.Parameters.AddWithValue("@SESSION", session);
                                cmdSETTIB.Parameters.AddWithValue("@SUBFIRM", cmbFIRM.Text.Trim());
                                cmdSETTIB.Parameters.AddWithValue("@FIRM", organization);
                                cmdSETTIB.ExecuteNonQuery();
                            }
                            // Commits this branch's replacement; if any grid row failed to insert,
                            // this line is never reached.
                            settTran.Commit();
                            con.Close();
                            #endregion

                            // The procedure's answer for this edit, read once the settlement rows
                            // are committed.
                            tooltipresult = cmd.Parameters["@result"].Value.ToString();
                        }
                        else if (modifybilty && modifybiltyweight)
                        {
                            // Users holding both modifybilty and modifybiltyweight take this path.
                            // It differs from the other edit branches only in passing @Action "5";
                            // the account-entry and settlement steps that follow are the same.
                            cmd = new SqlCommand("SP_INWARDBILTY_MASTER", con);
                            cmd.CommandType = CommandType.StoredProcedure;
                            // The procedure receives the same parameter set as with "1"; only the
                            // action code tells it which edit to carry out.
                            cmd.Parameters.AddWithValue("@Action", "5");
                            cmd.Parameters.AddWithValue("@TH_Prefix", seriesprefix);
                            cmd.Parameters.AddWithValue("@TH_No", txtREFERENCENO.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_Date", dateBilty.Value.Date);
                            cmd.Parameters.AddWithValue("@TH_ENTRYDATE", dateBilty.Value.Date);
                            cmd.Parameters.AddWithValue("@TH_InwardInvoiceNo", txtBILTYNO.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_VehicleNo", txtVEHICLENO.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_VehicleType", cmbVEHICLETYPE.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_FPartyId", txtFROMPARTYID.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_FPartyName", txtFROMPARTYNAME.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_VehicleProviderId", txtVEHPROID.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_VehicleProviderName", txtVEHPRONAME.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_BillToId", txtBILLTOID.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_BillToName", txtBILLTONAME.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_FLocation", txtFROMLOCATION.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_SlipNo", txtROYALTYNO.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_TMaterial", txtMATERIAL.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_LRWeight", !string.IsNullOrEmpty(txtLRWEIGHT.Text.Trim()) ? Convert.ToDecimal(txtLRWEIGHT.Text.Trim()) : 0);
                            cmd.Parameters.AddWithValue("@TH_RecvdWeight", !string.IsNullOrEmpty(txtRECVDWEIGHT.Text.Trim()) ? Convert.ToDecimal(txtRECVDWEIGHT.Text.Trim()) : 0);
                            cmd.Parameters.AddWithValue("@TH_FreightWeight", !string.IsNullOrEmpty(txtDifference.Text.Trim()) ? Convert.ToDecimal(txtDifference.Text.Trim()) : 0);
                            cmd.Parameters.AddWithValue("@TH_FreightRate", !string.IsNullOrEmpty(txtFreightRate.Text.Trim()) ? Convert.ToDecimal(txtFreightRate.Text.Trim()) : 0);
                            cmd.Parameters.AddWithValue("@TH_AMOUNT", !string.IsNullOrEmpty(txtTotalAmount.Text.Trim()) ? Convert.ToDecimal(txtTotalAmount.Text.Trim()) : 0);
                            cmd.Parameters.AddWithValue("@TH_BALAMOUNT", !string.IsNullOrEmpty(txtAdvanceAmt.Text.Trim()) ? Convert.ToDecimal(txtAdvanceAmt.Text.Trim()) : 0);
                            cmd.Parameters.AddWithValue("@TH_FUELQUANTITY", !string.IsNullOrEmpty(txtDieselQty.Text.Trim()) ? Convert.ToDecimal(txtDieselQty.Text.Trim()) : 0);
                            cmd.Parameters.AddWithValue("@TH_TripType", cmbBilledType.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_TDAYTRIP", 1);
                            cmd.Parameters.AddWithValue("@TH_Remark", txtREMARK.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_Type", "Inward Bilty");
                            cmd.Parameters.AddWithValue("@TH_THStatus", "C");
                            cmd.Parameters.AddWithValue("@TH_MUid", userid);
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                            cmd.Parameters.AddWithValue("@Firm", organization);
                            cmd.Parameters.Add("@result", SqlDbType.VarChar, 50);
                            cmd.Parameters["@result"].Direction = ParameterDirection.Output;
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();

                            #region ---AR Souce entry
                            // This branch repeats the account-entry lookup, so a weight edit also
                            // refreshes TH_DR and TH_CR from the current advance and total boxes.
                            con.Open();
                            cmdSTR = "select TH_ARReceiptNo from TELRONO_TRIPHISTORY where TH_ARReceiptNo=@TH_ARReceiptNo and TH_Type=@TH_Type and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";
                            cmdASIB = new SqlCommand(cmdSTR, con);
                            cmdASIB.Parameters.AddWithValue("@TH_ARReceiptNo", txtREFERENCENO.Text.Trim());
                            cmdASIB.Parameters.AddWithValue("@TH_Type", "ASINWARDBILTY");
                            cmdASIB.Parameters.AddWithValue("@Session", session);
                            cmdASIB.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                            cmdASIB.Parameters.AddWithValue("@Firm", organization);
                            SqlDataReader asr = cmdASIB.ExecuteReader();
                            bool asx = asr != null && asr.HasRows ? true : false;
                            con.Close();
                            // An existing entry gets the new total and advance; when none is
                            // found, a fresh entry is inserted with today's date as TH_AddDate.
                            if (asx)
                            {
                                cmdSTR = "update TELRONO_TRIPHISTORY set TH_No=@TH_No,TH_InwardInvoiceNo=@TH_InwardInvoiceNo,TH_Date=@TH_Date,TH_ENTRYDATE=@TH_ENTRYDATE,TH_BillToId=@TH_BillToId,TH_BillToName=@TH_BillToName,TH_PType=@TH_PType,TH_GROSSAMOUNT=@TH_GROSSAMOUNT,TH_AMOUNT=@TH_AMOUNT,TH_DR=@TH_DR,TH_CR=@TH_CR,TH_TripType=@TH_TripType,TH_Type=@TH_Type,TH_Remark=@TH_Remark,TH_THStatus=@TH_THStatus,TH_ModifyDate=@TH_ModifyDate,TH_MUid=@TH_MUid where TH_ARReceiptNo=@TH_ARReceiptNo and TH_Type=@TH_Type and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";
                                cmdASIB = new SqlCommand(cmdSTR, con);
                                cmdASIB.Parameters.AddWithValue("@TH_No", txtREFERENCENO.Text.Trim());
                                cmdASIB.Parameters.AddWithValue("@TH_InwardInvoiceNo", txtBILTYNO.Text.Trim());
                                cmdASIB.Parameters.AddWithValue("@TH_Date", dateBilty.Value.Date);
                                cmdASIB.Parameters.AddWithValue("@TH_ENTRYDATE", dateBilty.Value.Date);
                                cmdASIB.Parameters.AddWithValue("@TH_BillToId", txtBILLTOID.Text.Trim());
                                cmdASIB.Parameters.AddWithValue("@TH_BillToName", txtBILLTONAME.Text.Trim());
                                cmdASIB.Parameters.AddWithValue("@TH_PType", "");
                                cmdASIB.Parameters.AddWithValue("@TH_GROSSAMOUNT", !string.IsNullOrEmpty(txtTotalAmount.Text.Trim()) ? Convert.ToDecimal(txtTotalAmount.Text.Trim()) : 0);
                                cmdASIB.Parameters.AddWithValue("@TH_AMOUNT", !string.IsNullOrEmpty(txtTotalAmount.Text.Trim()) ? Convert.ToDecimal(txtTotalAmount.Text.Trim()) : 0);
                                cmdASIB.Parameters.AddWithValue("@TH_DR", !string.IsNullOrEmpty(txtAdvanceAmt.Text.Trim()) ? Convert.ToDecimal(txtAdvanceAmt.Text.Trim()) : 0);
                                cmdASIB.Parameters.AddWithValue("@TH_CR", !string.IsNullOrEmpty(txtTotalAmount.Text.Trim()) ? Convert.ToDecimal(txtTotalAmount.Text.Trim()) : 0);
                                cmdASIB.Parameters.AddWithValue("@TH_TripType", "Inward Bilty");
                                cmdASIB.Parameters.AddWithValue("@TH_Remark", txtREMARK.Text.Trim());
                                cmdASIB.Parameters.AddWithValue("@TH_THStatus", "C");
                                cmdASIB.Parameters.AddWithValue("@TH_ModifyDate", DateTime.Now.Date);
                                cmdASIB.Parameters.AddWithValue("@TH_MUid", buid);
                                cmdASIB.Parameters.AddWithValue("@TH_ARReceiptNo", txtREFERENCENO.Text.Trim());
                                cmdASIB.Parameters.AddWithValue("@TH_Type", "ASINWARDBILTY");
                                cmdASIB.Parameters.AddWithValue("@Session", session);
                                cmdASIB.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                                cmdASIB.Parameters.AddWithValue("@Firm", organization);
                                con.Open();
                                cmdASIB.ExecuteNonQuery();
                                con.Close();
                            }
                            else
                            {
                                cmdSTR = "insert into TELRONO_TRIPHISTORY(TH_Prefix,TH_No,TH_ARRECEIPTNO,TH_InwardInvoiceNo,TH_Date,TH_ENTRYDATE,TH_BillToId,TH_BillToName,TH_PType,TH_GROSSAMOUNT,TH_AMOUNT,TH_DR,TH_CR,TH_TripType,TH_Type,TH_Remark,TH_THStatus,TH_AddDate,TH_UId,Session,SubFirm,Firm)" +
                                    "values(@TH_Prefix,@TH_No,@TH_ARRECEIPTNO,@TH_InwardInvoiceNo,@TH_Date,@TH_ENTRYDATE,@TH_BillToId,@TH_BillToName,@TH_PType,@TH_GROSSAMOUNT,@TH_AMOUNT,@TH_DR,@TH_CR,@TH_TripType,@TH_Type,@TH_Remark,@TH_THStatus,@TH_AddDate,@TH_UId,@Session,@SubFirm,@Firm)";
                                cmdASIB = new SqlCommand(cmdSTR, con);
                                cmdASIB.Parameters.AddWithValue("@TH_Prefix", seriesprefix);
                                cmdASIB.Parameters.AddWithValue("@TH_No", txtREFERENCENO.Text.Trim());
                                cmdASIB.Parameters.AddWithValue("@TH_ARReceiptNo", txtREFERENCENO.Text.Trim());
                                cmdASIB.Parameters.AddWithValue("@TH_InwardInvoiceNo", txtBILTYNO.Text.Trim());
                                cmdASIB.Parameters.AddWithValue("@TH_Date", dateBilty.Value.Date);
                                cmdASIB.Parameters.AddWithValue("@TH_ENTRYDATE", dateBilty.Value.Date);
                                cmdASIB.Parameters.AddWithValue("@TH_BillToId", txtBILLTOID.Text.Trim());
                                cmdASIB.Parameters.AddWithValue("@TH_BillToName", txtBILLTONAME.Text.Trim());
                                cmdASIB.Parameters.AddWithValue("@TH_PType", "");
                                cmdASIB.Parameters.AddWithValue("@TH_GROSSAMOUNT", !string.IsNullOrEmpty(txtTotalAmount.Text.Trim()) ? Convert.ToDecimal(txtTotalAmount.Text.Trim()) : 0);
                                cmdASIB.Parameters.AddWithValue("@TH_AMOUNT", !string.IsNullOrEmpty(txtTotalAmount.Text.Trim()) ? Convert.ToDecimal(txtTotalAmount.Text.Trim()) : 0);
                                cmdASIB.Parameters.AddWithValue("@TH_DR", !string.IsNullOrEmpty(txtAdvanceAmt.Text.Trim()) ? Convert.ToDecimal(txtAdvanceAmt.Text.Trim()) : 0);
                                cmdASIB.Parameters.AddWithValue("@TH_CR", !string.IsNullOrEmpty(txtTotalAmount.Text.Trim()) ? Convert.ToDecimal(txtTotalAmount.Text.Trim()) : 0);
                                cmdASIB.Parameters.AddWithValue("@TH_TripType", "Inward Bilty");
                                cmdASIB.Parameters.AddWithValue("@TH_Type", "ASINWARDBILTY");
                                cmdASIB.Parameters.AddWithValue("@TH_Remark", txtREMARK.Text.Trim());
                                cmdASIB.Parameters.AddWithValue("@TH_THStatus", "C");
                                cmdASIB.Parameters.AddWithValue("@TH_AddDate", DateTime.Now.Date);
                                cmdASIB.Parameters.AddWithValue("@TH_Uid", buid);
                                cmdASIB.Parameters.AddWithValue("@Session", session);
                                cmdASIB.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                                cmdASIB.Parameters.AddWithValue("@Firm", organization);
                                con.Open();
                                cmdASIB.ExecuteNonQuery();
                                con.Close();
                            }
                            #endregion

                            #region ---SETTLEMENT SOURCE ENTRY-----
                            // The settlement rows are replaced here too, so a weight edit rewrites
                            // every settlement row from the grid, even when only weights changed.
                            cmdSTR = "delete from TELRONO_SETTBILLMASTER where SETTBILLNO=@SETTBILLNO and SETTFORM=@SETTFORM and SESSION=@SESSION and SUBFIRM=@SUBFIRM and FIRM=@FIRM";
                            cmdSETTIB = new SqlCommand(cmdSTR, con);
                            cmdSETTIB.Parameters.AddWithValue("@SETTBILLNO", txtREFERENCENO.Text.Trim());
                            cmdSETTIB.Parameters.AddWithValue("@SETTFORM", "INWARD BILTY");
                            cmdSETTIB.Parameters.AddWithValue("@SESSION", session);
                            cmdSETTIB.Parameters.AddWithValue("@SUBFIRM", cmbFIRM.Text.Trim());
                            cmdSETTIB.Parameters.AddWithValue("@FIRM", organization);
                            con.Open();
                            // As in the other branches, a failure between here and Commit leaves
                            // the rollback to the close in finally.
                            SqlTransaction settTran = con.BeginTransaction();
                            cmdSETTIB.Transaction = settTran;
                            cmdSETTIB.ExecuteNonQuery();
                            // The loop starts right after the delete, on the same open connection
                            // and transaction.
                            for (int ik = 0; ik < dgvSETTMODE.Rows.Count; ik++)
                            {
                                cmdSTR = "insert into TELRONO_SETTBILLMASTER(SETTDBTYPE,SETTDBHEAD,SETTFORM,SETTBILLPREFIX,SETTBILLNO,SETTBILLPVID,SETTBILLPVTYPE,SETTBILLDATE,SETTBILLMODE,SETTBILLAMOUNT,SETTCHEQUE,SETTCHEQUEDATE,SETTBANKID,SETTBANKNAME,SETTREMARK,SETTBILLSTATUS,SESSION,SUBFIRM,FIRM)" +
                                         "values(@SETTDBTYPE,@SETTDBHEAD,@SETTFORM,@SETTBILLPREFIX,@SETTBILLNO,@SETTBILLPVID,@SETTBILLPVTYPE,@SETTBILLDATE,@SETTBILLMODE,@SETTBILLAMOUNT,@SETTCHEQUE,@SETTCHEQUEDATE,@SETTBANKID,@SETTBANKNAME,@SETTREMARK,@SETTBILLSTATUS,@SESSION,@SUBFIRM,@FIRM)";
                                cmdSETTIB = new SqlCommand(cmdSTR, con, settTran);
                                cmdSETTIB.Parameters.AddWithValue("@SETTDBTYPE", "PAYMENT");
                                cmdSETTIB.Parameters.AddWithValue("@SETTDBHEAD", "INWARD BILTY");
                                cmdSETTIB.Parameters.AddWithValue("@SETTFORM", "INWARD BILTY");
                                cmdSETTIB.Parameters.AddWithValue("@SETTBILLPREFIX", seriesprefix);
                                cmdSETTIB.Parameters.AddWithValue("@SETTBILLNO", txtREFERENCENO.Text.Trim());
                                cmdSETTIB.Parameters.AddWithValue("@SETTBILLPVID", txtBILLTOID.Text.Trim());
                                cmdSETTIB.Parameters.AddWithValue("@SETTBILLPVTYPE", "Supplier");
                                cmdSETTIB.Parameters.AddWithValue("@SETTBILLDATE", dateBilty.Value.Date);
                                cmdSETTIB.Parameters.AddWithValue("@SETTBILLMODE", dgvSETTMODE.Rows[ik].Cells[1].FormattedValue.ToString());
                                cmdSETTIB.Parameters.AddWithValue("@SETTBILLAMOUNT", dgvSETTMODE.Rows[ik].Cells[2].FormattedValue.ToString());
                                cmdSETTIB.Parameters.AddWithValue("@SETTCHEQUE", dgvSETTMODE.Rows[ik].Cells[3].FormattedValue.ToString());
                                cmdSETTIB.Parameters.AddWithValue("@SETTCHEQUEDATE", Convert.ToDateTime(dgvSETTMODE.Rows[ik].Cells[4].FormattedValue.ToString()));
                                cmdSETTIB.Parameters.AddWithValue("@SETTBANKID", dgvSETTMODE.Rows[ik].Cells[5].FormattedValue.ToString());
                                cmdSETTIB.Parameters.AddWithValue("@SETTBANKNAME", dgvSETTMODE.Rows[ik].Cells[6].FormattedValue.ToString());
                                cmdSETTIB.Parameters.AddWithValue("@SETTREMARK", dgvSETTMODE.Rows[ik].Cells[7].FormattedValue.ToString());
                                cmdSETTIB.Parameters.AddWithValue("@SETTBILLSTATUS", "COMPLETED");
                                cmdSETTIB.Parameters.AddWithValue("@SESSION", session);
                                cmdSETTIB.Parameters.AddWithValue("@SUBFIRM", cmbFIRM.Text.Trim());
                                cmdSETTIB.Parameters.AddWithValue("@FIRM", organization);
                                cmdSETTIB.ExecuteNonQuery();
                            }
                            // The delete and the inserts become permanent together.
                            settTran.Commit();
                            con.Close();
                            #endregion

                            // The @result from the @Action "5" call is the text the user sees.
                            tooltipresult = cmd.Parameters["@result"].Value.ToString();
                        }
                        else
                        {
                            // Modify mode with none of the edit rights: no command runs and OOPS
                            // is shown as the result. The form is still reset through GETMRESET
                            // below.
                            tooltipresult = "OOPS";
                        }
                    }
                    // Reached after any saving branch finishes, and also when neither radio button
                    // is checked. Errors skip it, because they jump to a catch block.
                    MessageBox.Show(tooltipresult, "Output", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // New mode resets through GETRESET and modify mode through GETMRESET; the
                    // choice reads rbtnNEW again, after the save.
                    if (rbtnNEW.Checked == true)
                    { GETRESET(); }
                    else
                    { GETMRESET(); }
                }
            }
            catch (SqlException sqlex)
            {
                // SqlException is caught before Exception because it derives from it, and the
                // compiler rejects the reverse order. The full exception text, stack trace
                // included, is shown to the user; writes already made by earlier steps are not
                // undone here.
                MessageBox.Show(sqlex.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
            finally
            {
                // Calling Close on a connection that is already closed has no effect, so this runs
                // on every path. When an exception interrupted a settlement transaction, this
                // close is what rolls it back.
                con.Close();
            }
        }
    }
}
