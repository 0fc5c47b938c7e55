/*
 * Collects the filters for an inward trip history summary (firm, report type, trip type, vehicle
 * provider range, vehicle number range and date range) and hands them to a report window. On load
 * it reads session values from the owning LOGIN form, fills the firm list from TELRONO_FIRM and
 * preselects the organization whose User_Level is 'T'. The range text boxes are disabled in the
 * designer, so they are filled only by code: F1–F4 and the help picture boxes open a SEARCHFORM
 * that receives this form and a help text, and the public Pass methods write into the boxes. OK
 * passes the controls and values on through a delegate.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class INWARDTRIPHISTORYSUMMARY : Form
    {
        SqlConnection con;
        SqlDataAdapter da;
        DataSet ds;
        DataSet dsCMPINFO;
        string session, fromdate, todate, date, userlevel, organization, buid, mname;
        DataLAccess dlac = new DataLAccess();
        public INWARDTRIPHISTORYSUMMARY()
        {
            // con is a separate connection built from the connection string that dlac holds.
            // SqlDataAdapter.Fill opens a closed connection and closes it again, so the Close
            // calls in the finally blocks are harmless.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        /// <summary>
        /// Tells SEARCHFORM which lookup to run. It is overwritten each time a search is opened.
        /// </summary>
        string helptext = "";
        /// <summary>
        /// Fills the "from" provider. If the "to" box is blank after trimming, it gets the same
        /// value, so a single pick gives a one-value range. For example, picking X with an empty
        /// "to" sets both boxes to X; a later pick of Y changes only "from".
        /// </summary>
        public void PassFromVP(string p)
        {
            this.txtFVP.Text = p;
            if (string.IsNullOrEmpty(this.txtTVP.Text.Trim()))
            {
                this.txtTVP.Text = p;
            }
        }
        /// <summary>
        /// Sets only the "to" box and never mirrors back into "from".
        /// </summary>
        public void PassToVP(string p)
        {
            this.txtTVP.Text = p;
        }
        public void PassFromVNo(string p)
        {
            this.txtFVNO.Text = p;
            if (string.IsNullOrEmpty(this.txtTVNO.Text.Trim()))
            {
                this.txtTVNO.Text = p;
            }
        }
        public void PassToVNo(string p)
        {
            this.txtTVNO.Text = p;
        }
        /// <summary>
        /// Needs Owner to be a LOGIN form. A null or different owner throws inside the try, and the
        /// error is only shown in a message box.
        /// </summary>
        private void INWARDTRIPHISTORYSUMMARY_Load(object sender, EventArgs e)
        {
            try
            {
                LOGIN fr = (LOGIN)this.Owner;
                date = fr.label9.Text;
                userlevel = fr.lbluserlevel.Text;
                // Takes the text after the first "->" in the owner's title, so "MAIN->NORTH" gives
                // "NORTH". With no "->", IndexOf returns -1, and the +2 starts at index 1,
                // dropping only the first character.
                organization = fr.Text.Substring(fr.Text.IndexOf("->") + 2);
                session = fr.label13.Text;
                buid = fr.lbluid.Text;
                mname = System.Environment.MachineName;
                // The firm list is bound first, and BINDCOMPANY leaves nothing selected. Only then
                // is the 'T' organization's name written into the combo text.
                BINDCOMPANY();
                string srch = "select Organization_Name from TELRONO_ORGANIZATION where User_Level='T'";
                da = new SqlDataAdapter(srch, con);
                ds = new DataSet();
                da.Fill(ds, "TELRONO_ORGANIZATION");
                // With no matching row the firm combo stays blank.
                if (ds.Tables["TELRONO_ORGANIZATION"].Rows.Count > 0)
                {
                    cmbFIRM.Text = ds.Tables["TELRONO_ORGANIZATION"].Rows[0]["Organization_Name"].ToString();
                }
                cmbFIRM.Focus();
            }
            catch (SqlException sqle)
            {
                MessageBox.Show(sqle.Message);
            }
            catch (Exception exx)
            {
                MessageBox.Show(exx.Message);
            }
            finally
            {
                con.Close();
            }
        }
        /// <summary>
        /// Binds the firm combo to the TELRONO_FIRM names. If the table has no rows, DataSource is
        /// left unset and the combo stays empty.
        /// </summary>
        private void BINDCOMPANY()
        {
            try
            {
                string sr = "select Organization_Name from TELRONO_FIRM";
                da = new SqlDataAdapter(sr, con);
                dsCMPINFO = new DataSet();
                da.Fill(dsCMPINFO, "TELRONO_FIRM");
                if (dsCMPINFO.Tables["TELRONO_FIRM"].Rows.Count > 0)
                {
                    cmbFIRM.DataSource = dsCMPINFO.Tables["TELRONO_FIRM"];
                    cmbFIRM.DisplayMember = "Organization_Name";
                    // Clears the selection that binding makes automatically, so the combo starts
                    // with no firm selected.
                    cmbFIRM.SelectedIndex = -1;
                }
            }
            catch (SqlException sqle)
            {
                MessageBox.Show(sqle.Message);
            }
            catch (Exception exx)
            {
                MessageBox.Show(exx.Message);
            }
            finally
            {
                con.Close();
            }
        }
        /// <summary>
        /// The report form's THSDATA must match this signature. The combo and text boxes themselves
        /// are passed, not their text, so the receiver reads whatever they hold at that moment.
        /// </summary>
        public delegate void delPASSTHD(ComboBox reportetype, ComboBox triptype, TextBox frmvp, TextBox tovp,TextBox frmvno, TextBox tovno, string frmdt,string todt, string ssn, ComboBox sbfm, string fm);
        public delegate void delPassPGB(string strhelp, string ssn, string fm);
        private void btnOK_Click(object sender, EventArgs e)
        {
            // The pickers use the custom "dd MMMM yyyy" format, so the report receives day, full
            // month name and four-digit year as text, not DateTime values.
            fromdate = dateFROM.Text;
            todate = dateTO.Text;
            // Each click opens a new, non-modal report window, and this dialog stays open.
            REPORT.INWARDTRIPHISTORYSUMMARYFORM frm = new REPORT.INWARDTRIPHISTORYSUMMARYFORM();
            delPASSTHD ps1 = frm.THSDATA;
            ps1(cmbETYPE,cmbTRIPTYPE, txtFVP, txtTVP,txtFVNO, txtTVNO, fromdate, todate, session,cmbFIRM,organization);
            frm.Show();
        }
        private void btnCLOSE_Click(object sender, EventArgs e)
        {
            DialogResult result1 = MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
            if (result1 == DialogResult.OK)
            {
                Close();
            }
        }
        private void toolStripClose_Click(object sender, EventArgs e)
        {
            DialogResult result1 = MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
            if (result1 == DialogResult.OK)
            {
                Close();
            }
        }
        //FORM KEYEVENT
        private void INWARDTRIPHISTORYSUMMARY_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set in the designer, so the form sees these keys before the focused
            // control. SuppressKeyPress keeps Enter from reaching the control. SelectNextControl
            // moves forward through tab stops and wraps around after the last one.
            if (e.KeyCode == Keys.Enter)
            {
                e.SuppressKeyPress = true;
                SelectNextControl(this.ActiveControl, true, true, true, true);
            }
            if (e.KeyCode == Keys.Escape)
            {
                DialogResult result1 = MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                if (result1 == DialogResult.OK)
                {
                    Close();
                }
                else if (result1 == DialogResult.Cancel)
                {
                    // Leaving here only skips the remaining checks. None of them match Escape
                    // anyway.
                    return;
                }
            }
            // F1 and F2 work only when the report type is VEHICLE PROVIDER. F3 and F4 below have
            // no such condition.
            if (e.KeyCode == Keys.F1 && cmbETYPE.Text.Trim().Equals("VEHICLE PROVIDER"))
            {
                SEARCHFORM fr = new SEARCHFORM(this);
                helptext = "ITHS From Trip Profile Vehicle Provider";
                delPassPGB pass1 = fr.TXTPSDATA;
                pass1(helptext, session, organization);
                fr.Owner = this;
                fr.Show();
            }
            if (e.KeyCode == Keys.F2 && cmbETYPE.Text.Trim().Equals("VEHICLE PROVIDER"))
            {
                SEARCHFORM fr = new SEARCHFORM(this);
                helptext = "ITHS To Trip Profile Vehicle Provider";
                delPassPGB pass1 = fr.TXTPSDATA;
                pass1(helptext, session, organization);
                fr.Owner = this;
                fr.Show();
            }
            if (e.KeyCode == Keys.F3)
            {
                SEARCHFORM fr = new SEARCHFORM(this);
                helptext = "ITHS From Trip Profile Vehicle";
                delPassPGB pass1 = fr.TXTPSDATA;
                pass1(helptext, session, organization);
                fr.Owner = this;
                fr.Show();
            }
            if (e.KeyCode == Keys.F4)
            {
                SEARCHFORM fr = new SEARCHFORM(this);
                helptext = "ITHS To Trip Profile Vehicle";
                delPassPGB pass1 = fr.TXTPSDATA;
                pass1(helptext, session, organization);
                fr.Owner = this;
                fr.Show();
            }
            // F5 clears both ranges. Alt+1 and Alt+2 clear one range each, the same as the two
            // clear picture boxes.
            if (e.KeyCode == Keys.F5)
            {
                txtFVP.Text = "";
                txtTVP.Text = "";
                txtFVNO.Text = "";
                txtTVNO.Text = "";
            }
            if (e.Alt && e.KeyCode == Keys.D1)
            {
                txtFVP.Text = "";
                txtTVP.Text = "";
            }
            if (e.Alt && e.KeyCode == Keys.D2)
            {
                txtFVNO.Text = "";
                txtTVNO.Text = "";
            }
        }
        /// <summary>
        /// Swallows every typed character, so the trip type can change only through the drop-down
        /// list.
        /// </summary>
        private void cmbTRIPTYPE_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Marks Delete as handled so the key cannot clear the combo text.
        /// </summary>
        private void cmbTRIPTYPE_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        private void cmbETYPE_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void cmbETYPE_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Follows the same VEHICLE PROVIDER rule as F1. For any other type, the click does
        /// nothing.
        /// </summary>
        private void pbTHSFROMVP_Click(object sender, EventArgs e)
        {
            if (cmbETYPE.Text.Trim().Equals("VEHICLE PROVIDER"))
            {
                SEARCHFORM fr = new SEARCHFORM(this);
                helptext = "ITHS From Trip Profile Vehicle Provider";
                delPassPGB pass1 = fr.TXTPSDATA;
                pass1(helptext, session, organization);
                fr.Owner = this;
                fr.Show();
            }
        }

        private void pbTHSTOVP_Click(object sender, EventArgs e)
        {
            if (cmbETYPE.Text.Trim().Equals("VEHICLE PROVIDER"))
            {
                SEARCHFORM fr = new SEARCHFORM(this);
                helptext = "ITHS To Trip Profile Vehicle Provider";
                delPassPGB pass1 = fr.TXTPSDATA;
                pass1(helptext, session, organization);
                fr.Owner = this;
                fr.Show();
            }
        }

        /// <summary>
        /// Opens the vehicle lookup whatever the report type, like F3.
        /// </summary>
        private void pbTHSFROMVNO_Click(object sender, EventArgs e)
        {
            SEARCHFORM fr = new SEARCHFORM(this);
            helptext = "ITHS From Trip Profile Vehicle";
            delPassPGB pass1 = fr.TXTPSDATA;
            pass1(helptext, session, organization);
            fr.Owner = this;
            fr.Show();
        }

        private void pbTHSTOVNO_Click(object sender, EventArgs e)
        {
            SEARCHFORM fr = new SEARCHFORM(this);
            helptext = "ITHS To Trip Profile Vehicle";
            delPassPGB pass1 = fr.TXTPSDATA;
            pass1(helptext,session, organization);
            fr.Owner = this;
            fr.Show();
        }

        private void pbCLEARVP_Click(object sender, EventArgs e)
        {
            txtFVP.Text = "";
            txtTVP.Text = "";
        }

        private void pbCLEARVNO_Click(object sender, EventArgs e)
        {
            txtFVNO.Text = "";
            txtTVNO.Text = "";
        }

        /// <summary>
        /// Typed characters are swallowed, so the designer's SuggestAppend autocomplete gets no
        /// input and a firm can only be chosen from the list.
        /// </summary>
        private void cmbFIRM_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void cmbFIRM_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }
    }
}
