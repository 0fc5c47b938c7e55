/*
 * Maintains daybook heads, stored as TELRONO_PARTYMASTER rows whose PartyForm is 'DayBookMaster',
 * through a grid listing, a NEW/MODIFY mode pair and a save that inserts or updates. Every query
 * shares the one connection `con`, and each step opens and closes it itself, with `finally` blocks
 * closing it again after a failure. Much of the flow rides on txtDAYBOOKID: any change to its text
 * runs a lookup that clears txtDBHEAD and refills it with the stored name, so setting the id from
 * a series call, a grid click or PassDayBookId also loads the name. Load must read the
 * organization from the owner before the series and grid binds, which pass it to the stored
 * procedures.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class DAYBOOKHEADMASTER : Form
    {
        /// <summary>
        /// Used only to build the connection string; the form then opens its own SqlConnection
        /// rather than using dlac.SqlCon.
        /// </summary>
        DataLAccess dlac = new DataLAccess();

        SqlConnection con;
        string date, organization;
        SqlCommand cmd;
        SqlDataAdapter da;
        DataSet dsDBINFO;
        DataTable dt;
        /// <summary>
        /// Holds the PId of the row picked for deletion.
        /// </summary>
        int id;
        string helptext = "", session = "";
        ToolTip toolTip = new ToolTip();
        public DAYBOOKHEADMASTER()
        {
            // CreateConnection must run first so that dlac.SqlCon holds a connection string to
            // copy.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        /// <summary>
        /// Public entry for setting the id from outside; because it goes through the Text property,
        /// the TextChanged lookup also loads the matching head name.
        /// </summary>
        public void PassDayBookId(string p)
        {
            txtDAYBOOKID.Text = p;
        }
        private void DAYBOOKHEADMASTER_Load(object sender, EventArgs e)
        {
            try
            {
                // The form expects its Owner to be the login form. Any other owner makes the cast
                // throw, and a null owner fails on the next line; either way the general catch
                // shows the message and the grid is not bound.
                LOGIN l = (LOGIN)this.Owner;
                date = l.label9.Text;
                session = l.label13.Text;
                // Takes everything after the first "->" in the owner's caption, so "MAIN->ABC"
                // gives "ABC". With no "->", IndexOf returns -1 and the result drops just the
                // first character.
                organization = l.Text.Substring(l.Text.IndexOf("->") + 2);
                this.Text = "DAYBOOK HEAD MASTER->" + organization;
                GETDAYBOOKSERIESBIND();
                DGVDBHEADBIND();
                txtDBHEAD.Focus();

            }
            catch (SqlException s)
            {
                MessageBox.Show(s.Message);
            }
            catch (Exception g)
            {
                MessageBox.Show(g.Message);
            }
        }

        /// <summary>
        /// Asks the GETDAYBOOKSERIES procedure for the next daybook head id for this organization
        /// and shows it in txtDAYBOOKID, which in turn fires the name lookup.
        /// </summary>
        private void GETDAYBOOKSERIESBIND()
        {
            try
            {
                cmd = new SqlCommand("GETDAYBOOKSERIES", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Transaction_Description", "DAYBOOK HEAD");
                cmd.Parameters.AddWithValue("@Firm", organization);
                cmd.Parameters.Add("@CurrNo", SqlDbType.VarChar, 30);
                cmd.Parameters["@CurrNo"].Direction = ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                // @CurrNo is the next id as the save takes it, prefix included. A DBNull output
                // becomes an empty string, which the save check then rejects.
                txtDAYBOOKID.Text = cmd.Parameters["@CurrNo"].Value.ToString();
            }
            catch (SqlException s)
            {
                MessageBox.Show(s.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception t)
            {
                MessageBox.Show(t.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Reloads the grid from the database. With no matching rows the DataSource stays null and
        /// the grid is left empty, so a deletion of the last head clears the list.
        /// </summary>
        private void DGVDBHEADBIND()
        {
            try
            {
                dgvDBHEAD.DataSource = null;
                string slct = "select PId,PartyId,PartyName from TELRONO_PARTYMASTER where PartyForm IN ('DayBookMaster') Order by PId";
                
                da = new SqlDataAdapter(slct, con);
                dt = new DataTable();
                // Fill opens and closes the closed connection on its own, so no explicit Open is
                // needed here.
                da.Fill(dt);
                if (dt.Rows.Count != 0)
                {
                    dgvDBHEAD.AutoGenerateColumns = false;
                    // Designer column order is hidden ID, DAYBOOK ID, DAYBOOK HEAD, DELETE, so
                    // indexes 0 to 2 map to PId, PartyId and PartyName; the delete and click
                    // handlers rely on these indexes.
                    dgvDBHEAD.Columns[0].Name = "PId";
                    dgvDBHEAD.Columns[0].DataPropertyName = "PId";

                    dgvDBHEAD.Columns[1].Name = "PartyId";
                    dgvDBHEAD.Columns[1].DataPropertyName = "PartyId";

                    dgvDBHEAD.Columns[2].Name = "PartyName";
                    dgvDBHEAD.Columns[2].DataPropertyName = "PartyName";

                    dgvDBHEAD.DataSource = dt;
                }
            }
            catch (SqlException s)
            {
                MessageBox.Show(s.Message);
            }
            catch (Exception t)
            {
                MessageBox.Show(t.Message);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Second series call, used only at insert time. It returns the prefix and number as two
        /// outputs joined together, so a prefix "DB" with number "7" gives "DB7".
        /// </summary>
        private void GETCURRDAYBOOKSERIESBIND()
        {
            try
            {
                cmd = new SqlCommand("GETCURRDAYBOOKSERIES", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Transaction_Description", "DAYBOOK HEAD");
                cmd.Parameters.AddWithValue("@Firm", organization);
                cmd.Parameters.Add("@CurrPrefix", SqlDbType.VarChar, 30);
                cmd.Parameters.Add("@CurrNo", SqlDbType.VarChar, 30);
                cmd.Parameters["@CurrPrefix"].Direction = ParameterDirection.Output;
                cmd.Parameters["@CurrNo"].Direction = ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                txtDAYBOOKID.Text = cmd.Parameters["@CurrPrefix"].Value.ToString() + cmd.Parameters["@CurrNo"].Value.ToString();
            }
            catch (SqlException s)
            {
                MessageBox.Show(s.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception t)
            {
                MessageBox.Show(t.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Rejects an empty id or head, then updates by PartyId in MODIFY mode or inserts a new row
        /// otherwise; both paths reload the grid and reset the inputs after success.
        /// </summary>
        private void btnSAVE_Click(object sender, EventArgs e)
        {
            try
            {
                if (string.IsNullOrEmpty(txtDAYBOOKID.Text.Trim()))
                {
                    toolTip.ToolTipTitle = "EMPTY";
                    toolTip.Show("EMPLOYEE ID SHOULDN'T EMPTY", this.txtDAYBOOKID);
                    txtDAYBOOKID.Focus();
                }
                else if (string.IsNullOrEmpty(txtDBHEAD.Text.Trim()))
                {
                    toolTip.ToolTipTitle = "EMPTY";
                    toolTip.Show("DAYBOOK HEAD SHOULDN'T EMPTY", this.txtDBHEAD);
                    txtDBHEAD.Focus();
                }
                else if (rbtnMODIFY.Checked)
                {
                    // Only the name and status change; the PartyId typed or picked is the key and
                    // stays as it is.
                    string updt = "update TELRONO_PARTYMASTER set PartyName=@PartyName,Status=@Status where PartyId=@PartyId";
                    cmd = new SqlCommand(updt, con);
                    cmd.Parameters.AddWithValue("@PartyName", txtDBHEAD.Text.Trim());
                    cmd.Parameters.AddWithValue("@Status", "Active");
                    cmd.Parameters.AddWithValue("@PartyId", txtDAYBOOKID.Text.Trim());
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                    MessageBox.Show("DAYBOOK HEAD UPDATED SUCCESSFULLY");
                    DGVDBHEADBIND();
                    GETRESET();
                }
                else
                {
                    // Fetching the id below changes txtDAYBOOKID, whose lookup clears txtDBHEAD,
                    // so the typed head is kept here and put back before the insert reads it.
                    string head = txtDBHEAD.Text;
                    GETCURRDAYBOOKSERIESBIND();
                    txtDBHEAD.Text = head;
                    string insrt = "insert into TELRONO_PARTYMASTER(PartyId,PartyName,GroupType,Status,PartyForm)values(@PartyId,@PartyName,@GroupType,@Status,@PartyForm)";
                    cmd = new SqlCommand(insrt, con);
                    cmd.Parameters.AddWithValue("@PartyId", txtDAYBOOKID.Text.Trim());
                    cmd.Parameters.AddWithValue("@PartyName", txtDBHEAD.Text.Trim());
                    // GroupType and PartyForm mark the row as a daybook head; the grid query
                    // selects on PartyForm 'DayBookMaster', so a row without it would not appear
                    // in the list.
                    cmd.Parameters.AddWithValue("@GroupType", "DBHEAD");
                    cmd.Parameters.AddWithValue("@Status", "Active");
                    cmd.Parameters.AddWithValue("@PartyForm", "DayBookMaster");

                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                    MessageBox.Show("DAYBOOK HEAD SAVED SUCCESSFULLY");
                    DGVDBHEADBIND();
                    GETRESET();
                }
            }
            catch (SqlException s)
            {
                MessageBox.Show(s.Message);
            }
            catch (Exception t)
            {
                MessageBox.Show(t.Message);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Clears the head text and any warning tooltip. Only NEW mode fetches a fresh id; in
        /// MODIFY mode the current id text is left as it is.
        /// </summary>
        private void GETRESET()
        {
            toolTip.Hide(this.txtDBHEAD);
            lblDBHEADID.Text = "";
            txtDBHEAD.Text = "";
            if (rbtnNEW.Checked)
            {
                GETDAYBOOKSERIESBIND();
            }
            txtDBHEAD.Focus();
        }

        private void btnRESET_Click(object sender, EventArgs e)
        {
            GETRESET();
        }

        private void btnCLOSE_Click(object sender, EventArgs e)
        {
            DialogResult result = MessageBox.Show("Do You want to Close ?", "Warning",
                                    MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
            if (result == System.Windows.Forms.DialogResult.OK)
            {
                this.Close();
            }
        }

        private void toolStripClose_Click(object sender, EventArgs e)
        {
            DialogResult result = MessageBox.Show("Do You want to Close ?", "Warning",
                                    MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
            if (result == System.Windows.Forms.DialogResult.OK)
            {
                this.Close();
            }
        }

        /// <summary>
        /// A click on the DAYBOOK ID column (index 1) switches to MODIFY and loads that row's id.
        /// Header clicks give negative indexes and are ignored.
        /// </summary>
        private void dgvDBHEAD_CellClick(object sender, DataGridViewCellEventArgs e)
        {

            if ((e.RowIndex) < 0 || (e.ColumnIndex) < 0)
            {
                return;
            }
            if (e.ColumnIndex == 1)
            {
                // Checking MODIFY runs its handler, which blanks the id, before the id is set on
                // the next lines.
                rbtnMODIFY.Checked = true;
                // Blanking first makes the next assignment a real text change, so the lookup runs
                // even when the same id was already shown.
                txtDAYBOOKID.Text = "";
                txtDAYBOOKID.Text = dgvDBHEAD.Rows[e.RowIndex].Cells[1].FormattedValue.ToString();
            }
        }

        /// <summary>
        /// For a content click in column 1 this and CellClick both run the same id load. Column 3
        /// is the DELETE button column.
        /// </summary>
        private void dgvDBHEAD_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if ((e.RowIndex) < 0 || (e.ColumnIndex) < 0)
                {
                    return;
                }
                if (e.ColumnIndex == 1)
                {
                    rbtnMODIFY.Checked = true;
                    txtDAYBOOKID.Text = "";
                    txtDAYBOOKID.Text = dgvDBHEAD.Rows[e.RowIndex].Cells[1].FormattedValue.ToString();
                }
                if (e.ColumnIndex == 3)
                {
                    // Deletes by the hidden PId in column 0, not by PartyId, then rebinds so the
                    // grid shows the result.
                    id = Convert.ToInt32(dgvDBHEAD.Rows[e.RowIndex].Cells[0].FormattedValue);
                    cmd = new SqlCommand("delete from TELRONO_PARTYMASTER where PId = @PId", con);
                    cmd.Parameters.AddWithValue("@PId", id);
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                    DGVDBHEADBIND();
                }


            }
            catch (SqlException s)
            {
                MessageBox.Show(s.Message);
            }
            catch (Exception t)
            {
                MessageBox.Show(t.Message);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Any typing in the head box dismisses a pending empty-field tooltip.
        /// </summary>
        private void txtDBHEAD_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTip.Hide(this.txtDBHEAD);
        }

        private void dgvDBHEAD_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Binding would otherwise leave the first row selected.
            dgvDBHEAD.ClearSelection();
        }

        /// <summary>
        /// Switching to NEW fetches the next id from the series; the lookup that follows normally
        /// finds no row and leaves the head box empty.
        /// </summary>
        private void rbtnNEW_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnNEW.Checked == true)
            {
                GETDAYBOOKSERIESBIND();
                txtDBHEAD.Focus();
            }
        }

        private void rbtnMODIFY_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnMODIFY.Checked == true)
            {
                txtDAYBOOKID.Text = "";
                txtDBHEAD.Focus();
            }
        }

        /// <summary>
        /// Runs on every id change, including the blanking steps. When no row has this PartyId the
        /// head box is left empty.
        /// </summary>
        private void txtDAYBOOKID_TextChanged(object sender, EventArgs e)
        {
            try
            {
                txtDBHEAD.Text = "";
                string slct = "select PartyName from TELRONO_PARTYMASTER where PartyId=@PartyId";
                da = new SqlDataAdapter(slct, con);
                da.SelectCommand.Parameters.AddWithValue("@PartyId", txtDAYBOOKID.Text.Trim());
                dsDBINFO = new DataSet();
                da.Fill(dsDBINFO, "TELRONO_PARTYMASTER");
                if (dsDBINFO.Tables["TELRONO_PARTYMASTER"].Rows.Count > 0)
                {
                    txtDBHEAD.Text = dsDBINFO.Tables["TELRONO_PARTYMASTER"].Rows[0]["PartyName"].ToString();
                }
            }
            catch (SqlException s)
            {
                MessageBox.Show(s.Message);
            }
            catch (Exception t)
            {
                MessageBox.Show(t.Message);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Only in MODIFY mode: opens the search form, passing the help text, session and
        /// organization through the delegate before showing it, with this form as owner.
        /// </summary>
        private void pbDAYBOOKHELP_Click(object sender, EventArgs e)
        {
            if (rbtnMODIFY.Checked == true)
            {
                helptext = "From DayBook Profile";
                SEARCHFORM SF = new SEARCHFORM(this);
                delPassPGB p = new delPassPGB(SF.TXTPSDATA);
                p(helptext, session, organization);
                SF.Owner = this;
                SF.Show();
            }
        }

        /// <summary>
        /// KeyPreview is on, so the form sees these keys before the focused control.
        /// </summary>
        private void DAYBOOKHEADMASTER_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Suppressing the key stops Enter from reaching the control, and focus moves to
                // the next tab stop instead.
                e.SuppressKeyPress = true;
                SelectNextControl(this.ActiveControl, true, true, true, true);
            }
            if (e.KeyCode == Keys.Escape)
            {
                DialogResult dr = MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
                if (dr == System.Windows.Forms.DialogResult.OK)
                {
                    this.Close();
                }
                if (dr == System.Windows.Forms.DialogResult.Cancel)
                {
                    return;
                }
            }
            // F1 does the same as clicking the help picture, and likewise only in MODIFY mode.
            if (e.KeyCode == Keys.F1)
            {
                if (rbtnMODIFY.Checked == true)
                {
                    helptext = "From DayBook Profile";
                    SEARCHFORM SF = new SEARCHFORM(this);
                    delPassPGB p = new delPassPGB(SF.TXTPSDATA);
                    p(helptext, session, organization);
                    SF.Owner = this;
                    SF.Show();
                }
            }
        }
        /// <summary>
        /// Signature used to hand the help text, session and organization to the search form's
        /// method.
        /// </summary>
        public delegate void delPassPGB(String strhelp, String ssn, String fm);
    }
}
