/*
 * Keeps one employee's salary parts for a chosen month and year. Load fills the year, month and
 * employee choices from the owner login form and the employee table, then clears the loading flag.
 * Only after that do selection changes run GETSALARY, which reads the row keyed by employee id,
 * two-digit month and year into the part boxes. Saving checks the choices and amounts, counts the
 * matching row to pick update or insert, writes it, logs the operation and clears the employee
 * choice. All queries share one connection, which every method closes in its finally block.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    /// <summary>
    /// Keeps an employee's salary parts for a month in TELRONO_EMPSS, one row per employee, month
    /// number and year (SalEmp_Id, Sal_MonthDigit two-digit, Sal_Year), the row the salary slip
    /// (SALARYVOUCHER type "SS" -> REPORT.SALARYVOUCHERREPORT) reads. Choosing an employee, month
    /// and year loads that month's row if there is one; saving updates it or inserts a new one.
    /// </summary>
    public partial class CONFIGUREEMPLOYEESALARY : Form
    {
        /// <summary>
        /// The one connection behind every query; each method closes it in finally, so none leaves
        /// it open for the next.
        /// </summary>
        SqlConnection con;
        SqlDataAdapter da;
        SqlCommand cmd;
        /// <summary>
        /// dtEMP backs the employee combo box; dtSS holds the salary row looked up for the current
        /// employee, month and year.
        /// </summary>
        DataTable dtEMP, dtSS;
        DataLAccess dlac = new DataLAccess();
        ToolTip tooltip = new ToolTip();
        /// <summary>
        /// Stays true until Load has filled every choice, so selection events raised while binding
        /// don't query a half-set form.
        /// </summary>
        bool loading = true;
        /// <summary>
        /// session holds the two years split by '-' in Load; buid and mname go only to the
        /// operation log; organization is saved as both firm fields.
        /// </summary>
        string session = "", organization = "", buid = "", mname = "";

        public CONFIGUREEMPLOYEESALARY()
        {
            dlac.CreateConnection();
            // The form's connection copies only the connection string of the data-access helper's
            // connection, not the connection itself.
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>
        /// Precondition: the form is shown with a LOGIN as its Owner.
        /// </summary>
        private void CONFIGUREEMPLOYEESALARY_Load(object sender, EventArgs e)
        {
            try
            {
                // The cast throws if the owner is not a LOGIN; the catch then shows the message,
                // loading stays true and GETSALARY never queries.
                LOGIN owner = (LOGIN)this.Owner;
                session = owner.label13.Text; buid = owner.lbluid.Text;
                // For a caption "A->B", IndexOf gives 1 and the substring starts at 3, leaving
                // "B".
                organization = owner.Text.Substring(owner.Text.IndexOf("->") + 2);
                mname = Environment.MachineName;
                // The two years of the session are the year choices, the first the default, as on
                // the salary sheet.
                cmbYear.Items.Add(session.Substring(0, session.LastIndexOf("-")));
                // The first year uses the last '-' and the second the first, so "X-Y" gives "X"
                // then "Y"; a session with no '-' makes the first Substring throw, ending in the
                // catch.
                cmbYear.Items.Add(session.Substring(session.IndexOf("-") + 1));
                // Setting these indexes can raise the period handler, but loading is still true,
                // so GETSALARY returns at once.
                cmbYear.SelectedIndex = 0;
                // Month is 1 to 12 and the index is zero based: in March, 3 gives index 2.
                cmbMonth.SelectedIndex = DateTime.Today.Month - 1;
                // The employees the salary sheet lists: employee-master parties not InActive.
                da = new SqlDataAdapter("select PId,PartyId,PartyName,SubGroupType from TELRONO_PARTYMASTER where PartyForm IN ('EmployeeMaster') and Status<>'InActive' Order by PId", con);
                // Fill opens the closed connection itself and closes it again.
                dtEMP = new DataTable(); da.Fill(dtEMP);
                cmbEMPLOYEE.DisplayMember = "PartyName";
                cmbEMPLOYEE.ValueMember = "PartyId";
                // DisplayMember and ValueMember are set before DataSource, so SelectedValue is the
                // PartyId used as the salary key from the start.
                cmbEMPLOYEE.DataSource = dtEMP;
                // Binding selects the first row; -1 starts with no employee, so nothing loads
                // until a choice is made.
                cmbEMPLOYEE.SelectedIndex = -1;
                // From here on, employee, month and year changes load salary rows.
                loading = false;
                ActiveControl = cmbEMPLOYEE;
            }
            catch (SqlException sqle) { MessageBox.Show(sqle.Message); }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally { con.Close(); }
        }

        /// <summary>Month number as the slip compares it: "03" for March.</summary>
        private string MONTHDIGIT()
        {
            // SelectedIndex 2 gives 3, formatted "03"; with no month chosen, -1 + 1 gives "00".
            return (cmbMonth.SelectedIndex + 1).ToString("00");
        }

        /// <summary>
        /// Shows the chosen employee's designation and the month's stored parts; boxes are
        /// cleared when the month has none.
        /// </summary>
        private void GETSALARY()
        {
            try
            {
                // Skips the events raised while Load binds the combo boxes.
                if (loading) return;
                // Boxes are emptied first, so a month with no row, or no employee, shows blanks
                // and not the previous employee's amounts.
                txtDESG.Text = ""; txtBS.Text = ""; txtDA.Text = ""; txtHRA.Text = ""; txtCA.Text = ""; txtMA.Text = "";
                txtSA.Text = ""; txtPROTAX.Text = ""; txtTDS.Text = ""; txtEPF.Text = "";
                if (cmbEMPLOYEE.SelectedIndex < 0) return;
                // The designation comes from the bound employee row, not the salary table, so it
                // shows even for a month with no row.
                txtDESG.Text = ((DataRowView)cmbEMPLOYEE.SelectedItem)["SubGroupType"].ToString();
                da = new SqlDataAdapter("select SalEmp_BS,SalEmp_DA,SalEmp_HRA,SalEmp_CA,SalEmp_MA,SalEmp_SA,SalEmp_ProTax,SalEmp_TDS,SalEmp_EPF from TELRONO_EMPSS where SalEmp_Id=@SalEmp_Id and Sal_MonthDigit=@Sal_MonthDigit and Sal_Year=@Sal_Year", con);
                // This key matches what btnSAVE_Click writes: PartyId, two-digit month and the
                // trimmed year text.
                da.SelectCommand.Parameters.AddWithValue("@SalEmp_Id", cmbEMPLOYEE.SelectedValue.ToString());
                da.SelectCommand.Parameters.AddWithValue("@Sal_MonthDigit", MONTHDIGIT());
                da.SelectCommand.Parameters.AddWithValue("@Sal_Year", cmbYear.Text.Trim());
                dtSS = new DataTable(); da.Fill(dtSS);
                // Only the first row is read; saving keeps one row per key by updating when a row
                // exists.
                if (dtSS.Rows.Count > 0)
                {
                    txtBS.Text = dtSS.Rows[0]["SalEmp_BS"].ToString(); txtDA.Text = dtSS.Rows[0]["SalEmp_DA"].ToString();
                    txtHRA.Text = dtSS.Rows[0]["SalEmp_HRA"].ToString(); txtCA.Text = dtSS.Rows[0]["SalEmp_CA"].ToString();
                    txtMA.Text = dtSS.Rows[0]["SalEmp_MA"].ToString(); txtSA.Text = dtSS.Rows[0]["SalEmp_SA"].ToString();
                    txtPROTAX.Text = dtSS.Rows[0]["SalEmp_ProTax"].ToString(); txtTDS.Text = dtSS.Rows[0]["SalEmp_TDS"].ToString();
                    txtEPF.Text = dtSS.Rows[0]["SalEmp_EPF"].ToString();
                }
            }
            catch (SqlException sqle) { MessageBox.Show(sqle.Message); }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally { con.Close(); }
        }

        private void cmbEMPLOYEE_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Hides a save warning left on the combo box once a choice is made.
            tooltip.Hide(cmbEMPLOYEE);
            GETSALARY();
        }

        private void PERIOD_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A change of month or year reloads the row for the same employee.
            GETSALARY();
        }

        /// <summary>A blank part is kept as "0", as the salary sheet keeps blank cells.</summary>
        private static string AMT(TextBox t)
        {
            // Text is trimmed, so "  " becomes "0" and " 12.5 " becomes "12.5".
            return t.Text.Trim().Length > 0 ? t.Text.Trim() : "0";
        }

        /// <summary>Returns the first part box whose text is not a number, or null.</summary>
        private TextBox WRONGAMOUNT()
        {
            decimal d;
            // Every amount box is checked, basic salary included; designation is text and left
            // out.
            foreach (TextBox t in new[] { txtBS, txtDA, txtHRA, txtCA, txtMA, txtSA, txtPROTAX, txtTDS, txtEPF })
            {
                // Parsing uses the current culture; blank boxes pass because AMT turns them into
                // "0".
                if (!decimal.TryParse(AMT(t), out d)) return t;
            }
            return null;
        }

        private void btnSAVE_Click(object sender, EventArgs e)
        {
            try
            {
                // Found before the checks but reported last, so the warnings come in the order
                // employee, basic salary, amounts.
                TextBox wrong = WRONGAMOUNT();
                if (cmbEMPLOYEE.SelectedIndex < 0)
                {
                    tooltip.ToolTipTitle = "EMPTY";
                    tooltip.Show("EMPLOYEE SHOULDN'T EMPTY", cmbEMPLOYEE); cmbEMPLOYEE.Focus();
                }
                else if (string.IsNullOrEmpty(txtBS.Text.Trim()))
                {
                    tooltip.ToolTipTitle = "EMPTY";
                    tooltip.Show("BASIC SALARY SHOULDN'T EMPTY", txtBS); txtBS.Focus();
                }
                else if (wrong != null)
                {
                    tooltip.ToolTipTitle = "WRONG INPUT";
                    tooltip.Show("AMOUNT SHOULD BE A NUMBER", wrong); wrong.Focus();
                }
                else
                {
                    string empid = cmbEMPLOYEE.SelectedValue.ToString();
                    // Counts rows with the same key to choose update or insert; the connection is
                    // opened only for this scalar and closed again.
                    cmd = new SqlCommand("select count(*) from TELRONO_EMPSS where SalEmp_Id=@SalEmp_Id and Sal_MonthDigit=@Sal_MonthDigit and Sal_Year=@Sal_Year", con);
                    cmd.Parameters.AddWithValue("@SalEmp_Id", empid);
                    cmd.Parameters.AddWithValue("@Sal_MonthDigit", MONTHDIGIT());
                    cmd.Parameters.AddWithValue("@Sal_Year", cmbYear.Text.Trim());
                    con.Open(); bool exists = Convert.ToInt32(cmd.ExecuteScalar()) > 0; con.Close();
                    // The update rewrites every column but the key; the insert writes the key
                    // columns as well.
                    string query = exists
                        ? "update TELRONO_EMPSS set SalEmp_Name=@SalEmp_Name,Sal_Month=@Sal_Month,SalEmp_Desg=@SalEmp_Desg,SalEmp_BS=@SalEmp_BS,SalEmp_DA=@SalEmp_DA,SalEmp_HRA=@SalEmp_HRA,SalEmp_CA=@SalEmp_CA,SalEmp_MA=@SalEmp_MA,SalEmp_SA=@SalEmp_SA,SalEmp_ProTax=@SalEmp_ProTax,SalEmp_TDS=@SalEmp_TDS,SalEmp_EPF=@SalEmp_EPF,Sal_Date=@Sal_Date,Sal_Status=@Sal_Status,Sal_Session=@Sal_Session,Sal_SubFirm=@Sal_SubFirm,Sal_Firm=@Sal_Firm where SalEmp_Id=@SalEmp_Id and Sal_MonthDigit=@Sal_MonthDigit and Sal_Year=@Sal_Year"
                        : "insert into TELRONO_EMPSS(SalEmp_Id,SalEmp_Name,Sal_Month,Sal_MonthDigit,Sal_Year,SalEmp_Desg,SalEmp_BS,SalEmp_DA,SalEmp_HRA,SalEmp_CA,SalEmp_MA,SalEmp_SA,SalEmp_ProTax,SalEmp_TDS,SalEmp_EPF,Sal_Date,Sal_Status,Sal_Session,Sal_SubFirm,Sal_Firm)values(@SalEmp_Id,@SalEmp_Name,@Sal_Month,@Sal_MonthDigit,@Sal_Year,@SalEmp_Desg,@SalEmp_BS,@SalEmp_DA,@SalEmp_HRA,@SalEmp_CA,@SalEmp_MA,@SalEmp_SA,@SalEmp_ProTax,@SalEmp_TDS,@SalEmp_EPF,@Sal_Date,@Sal_Status,@Sal_Session,@Sal_SubFirm,@Sal_Firm)";
                    cmd = new SqlCommand(query, con);
                    cmd.Parameters.AddWithValue("@SalEmp_Id", empid);
                    // Name, month name and designation are stored beside the key, so the slip can
                    // read them from this row alone.
                    cmd.Parameters.AddWithValue("@SalEmp_Name", cmbEMPLOYEE.Text.Trim());
                    cmd.Parameters.AddWithValue("@Sal_Month", cmbMonth.Text.Trim());
                    cmd.Parameters.AddWithValue("@Sal_MonthDigit", MONTHDIGIT());
                    cmd.Parameters.AddWithValue("@Sal_Year", cmbYear.Text.Trim());
                    cmd.Parameters.AddWithValue("@SalEmp_Desg", txtDESG.Text.Trim());
                    // Amounts go as trimmed strings, blanks as "0", all already parsed by
                    // WRONGAMOUNT.
                    cmd.Parameters.AddWithValue("@SalEmp_BS", AMT(txtBS));
                    cmd.Parameters.AddWithValue("@SalEmp_DA", AMT(txtDA));
                    cmd.Parameters.AddWithValue("@SalEmp_HRA", AMT(txtHRA));
                    cmd.Parameters.AddWithValue("@SalEmp_CA", AMT(txtCA));
                    cmd.Parameters.AddWithValue("@SalEmp_MA", AMT(txtMA));
                    cmd.Parameters.AddWithValue("@SalEmp_SA", AMT(txtSA));
                    cmd.Parameters.AddWithValue("@SalEmp_ProTax", Convert.ToDecimal(AMT(txtPROTAX)));
                    cmd.Parameters.AddWithValue("@SalEmp_TDS", AMT(txtTDS));
                    cmd.Parameters.AddWithValue("@SalEmp_EPF", AMT(txtEPF));
                    // The date of the save without its time part; an update replaces the date of
                    // the earlier save.
                    cmd.Parameters.AddWithValue("@Sal_Date", DateTime.Now.Date);
                    cmd.Parameters.AddWithValue("@Sal_Status", "Active");
                    cmd.Parameters.AddWithValue("@Sal_Session", session);
                    cmd.Parameters.AddWithValue("@Sal_SubFirm", organization);
                    // The one organization from the login caption fills both sub-firm and firm.
                    cmd.Parameters.AddWithValue("@Sal_Firm", organization);
                    con.Open(); cmd.ExecuteNonQuery(); con.Close();
                    // Runs only after the write succeeds; a failing write jumps to the catch and
                    // nothing is logged.
                    CAPTUREOPERATIONALLOG(exists ? "MODIFY" : "ADD");
                    MessageBox.Show(exists ? "EMPLOYEE SALARY UPDATED SUCCESSFULLY" : "EMPLOYEE SALARY SAVED SUCCESSFULLY");
                    // Must follow the log call, which reads the selected employee id and basic
                    // salary; clearing the choice resets the form for the next entry.
                    cmbEMPLOYEE.SelectedIndex = -1;
                    cmbEMPLOYEE.Focus();
                }
            }
            catch (SqlException sqle) { MessageBox.Show(sqle.Message); }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally { con.Close(); }
        }

        private void CAPTUREOPERATIONALLOG(string operationaltype)
        {
            // Records the employee id and "Month Year" text with the user id and machine name, and
            // passes basic salary (blank as "0") after eight "0.00" values.
            CLASS.OperationalLog.SaveOperationalLog("CONFIGURE EMPLOYEE SALARY", operationaltype, "", cmbEMPLOYEE.SelectedValue.ToString(), cmbMonth.Text.Trim() + " " + cmbYear.Text.Trim(), buid, mname, "0.00", "0.00", "0.00", "0.00", "0.00", "0.00", "0.00", "0.00", AMT(txtBS), "", "", organization, organization, session);
        }

        private void AMOUNT_KeyPress(object sender, KeyPressEventArgs e)
        {
            TextBox t = (TextBox)sender;
            tooltip.Hide(t);
            // Digits, one decimal point and control keys such as Backspace pass.
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && (e.KeyChar != '.' || t.Text.Contains(".")))
            {
                // Handled discards the key; a second '.' is refused because the text already holds
                // one. Pasted text doesn't raise KeyPress, so WRONGAMOUNT still checks on save.
                e.Handled = true;
            }
        }

        private void btnCLOSE_Click(object sender, EventArgs e)
        {
            // Closing always asks first, as Escape and the menu item do.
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

        private void CONFIGUREEMPLOYEESALARY_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // SuppressKeyPress keeps Enter from reaching the focused control, so it moves
                // focus like Tab.
                e.SuppressKeyPress = true;
                // Arguments: forward, tab stops only, nested controls, wrap past the last control.
                SelectNextControl(this.ActiveControl, true, true, true, true);
            }
            if (e.KeyCode == Keys.Escape)
            {
                if (MessageBox.Show("DO YOU WANT TO CLOSE ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
                {
                    this.Close();
                }
            }
        }
    }
}
