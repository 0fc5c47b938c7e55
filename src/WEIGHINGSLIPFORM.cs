/*
 * Records one weighing slip per save. On load, the weighbridge name comes from the owning login
 * form's title, and the entry-route list comes from routes already saved. Typing either weight
 * reruns NETWEIGHT, which fills the net weight and, through NUMBERTOWORDS, its words. Saving runs
 * the blank check, then RSTEXIST, then the insert and the operational log, and last GETRESET,
 * which rebinds the route list. Every query goes through the one SqlConnection in con, and each
 * step closes it in a finally, so the next step starts from a closed connection.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using TRANSPORTMANAGEMENTSOFTWARE.CLASS;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    /// <summary>
    /// Weighing slip entry: one PCSNP_WEIGHINGSLIP row per slip, with the columns
    /// FINDWEIGHINGSLIPFORM lists, prints and exports. A slip is known there by weighbridge name
    /// and RST no., so the RST no. must be given and not already be used at that weighbridge.
    /// Net weight = gross - tare, also written in words. Saved slips have WSStatus 'C'.
    /// </summary>
    public partial class WEIGHINGSLIPFORM : Form
    {
        private DataLAccess dlac = new DataLAccess();
        SqlConnection con;
        SqlCommand cmd;
        /// <summary>
        /// da and ds belong to RSTEXIST, and daER and dsER to BINDER; each call replaces them with
        /// new objects.
        /// </summary>
        SqlDataAdapter da, daER;
        DataSet ds, dsER;
        /// <summary>
        /// One tooltip serves both save-time messages on the RST no. box, and the next key pressed
        /// there hides it.
        /// </summary>
        ToolTip toolTip = new ToolTip();

        /// <summary>
        /// passuid, set through DATA, is written as the slip's Uid and passed to the operational
        /// log.
        /// </summary>
        private string passuid, pwd, gettype;
        /// <summary>
        /// Filled on load and handed to the operational log on each save.
        /// </summary>
        string organization = "", session = "", mname = "";

        /// <summary>
        /// Index 0 is empty, so a zero unit digit adds nothing; 10 to 19 come from here whole.
        /// </summary>
        static string[] ones = { "", "ONE", "TWO", "THREE", "FOUR", "FIVE", "SIX", "SEVEN", "EIGHT", "NINE", "TEN", "ELEVEN", "TWELVE", "THIRTEEN", "FOURTEEN", "FIFTEEN", "SIXTEEN", "SEVENTEEN", "EIGHTEEN", "NINETEEN" };
        /// <summary>
        /// Indexed by the tens digit; slots 0 and 1 stay empty because numbers below 20 use ones.
        /// </summary>
        static string[] tens = { "", "", "TWENTY", "THIRTY", "FORTY", "FIFTY", "SIXTY", "SEVENTY", "EIGHTY", "NINETY" };

        public WEIGHINGSLIPFORM()
        {
            // CreateConnection runs first so that dlac.SqlCon holds a connection string; con is a
            // separate connection built from it and used by every query here.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>
        /// Must be called before a save, since passuid goes into the Uid column and the log.
        /// </summary>
        public void DATA(string uid, string pwd, string type)
        {
            this.passuid = uid;
            this.pwd = pwd;
            this.gettype = type;
        }

        private void WEIGHINGSLIPFORM_Load(object sender, EventArgs e)
        {
            try
            {
                // The owner must be the LOGIN form; any other owner makes the cast throw, and the
                // catch below shows the message with the form only partly set up.
                LOGIN frm = (LOGIN)this.Owner;
                // Keeps the text after the first "->": a title "LOGIN->ABC" gives "ABC". With no
                // "->", IndexOf gives -1, so everything after the first character is kept.
                organization = frm.Text.Substring(frm.Text.IndexOf("->") + 2);
                session = frm.label13.Text;
                mname = Environment.MachineName;
                this.Text = "WEIGHING SLIP ->" + organization;
                // The organization doubles as the weighbridge name that RSTEXIST and the insert
                // use.
                txtWEIGHBRIDGENAME.Text = organization;
                BINDER();
                dateWSDATE.Value = DateTime.Now;
                dateWSTIME.Value = DateTime.Now;
                this.ActiveControl = txtRSTNO;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Lists the entry routes already used, as FINDWEIGHINGSLIPFORM does; a new one may be
        /// typed.
        /// </summary>
        private void BINDER()
        {
            try
            {
                // Group by gives each saved route once, and the combo box lists them.
                string strER = "select ER from PCSNP_WEIGHINGSLIP WHERE (ER<>'' or ER<> NULL) group by ER";
                daER = new SqlDataAdapter(strER, con);
                dsER = new DataSet();
                daER.Fill(dsER, "PCSNP_WEIGHINGSLIP");
                cmbENTRYROUTE.DataSource = dsER.Tables["PCSNP_WEIGHINGSLIP"];
                cmbENTRYROUTE.DisplayMember = "ER";
                // Binding selects the first row; -1 leaves the box blank so that no route is
                // picked without the user choosing it.
                cmbENTRYROUTE.SelectedIndex = -1;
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

        /// <summary>
        /// Returns "Exist" when the weighbridge already has a slip of this RST no.
        /// </summary>
        private string RSTEXIST()
        {
            try
            {
                // A slip matches only when both the weighbridge name and the RST no. are equal, so
                // the same RST no. may exist at another weighbridge.
                string s = "select RSTNo from PCSNP_WEIGHINGSLIP where WeighBridge_Name=@WeighBridge_Name and RSTNo=@RSTNo";
                da = new SqlDataAdapter(s, con);
                // Both values are trimmed as the insert trims them, so " 12" typed here finds a
                // saved "12".
                da.SelectCommand.Parameters.AddWithValue("@WeighBridge_Name", txtWEIGHBRIDGENAME.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@RSTNo", txtRSTNO.Text.Trim());
                ds = new DataSet();
                da.Fill(ds, "PCSNP_WEIGHINGSLIP");
                // The string result is compared with "Exist" in btnSAVE_Click; there is no catch
                // here, so a failed query reaches that method's handlers.
                return ds.Tables["PCSNP_WEIGHINGSLIP"].Rows.Count > 0 ? "Exist" : "Does Not Exist";
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Net weight = gross - tare (a blank weight counts as 0), and the net in words.
        /// </summary>
        private void NETWEIGHT()
        {
            // A blank box counts as 0, so the net shows as soon as one weight is typed: gross 5000
            // with tare blank gives 5000.
            long gross = string.IsNullOrEmpty(txtGROSSWT.Text.Trim()) ? 0 : Convert.ToInt64(txtGROSSWT.Text.Trim());
            long tare = string.IsNullOrEmpty(txtTAREWT.Text.Trim()) ? 0 : Convert.ToInt64(txtTAREWT.Text.Trim());
            // A tare above the gross gives a negative net: gross 100 and tare 150 give -50, and in
            // words "MINUS FIFTY".
            txtNETWT.Text = (gross - tare).ToString();
            txtNETWTWORD.Text = NUMBERTOWORDS(gross - tare);
        }

        /// <summary>
        /// A whole number in words, in the Indian way: 20000 gives "TWENTY THOUSAND", 150000 "ONE
        /// LAKH FIFTY THOUSAND".
        /// </summary>
        private static string NUMBERTOWORDS(long n)
        {
            // Zero is named only for the whole number; inner calls always get n of at least 1,
            // because each part is added only when it is above 0.
            if (n == 0)
                return "ZERO";
            if (n < 0)
                return "MINUS " + NUMBERTOWORDS(-n);
            string words = "";
            // Each step takes off a higher unit and names its count by recursion: 12345678 gives
            // ONE CRORE, leaving 2345678 for TWENTY THREE LAKH, 45678 for FORTY FIVE THOUSAND, 678
            // for SIX HUNDRED and 78 for SEVENTY EIGHT. The crore count is not capped, so
            // 1000000000 gives ONE HUNDRED CRORE.
            if (n / 10000000 > 0) { words += NUMBERTOWORDS(n / 10000000) + " CRORE "; n %= 10000000; }
            if (n / 100000 > 0) { words += NUMBERTOWORDS(n / 100000) + " LAKH "; n %= 100000; }
            if (n / 1000 > 0) { words += NUMBERTOWORDS(n / 1000) + " THOUSAND "; n %= 1000; }
            if (n / 100 > 0) { words += NUMBERTOWORDS(n / 100) + " HUNDRED "; n %= 100; }
            if (n > 0)
            {
                // Below 20 the word comes whole from ones; from 20 up it is the tens word plus any
                // unit: 40 gives FORTY and 47 gives FORTY SEVEN.
                words += n < 20 ? ones[n] : tens[n / 10] + (n % 10 > 0 ? " " + ones[n % 10] : "");
            }
            // Trim drops the space each unit word leaves behind: 2000 builds "TWO THOUSAND " and
            // returns "TWO THOUSAND".
            return words.Trim();
        }

        /// <summary>
        /// Runs on every change, whether typed or set in code, so the net always matches the two
        /// boxes.
        /// </summary>
        private void txtGROSSWT_TextChanged(object sender, EventArgs e)
        {
            NETWEIGHT();
        }

        private void txtTAREWT_TextChanged(object sender, EventArgs e)
        {
            NETWEIGHT();
        }

        /// <summary>
        /// RST no., challan no. and the weights take digits only: the slip report ranges and
        /// sorts RST and challan numbers as integers.
        /// </summary>
        private void txtRSTNO_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTip.Hide(txtRSTNO);
            // Control characters pass so that Backspace still works; any other non-digit is
            // dropped.
            if (!(char.IsControl(e.KeyChar)) && !(char.IsDigit(e.KeyChar)))
            {
                e.Handled = true;
            }
        }

        private void txtCHALLANNO_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(char.IsControl(e.KeyChar)) && !(char.IsDigit(e.KeyChar)))
            {
                e.Handled = true;
            }
        }

        private void txtGROSSWT_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(char.IsControl(e.KeyChar)) && !(char.IsDigit(e.KeyChar)))
            {
                e.Handled = true;
            }
        }

        private void txtTAREWT_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(char.IsControl(e.KeyChar)) && !(char.IsDigit(e.KeyChar)))
            {
                e.Handled = true;
            }
        }

        private void btnSAVE_Click(object sender, EventArgs e)
        {
            try
            {
                // The blank check comes first so that RSTEXIST never looks up an empty RST no.
                if (string.IsNullOrEmpty(txtRSTNO.Text.Trim()))
                {
                    toolTip.ToolTipTitle = "EMPTY";
                    toolTip.Show("RST NO. SHOULDN'T EMPTY", txtRSTNO);
                    txtRSTNO.Focus();
                    return;
                }
                // Any failure of the lookup lands in the catch blocks below, and nothing is saved.
                if (RSTEXIST().Equals("Exist"))
                {
                    toolTip.ToolTipTitle = "ALREADY EXIST";
                    toolTip.Show("RST NO. ALREADY EXIST", txtRSTNO);
                    txtRSTNO.Focus();
                    // Selecting the number lets the user type over it at once.
                    txtRSTNO.Select(0, txtRSTNO.Text.Trim().Length);
                    return;
                }
                string insert = "insert into PCSNP_WEIGHINGSLIP(WeighBridge_Name,Address,RSTNo,ChallanNo,VehicleNo,VehicleOwnerName,Customer,Material,Commodity,Source,GrossWt,TareWt,NetWt,NetWtWord,WSDate,WSTime,WSEntryDate,ER,Uid,WSStatus)values(@WeighBridge_Name,@Address,@RSTNo,@ChallanNo,@VehicleNo,@VehicleOwnerName,@Customer,@Material,@Commodity,@Source,@GrossWt,@TareWt,@NetWt,@NetWtWord,@WSDate,@WSTime,@WSEntryDate,@ER,@Uid,@WSStatus)";
                cmd = new SqlCommand(insert, con);
                cmd.Parameters.AddWithValue("@WeighBridge_Name", txtWEIGHBRIDGENAME.Text.Trim());
                cmd.Parameters.AddWithValue("@Address", txtADDRESS.Text.Trim());
                cmd.Parameters.AddWithValue("@RSTNo", txtRSTNO.Text.Trim());
                cmd.Parameters.AddWithValue("@ChallanNo", txtCHALLANNO.Text.Trim());
                cmd.Parameters.AddWithValue("@VehicleNo", txtVEHICLENO.Text.Trim());
                cmd.Parameters.AddWithValue("@VehicleOwnerName", txtVEHICLEOWNERNAME.Text.Trim());
                cmd.Parameters.AddWithValue("@Customer", txtCUSTOMER.Text.Trim());
                cmd.Parameters.AddWithValue("@Material", txtMATERIAL.Text.Trim());
                cmd.Parameters.AddWithValue("@Commodity", txtCOMMODITY.Text.Trim());
                cmd.Parameters.AddWithValue("@Source", txtSOURCE.Text.Trim());
                cmd.Parameters.AddWithValue("@GrossWt", txtGROSSWT.Text.Trim());
                cmd.Parameters.AddWithValue("@TareWt", txtTAREWT.Text.Trim());
                // The net weight and its words are read from the boxes NETWEIGHT last filled, not
                // worked out again here.
                cmd.Parameters.AddWithValue("@NetWt", txtNETWT.Text.Trim());
                cmd.Parameters.AddWithValue("@NetWtWord", txtNETWTWORD.Text.Trim());
                // Only the date part of this picker is saved; the time goes separately as the time
                // picker's text.
                cmd.Parameters.AddWithValue("@WSDate", dateWSDATE.Value.Date);
                cmd.Parameters.AddWithValue("@WSTime", dateWSTIME.Text);
                // The entry date is today without the time, as the slip report compares it.
                cmd.Parameters.AddWithValue("@WSEntryDate", DateTime.Now.Date);
                // The route is whatever text the box holds, so a route typed for the first time is
                // saved and then listed when the reset rebinds the list.
                cmd.Parameters.AddWithValue("@ER", cmbENTRYROUTE.Text.Trim());
                cmd.Parameters.AddWithValue("@Uid", passuid);
                cmd.Parameters.AddWithValue("@WSStatus", "C");
                // The connection is opened just for the insert; the finally below closes it too if
                // the insert throws.
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();

                // Runs only after the insert has succeeded. It records the RST no., challan no.,
                // user, machine, net weight, organization and session, with the other arguments
                // fixed. If it throws, the slip stays saved but the form is not reset.
                OperationalLog.SaveOperationalLog("WEIGHING SLIP", "ADD", "", txtRSTNO.Text.Trim(), txtCHALLANNO.Text.Trim(), passuid, mname, "0.00", "0.00", "0.00", "0.00", "0.00", "0.00", "0.00", txtNETWT.Text.Trim(), "0.00", "", "", organization, organization, session);
                MessageBox.Show("WEIGHING SLIP SAVED SUCCESSFULLY");
                GETRESET();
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

        /// <summary>
        /// Clears the slip; the weighbridge name and address stay for the next slip.
        /// </summary>
        private void GETRESET()
        {
            txtRSTNO.Text = "";
            txtCHALLANNO.Text = "";
            txtVEHICLENO.Text = "";
            txtVEHICLEOWNERNAME.Text = "";
            txtCUSTOMER.Text = "";
            txtMATERIAL.Text = "";
            txtCOMMODITY.Text = "";
            txtSOURCE.Text = "";
            // Clearing the weight boxes fires NETWEIGHT, which sets the net to 0 and its words to
            // ZERO.
            txtGROSSWT.Text = "";
            txtTAREWT.Text = "";
            dateWSDATE.Value = DateTime.Now;
            dateWSTIME.Value = DateTime.Now;
            // Rebinding lists any route saved just now and clears the route box.
            BINDER();
            txtRSTNO.Focus();
        }

        private void btnRESET_Click(object sender, EventArgs e)
        {
            GETRESET();
        }

        private void toolStripNew_Click(object sender, EventArgs e)
        {
            GETRESET();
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
        /// Enter moves focus as Tab does, and Escape asks before closing; the form sees these keys
        /// ahead of its controls only when KeyPreview is on.
        /// </summary>
        private void WEIGHINGSLIPFORM_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Suppressing the key press keeps Enter from reaching the control that has focus.
                e.SuppressKeyPress = true;
                // Moves forward through tab stops, into nested controls, and wraps back to the
                // first after the last.
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
            }
            if (e.KeyCode == Keys.Escape)
            {
                DialogResult dialogResult = MessageBox.Show("DO YOU WANT TO CLOSE ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
                if (dialogResult == DialogResult.OK)
                {
                    this.Close();
                }
            }
        }
    }
}
