/*
 * Runs a salary-sheet screen. In New mode it lists employees from the party master with a default
 * of 30 days per month, recomputes pay as day counts, per-day fooding and advances are typed, and
 * on save inserts one salary-sheet row and one trip-history row for each ticked employee under a
 * reference number from a stored procedure. In Modify mode a sheet is reloaded by reference, saved
 * back with updates, or deleted. All queries filter on the session, organization and user id read
 * at load, plus the firm in cmbFIRM, and every method finds grid cells by their column position.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class EMPLOYEESALARYENTRYFORMTWO: Form
    {
        /// <summary>
        /// This instance is replaced in the constructor by one built from the DataLAccess
        /// connection string. Methods open it only around single commands and close it in their
        /// finally blocks, so no connection stays open between user actions.
        /// </summary>
        SqlConnection con = new SqlConnection();
        /// <summary>
        /// cmd and da are shared by every method. Each use assigns a fresh command or adapter
        /// before adding parameters, so parameters from an earlier query never carry over.
        /// </summary>
        SqlCommand cmd;
        SqlDataAdapter da;
        SqlDataReader empssreader;
        /// <summary>
        /// dt holds the table last bound to the grid. That is the employee list from DGVBIND, or
        /// salary-sheet rows from PassEmpSalEntryReference and btnGETSALARY.
        /// </summary>
        DataTable dt;
        /// <summary>
        /// Each of these datasets is rebuilt by the query that fills it, and only its first row is
        /// ever read.
        /// </summary>
        DataSet ds, dsCMPINFO, dsEMPADV, dsEMPSALADV, dsEMPSALPERIOD;
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// tb keeps the grid's current editing TextBox, so the digit-only filter can be attached to
        /// it.
        /// </summary>
        TextBox tb; bool empsscheck;
        /// <summary>
        /// session, organization and buid are set once in the Load handler and sent with every
        /// query and procedure call. seriesprefix is set only by GETCURRREFRENCEBIND and is written
        /// into EmpSalPrefix and TH_Prefix on insert, so it stays empty until that method has run.
        /// </summary>
        string date, month, session, organization, seriesprefix = "", helptext="", buid="";
        public EMPLOYEESALARYENTRYFORMTWO()
        {
            // CreateConnection prepares the connection string. The form then builds its own
            // SqlConnection from it instead of using the DataLAccess connection directly.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        /// <summary>
        /// Loads the saved sheet whose reference is p into the grid and header controls, and does
        /// nothing unless Modify is selected. Rows come back in EmpSalId order. Columns 1–14 are
        /// remapped by position to salary-sheet fields, which replaces the party-master mapping
        /// that DGVBIND sets on columns 1, 2, 3, 7 and 10.
        /// </summary>
        public void PassEmpSalEntryReference(string p)
        {
            try
            {
                if (rbtnMODIFY.Checked)
                {
                    // DataSource is cleared before Rows.Clear because a data-bound grid does not
                    // allow its rows to be cleared directly.
                    dgvEMPLOYEESALARYENTRY.DataSource = null; dgvEMPLOYEESALARYENTRY.Rows.Clear();
                    txtEMPSALREFNO.Text = p;
                    // The row query also filters on SubFirm from cmbFIRM. A reference saved under
                    // another firm therefore returns no rows, and the grid stays empty with the
                    // reference box showing p.
                    string cmd1 = "select EmpPId,EmpId,EmpName,DaysMonth,PayableDays,FoodingPayableDays,EmpActualSal,EmpBasicSal,EmpGrossSal,FoodingPerDay,EmpFoodingAmt,EmpAdvance,EmpNetSalary,EmpSalRemark from TELRONO_EMPSALARYSHEET where EmpSalReference=@EmpSalReference and Type=@Type and Session=@Session and SubFirm=@SubFirm and Firm=@Firm Order by EmpSalId";
                    da = new SqlDataAdapter(cmd1, con);
                    da.SelectCommand.Parameters.AddWithValue("@EmpSalReference", txtEMPSALREFNO.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Type", "Salary");
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Firm", organization);
                    dt = new DataTable(); da.Fill(dt);
                    if (dt.Rows.Count > 0)
                    {
                        dgvEMPLOYEESALARYENTRY.AutoGenerateColumns = false;
                        dgvEMPLOYEESALARYENTRY.Columns[1].Name = "EmpPId"; dgvEMPLOYEESALARYENTRY.Columns[1].DataPropertyName = "EmpPId";
                        dgvEMPLOYEESALARYENTRY.Columns[2].Name = "EmpId"; dgvEMPLOYEESALARYENTRY.Columns[2].DataPropertyName = "EmpId";
                        dgvEMPLOYEESALARYENTRY.Columns[3].Name = "EmpName"; dgvEMPLOYEESALARYENTRY.Columns[3].DataPropertyName = "EmpName";
                        dgvEMPLOYEESALARYENTRY.Columns[4].Name = "DaysMonth"; dgvEMPLOYEESALARYENTRY.Columns[4].DataPropertyName = "DaysMonth";
                        dgvEMPLOYEESALARYENTRY.Columns[5].Name = "PayableDays"; dgvEMPLOYEESALARYENTRY.Columns[5].DataPropertyName = "PayableDays";
                        dgvEMPLOYEESALARYENTRY.Columns[6].Name = "FoodingPayableDays"; dgvEMPLOYEESALARYENTRY.Columns[6].DataPropertyName = "FoodingPayableDays";
                        dgvEMPLOYEESALARYENTRY.Columns[7].Name = "EmpActualSal"; dgvEMPLOYEESALARYENTRY.Columns[7].DataPropertyName = "EmpActualSal";
                        dgvEMPLOYEESALARYENTRY.Columns[8].Name = "EmpBasicSal"; dgvEMPLOYEESALARYENTRY.Columns[8].DataPropertyName = "EmpBasicSal";
                        dgvEMPLOYEESALARYENTRY.Columns[9].Name = "EmpGrossSal"; dgvEMPLOYEESALARYENTRY.Columns[9].DataPropertyName = "EmpGrossSal";
                        dgvEMPLOYEESALARYENTRY.Columns[10].Name = "FoodingPerDay"; dgvEMPLOYEESALARYENTRY.Columns[10].DataPropertyName = "FoodingPerDay";
                        dgvEMPLOYEESALARYENTRY.Columns[11].Name = "EmpFoodingAmt"; dgvEMPLOYEESALARYENTRY.Columns[11].DataPropertyName = "EmpFoodingAmt";
                        dgvEMPLOYEESALARYENTRY.Columns[12].Name = "EmpAdvance"; dgvEMPLOYEESALARYENTRY.Columns[12].DataPropertyName = "EmpAdvance";
                        dgvEMPLOYEESALARYENTRY.Columns[13].Name = "EmpNetSalary"; dgvEMPLOYEESALARYENTRY.Columns[13].DataPropertyName = "EmpNetSalary";
                        dgvEMPLOYEESALARYENTRY.Columns[14].Name = "EmpSalRemark"; dgvEMPLOYEESALARYENTRY.Columns[14].DataPropertyName = "EmpSalRemark";
                        dgvEMPLOYEESALARYENTRY.DataSource = dt;
                        // The period query has no SubFirm filter. Only its first row is used, so
                        // that row's date and period stand for the whole sheet.
                        string cmd2 = "select SalaryDate,FromSalMonth,FromSalYear,ToSalMonth,ToSalYear,SalMonth,SalYear from TELRONO_EMPSALARYSHEET where EmpSalReference=@EmpSalReference and Type=@Type and Session=@Session and Firm=@Firm Order by EmpSalId";
                        da = new SqlDataAdapter(cmd2, con);
                        da.SelectCommand.Parameters.AddWithValue("@EmpSalReference", txtEMPSALREFNO.Text.Trim());
                        da.SelectCommand.Parameters.AddWithValue("@Type", "Salary");
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", organization);
                        dsEMPSALPERIOD = new DataSet(); da.Fill(dsEMPSALPERIOD, "TELRONO_EMPSALARYSHEET");
                        if (dsEMPSALPERIOD.Tables["TELRONO_EMPSALARYSHEET"].Rows.Count > 0)
                        {
                            // SalaryDate is turned to text and parsed back with
                            // Convert.ToDateTime, so both steps use the current culture's date
                            // format.
                            dateSALARY.Value = Convert.ToDateTime(dsEMPSALPERIOD.Tables["TELRONO_EMPSALARYSHEET"].Rows[0]["SalaryDate"].ToString());
                            cmbFROMMONTH.Text = dsEMPSALPERIOD.Tables["TELRONO_EMPSALARYSHEET"].Rows[0]["FromSalMonth"].ToString();
                            cmbFROMYEAR.Text = dsEMPSALPERIOD.Tables["TELRONO_EMPSALARYSHEET"].Rows[0]["FromSalYear"].ToString();
                            cmbTOMONTH.Text = dsEMPSALPERIOD.Tables["TELRONO_EMPSALARYSHEET"].Rows[0]["ToSalMonth"].ToString();
                            cmbTOYEAR.Text = dsEMPSALPERIOD.Tables["TELRONO_EMPSALARYSHEET"].Rows[0]["ToSalYear"].ToString();
                            // cmbMonth and cmbYear are hidden, but they still carry SalMonth and
                            // SalYear. The trip-history TH_Remark and the print button read them.
                            cmbMonth.Text = dsEMPSALPERIOD.Tables["TELRONO_EMPSALARYSHEET"].Rows[0]["SalMonth"].ToString();
                            cmbYear.Text = dsEMPSALPERIOD.Tables["TELRONO_EMPSALARYSHEET"].Rows[0]["SalYear"].ToString();
                        }
                        // Setting chkWSELECT raises its handler only if the value changes. The
                        // loop ticks every row directly, so all loaded rows are selected for the
                        // next save even when the box was already checked.
                        chkWSELECT.Checked = true;
                        for (int i = 0; i < dgvEMPLOYEESALARYENTRY.Rows.Count; i++)
                        {
                            dgvEMPLOYEESALARYENTRY.Rows[i].Cells[0].Value = true;
                        }
                    }
                }
            }
            catch (SqlException sqle)
            {
                // Errors are shown as message boxes, and the grid keeps whatever was bound before
                // the failure.
                MessageBox.Show(sqle.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Closing an already closed SqlConnection is allowed. So every method ends with
                // Close wherever it failed, including after Fill, which opens and closes the
                // connection itself.
                con.Close();
            }
        }
        /// <summary>
        /// The Owner must be a LOGIN form that exposes these labels. Shown without one, the cast or
        /// the label reads throw, and nothing in Load catches that.
        /// </summary>
        private void EMPLOYEESALARYENTRY_Load(object sender, EventArgs e)
        {
            LOGIN owner = (LOGIN)this.Owner;
            date = owner.label9.Text;session = owner.label13.Text;buid = owner.lbluid.Text;
            // organization is the owner's caption after the first "->". For example, "X -> Firm"
            // gives " Firm" with the leading space kept, since only the two arrow characters are
            // skipped. With no arrow, IndexOf returns -1 and the result is the caption minus its
            // first character.
            organization = owner.Text.Substring(owner.Text.IndexOf("->") + 2);
            btnGETSALARY.Enabled = false;
            // The session text is split at its hyphen into two years that fill all three year
            // lists. For "A-B", A is the text before the last hyphen and B the text after the
            // first. A session with no hyphen makes Substring(0, -1) throw here.
            string loginpurchaseyear = session.Substring(0, session.LastIndexOf("-"));
            string nextpyear = session.Substring(session.IndexOf("-") + 1);
            cmbYear.Items.Add(loginpurchaseyear); cmbYear.Items.Add(nextpyear);
            cmbYear.Text = loginpurchaseyear;
            cmbFROMYEAR.Items.Add(loginpurchaseyear); cmbFROMYEAR.Items.Add(nextpyear);
            cmbFROMYEAR.Text = loginpurchaseyear;
            cmbTOYEAR.Items.Add(loginpurchaseyear); cmbTOYEAR.Items.Add(nextpyear);
            cmbTOYEAR.Text = loginpurchaseyear;
            // BINDCOMPANY binds the firm list, and then the firm with User_Level 'T' is chosen by
            // text. Each change to cmbFIRM.Text raises cmbFIRM_TextChanged, which blanks every
            // month and year box set just above. In New mode it also reloads the reference and the
            // grid.
            BINDCOMPANY();
            // This query runs outside any try block, so a database error here ends Load with an
            // unhandled exception.
            string cmd = "select Organization_Name from TELRONO_ORGANIZATION where User_Level='T'";
            da = new SqlDataAdapter(cmd, con);
            ds = new DataSet(); da.Fill(ds, "TELRONO_ORGANIZATION");
            if (ds.Tables["TELRONO_ORGANIZATION"].Rows.Count > 0)
            {
                cmbFIRM.Text = ds.Tables["TELRONO_ORGANIZATION"].Rows[0]["Organization_Name"].ToString();
            }
            // These explicit calls bind the reference number and employee list for the firm now
            // selected. The per-row defaults are applied after them, once the rows exist.
            GETREFERENCEBIND();DGVBIND();
            // Sorting is switched off on every column, including Days / Month, Fooding / Day and
            // the other columns the designer left sortable.
            foreach (DataGridViewColumn col in dgvEMPLOYEESALARYENTRY.Columns)
            {
                col.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            // The party-master query carries no tick or days-per-month values, so they are written
            // after binding. Each later DGVBIND call is followed by the same loop, or the rows
            // would arrive unticked with a blank Days / Month.
            for (int i = 0; i < dgvEMPLOYEESALARYENTRY.Rows.Count; i++)
            {
                dgvEMPLOYEESALARYENTRY.Rows[i].Cells[0].Value = true;
                dgvEMPLOYEESALARYENTRY.Rows[i].Cells[4].Value = "30";
            }
            ActiveControl = cmbMonth;
        }

        /// <summary>
        /// Fills cmbFIRM with every TELRONO_FIRM name and leaves no item selected. If the table is
        /// empty, the combo keeps its previous list and text.
        /// </summary>
        private void BINDCOMPANY()
        {
            try
            {
                string cmd = "select Organization_Name from TELRONO_FIRM";
                da = new SqlDataAdapter(cmd, con);
                dsCMPINFO = new DataSet(); da.Fill(dsCMPINFO, "TELRONO_FIRM");
                if (dsCMPINFO.Tables["TELRONO_FIRM"].Rows.Count > 0)
                {
                    cmbFIRM.DataSource = dsCMPINFO.Tables["TELRONO_FIRM"];
                    cmbFIRM.DisplayMember = "Organization_Name";
                    // SelectedIndex -1 leaves the combo without a choice, so the firm comes only
                    // from the text that Load sets next.
                    cmbFIRM.SelectedIndex = -1;
                }
            }
            catch (SqlException sqle)
            {
                MessageBox.Show(sqle.Message);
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
        /// Binds active employee-master records to the grid: PId, PartyId and PartyName to columns
        /// 1–3, BasicSalary to the hidden Actual Salary column 7 (the base for the per-day rate),
        /// and Fooding to Fooding / Day in column 10. The other columns stay unbound and blank
        /// until edited or filled by the callers' default loop.
        /// </summary>
        private void DGVBIND()
        {
            try
            {
                // Unbinding first drops rows from any earlier binding, including salary-sheet rows
                // loaded in Modify mode. If the query then returns nothing, the grid is left
                // empty.
                dgvEMPLOYEESALARYENTRY.DataSource = null;
                // The query has no session or firm filter, so every firm sees the same employees.
                // Only rows whose Status is not 'InActive' appear.
                string cmd = "select PId,PartyId,PartyName,BasicSalary,Fooding from TELRONO_PARTYMASTER where PartyForm IN ('EmployeeMaster') and Status<>'InActive' Order by PId";
                da = new SqlDataAdapter(cmd, con); dt = new DataTable(); da.Fill(dt);
                if (dt.Rows.Count > 0)
                {
                    dgvEMPLOYEESALARYENTRY.AutoGenerateColumns = false;
                    dgvEMPLOYEESALARYENTRY.Columns[1].Name = "PId"; dgvEMPLOYEESALARYENTRY.Columns[1].DataPropertyName = "PId";
                    dgvEMPLOYEESALARYENTRY.Columns[2].Name = "PartyId"; dgvEMPLOYEESALARYENTRY.Columns[2].DataPropertyName = "PartyId";
                    dgvEMPLOYEESALARYENTRY.Columns[3].Name = "PartyName"; dgvEMPLOYEESALARYENTRY.Columns[3].DataPropertyName = "PartyName";
                    dgvEMPLOYEESALARYENTRY.Columns[7].Name = "BasicSalary"; dgvEMPLOYEESALARYENTRY.Columns[7].DataPropertyName = "BasicSalary";
                    dgvEMPLOYEESALARYENTRY.Columns[10].Name = "Fooding"; dgvEMPLOYEESALARYENTRY.Columns[10].DataPropertyName = "Fooding";
                    dgvEMPLOYEESALARYENTRY.DataSource = dt;
                }
            }
            catch (SqlException sqle)
            {
                MessageBox.Show(sqle.Message);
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

        private void GETREFERENCEBIND()
        {
            try
            {
                cmd = new SqlCommand("GETEMPSALREFSERIES", con); cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Transaction_Description", "Salary Reference");
                cmd.Parameters.AddWithValue("@Session", session);
                cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                cmd.Parameters.AddWithValue("@Firm", organization);
                cmd.Parameters.Add("@CurrNo", SqlDbType.VarChar, 30);
                cmd.Parameters["@CurrNo"].Direction = ParameterDirection.Output;
                // The output parameter can be read only after ExecuteNonQuery returns. A DBNull
                // output becomes an empty string, which then makes btnOK_Click refuse to save.
                con.Open(); cmd.ExecuteNonQuery(); con.Close();
                txtEMPSALREFNO.Text = cmd.Parameters["@CurrNo"].Value.ToString();
            }
            catch (SqlException sqle)
            {
                MessageBox.Show(sqle.Message.ToString(), "ERROR", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "ERROR", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }
        /// <summary>
        /// Calls GETCURREMPSALREFSERIES, which returns the prefix and the number separately. The
        /// prefix is kept in seriesprefix for the prefix columns. The text box gets prefix and
        /// number joined, so prefix "P" and number "7" give "P7".
        /// </summary>
        private void GETCURRREFRENCEBIND()
        {
            try
            {
                cmd = new SqlCommand("GETCURREMPSALREFSERIES", con); cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Transaction_Description", "Salary Reference");
                cmd.Parameters.AddWithValue("@Session", session);
                cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                cmd.Parameters.AddWithValue("@Firm", organization);
                cmd.Parameters.Add("@CurrPrefix", SqlDbType.VarChar, 30);
                cmd.Parameters.Add("@CurrNo", SqlDbType.VarChar, 30);
                cmd.Parameters["@CurrPrefix"].Direction = ParameterDirection.Output;
                cmd.Parameters["@CurrNo"].Direction = ParameterDirection.Output;
                con.Open(); cmd.ExecuteNonQuery(); con.Close();
                seriesprefix = cmd.Parameters["@CurrPrefix"].Value.ToString();
                // This overwrites what the user saw, so the reference actually saved is this
                // joined value.
                txtEMPSALREFNO.Text = cmd.Parameters["@CurrPrefix"].Value.ToString() + cmd.Parameters["@CurrNo"].Value.ToString();
            }
            catch (SqlException sqle)
            {
                MessageBox.Show(sqle.Message.ToString(), "ERROR", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "ERROR", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Saves the grid. The reference must not be blank and CHECKEMPSS must find a ticked row;
        /// otherwise a message is shown and nothing is written. Only one branch runs, since the two
        /// radio buttons exclude each other. Rows go to the database one at a time, each in its own
        /// open/execute/close cycle and outside any transaction. An exception partway leaves
        /// earlier rows written, skips the rest, and shows only the message.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // A blank reference stops the save before any row is touched, for example when the
                // series procedure returned nothing.
                if (string.IsNullOrEmpty(txtEMPSALREFNO.Text.Trim()))
                    MessageBox.Show("REFERENCE NO. SHOULD NOT EMPTY");
                else if (!CHECKEMPSS()) MessageBox.Show("PLEASE CHOOSE ATLEAST ONE EMPLOYEE FOR SALARY");
                else
                {
                    //--------------------------------if modify salary sheet----------------------------------------
                    
                    if (rbtnMODIFY.Checked)
                    {
                        // Only ticked rows are written. Convert.ToBoolean turns a tick cell that
                        // was never set (null) into false, so such rows are skipped.
                        for (int i1 = 0; i1 < dgvEMPLOYEESALARYENTRY.Rows.Count; i1++)
                        {
                            if (System.Convert.ToBoolean(dgvEMPLOYEESALARYENTRY.Rows[i1].Cells[0].Value) == true)
                            {
                                #region-----------------------salary sheet-----------------------------------
                                // The update matches on reference and EmpId within Salary type,
                                // session, firm and sub-firm. A ticked row with no saved
                                // counterpart updates nothing, and this branch inserts no sheet
                                // row for it.
                                string cmd1 = "update TELRONO_EMPSALARYSHEET set EmpName=@EmpName,DaysMonth=@DaysMonth,PayableDays=@PayableDays,FoodingPayableDays=@FoodingPayableDays,EmpActualSal=@EmpActualSal,EmpBasicSal=@EmpBasicSal,EmpGrossSal=@EmpGrossSal,FoodingPerDay=@FoodingPerDay,EmpFoodingAmt=@EmpFoodingAmt,EmpAdvance=@EmpAdvance,EmpNetSalary=@EmpNetSalary,EmpSalRemark=@EmpSalRemark,SalaryDate=@SalaryDate,FromSalMonth=@FromSalMonth,FromSalYear=@FromSalYear,ToSalMonth=@ToSalMonth,ToSalYear=@ToSalYear,SalMonth=@SalMonth,SalDigitMonth=@SalDigitMonth,SalYear=@SalYear,ModifyEntryDate=@ModifyEntryDate where EmpSalReference=@EmpSalReference and EmpId=@EmpId and Type=@Type and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";
                                cmd = new SqlCommand(cmd1, con);
                                // A blank cell is sent as "0". Values are sent as strings, so the
                                // database converts them to the column types.
                                cmd.Parameters.AddWithValue("@EmpName", (dgvEMPLOYEESALARYENTRY.Rows[i1].Cells[3].FormattedValue.ToString().Length > 0 ? dgvEMPLOYEESALARYENTRY.Rows[i1].Cells[3].FormattedValue.ToString() : "0"));
                                cmd.Parameters.AddWithValue("@DaysMonth", (dgvEMPLOYEESALARYENTRY.Rows[i1].Cells[4].FormattedValue.ToString().Length > 0 ? dgvEMPLOYEESALARYENTRY.Rows[i1].Cells[4].FormattedValue.ToString() : "0"));
                                cmd.Parameters.AddWithValue("@PayableDays", (dgvEMPLOYEESALARYENTRY.Rows[i1].Cells[5].FormattedValue.ToString().Length > 0 ? dgvEMPLOYEESALARYENTRY.Rows[i1].Cells[5].FormattedValue.ToString() : "0"));
                                cmd.Parameters.AddWithValue("@FoodingPayableDays", (dgvEMPLOYEESALARYENTRY.Rows[i1].Cells[6].FormattedValue.ToString().Length > 0 ? dgvEMPLOYEESALARYENTRY.Rows[i1].Cells[6].FormattedValue.ToString() : "0"));
                                cmd.Parameters.AddWithValue("@EmpActualSal", (dgvEMPLOYEESALARYENTRY.Rows[i1].Cells[7].FormattedValue.ToString().Length > 0 ? dgvEMPLOYEESALARYENTRY.Rows[i1].Cells[7].FormattedValue.ToString() : "0"));
                                cmd.Parameters.AddWithValue("@EmpBasicSal", (dgvEMPLOYEESALARYENTRY.Rows[i1].Cells[8].FormattedValue.ToString().Length > 0 ? dgvEMPLOYEESALARYENTRY.Rows[i1].Cells[8].FormattedValue.ToString() : "0"));
                                cmd.Parameters.AddWithValue("@EmpGrossSal", (dgvEMPLOYEESALARYENTRY.Rows[i1].Cells[9].FormattedValue.ToString().Length > 0 ? dgvEMPLOYEESALARYENTRY.Rows[i1].Cells[9].FormattedValue.ToString() : "0"));
                                cmd.Parameters.AddWithValue("@FoodingPerDay", (dgvEMPLOYEESALARYENTRY.Rows[i1].Cells[10].FormattedValue.ToString().Length > 0 ? dgvEMPLOYEESALARYENTRY.Rows[i1].Cells[10].FormattedValue.ToString() : "0"));
                                cmd.Parameters.AddWithValue("@EmpFoodingAmt", (dgvEMPLOYEESALARYENTRY.Rows[i1].Cells[11].FormattedValue.ToString().Length > 0 ? dgvEMPLOYEESALARYENTRY.Rows[i1].Cells[11].FormattedValue.ToString() : "0"));
                                cmd.Parameters.AddWithValue("@EmpAdvance", (dgvEMPLOYEESALARYENTRY.Rows[i1].Cells[12].FormattedValue.ToString().Length > 0 ? dgvEMPLOYEESALARYENTRY.Rows[i1].Cells[12].FormattedValue.ToString() : "0"));
                                cmd.Parameters.AddWithValue("@EmpNetSalary", (dgvEMPLOYEESALARYENTRY.Rows[i1].Cells[13].FormattedValue.ToString().Length > 0 ? dgvEMPLOYEESALARYENTRY.Rows[i1].Cells[13].FormattedValue.ToString() : "0"));
                                // The remark is sent as typed, with no "0" default, so a blank
                                // remark is stored as an empty string.
                                cmd.Parameters.AddWithValue("@EmpSalRemark", dgvEMPLOYEESALARYENTRY.Rows[i1].Cells[14].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@SalaryDate", dateSALARY.Value.Date);
                                cmd.Parameters.AddWithValue("@FromSalMonth", cmbFROMMONTH.Text.Trim());
                                cmd.Parameters.AddWithValue("@FromSalYear", cmbFROMYEAR.Text.Trim());
                                cmd.Parameters.AddWithValue("@ToSalMonth", cmbTOMONTH.Text.Trim());
                                cmd.Parameters.AddWithValue("@ToSalYear", cmbTOYEAR.Text.Trim());
                                cmd.Parameters.AddWithValue("@EmpSalReference", txtEMPSALREFNO.Text.Trim());
                                cmd.Parameters.AddWithValue("@EmpId", dgvEMPLOYEESALARYENTRY.Rows[i1].Cells[2].FormattedValue.ToString());
                                // The post month and year come from the picker's text, parsed with
                                // the same dd/MM/yyyy pattern the designer sets as its
                                // CustomFormat. A date on the 15th of March gives SalMonth "March"
                                // (the month name in the current culture), SalDigitMonth 3, and
                                // SalYear as the four-digit year in text.
                                cmd.Parameters.AddWithValue("@SalMonth", (System.DateTime.ParseExact(dateSALARY.Text, "dd/MM/yyyy", null)).ToString("MMMM"));
                                cmd.Parameters.AddWithValue("@SalDigitMonth", (System.DateTime.ParseExact(dateSALARY.Text, "dd/MM/yyyy", null)).Month);
                                cmd.Parameters.AddWithValue("@SalYear", (System.DateTime.ParseExact(dateSALARY.Text, "dd/MM/yyyy", null)).Year.ToString());
                                // Today's date, without the time of day.
                                cmd.Parameters.AddWithValue("@ModifyEntryDate", System.DateTime.Now.Date);
                                cmd.Parameters.AddWithValue("@Type", "Salary");
                                cmd.Parameters.AddWithValue("@Session", session);
                                cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                                cmd.Parameters.AddWithValue("@Firm", organization);
                                // Each row's update has its own open/execute/close cycle, so rows
                                // before a failing one stay updated.
                                con.Open(); cmd.ExecuteNonQuery(); con.Close();
                                #endregion
                                #region-------------------------trip history-------------------------
                                // Looks up this employee's trip-history entry by reference, EmpId
                                // and the SALARY/ASSALARY type pair. Only whether any row exists
                                // matters; the selected column is never read.
                                con.Open();
                                string thcmd1 = "select TH_ARReceiptNo from TELRONO_TRIPHISTORY where TH_No=@TH_No and TH_BillToId=@TH_BillToId and TH_TripType=@TH_TripType and TH_Type=@TH_Type and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";
                                cmd = new SqlCommand(thcmd1, con);
                                cmd.Parameters.AddWithValue("@TH_No", txtEMPSALREFNO.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_BillToId", dgvEMPLOYEESALARYENTRY.Rows[i1].Cells[2].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@TH_TripType", "SALARY");
                                cmd.Parameters.AddWithValue("@TH_Type", "ASSALARY");
                                cmd.Parameters.AddWithValue("@Session", session);
                                cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                                cmd.Parameters.AddWithValue("@Firm", organization);
                                SqlDataReader dr = cmd.ExecuteReader();
                                // Closing the connection also closes the open reader, which frees
                                // the connection for the update or insert that follows.
                                bool result1 = dr != null && dr.HasRows; con.Close();
                                // An existing entry is updated in place, and a missing one is
                                // inserted. After a Modify save, every ticked employee has a
                                // matching trip-history entry.
                                if (result1 == true)
                                {
                                    string thcmd2 = "update TELRONO_TRIPHISTORY set TH_Date=@TH_Date,TH_BillToName=@TH_BillToName,TH_AMOUNT=@TH_AMOUNT,TH_DR=@TH_DR,TH_CR=@TH_CR,TH_ERTripRemark=@TH_ERTripRemark,TH_Remark=@TH_Remark,TH_MUid=@TH_MUid,TH_ModifyDate=@TH_ModifyDate,TH_THStatus=@TH_THStatus where TH_No=@TH_No and TH_BillToId=@TH_BillToId and TH_TripType=@TH_TripType and TH_Type=@TH_Type and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";
                                    cmd = new SqlCommand(thcmd2, con);
                                    cmd.Parameters.AddWithValue("@TH_Date", dateSALARY.Value.Date);
                                    cmd.Parameters.AddWithValue("@TH_BillToName", dgvEMPLOYEESALARYENTRY.Rows[i1].Cells[3].FormattedValue.ToString());
                                    // The net salary from column 13 is booked as both TH_AMOUNT
                                    // and TH_CR, with TH_DR fixed at "0".
                                    cmd.Parameters.AddWithValue("@TH_AMOUNT", (dgvEMPLOYEESALARYENTRY.Rows[i1].Cells[13].FormattedValue.ToString().Length > 0 ? dgvEMPLOYEESALARYENTRY.Rows[i1].Cells[13].FormattedValue.ToString() : "0"));
                                    cmd.Parameters.AddWithValue("@TH_DR", "0");
                                    cmd.Parameters.AddWithValue("@TH_CR", (dgvEMPLOYEESALARYENTRY.Rows[i1].Cells[13].FormattedValue.ToString().Length > 0 ? dgvEMPLOYEESALARYENTRY.Rows[i1].Cells[13].FormattedValue.ToString() : "0"));
                                    // The remark joins the period combos. From "January" Y to
                                    // "March" Y gives "SALARY FROM January Y TO March Y".
                                    // TH_Remark below uses the hidden cmbMonth and cmbYear the
                                    // same way.
                                    cmd.Parameters.AddWithValue("@TH_ERTripRemark", "SALARY" + " " + "FROM" + " " + this.cmbFROMMONTH.Text.Trim() + " " + this.cmbFROMYEAR.Text.Trim() + " " + "TO" + " " + this.cmbTOMONTH.Text.Trim() + " " + this.cmbTOYEAR.Text.Trim());
                                    cmd.Parameters.AddWithValue("@TH_Remark", "SALARY" + " " + "POST ON" + " " + this.cmbMonth.Text.Trim() + " " + this.cmbYear.Text.Trim());
                                    // buid, the logged-in user id from the Load handler, is
                                    // recorded as the modifying user.
                                    cmd.Parameters.AddWithValue("@TH_MUid", buid);
                                    cmd.Parameters.AddWithValue("@TH_ModifyDate", System.DateTime.Now.Date);
                                    cmd.Parameters.AddWithValue("@TH_THStatus", "C");
                                    cmd.Parameters.AddWithValue("@TH_No", txtEMPSALREFNO.Text.Trim());
                                    cmd.Parameters.AddWithValue("@TH_BillToId", dgvEMPLOYEESALARYENTRY.Rows[i1].Cells[2].FormattedValue.ToString());
                                    cmd.Parameters.AddWithValue("@TH_TripType", "SALARY");
                                    cmd.Parameters.AddWithValue("@TH_Type", "ASSALARY");
                                    cmd.Parameters.AddWithValue("@Session", session);
                                    cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Firm", organization);
                                    con.Open(); cmd.ExecuteNonQuery(); con.Close();
                                }
                                else if (result1 == false)
                                {
                                    string thcmd3 = "insert into TELRONO_TRIPHISTORY(TH_Prefix,TH_No,TH_ARRECEIPTNO,TH_InwardInvoiceNo,TH_Date,TH_ENTRYDATE,TH_BillToId,TH_BillToName,TH_PType,TH_TAXAMT,TH_NONTAXAMT,TH_SGSTAMT,TH_CGSTAMT,TH_IGSTAMT,TH_ROUNDOFF,TH_AMOUNT,TH_DR,TH_CR,TH_VehicleNo,TH_EntryType,TH_GenType,TH_ERTripRemark,TH_TripType,TH_Type,TH_Remark,TH_THStatus,TH_AddDate,TH_UId,Session,SubFirm,Firm)values(@TH_Prefix,@TH_No,@TH_ARRECEIPTNO,@TH_InwardInvoiceNo,@TH_Date,@TH_ENTRYDATE,@TH_BillToId,@TH_BillToName,@TH_PType,@TH_TAXAMT,@TH_NONTAXAMT,@TH_SGSTAMT,@TH_CGSTAMT,@TH_IGSTAMT,@TH_ROUNDOFF,@TH_AMOUNT,@TH_DR,@TH_CR,@TH_VehicleNo,@TH_EntryType,@TH_GenType,@TH_ERTripRemark,@TH_TripType,@TH_Type,@TH_Remark,@TH_THStatus,@TH_AddDate,@TH_UId,@Session,@SubFirm,@Firm)";
                                    cmd = new SqlCommand(thcmd3, con);
                                    // seriesprefix holds whatever GETCURRREFRENCEBIND last stored.
                                    // If no New save has run since the form opened, it is empty.
                                    cmd.Parameters.AddWithValue("@TH_Prefix", seriesprefix);
                                    cmd.Parameters.AddWithValue("@TH_No", txtEMPSALREFNO.Text.Trim());
                                    cmd.Parameters.AddWithValue("@TH_ARReceiptNo", txtEMPSALREFNO.Text.Trim());
                                    cmd.Parameters.AddWithValue("@TH_InwardInvoiceNo", txtEMPSALREFNO.Text.Trim());
                                    cmd.Parameters.AddWithValue("@TH_Date", dateSALARY.Value.Date);
                                    cmd.Parameters.AddWithValue("@TH_ENTRYDATE", System.DateTime.Now.Date);
                                    cmd.Parameters.AddWithValue("@TH_BillToId", dgvEMPLOYEESALARYENTRY.Rows[i1].Cells[2].FormattedValue.ToString());
                                    cmd.Parameters.AddWithValue("@TH_BillToName", dgvEMPLOYEESALARYENTRY.Rows[i1].Cells[3].FormattedValue.ToString());
                                    // Tax, vehicle and entry-type fields do not apply to a salary
                                    // posting, so they are written as empty strings or zero.
                                    cmd.Parameters.AddWithValue("@TH_PType", "");
                                    cmd.Parameters.AddWithValue("@TH_TAXAMT", 0);
                                    cmd.Parameters.AddWithValue("@TH_NONTAXAMT", 0);
                                    cmd.Parameters.AddWithValue("@TH_SGSTAMT", 0);
                                    cmd.Parameters.AddWithValue("@TH_CGSTAMT", 0);
                                    cmd.Parameters.AddWithValue("@TH_IGSTAMT", 0);
                                    cmd.Parameters.AddWithValue("@TH_ROUNDOFF", 0);
                                    cmd.Parameters.AddWithValue("@TH_AMOUNT", (dgvEMPLOYEESALARYENTRY.Rows[i1].Cells[13].FormattedValue.ToString().Length > 0 ? dgvEMPLOYEESALARYENTRY.Rows[i1].Cells[13].FormattedValue.ToString() : "0"));
                                    cmd.Parameters.AddWithValue("@TH_DR", "0");
                                    cmd.Parameters.AddWithValue("@TH_CR", (dgvEMPLOYEESALARYENTRY.Rows[i1].Cells[13].FormattedValue.ToString().Length > 0 ? dgvEMPLOYEESALARYENTRY.Rows[i1].Cells[13].FormattedValue.ToString() : "0"));
                                    cmd.Parameters.AddWithValue("@TH_VehicleNo", "");
                                    cmd.Parameters.AddWithValue("@TH_EntryType", "");
                                    cmd.Parameters.AddWithValue("@TH_GenType", "");
                                    cmd.Parameters.AddWithValue("@TH_ERTripRemark", "SALARY" + " " + "FROM" + " " + this.cmbFROMMONTH.Text.Trim() + " " + this.cmbFROMYEAR.Text.Trim() + " " + "TO" + " " + this.cmbTOMONTH.Text.Trim() + " " + this.cmbTOYEAR.Text.Trim());
                                    cmd.Parameters.AddWithValue("@TH_TripType", "SALARY");
                                    cmd.Parameters.AddWithValue("@TH_Type", "ASSALARY");
                                    cmd.Parameters.AddWithValue("@TH_Remark", "SALARY" + " " + "POST ON" + " " + this.cmbMonth.Text.Trim() + " " + this.cmbYear.Text.Trim());
                                    cmd.Parameters.AddWithValue("@TH_THStatus", "C");
                                    cmd.Parameters.AddWithValue("@TH_AddDate", System.DateTime.Now.Date);
                                    cmd.Parameters.AddWithValue("@TH_Uid", buid);
                                    cmd.Parameters.AddWithValue("@Session", session);
                                    cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Firm", organization);
                                    con.Open(); cmd.ExecuteNonQuery(); con.Close();
                                }
                                #endregion

                            }
                        }
                        // Once all rows are written, the grid and reference are cleared, so the
                        // sheet must be chosen again to see the saved values.
                        MessageBox.Show("EMPLOYEE SALARY UPDATED SUCCESSFULLY");
                        dgvEMPLOYEESALARYENTRY.DataSource = null;
                        dgvEMPLOYEESALARYENTRY.Rows.Clear();
                        txtEMPSALREFNO.Text = "";
                    }
                   
                    //--------------------------------------if save new salary sheet
                    if (rbtnNEW.Checked)
                    {
                        // The reference is fetched again just before inserting, and every row of
                        // this save shares it and seriesprefix. The text is not checked again
                        // after this call, so an empty result is saved as an empty reference.
                        GETCURRREFRENCEBIND();
                        for (int i1 = 0; i1 < dgvEMPLOYEESALARYENTRY.Rows.Count; i1++)
                        {
                            if (System.Convert.ToBoolean(dgvEMPLOYEESALARYENTRY.Rows[i1].Cells[0].Value) == true)
                            {
                                #region-----------------------------salary sheet-------------------------------------------
                                // Each ticked row becomes one Salary-type sheet row. EmpPId comes
                                // from the hidden column 1 and EmpId from column 2, and those are
                                // the keys that later updates and advance sums match on.
                                string cmd1 = "insert into TELRONO_EMPSALARYSHEET(EmpSalPrefix,EmpSalReference,EmpPId,EmpId,EmpName,DaysMonth,PayableDays,FoodingPayableDays,EmpActualSal,EmpBasicSal,EmpGrossSal,FoodingPerDay,EmpFoodingAmt,EmpAdvance,EmpNetSalary,EmpSalRemark,SalaryDate,FromSalMonth,FromSalYear,ToSalMonth,ToSalYear,SalMonth,SalDigitMonth,SalYear,EntryDate,Type,Session,SubFirm,Firm)values(@EmpSalPrefix,@EmpSalReference,@EmpPId,@EmpId,@EmpName,@DaysMonth,@PayableDays,@FoodingPayableDays,@EmpActualSal,@EmpBasicSal,@EmpGrossSal,@FoodingPerDay,@EmpFoodingAmt,@EmpAdvance,@EmpNetSalary,@EmpSalRemark,@SalaryDate,@FromSalMonth,@FromSalYear,@ToSalMonth,@ToSalYear,@SalMonth,@SalDigitMonth,@SalYear,@EntryDate,@Type,@Session,@SubFirm,@Firm)";
                                cmd = new SqlCommand(cmd1, con);
                                cmd.Parameters.AddWithValue("@EmpSalPrefix", seriesprefix);
                                cmd.Parameters.AddWithValue("@EmpSalReference", txtEMPSALREFNO.Text.Trim());
                                cmd.Parameters.AddWithValue("@EmpPId", dgvEMPLOYEESALARYENTRY.Rows[i1].Cells[1].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@EmpId", dgvEMPLOYEESALARYENTRY.Rows[i1].Cells[2].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@EmpName", dgvEMPLOYEESALARYENTRY.Rows[i1].Cells[3].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@DaysMonth", (dgvEMPLOYEESALARYENTRY.Rows[i1].Cells[4].FormattedValue.ToString().Length > 0 ? dgvEMPLOYEESALARYENTRY.Rows[i1].Cells[4].FormattedValue.ToString() : "0"));
                                cmd.Parameters.AddWithValue("@PayableDays", (dgvEMPLOYEESALARYENTRY.Rows[i1].Cells[5].FormattedValue.ToString().Length > 0 ? dgvEMPLOYEESALARYENTRY.Rows[i1].Cells[5].FormattedValue.ToString() : "0"));
                                cmd.Parameters.AddWithValue("@FoodingPayableDays", (dgvEMPLOYEESALARYENTRY.Rows[i1].Cells[6].FormattedValue.ToString().Length > 0 ? dgvEMPLOYEESALARYENTRY.Rows[i1].Cells[6].FormattedValue.ToString() : "0"));
                                cmd.Parameters.AddWithValue("@EmpActualSal", (dgvEMPLOYEESALARYENTRY.Rows[i1].Cells[7].FormattedValue.ToString().Length > 0 ? dgvEMPLOYEESALARYENTRY.Rows[i1].Cells[7].FormattedValue.ToString() : "0"));
                                cmd.Parameters.AddWithValue("@EmpBasicSal", (dgvEMPLOYEESALARYENTRY.Rows[i1].Cells[8].FormattedValue.ToString().Length > 0 ? dgvEMPLOYEESALARYENTRY.Rows[i1].Cells[8].FormattedValue.ToString() : "0"));
                                cmd.Parameters.AddWithValue("@EmpGrossSal", (dgvEMPLOYEESALARYENTRY.Rows[i1].Cells[9].FormattedValue.ToString().Length > 0 ? dgvEMPLOYEESALARYENTRY.Rows[i1].Cells[9].FormattedValue.ToString() : "0"));
                                cmd.Parameters.AddWithValue("@FoodingPerDay", (dgvEMPLOYEESALARYENTRY.Rows[i1].Cells[10].FormattedValue.ToString().Length > 0 ? dgvEMPLOYEESALARYENTRY.Rows[i1].Cells[10].FormattedValue.ToString() : "0"));
                                cmd.Parameters.AddWithValue("@EmpFoodingAmt", (dgvEMPLOYEESALARYENTRY.Rows[i1].Cells[11].FormattedValue.ToString().Length > 0 ? dgvEMPLOYEESALARYENTRY.Rows[i1].Cells[11].FormattedValue.ToString() : "0"));
                                cmd.Parameters.AddWithValue("@EmpAdvance", (dgvEMPLOYEESALARYENTRY.Rows[i1].Cells[12].FormattedValue.ToString().Length > 0 ? dgvEMPLOYEESALARYENTRY.Rows[i1].Cells[12].FormattedValue.ToString() : "0"));
                                cmd.Parameters.AddWithValue("@EmpNetSalary", (dgvEMPLOYEESALARYENTRY.Rows[i1].Cells[13].FormattedValue.ToString().Length > 0 ? dgvEMPLOYEESALARYENTRY.Rows[i1].Cells[13].FormattedValue.ToString() : "0"));
                                cmd.Parameters.AddWithValue("@EmpSalRemark", dgvEMPLOYEESALARYENTRY.Rows[i1].Cells[14].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@SalaryDate", dateSALARY.Value.Date);
                                cmd.Parameters.AddWithValue("@FromSalMonth", cmbFROMMONTH.Text.Trim());
                                cmd.Parameters.AddWithValue("@FromSalYear", cmbFROMYEAR.Text.Trim());
                                cmd.Parameters.AddWithValue("@ToSalMonth", cmbTOMONTH.Text.Trim());
                                cmd.Parameters.AddWithValue("@ToSalYear", cmbTOYEAR.Text.Trim());
                                // SalMonth and SalYear are the values btnGETSALARY filters on
                                // later.
                                cmd.Parameters.AddWithValue("@SalMonth", (System.DateTime.ParseExact(dateSALARY.Text, "dd/MM/yyyy", null)).ToString("MMMM"));
                                cmd.Parameters.AddWithValue("@SalDigitMonth", (System.DateTime.ParseExact(dateSALARY.Text, "dd/MM/yyyy", null)).Month);
                                cmd.Parameters.AddWithValue("@SalYear", (System.DateTime.ParseExact(dateSALARY.Text, "dd/MM/yyyy", null)).Year.ToString());
                                // EntryDate is today's date with the time of day dropped.
                                cmd.Parameters.AddWithValue("@EntryDate", System.DateTime.Now.Date);
                                cmd.Parameters.AddWithValue("@Type", "Salary");
                                cmd.Parameters.AddWithValue("@Session", session);
                                cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                                cmd.Parameters.AddWithValue("@Firm", organization);
                                con.Open(); cmd.ExecuteNonQuery(); con.Close();
                                #endregion

                                #region-------------------------trip history---------------------------
                                // Unlike the Modify branch, a trip-history row is inserted here
                                // without first looking for an existing one.
                                string thcmd3 = "insert into TELRONO_TRIPHISTORY(TH_Prefix,TH_No,TH_ARRECEIPTNO,TH_InwardInvoiceNo,TH_Date,TH_ENTRYDATE,TH_BillToId,TH_BillToName,TH_PType,TH_TAXAMT,TH_NONTAXAMT,TH_SGSTAMT,TH_CGSTAMT,TH_IGSTAMT,TH_ROUNDOFF,TH_AMOUNT,TH_DR,TH_CR,TH_VehicleNo,TH_EntryType,TH_GenType,TH_ERTripRemark,TH_TripType,TH_Type,TH_Remark,TH_THStatus,TH_AddDate,TH_UId,Session,SubFirm,Firm)values(@TH_Prefix,@TH_No,@TH_ARRECEIPTNO,@TH_InwardInvoiceNo,@TH_Date,@TH_ENTRYDATE,@TH_BillToId,@TH_BillToName,@TH_PType,@TH_TAXAMT,@TH_NONTAXAMT,@TH_SGSTAMT,@TH_CGSTAMT,@TH_IGSTAMT,@TH_ROUNDOFF,@TH_AMOUNT,@TH_DR,@TH_CR,@TH_VehicleNo,@TH_EntryType,@TH_GenType,@TH_ERTripRemark,@TH_TripType,@TH_Type,@TH_Remark,@TH_THStatus,@TH_AddDate,@TH_UId,@Session,@SubFirm,@Firm)";
                                cmd = new SqlCommand(thcmd3, con);
                                cmd.Parameters.AddWithValue("@TH_Prefix", seriesprefix);
                                cmd.Parameters.AddWithValue("@TH_No", txtEMPSALREFNO.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_ARReceiptNo", txtEMPSALREFNO.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_InwardInvoiceNo", txtEMPSALREFNO.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_Date", dateSALARY.Value.Date);
                                cmd.Parameters.AddWithValue("@TH_ENTRYDATE", System.DateTime.Now.Date);
                                cmd.Parameters.AddWithValue("@TH_BillToId", dgvEMPLOYEESALARYENTRY.Rows[i1].Cells[2].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@TH_BillToName", dgvEMPLOYEESALARYENTRY.Rows[i1].Cells[3].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@TH_PType", "");
                                cmd.Parameters.AddWithValue("@TH_TAXAMT", 0);
                                cmd.Parameters.AddWithValue("@TH_NONTAXAMT", 0);
                                cmd.Parameters.AddWithValue("@TH_SGSTAMT", 0);
                                cmd.Parameters.AddWithValue("@TH_CGSTAMT", 0);
                                cmd.Parameters.AddWithValue("@TH_IGSTAMT", 0);
                                cmd.Parameters.AddWithValue("@TH_ROUNDOFF", 0);
                                cmd.Parameters.AddWithValue("@TH_AMOUNT", (dgvEMPLOYEESALARYENTRY.Rows[i1].Cells[13].FormattedValue.ToString().Length > 0 ? dgvEMPLOYEESALARYENTRY.Rows[i1].Cells[13].FormattedValue.ToString() : "0"));
                                cmd.Parameters.AddWithValue("@TH_DR", "0");
                                cmd.Parameters.AddWithValue("@TH_CR", (dgvEMPLOYEESALARYENTRY.Rows[i1].Cells[13].FormattedValue.ToString().Length > 0 ? dgvEMPLOYEESALARYENTRY.Rows[i1].Cells[13].FormattedValue.ToString() : "0"));
                                cmd.Parameters.AddWithValue("@TH_VehicleNo", "");
                                cmd.Parameters.AddWithValue("@TH_EntryType", "");
                                cmd.Parameters.AddWithValue("@TH_GenType", "");
                                cmd.Parameters.AddWithValue("@TH_ERTripRemark", "SALARY" + " " + "FROM" + " " + this.cmbFROMMONTH.Text.Trim() + " " + this.cmbFROMYEAR.Text.Trim() + " " + "TO" + " " + this.cmbTOMONTH.Text.Trim() + " " + this.cmbTOYEAR.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_TripType", "SALARY");
                                cmd.Parameters.AddWithValue("@TH_Type", "ASSALARY");
                                cmd.Parameters.AddWithValue("@TH_Remark", "SALARY" + " " + "POST ON" + " " + this.cmbMonth.Text.Trim() + " " + this.cmbYear.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_THStatus", "C");
                                cmd.Parameters.AddWithValue("@TH_AddDate", System.DateTime.Now.Date);
                                cmd.Parameters.AddWithValue("@TH_Uid", buid);
                                cmd.Parameters.AddWithValue("@Session", session);
                                cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                                cmd.Parameters.AddWithValue("@Firm", organization);
                                con.Open(); cmd.ExecuteNonQuery(); con.Close();
                                #endregion
                            }
                        }
                        // The screen is reset for the next sheet: a new reference, a freshly bound
                        // employee list, and every row ticked with 30 days per month.
                        MessageBox.Show("EMPLOYEE SALARY SAVED SUCCESSFULLY");
                        GETREFERENCEBIND(); DGVBIND();
                        // If chkWSELECT is already checked, setting it raises no event, so the
                        // loop below still ticks the rebound rows itself.
                        chkWSELECT.Checked = true;
                        for (int i = 0; i < dgvEMPLOYEESALARYENTRY.Rows.Count; i++)
                        {
                            dgvEMPLOYEESALARYENTRY.Rows[i].Cells[0].Value = true;
                            dgvEMPLOYEESALARYENTRY.Rows[i].Cells[4].Value = "30";
                        }
                    }
                }
            }
            catch (SqlException sqle)
            {
                MessageBox.Show(sqle.Message);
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
        /// Returns true as soon as one row's tick cell converts to true. An empty grid or a grid
        /// with no ticked rows returns false. So does any conversion error, such as a non-boolean
        /// cell value, because the catch swallows it.
        /// </summary>
        private bool CHECKEMPSS()
        {
            try
            {
                for (int i1 = 0; i1 < dgvEMPLOYEESALARYENTRY.Rows.Count; i1++)
                {
                    if (System.Convert.ToBoolean(dgvEMPLOYEESALARYENTRY.Rows[i1].Cells[0].Value) == true)
                    {
                        return true;
                    }
                }
                return false;
            }
            catch
            {
                return false;
            }
        }
       
        /// <summary>
        /// Closing asks for confirmation first, and Cancel leaves the form open with its data.
        /// </summary>
        private void btnCLOSE_Click(object sender, EventArgs e)
        {
            DialogResult dresult = MessageBox.Show("DO YOU WANT TO CLOSE ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
            if (dresult == DialogResult.OK)
            {
                this.Close();
            }
        }

        /// <summary>
        /// The toolbar close button uses the same confirmation as btnCLOSE_Click.
        /// </summary>
        private void toolStripClose_Click(object sender, EventArgs e)
        {
            DialogResult dresult = MessageBox.Show("DO YOU WANT TO CLOSE ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
            if (dresult == DialogResult.OK)
            {
                this.Close();
            }
        }

        /// <summary>
        /// These keys reach the form before the focused control because the designer sets
        /// KeyPreview. Enter moves focus forward in tab order, taking nested controls and wrapping
        /// at the end, and skips controls with TabStop off, such as the grid and the hidden combos.
        /// SuppressKeyPress keeps the focused control from also handling that Enter.
        /// </summary>
        private void EMPLOYEESALARYENTRY_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.SuppressKeyPress = true;
                SelectNextControl(this.ActiveControl, true, true, true, true);
            }
            //-----------escape to close-------------------
            if (e.KeyCode == Keys.Escape)
            {
                // Escape asks the same close question. Cancel returns at once, so the F1 check
                // below is not reached.
                DialogResult dresult3 = MessageBox.Show("DO YOU WANT TO CLOSE ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
                if (dresult3 == DialogResult.OK)
                {
                    this.Close();
                }
                if (dresult3 == DialogResult.Cancel)
                {
                    return;
                }
            }
            //-------------------------F1 to search---------------
            if (e.KeyCode == Keys.F1 && rbtnMODIFY.Checked == true)
            {
                // F1 opens the search form only in Modify mode, the same as the help picture. The
                // help text, session, firm combo and organization are passed to
                // SEARCHFORM.TXTPDATA through delPassPV before the form is shown without blocking,
                // owned by this form.
                helptext = "Employee Salary Sheet Profile(Two)";
                SEARCHFORM sf = new SEARCHFORM(this);
                EMPLOYEESALARYENTRYFORMTWO.delPassPV del2 = new EMPLOYEESALARYENTRYFORMTWO.delPassPV(sf.TXTPDATA);
                del2(helptext, session, cmbFIRM, organization);
                sf.Owner = this;
                sf.Show();
            }
        }

        /// <summary>
        /// Sets every row's tick to match the box. Setting Checked in code also runs this handler,
        /// so cmbFIRM_TextChanged's uncheck-then-check makes two passes over the grid.
        /// </summary>
        private void chkWSELECT_CheckedChanged(object sender, EventArgs e)
        {
            if (chkWSELECT.Checked == true)
            {
                for (int i1 = 0; i1 < dgvEMPLOYEESALARYENTRY.Rows.Count; i1++)
                {
                    dgvEMPLOYEESALARYENTRY.Rows[i1].Cells[0].Value = true;
                }
            }
            if (chkWSELECT.Checked == false)
            {
                for (int i1 = 0; i1 < dgvEMPLOYEESALARYENTRY.Rows.Count; i1++)
                {
                    dgvEMPLOYEESALARYENTRY.Rows[i1].Cells[0].Value = false;
                }
            }
        }

        /// <summary>
        /// The month and year combos ignore Delete and every typed character, so their value
        /// changes only through the drop-down list or code.
        /// </summary>
        private void cmbMonth_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
                e.Handled = true;
        }

        /// <summary>
        /// Delete produces no KeyPress, which is why the KeyDown handler above blocks it
        /// separately.
        /// </summary>
        private void cmbMonth_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// The hidden post-year combo uses the same typing block.
        /// </summary>
        private void cmbYear_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
                e.Handled = true;
        }

        private void cmbYear_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// The grid reuses one editing TextBox across cells. The digit filter is therefore detached
        /// first, then attached only for columns 5, 6, 10 and 12 (payable days, fooding days,
        /// fooding per day, advance). Without the detach, handlers would pile up and the filter
        /// would stay on for columns such as Remark.
        /// </summary>
        private void dgvEMPLOYEESALARYENTRY_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            e.Control.KeyPress -= new System.Windows.Forms.KeyPressEventHandler(Column1_KeyPress);
            if (dgvEMPLOYEESALARYENTRY.CurrentCell.ColumnIndex == 5 || dgvEMPLOYEESALARYENTRY.CurrentCell.ColumnIndex == 6
                || dgvEMPLOYEESALARYENTRY.CurrentCell.ColumnIndex == 10 || dgvEMPLOYEESALARYENTRY.CurrentCell.ColumnIndex == 12)
            {
                // The cast gives null for non-text editors such as the tick-box column, so nothing
                // is attached there.
                tb = e.Control as TextBox;
                if (tb != null)
                {
                    tb.KeyPress += new System.Windows.Forms.KeyPressEventHandler(Column1_KeyPress);
                }
            }
        }
        /// <summary>
        /// Lets through only digits and control keys such as Backspace. These cells therefore take
        /// whole numbers only: no decimal point, minus sign or spaces.
        /// </summary>
        private void Column1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar)))
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// Clearing the selection after each binding leaves no row highlighted when data first
        /// appears.
        /// </summary>
        private void dgvEMPLOYEESALARYENTRY_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvEMPLOYEESALARYENTRY.ClearSelection();
        }

        /// <summary>
        /// Recomputes pay on the current row after an edit in column 5, 6, 10 or 12. Basic (8) and
        /// Gross (9) both become payable days × Actual Salary (hidden 7) ÷ days per month. Fooding
        /// Amt (11) is fooding days × fooding per day, and Net (13) is basic + fooding amount −
        /// advance, all with two decimals. For example, days 30, actual 15000 and payable 26 give
        /// 500 × 26 = 13000.00. 26 fooding days × 50 = 1300.00, and advance 2000 makes net
        /// 12300.00.
        /// </summary>
        private void dgvEMPLOYEESALARYENTRY_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (dgvEMPLOYEESALARYENTRY.CurrentCell.ColumnIndex == 5)
                {
                    // Blank day counts are read as "0". A zero in Days / Month divides by zero in
                    // double arithmetic, which does not throw, so the cells get a non-numeric
                    // result instead of an exception.
                    string daysmonth = (dgvEMPLOYEESALARYENTRY.CurrentRow.Cells[4].FormattedValue.ToString().Length > 0 ? dgvEMPLOYEESALARYENTRY.CurrentRow.Cells[4].FormattedValue.ToString() : "0");
                    string payabledays = (dgvEMPLOYEESALARYENTRY.CurrentRow.Cells[5].FormattedValue.ToString().Length > 0 ? dgvEMPLOYEESALARYENTRY.CurrentRow.Cells[5].FormattedValue.ToString() : "0");
                    string foodpayabledays = (dgvEMPLOYEESALARYENTRY.CurrentRow.Cells[6].FormattedValue.ToString().Length > 0 ? dgvEMPLOYEESALARYENTRY.CurrentRow.Cells[6].FormattedValue.ToString() : "0");
                    dgvEMPLOYEESALARYENTRY.CurrentRow.Cells[8].Value = (System.Convert.ToDouble(payabledays) * (System.Convert.ToDouble(dgvEMPLOYEESALARYENTRY.CurrentRow.Cells[7].FormattedValue.ToString()) / System.Convert.ToDouble(daysmonth))).ToString("0.00");
                    dgvEMPLOYEESALARYENTRY.CurrentRow.Cells[9].Value = (System.Convert.ToDouble(payabledays) * (System.Convert.ToDouble(dgvEMPLOYEESALARYENTRY.CurrentRow.Cells[7].FormattedValue.ToString()) / System.Convert.ToDouble(daysmonth))).ToString("0.00");
                    dgvEMPLOYEESALARYENTRY.CurrentRow.Cells[11].Value = (System.Convert.ToDouble(foodpayabledays) * (dgvEMPLOYEESALARYENTRY.CurrentRow.Cells[10].FormattedValue.ToString().Length > 0 ? System.Convert.ToDouble(dgvEMPLOYEESALARYENTRY.CurrentRow.Cells[10].FormattedValue.ToString()) : 0)).ToString("0.00");
                    // In this branch the fooding term is added when Fooding / Day (column 10) is
                    // non-blank, but its value is read from column 11, set on the line just above.
                    dgvEMPLOYEESALARYENTRY.CurrentRow.Cells[13].Value = ((System.Convert.ToDouble(payabledays) * (System.Convert.ToDouble(dgvEMPLOYEESALARYENTRY.CurrentRow.Cells[7].FormattedValue.ToString()) / System.Convert.ToDouble(daysmonth))) + (dgvEMPLOYEESALARYENTRY.CurrentRow.Cells[10].FormattedValue.ToString().Length > 0 ? System.Convert.ToDouble(dgvEMPLOYEESALARYENTRY.CurrentRow.Cells[11].FormattedValue.ToString()) : 0) - (dgvEMPLOYEESALARYENTRY.CurrentRow.Cells[12].FormattedValue.ToString().Length > 0 ? System.Convert.ToDouble(dgvEMPLOYEESALARYENTRY.CurrentRow.Cells[12].FormattedValue.ToString()) : 0)).ToString("0.00");
                }
                // Editing fooding days runs the same formulas, since the net includes the fooding
                // amount.
                if (dgvEMPLOYEESALARYENTRY.CurrentCell.ColumnIndex == 6)
                {
                    string daysmonth = (dgvEMPLOYEESALARYENTRY.CurrentRow.Cells[4].FormattedValue.ToString().Length > 0 ? dgvEMPLOYEESALARYENTRY.CurrentRow.Cells[4].FormattedValue.ToString() : "0");
                    string payabledays = (dgvEMPLOYEESALARYENTRY.CurrentRow.Cells[5].FormattedValue.ToString().Length > 0 ? dgvEMPLOYEESALARYENTRY.CurrentRow.Cells[5].FormattedValue.ToString() : "0");
                    string foodpayabledays = (dgvEMPLOYEESALARYENTRY.CurrentRow.Cells[6].FormattedValue.ToString().Length > 0 ? dgvEMPLOYEESALARYENTRY.CurrentRow.Cells[6].FormattedValue.ToString() : "0");
                    dgvEMPLOYEESALARYENTRY.CurrentRow.Cells[8].Value = (System.Convert.ToDouble(payabledays) * (System.Convert.ToDouble(dgvEMPLOYEESALARYENTRY.CurrentRow.Cells[7].FormattedValue.ToString()) / System.Convert.ToDouble(daysmonth))).ToString("0.00");
                    dgvEMPLOYEESALARYENTRY.CurrentRow.Cells[9].Value = (System.Convert.ToDouble(payabledays) * (System.Convert.ToDouble(dgvEMPLOYEESALARYENTRY.CurrentRow.Cells[7].FormattedValue.ToString()) / System.Convert.ToDouble(daysmonth))).ToString("0.00");
                    dgvEMPLOYEESALARYENTRY.CurrentRow.Cells[11].Value = (System.Convert.ToDouble(foodpayabledays) * (dgvEMPLOYEESALARYENTRY.CurrentRow.Cells[10].FormattedValue.ToString().Length > 0 ? System.Convert.ToDouble(dgvEMPLOYEESALARYENTRY.CurrentRow.Cells[10].FormattedValue.ToString()) : 0)).ToString("0.00");
                    dgvEMPLOYEESALARYENTRY.CurrentRow.Cells[13].Value = ((System.Convert.ToDouble(payabledays) * (System.Convert.ToDouble(dgvEMPLOYEESALARYENTRY.CurrentRow.Cells[7].FormattedValue.ToString()) / System.Convert.ToDouble(daysmonth))) + (dgvEMPLOYEESALARYENTRY.CurrentRow.Cells[10].FormattedValue.ToString().Length > 0 ? System.Convert.ToDouble(dgvEMPLOYEESALARYENTRY.CurrentRow.Cells[11].FormattedValue.ToString()) : 0) - (dgvEMPLOYEESALARYENTRY.CurrentRow.Cells[12].FormattedValue.ToString().Length > 0 ? System.Convert.ToDouble(dgvEMPLOYEESALARYENTRY.CurrentRow.Cells[12].FormattedValue.ToString()) : 0)).ToString("0.00");
                }
                // From here, the fooding term in the net depends on column 11 being non-blank.
                // This branch reads column 7 through Value rather than FormattedValue, so a null
                // actual salary throws NullReferenceException and is swallowed.
                if (dgvEMPLOYEESALARYENTRY.CurrentCell.ColumnIndex == 10)
                {
                    string daysmonth = (dgvEMPLOYEESALARYENTRY.CurrentRow.Cells[4].FormattedValue.ToString().Length > 0 ? dgvEMPLOYEESALARYENTRY.CurrentRow.Cells[4].FormattedValue.ToString() : "0");
                    string payabledays = (dgvEMPLOYEESALARYENTRY.CurrentRow.Cells[5].FormattedValue.ToString().Length > 0 ? dgvEMPLOYEESALARYENTRY.CurrentRow.Cells[5].FormattedValue.ToString() : "0");
                    string foodpayabledays = (dgvEMPLOYEESALARYENTRY.CurrentRow.Cells[6].FormattedValue.ToString().Length > 0 ? dgvEMPLOYEESALARYENTRY.CurrentRow.Cells[6].FormattedValue.ToString() : "0");
                    dgvEMPLOYEESALARYENTRY.CurrentRow.Cells[8].Value = (System.Convert.ToDouble(payabledays) * (System.Convert.ToDouble(dgvEMPLOYEESALARYENTRY.CurrentRow.Cells[7].FormattedValue.ToString()) / System.Convert.ToDouble(daysmonth))).ToString("0.00");
                    dgvEMPLOYEESALARYENTRY.CurrentRow.Cells[9].Value = (System.Convert.ToDouble(payabledays) * (System.Convert.ToDouble(dgvEMPLOYEESALARYENTRY.CurrentRow.Cells[7].FormattedValue.ToString()) / System.Convert.ToDouble(daysmonth))).ToString("0.00");
                    dgvEMPLOYEESALARYENTRY.CurrentRow.Cells[11].Value = (System.Convert.ToDouble(foodpayabledays) * (dgvEMPLOYEESALARYENTRY.CurrentRow.Cells[10].FormattedValue.ToString().Length > 0 ? System.Convert.ToDouble(dgvEMPLOYEESALARYENTRY.CurrentRow.Cells[10].FormattedValue.ToString()) : 0)).ToString("0.00");
                    dgvEMPLOYEESALARYENTRY.CurrentRow.Cells[13].Value = ((System.Convert.ToDouble(payabledays) * (System.Convert.ToDouble(dgvEMPLOYEESALARYENTRY.CurrentRow.Cells[7].Value.ToString()) / System.Convert.ToDouble(daysmonth))) + (dgvEMPLOYEESALARYENTRY.CurrentRow.Cells[11].FormattedValue.ToString().Length > 0 ? System.Convert.ToDouble(dgvEMPLOYEESALARYENTRY.CurrentRow.Cells[11].FormattedValue.ToString()) : 0) - (dgvEMPLOYEESALARYENTRY.CurrentRow.Cells[12].FormattedValue.ToString().Length > 0 ? System.Convert.ToDouble(dgvEMPLOYEESALARYENTRY.CurrentRow.Cells[12].FormattedValue.ToString()) : 0)).ToString("0.00");
                }
                // An edited advance recomputes the whole row, so the net falls by exactly the new
                // advance.
                if (dgvEMPLOYEESALARYENTRY.CurrentCell.ColumnIndex == 12)
                {
                    string daysmonth = (dgvEMPLOYEESALARYENTRY.CurrentRow.Cells[4].FormattedValue.ToString().Length > 0 ? dgvEMPLOYEESALARYENTRY.CurrentRow.Cells[4].FormattedValue.ToString() : "0");
                    string payabledays = (dgvEMPLOYEESALARYENTRY.CurrentRow.Cells[5].FormattedValue.ToString().Length > 0 ? dgvEMPLOYEESALARYENTRY.CurrentRow.Cells[5].FormattedValue.ToString() : "0");
                    string foodpayabledays = (dgvEMPLOYEESALARYENTRY.CurrentRow.Cells[6].FormattedValue.ToString().Length > 0 ? dgvEMPLOYEESALARYENTRY.CurrentRow.Cells[6].FormattedValue.ToString() : "0");
                    dgvEMPLOYEESALARYENTRY.CurrentRow.Cells[8].Value = (System.Convert.ToDouble(payabledays) * (System.Convert.ToDouble(dgvEMPLOYEESALARYENTRY.CurrentRow.Cells[7].FormattedValue.ToString()) / System.Convert.ToDouble(daysmonth))).ToString("0.00");
                    dgvEMPLOYEESALARYENTRY.CurrentRow.Cells[9].Value = (System.Convert.ToDouble(payabledays) * (System.Convert.ToDouble(dgvEMPLOYEESALARYENTRY.CurrentRow.Cells[7].FormattedValue.ToString()) / System.Convert.ToDouble(daysmonth))).ToString("0.00");
                    dgvEMPLOYEESALARYENTRY.CurrentRow.Cells[11].Value = (System.Convert.ToDouble(foodpayabledays) * (dgvEMPLOYEESALARYENTRY.CurrentRow.Cells[10].FormattedValue.ToString().Length > 0 ? System.Convert.ToDouble(dgvEMPLOYEESALARYENTRY.CurrentRow.Cells[10].FormattedValue.ToString()) : 0)).ToString("0.00");
                    dgvEMPLOYEESALARYENTRY.CurrentRow.Cells[13].Value = ((System.Convert.ToDouble(payabledays) * (System.Convert.ToDouble(dgvEMPLOYEESALARYENTRY.CurrentRow.Cells[7].FormattedValue.ToString()) / System.Convert.ToDouble(daysmonth))) + (dgvEMPLOYEESALARYENTRY.CurrentRow.Cells[11].FormattedValue.ToString().Length > 0 ? System.Convert.ToDouble(dgvEMPLOYEESALARYENTRY.CurrentRow.Cells[11].FormattedValue.ToString()) : 0) - (dgvEMPLOYEESALARYENTRY.CurrentRow.Cells[12].FormattedValue.ToString().Length > 0 ? System.Convert.ToDouble(dgvEMPLOYEESALARYENTRY.CurrentRow.Cells[12].FormattedValue.ToString()) : 0)).ToString("0.00");
                }
            }
            catch (SqlException sqle)
            {
                // Exceptions are only turned into strings and dropped. Cells set before the
                // failing statement keep their new values, and later ones keep their old values.
                sqle.ToString();
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Printing works only in Modify mode. It opens EMPLOYEESALARYSHEETFORM without blocking,
        /// after passing the reference box, hidden month and year combos, session and organization
        /// to its SALYM method through delPASSYM. The controls themselves are passed, not their
        /// text.
        /// </summary>
        private void toolStripPrint_Click(object sender, EventArgs e)
        {
            if (rbtnMODIFY.Checked)
            {
                REPORT.EMPLOYEESALARYSHEETFORM EMPPB = new REPORT.EMPLOYEESALARYSHEETFORM();
                EMPLOYEESALARYENTRYFORMTWO.delPASSYM dl1 = new EMPLOYEESALARYENTRYFORMTWO.delPASSYM(EMPPB.SALYM);
                dl1(this.txtEMPSALREFNO, this.cmbMonth, this.cmbYear, session, organization);
                EMPPB.Show();
            }
        }

        /// <summary>
        /// Signature that EMPLOYEESALARYSHEETFORM.SALYM must match to be called from
        /// toolStripPrint_Click.
        /// </summary>
        public delegate void delPASSYM(TextBox salreference, ComboBox month,ComboBox year,string ssn, string fm);

        /// <summary>
        /// Signature that SEARCHFORM.TXTPDATA must match. F1 and the help picture both use it.
        /// </summary>
        public delegate void delPassPV(string strhelp, string ssn, ComboBox subfm, string fm);

        /// <summary>
        /// For every grid row, ticked or not, sets Advance (column 12) to the employee's
        /// outstanding advance. That is the sum of EmpAdvance on Advance-type rows minus the sum
        /// already deducted on Salary-type rows. Neither sum filters by session or firm, so each
        /// covers every sheet on record for that EmpId. For example, advances of 5000 and 1000 with
        /// 3500 deducted in earlier salaries give 2500.00.
        /// </summary>
        private void btnGETADVANCE_Click(object sender, EventArgs e)
        {
            try
            {
                for(int i1=0;i1<dgvEMPLOYEESALARYENTRY.Rows.Count;i1++)
                {
                    // ISNULL around each value and around the SUM makes the query return 0 instead
                    // of NULL for an employee with no rows. The conversion to DECIMAL(18,2) lets
                    // text-stored amounts be added.
                    string cmdemp = "select ISNULL(SUM(ISNULL(convert(DECIMAL(18, 2), EmpAdvance), 0)),0) as EMPADVANCE from TELRONO_EMPSALARYSHEET where EmpId=@EmpId and Type=@Type";
                    da = new SqlDataAdapter(cmdemp, con);
                    da.SelectCommand.Parameters.AddWithValue("@EmpId", dgvEMPLOYEESALARYENTRY.Rows[i1].Cells[2].FormattedValue.ToString());
                    da.SelectCommand.Parameters.AddWithValue("@Type", "Advance");
                    dsEMPADV = new DataSet(); da.Fill(dsEMPADV, "TELRONO_EMPSALARYSHEET");
                    if (dsEMPADV.Tables["TELRONO_EMPSALARYSHEET"].Rows.Count > 0)
                    {
                        string cmdempsalchk = "select ISNULL(SUM(ISNULL(convert(DECIMAL(18, 2), EmpAdvance), 0)),0) as EMPSALADVANCE from TELRONO_EMPSALARYSHEET where EmpId=@EmpId and Type=@Type";
                        da = new SqlDataAdapter(cmdempsalchk, con);
                        da.SelectCommand.Parameters.AddWithValue("@EmpId", dgvEMPLOYEESALARYENTRY.Rows[i1].Cells[2].FormattedValue.ToString());
                        da.SelectCommand.Parameters.AddWithValue("@Type", "Salary");
                        dsEMPSALADV = new DataSet(); da.Fill(dsEMPSALADV, "TELRONO_EMPSALARYSHEET");
                        if (dsEMPSALADV.Tables["TELRONO_EMPSALARYSHEET"].Rows.Count > 0)
                        {
                            // Net Salary is not recomputed here. Column 13 changes only when
                            // CellEndEdit runs for column 5, 6, 10 or 12, so editing one of those
                            // after fetching brings the net up to date.
                            dgvEMPLOYEESALARYENTRY.Rows[i1].Cells[12].Value = (System.Convert.ToDouble(dsEMPADV.Tables["TELRONO_EMPSALARYSHEET"].Rows[0]["EMPADVANCE"].ToString()) - System.Convert.ToDouble(dsEMPSALADV.Tables["TELRONO_EMPSALARYSHEET"].Rows[0]["EMPSALADVANCE"].ToString())).ToString("0.00");
                        }
                        else
                        {
                         dgvEMPLOYEESALARYENTRY.Rows[i1].Cells[12].Value = dsEMPADV.Tables["TELRONO_EMPSALARYSHEET"].Rows[0]["EMPADVANCE"].ToString();
                        }
                    }
                }
            }
            catch (SqlException sqle)
            {
                // A failure on one row stops the loop, so rows after it keep their previous
                // advance values.
                MessageBox.Show(sqle.Message);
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
        /// The from/to month and year combos use the same typing block as cmbMonth, so the period
        /// can only be picked from their lists.
        /// </summary>
        private void cmbFROMMONTH_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
                e.Handled = true;
        }

        private void cmbFROMMONTH_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void cmbFROMYEAR_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
                e.Handled = true;
        }

        private void cmbFROMYEAR_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void cmbTOMONTH_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
                e.Handled = true;
        }

        private void cmbTOMONTH_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void cmbTOYEAR_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
                e.Handled = true;
        }

        private void cmbTOYEAR_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// In Modify mode with a reference shown, deletes the whole sheet and its trip-history
        /// entries without asking for confirmation. The sheet delete has no Type filter, so it
        /// removes every TELRONO_EMPSALARYSHEET row with this reference, session, firm and
        /// sub-firm, whatever its Type.
        /// </summary>
        private void btnDELETE_Click(object sender, EventArgs e)
        {
            try
            {
                if (rbtnMODIFY.Checked==true && !string.IsNullOrEmpty(txtEMPSALREFNO.Text.Trim()))
                {
                    string cmd1 = "delete from TELRONO_EMPSALARYSHEET where EmpSalReference=@EmpSalReference and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";
                    cmd = new SqlCommand(cmd1, con);
                    cmd.Parameters.AddWithValue("@EmpSalReference", txtEMPSALREFNO.Text.Trim());
                    cmd.Parameters.AddWithValue("@Session", session);
                    cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                    cmd.Parameters.AddWithValue("@Firm", organization);
                    con.Open(); cmd.ExecuteNonQuery(); con.Close();
                    // Trip-history rows for every employee under this reference are removed by the
                    // SALARY/ASSALARY pair. The two deletes run separately, so if this one fails
                    // the sheet rows are already gone.
                    string thcmd1 = "delete from TELRONO_TRIPHISTORY where TH_No=@TH_No and TH_TripType=@TH_TripType and TH_Type=@TH_Type and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";
                    cmd = new SqlCommand(thcmd1, con);
                    cmd.Parameters.AddWithValue("@TH_No", txtEMPSALREFNO.Text.Trim());
                    cmd.Parameters.AddWithValue("@TH_TripType", "SALARY");
                    cmd.Parameters.AddWithValue("@TH_Type", "ASSALARY");
                    cmd.Parameters.AddWithValue("@Session", session);
                    cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                    cmd.Parameters.AddWithValue("@Firm", organization);
                    con.Open(); cmd.ExecuteNonQuery(); con.Close();
                    MessageBox.Show("EMPLOYEE SALARY DELETED SUCCESSFULLY");
                    dgvEMPLOYEESALARYENTRY.DataSource = null;
                    dgvEMPLOYEESALARYENTRY.Rows.Clear();
                    txtEMPSALREFNO.Text = "";
                }
                else
                {
                    // This message also shows in New mode, where deleting is never attempted, even
                    // with a reference on screen.
                    MessageBox.Show("OOPS...SALARY REFERENCE NO. NOT FOUND");
                }
            }
            catch (SqlException sqle)
            {
                MessageBox.Show(sqle.Message);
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
        /// In Modify mode, loads every sheet row whose SalMonth and SalYear match the hidden
        /// cmbMonth and cmbYear, across all references, types, sessions and firms. The period
        /// combos are filled from the first row. Columns 1–13 are mapped as in
        /// PassEmpSalEntryReference, but Remark is left unmapped and txtEMPSALREFNO is not set.
        /// </summary>
        private void btnGETSALARY_Click(object sender, EventArgs e)
        {
            try
            {
                if (rbtnMODIFY.Checked)
                {
                    dgvEMPLOYEESALARYENTRY.DataSource = null;
                    string cmd1 = "select EmpPId,EmpId,EmpName,DaysMonth,PayableDays,FoodingPayableDays,EmpActualSal,EmpBasicSal,EmpGrossSal,FoodingPerDay,EmpFoodingAmt,EmpAdvance,EmpNetSalary from TELRONO_EMPSALARYSHEET where SalMonth=@SalMonth and  SalYear=@SalYear Order by EmpSalId";
                    da = new SqlDataAdapter(cmd1, con);
                    da.SelectCommand.Parameters.AddWithValue("@SalMonth", cmbMonth.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@SalYear", cmbYear.Text.Trim());
                    dt = new DataTable(); da.Fill(dt);
                    if (dt.Rows.Count > 0)
                    {
                        dgvEMPLOYEESALARYENTRY.AutoGenerateColumns = false;
                        dgvEMPLOYEESALARYENTRY.Columns[1].Name = "EmpPId"; dgvEMPLOYEESALARYENTRY.Columns[1].DataPropertyName = "EmpPId";
                        dgvEMPLOYEESALARYENTRY.Columns[2].Name = "EmpId"; dgvEMPLOYEESALARYENTRY.Columns[2].DataPropertyName = "EmpId";
                        dgvEMPLOYEESALARYENTRY.Columns[3].Name = "EmpName"; dgvEMPLOYEESALARYENTRY.Columns[3].DataPropertyName = "EmpName";
                        dgvEMPLOYEESALARYENTRY.Columns[4].Name = "DaysMonth"; dgvEMPLOYEESALARYENTRY.Columns[4].DataPropertyName = "DaysMonth";
                        dgvEMPLOYEESALARYENTRY.Columns[5].Name = "PayableDays"; dgvEMPLOYEESALARYENTRY.Columns[5].DataPropertyName = "PayableDays";
                        dgvEMPLOYEESALARYENTRY.Columns[6].Name = "FoodingPayableDays"; dgvEMPLOYEESALARYENTRY.Columns[6].DataPropertyName = "FoodingPayableDays";
                        dgvEMPLOYEESALARYENTRY.Columns[7].Name = "EmpActualSal"; dgvEMPLOYEESALARYENTRY.Columns[7].DataPropertyName = "EmpActualSal";
                        dgvEMPLOYEESALARYENTRY.Columns[8].Name = "EmpBasicSal"; dgvEMPLOYEESALARYENTRY.Columns[8].DataPropertyName = "EmpBasicSal";
                        dgvEMPLOYEESALARYENTRY.Columns[9].Name = "EmpGrossSal"; dgvEMPLOYEESALARYENTRY.Columns[9].DataPropertyName = "EmpGrossSal";
                        dgvEMPLOYEESALARYENTRY.Columns[10].Name = "FoodingPerDay"; dgvEMPLOYEESALARYENTRY.Columns[10].DataPropertyName = "FoodingPerDay";
                        dgvEMPLOYEESALARYENTRY.Columns[11].Name = "EmpFoodingAmt"; dgvEMPLOYEESALARYENTRY.Columns[11].DataPropertyName = "EmpFoodingAmt";
                        dgvEMPLOYEESALARYENTRY.Columns[12].Name = "EmpAdvance"; dgvEMPLOYEESALARYENTRY.Columns[12].DataPropertyName = "EmpAdvance";
                        dgvEMPLOYEESALARYENTRY.Columns[13].Name = "EmpNetSalary"; dgvEMPLOYEESALARYENTRY.Columns[13].DataPropertyName = "EmpNetSalary";
                        dgvEMPLOYEESALARYENTRY.DataSource = dt;
                        string cmd2 = "select FromSalMonth,FromSalYear,ToSalMonth,ToSalYear from TELRONO_EMPSALARYSHEET where SalMonth=@SalMonth and  SalYear=@SalYear Order by EmpSalId";
                        da = new SqlDataAdapter(cmd2, con);
                        da.SelectCommand.Parameters.AddWithValue("@SalMonth", cmbMonth.Text.Trim());
                        da.SelectCommand.Parameters.AddWithValue("@SalYear", cmbYear.Text.Trim());
                        dsEMPSALPERIOD = new DataSet(); da.Fill(dsEMPSALPERIOD, "TELRONO_EMPSALARYSHEET");
                        if (dsEMPSALPERIOD.Tables["TELRONO_EMPSALARYSHEET"].Rows.Count > 0)
                        {
                            cmbFROMMONTH.Text = dsEMPSALPERIOD.Tables["TELRONO_EMPSALARYSHEET"].Rows[0]["FromSalMonth"].ToString();
                            cmbFROMYEAR.Text = dsEMPSALPERIOD.Tables["TELRONO_EMPSALARYSHEET"].Rows[0]["FromSalYear"].ToString();
                            cmbTOMONTH.Text = dsEMPSALPERIOD.Tables["TELRONO_EMPSALARYSHEET"].Rows[0]["ToSalMonth"].ToString();
                            cmbTOYEAR.Text = dsEMPSALPERIOD.Tables["TELRONO_EMPSALARYSHEET"].Rows[0]["ToSalYear"].ToString();
                        }
                    }
                }
            }
            catch (SqlException sqle)
            {
                MessageBox.Show(sqle.Message);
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
        /// This runs on both check and uncheck, and only the checked side acts. Entering New mode
        /// turns on advance fetching, loads a new reference and the employee list, and reapplies
        /// the tick and 30-day defaults.
        /// </summary>
        private void rbtnNEW_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnNEW.Checked)
            {
                btnGETSALARY.Enabled = false; btnGETADVANCE.Enabled = true;
                txtEMPSALREFNO.Enabled = false;
                GETREFERENCEBIND(); 
                DGVBIND();
                chkWSELECT.Checked = true;
                for (int i = 0; i < dgvEMPLOYEESALARYENTRY.Rows.Count; i++)
                {
                    dgvEMPLOYEESALARYENTRY.Rows[i].Cells[0].Value = true;
                    dgvEMPLOYEESALARYENTRY.Rows[i].Cells[4].Value = "30";
                }
            }
        }

        /// <summary>
        /// Entering Modify mode turns off advance fetching and empties the grid and reference. A
        /// sheet is then chosen through the search form opened by F1 or the help picture.
        /// </summary>
        private void rbtnMODIFY_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnMODIFY.Checked)
            {
                btnGETSALARY.Enabled = false; btnGETADVANCE.Enabled = false;
                txtEMPSALREFNO.Enabled = false;
                dgvEMPLOYEESALARYENTRY.DataSource = null;dgvEMPLOYEESALARYENTRY.Rows.Clear();
                txtEMPSALREFNO.Text = "";
            }
        }

        /// <summary>
        /// The reference box accepts no typing and is disabled in both modes, so its text changes
        /// only from code.
        /// </summary>
        private void txtEMPSALREFNO_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void txtEMPSALREFNO_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
                e.Handled = true;
        }

        /// <summary>
        /// The help picture opens the same reference search as F1, and only in Modify mode.
        /// </summary>
        private void pbTHSFROMVP_Click(object sender, EventArgs e)
        {
            if (rbtnMODIFY.Checked)
            {
                helptext = "Employee Salary Sheet Profile(Two)";
                SEARCHFORM sf = new SEARCHFORM(this);
                EMPLOYEESALARYENTRYFORMTWO.delPassPV del2 = new EMPLOYEESALARYENTRYFORMTWO.delPassPV(sf.TXTPDATA);
                del2(helptext, session, cmbFIRM, organization);
                sf.Owner = this;
                sf.Show();
            }
        }

        /// <summary>
        /// The firm can be chosen from the list or set from code, but not typed.
        /// </summary>
        private void cmbFIRM_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
                e.Handled = true;
        }

        private void cmbFIRM_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Any firm change resets the screen: grid, reference, period and post month and year are
        /// blanked. chkWSELECT is unchecked, which runs its handler over the emptied grid. In New
        /// mode the reference and employee list are reloaded for the new firm and the defaults
        /// reapplied. In Modify mode the screen stays empty until a sheet is chosen.
        /// </summary>
        private void cmbFIRM_TextChanged(object sender, EventArgs e)
        {
            dgvEMPLOYEESALARYENTRY.DataSource = null; dgvEMPLOYEESALARYENTRY.Rows.Clear();
            chkWSELECT.Checked = false; cmbFROMMONTH.Text = ""; cmbFROMYEAR.Text = "";
            cmbTOMONTH.Text = ""; cmbTOYEAR.Text = ""; cmbMonth.Text = ""; cmbYear.Text = ""; 
            txtEMPSALREFNO.Text = "";
            if (rbtnNEW.Checked)
            {
                // The reference series depends on the sub-firm, so the number must be fetched
                // again for the new firm before any save.
                GETREFERENCEBIND(); DGVBIND();
                chkWSELECT.Checked = true;
                for (int i = 0; i < dgvEMPLOYEESALARYENTRY.Rows.Count; i++)
                {
                    dgvEMPLOYEESALARYENTRY.Rows[i].Cells[0].Value = true;
                    dgvEMPLOYEESALARYENTRY.Rows[i].Cells[4].Value = "30";
                }
            }
        }
    }
}
