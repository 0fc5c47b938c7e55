/*
 * Prints a bilty from the values typed on this form and saves nothing. On load it reads the
 * organisation name from the owning LOGIN window's title and fills the sub-firm combo with every
 * firm. On Print it requires a sub-firm and an LR number, looks up that firm's contact details,
 * passes them and every box to the report as parameters, sends the report to the printer and
 * clears the boxes. The net-weight box is recalculated whenever a weight changes. Both queries
 * share one connection, which is closed in finally after each use.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing.Printing;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    /// <summary>
    /// Prints a typed bilty on C:\TMSOFTWAREREPORTS\BILTYPRINTONLY.rpt: every value is a parameter
    /// of the report, the sub-firm's phone, mobile, e-mail and GSTIN come from PCSNP_FIRM as the
    /// other prints take them. The net weight is gross less tare, as BILTYFORMTWO works it out.
    /// Keeps no rows.
    /// </summary>
    public partial class BILTYPRINTONLY : Form
    {
        SqlConnection con;
        SqlDataAdapter da;
        DataSet dsCMPINFO;
        /// <summary>
        /// phno, mobno, emailid and gstinno are overwritten only when the firm lookup finds a row,
        /// so a print for a name that matches no firm reuses the last matched firm's values, or
        /// empty strings if none has matched yet.
        /// </summary>
        string organization = "", sno = "", header = "", phno = "", mobno = "", emailid = "", gstinno = "";
        DataLAccess dlac = new DataLAccess();
        ToolTip toolTip = new ToolTip();

        public BILTYPRINTONLY()
        {
            dlac.CreateConnection();
            // This is its own SqlConnection built from DataLAccess's connection string, so the
            // Close calls in the finally blocks act on this object and not on dlac.SqlCon.
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        private void BILTYPRINTONLY_Load(object sender, EventArgs e)
        {
            try
            {
                // The form must be opened with a LOGIN owner; otherwise the cast throws or li is
                // null, and the catch shows the message with the combo left unfilled.
                LOGIN li = (LOGIN)this.Owner;
                // The title is taken from just after "->", for example "LOGIN->ABC TRANSPORT"
                // gives "ABC TRANSPORT"; with no "->" IndexOf returns -1 and only the first
                // character is dropped.
                organization = li.Text.Substring(li.Text.IndexOf("->") + 2);
                this.Text = "BILTY PRINT(MANUAL)->" + organization;
                string bindcmpinfo = "select Organization_Name from PCSNP_FIRM";
                da = new SqlDataAdapter(bindcmpinfo, con);
                dsCMPINFO = new DataSet();
                da.Fill(dsCMPINFO, "PCSNP_FIRM");
                if (dsCMPINFO.Tables["PCSNP_FIRM"].Rows.Count > 0)
                {
                    cmbFIRM.DataSource = dsCMPINFO.Tables["PCSNP_FIRM"];
                    cmbFIRM.DisplayMember = "Organization_Name";
                    // No firm is preselected, so the empty-text check in btnPRINT_Click blocks
                    // printing until the user picks or types one.
                    cmbFIRM.SelectedIndex = -1;
                }
                cmbFIRM.Focus();
            }
            catch (SqlException sqlex) { MessageBox.Show(sqlex.Message); }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally { con.Close(); }
        }

        private void btnPRINT_Click(object sender, EventArgs e)
        {
            try
            {
                // Checks run in order and only the first failure is shown; the tooltip stays until
                // the user types in that box, whose KeyPress handler hides it.
                if (String.IsNullOrEmpty(cmbFIRM.Text.Trim()))
                {
                    toolTip.ToolTipTitle = "EMPTY";
                    toolTip.Show("SUB-FIRM SHOULDN'T EMPTY", cmbFIRM);
                    cmbFIRM.Focus();
                }
                else if (String.IsNullOrEmpty(txtLRNO.Text.Trim()))
                {
                    toolTip.ToolTipTitle = "EMPTY";
                    toolTip.Show("LR NO. SHOULDN'T EMPTY", txtLRNO);
                    txtLRNO.Focus();
                }
                else
                {
                    // The firm is matched on the combo's trimmed text, so a typed name works only
                    // if it equals an Organization_Name; the GSTIN is read from the TIN_No column.
                    string selectStr1 = "select Phone_No,Mobile_No,Email_Id,TIN_No,CST_No from PCSNP_FIRM where Organization_Name=@Organization_Name";
                    da = new SqlDataAdapter(selectStr1, con);
                    da.SelectCommand.Parameters.AddWithValue("@Organization_Name", cmbFIRM.Text.Trim());
                    dsCMPINFO = new DataSet();
                    da.Fill(dsCMPINFO, "PCSNP_FIRM");
                    if (dsCMPINFO.Tables["PCSNP_FIRM"].Rows.Count > 0)
                    {
                        phno = dsCMPINFO.Tables["PCSNP_FIRM"].Rows[0]["Phone_No"].ToString();
                        mobno = dsCMPINFO.Tables["PCSNP_FIRM"].Rows[0]["Mobile_No"].ToString();
                        emailid = dsCMPINFO.Tables["PCSNP_FIRM"].Rows[0]["Email_Id"].ToString();
                        gstinno = dsCMPINFO.Tables["PCSNP_FIRM"].Rows[0]["TIN_No"].ToString();
                    }

                    ReportDocument cryRpt = new ReportDocument();
                    cryRpt.Load(@"C:\TMSOFTWAREREPORTS\BILTYPRINTONLY.rpt");
                    cryRpt.SetParameterValue("SUBFIRM", cmbFIRM.Text.Trim());
                    cryRpt.SetParameterValue("LRNO", txtLRNO.Text.Trim());
                    // The picker's Text is passed, so the report gets the date as the picker
                    // formats it, not as a DateTime.
                    cryRpt.SetParameterValue("LRDATE", dateLR.Text);
                    cryRpt.SetParameterValue("VEHICLENO", txtVEHICLENO.Text.Trim());
                    cryRpt.SetParameterValue("CONSIGNOR", txtCONSIGNOR.Text.Trim());
                    cryRpt.SetParameterValue("CONSIGNEE", txtCONSIGNEE.Text.Trim());
                    cryRpt.SetParameterValue("FROMLOCATION", txtFROMLOCATION.Text.Trim());
                    cryRpt.SetParameterValue("TOLOCATION", txtTOLOCATION.Text.Trim());
                    cryRpt.SetParameterValue("OWNERNAME", txtOWNERNAME.Text.Trim());
                    cryRpt.SetParameterValue("DRIVERNAME", txtDRIVERNAME.Text.Trim());
                    cryRpt.SetParameterValue("ORDERNO", txtORDERNO.Text.Trim());
                    cryRpt.SetParameterValue("ORDERDATE", dateORDER.Text);
                    cryRpt.SetParameterValue("ORDERVALUE", txtORDERVALUE.Text.Trim());
                    cryRpt.SetParameterValue("GROSSWEIGHT", txtGROSSWEIGHT.Text.Trim());
                    cryRpt.SetParameterValue("TAREWEIGHT", txtTAREWEIGHT.Text.Trim());
                    // The net weight is passed as shown in its box, which txtWEIGHT_TextChanged
                    // keeps equal to gross minus tare.
                    cryRpt.SetParameterValue("NETWEIGHT", txtNETWEIGHT.Text.Trim());
                    cryRpt.SetParameterValue("MATERIAL", txtMATERIAL.Text.Trim());
                    cryRpt.SetParameterValue("RATEPERTON", txtRATEPERTON.Text.Trim());
                    cryRpt.SetParameterValue("FREIGHT", txtFREIGHT.Text.Trim());
                    cryRpt.SetParameterValue("ADVANCE", txtADVANCE.Text.Trim());
                    cryRpt.SetParameterValue("BALANCE", txtBALANCE.Text.Trim());
                    cryRpt.SetParameterValue("PHONENO", phno);
                    cryRpt.SetParameterValue("MOBILENO", mobno);
                    cryRpt.SetParameterValue("EMAILID", emailid);
                    cryRpt.SetParameterValue("FGSTINNO", gstinno);
                    cryRpt.SetParameterValue("HEADER", header);
                    cryRpt.SetParameterValue("SNO", sno);
                    cryRpt.SetParameterValue("FIRM", organization);
                    // Straight to the default printer, as the bilty screens print.
                    PrintDocument pd = new PrintDocument();
                    // A new PrintDocument's PrinterSettings names the system default printer.
                    cryRpt.PrintOptions.PrinterName = pd.PrinterSettings.PrinterName;
                    // Prints one collated copy; 0 for both start and end page prints every page.
                    cryRpt.PrintToPrinter(1, true, 0, 0);
                    cryRpt.Close();
                    cryRpt.Dispose();
                    // RESET runs only after printing returns; any exception skips it, so the typed
                    // values stay for another try.
                    RESET();
                }
            }
            catch (SqlException sqlex) { MessageBox.Show(sqlex.Message); }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally { con.Close(); }
        }

        /// <summary>
        /// Clears the typed bilty for the next one; the sub-firm stays.
        /// </summary>
        private void RESET()
        {
            // txtNETWEIGHT is not in the list; its value comes from txtWEIGHT_TextChanged, which
            // gives 0.00 once both weights are blank.
            foreach (TextBox t in new[] { txtLRNO, txtVEHICLENO, txtCONSIGNOR, txtCONSIGNEE, txtFROMLOCATION, txtTOLOCATION, txtOWNERNAME, txtDRIVERNAME, txtORDERNO, txtORDERVALUE, txtGROSSWEIGHT, txtTAREWEIGHT, txtMATERIAL, txtRATEPERTON, txtFREIGHT, txtADVANCE, txtBALANCE })
            {
                t.Text = "";
            }
            // Both dates go back to today; cmbFIRM is not touched.
            dateLR.Value = DateTime.Now;
            dateORDER.Value = DateTime.Now;
            txtLRNO.Focus();
        }

        private void txtWEIGHT_TextChanged(object sender, EventArgs e)
        {
            // A blank or non-numeric box counts as 0.
            double gross, tare;
            // TryParse leaves 0 on failure and uses the current culture; for example gross 25.5
            // and tare 8.25 give "17.25", and tare above gross gives a negative, such as 5 and 8
            // giving "-3.00".
            double.TryParse(txtGROSSWEIGHT.Text.Trim(), out gross);
            double.TryParse(txtTAREWEIGHT.Text.Trim(), out tare);
            txtNETWEIGHT.Text = (gross - tare).ToString("0.00");
        }

        private void cmbFIRM_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Typing in the box removes the EMPTY tooltip that btnPRINT_Click placed on it.
            toolTip.Hide(cmbFIRM);
        }

        private void txtLRNO_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTip.Hide(txtLRNO);
        }

        private void btnCLOSE_Click(object sender, EventArgs e)
        {
            // The toolbar close and the Escape key show this same OK/Cancel confirmation.
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
            {
                this.Close();
            }
        }

        private void toolStripClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
            {
                this.Close();
            }
        }

        private void BILTYPRINTONLY_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape asks before closing; Cancel just returns and leaves the form open.
            if (e.KeyCode == Keys.Escape)
            {
                DialogResult dlgrslt = MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
                if (dlgrslt == DialogResult.OK)
                {
                    this.Close();
                }
                else if (dlgrslt == DialogResult.Cancel)
                {
                    return;
                }
            }
            if (e.KeyCode == Keys.Enter)
            {
                // Enter works like Tab: the key press is suppressed and focus moves to the next
                // control in tab order, wrapping around at the end.
                e.SuppressKeyPress = true;
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
            }
        }
    }
}
