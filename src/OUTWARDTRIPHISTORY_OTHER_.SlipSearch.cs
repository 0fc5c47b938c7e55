/*
 * Part of a Windows Forms form that deletes rows from a trip-history detail grid and searches
 * outward trip histories by slip number. Clicking the first column of the detail grid drops an
 * unsaved row or marks the stored record with status "D" before removing the row. Each edit of the
 * slip box reruns a parameterized lookup for the firm and binds the result to the search grid,
 * then colours rows against the current trip number. An empty result is replaced by a one-row
 * message table. The shared connection con is closed in finally blocks so an exception does not
 * leave it open.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;


namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class OUTWARDTRIPHISTORY_OTHER_ : System.Windows.Forms.Form
    {

        #region DGVTH DETAIL CELL CONTENT CLICK // DELETE IN TRIPHISTORY TABLE
        private void dgvTHDETAIL_CellContentClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            try
            {
                // Only clicks in column 0 act as a delete; clicks in other columns are ignored.
                if (e.ColumnIndex == 0)
                {
                    // An empty ID cell means the row was never saved, so it is removed from the
                    // grid without touching the database.
                    if (string.IsNullOrEmpty(dgvTHDETAIL.Rows[e.RowIndex].Cells[1].FormattedValue.ToString()))
                    {
                        dgvTHDETAIL.Rows.RemoveAt(e.RowIndex);
                    }
                    else
                    {
                        id = Convert.ToInt32(dgvTHDETAIL.Rows[e.RowIndex].Cells[1].Value);

                        // The record is marked with status "D" rather than deleted, and only when
                        // its type, session and firm also match this form's values.
                        cmd = new SqlCommand("update PCSNP_TRIPHISTORY set TH_THStatus=@TH_THStatus where TH_ID = @TH_ID and TH_Type=@TH_Type and Session=@Session and Firm=@Firm", con);

                        cmd.Parameters.AddWithValue("@TH_THStatus", "D");
                        cmd.Parameters.AddWithValue("@TH_ID", id);
                        cmd.Parameters.AddWithValue("@TH_Type", "Outward TH(O)");
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@Firm", organization);

                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                        // The grid row is removed only after the update succeeds; if
                        // ExecuteNonQuery throws, the row stays and the error message is shown.
                        dgvTHDETAIL.Rows.RemoveAt(e.RowIndex);

                    }
                }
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
                // Closing an already closed connection is harmless, and this covers a failure
                // between Open and Close.
                con.Close();
            }

        }

        #endregion

        #region TXTSLIPNO - KEY PRESS

        private void txtSLIPNO_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            toolTipTitle.Hide(txtSLIPNO);
        }

        #endregion

        #region TXTSLIPNO - KEY DOWN 
        private void txtSLIPNO_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // KeyDown also fires for keys that raise no KeyPress, such as Delete or the arrow
            // keys, so the tooltip hides on those as well.
            toolTipTitle.Hide(txtSLIPNO);
        }

        #endregion

        #region Button DGV SLIP SEARCH -  DATA BINDING COMPLETE
        private void dgvSLIPSEARCH_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Without this the grid selects its first row after binding, and the selection
            // highlight would cover that row's back colour.
            dgvSLIPSEARCH.ClearSelection();
        }

        #endregion

        #region TXTSLIPNO - TEXT CHANGED
        private void txtSLIPNO_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // This runs on every text change, including empty text, and filters by firm but
                // not by session, unlike the delete.
                string SearchData = "select TH_ID,TH_NO,TH_Date from PCSNP_TRIPHISTORY where TH_SlipNo=@TH_SlipNo and TH_Type=@TH_Type and Firm=@Firm";

                da = new SqlDataAdapter(SearchData, con);

                da.SelectCommand.Parameters.AddWithValue("@TH_SlipNo", txtSLIPNO.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@TH_Type", "Outward TH(O)");
                da.SelectCommand.Parameters.AddWithValue("@Firm", organization);

                dtSLIPSEARCH = new DataTable();
                // Fill opens and closes the connection itself when it starts closed.
                da.Fill(dtSLIPSEARCH);

                if (dtSLIPSEARCH.Rows.Count > 0)
                {
                    // The designer's first three columns are mapped by position, so the grid must
                    // already define at least three columns.
                    dgvSLIPSEARCH.AutoGenerateColumns = false;

                    dgvSLIPSEARCH.Columns[0].Name = "TH_ID";
                    dgvSLIPSEARCH.Columns[0].DataPropertyName = "TH_ID";

                    dgvSLIPSEARCH.Columns[1].Name = "TH_NO";
                    dgvSLIPSEARCH.Columns[1].DataPropertyName = "TH_NO";

                    dgvSLIPSEARCH.Columns[2].Name = "TH_Date";
                    dgvSLIPSEARCH.Columns[2].DataPropertyName = "TH_Date";


                    dgvSLIPSEARCH.DataSource = dtSLIPSEARCH;


                    CHANGECELLCOLOR(); // Hit Change Cell Color Function  
                }
                else
                {
                    // The grid is unbound before AutoGenerateColumns is turned on, so it builds a
                    // single Message column from the new table. For example, a slip number with no
                    // match shows one row reading "Slip No. Not found".
                    dgvSLIPSEARCH.DataSource = null;
                    dgvSLIPSEARCH.AutoGenerateColumns = true;
                    dtSLIPSEARCH = new DataTable();

                    dtSLIPSEARCH.Columns.Add("Message", typeof(string));

                    dtSLIPSEARCH.Rows.Add("Slip No. Not found");
                    dgvSLIPSEARCH.DataSource = new BindingSource { DataSource = dtSLIPSEARCH };
                    dgvSLIPSEARCH.Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                }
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

        #endregion


        #region ADD DGVL SLIP SEARCH
        private void ADDDGVLSLIPSEARCH()
        {
            // Builds the same placeholder table as the empty-result branch of the slip search.
            dtSLIPSEARCH = new DataTable();

            dtSLIPSEARCH.Columns.Add("Message", typeof(string));

            dtSLIPSEARCH.Rows.Add("Slip No. Not found");
            dgvSLIPSEARCH.DataSource = new BindingSource { DataSource = dtSLIPSEARCH };
            dgvSLIPSEARCH.Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        }

        #endregion


        #region CHANGE CELL COLOR FOR SEARCH SLIP
        private void CHANGECELLCOLOR()
        {
            try
            {
                for (int i = 0; i < dgvSLIPSEARCH.Rows.Count; i++)
                {
                    // Compares each row's TH_NO cell with the trip number text. For example, with
                    // trip number 45, rows whose TH_NO is 45 turn light sky blue and every other
                    // row turns red.
                    if (txtTRIPNO.Text.Trim().Equals(dgvSLIPSEARCH.Rows[i].Cells[1].FormattedValue.ToString()))
                    {
                        //change color
                        dgvSLIPSEARCH.Rows[i].DefaultCellStyle.BackColor = Color.LightSkyBlue;
                    }
                    else
                    {
                        //change color
                        dgvSLIPSEARCH.Rows[i].DefaultCellStyle.BackColor = Color.Red;
                    }
                }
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
        /// Releases the designer's components container when disposing, then lets the base form
        /// release its own resources.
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
