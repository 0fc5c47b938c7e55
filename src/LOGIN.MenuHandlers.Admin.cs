/*
 * Handles the main login form's keyboard commands and its admin and master menu actions. Most
 * handlers open a child screen the same way: a LOGIN field holds the instance, a new one is built
 * when the field is null or disposed, its Owner is set, it goes to OpenChildForm and
 * UpdateOpenFormsMenu runs; otherwise BringFormToFront reuses the existing window. Several
 * handlers first read the default-form table to pick one variant of a screen, and some pass the
 * user's id, password and type to the new screen through the delPASSCP delegate before opening it.
 * The window title doubles as the logged-in marker: Alt+L logout restores the logged-out title and
 * calls KEYNONE, and F11 and Alt+L do nothing while that title shows. CONFIGFEATURES copies
 * feature flags and admin details from a remote database into the local one, gated by encrypted
 * flags in the enrollment table.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Management;
using System.Windows.Forms;
using System.Linq;
using TRANSPORTMANAGEMENTSOFTWARE.REPORT;
using TRANSPORTMANAGEMENTSOFTWARE.CLASS;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class LOGIN : Form
    {
        // COMMON FUNCTION TO REMOVE SHORTCUTS FROM MENUS
        private void KEYNONE()
        {
            // Clears the shortcut on 25 menu items. Logout calls this, so once the login panel is
            // back none of these items responds to its key combination.
            cOMPANYMODIFICATIONToolStripMenuItem.ShortcutKeys = Keys.None;
            cREATEFIRMToolStripMenuItem.ShortcutKeys = Keys.None;
            cREATEUSERToolStripMenuItem.ShortcutKeys = Keys.None;
            uSERPERMISSIONToolStripMenuItem.ShortcutKeys = Keys.None;
            cHANGEPASSWORDToolStripMenuItem.ShortcutKeys = Keys.None;
            dATABASEBACKUPToolStripMenuItem.ShortcutKeys = Keys.None;
            dEFAULTFORMToolStripMenuItem.ShortcutKeys = Keys.None;
            rEFERENCESETUPToolStripMenuItem.ShortcutKeys = Keys.None;
            cREATEPARTICULARLOCATIONToolStripMenuItem.ShortcutKeys = Keys.None;
            cREATEPRODUCTToolStripMenuItem.ShortcutKeys = Keys.None;
            cREATEROUTEToolStripMenuItem.ShortcutKeys = Keys.None;
            gROUPMASTERoolStripMenuItem.ShortcutKeys = Keys.None;
            pERMITSUBPERMITMASTERToolStripMenuItem.ShortcutKeys = Keys.None;
            sETHEADERFOOTERToolStripMenuItem.ShortcutKeys = Keys.None;
            vEHICLEMASTERToolStripMenuItem.ShortcutKeys = Keys.None;
            pARTYMASTERToolStripMenuItem.ShortcutKeys = Keys.None;
            fUELMASTERToolStripMenuItem.ShortcutKeys = Keys.None;
            bILTYToolStripMenuItem.ShortcutKeys = Keys.None;
            gENERATEBILLToolStripMenuItem.ShortcutKeys = Keys.None;
            cREDITNOTEENTRYToolStripMenuItem.ShortcutKeys = Keys.None;
            dEBITNOTEENTRYToolStripMenuItem.ShortcutKeys = Keys.None;
            dAYBOOKMANAGEMENTToolStripMenuItem.ShortcutKeys = Keys.None;
            rECEIPTVOUCHERToolStripMenuItem.ShortcutKeys = Keys.None;
            pAYMENTVOUCHERToolStripMenuItem.ShortcutKeys = Keys.None;
            vEHICLEMAINTENANCEToolStripMenuItem.ShortcutKeys = Keys.None;
        }
        /// <summary>
        /// Creates and shows a fresh, unowned window on every click; unlike the menu handlers it
        /// keeps no field for reuse.
        /// </summary>
        private void lblWarning_Click(object sender, EventArgs e)
        {
            VEHICLEEXPIREDDOCUMENTFORM vf = new VEHICLEEXPIREDDOCUMENTFORM();
            vf.Show();
        }

        /// <summary>
        /// Empties both credential boxes and puts focus back on the user id box, so the next entry
        /// starts there.
        /// </summary>
        private void btnReset_Click(object sender, EventArgs e)
        {
            txtUID.Text = "";
            txtPWD.Text = "";
            txtUID.Focus();
        }

        private void LOGIN_KeyDown(object sender, KeyEventArgs e)
        {

            // Makes Enter act like Tab. SuppressKeyPress keeps the key from reaching the focused
            // control, and SelectNextControl moves forward in tab order, into nested containers,
            // wrapping from the last control to the first.
            if (e.KeyCode == Keys.Return)
            {
                e.SuppressKeyPress = true;
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
            }
            // F11 switches firm only while logged in, meaning the title differs from the
            // logged-out title and a user id is held. All open child forms are closed first, then
            // the new CHOOSEFIRM receives the user type and id through the delULEVEL delegate
            // before it is shown.
            if ((e.KeyCode == Keys.F11) && this.Text != "Sutra TMS-TELRONO TECH" && !string.IsNullOrEmpty(textuid))
            {
                closeAllActiveForm();
                CHOOSEFIRM cf = new CHOOSEFIRM();
                LOGIN.delULEVEL ul = new LOGIN.delULEVEL(cf.SLVLDATA);
                ul(gettype, textuid);
                // Show is called only when IsFormAlreadyOpen finds no open CHOOSEFIRM, and in that
                // case the window is owned by the login form.
                if (IsFormAlreadyOpen(typeof(CHOOSEFIRM)) == null)
                {
                    cf.Owner = this;
                    cf.Show();
                }
                else
                {
                    cf.BringToFront();
                    cf.Focus();
                }
            }
            // Alt+L logs out, again only while the title is not the logged-out title. A
            // confirmation is asked only when askclosemain is "Y" and a user id is held. Any other
            // case, including "Y" with an empty textuid, goes to the else branch and logs out
            // without asking.
            if ((e.Alt && e.KeyCode == Keys.L && this.Text != "Sutra TMS-TELRONO TECH"))
            {
                if (askclosemain.Equals("Y") && !string.IsNullOrEmpty(textuid))
                {
                    // Answering No leaves the session and all open forms untouched.
                    if (MessageBox.Show("Do you want to logout application...if yes save data to avoid loss  ?", "Exit Application", MessageBoxButtons.YesNo, MessageBoxIcon.Stop) == DialogResult.Yes)
                    {
                        // The Logged flag is cleared where User_Id matches either the plain id or
                        // its EDPassword encryption, so the row is found whichever form it was
                        // stored in.
                        string sq = "update TELRONO_LOGIN set Logged='0' where User_Id=@User_Id " +
                        "or User_Id=@UID";
                        cmd = new SqlCommand(sq, con);
                        cmd.Parameters.AddWithValue("@User_Id", textuid);
                        cmd.Parameters.AddWithValue("@UID", EDPassword.Encrypt(textuid));
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                        // textuid is cleared only after the update that needs it. Once it is
                        // empty, F11 does nothing and Alt+L no longer takes the confirming branch.
                        textuid = "";
                        closeAllActiveForm();
                        // Swaps back to the login panel, re-masks both boxes and turns both
                        // show-text toggles off to match.
                        panel2.Visible = false;
                        panel1.Visible = true;
                        txtUID.UseSystemPasswordChar = true;
                        txtPWD.UseSystemPasswordChar = true;
                        ceLearningToggleUserId.IsOn = false;
                        ceLearningTogglePassword.IsOn = false;
                        KEYNONE();
                        if (vedocalertshow.Equals("Y"))
                        {
                            vehicleexpiretimer.Stop();
                            sw.Stop();
                        }
                        // Restoring this title is what marks the form as logged out, because the
                        // F11 and Alt+L checks above compare against it.
                        this.Text = "Sutra TMS-TELRONO TECH";
                        txtUID.Focus();
                    }
                }
                else
                {
                    // Same logout steps as the confirmed branch, run without a prompt.
                    string sq = "update TELRONO_LOGIN set Logged='0' where User_Id=@User_Id " +
                    "or User_Id=@UID";
                    cmd = new SqlCommand(sq, con);
                    cmd.Parameters.AddWithValue("@User_Id", textuid);
                    cmd.Parameters.AddWithValue("@UID", EDPassword.Encrypt(textuid));
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                    textuid = "";
                    closeAllActiveForm();
                    panel2.Visible = false;
                    panel1.Visible = true;
                    txtUID.UseSystemPasswordChar = true;
                    txtPWD.UseSystemPasswordChar = true;
                    ceLearningToggleUserId.IsOn = false;
                    ceLearningTogglePassword.IsOn = false;
                    KEYNONE();
                    if (vedocalertshow.Equals("Y"))
                    {
                        vehicleexpiretimer.Stop();
                        sw.Stop();
                    }
                    this.Text = "Sutra TMS-TELRONO TECH";
                    txtUID.Focus();
                }
            }
        }

        /// <summary>
        /// The field is rebuilt when null or disposed, because a closed form keeps its reference
        /// but a disposed form can no longer be shown. Otherwise the existing window is brought
        /// forward.
        /// </summary>
        private void cOMPANYMODIFICATIONToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (cOMPANYMODIFICATION == null || cOMPANYMODIFICATION.IsDisposed)
            {
                cOMPANYMODIFICATION = new COMPANYMODIFICATION();
                cOMPANYMODIFICATION.Owner = this;
                OpenChildForm(cOMPANYMODIFICATION);
                UpdateOpenFormsMenu();
            }
            else
            {
                BringFormToFront(cOMPANYMODIFICATION);
            }
        }

        private void btnCONFIGURE_Click(object sender, EventArgs e)
        {
            // Yes opens the database configuration window. No does not just cancel: it runs
            // CONFIGFEATURES, which pulls licensed features and admin details.
            DialogResult dialog = MessageBox.Show("Do you want to  configure database?", "Database", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (dialog == DialogResult.Yes)
            {
                // An already open CONFIGUREDATABASE is found through Application.OpenForms and
                // reused. A new one is built only if none is open, and IsFormAlreadyOpen then
                // decides between showing it and bringing it forward.
                CONFIGUREDATABASE cd = Application.OpenForms.OfType<CONFIGUREDATABASE>().FirstOrDefault() ?? new CONFIGUREDATABASE();
                if (IsFormAlreadyOpen(typeof(CONFIGUREDATABASE)) == null)
                {
                    cd.Owner = this;
                    cd.Show();
                }
                else
                {
                    cd.BringToFront();
                    cd.Focus();
                }
            }
            else
            {
                CONFIGFEATURES();
            }

        }
        /// <summary>
        /// Does nothing unless CheckInternetConnection returns true. It reads the enrollment row
        /// for this machine name, location and firm, decrypts three of its flags and acts on two.
        /// "True" in ActiveFeatures replaces the local feature table from the remote one. "True" in
        /// ActiveInfo copies admin contact details and the admin password into the local
        /// organization and login tables.
        /// </summary>
        private void CONFIGFEATURES()
        {
            try
            {

                if (CheckInternetConnection())
                {
                    // Seven columns are selected, but only ActiveFeatures, ActiveInfo and
                    // ActiveFTPInfo are read below.
                    string sq = "select ActiveFeatures,ActiveAttributes,ActiveInfo,ActiveDbConfig,ActiveFTPInfo,ActiveSeries,ActiveReferenceSetup from AUTOENROLL where Machine_Name=@Machine_Name and Location=@Location and Firm=@Firm";
                    da = new SqlDataAdapter(sq, con);
                    da.SelectCommand.Parameters.AddWithValue("@Machine_Name", mname);
                    da.SelectCommand.Parameters.AddWithValue("@Location", comlocation);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    ds = new DataSet();
                    da.Fill(ds, "AUTOENROLL");
                    // With no matching row the three l-prefixed fields are not assigned. They keep
                    // whatever values they held before, and the checks below use those.
                    if (ds.Tables["AUTOENROLL"].Rows.Count > 0)
                    {
                        lactivefeatures = EDIActive.Decrypt(ds.Tables["AUTOENROLL"].Rows[0]["ActiveFeatures"].ToString());
                        lactiveinfo = EDIActive.Decrypt(ds.Tables["AUTOENROLL"].Rows[0]["ActiveInfo"].ToString());
                        lactiveftpinfo = EDIActive.Decrypt(ds.Tables["AUTOENROLL"].Rows[0]["ActiveFTPInfo"].ToString());
                    }
                    // The decrypted flag must equal the exact string "True"; any other text,
                    // including "true", skips the block.
                    if (lactivefeatures == "True")
                    {
                        string s = "select Module_Name,Active from TELRONO_ACTIVEFEATURE where SoftwareType=@SoftwareType and LicenseNo=@LicenseNo and Location=@Location and Firm=@Firm";
                        // msda reads through mscon, while con writes locally and oconn records
                        // license access. Each of the three connections is opened and closed on
                        // its own.
                        msda = new SqlDataAdapter(s, mscon);
                        msda.SelectCommand.Parameters.AddWithValue("@SoftwareType", "Transport");
                        msda.SelectCommand.Parameters.AddWithValue("@LicenseNo", llicenseno);
                        msda.SelectCommand.Parameters.AddWithValue("@Location", comlocation);
                        msda.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        msdt = new DataTable();
                        msda.Fill(msdt);
                        // Local data is replaced only when the remote query returns rows. An empty
                        // answer leaves the local table intact and shows "OOPS".
                        if (msdt.Rows.Count > 0)
                        {
                            // The delete has no condition, so it removes local feature rows for
                            // every firm. Each remote row is then inserted under the current firm,
                            // opening and closing con for each row. If an insert throws, the catch
                            // shows the error and only the rows inserted so far remain.
                            string s1 = "delete from TELRONO_ACTIVEFEATURE";
                            cmd = new SqlCommand(s1, con);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                            foreach (DataRow r in msdt.AsEnumerable())
                            {
                                string s3 = "insert into TELRONO_ACTIVEFEATURE(Module_Name,Active,Firm)values(@Module_Name,@Active,@Firm)";
                                cmd = new SqlCommand(s3, con);
                                cmd.Parameters.AddWithValue("@Module_Name", r["Module_Name"].ToString());
                                cmd.Parameters.AddWithValue("@Active", r["Active"].ToString());
                                cmd.Parameters.AddWithValue("@Firm", firm);
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();
                            }
                            MessageBox.Show("FEATURES SET SUCCESSFULLY");
                        }
                        else
                        {
                            MessageBox.Show("OOPS");
                        }
                        // The license access record is written whenever the features flag is
                        // "True", including after the "OOPS" case.
                        string t = "update LICENSE_ACTIVE set LastRunningDate=@LastRunningDate,LastAccessTime=@LastAccessTime,AccessForm=@AccessForm where SoftwareType=@SoftwareType and LicenseNo=@LicenseNo and MachineName=@MachineName and Location=@Location and Firm=@Firm";
                        gcmd = new SqlCommand(t, oconn);
                        // Formatting the date as text and parsing it back drops the time part, so
                        // LastRunningDate is today at midnight. The time is stored separately as
                        // 12-hour text, so 14:05:09 becomes "02:05:09 PM".
                        gcmd.Parameters.AddWithValue("@LastRunningDate", Convert.ToDateTime(DateTime.Now.ToString("dd MMMM yyyy")));
                        gcmd.Parameters.AddWithValue("@LastAccessTime", DateTime.Now.ToString("hh:mm:ss tt"));
                        gcmd.Parameters.AddWithValue("@AccessForm", "Config Features");
                        gcmd.Parameters.AddWithValue("@SoftwareType", "Transport");
                        gcmd.Parameters.AddWithValue("@LicenseNo", llicenseno);
                        gcmd.Parameters.AddWithValue("@MachineName", mname);
                        gcmd.Parameters.AddWithValue("@Location", comlocation);
                        gcmd.Parameters.AddWithValue("@Firm", firm);
                        oconn.Open();
                        gcmd.ExecuteNonQuery();
                        oconn.Close();
                    }
                    // Checked after the features block, not instead of it. An exception there goes
                    // straight to the catch, so this block does not run then.
                    if (lactiveinfo == "True")
                    {
                        string srr = "select AdminPwd,Office_PhoneNo,Residence_PhoneNo,PrintText from TELRONO_ADMINNO where SoftwareType=@SoftwareType and LicenseNo=@LicenseNo and Location=@Location and Firm=@Firm";
                        msda = new SqlDataAdapter(srr, mscon);
                        msda.SelectCommand.Parameters.AddWithValue("@SoftwareType", "Transport");
                        msda.SelectCommand.Parameters.AddWithValue("@LicenseNo", llicenseno);
                        msda.SelectCommand.Parameters.AddWithValue("@Location", comlocation);
                        msda.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        msdt = new DataTable();
                        msda.Fill(msdt);
                        if (msdt.Rows.Count > 0)
                        {
                            // Every remote row overwrites the same Admin organization row and the
                            // same login row, so with several rows the last one read wins.
                            foreach (DataRow r in msdt.AsEnumerable())
                            {
                                string vs = "update TELRONO_ORGANIZATION set Phone_No=@Office_PhoneNo,Mobile_No=@Residence_PhoneNo,Supervisor_PWD=@Supervisor_Password," +
                      "CPrintText=@CPrintText where User_Level='Admin'";
                                cmd = new SqlCommand(vs, con);
                                cmd.Parameters.AddWithValue("@Office_PhoneNo", r["Office_PhoneNo"].ToString());
                                cmd.Parameters.AddWithValue("@Residence_PhoneNo", r["Residence_PhoneNo"].ToString());
                                // The admin password is written through EDPassword.Encrypt to both
                                // tables, so both hold the same encrypted value.
                                cmd.Parameters.AddWithValue("@Supervisor_Password", EDPassword.Encrypt(r["AdminPwd"].ToString()));
                                cmd.Parameters.AddWithValue("@CPrintText", r["PrintText"].ToString());
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();
                                // The admin login row is matched by the Admin user level together
                                // with a fixed stored user id value.
                                string ryr = "update TELRONO_LOGIN set Password=@User_Password where Type=@User_Level and User_Id=@User_Id";
                                cmd = new SqlCommand(ryr, con);
                                cmd.Parameters.AddWithValue("@User_Level", "Admin");
                                cmd.Parameters.AddWithValue("@User_Id", "PIHlZKfFEF0bPqV7JNtVNufaE/F4KEh6H1KrFgTxq9c=");
                                cmd.Parameters.AddWithValue("@User_Password", EDPassword.Encrypt(r["AdminPwd"].ToString()));
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();

                            }
                            MessageBox.Show("INFO SET SUCCESSFULLY");
                        }
                        else
                        {
                            MessageBox.Show("OOPS");
                        }

                    }
                  
                }
            }
            catch (SqlException sqe)
            {
                // SQL errors and any other errors are shown the same way, with the same caption.
                MessageBox.Show(sqe.Message, "No Updates Available");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "No Updates Available");
            }
            finally
            {
                // Only mscon is closed here; con and oconn are opened and closed inside the try
                // around each command.
                mscon.Close();
            }
        }
        private void btnCROUTE_Click(object sender, EventArgs e)
        {
            // Uses the shared cREATEROUTE field, so repeated clicks bring the one open window
            // forward.
            if (cREATEROUTE == null || cREATEROUTE.IsDisposed)
            {
                cREATEROUTE = new CREATEROUTE();
                cREATEROUTE.Owner = this;
                OpenChildForm(cREATEROUTE);
                UpdateOpenFormsMenu();
            }
            else
            {
                BringFormToFront(cREATEROUTE);
            }
        }

        private void btnCP_Click(object sender, EventArgs e)
        {
            // btnCP and the particular-location menu item both use the cREATEMATERIAL field.
            // Whichever runs first creates the window, and the other then brings it forward.
            if (cREATEMATERIAL == null || cREATEMATERIAL.IsDisposed)
            {
                cREATEMATERIAL = new CREATEMATERIAL();
                cREATEMATERIAL.Owner = this;
                OpenChildForm(cREATEMATERIAL);
                UpdateOpenFormsMenu();
            }
            else
            {
                BringFormToFront(cREATEMATERIAL);
            }
        }

        private void cREATEPARTICULARLOCATIONToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens CREATEMATERIAL through the same field as btnCP_Click.
            if (cREATEMATERIAL == null || cREATEMATERIAL.IsDisposed)
            {
                cREATEMATERIAL = new CREATEMATERIAL();
                cREATEMATERIAL.Owner = this;
                OpenChildForm(cREATEMATERIAL);
                UpdateOpenFormsMenu();
            }
            else
            {
                BringFormToFront(cREATEMATERIAL);
            }
        }

        /// <summary>
        /// The consignment note screen is chosen from the BILTY row in TELRONO_DEFAULTFORM. If
        /// there is no row or the name is not recognised, BILTYFORMONE is used.
        /// </summary>
        private void bILTYToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // defformname is a LOGIN field, so after this handler it still holds the last name
                // read, whatever screen type that name was for.
                string sq = "select FormName from TELRONO_DEFAULTFORM where FormType=@FormType";
                da = new SqlDataAdapter(sq, con);
                da.SelectCommand.Parameters.AddWithValue("@FormType", "BILTY");
                dsDEFFORM = new DataSet();
                da.Fill(dsDEFFORM, "TELRONO_DEFAULTFORM");
                // When several rows match, only the first is used.
                if (dsDEFFORM.Tables["TELRONO_DEFAULTFORM"].Rows.Count > 0)
                {
                    defformname = dsDEFFORM.Tables["TELRONO_DEFAULTFORM"].Rows[0]["FormName"].ToString();
                }
                else
                {
                    defformname = "BILTYFORMONE";
                }
                // Names are compared exactly. A stored name that matches none of the five checked
                // here falls through to BILTYFORMONE.
                if (defformname == "BILTYFORMTWO")
                {

                    if (bILTYFORMTWO == null || bILTYFORMTWO.IsDisposed)
                    {
                        bILTYFORMTWO = new BILTYFORMTWO();
                        // Each variant receives passuid, pwd and gettype through delPASSCP before
                        // it is handed to OpenChildForm, so the data is set before the window is
                        // opened.
                        new LOGIN.delPASSCP(bILTYFORMTWO.DATA)(passuid, pwd, gettype);
                        bILTYFORMTWO.Owner = this;
                        OpenChildForm(bILTYFORMTWO);
                        UpdateOpenFormsMenu();
                    }
                    else
                    {
                        BringFormToFront(bILTYFORMTWO);
                    }
                }
                else if (defformname == "BILTYFORMTHREE")
                {

                    if (bILTYFORMTHREE == null || bILTYFORMTHREE.IsDisposed)
                    {
                        bILTYFORMTHREE = new BILTYFORMTHREE();
                        new LOGIN.delPASSCP(bILTYFORMTHREE.DATA)(passuid, pwd, gettype);
                        bILTYFORMTHREE.Owner = this;
                        OpenChildForm(bILTYFORMTHREE);
                        UpdateOpenFormsMenu();
                    }
                    else
                    {
                        BringFormToFront(bILTYFORMTHREE);
                    }
                }
                else if (defformname == "BILTYFORMFOUR")
                {

                    if (bILTYFORMFOUR == null || bILTYFORMFOUR.IsDisposed)
                    {
                        bILTYFORMFOUR = new BILTYFORMFOUR();
                        new LOGIN.delPASSCP(bILTYFORMFOUR.DATA)(passuid, pwd, gettype);
                        bILTYFORMFOUR.Owner = this;
                        OpenChildForm(bILTYFORMFOUR);
                        UpdateOpenFormsMenu();
                    }
                    else
                    {
                        BringFormToFront(bILTYFORMFOUR);
                    }
                }
                else if (defformname == "BILTYFORMFIVE")
                {

                    if (bILTYFORMFIVE == null || bILTYFORMFIVE.IsDisposed)
                    {
                        bILTYFORMFIVE = new BILTYFORMFIVE();
                        new LOGIN.delPASSCP(bILTYFORMFIVE.DATA)(passuid, pwd, gettype);
                        bILTYFORMFIVE.Owner = this;
                        OpenChildForm(bILTYFORMFIVE);
                        UpdateOpenFormsMenu();
                    }
                    else
                    {
                        BringFormToFront(bILTYFORMFIVE);
                    }
                }
                else if (defformname == "BILTYFORMSIX")
                {

                    if (bILTYFORMSIX == null || bILTYFORMSIX.IsDisposed)
                    {
                        bILTYFORMSIX = new BILTYFORMSIX();
                        new LOGIN.delPASSCP(bILTYFORMSIX.DATA)(passuid, pwd, gettype);
                        bILTYFORMSIX.Owner = this;
                        OpenChildForm(bILTYFORMSIX);
                        UpdateOpenFormsMenu();
                    }
                    else
                    {
                        BringFormToFront(bILTYFORMSIX);
                    }
                }
                else
                {

                    if (bILTYFORMONE == null || bILTYFORMONE.IsDisposed)
                    {
                        bILTYFORMONE = new BILTYFORMONE();
                        new LOGIN.delPASSCP(bILTYFORMONE.DATA)(passuid, pwd, gettype);
                        bILTYFORMONE.Owner = this;
                        OpenChildForm(bILTYFORMONE);
                        UpdateOpenFormsMenu();
                    }
                    else
                    {
                        BringFormToFront(bILTYFORMONE);
                    }
                }
            }
            catch (SqlException sqe)
            {
                MessageBox.Show(sqe.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Closing an already closed SqlConnection does nothing, so this Close can run on
                // every path, whether or not Fill succeeded.
                con.Close();
            }
        }

        private void vEHICLEMASTERToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Same lookup as the consignment note handler. The vehicle master variants,
                // however, get no user data through delPASSCP.
                string sq = "select FormName from TELRONO_DEFAULTFORM where FormType=@FormType";
                da = new SqlDataAdapter(sq, con);
                da.SelectCommand.Parameters.AddWithValue("@FormType", "VEHICLE MASTER");
                dsDEFFORM = new DataSet();
                da.Fill(dsDEFFORM, "TELRONO_DEFAULTFORM");
                if (dsDEFFORM.Tables["TELRONO_DEFAULTFORM"].Rows.Count > 0)
                {
                    defformname = dsDEFFORM.Tables["TELRONO_DEFAULTFORM"].Rows[0]["FormName"].ToString();
                }
                else
                {
                    // This fallback name matches neither variant, so with no row the else branch
                    // opens VEHICLEMASTERONE, as any unrecognised name does.
                    defformname = "PURCHASEENTRYONE";
                }
                if (defformname == "VEHICLEMASTERTWO")
                {

                    if (vEHICLEMASTERTWO == null || vEHICLEMASTERTWO.IsDisposed)
                    {
                        vEHICLEMASTERTWO = new VEHICLEMASTERTWO();
                        vEHICLEMASTERTWO.Owner = this;
                        OpenChildForm(vEHICLEMASTERTWO);
                        UpdateOpenFormsMenu();
                    }
                    else
                    {
                        BringFormToFront(vEHICLEMASTERTWO);
                    }
                }
                else
                {

                    if (vEHICLEMASTERONE == null || vEHICLEMASTERONE.IsDisposed)
                    {
                        vEHICLEMASTERONE = new VEHICLEMASTERONE();
                        vEHICLEMASTERONE.Owner = this;
                        OpenChildForm(vEHICLEMASTERONE);
                        UpdateOpenFormsMenu();
                    }
                    else
                    {
                        BringFormToFront(vEHICLEMASTERONE);
                    }
                }
            }
            catch (SqlException sqe)
            {
                MessageBox.Show(sqe.Message);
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

        private void btnITHSUMMARY_Click(object sender, EventArgs e)
        {
            // Reuses an open INWARDTRIPHISTORYSUMMARY if one exists. The menu handler below does
            // the same, so the button and the menu reach a single window.
            INWARDTRIPHISTORYSUMMARY ith = Application.OpenForms.OfType<INWARDTRIPHISTORYSUMMARY>().FirstOrDefault() ?? new INWARDTRIPHISTORYSUMMARY();
            if (IsFormAlreadyOpen(typeof(INWARDTRIPHISTORYSUMMARY)) == null)
            {
                ith.Owner = this;
                ith.Show();
            }
            else
            {
                ith.BringToFront();
                ith.Focus();
            }
        }

        private void iNWARDTRIPHISTORYSUMMARYToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same behaviour as btnITHSUMMARY_Click.
            INWARDTRIPHISTORYSUMMARY ith = Application.OpenForms.OfType<INWARDTRIPHISTORYSUMMARY>().FirstOrDefault() ?? new INWARDTRIPHISTORYSUMMARY();
            if (IsFormAlreadyOpen(typeof(INWARDTRIPHISTORYSUMMARY)) == null)
            {
                ith.Owner = this;
                ith.Show();
            }
            else
            {
                ith.BringToFront();
                ith.Focus();
            }
        }

        private void btnVEHICLEMAINTENANCE_Click(object sender, EventArgs e)
        {
            try
            {
                // Picks between two maintenance screens as the consignment note handler does,
                // falling back to VEHICLEMAINTENANCEONE. Both variants receive user data through
                // delPASSCP.
                string sq = "select FormName from TELRONO_DEFAULTFORM where FormType=@FormType";
                da = new SqlDataAdapter(sq, con);
                da.SelectCommand.Parameters.AddWithValue("@FormType", "VEHICLE MAINTENANCE");
                dsDEFFORM = new DataSet();
                da.Fill(dsDEFFORM, "TELRONO_DEFAULTFORM");
                if (dsDEFFORM.Tables["TELRONO_DEFAULTFORM"].Rows.Count > 0)
                {
                    defformname = dsDEFFORM.Tables["TELRONO_DEFAULTFORM"].Rows[0]["FormName"].ToString();
                }
                else
                {
                    defformname = "VEHICLEMAINTENANCEONE";
                }
                if (defformname == "VEHICLEMAINTENANCETWO")
                {

                    if (vEHICLEMAINTENANCETWO == null || vEHICLEMAINTENANCETWO.IsDisposed)
                    {
                        vEHICLEMAINTENANCETWO = new VEHICLEMAINTENANCETWO();
                        new LOGIN.delPASSCP(vEHICLEMAINTENANCETWO.DATA)(passuid, pwd, gettype);
                        vEHICLEMAINTENANCETWO.Owner = this;
                        OpenChildForm(vEHICLEMAINTENANCETWO);
                        UpdateOpenFormsMenu();
                    }
                    else
                    {
                        BringFormToFront(vEHICLEMAINTENANCETWO);
                    }
                }
                else
                {

                    if (vEHICLEMAINTENANCEONE == null || vEHICLEMAINTENANCEONE.IsDisposed)
                    {
                        vEHICLEMAINTENANCEONE = new VEHICLEMAINTENANCEONE();
                        new LOGIN.delPASSCP(vEHICLEMAINTENANCEONE.DATA)(passuid, pwd, gettype);
                        vEHICLEMAINTENANCEONE.Owner = this;
                        OpenChildForm(vEHICLEMAINTENANCEONE);
                        UpdateOpenFormsMenu();
                    }
                    else
                    {
                        BringFormToFront(vEHICLEMAINTENANCEONE);
                    }
                }
            }
            catch (SqlException sqe)
            {
                // Only SqlException is caught here. Any other exception passes to the caller after
                // finally closes con.
                MessageBox.Show(sqe.Message);
            }
            finally
            {
                con.Close();
            }
        }

        private void eMPLOYEEMASTERToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Employee master receives the user's id, password and type before opening, as
            // OTHERMASTER and the consignment note screens do.
            if (eMPLOYEEMASTER == null || eMPLOYEEMASTER.IsDisposed)
            {
                eMPLOYEEMASTER = new EMPLOYEEMASTER();
                new LOGIN.delPASSCP(eMPLOYEEMASTER.DATA)(passuid, pwd, gettype);
                eMPLOYEEMASTER.Owner = this;
                OpenChildForm(eMPLOYEEMASTER);
                UpdateOpenFormsMenu();
            }
            else
            {
                BringFormToFront(eMPLOYEEMASTER);
            }
        }
        private void qOHREPORTToolStripMenuItem_Click(object sender, EventArgs e)
        {


            // Opens PRODUCTQOH through the shared pattern, without passing user data.
            if (pRODUCTQOH == null || pRODUCTQOH.IsDisposed)
            {
                pRODUCTQOH = new PRODUCTQOH();
                pRODUCTQOH.Owner = this;
                OpenChildForm(pRODUCTQOH);
                UpdateOpenFormsMenu();
            }
            else
            {
                BringFormToFront(pRODUCTQOH);
            }
        }

        private void eMPLOYEEATTENDANCEToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Shared pattern with no user data, so the attendance screen relies on its own
            // loading.
            if (eMPLOYEEATTENDANCE == null || eMPLOYEEATTENDANCE.IsDisposed)
            {
                eMPLOYEEATTENDANCE = new EMPLOYEEATTENDANCE();
                eMPLOYEEATTENDANCE.Owner = this;
                OpenChildForm(eMPLOYEEATTENDANCE);
                UpdateOpenFormsMenu();
            }
            else
            {
                BringFormToFront(eMPLOYEEATTENDANCE);
            }
        }

        private void eMPLOYEEATTENDANCEREPORTToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The attendance report has its own field, so it can be open alongside the attendance
            // entry screen.
            if (aTTENDANCEREPORT == null || aTTENDANCEREPORT.IsDisposed)
            {
                aTTENDANCEREPORT = new ATTENDANCEREPORT();
                aTTENDANCEREPORT.Owner = this;
                OpenChildForm(aTTENDANCEREPORT);
                UpdateOpenFormsMenu();
            }
            else
            {
                BringFormToFront(aTTENDANCEREPORT);
            }
        }
        private void oTHERMASTERToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Passes user data to OTHERMASTER through delPASSCP before opening.
            if (oTHERMASTER == null || oTHERMASTER.IsDisposed)
            {
                oTHERMASTER = new OTHERMASTER();
                new LOGIN.delPASSCP(oTHERMASTER.DATA)(passuid, pwd, gettype);
                oTHERMASTER.Owner = this;
                OpenChildForm(oTHERMASTER);
                UpdateOpenFormsMenu();
            }
            else
            {
                BringFormToFront(oTHERMASTER);
            }
        }

        private void cREATEFIRMToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Firm creation uses the shared pattern and receives no user data.
            if (cREATEFIRM == null || cREATEFIRM.IsDisposed)
            {
                cREATEFIRM = new CREATEFIRM();
                cREATEFIRM.Owner = this;
                OpenChildForm(cREATEFIRM);
                UpdateOpenFormsMenu();
            }
            else
            {
                BringFormToFront(cREATEFIRM);
            }
        }
        private void cONFIGURECUSTOMMESSAGEToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The custom message configuration uses the shared pattern and receives no user data.
            if (cUSTOMMESSAGECONFIG == null || cUSTOMMESSAGECONFIG.IsDisposed)
            {
                cUSTOMMESSAGECONFIG = new CUSTOMMESSAGECONFIG();
                cUSTOMMESSAGECONFIG.Owner = this;
                OpenChildForm(cUSTOMMESSAGECONFIG);
                UpdateOpenFormsMenu();
            }
            else
            {
                BringFormToFront(cUSTOMMESSAGECONFIG);
            }
        }
    }
}
