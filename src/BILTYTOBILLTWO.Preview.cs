/*
 * Checks the invoice header and bilty grid and, for a new invoice, rebuilds the preview table from
 * the grid rows, then opens a print-preview form fed by those controls. The remaining methods fill
 * lookup combo boxes, fetch the next bill series number and run existence checks through stored
 * procedures. All methods share the form's con, cmd, da and ds fields, so each one replaces cmd or
 * da before use and closes the shared connection in its finally block. GETBILLSERIESBIND reads
 * cmbFIRM.Text when it runs, so its result depends on the firm chosen at that moment.
 */
#region USING
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
#endregion
namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class BILTYTOBILLTWO : Form
    {
        #region SAVE
        /// <summary>
        /// Runs the checks in a fixed order, and the first failing check shows its message and
        /// stops. Rows are written and the preview opened only when every check passes and rbtnNEW
        /// is checked; in any other mode the final branch does nothing.
        /// </summary>
        private void btnPREVIEW_Click(object sender, EventArgs e)
        {
            try
            {
                // The text is trimmed first, so an invoice number of only spaces counts as empty.
                if (String.IsNullOrEmpty(txtINVOICENO.Text.Trim()))
                {
                    toolTip.ToolTipTitle = "EMPTY";
                    toolTip.Show("INVOICE NO. SHOULDN'T EMPTY", txtINVOICENO);
                    txtINVOICENO.Focus();
                }
                else if (rbtnNEW.Checked && INVOICEEXIST().Equals("Exist"))
                {
                    // This branch is reached only in new mode, when INVOICEEXIST returns exactly
                    // "Exist". Any other string lets the flow go on to the bill-to checks.
                    toolTip.ToolTipTitle = "EMPTY";
                    toolTip.Show("INVOICE NO. ALREADY EXIST", txtINVOICENO);
                    txtINVOICENO.Focus();
                }
                else if (String.IsNullOrEmpty(txtBILLTOID.Text.Trim()))
                {
                    toolTip.ToolTipTitle = "EMPTY";
                    toolTip.Show("BILL TO SHOULDN'T EMPTY", txtBILLTOID);
                    txtBILLTOID.Focus();
                }
                else if (BILLTOEXIST().Equals("Does Not Exist"))
                {
                    // Reached when BILLTOEXIST returns exactly "Does Not Exist". The bill-to
                    // suggestion grid is cleared and hidden so a stale list is not left open over
                    // the form.
                    toolTip.ToolTipTitle = "WRONG INPUT";
                    toolTip.Show("BILL TO DOESN'T EXIST", txtBILLTOID);
                    dgvBillToList.DataSource = null; dgvBillToList.Visible = false;
                    // Selects from the start for the length of the trimmed text, so typing
                    // replaces the entry; with leading spaces the selection stops short of the
                    // end.
                    txtBILLTOID.Focus(); txtBILLTOID.Select(0, txtBILLTOID.Text.Trim().ToString().Length);
                }

                else if (dgvBILL.Rows.Count.Equals(0))
                    MessageBox.Show("MUST BE ONE BILTY IN A INVOICE");
                else
                {
                    // Only new mode rebuilds the preview table; with the other option checked,
                    // passing every check leads to no action.
                    if (rbtnNEW.Checked)
                    {
                        // Every row of the preview table is removed before inserting, regardless
                        // of session or firm, so the table holds only this preview. Without it,
                        // rows from an earlier preview would print alongside the current ones.
                        string sql = "delete from PCSNP_PREVIEWHISTORY"; cmd = new SqlCommand(sql, con); con.Open(); cmd.ExecuteNonQuery(); con.Close();
                        // One insert per grid row, each on its own open and close of the shared
                        // connection. If a row fails, the rows already inserted stay in the table.
                        for (int i = 0; i < dgvBILL.Rows.Count; i++)
                        {
                            // The column list and the parameter list are in the same order. A new
                            // column needs an entry in both and a matching AddWithValue below.
                            string sqlbill = @"insert into PCSNP_PREVIEWHISTORY(TH_No,TH_Date,TH_BillToId,TH_BillToName,TH_PType,TH_FromWP,TH_ToWP,TH_BiltyNo,TH_BiltyDate,TH_VehicleNo,TH_FPartyId,TH_FPartyName,TH_TPartyId,TH_TPartyName,TH_PARTICULAR,TH_SACCODE,TH_GrossWeight,TH_TareWeight,TH_LWPER,TH_NetWeight,TH_LRWeight,TH_RecvdWeight,TH_FreightWeight,TH_BillWeight,TH_BillRate,TH_TAXCODE,TH_DISCPER,TH_DISCAMT,TH_GROSSAMOUNT,TH_TAX,TH_TAXAMT,TH_NONTAXAMT,TH_TAXPER,TH_SGSTPER,TH_SGSTAMT,TH_CGSTPER,TH_CGSTAMT,TH_CESSPER,TH_CESSAMT,TH_BILLTHID,TH_TripType,TH_FuelAmt,TH_AdjustFuel,TH_DriverTripAmt,TH_AdjustCash,TH_LoadingRate,TH_LoadingAmount,TH_UnLoadingRate,TH_UnLoadingAmount,TH_AltSlipNo,TH_DEFAMT,TH_ROUNDOFF,TH_EXTRALABEL1,TH_EXPENSESAL,TH_EXPENSES,TH_EXTRALABEL2,TH_HAULTINGAL,TH_HAULTING,TH_EXTRALABEL3,TH_EXTRAAL,TH_EXTRA,TH_ISTDS,TH_TDSPER,TH_TDSAMT,TH_ISFUEL,TH_PFUELAMT,TH_IFUELAMT,TH_ISDISC,TH_AMOUNT,TH_TDSROUNDOFF,TH_ERTripRemark,TH_EntryType,TH_Type,TH_THStatus,TH_AddDate,TH_Uid,Session,SubFirm,Firm)values(@TH_No,@TH_Date,@TH_BillToId,@TH_BillToName,@TH_PType,@TH_FromWP,@TH_ToWP,@TH_BiltyNo,@TH_BiltyDate,@TH_VehicleNo,@TH_FPartyId,@TH_FPartyName,@TH_TPartyId,@TH_TPartyName,@TH_PARTICULAR,@TH_SACCODE,@TH_GrossWeight,@TH_TareWeight,@TH_LWPER,@TH_NetWeight,@TH_LRWeight,@TH_RecvdWeight,@TH_FreightWeight,@TH_BillWeight,@TH_BillRate,@TH_TAXCODE,@TH_DISCPER,@TH_DISCAMT,@TH_GROSSAMOUNT,@TH_TAX,@TH_TAXAMT,@TH_NONTAXAMT,@TH_TAXPER,@TH_SGSTPER,@TH_SGSTAMT,@TH_CGSTPER,@TH_CGSTAMT,@TH_CESSPER,@TH_CESSAMT,@TH_BILLTHID,@TH_TripType,@TH_FuelAmt,@TH_AdjustFuel,@TH_DriverTripAmt,@TH_AdjustCash,@TH_LoadingRate,@TH_LoadingAmount,@TH_UnLoadingRate,@TH_UnLoadingAmount,@TH_AltSlipNo,@TH_DEFAMT,@TH_ROUNDOFF,@TH_EXTRALABEL1,@TH_EXPENSESAL,@TH_EXPENSES,@TH_EXTRALABEL2,@TH_HAULTINGAL,@TH_HAULTING,@TH_EXTRALABEL3,@TH_EXTRAAL,@TH_EXTRA,@TH_ISTDS,@TH_TDSPER,@TH_TDSAMT,@TH_ISFUEL,@TH_PFUELAMT,@TH_IFUELAMT,@TH_ISDISC,@TH_AMOUNT,@TH_TDSROUNDOFF,@TH_ERTripRemark,@TH_EntryType,@TH_Type,@TH_THStatus,@TH_AddDate,@TH_Uid,@Session,@SubFirm,@Firm)";
                            // A fresh command each iteration keeps parameters from piling up;
                            // reusing cmd would add duplicate names on the second row.
                            cmd = new SqlCommand(sqlbill, con);
                            // The picker's date is used.
                            cmd.Parameters.AddWithValue("@TH_No", txtINVOICENO.Text.Trim()); cmd.Parameters.AddWithValue("@TH_Date", dateBill.Value.Date);
                            cmd.Parameters.AddWithValue("@TH_BillToId", txtBILLTOID.Text.Trim()); cmd.Parameters.AddWithValue("@TH_BillToName", txtBILLTONAME.Text.Trim());
                            // pvtype, fromwp and towp are form fields set elsewhere and are the
                            // same for every inserted row.
                            cmd.Parameters.AddWithValue("@TH_PType", pvtype);
                            // An empty period bound is stored as NULL. Otherwise the text is
                            // parsed with Convert.ToDateTime under the current culture, and
                            // unparsable text throws into the general catch.
                            if (string.IsNullOrEmpty(fromwp))
                                cmd.Parameters.AddWithValue("@TH_FromWP", DBNull.Value);
                            else
                                cmd.Parameters.AddWithValue("@TH_FromWP", Convert.ToDateTime(fromwp));
                            if (string.IsNullOrEmpty(towp))
                                cmd.Parameters.AddWithValue("@TH_ToWP", DBNull.Value);
                            else
                                cmd.Parameters.AddWithValue("@TH_ToWP", Convert.ToDateTime(towp));
                            // Grid cells are read by position 2 to 41 using their formatted text.
                            // Reordering or inserting grid columns would shift values into the
                            // wrong parameters. Most values go in as strings, leaving SQL Server
                            // to convert them to the column types.
                            cmd.Parameters.AddWithValue("@TH_BiltyNo", dgvBILL.Rows[i].Cells[2].FormattedValue.ToString());
                            // The bilty date is parsed from its displayed text, so the grid's date
                            // format must be one the current culture can read back.
                            cmd.Parameters.AddWithValue("@TH_BiltyDate", Convert.ToDateTime(dgvBILL.Rows[i].Cells[3].FormattedValue.ToString()));
                            cmd.Parameters.AddWithValue("@TH_VehicleNo", dgvBILL.Rows[i].Cells[4].FormattedValue.ToString()); cmd.Parameters.AddWithValue("@TH_FPartyId", dgvBILL.Rows[i].Cells[5].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_FPartyName", dgvBILL.Rows[i].Cells[6].FormattedValue.ToString()); cmd.Parameters.AddWithValue("@TH_TPartyId", dgvBILL.Rows[i].Cells[7].FormattedValue.ToString());    
                            cmd.Parameters.AddWithValue("@TH_TPartyName", dgvBILL.Rows[i].Cells[8].FormattedValue.ToString()); cmd.Parameters.AddWithValue("@TH_PARTICULAR", dgvBILL.Rows[i].Cells[9].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_SACCODE", dgvBILL.Rows[i].Cells[10].FormattedValue.ToString()); cmd.Parameters.AddWithValue("@TH_GrossWeight", dgvBILL.Rows[i].Cells[11].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_TareWeight", dgvBILL.Rows[i].Cells[12].FormattedValue.ToString()); cmd.Parameters.AddWithValue("@TH_LWPER", dgvBILL.Rows[i].Cells[13].FormattedValue.ToString());
                            // Cell 14 feeds five parameters, NetWeight, LRWeight, RecvdWeight,
                            // FreightWeight and BillWeight, so all five columns get the same
                            // weight.
                            cmd.Parameters.AddWithValue("@TH_NetWeight", dgvBILL.Rows[i].Cells[14].FormattedValue.ToString()); cmd.Parameters.AddWithValue("@TH_LRWeight", dgvBILL.Rows[i].Cells[14].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_RecvdWeight", dgvBILL.Rows[i].Cells[14].FormattedValue.ToString()); cmd.Parameters.AddWithValue("@TH_FreightWeight", dgvBILL.Rows[i].Cells[14].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_BillWeight", dgvBILL.Rows[i].Cells[14].FormattedValue.ToString()); cmd.Parameters.AddWithValue("@TH_BillRate", dgvBILL.Rows[i].Cells[15].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_TAXCODE", dgvBILL.Rows[i].Cells[16].FormattedValue.ToString()); cmd.Parameters.AddWithValue("@TH_DISCPER", dgvBILL.Rows[i].Cells[17].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_DISCAMT", dgvBILL.Rows[i].Cells[18].FormattedValue.ToString()); cmd.Parameters.AddWithValue("@TH_GROSSAMOUNT", dgvBILL.Rows[i].Cells[19].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_TAX", dgvBILL.Rows[i].Cells[20].FormattedValue.ToString()); cmd.Parameters.AddWithValue("@TH_TAXAMT", dgvBILL.Rows[i].Cells[21].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_NONTAXAMT", dgvBILL.Rows[i].Cells[22].FormattedValue.ToString()); cmd.Parameters.AddWithValue("@TH_TAXPER", dgvBILL.Rows[i].Cells[23].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_SGSTPER", dgvBILL.Rows[i].Cells[24].FormattedValue.ToString()); cmd.Parameters.AddWithValue("@TH_SGSTAMT", dgvBILL.Rows[i].Cells[25].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_CGSTPER", dgvBILL.Rows[i].Cells[26].FormattedValue.ToString()); cmd.Parameters.AddWithValue("@TH_CGSTAMT", dgvBILL.Rows[i].Cells[27].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_CESSPER", dgvBILL.Rows[i].Cells[28].FormattedValue.ToString()); cmd.Parameters.AddWithValue("@TH_CESSAMT", dgvBILL.Rows[i].Cells[29].FormattedValue.ToString());
                            // Empty cell gives 0, a positive number is kept and zero or a negative
                            // becomes 0. For example "12" gives 12 and "-3" gives 0. Non-numeric
                            // text throws a FormatException.
                            cmd.Parameters.AddWithValue("@TH_BILLTHID", !string.IsNullOrEmpty(dgvBILL.Rows[i].Cells[30].FormattedValue.ToString()) ? (Convert.ToInt32(dgvBILL.Rows[i].Cells[30].FormattedValue.ToString()) > 0 ? Convert.ToInt32(dgvBILL.Rows[i].Cells[30].FormattedValue.ToString()) : 0) : 0);
                            // An empty trip type falls back to "Billed".
                            cmd.Parameters.AddWithValue("@TH_TripType", !string.IsNullOrEmpty(dgvBILL.Rows[i].Cells[31].FormattedValue.ToString()) ? (dgvBILL.Rows[i].Cells[31].FormattedValue.ToString()) : "Billed");
                            // Cells 33 and 35 go through Convert.ToBoolean on their formatted
                            // text, which accepts "True" or "False" in any case. Any other text
                            // throws.
                            cmd.Parameters.AddWithValue("@TH_FuelAmt", dgvBILL.Rows[i].Cells[32].FormattedValue.ToString()); cmd.Parameters.AddWithValue("@TH_AdjustFuel", Convert.ToBoolean(dgvBILL.Rows[i].Cells[33].FormattedValue.ToString()));
                            cmd.Parameters.AddWithValue("@TH_DriverTripAmt", dgvBILL.Rows[i].Cells[34].FormattedValue.ToString()); cmd.Parameters.AddWithValue("@TH_AdjustCash", Convert.ToBoolean(dgvBILL.Rows[i].Cells[35].FormattedValue.ToString()));
                            cmd.Parameters.AddWithValue("@TH_LoadingRate", dgvBILL.Rows[i].Cells[36].FormattedValue.ToString()); cmd.Parameters.AddWithValue("@TH_LoadingAmount", dgvBILL.Rows[i].Cells[37].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_UnLoadingRate", dgvBILL.Rows[i].Cells[38].FormattedValue.ToString()); cmd.Parameters.AddWithValue("@TH_UnLoadingAmount", dgvBILL.Rows[i].Cells[39].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_AltSlipNo", dgvBILL.Rows[i].Cells[40].FormattedValue.ToString()); 
                            cmd.Parameters.AddWithValue("@TH_DEFAMT", dgvBILL.Rows[i].Cells[41].FormattedValue.ToString());
                            // From here on, values come from footer controls and are repeated
                            // unchanged on every inserted row.
                            cmd.Parameters.AddWithValue("@TH_ROUNDOFF", txtROUNDOFF.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_EXTRALABEL1", txtEXTRALABEL1.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_EXPENSESAL", cmbOTHCHGAL.Text.Trim());
                            // Empty charge boxes default to the string "0.00" rather than NULL;
                            // the same holds for haulting and extra below.
                            cmd.Parameters.AddWithValue("@TH_EXPENSES", (!string.IsNullOrEmpty(txtOTHCHG.Text.Trim()) ? txtOTHCHG.Text.Trim() : "0.00"));
                            cmd.Parameters.AddWithValue("@TH_EXTRALABEL2", txtEXTRALABEL2.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_HAULTINGAL", cmbHAULTINGAL.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_HAULTING", (!string.IsNullOrEmpty(txtHAULTING.Text.Trim()) ? txtHAULTING.Text.Trim() : "0.00"));
                            cmd.Parameters.AddWithValue("@TH_EXTRALABEL3", txtEXTRALABEL3.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_EXTRAAL", cmbEXTRAAL.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_EXTRA", (!string.IsNullOrEmpty(txtEXTRA.Text.Trim()) ? txtEXTRA.Text.Trim() : "0.00"));
                            cmd.Parameters.AddWithValue("@TH_ISTDS", chkISTDS.Checked);
                            // The Length check only guards against an empty box, where it gives 0.
                            // "2" becomes 2m, and non-numeric text throws. The same pattern covers
                            // the TDS, fuel and net amount boxes.
                            cmd.Parameters.AddWithValue("@TH_TDSPER", (Convert.ToInt32(txtTDSPER.Text.Trim().Length) > 0 ? Convert.ToDecimal(txtTDSPER.Text.Trim()) : 0));
                            cmd.Parameters.AddWithValue("@TH_TDSAMT", (Convert.ToInt32(txtTDSAMT.Text.Trim().Length) > 0 ? Convert.ToDecimal(txtTDSAMT.Text.Trim()) : 0));
                            cmd.Parameters.AddWithValue("@TH_ISFUEL", chkISFUEL.Checked);
                            cmd.Parameters.AddWithValue("@TH_PFUELAMT", (Convert.ToInt32(txtISFUELP.Text.Trim().Length) > 0 ? Convert.ToDecimal(txtISFUELP.Text.Trim()) : 0));
                            cmd.Parameters.AddWithValue("@TH_IFUELAMT", (Convert.ToInt32(txtISFUELI.Text.Trim().Length) > 0 ? Convert.ToDecimal(txtISFUELI.Text.Trim()) : 0));
                            cmd.Parameters.AddWithValue("@TH_ISDISC", chkISDISCOUNT.Checked);
                            cmd.Parameters.AddWithValue("@TH_AMOUNT", (Convert.ToInt32(txtNETAMOUNT.Text.Trim().Length) > 0 ? Convert.ToDecimal(txtNETAMOUNT.Text.Trim()) : 0));
                            // rndoffatertds is formatted to two decimals before storing, so 0.5 is
                            // stored as "0.50".
                            cmd.Parameters.AddWithValue("@TH_TDSROUNDOFF", rndoffatertds.ToString("0.00")); cmd.Parameters.AddWithValue("@TH_ERTripRemark", txtDESCRIPTION.Text.Trim());
                            // Every preview row is tagged with the fixed type "BILL" and status
                            // "C".
                            cmd.Parameters.AddWithValue("@TH_EntryType", cmbENTRYTYPE.Text.Trim()); cmd.Parameters.AddWithValue("@TH_Type", "BILL"); cmd.Parameters.AddWithValue("@TH_THStatus", "C");
                            // Uses today's date so the stored date has no time part.
                            cmd.Parameters.AddWithValue("@TH_AddDate", DateTime.Today); cmd.Parameters.AddWithValue("@TH_Uid", buid);
                            // Session and organization are form fields. The sub-firm is the firm
                            // combo's current text.
                            cmd.Parameters.AddWithValue("@Session", session); cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                            cmd.Parameters.AddWithValue("@Firm", organization);
                            con.Open(); cmd.ExecuteNonQuery(); con.Close();
                        }

                        // The inserts are done before the report form is created, so it can read
                        // the freshly filled preview table.
                        REPORT.PREVIEWOUTWARDBILLPRINTFORM outwardbill = new REPORT.PREVIEWOUTWARDBILLPRINTFORM();
                        // Values reach the report through its TRIPCFTDATA method called via a
                        // delPASSDATA delegate. Several arguments are the form's controls
                        // themselves, not their text.
                        delPASSDATA delbillpass = outwardbill.TRIPCFTDATA;
                        delbillpass(txtINVOICENO, txtBILLTOID, txtBILLTONAME, cmbBILLFORMAT, billformat, alloweddecimalw,session,cmbFIRM,organization);
                        // Show is non-modal, so this form stays usable while the preview is open.
                        outwardbill.Show();

                        // All four lookup grids are cleared and hidden so no suggestion list stays
                        // over the form after the preview opens.
                        dgvVehOwnerList.DataSource = null;dgvVehOwnerList.Visible = false;dgvSourceList.DataSource=null;dgvSourceList.Visible=false;dgvDestinationList.DataSource=null;
                        dgvDestinationList.Visible = false;dgvBillToList.DataSource=null;dgvBillToList.Visible=false;
                    }
                }
            }
            catch (SqlException ex) { MessageBox.Show(ex.Message, "ERROR 1148", MessageBoxButtons.OK, MessageBoxIcon.Error); }
            catch (Exception ex) { MessageBox.Show(ex.Message, "ERROR 1152", MessageBoxButtons.OK, MessageBoxIcon.Error); }
            finally
            {
                // Runs after success or any caught error. Closing an already closed SqlConnection
                // does nothing, so the repeated Close calls are harmless.
                con.Close();
            }
        }
        #endregion
        #region BINDING
        /// <summary>
        /// Fills the firm combo with every organization name. SelectedIndex -1 leaves no firm
        /// chosen, so cmbFIRM.Text is empty until the user picks one. Errors are swallowed, leaving
        /// the combo as it was.
        /// </summary>
        private void BINDCOMPANY()
        {
            try
            {
                // Fill opens and closes the connection itself when it is closed. The da and
                // dsCMPINFO fields are overwritten on each call.
                String sql = "select Organization_Name from PCSNP_FIRM"; da = new SqlDataAdapter(sql, con);
                dsCMPINFO = new DataSet(); da.Fill(dsCMPINFO, "PCSNP_FIRM");
                // With zero rows the combo keeps its previous data source, because this method
                // does not clear it first.
                if (dsCMPINFO.Tables["PCSNP_FIRM"].Rows.Count > 0)
                {
                    cmbFIRM.DataSource = dsCMPINFO.Tables["PCSNP_FIRM"];
                    cmbFIRM.DisplayMember = "Organization_Name";
                    cmbFIRM.SelectedIndex = -1;
                }
            }
            catch (SqlException) { }
            catch (Exception) { }
            finally { con.Close(); }
        }
        /// <summary>
        /// Clearing DataSource first means an empty or failed query leaves the settlement combo
        /// empty rather than showing a stale list.
        /// </summary>
        private void BINDSETTMODE()
        {
            try
            {
                cmbSETTMODE.DataSource = null;
                String sql = "select Settlement_Code from PCSNP_SETTLEMENTMASTER"; da = new SqlDataAdapter(sql, con);
                dsSETTMODE = new DataSet(); da.Fill(dsSETTMODE, "PCSNP_SETTLEMENTMASTER");
                if (dsSETTMODE.Tables["PCSNP_SETTLEMENTMASTER"].Rows.Count > 0)
                {
                    cmbSETTMODE.DataSource = dsSETTMODE.Tables["PCSNP_SETTLEMENTMASTER"];
                    cmbSETTMODE.DisplayMember = "Settlement_Code";
                    // No settlement mode is preselected after binding.
                    cmbSETTMODE.SelectedIndex = -1;
                }
            }
            catch (SqlException) { }
            catch (Exception) { }
            finally { con.Close(); }
        }
        /// <summary>
        /// Lists active tax structures whose STType equals the form's statetype or is 'NE', ordered
        /// by code. Unlike the firm combo, the first code is preselected.
        /// </summary>
        private void BINDTAX()
        {
            try
            {
                cmbTAX.DataSource = null;
                // The string 'NE' rows are included whatever statetype holds. An unset statetype
                // still returns them.
                String sql = "select Tax_Structure_Code from PCSNP_TAXSTRUCTURE where Status='A-Active' and( STType=@STType or STType='NE') order by Tax_Structure_Code";
                da = new SqlDataAdapter(sql, con); da.SelectCommand.Parameters.AddWithValue("@STType", statetype);
                ds = new DataSet(); da.Fill(ds, "PCSNP_TAXSTRUCTURE");
                if (ds.Tables["PCSNP_TAXSTRUCTURE"].Rows.Count > 0)
                {
                    cmbTAX.DataSource = ds.Tables["PCSNP_TAXSTRUCTURE"];
                    cmbTAX.DisplayMember = "Tax_Structure_Code";
                    cmbTAX.SelectedIndex = 0;
                }
            }
            catch (SqlException) { }
            catch (Exception) { }
            finally { con.Close(); }
        }

        /// <summary>
        /// Binds active outward bill formats in FormatId order, preselects the first, then applies
        /// the billformat field.
        /// </summary>
        private void BINDBILLFORMAT()
        {
            try
            {
                cmbBILLFORMAT.DataSource = null;
                String sql = "select FormatName from PCSNP_BILLFORMATCONFIG where FormatType=@FormatType and FormatStatus=@FormatStatus order by FormatId";
                da = new SqlDataAdapter(sql, con); da.SelectCommand.Parameters.AddWithValue("@FormatType", "OUTWARD BILL");
                da.SelectCommand.Parameters.AddWithValue("@FormatStatus", "Active");
                ds = new DataSet(); da.Fill(ds, "PCSNP_BILLFORMATCONFIG");
                if (ds.Tables["PCSNP_BILLFORMATCONFIG"].Rows.Count > 0)
                {
                    cmbBILLFORMAT.DataSource = ds.Tables["PCSNP_BILLFORMATCONFIG"];
                    cmbBILLFORMAT.DisplayMember = "FormatName";
                    cmbBILLFORMAT.SelectedIndex = 0;
                }
                // Runs even when no rows came back. Setting Text after binding lets the billformat
                // value override the first-item default when it matches a listed format.
                cmbBILLFORMAT.Text = billformat;
            }
            catch (SqlException) { }
            catch (Exception) { }
            finally { con.Close(); }
        }

        /// <summary>
        /// Calls the GETBILLSERIES procedure for the "Bill" transaction of the current session,
        /// firm and sub-firm. It puts the returned prefix and number into the invoice boxes. On any
        /// error the boxes keep their previous text.
        /// </summary>
        private void GETBILLSERIESBIND()
        {
            try
            {
                cmd = new SqlCommand("GETBILLSERIES", con); cmd.CommandType = CommandType.StoredProcedure; cmd.Parameters.AddWithValue("@Transaction_Description", "Bill"); cmd.Parameters.AddWithValue("@Session", session);
                cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                cmd.Parameters.AddWithValue("@Firm", organization);
                // Variable-length output parameters need an explicit size; 30 characters is the
                // most each returned value can carry.
                cmd.Parameters.Add("@CurrPrefix", System.Data.SqlDbType.VarChar, 30);
                cmd.Parameters.Add("@CurrNo", System.Data.SqlDbType.VarChar, 30); cmd.Parameters["@CurrPrefix"].Direction = System.Data.ParameterDirection.Output;
                cmd.Parameters["@CurrNo"].Direction = System.Data.ParameterDirection.Output;
                con.Open(); cmd.ExecuteNonQuery(); con.Close();
                // Output values are read only after ExecuteNonQuery completes. A NULL output
                // becomes an empty string through DBNull's ToString.
                txtINVPREFIX.Text = cmd.Parameters["@CurrPrefix"].Value.ToString();
                txtINVOICENO.Text = cmd.Parameters["@CurrNo"].Value.ToString();
            }
            catch (SqlException) { }
            catch (Exception) { }
            finally { con.Close(); }
        }
        private String VEHICLEEXIST()
        {
            try
            {
                cmd = new SqlCommand("SP_VEHICLE_EXIST", con); cmd.CommandType = CommandType.StoredProcedure; cmd.Parameters.AddWithValue("@Action", "1"); cmd.Parameters.AddWithValue("@VehicleNo", txtVEHICLENO.Text.Trim());
                cmd.Parameters.Add("@result", System.Data.SqlDbType.VarChar, 50);
                cmd.Parameters["@result"].Direction = System.Data.ParameterDirection.Output; con.Open(); cmd.ExecuteNonQuery(); con.Close();
                // The finally block still runs after this return, closing the shared connection.
                return cmd.Parameters["@result"].Value.ToString();
            }
            catch (SqlException) { return "Does Not Exist"; }
            catch (Exception) { return "Does Not Exist"; }
            finally { con.Close(); }
        }
        /// <summary>
        /// Same pattern as VEHICLEEXIST, calling SP_PARTICULAR_EXIST with action "MATERIAL" for the
        /// trimmed material text. Failures are also reported as "Does Not Exist".
        /// </summary>
        private String MATERIALEXIST()
        {
            try
            {
                cmd = new SqlCommand("SP_PARTICULAR_EXIST", con); cmd.CommandType = CommandType.StoredProcedure; cmd.Parameters.AddWithValue("@Action", "MATERIAL");
                cmd.Parameters.AddWithValue("@Particular", txtMATERIAL.Text.Trim());
                cmd.Parameters.Add("@result", System.Data.SqlDbType.VarChar, 50);
                cmd.Parameters["@result"].Direction = System.Data.ParameterDirection.Output; con.Open(); cmd.ExecuteNonQuery(); con.Close();
                return cmd.Parameters["@result"].Value.ToString();
            }
            catch (SqlException) { return "Does Not Exist"; }
            catch (Exception) { return "Does Not Exist"; }
            finally { con.Close(); }
        }
        #endregion
    }
}
