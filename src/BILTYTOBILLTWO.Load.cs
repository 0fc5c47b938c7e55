/*
 * Sets up a bill entry form and, in modify mode, reloads a saved bill into it: its bilty rows, its
 * settlement rows and its header fields. The Load handler reads session values from the owning
 * LOGIN form, display and decimal settings from an INI file, and round-off, firm, permission and
 * default-owner data from SQL Server. The invoice-number handler depends on fields that Load fills
 * (organization, session, alloweddecimalw, selfvehiclemark, vehproid), so Load must run before the
 * user types a bill number. All queries share the form's con connection and da adapter, and each
 * method closes con in its finally block.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Speech.Synthesis;
using System.Windows.Forms;
using TRANSPORTMANAGEMENTSOFTWARE.CLASS;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class BILTYTOBILLTWO : Form
    {
        /// <summary>
        /// Runs on every change to the invoice number, so each keystroke in modify mode re-queries
        /// the database; any number that matches no bill leaves both grids empty and the header
        /// fields at their reset values.
        /// </summary>
        private void txtINVOICENO_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Both conditions must hold; otherwise typing a number changes nothing on the
                // form.
                if (rbtnMODIFY.Checked == true && chkENABLED.Checked == true)
                {
                    // The DataSource is cleared first because a DataGridView does not allow
                    // Rows.Clear while it is data-bound.
                    dgvBILL.DataSource = null;
                    dgvBILL.Rows.Clear();

                    dgvSETTMODE.DataSource = null;
                    dgvSETTMODE.Rows.Clear();

                    // These values are reset so a previous bill's uid, TDS, fuel and from/to
                    // values do not carry over when the new number finds no bill; the first
                    // RECALCULATE runs on these reset values.
                    obuid = ""; txtTDSPER.Text = ""; txtISFUELP.Text = ""; fromwp = ""; towp = "";
                    // Both flags stay true unless a bill header row is found below, where they are
                    // set to false.
                    isFuelAct = true;
                    isDiscAct = true;
                    RECALCULATE();

                    // STR(x, 18, @allowedDecimalW) returns weights as right-aligned text rounded
                    // to the configured decimals, and LTRIM/RTRIM strip the padding; for example
                    // 12.3456 with 2 decimals comes back as "12.35". Rows are matched on bill
                    // number, type BILL, session, sub-firm and firm, giving one row per bilty on
                    // the bill.
                    string query = "select TH_ID,TH_BiltyNo,TH_BiltyDate,TH_VehicleNo,TH_FPartyId,TH_FPartyName,TH_TPartyId,TH_TPartyName,TH_PARTICULAR,TH_SACCODE,LTRIM(RTRIM(STR(TH_GrossWeight, 18, @allowedDecimalW))) AS TH_GrossWeight,LTRIM(RTRIM(STR(TH_TareWeight, 18, @allowedDecimalW))) AS TH_TareWeight,LTRIM(RTRIM(STR(TH_LWPER, 18, @allowedDecimalW))) AS TH_LWPER,LTRIM(RTRIM(STR(TH_NetWeight, 18, @allowedDecimalW))) AS TH_NetWeight,TH_BillRate,TH_TAXCODE,TH_DISCPER,TH_DISCAMT,TH_GROSSAMOUNT,TH_TAX,TH_TAXAMT,TH_NONTAXAMT,TH_TAXPER,TH_SGSTPER,TH_SGSTAMT,TH_CGSTPER,TH_CGSTAMT,TH_CESSPER,TH_CESSAMT,TH_BILLTHID,TH_TripType,TH_FuelAmt,TH_AdjustFuel,TH_DriverTripAmt,TH_AdjustCash,TH_LoadingRate,TH_LoadingAmount,TH_UnLoadingRate,TH_UnLoadingAmount,TH_AltSlipNo,TH_DEFAMT from PCSNP_TRIPHISTORY where TH_No=@TH_No and TH_Type=@TH_Type and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";
                    da = new SqlDataAdapter(query, con);
                    da.SelectCommand.Parameters.AddWithValue("@allowedDecimalW", alloweddecimalw);
                    da.SelectCommand.Parameters.AddWithValue("@TH_No", txtINVOICENO.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@TH_Type", "BILL");
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Firm", organization);
                    dtBILLDETAIL = new DataTable();
                    da.Fill(dtBILLDETAIL);
                    if (dtBILLDETAIL.Rows.Count > 0)
                    {
                        // With auto-generation off, only the designer columns appear; columns 1 to
                        // 41 are bound by DataPropertyName in the order of the SELECT list, and
                        // column 0 is left unbound. The Name is set as well, so cells can be
                        // addressed by column name.
                        dgvBILL.AutoGenerateColumns = false;

                        dgvBILL.Columns[1].Name = "TH_ID";
                        dgvBILL.Columns[1].DataPropertyName = "TH_ID";

                        dgvBILL.Columns[2].Name = "TH_BiltyNo";
                        dgvBILL.Columns[2].DataPropertyName = "TH_BiltyNo";

                        dgvBILL.Columns[3].Name = "TH_BiltyDate";
                        dgvBILL.Columns[3].DataPropertyName = "TH_BiltyDate";

                        dgvBILL.Columns[4].Name = "TH_VehicleNo";
                        dgvBILL.Columns[4].DataPropertyName = "TH_VehicleNo";

                        dgvBILL.Columns[5].Name = "TH_FPartyId";
                        dgvBILL.Columns[5].DataPropertyName = "TH_FPartyId";

                        dgvBILL.Columns[6].Name = "TH_FPartyName";
                        dgvBILL.Columns[6].DataPropertyName = "TH_FPartyName";

                        dgvBILL.Columns[7].Name = "TH_TPartyId";
                        dgvBILL.Columns[7].DataPropertyName = "TH_TPartyId";

                        dgvBILL.Columns[8].Name = "TH_TPartyName";
                        dgvBILL.Columns[8].DataPropertyName = "TH_TPartyName";

                        dgvBILL.Columns[9].Name = "TH_PARTICULAR";
                        dgvBILL.Columns[9].DataPropertyName = "TH_PARTICULAR";

                        dgvBILL.Columns[10].Name = "TH_SACCODE";
                        dgvBILL.Columns[10].DataPropertyName = "TH_SACCODE";

                        dgvBILL.Columns[11].Name = "TH_GrossWeight";
                        dgvBILL.Columns[11].DataPropertyName = "TH_GrossWeight";

                        dgvBILL.Columns[12].Name = "TH_TareWeight";
                        dgvBILL.Columns[12].DataPropertyName = "TH_TareWeight";

                        dgvBILL.Columns[13].Name = "TH_LWPER";
                        dgvBILL.Columns[13].DataPropertyName = "TH_LWPER";

                        dgvBILL.Columns[14].Name = "TH_NetWeight";
                        dgvBILL.Columns[14].DataPropertyName = "TH_NetWeight";

                        dgvBILL.Columns[15].Name = "TH_BillRate";
                        dgvBILL.Columns[15].DataPropertyName = "TH_BillRate";

                        dgvBILL.Columns[16].Name = "TH_TAXCODE";
                        dgvBILL.Columns[16].DataPropertyName = "TH_TAXCODE";

                        dgvBILL.Columns[17].Name = "TH_DISCPER";
                        dgvBILL.Columns[17].DataPropertyName = "TH_DISCPER";

                        dgvBILL.Columns[18].Name = "TH_DISCAMT";
                        dgvBILL.Columns[18].DataPropertyName = "TH_DISCAMT";

                        dgvBILL.Columns[19].Name = "TH_GROSSAMOUNT";
                        dgvBILL.Columns[19].DataPropertyName = "TH_GROSSAMOUNT";

                        dgvBILL.Columns[20].Name = "TH_TAX";
                        dgvBILL.Columns[20].DataPropertyName = "TH_TAX";

                        dgvBILL.Columns[21].Name = "TH_TAXAMT";
                        dgvBILL.Columns[21].DataPropertyName = "TH_TAXAMT";

                        dgvBILL.Columns[22].Name = "TH_NONTAXAMT";
                        dgvBILL.Columns[22].DataPropertyName = "TH_NONTAXAMT";

                        dgvBILL.Columns[23].Name = "TH_TAXPER";
                        dgvBILL.Columns[23].DataPropertyName = "TH_TAXPER";

                        dgvBILL.Columns[24].Name = "TH_SGSTPER";
                        dgvBILL.Columns[24].DataPropertyName = "TH_SGSTPER";

                        dgvBILL.Columns[25].Name = "TH_SGSTAMT";
                        dgvBILL.Columns[25].DataPropertyName = "TH_SGSTAMT";

                        dgvBILL.Columns[26].Name = "TH_CGSTPER";
                        dgvBILL.Columns[26].DataPropertyName = "TH_CGSTPER";

                        dgvBILL.Columns[27].Name = "TH_CGSTAMT";
                        dgvBILL.Columns[27].DataPropertyName = "TH_CGSTAMT";

                        dgvBILL.Columns[28].Name = "TH_CESSPER";
                        dgvBILL.Columns[28].DataPropertyName = "TH_CESSPER";

                        dgvBILL.Columns[29].Name = "TH_CESSAMT";
                        dgvBILL.Columns[29].DataPropertyName = "TH_CESSAMT";

                        dgvBILL.Columns[30].Name = "TH_BILLTHID";
                        dgvBILL.Columns[30].DataPropertyName = "TH_BILLTHID";

                        dgvBILL.Columns[31].Name = "TH_TripType";
                        dgvBILL.Columns[31].DataPropertyName = "TH_TripType";

                        dgvBILL.Columns[32].Name = "TH_FuelAmt";
                        dgvBILL.Columns[32].DataPropertyName = "TH_FuelAmt";

                        dgvBILL.Columns[33].Name = "TH_AdjustFuel";
                        dgvBILL.Columns[33].DataPropertyName = "TH_AdjustFuel";

                        dgvBILL.Columns[34].Name = "TH_DriverTripAmt";
                        dgvBILL.Columns[34].DataPropertyName = "TH_DriverTripAmt";

                        dgvBILL.Columns[35].Name = "TH_AdjustCash";
                        dgvBILL.Columns[35].DataPropertyName = "TH_AdjustCash";

                        dgvBILL.Columns[36].Name = "TH_LoadingRate";
                        dgvBILL.Columns[36].DataPropertyName = "TH_LoadingRate";

                        dgvBILL.Columns[37].Name = "TH_LoadingAmount";
                        dgvBILL.Columns[37].DataPropertyName = "TH_LoadingAmount";

                        dgvBILL.Columns[38].Name = "TH_UnLoadingRate";
                        dgvBILL.Columns[38].DataPropertyName = "TH_UnLoadingRate";

                        dgvBILL.Columns[39].Name = "TH_UnLoadingAmount";
                        dgvBILL.Columns[39].DataPropertyName = "TH_UnLoadingAmount";

                        dgvBILL.Columns[40].Name = "TH_AltSlipNo";
                        dgvBILL.Columns[40].DataPropertyName = "TH_AltSlipNo";

                        dgvBILL.Columns[41].Name = "TH_DEFAMT";
                        dgvBILL.Columns[41].DataPropertyName = "TH_DEFAMT";

                        // The table is bound only after every column has its DataPropertyName, so
                        // each value lands in its mapped column.
                        dgvBILL.DataSource = dtBILLDETAIL;
                    }

                    // Settlement lines are matched on the same bill number, session, sub-firm and
                    // firm, with form type BILL.
                    query = "select SETTBILLMODE,SETTBILLAMOUNT,SETTCHEQUE,SETTCHEQUEDATE,SETTBANKID,SETTBANKNAME,SETTREMARK from PCSNP_SETTBILLMASTER where SETTBILLNO=@SETTBILLNO and SETTFORM=@SETTFORM and SESSION=@SESSION and SUBFIRM=@SUBFIRM and FIRM=@FIRM";
                    da = new SqlDataAdapter(query, con);
                    da.SelectCommand.Parameters.AddWithValue("@SETTBILLNO", txtINVOICENO.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@SETTFORM", "BILL");
                    da.SelectCommand.Parameters.AddWithValue("@SESSION", session);
                    da.SelectCommand.Parameters.AddWithValue("@SUBFIRM", cmbFIRM.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@FIRM", organization);
                    dtBILLSETTLE = new DataTable();
                    da.Fill(dtBILLSETTLE);
                    if (dtBILLSETTLE.Rows.Count > 0)
                    {
                        // Columns 1 to 7 map to the settlement fields in SELECT order; column 0 is
                        // not bound.
                        dgvSETTMODE.AutoGenerateColumns = false;

                        dgvSETTMODE.Columns[1].Name = "SETTBILLMODE";
                        dgvSETTMODE.Columns[1].DataPropertyName = "SETTBILLMODE";

                        dgvSETTMODE.Columns[2].Name = "SETTBILLAMOUNT";
                        dgvSETTMODE.Columns[2].DataPropertyName = "SETTBILLAMOUNT";

                        dgvSETTMODE.Columns[3].Name = "SETTCHEQUE";
                        dgvSETTMODE.Columns[3].DataPropertyName = "SETTCHEQUE";

                        dgvSETTMODE.Columns[4].Name = "SETTCHEQUEDATE";
                        dgvSETTMODE.Columns[4].DataPropertyName = "SETTCHEQUEDATE";

                        dgvSETTMODE.Columns[5].Name = "SETTBANKID";
                        dgvSETTMODE.Columns[5].DataPropertyName = "SETTBANKID";

                        dgvSETTMODE.Columns[6].Name = "SETTBANKNAME";
                        dgvSETTMODE.Columns[6].DataPropertyName = "SETTBANKNAME";

                        dgvSETTMODE.Columns[7].Name = "SETTREMARK";
                        dgvSETTMODE.Columns[7].DataPropertyName = "SETTREMARK";

                        dgvSETTMODE.DataSource = dtBILLSETTLE;
                    }

                    // The header values repeat on every bilty row of the bill, so DISTINCT
                    // collapses them to one row when they agree; only row 0 is read below, so if
                    // rows differ, the first one returned wins.
                    query = "select distinct TH_Prefix,TH_Date,TH_FromWP,TH_ToWP,TH_ISTDS,TH_TDSPER,TH_TDSAMT,TH_ISFUEL,TH_IWBFUELAMT,TH_PFUELAMT,TH_IFUELAMT,TH_ISDISC,TH_EXTRALABEL1,TH_EXPENSESAL,TH_EXPENSES,TH_EXTRALABEL2,TH_HAULTINGAL,TH_HAULTING,TH_EXTRALABEL3,TH_EXTRAAL,TH_EXTRA,TH_AMOUNT,TH_TDSROUNDOFF,TH_FPartyId,TH_FPartyName,TH_TPartyId,TH_TPartyName,TH_BillToId,TH_BillToName,TH_Uid,TH_EntryType,TH_ERTripRemark,TH_Remark from PCSNP_TRIPHISTORY where TH_No=@TH_No and TH_Type=@TH_Type and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";
                    da = new SqlDataAdapter(query, con);
                    da.SelectCommand.Parameters.AddWithValue("@TH_No", txtINVOICENO.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@TH_Type", "BILL");
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Firm", organization);
                    dsBILLINFO = new DataSet();
                    da.Fill(dsBILLINFO, "PCSNP_TRIPHISTORY");
                    if (dsBILLINFO.Tables["PCSNP_TRIPHISTORY"].Rows.Count > 0)
                    {
                        // seriesprefix keeps the loaded prefix alongside the text box that shows
                        // it.
                        seriesprefix = dsBILLINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_Prefix"].ToString();
                        txtINVPREFIX.Text = dsBILLINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_Prefix"].ToString();
                        // The date is parsed from its string form, so a value that does not parse
                        // under the current culture throws and is reported by the catch, leaving
                        // the remaining fields unloaded.
                        dateBill.Value = Convert.ToDateTime(dsBILLINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_Date"].ToString());

                        // fromwp and towp are held in fields only; they are not shown in any
                        // control here.
                        fromwp = dsBILLINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_FromWP"].ToString();
                        towp = dsBILLINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_ToWP"].ToString();

                        txtBILLTOID.Text = dsBILLINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_BillToId"].ToString();
                        txtBILLTONAME.Text = dsBILLINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_BillToName"].ToString();

                        cmbENTRYTYPE.Text = dsBILLINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_EntryType"].ToString();

                        // Convert.ToBoolean throws on a DBNull value, so a NULL flag stops the
                        // load at this point and the catch shows the message.
                        chkISTDS.Checked = Convert.ToBoolean(dsBILLINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_ISTDS"]);
                        txtTDSPER.Text = dsBILLINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_TDSPER"].ToString();
                        txtTDSAMT.Text = dsBILLINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_TDSAMT"].ToString();

                        chkISFUEL.Checked = Convert.ToBoolean(dsBILLINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_ISFUEL"]);
                        txtISFUELP.Text = dsBILLINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_PFUELAMT"].ToString();
                        txtISFUELI.Text = dsBILLINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_IFUELAMT"].ToString();

                        // Setting the flag, then false, then the flag again means that when the
                        // stored value is true, CheckedChanged fires on the way to false and again
                        // on the way back, even if the box was already checked. When the stored
                        // value is false, the box simply ends unchecked.
                        chkISDISCOUNT.Checked = Convert.ToBoolean(dsBILLINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_ISDISC"]);
                        chkISDISCOUNT.Checked = false;
                        chkISDISCOUNT.Checked = Convert.ToBoolean(dsBILLINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_ISDISC"]);

                        txtEXTRALABEL1.Text = dsBILLINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_EXTRALABEL1"].ToString();
                        cmbOTHCHGAL.Text = dsBILLINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_EXPENSESAL"].ToString();
                        txtOTHCHG.Text = dsBILLINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_EXPENSES"].ToString();

                        txtEXTRALABEL2.Text = dsBILLINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_EXTRALABEL2"].ToString();
                        cmbHAULTINGAL.Text = dsBILLINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_HAULTINGAL"].ToString();
                        txtHAULTING.Text = dsBILLINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_HAULTING"].ToString();

                        txtEXTRALABEL3.Text = dsBILLINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_EXTRALABEL3"].ToString();
                        cmbEXTRAAL.Text = dsBILLINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_EXTRAAL"].ToString();
                        txtEXTRA.Text = dsBILLINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_EXTRA"].ToString();

                        txtDESCRIPTION.Text = dsBILLINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_ERTripRemark"].ToString();
                        // obuid holds the loaded bill's uid; it stays empty when no header row was
                        // found.
                        obuid = dsBILLINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_Uid"].ToString();

                        // The flags are cleared only after a header has been loaded, so later code
                        // can tell a loaded bill from the reset state.
                        isFuelAct = false;
                        isDiscAct = false;

                        // Focus moves to the bill date once a bill has been loaded.
                        dateBill.Focus();
                    }

                    // The second RECALCULATE runs on the loaded rows and header values, after the
                    // reset pass above.
                    RECALCULATE();

                    // The same permission test gates DEFOWNERTRANSPORT in Load, which is where
                    // vehproid comes from for the stored-procedure call below.
                    if (selfvehiclemark == true || gettype.Equals("Admin") || gettype.Equals("T"))
                    {
                        // One stored-procedure call is made per grid row, with the vehicle number
                        // taken from column 4 (TH_VehicleNo).
                        foreach (DataGridViewRow row in dgvBILL.Rows)
                        {
                            cmd = new SqlCommand("SP_SELFVEHICLE_EXIST", con);
                            cmd.CommandType = CommandType.StoredProcedure;
                            cmd.Parameters.AddWithValue("@Action", "1");
                            cmd.Parameters.AddWithValue("@VehicleNo", row.Cells[4].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@VehicleProId", vehproid);
                            cmd.Parameters.Add("@result", SqlDbType.VarChar, 50);
                            // The procedure reports through this VarChar(50) output parameter
                            // rather than through a result set.
                            cmd.Parameters["@result"].Direction = ParameterDirection.Output;

                            // The connection is opened and closed around each call; if
                            // ExecuteNonQuery throws, the finally block below closes it.
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();

                            // Only the exact text "Exist" marks the row; a DBNull output becomes
                            // an empty string through ToString and leaves the row unmarked.
                            if (cmd.Parameters["@result"].Value.ToString().Equals("Exist"))
                            {
                                dgvBILL.Rows[row.Index].DefaultCellStyle.BackColor = Color.Yellow;
                            }
                        }
                    }
                }
            }
            catch (SqlException ex)
            {
                // SQL errors and all other errors are both shown to the user and the handler
                // returns; grids and fields keep whatever had been loaded before the failure.
                MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // SqlDataAdapter.Fill opens and closes the connection itself, so this Close
                // matters mainly when an exception leaves the connection open during the
                // stored-procedure loop.
                con.Close();
            }
        }
        /// <summary>
        /// Writes the given bank code into lblBankId as it is, with no check on its content.
        /// </summary>
        public void PassBankCode(string p)
        {
            lblBankId.Text = p;
        }
        /// <summary>
        /// Prepares the form: session values from the owner, INI settings, column visibility,
        /// lookup data, permissions and list-grid layout. Any exception, such as a missing or
        /// non-LOGIN owner, is shown and stops the rest of the setup.
        /// </summary>
        private void BILLINGFORM_Load(object sender, EventArgs e)
        {
            try
            {
                // The cast throws if the owner is not a LOGIN form, and the next line fails if
                // there is no owner; both go to the catch.
                var owner = (LOGIN)Owner;
                date = owner.label9.Text;
                userlevel = owner.lbluserlevel.Text;
                // The organization is the text after the first "->" in the owner's title; for
                // "TMS->ABC LTD" IndexOf gives 3, and Substring(5) returns "ABC LTD". Without
                // "->", IndexOf returns -1, so only the first character is dropped.
                organization = owner.Text.Substring(owner.Text.IndexOf("->") + 2);
                session = owner.label13.Text;
                buid = owner.lbluid.Text;
                mname = System.Environment.MachineName;

                // All settings come from section SP of an INI file at a fixed path.
                IniFile MyIni = new IniFile("C:\\TMSOFTWAREREPORTS\\SETTING.ini");
                defgst = MyIni.IniReadValue("SP", "DEFGST");
                billformat = MyIni.IniReadValue("SP", "BILLFORMAT");
                cmpsettamt = MyIni.IniReadValue("SP", "CMPSETTAMT");
                billdateenb = MyIni.IniReadValue("SP", "BILLDATEENB");
                billdatetop = MyIni.IniReadValue("SP", "BILLDATETOP");
                checkonesettmode = MyIni.IniReadValue("SP", "CHECKONESETTMODE");
                dird = MyIni.IniReadValue("SP", "DIRD");
                bbvisbfuel = MyIni.IniReadValue("SP", "BBVISBFUEL");
                bbvisbcash = MyIni.IniReadValue("SP", "BBVISBCASH");
                bbvisblul = MyIni.IniReadValue("SP", "BBVISBLUL");
                bbvisbrst = MyIni.IniReadValue("SP", "BBVISBRST");
                bbvisbdef = MyIni.IniReadValue("SP", "BBVISBDEF");
                billbiltypath = MyIni.IniReadValue("SP", "BILLBILTYPATH");
                checkviewbiltyinfo = MyIni.IniReadValue("SP", "CHECKVIEWBILTYINFO");
                // These two values must be numeric; text that does not convert throws, which skips
                // the rest of Load. alloweddecimalw sets the number of weight decimals used by the
                // bill query.
                alloweddecimalw = Convert.ToInt32(MyIni.IniReadValue("SP", "DIBW"));
                alloweddecimalr = Convert.ToInt32(MyIni.IniReadValue("SP", "DIBR"));
                kdisa = MyIni.IniReadValue("SP", "KDISA");

                // Each group of controls and its grid columns is shown only when its flag is
                // exactly "Y" (case-sensitive); any other value hides it. Columns 32 and 33 are
                // the fuel amount and adjust-fuel columns bound in the invoice handler.
                label38.Visible = (bbvisbfuel.Equals("Y")) ? true : false;
                txtDieselAmt.Visible = (bbvisbfuel.Equals("Y")) ? true : false;
                chkAdjFuel.Visible = (bbvisbfuel.Equals("Y")) ? true : false;
                dgvBILL.Columns[32].Visible = (bbvisbfuel.Equals("Y")) ? true : false;
                dgvBILL.Columns[33].Visible = (bbvisbfuel.Equals("Y")) ? true : false;

                label41.Visible = (bbvisbcash.Equals("Y")) ? true : false;
                txtDriverCash.Visible = (bbvisbcash.Equals("Y")) ? true : false;
                chkAdjCash.Visible = (bbvisbcash.Equals("Y")) ? true : false;
                dgvBILL.Columns[34].Visible = (bbvisbcash.Equals("Y")) ? true : false;
                dgvBILL.Columns[35].Visible = (bbvisbcash.Equals("Y")) ? true : false;

                // Of the loading and unloading columns, only the amount columns 37 and 39 are
                // toggled; the rate columns 36 and 38 are not changed here.
                label43.Visible = (bbvisblul.Equals("Y")) ? true : false;
                txtLOADINGCHG.Visible = (bbvisblul.Equals("Y")) ? true : false;
                label44.Visible = (bbvisblul.Equals("Y")) ? true : false;
                txtUNLOADINGCHG.Visible = (bbvisblul.Equals("Y")) ? true : false;
                dgvBILL.Columns[37].Visible = (bbvisblul.Equals("Y")) ? true : false;
                dgvBILL.Columns[39].Visible = (bbvisblul.Equals("Y")) ? true : false;

                label45.Visible = (bbvisbrst.Equals("Y")) ? true : false;
                txtRSTNO.Visible = (bbvisbrst.Equals("Y")) ? true : false;
                dgvBILL.Columns[40].Visible = (bbvisbrst.Equals("Y")) ? true : false;

                label46.Visible = (bbvisbdef.Equals("Y")) ? true : false;
                txtADBLUE.Visible = (bbvisbdef.Equals("Y")) ? true : false;
                dgvBILL.Columns[41].Visible = (bbvisbdef.Equals("Y")) ? true : false;

                // Only the first TYPENAME for type BILTYTOBILL is used; with no row,
                // excelgenmethod keeps its previous value.
                string query0 = "select TYPENAME from PCSNP_TYPEID WHERE TYPE=@TYPE";
                da = new SqlDataAdapter(query0, con);
                da.SelectCommand.Parameters.AddWithValue("@TYPE", "BILTYTOBILL");
                dsEXCELGENTYPE = new DataSet();
                da.Fill(dsEXCELGENTYPE, "PCSNP_TYPEID");
                if (dsEXCELGENTYPE.Tables["PCSNP_TYPEID"].Rows.Count > 0)
                {
                    excelgenmethod = dsEXCELGENTYPE.Tables["PCSNP_TYPEID"].Rows[0]["TYPENAME"].ToString();
                }

                // Round-off settings come from the first row of PCSNP_ROUNDOFF; if the table is
                // empty, the four fields keep their previous values. A non-numeric RoundOffTax or
                // RoundOffValue throws and ends the setup.
                string query3 = "select RoundOffTax,RoundOffValue,Tax_Type,Value_Type from PCSNP_ROUNDOFF";
                da = new SqlDataAdapter(query3, con);
                ds = new DataSet();
                da.Fill(ds, "PCSNP_ROUNDOFF");
                if (ds.Tables["PCSNP_ROUNDOFF"].Rows.Count > 0)
                {
                    roundtax = Convert.ToDouble(ds.Tables["PCSNP_ROUNDOFF"].Rows[0]["RoundOffTax"].ToString());
                    roundvalue = Convert.ToDouble(ds.Tables["PCSNP_ROUNDOFF"].Rows[0]["RoundOffValue"].ToString());
                    taxtype = ds.Tables["PCSNP_ROUNDOFF"].Rows[0]["Tax_Type"].ToString();
                    valuetype = ds.Tables["PCSNP_ROUNDOFF"].Rows[0]["Value_Type"].ToString();
                }

                // BINDCOMPANY runs before the default firm text is set on cmbFIRM.
                BINDCOMPANY();

                // The default sub-firm is the first organization with User_Level 'T'.
                string query = "select Organization_Name from PCSNP_ORGANIZATION where User_Level='T'";
                da = new SqlDataAdapter(query, con);
                ds = new DataSet();
                da.Fill(ds, "PCSNP_ORGANIZATION");
                if (ds.Tables["PCSNP_ORGANIZATION"].Rows.Count > 0)
                {
                    cmbFIRM.Text = ds.Tables["PCSNP_ORGANIZATION"].Rows[0]["Organization_Name"].ToString();
                }

                // These binds run only after cmbFIRM has its default text.
                BINDSETTMODE();
                BINDTAX();
                BINDBILLFORMAT();
                GETBILLSERIESBIND();

                // Admin and T users get all permission flags set to false, but each feature check
                // (see below and in the invoice handler) also tests for these user types, so they
                // keep access. keepdateinseqadmin is true unless KDISA is exactly "N".
                if (gettype.Equals("Admin") || gettype.Equals("T"))
                {
                    deleteoutwardbill = false;
                    deleteoutwardbillbilty = false;
                    selfvehiclemark = false;
                    generateexcelbiltybill = false;
                    viewbillbiltyinfo = false;
                    keepdateinseq = false;
                    keepdateinseqadmin = kdisa.Equals("N") ? false : true;
                }
                else
                {
                    // Only the six listed menu names are fetched for the current user; IsTrue
                    // decides each flag.
                    string query1 = "select MenuName,IsActive,IsTrue from PCSNP_USERPERMISSION where UserId=@UserId and MenuName IN ('DELETE OUTWARD BILL','DELETE OUTWARD BILL BILTY','SELF VEHICLE MARK','GENERATE EXCEL OF BILTY BILL','VIEW BILL BILTY INFO','KEEP BILL DATE(SEQ)')";
                    da = new SqlDataAdapter(query1, con);
                    da.SelectCommand.Parameters.AddWithValue("@UserId", userid);
                    dtMENU = new DataTable();
                    da.Fill(dtMENU);
                    if (dtMENU.Rows.Count > 0)
                    {
                        // Each row sets the flag whose menu name matches exactly. Boolean.Parse
                        // accepts only "True" or "False" (any case, surrounding spaces allowed)
                        // and throws on anything else. Flags whose menu is absent keep their
                        // previous value, and keepdateinseqadmin is not assigned in this branch.
                        foreach (DataRow dataRow in dtMENU.AsEnumerable())
                        {
                            if (dataRow["MenuName"].ToString().Equals("DELETE OUTWARD BILL")) { deleteoutwardbill = Boolean.Parse(dataRow["IsTrue"].ToString()); }
                            if (dataRow["MenuName"].ToString().Equals("DELETE OUTWARD BILL BILTY")) { deleteoutwardbillbilty = Boolean.Parse(dataRow["IsTrue"].ToString()); }
                            if (dataRow["MenuName"].ToString().Equals("SELF VEHICLE MARK")) { selfvehiclemark = Boolean.Parse(dataRow["IsTrue"].ToString()); }
                            if (dataRow["MenuName"].ToString().Equals("GENERATE EXCEL OF BILTY BILL")) { generateexcelbiltybill = Boolean.Parse(dataRow["IsTrue"].ToString()); }
                            if (dataRow["MenuName"].ToString().Equals("VIEW BILL BILTY INFO")) { viewbillbiltyinfo = Boolean.Parse(dataRow["IsTrue"].ToString()); }
                            if (dataRow["MenuName"].ToString().Equals("KEEP BILL DATE(SEQ)")) { keepdateinseq = Boolean.Parse(dataRow["IsTrue"].ToString()); }
                        }
                    }
                    else
                    {
                        // With no permission rows at all, every flag is forced to false.
                        deleteoutwardbill = false;
                        deleteoutwardbillbilty = false;
                        selfvehiclemark = false;
                        generateexcelbiltybill = false;
                        viewbillbiltyinfo = false;
                        keepdateinseq = false;
                        keepdateinseqadmin = false;
                    }
                }

                // DEFOWNERTRANSPORT has to run here, because the yellow-row check in the invoice
                // handler passes vehproid under the same condition.
                if (selfvehiclemark == true || gettype.Equals("Admin") || gettype.Equals("T"))
                {
                    DEFOWNERTRANSPORT();
                }
                // The Excel button is only ever made visible here, never hidden.
                if (generateexcelbiltybill == true || gettype.Equals("Admin") || gettype.Equals("T"))
                {
                    toolStripExcel.Visible = true;
                }

                // The pop-up list grids get fixed sizes and positions in pixels.
                dgvVehOwnerList.Size = new Size(762, 378);
                dgvVehOwnerList.Location = new Point(219, 251);

                dgvSourceList.Size = new Size(844, 334);
                dgvSourceList.Location = new Point(137, 169);

                dgvDestinationList.Size = new Size(844, 334);
                dgvDestinationList.Location = new Point(137, 196);

                dgvBillToList.Size = new Size(844, 334);
                dgvBillToList.Location = new Point(137, 140);

                dgvMaterialList.Size = new Size(494, 378);
                dgvMaterialList.Location = new Point(327, 251);

                // Focus starts on the firm combo box.
                this.ActiveControl = cmbFIRM;
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                con.Close();
            }
        }
        /// <summary>
        /// Loads the first active party marked as default owner into vehproid and vehproname. If
        /// there is no such party or an error occurs, both fields keep their previous values,
        /// because all exceptions are silently ignored.
        /// </summary>
        private void DEFOWNERTRANSPORT()
        {
            try
            {
                string query = "select PartyId,PartyName from PCSNP_PARTYMASTER where DefOwner=@DefOwner and Status='Active'";
                da = new SqlDataAdapter(query, con);
                // The flag is passed as the string "True" and compared in SQL to the DefOwner
                // column.
                da.SelectCommand.Parameters.AddWithValue("@DefOwner", "True");
                dsDEFOWNER = new DataSet();
                da.Fill(dsDEFOWNER, "PCSNP_PARTYMASTER");
                if (dsDEFOWNER.Tables["PCSNP_PARTYMASTER"].Rows.Count > 0)
                {
                    vehproid = dsDEFOWNER.Tables["PCSNP_PARTYMASTER"].Rows[0]["PartyId"].ToString();
                    vehproname = dsDEFOWNER.Tables["PCSNP_PARTYMASTER"].Rows[0]["PartyName"].ToString();
                }
            }
            catch (SqlException)
            {
            }
            catch (Exception)
            {
            }
            finally
            {
                con.Close();
            }
        }
    }
}
