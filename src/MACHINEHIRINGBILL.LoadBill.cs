/*
 * Loads a saved machine-hiring bill into the form when modify mode is on, lets the user drop bill
 * lines or settlement rows, and keeps several input boxes from taking unwanted keystrokes.
 * Changing the invoice number clears both grids, resets obuid and the fuel and discount flags, and
 * runs RECALCULATE before and after three parameterized queries that fill the item grid, the
 * settlement grid and the header fields. Every query and delete is scoped by session, the sub-firm
 * text in cmbFIRM and organization, so changing the firm clears the form. The handlers share the
 * form-level connection, adapter, command and id fields, and show and print act only in modify
 * mode.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Linq;
using System.Speech.Synthesis;
using System.Web;
using System.Windows.Forms;
using TRANSPORTMANAGEMENTSOFTWARE.CLASS;
using TRANSPORTMANAGEMENTSOFTWARE.REPORT;


namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class MACHINEHIRINGBILL : Form
    {
        #region TXTINVOICENO_TEXTCHANGED
        /// <summary>
        /// Runs on every change to the invoice text, so each keystroke re-queries the database; in
        /// new mode it does nothing. Fill opens and closes the connection itself when it is closed,
        /// and the finally block closes it again in case an error left it open.
        /// </summary>
        private void txtINVOICENO_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (rbtnMODIFY.Checked == true)
                {
                    // DataSource is cleared before Rows.Clear because a DataGridView throws if
                    // Rows.Clear is called while it is data-bound.
                    dgvBILL.DataSource = null;
                    dgvBILL.Rows.Clear();
                    dgvSETTMODE.DataSource = null;
                    dgvSETTMODE.Rows.Clear();
                    // The flags start true and obuid empty, so if no bill header is found they
                    // stay in this state for the empty form.
                    obuid = "";
                    isFuelAct = true;
                    isDiscAct = true;
                    // Recalculates totals over the emptied grids so stale figures from the
                    // previous invoice are not left showing while the new one loads.
                    RECALCULATE();
                    #region GET BILL DETAIL
                    // MAIN WORK (GET DATA FROM DATABASE & BIND IN DGVBILL) IN TXTINVOICENO_TEXTCHANGED
                    string BILLDETAILquery = "select TH_ID,TH_BiltyNo,TH_BiltyDate,TH_VehicleNo,TH_FPartyId,TH_FPartyName,TH_TPartyId,TH_TPartyName,TH_PARTICULAR,TH_SACCODE,TH_LRWeight,TH_RecvdWeight,TH_BillWeight,TH_BillRate,TH_TAXCODE,TH_DISCPER,TH_DISCAMT,TH_GROSSAMOUNT,TH_TAX,TH_TAXAMT,TH_NONTAXAMT,TH_TAXPER,TH_SGSTPER,TH_SGSTAMT,TH_CGSTPER,TH_CGSTAMT,TH_CESSPER,TH_CESSAMT,TH_BILLTHID,TH_TripType from PCSNP_TRIPHISTORY where TH_No=@TH_No and TH_Type=@TH_Type and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";
                    da = new SqlDataAdapter(BILLDETAILquery, con);
                    // TH_No is matched against the trimmed text and TH_Type is fixed to BILL, so
                    // only bill rows of this invoice in the current session and firm come back.
                    da.SelectCommand.Parameters.AddWithValue("@TH_No", txtINVOICENO.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@TH_Type", "BILL");
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Firm", organization);
                    dtBILLDETAIL = new DataTable();
                    da.Fill(dtBILLDETAIL);
                    // With no matching rows the grid keeps the cleared state set above.
                    if (dtBILLDETAIL.Rows.Count > 0)
                    {
                        // Columns are not generated; each designer column from index 1 to 30 is
                        // tied to a query field by DataPropertyName, so the column order in the
                        // designer must match these indexes. Column 0 is left unbound and serves
                        // as the delete button in dgvBILL_CellContentClick.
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
                        dgvBILL.Columns[11].Name = "TH_LRWeight";
                        dgvBILL.Columns[11].DataPropertyName = "TH_LRWeight";
                        dgvBILL.Columns[12].Name = "TH_RecvdWeight";
                        dgvBILL.Columns[12].DataPropertyName = "TH_RecvdWeight";
                        dgvBILL.Columns[13].Name = "TH_BillWeight";
                        dgvBILL.Columns[13].DataPropertyName = "TH_BillWeight";
                        dgvBILL.Columns[14].Name = "TH_BillRate";
                        dgvBILL.Columns[14].DataPropertyName = "TH_BillRate";
                        dgvBILL.Columns[15].Name = "TH_TAXCODE";
                        dgvBILL.Columns[15].DataPropertyName = "TH_TAXCODE";
                        dgvBILL.Columns[16].Name = "TH_DISCPER";
                        dgvBILL.Columns[16].DataPropertyName = "TH_DISCPER";
                        dgvBILL.Columns[17].Name = "TH_DISCAMT";
                        dgvBILL.Columns[17].DataPropertyName = "TH_DISCAMT";
                        dgvBILL.Columns[18].Name = "TH_GROSSAMOUNT";
                        dgvBILL.Columns[18].DataPropertyName = "TH_GROSSAMOUNT";
                        dgvBILL.Columns[19].Name = "TH_TAX";
                        dgvBILL.Columns[19].DataPropertyName = "TH_TAX";
                        dgvBILL.Columns[20].Name = "TH_TAXAMT";
                        dgvBILL.Columns[20].DataPropertyName = "TH_TAXAMT";
                        dgvBILL.Columns[21].Name = "TH_NONTAXAMT";
                        dgvBILL.Columns[21].DataPropertyName = "TH_NONTAXAMT";
                        dgvBILL.Columns[22].Name = "TH_TAXPER";
                        dgvBILL.Columns[22].DataPropertyName = "TH_TAXPER";
                        dgvBILL.Columns[23].Name = "TH_SGSTPER";
                        dgvBILL.Columns[23].DataPropertyName = "TH_SGSTPER";
                        dgvBILL.Columns[24].Name = "TH_SGSTAMT";
                        dgvBILL.Columns[24].DataPropertyName = "TH_SGSTAMT";
                        dgvBILL.Columns[25].Name = "TH_CGSTPER";
                        dgvBILL.Columns[25].DataPropertyName = "TH_CGSTPER";
                        dgvBILL.Columns[26].Name = "TH_CGSTAMT";
                        dgvBILL.Columns[26].DataPropertyName = "TH_CGSTAMT";
                        dgvBILL.Columns[27].Name = "TH_CESSPER";
                        dgvBILL.Columns[27].DataPropertyName = "TH_CESSPER";
                        dgvBILL.Columns[28].Name = "TH_CESSAMT";
                        dgvBILL.Columns[28].DataPropertyName = "TH_CESSAMT";
                        dgvBILL.Columns[29].Name = "TH_BILLTHID";
                        dgvBILL.Columns[29].DataPropertyName = "TH_BILLTHID";
                        dgvBILL.Columns[30].Name = "TH_TripType";
                        dgvBILL.Columns[30].DataPropertyName = "TH_TripType";
                        dgvBILL.DataSource = dtBILLDETAIL;
                    }
                    #endregion

                    #region GET BILL SETTLEMENT DETAIL
                    // WORK (GET DATA FROM DATABASE INSERT BIND IN DGVSETTMODE) IN TXTINVOICENO_TEXTCHANGED
                    string BILLSETTLEquery = "select SETTBILLMODE,SETTBILLAMOUNT,SETTCHEQUE,SETTCHEQUEDATE,SETTBANKID,SETTBANKNAME,SETTREMARK from PCSNP_SETTBILLMASTER where SETTBILLNO=@SETTBILLNO and SETTFORM=@SETTFORM and SESSION=@SESSION and SUBFIRM=@SUBFIRM and FIRM=@FIRM";
                    // Settlement rows are looked up by SETTBILLNO with SETTFORM fixed to BILL,
                    // using the same session and firm scope as the bill lines.
                    da = new SqlDataAdapter(BILLSETTLEquery, con);
                    da.SelectCommand.Parameters.AddWithValue("@SETTBILLNO", txtINVOICENO.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@SETTFORM", "BILL");
                    da.SelectCommand.Parameters.AddWithValue("@SESSION", session);
                    da.SelectCommand.Parameters.AddWithValue("@SUBFIRM", cmbFIRM.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@FIRM", organization);
                    dtBILLSETTLE = new DataTable();
                    da.Fill(dtBILLSETTLE);
                    if (dtBILLSETTLE.Rows.Count > 0)
                    {
                        // Binds designer columns 1 to 7 by name; column 0 is the remove button
                        // handled in dgvSETTMODE_CellContentClick.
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
                    #endregion
                    #region GET BILL INFO
                    // MAIN WORK (GET DATA FROM DATABASE INSERT BIND IN ITEMS) IN TXTINVOICENO_TEXTCHANGED
                    string query = "select distinct TH_Prefix,TH_Date,TH_ISTDS,TH_TDSPER,TH_TDSAMT,TH_ISFUEL,TH_FUELAMT,TH_PFUELAMT,TH_IFUELAMT,TH_ISDISC,TH_EXTRALABEL1,TH_EXPENSESAL,TH_EXPENSES,TH_EXTRALABEL2,TH_HAULTINGAL,TH_HAULTING,TH_EXTRALABEL3,TH_EXTRAAL,TH_EXTRA,TH_AMOUNT,TH_TDSROUNDOFF,TH_FPartyId,TH_FPartyName,TH_TPartyId,TH_TPartyName,TH_BillToId,TH_BillToName,TH_Uid,TH_EntryType from PCSNP_TRIPHISTORY where TH_No=@TH_No and TH_Type=@TH_Type and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";
                    // The header fields repeat on every line of the bill, so distinct collapses
                    // them; if the lines disagree on any field more than one row returns and only
                    // the first is read below.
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
                        seriesprefix = dsBILLINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_Prefix"].ToString();
                        // TH_Date goes through its string form; a value that does not parse raises
                        // a FormatException, which lands in the general catch and shows ERROR 550.
                        dateBill.Value = Convert.ToDateTime(dsBILLINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_Date"].ToString());
                        txtBILLTOID.Text = dsBILLINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_BillToId"].ToString();
                        txtBILLTONAME.Text = dsBILLINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_BillToName"].ToString();
                        // obuid keeps the stored TH_Uid of the loaded bill; it is empty again
                        // whenever the form is cleared.
                        obuid = dsBILLINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_Uid"].ToString();
                        // Set false only once a bill header has been found.
                        isFuelAct = false;
                        isDiscAct = false;
                        dateBill.Focus();
                    }
                    #endregion
                    // Second recalculation, now over the loaded lines and settlements.
                    RECALCULATE();
                }
                // The finally block still runs after this return, so the connection is closed on
                // success as well.
                return;
            }
            catch (SqlException sqlex)
            {
                // SQL errors show ERROR 546 and all other exceptions ERROR 550, each with only the
                // exception message.
                MessageBox.Show(sqlex.Message, "ERROR 546", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR 550", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Close on an already closed SqlConnection does nothing, so this is harmless when
                // Fill closed it already.
                con.Close();
            }
        }
        #endregion

        /// <summary>
        /// Typing in the invoice box hides any tooltip shown on it.
        /// </summary>
        private void txtINVOICENO_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTip.Hide(txtINVOICENO);
        }

        /// <summary>
        /// Every typed character is swallowed, and the KeyDown handler below also blocks Delete, so
        /// the bill-to name changes only through code such as the bill load or a firm change.
        /// </summary>
        private void txtBILLTONAME_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }
        private void txtBILLTONAME_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// Only digits and control keys such as Backspace are accepted; a minus sign or a decimal
        /// point is refused.
        /// </summary>
        private void txtMONTH_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// Accepts digits, control keys and one decimal point: with "12.5" already in the box a
        /// second '.' is refused, while a first '.' is let through by the early return. Any
        /// keystroke here hides the tooltip on txtSETTAMOUNT.
        /// </summary>
        private void txtRATE_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTip.Hide(txtSETTAMOUNT);
            if (e.KeyChar == '.')
            {
                if (txtRATE.Text.Trim().Contains("."))
                {
                    e.Handled = true;
                }
                return;
            }
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// Typed characters and Delete are both swallowed, so the tax value can be changed only by
        /// picking from the list or by code.
        /// </summary>
        private void cmbTAX_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }
        private void cmbTAX_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// Same rule as the rate box: digits, control keys and at most one decimal point, checked
        /// against the trimmed current text.
        /// </summary>
        private void txtSETTAMOUNT_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTip.Hide(txtSETTAMOUNT);
            if (e.KeyChar == '.')
            {
                if (txtSETTAMOUNT.Text.Trim().Contains("."))
                {
                    e.Handled = true;
                }
                return;
            }
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
            }
        }

        #region DGVBILL_CELLCLICK
        /// <summary>
        /// Header clicks come with a row or column index of -1 and are ignored. A click on any of
        /// columns 2 to 8 copies that row into the edit fields: cells 2 to 7 give the text and date
        /// fields and cells 13, 14 and 15 give month, rate and tax.
        /// </summary>
        private void dgvBILL_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }
            if (e.ColumnIndex == 2 || e.ColumnIndex == 3 || e.ColumnIndex == 4 || e.ColumnIndex == 5 || e.ColumnIndex == 6 || e.ColumnIndex == 7 || e.ColumnIndex == 8)
            {
                txtMACHINENAME.Text = dgvBILL.Rows[e.RowIndex].Cells[2].FormattedValue.ToString();
                txtDESCRIPTION.Text = dgvBILL.Rows[e.RowIndex].Cells[3].FormattedValue.ToString();
                txtVEHICLENO.Text = dgvBILL.Rows[e.RowIndex].Cells[4].FormattedValue.ToString();
                txtVEHICLETYPE.Text = dgvBILL.Rows[e.RowIndex].Cells[5].FormattedValue.ToString();
                // The from and to dates are rebuilt by parsing the cells' formatted text, so the
                // grid's display format must be one Convert.ToDateTime can read.
                dateFrom.Value = Convert.ToDateTime(dgvBILL.Rows[e.RowIndex].Cells[6].FormattedValue.ToString());
                dateTo.Value = Convert.ToDateTime(dgvBILL.Rows[e.RowIndex].Cells[7].FormattedValue.ToString());
                txtMONTH.Text = dgvBILL.Rows[e.RowIndex].Cells[13].FormattedValue.ToString();
                txtRATE.Text = dgvBILL.Rows[e.RowIndex].Cells[14].FormattedValue.ToString();
                cmbTAX.Text = dgvBILL.Rows[e.RowIndex].Cells[15].FormattedValue.ToString();
                txtMACHINENAME.Focus();
            }
        }
        #endregion

        #region DGVBILL_CELLCONTENTCLICK
        /// <summary>
        /// Only column 0 acts as the delete button. A row whose cell 1 (TH_ID) is empty has never
        /// been saved, so it is removed from the grid without asking and without a database call.
        /// </summary>
        private void dgvBILL_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0)
                {
                    return;
                }
                if (e.ColumnIndex == 0)
                {
                    if (String.IsNullOrEmpty(dgvBILL.Rows[e.RowIndex].Cells[1].FormattedValue.ToString()))
                    {
                        dgvBILL.Rows.RemoveAt(e.RowIndex);
                    }
                    else
                    {
                        #region CODE TO DELETE ROW FROM BROWSE GRID AS WELL AS DB
                        // WORK (HOW ROW IS DELETED FROM BROWSE GRID AS WELL AS DATABASE)
                        id = Convert.ToInt32(dgvBILL.Rows[e.RowIndex].Cells[1].Value);
                        // For a saved row the user confirms first; the database row is deleted by
                        // TH_ID only when the answer is Yes, and RECALCULATE runs after the dialog
                        // whatever the answer.
                        DialogResult dialogResult = MessageBox.Show("ARE YOU SURE WANT TO DELETE ?", "DELETE", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (dialogResult == DialogResult.Yes)
                        {
                            // The delete is limited to BILL rows of the current session, sub-firm
                            // and organization, so an id from another firm or session removes
                            // nothing.
                            cmd = new SqlCommand("delete from PCSNP_TRIPHISTORY where TH_ID = @TH_ID and TH_Type='BILL' and Session=@Session and SubFirm=@SubFirm and Firm=@Firm", con);
                            cmd.Parameters.AddWithValue("@TH_ID", id);
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                            cmd.Parameters.AddWithValue("@Firm", organization);
                            // ExecuteNonQuery needs an open connection, unlike Fill, so it is
                            // opened here by hand.
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                            // The grid row is removed only after the database delete has run; if
                            // the delete throws, the catch shows the message and the row stays in
                            // the grid.
                            dgvBILL.Rows.RemoveAt(e.RowIndex);
                        }
                        if (dialogResult == DialogResult.No)
                        {
                            MessageBox.Show("ooh Happy !!");
                        }
                        RECALCULATE();
                        #endregion
                    }
                }
                return;
            }
            catch (SqlException sqlex)
            {
                MessageBox.Show(sqlex.Message);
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
        #endregion

        /// <summary>
        /// Clears the selection after binding so no row shows as selected after a load.
        /// </summary>
        private void dgvBILL_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvBILL.ClearSelection();
        }
        /// <summary>
        /// Removes a settlement row from the grid only, with no database call, and then recomputes
        /// the settlement total through CALCULATESETTAMOUNT.
        /// </summary>
        private void dgvSETTMODE_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }
            if (e.ColumnIndex == 0)
            {
                // Header clicks are already filtered out above, so e.RowIndex here is a real row.
                dgvSETTMODE.Rows.RemoveAt(e.RowIndex);
                CALCULATESETTAMOUNT();
            }
        }
        private void dgvSETTMODE_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvSETTMODE.ClearSelection();
        }

        #region SHOW BUTTON
        /// <summary>
        /// In modify mode opens the bill print form; the invoice box, bill format, session, firm
        /// combo and organization are handed over through the delPASSDATA delegate bound to
        /// BF.TRIPCFTDATA before Show, so the form already holds them when it appears.
        /// </summary>
        private void pbSHOW_Click(object sender, EventArgs e)
        {
            try
            {
                if (rbtnMODIFY.Checked == true)
                {
                    MHBILLPRINTFORM BF = new MHBILLPRINTFORM();
                        delPASSDATA BFD = new delPASSDATA(BF.TRIPCFTDATA);
                        BFD(this.txtINVOICENO, billformat, session, cmbFIRM, organization);
                        BF.Show();
                }
                return;
            }
            catch (SqlException sqlex)
            {
                MessageBox.Show(sqlex.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
            finally
            {
                con.Close();
            }
        }
        #endregion
        #region PRINTBUTTON
        /// <summary>
        /// Printing is allowed only in modify mode, where a saved bill is loaded; any error is
        /// shown as the exception's full text.
        /// </summary>
        private void pbPRINT_Click(object sender, EventArgs e)
        {
            try
            {
                if (rbtnMODIFY.Checked == true)
                {
                    GETPRINT();
                }
                return;
            }
            catch (SqlException sqlex)
            {
                MessageBox.Show(sqlex.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
            finally
            {
                con.Close();
            }
        }
        #endregion
        #region cmbFIRM_TextChanged
        /// <summary>
        /// A firm change makes everything loaded for the old firm invalid, so both lookup lists are
        /// hidden, both grids, the invoice number and the bill-to fields are cleared, and totals
        /// are recalculated.
        /// </summary>
        private void cmbFIRM_TextChanged(object sender, EventArgs e)
        {
            dgvVehOwnerList.DataSource = null;
            dgvVehOwnerList.Visible = false;
            dgvBillToList.DataSource = null;
            dgvBillToList.Visible = false;
            dgvBILL.DataSource = null;
            dgvBILL.Rows.Clear();
            dgvSETTMODE.DataSource = null;
            dgvSETTMODE.Rows.Clear();
            // Clearing the invoice number fires txtINVOICENO_TextChanged, which in modify mode
            // re-runs the queries with an empty number.
            txtINVOICENO.Text = "";
            txtBILLTOID.Text = "";
            txtBILLTONAME.Text = "";
            obuid = "";
            RECALCULATE();
            // In new mode the bill series is bound again for the newly chosen firm.
            if (rbtnNEW.Checked == true)
            {
                GETBILLSERIESBIND();
            }
        }
        #endregion

        #region cmbBILLTYPE_KEYPRESS
        /// <summary>
        /// Typed characters are swallowed, so the bill type is changed only by list selection or by
        /// code.
        /// </summary>
        private void cmbBILLTYPE_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }
        #endregion

        #region cmbBILLTYPE_KEYDOWN
        /// <summary>
        /// Delete is blocked here as well, since KeyPress does not receive it.
        /// </summary>
        private void cmbBILLTYPE_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }
        #endregion

        #region CAPTUREOPERATIONALLOG
        // myFunction to capture operational log
        private void CAPTUREOPERATIONALLOG(string operationaltype)
        {
            // Writes one log entry under the screen name MACHINE HIRING(BILL). The trimmed invoice
            // number is passed twice, several fields are fixed as "0.00" or empty, and the tax and
            // amount fields are read from the text boxes as they stand at the moment of the call.
            OperationalLog.SaveOperationalLog("MACHINE HIRING(BILL)", operationaltype, seriesprefix, txtINVOICENO.Text.Trim().ToString(), txtINVOICENO.Text.Trim().ToString(),
                 buid, mname, txtSGST.Text.Trim().ToString(), txtCGST.Text.Trim().ToString(), txtIGST.Text.Trim().ToString(), "0.00", "0.00", txtTAXAMT.Text.Trim().ToString(), txtNONTAXAMT.Text.Trim().ToString(), "0.00", txtNETAMOUNT.Text.Trim().ToString(), "", "", cmbFIRM.Text.Trim().ToString(), organization, session);
        }
        #endregion

        /// <summary>
        /// Disposes the designer's components container when disposing is true, then lets the base
        /// Form release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
