/*
 * Lets the user pick a sub-firm and edit the print texts, logo, signature and print flags kept for
 * it. Load reads the session, user and firm from the owning LOGIN form. BINDFIRM then fills the
 * sub-firm list, and GETHEADERFOOTER loads the chosen row into the controls. A firm change, Reset,
 * New or F5 runs that same load and drops unsaved edits. Save checks the fields, counts the
 * sub-firm's rows to choose update or insert, fills either command through HFPARAMETERS on the
 * shared cmd field, logs the action and reloads.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using TRANSPORTMANAGEMENTSOFTWARE.CLASS;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    /// <summary>
    /// SET HEADER & FOOTER: keeps the PCSNP_HEADERFOOTER row of each sub-firm that the bill,
    /// bilty, challan and voucher prints read: the texts BILLHEADER, BILLFOOTER, OTHERINFO,
    /// BILTYHEADER, BILTYFOOTER, CHALLANHEADER, the IMAGEPATH, the logo and signature images
    /// (stored as bytes, as EMPLOYEEMASTER stores its scans) and the PRINTIMAGE / PRINTSIGN bits.
    /// Save updates the sub-firm's row, or inserts it when the sub-firm has none (the bilty print
    /// joins this row, so a sub-firm without one prints nothing).
    /// </summary>
    public partial class SETHEADERFOOTER : Form
    {
        /// <summary>
        /// One connection shared by every query; each method leaves it closed, so the next can open
        /// it or let a data adapter open and close it on its own.
        /// </summary>
        SqlConnection con;
        SqlCommand cmd;
        SqlDataAdapter da;
        DataTable dtFIRM;
        DataSet dsHF;
        /// <summary>
        /// CreateConnection must run before SqlCon is read in the constructor, because con copies
        /// only its connection string.
        /// </summary>
        DataLAccess dlac = new DataLAccess();
        ToolTip toolTip = new ToolTip();
        /// <summary>
        /// Kept as fields so the streams behind the loaded images stay referenced; GDI+ reads an
        /// image made by Image.FromStream from its stream for as long as the image lives.
        /// </summary>
        MemoryStream msLOGO, msSIGN;
        byte[] logo_aray, sign_aray;
        /// <summary>
        /// Filled from the owner in Load and passed on to the operation log; mname is the machine
        /// name.
        /// </summary>
        string userid = "", session = "", organization = "", mname = "";

        public SETHEADERFOOTER()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        private void SETHEADERFOOTER_Load(object sender, EventArgs e)
        {
            try
            {
                // The owner must be the LOGIN form (the menu item and the button both set it).
                LOGIN main = (LOGIN)this.Owner;
                session = main.label13.Text;
                userid = main.lbluid.Text;
                // The firm is the owner's title after "->": "LOGIN->ABC" gives IndexOf 5, start 7,
                // organization "ABC"; a title without "->" gives IndexOf -1 and the text from
                // index 1.
                organization = main.Text.Substring(main.Text.IndexOf("->") + 2);
                mname = Environment.MachineName;
                this.Text = "SET HEADER & FOOTER->" + organization;
                // Runs before focus moves, so the first sub-firm's row is already on screen when
                // the user starts typing.
                BINDFIRM();
                cmbFIRM.Focus();
            }
            catch (SqlException ex) { MessageBox.Show(ex.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error); }
            catch (Exception ex) { MessageBox.Show(ex.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error); }
            finally { con.Close(); }
        }

        /// <summary>
        /// The sub-firms are the PCSNP_FIRM rows; choosing one loads its row.
        /// </summary>
        private void BINDFIRM()
        {
            try
            {
                // Every PCSNP_FIRM row is offered; with none, the combo stays empty and Save stops
                // at the empty sub-firm check.
                da = new SqlDataAdapter("select Organization_Name from PCSNP_FIRM", con);
                dtFIRM = new DataTable();
                da.Fill(dtFIRM);
                if (dtFIRM.Rows.Count > 0)
                {
                    cmbFIRM.DataSource = dtFIRM;
                    cmbFIRM.DisplayMember = "Organization_Name";
                    // Choosing index 0 can itself raise SelectedIndexChanged and load the row; the
                    // call after it makes sure the first sub-firm is loaded either way.
                    cmbFIRM.SelectedIndex = 0;
                    GETHEADERFOOTER();
                }
            }
            catch (SqlException ex) { MessageBox.Show(ex.Message); }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally { con.Close(); }
        }

        /// <summary>
        /// Fills the fields from the sub-firm's row; a sub-firm without one shows them blank.
        /// </summary>
        private void GETHEADERFOOTER()
        {
            try
            {
                // Clearing first means a sub-firm without a row, or a row with NULL images, never
                // shows the previous sub-firm's values.
                CLEARFIELDS();
                string strhf = "select BILLHEADER,BILLFOOTER,OTHERINFO,BILTYHEADER,BILTYFOOTER,CHALLANHEADER,IMAGEPATH,LOGOIMAGE,SIGNIMAGE,PRINTIMAGE,PRINTSIGN from PCSNP_HEADERFOOTER where SUBFIRM=@SUBFIRM";
                da = new SqlDataAdapter(strhf, con);
                // The key is the shown name, trimmed, the same value Save writes to SUBFIRM, so a
                // saved row is found again.
                da.SelectCommand.Parameters.AddWithValue("@SUBFIRM", cmbFIRM.Text.Trim());
                dsHF = new DataSet();
                da.Fill(dsHF, "PCSNP_HEADERFOOTER");
                // Only the first row is read if several share the sub-firm.
                if (dsHF.Tables["PCSNP_HEADERFOOTER"].Rows.Count > 0)
                {
                    DataRow dr = dsHF.Tables["PCSNP_HEADERFOOTER"].Rows[0];
                    txtBILLHEADER.Text = dr["BILLHEADER"].ToString();
                    txtBILLFOOTER.Text = dr["BILLFOOTER"].ToString();
                    txtOTHERINFO.Text = dr["OTHERINFO"].ToString();
                    txtBILTYHEADER.Text = dr["BILTYHEADER"].ToString();
                    txtBILTYFOOTER.Text = dr["BILTYFOOTER"].ToString();
                    txtCHALLANHEADER.Text = dr["CHALLANHEADER"].ToString();
                    txtIMAGEPATH.Text = dr["IMAGEPATH"].ToString();
                    // A NULL logo leaves the picture box empty as cleared, so the next Save stores
                    // NULL again.
                    if (dr["LOGOIMAGE"] != DBNull.Value)
                    {
                        logo_aray = (byte[])dr["LOGOIMAGE"];
                        msLOGO = new MemoryStream(logo_aray);
                        pbLOGO.Image = Image.FromStream(msLOGO);
                    }
                    if (dr["SIGNIMAGE"] != DBNull.Value)
                    {
                        sign_aray = (byte[])dr["SIGNIMAGE"];
                        msSIGN = new MemoryStream(sign_aray);
                        pbSIGN.Image = Image.FromStream(msSIGN);
                    }
                    // A NULL flag reads as unchecked; otherwise Convert.ToBoolean turns the stored
                    // bit into the check state.
                    chkPRINTIMAGE.Checked = dr["PRINTIMAGE"] != DBNull.Value && Convert.ToBoolean(dr["PRINTIMAGE"]);
                    chkPRINTSIGN.Checked = dr["PRINTSIGN"] != DBNull.Value && Convert.ToBoolean(dr["PRINTSIGN"]);
                }
            }
            catch (SqlException ex) { MessageBox.Show(ex.Message); }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally { con.Close(); }
        }

        private void btnSAVE_Click(object sender, EventArgs e)
        {
            try
            {
                // Checks run in order; only the first failure shows its tooltip and takes focus.
                if (string.IsNullOrEmpty(cmbFIRM.Text.Trim()))
                {
                    // The tooltip stays until CLEARFIELDS hides it, which happens on every reload.
                    toolTip.ToolTipTitle = "EMPTY"; toolTip.Show("SUB FIRM SHOULDN'T EMPTY", cmbFIRM); cmbFIRM.Focus();
                }
                else if (chkPRINTIMAGE.Checked && pbLOGO.Image == null)
                {
                    toolTip.ToolTipTitle = "EMPTY"; toolTip.Show("LOGO IMAGE SHOULDN'T EMPTY TO PRINT IT", chkPRINTIMAGE); chkPRINTIMAGE.Focus();
                }
                else if (chkPRINTSIGN.Checked && pbSIGN.Image == null)
                {
                    toolTip.ToolTipTitle = "EMPTY"; toolTip.Show("SIGNATURE IMAGE SHOULDN'T EMPTY TO PRINT IT", chkPRINTSIGN); chkPRINTSIGN.Focus();
                }
                else
                {
                    // The count runs on its own open and close; 0 rows leads to the insert, 1 or
                    // more to an update of every row of the sub-firm.
                    con.Open();
                    cmd = new SqlCommand("select count(*) from PCSNP_HEADERFOOTER where SUBFIRM=@SUBFIRM", con);
                    cmd.Parameters.AddWithValue("@SUBFIRM", cmbFIRM.Text.Trim());
                    bool a = Convert.ToInt32(cmd.ExecuteScalar()) > 0;
                    con.Close();
                    if (a)
                    {
                        // FIRM is rewritten with the login organization on every save, so the row
                        // carries the firm that saved it last.
                        string strupd = "update PCSNP_HEADERFOOTER set FIRM=@FIRM,BILLHEADER=@BILLHEADER,BILLFOOTER=@BILLFOOTER,OTHERINFO=@OTHERINFO,BILTYHEADER=@BILTYHEADER,BILTYFOOTER=@BILTYFOOTER," +
                            "CHALLANHEADER=@CHALLANHEADER,IMAGEPATH=@IMAGEPATH,LOGOIMAGE=@LOGOIMAGE,SIGNIMAGE=@SIGNIMAGE,PRINTIMAGE=@PRINTIMAGE,PRINTSIGN=@PRINTSIGN where SUBFIRM=@SUBFIRM";
                        cmd = new SqlCommand(strupd, con);
                        // HFPARAMETERS fills whatever cmd holds, so it must run after the command
                        // is built and before it executes; both statements use the same thirteen
                        // parameter names.
                        HFPARAMETERS();
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();

                        // Logged only after ExecuteNonQuery returns; a SqlException skips both the
                        // log and the success message.
                        CAPTUREOPERATIONALLOG("MODIFY");
                        MessageBox.Show("HEADER & FOOTER UPDATED SUCCESSFULLY");
                    }
                    else
                    {
                        string strins = "insert into PCSNP_HEADERFOOTER(SUBFIRM,FIRM,BILLHEADER,BILLFOOTER,OTHERINFO,BILTYHEADER,BILTYFOOTER,CHALLANHEADER,IMAGEPATH,LOGOIMAGE,SIGNIMAGE,PRINTIMAGE,PRINTSIGN)" +
                            "values(@SUBFIRM,@FIRM,@BILLHEADER,@BILLFOOTER,@OTHERINFO,@BILTYHEADER,@BILTYFOOTER,@CHALLANHEADER,@IMAGEPATH,@LOGOIMAGE,@SIGNIMAGE,@PRINTIMAGE,@PRINTSIGN)";
                        cmd = new SqlCommand(strins, con);
                        HFPARAMETERS();
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();

                        CAPTUREOPERATIONALLOG("ADD");
                        MessageBox.Show("HEADER & FOOTER SAVED SUCCESSFULLY");
                    }
                    // Reloading shows what the table now holds, including the images after their
                    // JPEG re-encoding.
                    GETHEADERFOOTER();
                }
            }
            catch (SqlException ex) { MessageBox.Show(ex.Message); }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally { con.Close(); }
        }

        /// <summary>
        /// The two bits are always sent (the prints Convert.ToBoolean PRINTIMAGE, which a NULL
        /// fails). The images are re-encoded as JPEG, as EMPLOYEEMASTER does; an empty picture box
        /// stores NULL.
        /// </summary>
        private void HFPARAMETERS()
        {
            // Parameters are matched by name, so their order here need not follow the column order
            // of either statement.
            cmd.Parameters.AddWithValue("@SUBFIRM", cmbFIRM.Text.Trim());
            cmd.Parameters.AddWithValue("@FIRM", organization);
            cmd.Parameters.AddWithValue("@BILLHEADER", txtBILLHEADER.Text.Trim());
            cmd.Parameters.AddWithValue("@BILLFOOTER", txtBILLFOOTER.Text.Trim());
            cmd.Parameters.AddWithValue("@OTHERINFO", txtOTHERINFO.Text.Trim());
            cmd.Parameters.AddWithValue("@BILTYHEADER", txtBILTYHEADER.Text.Trim());
            cmd.Parameters.AddWithValue("@BILTYFOOTER", txtBILTYFOOTER.Text.Trim());
            cmd.Parameters.AddWithValue("@CHALLANHEADER", txtCHALLANHEADER.Text.Trim());
            cmd.Parameters.AddWithValue("@IMAGEPATH", txtIMAGEPATH.Text.Trim());
            if (pbLOGO.Image != null)
            {
                msLOGO = new MemoryStream();
                // Saving into a new stream re-encodes whatever format was loaded, PNG or BMP
                // included, as JPEG bytes.
                pbLOGO.Image.Save(msLOGO, ImageFormat.Jpeg);
                logo_aray = msLOGO.ToArray();
                cmd.Parameters.AddWithValue("@LOGOIMAGE", logo_aray);
            }
            else
            {
                // The type is given explicitly because a DBNull value carries no type of its own
                // for the image column.
                cmd.Parameters.Add("@LOGOIMAGE", SqlDbType.Image).Value = DBNull.Value;
            }
            if (pbSIGN.Image != null)
            {
                msSIGN = new MemoryStream();
                pbSIGN.Image.Save(msSIGN, ImageFormat.Jpeg);
                sign_aray = msSIGN.ToArray();
                cmd.Parameters.AddWithValue("@SIGNIMAGE", sign_aray);
            }
            else
            {
                cmd.Parameters.Add("@SIGNIMAGE", SqlDbType.Image).Value = DBNull.Value;
            }
            // A bool is sent as a SQL bit, true when checked.
            cmd.Parameters.AddWithValue("@PRINTIMAGE", chkPRINTIMAGE.Checked);
            cmd.Parameters.AddWithValue("@PRINTSIGN", chkPRINTSIGN.Checked);
        }

        private void CAPTUREOPERATIONALLOG(string operationaltype)
        {
            // The sub-firm fills two slots and the nine amount slots get 0.00; the entry records
            // the user, machine, firm and session with the ADD or MODIFY type.
            OperationalLog.SaveOperationalLog("SET HEADER FOOTER", operationaltype, "", cmbFIRM.Text.Trim(), "", userid, mname, "0.00", "0.00", "0.00", "0.00", "0.00", "0.00", "0.00", "0.00", "0.00", "", "", cmbFIRM.Text.Trim(), organization, session);
        }

        private void CLEARFIELDS()
        {
            // Only the sub-firm tooltip is hidden here; resetting the check boxes below fires
            // their CheckedChanged handlers, which hide theirs when the state changes.
            toolTip.Hide(cmbFIRM);
            txtBILLHEADER.Text = ""; txtBILLFOOTER.Text = ""; txtOTHERINFO.Text = "";
            txtBILTYHEADER.Text = ""; txtBILTYFOOTER.Text = ""; txtCHALLANHEADER.Text = ""; txtIMAGEPATH.Text = "";
            pbLOGO.Image = null; pbSIGN.Image = null;
            chkPRINTIMAGE.Checked = false; chkPRINTSIGN.Checked = false;
        }

        /// <summary>
        /// Any change of selection reloads, so edits made for one sub-firm are dropped when another
        /// is chosen before saving.
        /// </summary>
        private void cmbFIRM_SelectedIndexChanged(object sender, EventArgs e)
        {
            GETHEADERFOOTER();
        }

        /// <summary>
        /// The logo is picked from a file; its path goes into IMAGEPATH, the path the bill
        /// prints take.
        /// </summary>
        private void pbLOGO_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.Filter = "Image Files (*.jpg;*.jpeg;*.png;*.bmp;.*.gif;)|*.jpg;*.jpeg;*.png;*.bmp;.*.gif";
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // The picked file replaces the shown logo; nothing reaches the table until Save.
                pbLOGO.Image = Image.FromFile(openFileDialog1.FileName);
                // Picking a logo overwrites any path typed before.
                txtIMAGEPATH.Text = openFileDialog1.FileName;
            }
        }

        private void pbSIGN_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.Filter = "Image Files (*.jpg;*.jpeg;*.png;*.bmp;.*.gif;)|*.jpg;*.jpeg;*.png;*.bmp;.*.gif";
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // The signature has no path field, so only its bytes are saved.
                pbSIGN.Image = Image.FromFile(openFileDialog1.FileName);
            }
        }

        private void chkPRINTIMAGE_CheckedChanged(object sender, EventArgs e)
        {
            toolTip.Hide(chkPRINTIMAGE);
        }

        private void chkPRINTSIGN_CheckedChanged(object sender, EventArgs e)
        {
            toolTip.Hide(chkPRINTSIGN);
        }

        private void btnRESET_Click(object sender, EventArgs e)
        {
            // Reset reloads the stored row and drops unsaved edits.
            GETHEADERFOOTER();
        }

        private void toolStripNew_Click(object sender, EventArgs e)
        {
            GETHEADERFOOTER();
        }

        private void btnCLOSE_Click(object sender, EventArgs e)
        {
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

        private void SETHEADERFOOTER_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview lets the form see keys first: Enter moves to the next control.
            if (e.KeyCode == Keys.Enter) { e.SuppressKeyPress = true; this.SelectNextControl(this.ActiveControl, true, true, true, true); }
            // Cancel leaves the form open and ends the handler.
            if (e.KeyCode == Keys.Escape)
            {
                DialogResult dr = (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information));
                if (dr == DialogResult.OK) { this.Close(); }
                if (dr == DialogResult.Cancel) { return; }
            }
            // F5 does the same reload as Reset.
            if (e.KeyCode == Keys.F5) { GETHEADERFOOTER(); }
        }
    }
}
