/*
 * Loads a saved bill into this form and accepts values chosen in other lookups. PassBillNo clears
 * the two grids and some header fields. It then runs three parameterized queries on the shared
 * connection con, each filtered by the bill number, the form type BILL, session, the sub-firm in
 * cmbFIRM and organization: trip lines go to dgvBILL, settlement entries go to dgvSETTMODE, and
 * one header row fills the text and check boxes. RECALCULATE runs before, between and after these
 * loads, and isFuelAct and isDiscAct are switched from true to false before the last run. Grid
 * rows whose vehicle is reported by SP_SELFVEHICLE_EXIST are painted yellow, and the three short
 * Pass methods write a picked vehicle or party id into the matching boxes.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class BILTYTOBILLTWO : Form
    {

        /// <summary>
        /// Loads the bill numbered p into this form: trip lines, settlement entries, header options
        /// and bill-to details. Any SqlException or other exception ends the load with a message, so
        /// the form can be left partly filled, and the finally block clears the fuel and discount
        /// flags and always closes the shared connection.
        /// </summary>
        public void PassBillNo(string p)
        {
            // The number is written before the try so the box shows it even if clearing or loading
            // fails.
            txtINVOICENO.Text = p;

            try
            {
                // Each grid is unbound before Rows.Clear, because WinForms throws
                // InvalidOperationException when rows of a data-bound grid are cleared directly.
                dgvBILL.DataSource = null;
                dgvBILL.Rows.Clear();

                dgvSETTMODE.DataSource = null;
                dgvSETTMODE.Rows.Clear();

                // These five values are blanked up front because the header block below refills
                // them only when a header row is found. With no header row they stay empty rather
                // than keeping the previous bill's data.
                obuid = "";
                txtTDSPER.Text = "";
                txtISFUELP.Text = "";
                fromwp = "";
                towp = "";

                isFuelAct = true;
                isDiscAct = true;

                // Runs once on the emptied grids, before any stored rows are loaded.
                RECALCULATE();

                // Written again after RECALCULATE because every query below reads its bill number
                // from this box, not from p.
                txtINVOICENO.Text = p;

                //GRID DETAIL
                string query = "select TH_ID,TH_BiltyNo,TH_BiltyDate,TH_VehicleNo,TH_FPartyId,TH_FPartyName,TH_TPartyId,TH_TPartyName,TH_PARTICULAR,TH_SACCODE,LTRIM(RTRIM(STR(TH_GrossWeight, 18, @allowedDecimalW))) AS TH_GrossWeight,LTRIM(RTRIM(STR(TH_TareWeight, 18, @allowedDecimalW))) AS TH_TareWeight,LTRIM(RTRIM(STR(TH_LWPER, 18, @allowedDecimalW))) AS TH_LWPER,LTRIM(RTRIM(STR(TH_NetWeight, 18, @allowedDecimalW))) AS TH_NetWeight,TH_BillRate,TH_TAXCODE,TH_DISCPER,TH_DISCAMT,TH_GROSSAMOUNT,TH_TAX,TH_TAXAMT,TH_NONTAXAMT,TH_TAXPER,TH_SGSTPER,TH_SGSTAMT,TH_CGSTPER,TH_CGSTAMT,TH_CESSPER,TH_CESSAMT,TH_BILLTHID,TH_TripType,TH_FuelAmt,TH_AdjustFuel,TH_DriverTripAmt,TH_AdjustCash,TH_LoadingRate,TH_LoadingAmount,TH_UnLoadingRate,TH_UnLoadingAmount,TH_AltSlipNo,TH_DEFAMT from PCSNP_TRIPHISTORY where TH_No=@TH_No and TH_Type=@TH_Type and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";
                // STR(x, 18, @allowedDecimalW) turns each weight into right-aligned text with
                // alloweddecimalw decimals, and LTRIM/RTRIM strip the padding. For example, 12.5
                // with 2 decimals comes back as the string "12.50". The four weight columns
                // therefore reach the grid as text, not numbers.
                da = new SqlDataAdapter(query, con);
                da.SelectCommand.Parameters.AddWithValue("@allowedDecimalW", alloweddecimalw);
                da.SelectCommand.Parameters.AddWithValue("@TH_No", txtINVOICENO.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@TH_Type", "BILL");
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Firm", organization);
                dtBILLDETAIL = new DataTable();
                // Fill opens and closes con by itself when the connection is closed, so no
                // explicit Open is needed here.
                da.Fill(dtBILLDETAIL);

                // With no trip lines the grid stays unbound and empty. The settlement and header
                // loads still run.
                if (dtBILLDETAIL.Rows.Count > 0)
                {
                    // AutoGenerateColumns is turned off so the grid keeps its designer columns.
                    // Columns 1 to 41 are each renamed and bound to the query column with the same
                    // name. Column 0 is not bound by this method, and the column order must match
                    // these indexes.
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

                    // Binding happens only after every DataPropertyName is set, so each designer
                    // column picks up its field on the first bind.
                    dgvBILL.DataSource = dtBILLDETAIL;
                }


                //GRID SETTLEMENT MODE
                string query1 = "select SETTBILLMODE,SETTBILLAMOUNT,SETTCHEQUE,SETTCHEQUEDATE,SETTBANKID,SETTBANKNAME,SETTREMARK from PCSNP_SETTBILLMASTER where SETTBILLNO=@SETTBILLNO and SETTFORM=@SETTFORM and SESSION=@SESSION and SUBFIRM=@SUBFIRM and FIRM=@FIRM";
                // Settlement entries come from a separate table, keyed by SETTBILLNO and SETTFORM
                // instead of TH_No and TH_Type.
                da = new SqlDataAdapter(query1, con);
                da.SelectCommand.Parameters.AddWithValue("@SETTBILLNO", txtINVOICENO.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@SETTFORM", "BILL");
                da.SelectCommand.Parameters.AddWithValue("@SESSION", session);
                da.SelectCommand.Parameters.AddWithValue("@SUBFIRM", cmbFIRM.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@FIRM", organization);
                dtBILLSETTLE = new DataTable();
                da.Fill(dtBILLSETTLE);

                if (dtBILLSETTLE.Rows.Count > 0)
                {
                    // Same pattern as the trip grid: designer columns 1 to 7 are bound by name,
                    // and column 0 is not bound here.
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

                // Runs a second time now that both grids hold the stored rows, but still with both
                // flags true.
                RECALCULATE();


                //SHEET INFO
                string query2 = "select distinct TH_Prefix,TH_Date,TH_FromWP,TH_ToWP,TH_ISTDS,TH_TDSPER,TH_TDSAMT,TH_ISFUEL,TH_IWBFUELAMT,TH_PFUELAMT,TH_IFUELAMT,TH_ISDISC,TH_EXTRALABEL1,TH_EXPENSESAL,TH_EXPENSES,TH_EXTRALABEL2,TH_HAULTINGAL,TH_HAULTING,TH_EXTRALABEL3,TH_EXTRAAL,TH_EXTRA,TH_AMOUNT,TH_TDSROUNDOFF,TH_FPartyId,TH_FPartyName,TH_TPartyId,TH_TPartyName,TH_BillToId,TH_BillToName,TH_Uid,TH_EntryType,TH_ERTripRemark,TH_Remark from PCSNP_TRIPHISTORY where TH_No=@TH_No and TH_Type=@TH_Type and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";
                // DISTINCT collapses the bill's trip lines into one header row when they share the
                // same header values. Only Rows[0] is read below, so any further distinct rows are
                // ignored.
                da = new SqlDataAdapter(query2, con);
                da.SelectCommand.Parameters.AddWithValue("@TH_No", txtINVOICENO.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@TH_Type", "BILL");
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Firm", organization);
                dsBILLINFO = new DataSet();
                da.Fill(dsBILLINFO, "PCSNP_TRIPHISTORY");

                if (dsBILLINFO.Tables["PCSNP_TRIPHISTORY"].Rows.Count > 0)
                {
                    seriesprefix = dsBILLINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_Prefix"].ToString();
                    txtINVPREFIX.Text = dsBILLINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_Prefix"].ToString();
                    // The date goes through ToString and Convert.ToDateTime, so it is parsed with
                    // the current culture.
                    dateBill.Value = Convert.ToDateTime(dsBILLINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_Date"].ToString());
                    fromwp = dsBILLINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_FromWP"].ToString();
                    towp = dsBILLINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_ToWP"].ToString();
                    txtBILLTOID.Text = dsBILLINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_BillToId"].ToString();
                    txtBILLTONAME.Text = dsBILLINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_BillToName"].ToString();

                    cmbENTRYTYPE.Text = dsBILLINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_EntryType"].ToString();

                    // Convert.ToBoolean throws on a DBNull column. The general catch then shows
                    // the message, leaving the header partly filled.
                    chkISTDS.Checked = Convert.ToBoolean(dsBILLINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_ISTDS"]);
                    txtTDSPER.Text = dsBILLINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_TDSPER"].ToString();
                    txtTDSAMT.Text = dsBILLINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_TDSAMT"].ToString();

                    chkISFUEL.Checked = Convert.ToBoolean(dsBILLINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_ISFUEL"]);
                    txtISFUELP.Text = dsBILLINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_PFUELAMT"].ToString();
                    txtISFUELI.Text = dsBILLINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_IFUELAMT"].ToString();

                    // The check box is set to the stored value, then to false, then to the stored
                    // value again. A WinForms CheckBox raises CheckedChanged only when the value
                    // actually changes, so when the stored value is true this sequence makes the
                    // event fire on the last assignment, whatever the box held before.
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

                    obuid = dsBILLINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_Uid"].ToString();
                }

                // Both flags are cleared before the final recalculation. The finally block clears
                // them again so they are false on every exit path, including errors.
                isFuelAct = false;
                isDiscAct = false;

                RECALCULATE();

                // gettype is compared with ordinal, case-sensitive Equals against "Admin" and "T".
                // Any one of the three conditions turns on the vehicle highlighting.
                if (selfvehiclemark == true || gettype.Equals("Admin") || gettype.Equals("T"))
                {
                    // Loops over the grid rows that are now shown. When no trip lines were loaded
                    // there are none, and nothing is checked.
                    foreach (DataGridViewRow r in dgvBILL.Rows)
                    {
                        // A new command is built for each row. Its inputs are @Action "1", the
                        // vehicle number in cell 4 (TH_VehicleNo) and vehproid, and its answer
                        // comes back in the 50-character output parameter @result.
                        cmd = new SqlCommand("SP_SELFVEHICLE_EXIST", con);
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.Parameters.AddWithValue("@Action", "1");
                        cmd.Parameters.AddWithValue("@VehicleNo", r.Cells[4].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@VehicleProId", vehproid);
                        cmd.Parameters.Add("@result", SqlDbType.VarChar, 50);
                        cmd.Parameters["@result"].Direction = ParameterDirection.Output;
                        // The connection is opened and closed around each single call, so the loop
                        // never leaves con open between rows.
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();

                        // Only the exact text "Exist" marks a row. Any other value, including an
                        // empty result, leaves the row's color unchanged.
                        if (cmd.Parameters["@result"].Value.ToString().Equals("Exist"))
                        {
                            // The row is looked up again by its index and colored through
                            // DefaultCellStyle, so the yellow applies to the whole row.
                            dgvBILL.Rows[r.Index].DefaultCellStyle.BackColor = Color.Yellow;
                        }
                    }
                }

                // Moves focus to the bill date once loading has finished without an error.
                dateBill.Focus();
                return;
            }
            catch (SqlException ex) { MessageBox.Show(ex.Message); return; }
            catch (Exception ex) { MessageBox.Show(ex.Message); return; }
            finally { isFuelAct = false; isDiscAct = false; con.Close(); }
        }

        /// <summary>
        /// Puts the vehicle number picked elsewhere into the vehicle box, with no lookup.
        /// </summary>
        public void PassVehicleNo(string p)
        {
            txtVEHICLENO.Text = p;
        }

        /// <summary>
        /// A picked party id becomes the bill-to id. It also becomes the source id, but only when
        /// the source box is empty or whitespace.
        /// </summary>
        public void PassFromPartyId(string p)
        {
            try
            {
                txtBILLTOID.Text = p;

                // Trim means a box holding only spaces counts as empty and is overwritten.
                if (String.IsNullOrEmpty(txtSOURCEID.Text.Trim()))
                {
                    txtSOURCEID.Text = p;
                }

                return;
            }
            catch (SqlException) { return; }
            finally { con.Close(); }
        }

        /// <summary>
        /// Unlike PassFromPartyId, this always overwrites the source id and leaves the bill-to id
        /// unchanged.
        /// </summary>
        public void PassToPartyId(string p)
        {
            try
            {
                txtSOURCEID.Text = p;

                return;
            }
            catch (SqlException) { return; }
            finally { con.Close(); }
        }
    }
}
