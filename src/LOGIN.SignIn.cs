/*
 * Signs a user in against TELRONO_LOGIN, then reads the firm name and location, sets LOGIN's own
 * bool flag fields from the feature table, marks the user as logged in and swaps the sign-in panel
 * for the main panel with menus opened or restricted by user type. MENUENABLED and MENUDISABLE
 * both work over the menu items that ALLMENUITEMS collects and the buttons that ALLSIDEBUTTONS
 * collects. Logout from the button or the menu goes through LOGIN_KeyDown with Alt+L, and closing
 * the form clears the logged flag for the ID kept at sign-in. Screens opened through OpenChildForm
 * rebuild the WINDOWS list when they close.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;
using System.Windows.Forms;
using TRANSPORTMANAGEMENTSOFTWARE.CLASS;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    /// <summary>
    /// The sign-in, logout, exit and open-screens members that the designer and the other pieces
    /// of LOGIN call.
    /// </summary>
    public partial class LOGIN : Form
    {
        // Buttons and menu items for the open-screen handlers that the other pieces define.
        private TRANSPORTMANAGEMENTSOFTWARE.CLASS.Button_WOC btnTRIPHISTORYOTHER;
        private TRANSPORTMANAGEMENTSOFTWARE.CLASS.Button_WOC btnTRIPHISTORYSUMMARYOTHER;
        private TRANSPORTMANAGEMENTSOFTWARE.CLASS.Button_WOC btnITHSUMMARY;
        private TRANSPORTMANAGEMENTSOFTWARE.CLASS.Button_WOC btnGROUPMASTER;
        private TRANSPORTMANAGEMENTSOFTWARE.CLASS.Button_WOC btnPERMITMASTER;
        private TRANSPORTMANAGEMENTSOFTWARE.CLASS.Button_WOC btnSETHEADERFOOTER;
        private ToolStripMenuItem fREEREPORTOTHToolStripMenuItem;
        private ToolStripMenuItem iNWARDTRIPHISTORYSUMMARYToolStripMenuItem;
        private ToolStripMenuItem tRANSACTIONHISTORYDETAILToolStripMenuItem;

        private void btnLogin_Click(object sender, EventArgs e)
        {
            try
            {
                // Trim makes an entry of only spaces count as empty, so all three fields need real
                // text before any database call is made.
                if (txtUID.Text.Trim() == "" || txtPWD.Text.Trim() == "" || cmbSession.Text.Trim() == "")
                {
                    MessageBox.Show("USER ID, PASSWORD AND SESSION SHOULDN'T EMPTY", "Login", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtUID.Focus();
                    return;
                }
                // User_Id is matched both against the ID as typed and against what
                // EDPassword.Encrypt returns for it, so a row stored either way is found; the
                // password is compared only in the form Encrypt returns.
                string sq = "select User_Id,Type,Status from TELRONO_LOGIN where (User_Id=@User_Id or User_Id=@UID) and Password=@Password";
                da = new SqlDataAdapter(sq, con);
                da.SelectCommand.Parameters.AddWithValue("@User_Id", txtUID.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@UID", EDPassword.Encrypt(txtUID.Text.Trim()));
                da.SelectCommand.Parameters.AddWithValue("@Password", EDPassword.Encrypt(txtPWD.Text.Trim()));
                dt = new DataTable();
                da.Fill(dt);
                // No matching row means a wrong ID or password, and only the password box is
                // cleared. If several rows match, only the first row's Status and Type are used
                // below.
                if (dt.Rows.Count == 0)
                {
                    MessageBox.Show("INVALID USER ID OR PASSWORD", "Login", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    txtPWD.Clear();
                    txtPWD.Focus();
                    return;
                }
                // The comparison is exact and case-sensitive, so only the text InActive blocks
                // sign-in; any other status, empty included, lets the user through.
                if (dt.Rows[0]["Status"].ToString().Equals("InActive"))
                {
                    MessageBox.Show("USER IS INACTIVE", "Login", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // textuid keeps the ID as typed, not as stored; FormClosing uses it for the logout
                // update and treats an empty value as nobody signed in.
                textuid = txtUID.Text.Trim();
                passuid = textuid;
                pwd = txtPWD.Text.Trim();
                gettype = dt.Rows[0]["Type"].ToString();
                userlevel = gettype;
                level = gettype;

                // Only the first organization row is read. With no rows, firm and comlocation keep
                // whatever they held before, and the feature query then sends an empty firm if
                // firm is null.
                da = new SqlDataAdapter("select Organization_Name,Location from TELRONO_ORGANIZATION", con);
                ds = new DataSet();
                da.Fill(ds, "TELRONO_ORGANIZATION");
                if (ds.Tables["TELRONO_ORGANIZATION"].Rows.Count > 0)
                {
                    firm = ds.Tables["TELRONO_ORGANIZATION"].Rows[0]["Organization_Name"].ToString();
                    comlocation = ds.Tables["TELRONO_ORGANIZATION"].Rows[0]["Location"].ToString();
                }

                // The module flags carry the names of LOGIN's own flag fields in Module_Name.
                da = new SqlDataAdapter("select Module_Name,Active from TELRONO_ACTIVEFEATURE where Firm=@Firm", con);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm ?? "");
                DataTable dtFEATURE = new DataTable();
                da.Fill(dtFEATURE);
                foreach (DataRow r in dtFEATURE.Rows)
                {
                    // Each Module_Name is looked up as a non-public instance field of LOGIN by
                    // exact, case-sensitive name. A name with no such field, or whose field is not
                    // bool, is skipped, and flags with no row keep their current values. A flag
                    // becomes true only when Active's text is exactly True, as a bool value's
                    // ToString gives it; any other text sets it false.
                    FieldInfo flag = typeof(LOGIN).GetField(r["Module_Name"].ToString(), BindingFlags.NonPublic | BindingFlags.Instance);
                    if (flag != null && flag.FieldType == typeof(bool))
                    {
                        flag.SetValue(this, r["Active"].ToString().Equals("True"));
                    }
                }

                cmd = new SqlCommand("update TELRONO_LOGIN set Logged='1' where User_Id=@User_Id or User_Id=@UID", con);
                cmd.Parameters.AddWithValue("@User_Id", textuid);
                cmd.Parameters.AddWithValue("@UID", EDPassword.Encrypt(textuid));
                // The connection is opened only for this update and closed right after;
                // SqlConnection.Open throws if the connection is already open, which is why the
                // catch below closes it on any failure.
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();

                this.Text = "TELRONO->" + firm;
                label9.Text = DateTime.Now.ToString("dd/MM/yyyy");
                // hh is the 12-hour clock and tt adds AM or PM, so 14:05:09 shows as 02:05:09 PM.
                label10.Text = DateTime.Now.ToString("hh:mm:ss tt");
                label11.Text = textuid;
                label12.Text = Environment.MachineName;
                label13.Text = cmbSession.Text.Trim();
                lbluid.Text = textuid;
                lbluserlevel.Text = gettype;
                panel1.Visible = false;
                panel2.Visible = true;
                // Only the exact types Admin and T get every menu. For anyone else MENUDISABLE
                // runs first, so MENUENABLEDDISABLED starts from a state where all menu items but
                // logout and exit are hidden and all side buttons but logout are disabled.
                if (gettype.Equals("Admin") || gettype.Equals("T"))
                {
                    MENUENABLED();
                }
                else
                {
                    MENUDISABLE();
                    MENUENABLEDDISABLED();
                }
                if (vedocalertshow.Equals("Y"))
                {
                    CHECKVEHICLEBLINK();
                    vehicleexpiretimer.Start();
                }
                SHOWCUSTOMMSGDIALOG();
            }
            catch (Exception ex)
            {
                // Closing here leaves the connection ready for the next Open; the panels keep
                // whatever state they had reached when the exception was thrown.
                con.Close();
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Shows every menu item and side button, with their shortcut keys, for Admin and T.
        /// </summary>
        public void MENUENABLED()
        {
            // Unlike MENUDISABLE, which leaves side buttons visible, this sets every side button
            // visible as well as enabled.
            foreach (ToolStripMenuItem item in ALLMENUITEMS())
            {
                item.Visible = true;
            }
            foreach (Control c in ALLSIDEBUTTONS())
            {
                c.Visible = true;
                c.Enabled = true;
            }
            // Shortcut keys are assigned only on this path; MENUDISABLE leaves ShortcutKeys as
            // they are.
            cOMPANYMODIFICATIONToolStripMenuItem.ShortcutKeys = (Keys.M | Keys.Alt);
            cREATEFIRMToolStripMenuItem.ShortcutKeys = (Keys.F | Keys.Alt);
            cREATEUSERToolStripMenuItem.ShortcutKeys = (Keys.U | Keys.Alt);
            uSERPERMISSIONToolStripMenuItem.ShortcutKeys = (Keys.N | Keys.Alt);
            cHANGEPASSWORDToolStripMenuItem.ShortcutKeys = (Keys.P | Keys.Alt);
            dATABASEBACKUPToolStripMenuItem.ShortcutKeys = (Keys.B | Keys.Alt);
            rEFERENCESETUPToolStripMenuItem.ShortcutKeys = (Keys.R | Keys.Alt);
            cREATEPARTICULARLOCATIONToolStripMenuItem.ShortcutKeys = Keys.F1;
            cREATEPRODUCTToolStripMenuItem.ShortcutKeys = Keys.F2;
            cREATEROUTEToolStripMenuItem.ShortcutKeys = Keys.F3;
            gROUPMASTERoolStripMenuItem.ShortcutKeys = Keys.F4;
            pERMITSUBPERMITMASTERToolStripMenuItem.ShortcutKeys = Keys.F5;
            sETHEADERFOOTERToolStripMenuItem.ShortcutKeys = Keys.F6;
            pARTYMASTERToolStripMenuItem.ShortcutKeys = Keys.F7;
            vEHICLEMASTERToolStripMenuItem.ShortcutKeys = Keys.F8;
            fUELMASTERToolStripMenuItem.ShortcutKeys = Keys.F9;
            bILTYToolStripMenuItem.ShortcutKeys = (Keys.Control | Keys.F1);
            gENERATEBILLToolStripMenuItem.ShortcutKeys = (Keys.Control | Keys.F2);
            cREDITNOTEENTRYToolStripMenuItem.ShortcutKeys = (Keys.Control | Keys.F3);
            dEBITNOTEENTRYToolStripMenuItem.ShortcutKeys = (Keys.Control | Keys.F4);
            dAYBOOKMANAGEMENTToolStripMenuItem.ShortcutKeys = (Keys.Control | Keys.F5);
            rECEIPTVOUCHERToolStripMenuItem.ShortcutKeys = (Keys.Control | Keys.F6);
            pAYMENTVOUCHERToolStripMenuItem.ShortcutKeys = (Keys.Control | Keys.F7);
            vEHICLEMAINTENANCEToolStripMenuItem.ShortcutKeys = (Keys.Control | Keys.F8);
        }

        /// <summary>
        /// Hides every menu item and disables the side buttons, until MENUENABLED or the per-user
        /// permissions bring them back.
        /// </summary>
        public void MENUDISABLE()
        {
            foreach (ToolStripMenuItem item in ALLMENUITEMS())
            {
                // Logout and exit stay visible so a restricted user can still leave the session.
                if (item != lOGOUTToolStripMenuItem && item != eXITToolStripMenuItem)
                {
                    item.Visible = false;
                }
            }
            foreach (Control c in ALLSIDEBUTTONS())
            {
                // Side buttons are disabled but stay visible; only btnLOGOUT keeps working.
                if (c != btnLOGOUT)
                {
                    c.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Walks every drop-down level under the top-level menus with an explicit stack instead of
        /// recursion. The top-level items themselves are not returned, only their descendants, and
        /// separators or other non-menu items are skipped along with anything under them. The
        /// WINDOWS menu is left out so its list of open screens is not shown or hidden with the
        /// rest. The list order follows the stack, not the menu layout; both callers only set
        /// Visible on each item.
        /// </summary>
        private List<ToolStripMenuItem> ALLMENUITEMS()
        {
            List<ToolStripMenuItem> items = new List<ToolStripMenuItem>();
            Stack<ToolStripItemCollection> todo = new Stack<ToolStripItemCollection>();
            foreach (ToolStripItem top in menuStrip1.Items)
            {
                if (top is ToolStripMenuItem && top != windowsToolStripMenuItem)
                {
                    todo.Push(((ToolStripMenuItem)top).DropDownItems);
                }
            }
            while (todo.Count > 0)
            {
                foreach (ToolStripItem item in todo.Pop())
                {
                    if (item is ToolStripMenuItem)
                    {
                        items.Add((ToolStripMenuItem)item);
                        todo.Push(((ToolStripMenuItem)item).DropDownItems);
                    }
                }
            }
            return items;
        }

        private List<Control> ALLSIDEBUTTONS()
        {
            List<Control> buttons = new List<Control>();
            // Only direct children of pnlLeft and pnlRight are taken, so a button inside a nested
            // container on those panels is not collected. The is check also accepts any class
            // derived from Button.
            foreach (Control c in pnlLeft.Controls) if (c is Button) buttons.Add(c);
            foreach (Control c in pnlRight.Controls) if (c is Button) buttons.Add(c);
            return buttons;
        }

        private void btnLOGOUT_Click(object sender, EventArgs e)
        {
            // Button and menu both pass Alt+L to LOGIN_KeyDown, so the logout steps live in that
            // one handler.
            LOGIN_KeyDown(this, new KeyEventArgs(Keys.Alt | Keys.L));
        }

        private void lOGOUTToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LOGIN_KeyDown(this, new KeyEventArgs(Keys.Alt | Keys.L));
        }

        private void eXITToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void LOGIN_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // textuid is empty until a sign-in succeeds, so closing from the sign-in panel
                // skips the update. Errors are swallowed after closing the connection and the
                // event is never cancelled, so the form always closes.
                if (!string.IsNullOrEmpty(textuid))
                {
                    cmd = new SqlCommand("update TELRONO_LOGIN set Logged='0' where User_Id=@User_Id or User_Id=@UID", con);
                    cmd.Parameters.AddWithValue("@User_Id", textuid);
                    cmd.Parameters.AddWithValue("@UID", EDPassword.Encrypt(textuid));
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                }
            }
            catch
            {
                con.Close();
            }
        }

        private void pbCLOSE_Click(object sender, EventArgs e)
        {
            pnlReminder.Visible = false;
        }

        private void ceLearningToggleUserId_Click(object sender, EventArgs e)
        {
            // With the toggle on, UseSystemPasswordChar is false and the text shows; with it off
            // the text is masked.
            txtUID.UseSystemPasswordChar = !ceLearningToggleUserId.IsOn;
        }

        private void ceLearningTogglePassword_Click(object sender, EventArgs e)
        {
            txtPWD.UseSystemPasswordChar = !ceLearningTogglePassword.IsOn;
        }

        private void OpenChildForm(Form childForm)
        {
            // A handler is attached on every call, so each screen opened here rebuilds the WINDOWS
            // list when it closes.
            childForm.FormClosed += (s, a) => UpdateOpenFormsMenu();
            childForm.Show();
        }

        private void BringFormToFront(Form childForm)
        {
            // A minimized screen is restored first, since bringing a minimized window to the front
            // does not make it visible.
            if (childForm.WindowState == FormWindowState.Minimized)
            {
                childForm.WindowState = FormWindowState.Normal;
            }
            childForm.BringToFront();
            childForm.Activate();
        }

        /// <summary>
        /// Lists the open screens under WINDOWS; choosing one brings it to the front.
        /// </summary>
        private void UpdateOpenFormsMenu()
        {
            windowsToolStripMenuItem.DropDownItems.Clear();
            foreach (Form openForm in Application.OpenForms)
            {
                // LOGIN itself, disposed forms and hidden forms are left out; each entry shows the
                // form's caption as it was when the list was rebuilt.
                if (openForm != this && !openForm.IsDisposed && openForm.Visible)
                {
                    Form target = openForm;
                    windowsToolStripMenuItem.DropDownItems.Add(target.Text, null, (s, a) => BringFormToFront(target));
                }
            }
        }
    }
}
