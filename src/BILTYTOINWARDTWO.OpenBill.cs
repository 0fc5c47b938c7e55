/*
 * Loads a saved inward bill into the form: detail rows go into the dgvBILL grid, and the
 * bill-level header goes into the form's text boxes and combo boxes. Two routes use the same
 * sequence, and both are parameterised by the reference number, session, sub-firm and firm.
 * PassBillNo is called from outside with a bill number. txtREFERENCENO_TextChanged reacts to
 * typing, but only while rbtnMODIFY is checked, and it also loads the extra label and extra amount
 * fields. Each route clears the grid, obuid and the two flags, then runs RECALCULATE. It then
 * fills the detail table and the header set, clears the flags only when a header row exists, and
 * runs RECALCULATE again.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class BILTYTOINWARDTWO : Form
    {
        /// <summary>
        /// Entry point for another form that hands over a bill number. The load runs whatever the
        /// state of rbtnMODIFY. Database and other errors are shown in a message box rather than
        /// thrown, so the caller cannot tell whether the load succeeded.
        /// </summary>
        public void PassBillNo(string p)
        {
            // Assigning Text here, outside the try, can raise txtREFERENCENO_TextChanged. In
            // modify mode that handler loads the bill first, and this method then reloads the same
            // bill over it. Fields this method does not set, such as the extra labels, keep the
            // handler's values.
            txtREFERENCENO.Text = p;
            try
            {
                // The grid is unbound before Rows.Clear, because a DataGridView does not allow
                // Rows.Clear while DataSource is set. If the query below finds no rows, the grid
                // stays empty and unbound.
                dgvBILL.DataSource = null;
                dgvBILL.Rows.Clear();

                // obuid is emptied so that a bill with no header row leaves no identifier from an
                // earlier load. It only gets a value again at the header step.
                obuid = "";

                // Both flags are set true before the first recalculation and become false only
                // after a header row is read. If no bill is found, they stay true.
                isFuelAct = true;
                isDiscAct = true;

                // This first call runs against the emptied grid, before any data is loaded. A
                // second call at the end of the method runs against the loaded data.
                RECALCULATE();

                // Sets the same value again. The WHERE parameters below read txtREFERENCENO.Text
                // back, trimmed, rather than using p.
                txtREFERENCENO.Text = p;

                // Detail query, one row per stored line of the bill. STR(x, 18, @allowedDecimalW)
                // turns the four weight columns into text with the configured number of decimals,
                // right-justified in 18 characters, and LTRIM/RTRIM removes the padding. For
                // example, with alloweddecimalw = 2, a gross weight of 1234.5678 comes back as the
                // string "1234.57". A value that needs more than 18 characters comes back as
                // asterisks. Other columns keep their database types.
                string selectQry = "select TH_ID,TH_BiltyNo,TH_BiltyDate,TH_VehicleNo,TH_FPartyId,TH_FPartyName,TH_TPartyId,TH_TPartyName,TH_PARTICULAR,TH_SACCODE,LTRIM(RTRIM(STR(TH_GrossWeight, 18, @allowedDecimalW))) AS TH_GrossWeight,LTRIM(RTRIM(STR(TH_TareWeight, 18, @allowedDecimalW))) AS TH_TareWeight,LTRIM(RTRIM(STR(TH_LWPER, 18, @allowedDecimalW))) AS TH_LWPER,LTRIM(RTRIM(STR(TH_NetWeight, 18, @allowedDecimalW))) AS TH_NetWeight,TH_FreightRate,TH_TAXCODE,TH_DISCPER,TH_DISCAMT,TH_GROSSAMOUNT,TH_TAX,TH_TAXAMT,TH_NONTAXAMT,TH_TAXPER,TH_SGSTPER,TH_SGSTAMT,TH_CGSTPER,TH_CGSTAMT,TH_CESSPER,TH_CESSAMT,TH_BILLTHID,TH_TripType,TH_FuelAmt,TH_AdjustFuel,TH_DriverTripAmt,TH_AdjustCash,TH_LoadingRate,TH_LoadingAmount,TH_UnLoadingRate,TH_UnLoadingAmount,TH_AltSlipNo,TH_DEFAMT from PCSNP_TRIPHISTORY where TH_No=@TH_No and TH_Type=@TH_Type and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";
                // The shared da field is replaced on each query. Only the connection is reused.
                da = new SqlDataAdapter(selectQry, con);

                // The decimals parameter must be an integer for STR. Its value comes from
                // alloweddecimalw, which is set outside this method.
                da.SelectCommand.Parameters.AddWithValue("@allowedDecimalW", alloweddecimalw);
                da.SelectCommand.Parameters.AddWithValue("@TH_No", txtREFERENCENO.Text.Trim());
                // Rows match only when all five conditions hold. The bill number, the fixed type
                // "INWARD BILL", the session, the sub-firm text in cmbFIRM and organization
                // together identify the bill. The same reference number under another sub-firm or
                // session is a different bill.
                da.SelectCommand.Parameters.AddWithValue("@TH_Type", "INWARD BILL");
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Firm", organization);
                dtBILLDETAIL = new DataTable();
                da.Fill(dtBILLDETAIL);

                // Column binding and grid data happen only when at least one detail row exists.
                if (dtBILLDETAIL.Rows.Count > 0)
                {
                    // With automatic generation off, the designer-built columns stay in place and
                    // show data only through the DataPropertyName set below. Each column also gets
                    // a Name so other code can read cells by column name. Column 0 is not touched
                    // here, so it stays as the designer defined it.
                    dgvBILL.AutoGenerateColumns = false;

                    // Indexes 1 to 41 must already exist in the designer. A missing index throws
                    // ArgumentOutOfRangeException, which the general catch reports, and the grid
                    // is left unbound.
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

                    // In this method the net-weight column is named TH_NetWeight, matching its
                    // data field.
                    dgvBILL.Columns[14].Name = "TH_NetWeight";
                    dgvBILL.Columns[14].DataPropertyName = "TH_NetWeight";

                    dgvBILL.Columns[15].Name = "TH_FreightRate";
                    dgvBILL.Columns[15].DataPropertyName = "TH_FreightRate";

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

                    // Binding comes last, after every column has its DataPropertyName, so the rows
                    // fill the mapped columns at once.
                    dgvBILL.DataSource = dtBILLDETAIL;
                }

                // Header query over the same five filters. DISTINCT collapses the per-line rows
                // into one row for each distinct combination of these bill-level values, and only
                // Rows[0] is read below. Of the columns returned, this method reads only the
                // prefix, invoice number, date, bill-to, shortage, fuel, expense, uid and remark
                // fields.
                string selectQry2 = "select distinct TH_Prefix,TH_InwardInvoiceNo,TH_Date,TH_ISTDS,TH_TDSPER,TH_TDSAMT,TH_ISFUEL,TH_IWBFUELAMT,TH_PFUELAMT,TH_IFUELAMT,TH_ISDISC,TH_SHORTAGEAL,TH_SHORTAGE,TH_FUELAL,TH_IWBFUELAMT,TH_EXPENSESAL,TH_EXPENSES,TH_AMOUNT,TH_TDSROUNDOFF,TH_FPartyId,TH_FPartyName,TH_TPartyId,TH_TPartyName,TH_BillToId,TH_BillToName,TH_Remark,TH_Uid,TH_EntryType from PCSNP_TRIPHISTORY where TH_No=@TH_No and TH_Type=@TH_Type and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";
                da = new SqlDataAdapter(selectQry2, con);

                da.SelectCommand.Parameters.AddWithValue("@TH_No", txtREFERENCENO.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@TH_Type", "INWARD BILL");
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Firm", organization);
                dsBILLINFO = new DataSet();
                // The result is filled into a table named PCSNP_TRIPHISTORY inside dsBILLINFO, so
                // the code below looks it up by that name.
                da.Fill(dsBILLINFO, "PCSNP_TRIPHISTORY");
                // With no header row, every header control keeps its previous value, obuid stays
                // empty and the flags stay true.
                if (dsBILLINFO.Tables["PCSNP_TRIPHISTORY"].Rows.Count > 0)
                {
                    // seriesprefix is a form-level field, so later code sees the prefix of the
                    // last bill loaded.
                    seriesprefix = dsBILLINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_Prefix"].ToString();
                    txtINVOICENO.Text = dsBILLINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_InwardInvoiceNo"].ToString();
                    // The date goes through ToString and then Convert.ToDateTime, so it is parsed
                    // with the current culture. A null date becomes an empty string, which throws
                    // FormatException. The general catch then reports it, and the controls after
                    // this line are not filled.
                    dateBill.Value = Convert.ToDateTime(dsBILLINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_Date"].ToString());

                    txtBILLTOID.Text = dsBILLINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_BillToId"].ToString();
                    txtBILLTONAME.Text = dsBILLINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_BillToName"].ToString();

                    cmbSHORTAGEAL.Text = dsBILLINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_SHORTAGEAL"].ToString();
                    txtSHORTAGE.Text = dsBILLINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_SHORTAGE"].ToString();
                    cmbFUELAL.Text = dsBILLINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_FUELAL"].ToString();
                    // txtISFUEL receives TH_IWBFUELAMT, not TH_ISFUEL.
                    txtISFUEL.Text = dsBILLINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_IWBFUELAMT"].ToString();
                    cmbEXPENSEAL.Text = dsBILLINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_EXPENSESAL"].ToString();
                    txtOTHEXP.Text = dsBILLINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_EXPENSES"].ToString();
                    // From here obuid holds the stored TH_Uid of the first header row.
                    obuid = dsBILLINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_Uid"].ToString();

                    txtREMARK.Text = dsBILLINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_Remark"].ToString();


                    // Cleared only after the header controls are filled, so that the second
                    // RECALCULATE runs with both flags false.
                    isFuelAct = false;
                    isDiscAct = false;

                    // Focus goes to the bill date once a bill has loaded.
                    dateBill.Focus();
                }
                // This recalculation runs whether or not any rows were found. With an empty result
                // it repeats the cleared-state calculation with the flags still true.
                RECALCULATE();
            }
            catch (SqlException ex)
            {
                // SqlException is caught before Exception, because C# requires the more specific
                // catch to come first. Otherwise every error would show under the generic caption.
                MessageBox.Show(ex.Message, "Database Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Fill opens and closes the connection itself when it finds it closed. This Close
                // covers the case where con was already open on entry, and it runs after both
                // success and error.
                con.Close();
            }
        }

        /// <summary>
        /// Only fills the vehicle number box. No lookup or recalculation follows.
        /// </summary>
        public void PassVehicleNo(string p)
        {
            txtVEHICLENO.Text = p;
        }

        /// <summary>
        /// Runs on every change to txtREFERENCENO, including each keystroke and the assignment in
        /// PassBillNo. Outside modify mode it does nothing but reach the finally block, which still
        /// closes con. In modify mode each change runs both queries, so partial numbers typed on
        /// the way usually find no rows and reset the form.
        /// </summary>
        private void txtREFERENCENO_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (rbtnMODIFY.Checked)
                {

                    // Same reset order as PassBillNo: unbind, then clear rows, empty obuid, set
                    // both flags true and run the first recalculation.
                    dgvBILL.DataSource = null;
                    dgvBILL.Rows.Clear();

                    obuid = "";

                    isFuelAct = true;
                    isDiscAct = true;

                    RECALCULATE();

                    // Same detail query as in PassBillNo, with the four weights returned as
                    // trimmed text using alloweddecimalw decimals.
                    string selectQry = "select TH_ID,TH_BiltyNo,TH_BiltyDate,TH_VehicleNo,TH_FPartyId,TH_FPartyName,TH_TPartyId,TH_TPartyName,TH_PARTICULAR,TH_SACCODE,LTRIM(RTRIM(STR(TH_GrossWeight, 18, @allowedDecimalW))) AS TH_GrossWeight,LTRIM(RTRIM(STR(TH_TareWeight, 18, @allowedDecimalW))) AS TH_TareWeight,LTRIM(RTRIM(STR(TH_LWPER, 18, @allowedDecimalW))) AS TH_LWPER,LTRIM(RTRIM(STR(TH_NetWeight, 18, @allowedDecimalW))) AS TH_NetWeight,TH_FreightRate,TH_TAXCODE,TH_DISCPER,TH_DISCAMT,TH_GROSSAMOUNT,TH_TAX,TH_TAXAMT,TH_NONTAXAMT,TH_TAXPER,TH_SGSTPER,TH_SGSTAMT,TH_CGSTPER,TH_CGSTAMT,TH_CESSPER,TH_CESSAMT,TH_BILLTHID,TH_TripType,TH_FuelAmt,TH_AdjustFuel,TH_DriverTripAmt,TH_AdjustCash,TH_LoadingRate,TH_LoadingAmount,TH_UnLoadingRate,TH_UnLoadingAmount,TH_AltSlipNo,TH_DEFAMT from PCSNP_TRIPHISTORY where TH_No=@TH_No and TH_Type=@TH_Type and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";
                    da = new SqlDataAdapter(selectQry, con);

                    da.SelectCommand.Parameters.AddWithValue("@allowedDecimalW", alloweddecimalw);
                    // The reference number is read from the box and trimmed, so leading or
                    // trailing spaces in the typed text do not affect the match.
                    da.SelectCommand.Parameters.AddWithValue("@TH_No", txtREFERENCENO.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@TH_Type", "INWARD BILL");
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Firm", organization);
                    dtBILLDETAIL = new DataTable();
                    da.Fill(dtBILLDETAIL);

                    // With no detail rows, the grid stays empty and unbound.
                    if (dtBILLDETAIL.Rows.Count > 0)
                    {
                        // Same position-based mapping as in PassBillNo, with designer columns 1 to
                        // 41 expected to exist.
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

                        // Here column 14 gets the Name TH_BillWeight but is bound to TH_NetWeight.
                        // After this handler runs, code that reads the cell by name must use
                        // TH_BillWeight. After PassBillNo runs, the name is TH_NetWeight.
                        dgvBILL.Columns[14].Name = "TH_BillWeight";
                        dgvBILL.Columns[14].DataPropertyName = "TH_NetWeight";

                        dgvBILL.Columns[15].Name = "TH_FreightRate";
                        dgvBILL.Columns[15].DataPropertyName = "TH_FreightRate";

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

                        // Binds the filled detail table after all the mappings are set.
                        dgvBILL.DataSource = dtBILLDETAIL;
                    }


                    // The header query adds TH_EXTRALABEL1 to TH_EXTRALABEL4, TH_EXTRAAL and
                    // TH_EXTRA to the PassBillNo column set. These feed the extra label, combo and
                    // amount controls below. DISTINCT still means only the first returned
                    // combination is used.
                    string selectQry2 = "select distinct TH_Prefix,TH_InwardInvoiceNo,TH_Date,TH_ISTDS,TH_TDSPER,TH_TDSAMT,TH_ISFUEL,TH_IWBFUELAMT,TH_PFUELAMT,TH_IFUELAMT,TH_ISDISC,TH_EXTRALABEL4,TH_SHORTAGEAL,TH_SHORTAGE,TH_EXTRALABEL1,TH_FUELAL,TH_IWBFUELAMT,TH_EXTRALABEL2,TH_EXPENSESAL,TH_EXPENSES,TH_EXTRALABEL3,TH_EXTRAAL,TH_EXTRA,TH_AMOUNT,TH_TDSROUNDOFF,TH_FPartyId,TH_FPartyName,TH_TPartyId,TH_TPartyName,TH_BillToId,TH_BillToName,TH_Remark,TH_Uid,TH_EntryType from PCSNP_TRIPHISTORY where TH_No=@TH_No and TH_Type=@TH_Type and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";
                    da = new SqlDataAdapter(selectQry2, con);

                    da.SelectCommand.Parameters.AddWithValue("@TH_No", txtREFERENCENO.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@TH_Type", "INWARD BILL");
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Firm", organization);
                    dsBILLINFO = new DataSet();
                    da.Fill(dsBILLINFO, "PCSNP_TRIPHISTORY");
                    if (dsBILLINFO.Tables["PCSNP_TRIPHISTORY"].Rows.Count > 0)
                    {
                        seriesprefix = dsBILLINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_Prefix"].ToString();
                        txtINVOICENO.Text = dsBILLINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_InwardInvoiceNo"].ToString();
                        // The same culture-dependent string round trip as in PassBillNo. A null
                        // date throws here, and the extra fields after it stay unfilled.
                        dateBill.Value = Convert.ToDateTime(dsBILLINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_Date"].ToString());

                        txtBILLTOID.Text = dsBILLINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_BillToId"].ToString();
                        txtBILLTONAME.Text = dsBILLINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_BillToName"].ToString();

                        // The four label boxes show the captions stored with the bill, not fixed
                        // captions.
                        txtEXTRALABEL4.Text = dsBILLINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_EXTRALABEL4"].ToString();
                        cmbSHORTAGEAL.Text = dsBILLINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_SHORTAGEAL"].ToString();
                        txtSHORTAGE.Text = dsBILLINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_SHORTAGE"].ToString();
                        txtEXTRALABEL1.Text = dsBILLINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_EXTRALABEL1"].ToString();
                        cmbFUELAL.Text = dsBILLINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_FUELAL"].ToString();
                        // Here too the fuel text box receives TH_IWBFUELAMT.
                        txtISFUEL.Text = dsBILLINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_IWBFUELAMT"].ToString();
                        txtEXTRALABEL2.Text = dsBILLINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_EXTRALABEL2"].ToString();
                        cmbEXPENSEAL.Text = dsBILLINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_EXPENSESAL"].ToString();
                        txtOTHEXP.Text = dsBILLINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_EXPENSES"].ToString();
                        // The key differs in letter case from the selected column TH_EXTRALABEL3.
                        // DataRow name lookup falls back to a case-insensitive match when there is
                        // no exact match, so the value is found.
                        txtEXTRALABEL3.Text = dsBILLINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_EXTRALABEl3"].ToString();
                        cmbEXTRAAL.Text = dsBILLINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_EXTRAAL"].ToString();
                        txtEXTRA.Text = dsBILLINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_EXTRA"].ToString();
                        // obuid takes the stored uid. It stays empty when no header row is
                        // returned.
                        obuid = dsBILLINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_Uid"].ToString();

                        txtREMARK.Text = dsBILLINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_Remark"].ToString();

                        // Set false only on a successful header read, just before the final
                        // recalculation.
                        isFuelAct = false;
                        isDiscAct = false;

                        dateBill.Focus();
                    }
                    // The second recalculation is inside the modify-mode branch, so it never runs
                    // in other modes.
                    RECALCULATE();
                }
            }
            catch (SqlException ex)
            {
                // Errors from either query surface here as a message box. Whatever was cleared or
                // loaded before the error stays on the form.
                MessageBox.Show(ex.Message, "Database Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Runs on every call, including when rbtnMODIFY is unchecked and no query ran.
                con.Close();
            }
        }
    }
}
