/*
 * Records, corrects and removes employee advances in the salary sheet table through one shared
 * SqlConnection, which each write opens for its own command and every method closes again in a
 * finally block. Load reads the session, user id and firm from the owning login form, binds the
 * firms, picks the default sub-firm and then binds the employees. Choosing an employee reloads its
 * advance list; in modify mode a grid click stores the row's EmpSalId in advid, which save and
 * delete then target. Every write is logged and then followed by GETRESET, which clears the pick
 * and refreshes the list.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    /// <summary>
    /// Keeps an employee's advances as PCSNP_EMPSALARYSHEET rows of Type 'Advance' (date in
    /// SalaryDate, amount in EmpAdvance), written with the sheet's own columns as the salary save
    /// of EMPLOYEESALARYENTRYFORMTWO writes them. That screen's GET ADVANCE sums them, less the
    /// advance its salary rows deducted. The chosen employee's advances are listed; in modify
    /// mode a listed advance is picked to be updated or deleted.
    /// </summary>
    public partial class EMPLOYEEADVANCEENTRY : Form
    {
        /// <summary>
        /// Shared by every query on the form; adapters open and close it during Fill, while the
        /// writes open it themselves.
        /// </summary>
        SqlConnection con;
        /// <summary>
        /// da and cmd are rebuilt for each query, so they only ever hold the latest one.
        /// </summary>
        SqlDataAdapter da;
        SqlCommand cmd;
        DataSet dsCMPINFO, ds;
        DataTable dtEMP, dtADV;
        DataLAccess dlac = new DataLAccess();
        ToolTip tooltip = new ToolTip();
        // advid is the EmpSalId of the advance picked from the list in modify mode, 0 when none.
        int advid;
        /// <summary>
        /// Filled once in Load and later written into every inserted advance row and every log
        /// entry.
        /// </summary>
        string session = "", organization = "", buid = "", mname = "";

        public EMPLOYEEADVANCEENTRY()
        {
            dlac.CreateConnection();
            // The form keeps its own connection built from the connection string of dlac, rather
            // than using dlac's connection object.
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>
        /// Precondition: the form is shown with a LOGIN as its Owner, as the salary sheet is.
        /// </summary>
        private void EMPLOYEEADVANCEENTRY_Load(object sender, EventArgs e)
        {
            try
            {
                // With no LOGIN owner the cast or the next line throws, the catch shows the
                // message and the rest of Load is skipped, leaving both lists unbound.
                LOGIN owner = (LOGIN)this.Owner;
                session = owner.label13.Text; buid = owner.lbluid.Text;
                organization = owner.Text.Substring(owner.Text.IndexOf("->") + 2);
                mname = Environment.MachineName;
                // The firm list is bound first so the default name set below can match one of its
                // items.
                BINDCOMPANY();
                // The firm flagged User_Level 'T' is the default sub-firm, as on the salary sheet.
                da = new SqlDataAdapter("select Organization_Name from TELRONO_ORGANIZATION where User_Level='T'", con);
                ds = new DataSet(); da.Fill(ds, "TELRONO_ORGANIZATION");
                if (ds.Tables["TELRONO_ORGANIZATION"].Rows.Count > 0)
                {
                    // If no firm carries that flag, cmbFIRM stays empty and new advances are saved
                    // with an empty SubFirm.
                    cmbFIRM.Text = ds.Tables["TELRONO_ORGANIZATION"].Rows[0]["Organization_Name"].ToString();
                }
                BINDEMPLOYEE();
                ActiveControl = cmbEMPLOYEE;
            }
            catch (SqlException sqle) { MessageBox.Show(sqle.Message); }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally { con.Close(); }
        }

        private void BINDCOMPANY()
        {
            try
            {
                da = new SqlDataAdapter("select Organization_Name from TELRONO_FIRM", con);
                dsCMPINFO = new DataSet(); da.Fill(dsCMPINFO, "TELRONO_FIRM");
                if (dsCMPINFO.Tables["TELRONO_FIRM"].Rows.Count > 0)
                {
                    cmbFIRM.DataSource = dsCMPINFO.Tables["TELRONO_FIRM"];
                    cmbFIRM.DisplayMember = "Organization_Name";
                    // No firm is selected until Load sets the default.
                    cmbFIRM.SelectedIndex = -1;
                }
            }
            catch (SqlException sqle) { MessageBox.Show(sqle.Message); }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally { con.Close(); }
        }

        /// <summary>
        /// The employees the salary sheet lists: employee-master parties not InActive, by PId.
        /// </summary>
        private void BINDEMPLOYEE()
        {
            try
            {
                da = new SqlDataAdapter("select PId,PartyId,PartyName from TELRONO_PARTYMASTER where PartyForm IN ('EmployeeMaster') and Status<>'InActive' Order by PId", con);
                dtEMP = new DataTable(); da.Fill(dtEMP);
                // The members are set before the source, so SelectedValue is the PartyId from the
                // first selection change on.
                cmbEMPLOYEE.DisplayMember = "PartyName";
                cmbEMPLOYEE.ValueMember = "PartyId";
                cmbEMPLOYEE.DataSource = dtEMP;
                // Clearing the selection fires cmbEMPLOYEE_SelectedIndexChanged, which empties the
                // grid and resets advid.
                cmbEMPLOYEE.SelectedIndex = -1;
            }
            catch (SqlException sqle) { MessageBox.Show(sqle.Message); }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally { con.Close(); }
        }

        /// <summary>
        /// Lists the chosen employee's advances, every session, as GET ADVANCE sums them.
        /// </summary>
        private void BINDADVANCE()
        {
            try
            {
                // The grid is cleared before the check, so with no employee chosen the list stays
                // empty.
                dgvADVANCE.DataSource = null;
                if (cmbEMPLOYEE.SelectedIndex < 0) return;
                da = new SqlDataAdapter("select EmpSalId,SalaryDate,EmpAdvance from TELRONO_EMPSALARYSHEET where EmpId=@EmpId and Type=@Type Order by EmpSalId", con);
                // Advances are matched on PartyId, the value that the insert below stores in
                // EmpId.
                da.SelectCommand.Parameters.AddWithValue("@EmpId", cmbEMPLOYEE.SelectedValue.ToString());
                da.SelectCommand.Parameters.AddWithValue("@Type", "Advance");
                dtADV = new DataTable(); da.Fill(dtADV);
                // Columns by index: 0 hidden EmpSalId, 1 date, 2 amount.
                dgvADVANCE.AutoGenerateColumns = false;
                dgvADVANCE.Columns[0].DataPropertyName = "EmpSalId";
                dgvADVANCE.Columns[1].DataPropertyName = "SalaryDate";
                dgvADVANCE.Columns[2].DataPropertyName = "EmpAdvance";
                dgvADVANCE.DataSource = dtADV;
            }
            catch (SqlException sqle) { MessageBox.Show(sqle.Message); }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally { con.Close(); }
        }

        private void cmbEMPLOYEE_SelectedIndexChanged(object sender, EventArgs e)
        {
            tooltip.Hide(cmbEMPLOYEE);
            // A pick belonging to the previous employee must not be updated or deleted under the
            // new one.
            advid = 0;
            BINDADVANCE();
        }

        /// <summary>
        /// In modify mode a click on a listed advance loads it for update or delete.
        /// </summary>
        private void dgvADVANCE_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex -1 is the header row; in new mode clicks are ignored, so advid stays 0 and
            // save inserts.
            if (e.RowIndex < 0 || !rbtnMODIFY.Checked) return;
            // Cells are read by the indexes BINDADVANCE binds: 0 EmpSalId, 1 date, 2 amount.
            advid = Convert.ToInt32(dgvADVANCE.Rows[e.RowIndex].Cells[0].Value);
            dateADVANCE.Value = Convert.ToDateTime(dgvADVANCE.Rows[e.RowIndex].Cells[1].Value);
            txtAMOUNT.Text = Convert.ToDecimal(dgvADVANCE.Rows[e.RowIndex].Cells[2].Value).ToString("0.00");
        }

        private void btnSAVE_Click(object sender, EventArgs e)
        {
            try
            {
                decimal amount;
                // Only the first failing check shows its tooltip, so the user fixes one field at a
                // time.
                if (cmbEMPLOYEE.SelectedIndex < 0)
                {
                    tooltip.ToolTipTitle = "EMPTY";
                    tooltip.Show("EMPLOYEE SHOULDN'T EMPTY", cmbEMPLOYEE); cmbEMPLOYEE.Focus();
                }
                else if (string.IsNullOrEmpty(txtAMOUNT.Text.Trim()))
                {
                    tooltip.ToolTipTitle = "EMPTY";
                    tooltip.Show("AMOUNT SHOULDN'T EMPTY", txtAMOUNT); txtAMOUNT.Focus();
                }
                else if (!decimal.TryParse(txtAMOUNT.Text.Trim(), out amount) || amount <= 0)
                {
                    tooltip.ToolTipTitle = "WRONG INPUT";
                    tooltip.Show("AMOUNT SHOULD BE MORE THAN ZERO", txtAMOUNT); txtAMOUNT.Focus();
                }
                else if (rbtnMODIFY.Checked && advid == 0)
                {
                    tooltip.ToolTipTitle = "NOT FOUND";
                    tooltip.Show("CHOOSE THE ADVANCE FROM THE LIST", dgvADVANCE);
                }
                else if (rbtnMODIFY.Checked)
                {
                    // Only amount and date change; the Type condition keeps the update to advance
                    // rows even if the id matched a salary row.
                    cmd = new SqlCommand("update TELRONO_EMPSALARYSHEET set EmpAdvance=@EmpAdvance,SalaryDate=@SalaryDate,ModifyEntryDate=@ModifyEntryDate where EmpSalId=@EmpSalId and Type=@Type", con);
                    cmd.Parameters.AddWithValue("@EmpAdvance", amount);
                    cmd.Parameters.AddWithValue("@SalaryDate", dateADVANCE.Value.Date);
                    cmd.Parameters.AddWithValue("@ModifyEntryDate", DateTime.Now.Date);
                    cmd.Parameters.AddWithValue("@EmpSalId", advid);
                    cmd.Parameters.AddWithValue("@Type", "Advance");
                    // The finally block closes the connection again if the command throws; closing
                    // an already closed SqlConnection does nothing.
                    con.Open(); cmd.ExecuteNonQuery(); con.Close();
                    // The log is written before GETRESET so advid and the amount text still hold
                    // the values just saved.
                    CAPTUREOPERATIONALLOG("MODIFY");
                    MessageBox.Show("EMPLOYEE ADVANCE UPDATED SUCCESSFULLY");
                    GETRESET();
                }
                else
                {
                    // With a DataTable as the source, the selected item is the employee's
                    // DataRowView, which supplies PId, PartyId and PartyName.
                    DataRowView emp = (DataRowView)cmbEMPLOYEE.SelectedItem;
                    cmd = new SqlCommand("insert into TELRONO_EMPSALARYSHEET(EmpPId,EmpId,EmpName,EmpAdvance,SalaryDate,EntryDate,Type,Session,SubFirm,Firm)values(@EmpPId,@EmpId,@EmpName,@EmpAdvance,@SalaryDate,@EntryDate,@Type,@Session,@SubFirm,@Firm)", con);
                    cmd.Parameters.AddWithValue("@EmpPId", emp["PId"].ToString());
                    cmd.Parameters.AddWithValue("@EmpId", emp["PartyId"].ToString());
                    cmd.Parameters.AddWithValue("@EmpName", emp["PartyName"].ToString());
                    cmd.Parameters.AddWithValue("@EmpAdvance", amount);
                    cmd.Parameters.AddWithValue("@SalaryDate", dateADVANCE.Value.Date);
                    cmd.Parameters.AddWithValue("@EntryDate", DateTime.Now.Date);
                    cmd.Parameters.AddWithValue("@Type", "Advance");
                    cmd.Parameters.AddWithValue("@Session", session);
                    // The sub-firm is whatever cmbFIRM shows, possibly empty; organization is the
                    // firm read from the login form's title.
                    cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                    cmd.Parameters.AddWithValue("@Firm", organization);
                    con.Open(); cmd.ExecuteNonQuery(); con.Close();
                    // advid is 0 for a new advance, so the log gets an empty id here.
                    CAPTUREOPERATIONALLOG("ADD");
                    MessageBox.Show("EMPLOYEE ADVANCE SAVED SUCCESSFULLY");
                    GETRESET();
                }
            }
            catch (SqlException sqle) { MessageBox.Show(sqle.Message); }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally { con.Close(); }
        }

        private void btnDELETE_Click(object sender, EventArgs e)
        {
            try
            {
                // Delete needs modify mode and a picked row; btnDELETE is also disabled in new
                // mode.
                if (!rbtnMODIFY.Checked || advid == 0)
                {
                    tooltip.ToolTipTitle = "NOT FOUND";
                    tooltip.Show("CHOOSE THE ADVANCE FROM THE LIST IN MODIFY", dgvADVANCE);
                }
                else
                {
                    // The Type condition means only advance rows can be removed through this form.
                    cmd = new SqlCommand("delete from TELRONO_EMPSALARYSHEET where EmpSalId=@EmpSalId and Type=@Type", con);
                    cmd.Parameters.AddWithValue("@EmpSalId", advid);
                    cmd.Parameters.AddWithValue("@Type", "Advance");
                    con.Open(); cmd.ExecuteNonQuery(); con.Close();
                    CAPTUREOPERATIONALLOG("DELETE");
                    MessageBox.Show("EMPLOYEE ADVANCE DELETED SUCCESSFULLY");
                    GETRESET();
                }
            }
            catch (SqlException sqle) { MessageBox.Show(sqle.Message); }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally { con.Close(); }
        }

        /// <summary>
        /// Clears the amount and the picked advance; the employee stays chosen and its list is
        /// reloaded.
        /// </summary>
        private void GETRESET()
        {
            // advid is reset so a later save in modify mode must pick a row again.
            advid = 0; txtAMOUNT.Text = "";
            BINDADVANCE();
            txtAMOUNT.Focus();
        }

        private void CAPTUREOPERATIONALLOG(string operationaltype)
        {
            // The employee's PartyId, the picked id and the amount text are passed, with the zero
            // amounts in the other slots.
            CLASS.OperationalLog.SaveOperationalLog("EMPLOYEE ADVANCE", operationaltype, "", cmbEMPLOYEE.SelectedValue.ToString(), advid > 0 ? advid.ToString() : "", buid, mname, "0.00", "0.00", "0.00", "0.00", "0.00", "0.00", "0.00", "0.00", txtAMOUNT.Text.Trim(), "", "", cmbFIRM.Text.Trim(), organization, session);
        }

        private void rbtnNEW_CheckedChanged(object sender, EventArgs e)
        {
            // Switching mode drops any picked advance and the entered amount.
            if (rbtnNEW.Checked) { btnDELETE.Enabled = false; GETRESET(); }
        }

        private void rbtnMODIFY_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnMODIFY.Checked) { btnDELETE.Enabled = true; GETRESET(); }
        }

        private void txtAMOUNT_KeyPress(object sender, KeyPressEventArgs e)
        {
            tooltip.Hide(txtAMOUNT);
            // Digits, one decimal point and control keys such as Backspace pass.
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && (e.KeyChar != '.' || txtAMOUNT.Text.Contains(".")))
            {
                e.Handled = true;
            }
        }

        private void cmbFIRM_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Every typed character is swallowed, so the firm can only be changed by choosing from
            // the list.
            e.Handled = true;
        }

        private void dgvADVANCE_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // No row appears picked after a reload, matching advid, which only a click sets.
            dgvADVANCE.ClearSelection();
        }

        private void btnCLOSE_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("DO YOU WANT TO CLOSE ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
            {
                this.Close();
            }
        }

        private void toolStripClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("DO YOU WANT TO CLOSE ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
            {
                this.Close();
            }
        }

        /// <summary>
        /// A form-level key handler receives keys from the child controls only when KeyPreview is
        /// on.
        /// </summary>
        private void EMPLOYEEADVANCEENTRY_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Suppressing the key stops Enter reaching the focused control, so it acts purely
                // as Tab.
                e.SuppressKeyPress = true;
                // Moves forward through tab stops, including nested controls, and wraps from the
                // last back to the first.
                SelectNextControl(this.ActiveControl, true, true, true, true);
            }
            if (e.KeyCode == Keys.Escape)
            {
                // Escape asks for the same confirmation as the close button before closing.
                if (MessageBox.Show("DO YOU WANT TO CLOSE ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
                {
                    this.Close();
                }
            }
        }
    }
}
