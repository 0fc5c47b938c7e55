/*
 * Loads an existing outward trip for modify mode. Leaving the search box runs the OUTWARDTRIP
 * search and shows the matches in a grid. Enter in that grid copies the chosen trip's number and
 * party into their boxes and calls LOADTRIPDETAIL. LOADTRIPDETAIL calls BILTYSEARCH with output
 * parameters and fills the rest of the form, along with the bill flag fields. All steps share the
 * form's cmd, da and con fields and filter by session and organization.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class TRIPHISTORYOUTWARD
    {
        /// <summary>
        /// Modify mode: leaving the search box lists the live outward trips of the session and
        /// firm whose number matches (number, party id, party name, date), as BILTYFORMFOUR does.
        /// </summary>
        private void txtSEARCHBUILTYNO_Leave(object sender, EventArgs e)
        {
            // The grid is hidden and unbound first, so an earlier result never stays on screen,
            // even when the box is empty and the method returns early.
            dgvSearchBuiltyNo.DataSource = null;
            dgvSearchBuiltyNo.Visible = false;
            if (string.IsNullOrEmpty(txtSEARCHBUILTYNO.Text.Trim()))
            {
                return;
            }
            try
            {
                da = new SqlDataAdapter("SP_LEDGERKEYUP", con);
                da.SelectCommand.CommandType = CommandType.StoredProcedure;
                da.SelectCommand.Parameters.AddWithValue("@Action", "OUTWARDTRIP");
                da.SelectCommand.Parameters.AddWithValue("@SearchTerm", txtSEARCHBUILTYNO.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@Firm", organization);
                DataTable trips = new DataTable();
                da.Fill(trips);
                dgvSearchBuiltyNo.Visible = true;
                dgvSearchBuiltyNo.DataSource = trips;
                // Making the first cell current and focusing the grid means a single Enter in the
                // grid's KeyDown picks the top match.
                if (dgvSearchBuiltyNo.Rows.Count > 0)
                {
                    dgvSearchBuiltyNo.CurrentCell = dgvSearchBuiltyNo.Rows[0].Cells[0];
                    dgvSearchBuiltyNo.Focus();
                }
                else
                {
                    // Nothing matched: the box is cleared and keeps the focus.
                    dgvSearchBuiltyNo.DataSource = null;
                    dgvSearchBuiltyNo.Visible = false;
                    txtSEARCHBUILTYNO.Text = "";
                    txtSEARCHBUILTYNO.Focus();
                }
            }
            catch (SqlException se)
            {
                MessageBox.Show(se.Message);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Enter takes the trip under the current cell: its number and party, then the rest of it
        /// through LOADTRIPDETAIL. Escape goes back to the search box.
        /// </summary>
        private void dgvSearchBuiltyNo_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter with no current row does nothing. Columns are read by position, so they depend
            // on the order in which the procedure returns them.
            if (e.KeyCode == Keys.Enter && dgvSearchBuiltyNo.CurrentRow != null)
            {
                txtBILTYNO.Text = dgvSearchBuiltyNo.CurrentRow.Cells[0].FormattedValue.ToString();
                txtTRANSPORTID.Text = dgvSearchBuiltyNo.CurrentRow.Cells[1].FormattedValue.ToString();
                txtTRANSPORTNAME.Text = dgvSearchBuiltyNo.CurrentRow.Cells[2].FormattedValue.ToString();
                dgvSearchBuiltyNo.Visible = false;
                // LOADTRIPDETAIL reads txtBILTYNO and txtTRANSPORTID, so both must be filled
                // before this call.
                LOADTRIPDETAIL();
                txtSEARCHBUILTYNO.Text = "";
                dateBilty.Focus();
            }
            // Escape only moves focus back; the grid stays visible with its rows.
            if (e.KeyCode == Keys.Escape)
            {
                txtSEARCHBUILTYNO.Focus();
            }
        }

        /// <summary>
        /// Reads the live outward trip of this number and party through BILTYSEARCH back into the
        /// boxes the save sends, and its bill flags into thctb/thcti for the delete.
        /// </summary>
        private void LOADTRIPDETAIL()
        {
            try
            {
                // The flags are reset first, so a failed or unmatched lookup leaves them at "N"
                // and blank rather than holding the previous trip's values.
                thctb = "N";
                thctbno = "";
                thcti = "N";
                thctino = "";
                cmd = new SqlCommand("BILTYSEARCH", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@TH_No", txtBILTYNO.Text.Trim());
                cmd.Parameters.AddWithValue("@TH_Type", "Outward TH");
                cmd.Parameters.AddWithValue("@TH_TransporterId", txtTRANSPORTID.Text.Trim());
                cmd.Parameters.AddWithValue("@Session", session);
                cmd.Parameters.AddWithValue("@SubFirm", organization);
                // The same organization value is sent as both SubFirm and Firm.
                cmd.Parameters.AddWithValue("@Firm", organization);
                foreach (string p in new[] { "@TH_Prefix", "@TH_VehicleNo", "@TH_VehicleType", "@TH_FLocation", "@TH_TLocation", "@TH_TMaterial", "@TH_UOM", "@TH_PARTICULAR", "@TH_FUELUOM", "@TH_Remark", "@TH_CTB", "@TH_CTBNO", "@TH_CTI", "@TH_CTINO", "@TEXTRETURN" })
                {
                    // Every text output is declared as a varchar of size 280.
                    cmd.Parameters.Add(p, SqlDbType.VarChar, 280).Direction = ParameterDirection.Output;
                }
                // Amounts come back with two places; the trip count whole, as its box takes digits only.
                foreach (string p in new[] { "@TH_QUANTITY", "@TH_RATE", "@TH_FUELQUANTITY", "@TH_TDAYTRIP" })
                {
                    SqlParameter d = cmd.Parameters.Add(p, SqlDbType.Decimal);
                    d.Direction = ParameterDirection.Output;
                    d.Precision = 18;
                    d.Scale = (byte)(p == "@TH_TDAYTRIP" ? 0 : 2);
                }
                cmd.Parameters.Add("@TH_Date", SqlDbType.Date).Direction = ParameterDirection.Output;
                // ExecuteNonQuery needs an open connection, unlike Fill. Closing it here and again
                // in finally is harmless, because Close on a closed connection does nothing.
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                // An empty or null message means the trip was found; any other text leaves the
                // form as it was, and the flags keep their reset values.
                if (string.IsNullOrEmpty(cmd.Parameters["@TEXTRETURN"].Value.ToString()))
                {
                    // The date is converted first. If it cannot be converted, the exception lands
                    // in the catch below before any box has been changed.
                    dateBilty.Value = Convert.ToDateTime(cmd.Parameters["@TH_Date"].Value);
                    // The prefix is kept in a field, not a box, for use by later code.
                    seriesprefix = cmd.Parameters["@TH_Prefix"].Value.ToString();
                    txtVEHICLENO.Text = cmd.Parameters["@TH_VehicleNo"].Value.ToString();
                    cmbVEHICLETYPE.Text = cmd.Parameters["@TH_VehicleType"].Value.ToString();
                    txtFROMLOCATION.Text = cmd.Parameters["@TH_FLocation"].Value.ToString();
                    txtTOLOCATION.Text = cmd.Parameters["@TH_TLocation"].Value.ToString();
                    txtMATERIAL.Text = cmd.Parameters["@TH_TMaterial"].Value.ToString();
                    // With scale 2, a quantity of 5 comes back as a decimal and shows as "5.00";
                    // the trip count, at scale 0, shows as "3".
                    txtQTY.Text = cmd.Parameters["@TH_QUANTITY"].Value.ToString();
                    cmbUOM.Text = cmd.Parameters["@TH_UOM"].Value.ToString();
                    txtTRIPRATE.Text = cmd.Parameters["@TH_RATE"].Value.ToString();
                    txtFUELTYPE.Text = cmd.Parameters["@TH_PARTICULAR"].Value.ToString();
                    txtPUMPQUANTITY.Text = cmd.Parameters["@TH_FUELQUANTITY"].Value.ToString();
                    cmbFUELUOM.Text = cmd.Parameters["@TH_FUELUOM"].Value.ToString();
                    txtTOTTRIP.Text = cmd.Parameters["@TH_TDAYTRIP"].Value.ToString();
                    txtREMARK.Text = cmd.Parameters["@TH_Remark"].Value.ToString();
                    // These four values come straight from the procedure and are what the delete
                    // later reads.
                    thctb = cmd.Parameters["@TH_CTB"].Value.ToString();
                    thctbno = cmd.Parameters["@TH_CTBNO"].Value.ToString();
                    thcti = cmd.Parameters["@TH_CTI"].Value.ToString();
                    thctino = cmd.Parameters["@TH_CTINO"].Value.ToString();
                }
            }
            catch (Exception ex)
            {
                // Any exception is caught here, including conversion errors, whereas the search
                // handler catches only SqlException.
                MessageBox.Show(ex.Message);
            }
            finally
            {
                con.Close();
            }
        }
    }
}
