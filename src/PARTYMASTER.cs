/*
 * Maintains the party rows of PCSNP_PARTYMASTER that carry PartyForm 'PartyMaster': a grid lists
 * them, the edit fields add a row or update the one with the typed PartyId, and a grid button
 * marks a row InActive. Two radio buttons set the mode. In Modify mode every change to the id box
 * reloads the fields from the database, so the grid, SEARCHFORM and typing all load a record just
 * by setting that text. Save validates, writes, optionally renames the party in trip history and
 * vehicles, logs, then rebinds the grid and resets the fields. Load reads the owner LOGIN form and
 * the values from DATA, so both must be set before the form is shown.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using TRANSPORTMANAGEMENTSOFTWARE.CLASS;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    /// <summary>
    /// Form for adding, editing and deactivating party rows (PartyForm 'PartyMaster') in
    /// PCSNP_PARTYMASTER. Any active party fills any party slot of a document. The party id is
    /// typed, and a new one must not exist anywhere in PCSNP_PARTYMASTER.
    /// </summary>
    public partial class PARTYMASTER : Form
    {
        /// <summary>
        /// Shared by the save, parameter, deactivate and ledger-rename code: PARTYPARAMETERS adds
        /// to whatever command was assigned here last, so each caller must create its command
        /// first.
        /// </summary>
        SqlCommand cmd;
        /// <summary>
        /// Reused by every select; each use builds a new adapter on the shared connection, which
        /// Fill opens and closes itself.
        /// </summary>
        SqlDataAdapter da;
        SqlDataReader readPARTY;
        /// <summary>
        /// dsPARTYINFO holds the one row loaded for Modify mode; dsGROUP backs the group combo.
        /// </summary>
        DataSet dsPARTYINFO, dsGROUP;
        /// <summary>
        /// dt is the table the grid currently shows, replaced by each full bind or by a search that
        /// matches; dtMENU holds the user's two opening-balance permission rows.
        /// </summary>
        DataTable dt, dtMENU;
        /// <summary>
        /// One connection is shared by the whole form, opened only around a single execute and
        /// closed again in every finally.
        /// </summary>
        SqlConnection con = new SqlConnection();
        /// <summary>
        /// Used only to build the connection string in the constructor.
        /// </summary>
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// Built in Load; btnSAVE_Click uses them to require exactly ten and exactly six digits.
        /// </summary>
        Regex number, pincode;
        /// <summary>
        /// gettype decides the opening-balance rights in Load; helptext tells the child form which
        /// caller opened it; mname is the machine name written to the log; partyid holds the id of
        /// the last row deactivated; formname is passed to SETOPENINGBALANCE.
        /// </summary>
        string userid, password, gettype, helptext = "", mname = "", partyid = "", formname = "PM", session = "", organization = "";
        /// <summary>
        /// Both rights start as true and are lowered only by the permission check in Load.
        /// </summary>
        bool modifyopnbal = true, deleteopnbal = true;
        /// <summary>
        /// PId of the grid row being deactivated.
        /// </summary>
        int id;
        ToolTip tooltip = new ToolTip();
        /// <summary>
        /// The name as loaded from the database in Modify mode; Save compares the edited name with
        /// it to decide whether to offer the rename in trip history and vehicles. It is "" when no
        /// row was found.
        /// </summary>
        string oldpartyname = "";

        /// <summary>
        /// The signature must match SETOPENINGBALANCE.BANKOPNBALDATA, which btnSETOPNBAL_Click
        /// binds to an instance of this delegate.
        /// </summary>
        public delegate void delPASSOPNBALDATA(string ht, TextBox pcode, ComboBox pgrptype, bool mopnbal, bool dopnbal, string passuserid, string passformname, string ssn, string fm);
        /// <summary>
        /// The signature must match SEARCHFORM.TXTPSDATA, which OPENSEARCH binds and calls.
        /// </summary>
        public delegate void delPassPGB(string strhelp, string ssn, string fm);

        public PARTYMASTER()
        {
            // CreateConnection must run first so that SqlCon has a connection string to copy into
            // this form's own connection.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>
        /// This must be called before the form loads, because Load reads gettype and userid to
        /// decide the opening-balance rights.
        /// </summary>
        public void DATA(string uid, string pwd, string type)
        {
            // The password is stored; userid is also passed to the permission query, the log and
            // the opening-balance form.
            userid = uid;
            password = pwd;
            gettype = type;
        }

        public void PassPartyId(string p)
        {
            // Setting the text raises txtPARTYID_TextChanged, which loads the record when Modify
            // is checked.
            txtPARTYID.Text = p;
        }

        private void PARTYMASTER_Load(object sender, EventArgs e)
        {
            try
            {
                // The owner must be the LOGIN form: the session is its label13 and the
                // organization the text after the first "->" of its title.
                LOGIN main = (LOGIN)this.Owner;
                // If the owner is not a LOGIN form, or is null, an exception is raised here and
                // the general catch shows it, and the rest of Load, including the grid and group
                // binding, is skipped.
                session = main.label13.Text;
                organization = main.Text.Substring(main.Text.IndexOf("->") + 2);
                mname = Environment.MachineName;
                this.Text = "PARTY MASTER->" + organization;

                // Anchored with ^ and $ so that a longer or shorter run of digits fails. For
                // example, "98765" fails because it has only five digits.
                number = new Regex(@"^\d{10}$");
                pincode = new Regex(@"^\d{6}$");

                // The opening-balance rights as EMPLOYEEMASTER works them out: Admin and "T"
                // users keep both; other users take them from their permission rows, and lose
                // both when they have none.
                if (!gettype.Equals("Admin") && !gettype.Equals("T"))
                {
                    // Only the two opening-balance menu names are read, so other permission rows
                    // of the user have no effect here.
                    string strmenu = "select MenuName,IsActive,IsTrue from PCSNP_USERPERMISSION where UserId=@UserId and MenuName IN ('MODIFY OPENING BALANCE','DELETE OPENING BALANCE')";
                    da = new SqlDataAdapter(strmenu, con);
                    da.SelectCommand.Parameters.AddWithValue("@UserId", userid);
                    dtMENU = new DataTable();
                    da.Fill(dtMENU);
                    if (dtMENU.Rows.Count > 0)
                    {
                        foreach (DataRow drmenu in dtMENU.AsEnumerable())
                        {
                            // A right without its own row keeps its default of true. For example,
                            // a user with only a MODIFY OPENING BALANCE row whose IsTrue is
                            // "False" ends with modify false and delete true. bool.Parse reads
                            // "True" or "False" in any case; any other text throws, and Load stops
                            // in the catch.
                            if (drmenu["MenuName"].ToString().Equals("MODIFY OPENING BALANCE")) { modifyopnbal = bool.Parse(drmenu["IsTrue"].ToString()); }
                            if (drmenu["MenuName"].ToString().Equals("DELETE OPENING BALANCE")) { deleteopnbal = bool.Parse(drmenu["IsTrue"].ToString()); }
                        }
                    }
                    else
                    {
                        // With no rows at all, a non-admin user gets neither right.
                        modifyopnbal = false;
                        deleteopnbal = false;
                    }
                }

                // Groups are bound before the grid so the combo has a selection before any record
                // is loaded into it.
                BINDGROUP();
                DGVPARTYBIND();
                txtPARTYID.Focus();
            }
            catch (SqlException ex) { MessageBox.Show(ex.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error); }
            catch (Exception ex) { MessageBox.Show(ex.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error); }
            finally { con.Close(); }
        }

        private void BINDGROUP()
        {
            try
            {
                // The data source is cleared first so a rebind starts from an empty combo; if the
                // table has no groups, the combo stays empty and Save stops at the group check.
                cmbGROUP.DataSource = null;
                cmbGROUP.Text = "";
                string strd = "select GroupName from PCSNP_GROUPMASTER ORDER BY GroupId";
                da = new SqlDataAdapter(strd, con);
                dsGROUP = new DataSet();
                da.Fill(dsGROUP, "PCSNP_GROUPMASTER");
                if (dsGROUP.Tables["PCSNP_GROUPMASTER"].Rows.Count > 0)
                {
                    cmbGROUP.DataSource = dsGROUP.Tables["PCSNP_GROUPMASTER"];
                    cmbGROUP.DisplayMember = "GroupName";
                    // Selects the group with the lowest GroupId as the default.
                    cmbGROUP.SelectedIndex = 0;
                }
            }
            catch (SqlException ex) { MessageBox.Show(ex.Message); }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally { con.Close(); }
        }

        private void DGVPARTYBIND()
        {
            try
            {
                // The old rows are cleared first, so when no party rows match, the grid is left
                // empty rather than showing stale data.
                dgvPARTY.DataSource = null;

                string strm = "select PId,PartyId,PartyName,MobileNo,City,GSTIN,GroupType,Status from PCSNP_PARTYMASTER where PartyForm IN ('PartyMaster') Order by PId";
                da = new SqlDataAdapter(strm, con);
                dt = new DataTable();
                da.Fill(dt);
                if (dt.Rows.Count > 0)
                {
                    // Columns are mapped before the data source is set, so the table binds to the
                    // designer columns and not to generated ones.
                    GRIDCOLUMNS();
                    dgvPARTY.DataSource = dt;
                }
            }
            catch (SqlException ex) { MessageBox.Show(ex.Message); }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally { con.Close(); }
        }

        /// <summary>
        /// Columns are matched by index to the designer order: 0 is the hidden PId and 8 the
        /// unbound DELETE button.
        /// </summary>
        private void GRIDCOLUMNS()
        {
            // Without this, binding would add a column for each table field beside the designer
            // columns.
            dgvPARTY.AutoGenerateColumns = false;
            dgvPARTY.Columns[0].Name = "PId"; dgvPARTY.Columns[0].DataPropertyName = "PId";
            dgvPARTY.Columns[1].Name = "PartyId"; dgvPARTY.Columns[1].DataPropertyName = "PartyId";
            dgvPARTY.Columns[2].Name = "PartyName"; dgvPARTY.Columns[2].DataPropertyName = "PartyName";
            dgvPARTY.Columns[3].Name = "MobileNo"; dgvPARTY.Columns[3].DataPropertyName = "MobileNo";
            dgvPARTY.Columns[4].Name = "City"; dgvPARTY.Columns[4].DataPropertyName = "City";
            dgvPARTY.Columns[5].Name = "GSTIN"; dgvPARTY.Columns[5].DataPropertyName = "GSTIN";
            dgvPARTY.Columns[6].Name = "GroupType"; dgvPARTY.Columns[6].DataPropertyName = "GroupType";
            dgvPARTY.Columns[7].Name = "Status"; dgvPARTY.Columns[7].DataPropertyName = "Status";
        }

        private void btnSAVE_Click(object sender, EventArgs e)
        {
            try
            {
                // Checks run in order, and only the first failure shows its tooltip and takes
                // focus; nothing is written until all of them pass.
                if (string.IsNullOrEmpty(txtPARTYID.Text.Trim()))
                {
                    tooltip.ToolTipTitle = "EMPTY"; tooltip.Show("PARTY ID SHOULDN'T EMPTY", txtPARTYID); txtPARTYID.Focus();
                }
                else if (string.IsNullOrEmpty(txtPARTYNAME.Text.Trim()))
                {
                    tooltip.ToolTipTitle = "EMPTY"; tooltip.Show("PARTY NAME SHOULDN'T EMPTY", txtPARTYNAME); txtPARTYNAME.Focus();
                }
                else if (txtMOBNO.Text.Length > 0 && !number.IsMatch(txtMOBNO.Text.Trim()))
                {
                    tooltip.ToolTipTitle = "WRONG INPUT"; tooltip.Show("MOBILE NO.(10 DIGIT) SHOULD BE IN CORRECT FORMAT", txtMOBNO); txtMOBNO.Focus();
                }
                else if (txtPINCODE.Text.Length > 0 && !pincode.IsMatch(txtPINCODE.Text.Trim()))
                {
                    tooltip.ToolTipTitle = "WRONG INPUT"; tooltip.Show("PINCODE(6 DIGIT) SHOULD BE IN CORRECT FORMAT", txtPINCODE); txtPINCODE.Focus();
                }
                else if (string.IsNullOrEmpty(cmbGROUP.Text.Trim()))
                {
                    tooltip.ToolTipTitle = "EMPTY"; tooltip.Show("GROUP TYPE SHOULDN'T EMPTY", cmbGROUP); cmbGROUP.Focus();
                }
                else
                {
                    // The mode comes only from the radio button: Modify updates the row whose
                    // PartyId is in the box, and New inserts a row after the duplicate check.
                    if (rbtnMODIFY.Checked)
                    {
                        // Matched by PartyId rather than PId, so the row chosen is the one whose
                        // id is in the box, loaded by TextChanged. PartyForm is not changed.
                        string strupd = "update PCSNP_PARTYMASTER set PartyName=@PartyName,MobileNo=@MobileNo,EmailId=@EmailId,Address=@Address,Area=@Area,City=@City,State=@State,StateCode=@StateCode," +
                            "PinCode=@PinCode,Country=@Country,GSTIN=@GSTIN,PanNo=@PanNo,AadharNo=@AadharNo,GSTType=@GSTType,CustomerType=@CustomerType,StateType=@StateType," +
                            "GroupType=@GroupType,SubGroupType=@SubGroupType,DefOwner=@DefOwner,DefTransport=@DefTransport,Status=@Status where PartyId=@PartyId";
                        cmd = new SqlCommand(strupd, con);
                        // PARTYPARAMETERS adds its values to the cmd just created here.
                        PARTYPARAMETERS();
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();

                        // The documents keep a copy of the party's name beside its id; they are
                        // renamed only when the name was edited and the user answers Yes.
                        if (!oldpartyname.Equals(txtPARTYNAME.Text.Trim()))
                        {
                            // If the id typed in Modify mode matched no row, oldpartyname is "",
                            // so any name counts as changed and the question is asked.
                            if (MessageBox.Show("Do you want to update ledger in all transaction?", "QUERY", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                // MODIFYUPDATELEDGER catches its own errors, so a failure there
                                // shows a message and Save still goes on to log and report
                                // success.
                                MODIFYUPDATELEDGER();
                            }
                        }

                        // Logged before GETRESET, because the log reads the id from txtPARTYID,
                        // which the reset clears.
                        CAPTUREOPERATIONALLOG("MODIFY");
                        MessageBox.Show("PARTY RECORD UPDATED SUCCESSFULLY");
                        DGVPARTYBIND();
                        // Clearing the id here, with Modify still checked, raises TextChanged,
                        // which blanks the fields and runs a lookup with an empty id.
                        GETRESET();
                    }
                    else
                    {
                        // The id is looked for in every row of PCSNP_PARTYMASTER, as
                        // SP_LEDGER_EXIST looks up any ledger id there.
                        con.Open();
                        cmd = new SqlCommand("select PartyId from PCSNP_PARTYMASTER where PartyId=@PartyId", con);
                        cmd.Parameters.AddWithValue("@PartyId", txtPARTYID.Text.Trim());
                        // Only whether a row exists is used; closing the connection next also
                        // closes this reader.
                        readPARTY = cmd.ExecuteReader();
                        // A row means the trimmed id is already used, so nothing is inserted.
                        bool a = (readPARTY != null && readPARTY.HasRows) ? true : false;
                        con.Close();
                        if (a)
                        {
                            tooltip.ToolTipTitle = "DUPLICATE"; tooltip.Show("PARTY ID ALREADY EXIST", txtPARTYID); txtPARTYID.Focus();
                        }
                        else
                        {
                            string strins = "insert into PCSNP_PARTYMASTER(PartyId,PartyName,MobileNo,EmailId,Address,Area,City,State,StateCode,PinCode,Country,GSTIN,PanNo,AadharNo," +
                                "GSTType,CustomerType,StateType,GroupType,SubGroupType,DefOwner,DefTransport,Status,PartyForm)" +
                                "values(@PartyId,@PartyName,@MobileNo,@EmailId,@Address,@Area,@City,@State,@StateCode,@PinCode,@Country,@GSTIN,@PanNo,@AadharNo," +
                                "@GSTType,@CustomerType,@StateType,@GroupType,@SubGroupType,@DefOwner,@DefTransport,@Status,@PartyForm)";
                            cmd = new SqlCommand(strins, con);
                            // The update shares these parameters; only the insert adds PartyForm,
                            // since the update does not change it.
                            PARTYPARAMETERS();
                            // "PartyMaster" is the filter of the grid, the search and the
                            // party profile of SEARCHFORM.
                            cmd.Parameters.AddWithValue("@PartyForm", "PartyMaster");
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();

                            CAPTUREOPERATIONALLOG("ADD");
                            MessageBox.Show("PARTY RECORD SAVED SUCCESSFULLY");
                            DGVPARTYBIND();
                            GETRESET();
                        }
                    }
                }
            }
            catch (SqlException ex) { MessageBox.Show(ex.Message); }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally { con.Close(); }
        }

        /// <summary>
        /// The values of the insert and the update, added to the cmd just created. DefOwner and
        /// DefTransport are stored as the text "True" or "False", as the bilty screens compare
        /// them.
        /// </summary>
        private void PARTYPARAMETERS()
        {
            // Every text value is trimmed, matching the trimmed checks in btnSAVE_Click and the
            // trimmed id in the lookups.
            cmd.Parameters.AddWithValue("@PartyId", txtPARTYID.Text.Trim());
            cmd.Parameters.AddWithValue("@PartyName", txtPARTYNAME.Text.Trim());
            cmd.Parameters.AddWithValue("@MobileNo", txtMOBNO.Text.Trim());
            cmd.Parameters.AddWithValue("@EmailId", txtEMAILID.Text.Trim());
            cmd.Parameters.AddWithValue("@Address", txtADDRESS.Text.Trim());
            cmd.Parameters.AddWithValue("@Area", txtAREA.Text.Trim());
            cmd.Parameters.AddWithValue("@City", txtCITY.Text.Trim());
            cmd.Parameters.AddWithValue("@State", txtSTATE.Text.Trim());
            cmd.Parameters.AddWithValue("@StateCode", txtSTATECODE.Text.Trim());
            cmd.Parameters.AddWithValue("@PinCode", txtPINCODE.Text.Trim());
            cmd.Parameters.AddWithValue("@Country", txtCOUNTRY.Text.Trim());
            cmd.Parameters.AddWithValue("@GSTIN", txtGSTIN.Text.Trim());
            cmd.Parameters.AddWithValue("@PanNo", txtPANNO.Text.Trim());
            cmd.Parameters.AddWithValue("@AadharNo", txtAADHARNO.Text.Trim());
            cmd.Parameters.AddWithValue("@GSTType", txtGSTTYPE.Text.Trim());
            cmd.Parameters.AddWithValue("@CustomerType", txtCUSTOMERTYPE.Text.Trim());
            cmd.Parameters.AddWithValue("@StateType", cmbSTATETYPE.Text.Trim());
            cmd.Parameters.AddWithValue("@GroupType", cmbGROUP.Text.Trim());
            cmd.Parameters.AddWithValue("@SubGroupType", txtSUBGROUP.Text.Trim());
            // bool.ToString gives "True" or "False"; TextChanged sets the check boxes again by
            // comparing with "True".
            cmd.Parameters.AddWithValue("@DefOwner", chkDEFOWNER.Checked.ToString());
            cmd.Parameters.AddWithValue("@DefTransport", chkDEFTRANSPORT.Checked.ToString());
            cmd.Parameters.AddWithValue("@Status", cmbSTATUS.Text.Trim());
        }

        /// <summary>
        /// The party's name is copied beside its id into every slot of a document (consignor,
        /// consignee, transporter, vehicle provider, bill-to) and onto the vehicles it owns. The
        /// statements run one by one without a transaction, as EMPLOYEEMASTER's do.
        /// </summary>
        private void MODIFYUPDATELEDGER()
        {
            try
            {
                // The id and the new name are bound to each statement in turn. If one fails, the
                // earlier updates stay and the later ones do not run.
                string[] strupd = {
                    "update PCSNP_TRIPHISTORY set TH_FPartyName=@PartyName where TH_FPartyId=@PartyId",
                    "update PCSNP_TRIPHISTORY set TH_TPartyName=@PartyName where TH_TPartyId=@PartyId",
                    "update PCSNP_TRIPHISTORY set TH_TransporterName=@PartyName where TH_TransporterId=@PartyId",
                    "update PCSNP_TRIPHISTORY set TH_VehicleProviderName=@PartyName where TH_VehicleProviderId=@PartyId",
                    "update PCSNP_TRIPHISTORY set TH_BillToName=@PartyName where TH_BillToId=@PartyId",
                    "update PCSNP_VEHICLEMASTER set VEHICLEOWNER=@PartyName where VEHICLEOWNERID=@PartyId" };
                foreach (string upd in strupd)
                {
                    cmd = new SqlCommand(upd, con);
                    cmd.Parameters.AddWithValue("@PartyName", txtPARTYNAME.Text.Trim());
                    cmd.Parameters.AddWithValue("@PartyId", txtPARTYID.Text.Trim());
                    // Opened and closed around each statement, because the shared connection is
                    // otherwise kept closed.
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                }
            }
            catch (SqlException ex) { MessageBox.Show(ex.Message); }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally { con.Close(); }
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

        private void PARTYMASTER_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview lets the form see keys first: Enter moves to the next control.
            if (e.KeyCode == Keys.Enter) { e.SuppressKeyPress = true; this.SelectNextControl(this.ActiveControl, true, true, true, true); }
            if (e.KeyCode == Keys.Escape)
            {
                DialogResult dr = (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information));
                if (dr == DialogResult.OK) { this.Close(); }
                // Cancel returns before the function keys are checked, leaving the form as it was.
                if (dr == DialogResult.Cancel) { return; }
            }
            // F1 opens the party search, F5 clears the fields, and F6 moves to the search box.
            if (e.KeyCode == Keys.F1) { OPENSEARCH(); }
            if (e.KeyCode == Keys.F5) { GETRESET(); }
            if (e.KeyCode == Keys.F6) { txtSEARCH.Focus(); }
        }

        private void pbPARTYHELP_Click(object sender, EventArgs e)
        {
            OPENSEARCH();
        }

        /// <summary>
        /// The party list opens only in Modify mode; SEARCHFORM calls PassPartyId back with the
        /// chosen id.
        /// </summary>
        private void OPENSEARCH()
        {
            if (rbtnMODIFY.Checked)
            {
                helptext = "From Party Profile";
                // SEARCHFORM receives this form in its constructor, which it uses to send the
                // chosen id back.
                SEARCHFORM frm_child = new SEARCHFORM(this);
                // The delegate is bound to the child's TXTPSDATA and called at once, passing the
                // help text that selects the party list together with the session and
                // organization.
                delPassPGB pd; pd = frm_child.TXTPSDATA; pd(helptext, session, organization);
                frm_child.Owner = this;
                // Shown modeless with this form as owner, so this form stays usable while the list
                // is open.
                frm_child.Show();
            }
        }

        private void toolStripNew_Click(object sender, EventArgs e)
        {
            GETRESET();
        }

        private void btnRESET_Click(object sender, EventArgs e)
        {
            GETRESET();
        }

        /// <summary>
        /// Group, state type, status and the two default flags keep their last values.
        /// </summary>
        private void GETRESET()
        {
            // Only the name's tooltip is hidden here; the others are hidden when their own control
            // gets a key press or a click.
            tooltip.Hide(txtPARTYNAME);
            // In Modify mode, clearing the id raises TextChanged, which also blanks the same
            // fields and runs an empty lookup; in New mode the handler returns early.
            txtPARTYID.Text = ""; txtPARTYNAME.Text = ""; txtMOBNO.Text = ""; txtEMAILID.Text = "";
            txtADDRESS.Text = ""; txtAREA.Text = ""; txtCITY.Text = ""; txtSTATE.Text = ""; txtSTATECODE.Text = "";
            txtPINCODE.Text = ""; txtCOUNTRY.Text = ""; txtGSTIN.Text = ""; txtPANNO.Text = ""; txtAADHARNO.Text = "";
            txtGSTTYPE.Text = ""; txtCUSTOMERTYPE.Text = ""; txtSUBGROUP.Text = "";
            // Focus returns to the id, the first field the save checks.
            txtPARTYID.Focus();
        }

        private void dgvPARTY_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Binding would otherwise leave the first row selected; clearing the selection leaves
            // no row highlighted after each rebind.
            dgvPARTY.ClearSelection();
        }

        private void dgvPARTY_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks give an index of -1 and are ignored.
            if (e.RowIndex < 0 || e.ColumnIndex < 0) { return; }

            if (e.ColumnIndex == 1)
            {
                // Modify is checked first, so that the id set next loads its record.
                rbtnMODIFY.Checked = true; txtPARTYID.Text = ""; txtPARTYID.Text = dgvPARTY.Rows[e.RowIndex].Cells[1].FormattedValue.ToString();
            }
        }

        private void dgvPARTY_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0) { return; }

                // Column 8 is the DELETE button: it does not remove the row but sets its Status
                // to 'InActive' by the hidden PId, as EMPLOYEEMASTER does.
                if (e.ColumnIndex == 8)
                {
                    // Column 0 holds the hidden PId, which identifies the row when the status is
                    // set.
                    id = Convert.ToInt32(dgvPARTY.Rows[e.RowIndex].Cells[0].FormattedValue);
                    // Kept for CAPTUREOPERATIONALLOGTWO, since the id box may hold a different
                    // party.
                    partyid = dgvPARTY.Rows[e.RowIndex].Cells[1].FormattedValue.ToString();
                    string strdel = "update PCSNP_PARTYMASTER set Status='InActive' where PId = @PId";
                    cmd = new SqlCommand(strdel, con);
                    cmd.Parameters.AddWithValue("@PId", id);
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                    CAPTUREOPERATIONALLOGTWO("DELETE");
                    // After the rebind the row stays in the grid, now with Status InActive.
                    DGVPARTYBIND();
                }
            }
            catch (SqlException ex) { MessageBox.Show(ex.Message); }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally { con.Close(); }
        }

        private void txtSEARCH_Enter(object sender, EventArgs e)
        {
            // Removes the placeholder text when the box gets focus, so typing starts from empty.
            txtSEARCH.Clear();
        }

        private void txtSEARCH_Leave(object sender, EventArgs e)
        {
            // Leaving the box restores the full list first and then puts the placeholder back.
            txtSEARCH.Text = ""; DGVPARTYBIND(); txtSEARCH.Text = "TYPE HERE TO SEARCH....";
        }

        private void txtSEARCH_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // Runs on every key release, so the grid follows each character typed. Each term
                // is wrapped in % for a contains match: "del" matches a PartyName such as "Delhi
                // Traders" or a City containing "del". The @SearchTerm = '' branch returns every
                // PartyMaster row when the box is empty. Characters such as % and _ typed by the
                // user act as LIKE wildcards.
                string strs = "select PId,PartyId,PartyName,MobileNo,City,GSTIN,GroupType,Status from PCSNP_PARTYMASTER where (PartyId like '%' + @SearchTerm + '%' or PartyName like '%' + @SearchTerm + '%' or MobileNo like '%' + @SearchTerm + '%' or City like '%' + @SearchTerm + '%' or GSTIN like '%' + @SearchTerm + '%' or GroupType like '%' + @SearchTerm + '%' or @SearchTerm = '') and PartyForm IN ('PartyMaster') Order by PId";
                da = new SqlDataAdapter(strs, con);
                da.SelectCommand.Parameters.AddWithValue("@SearchTerm", txtSEARCH.Text.Trim());
                dt = new DataTable();
                da.Fill(dt);
                // When nothing matches, the grid keeps the rows it showed before.
                if (dt.Rows.Count > 0)
                {
                    GRIDCOLUMNS();
                    dgvPARTY.DataSource = dt;
                }
            }
            catch (SqlException ex) { MessageBox.Show(ex.Message); }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally { con.Close(); }
        }

        /// <summary>
        /// Opening balances need a saved party, so this works only in Modify mode. The live id
        /// and group controls are passed, with the rights worked out at load.
        /// </summary>
        private void btnSETOPNBAL_Click(object sender, EventArgs e)
        {
            if (rbtnMODIFY.Checked)
            {
                helptext = "PARTY";
                SETOPENINGBALANCE SETOPENINGFRM_CHILD = new SETOPENINGBALANCE(this);
                // The delegate is bound to the child's BANKOPNBALDATA and called at once. The
                // TextBox and ComboBox themselves are passed, not their text, with the
                // opening-balance rights, userid and formname "PM".
                delPASSOPNBALDATA pd; pd = SETOPENINGFRM_CHILD.BANKOPNBALDATA; pd(helptext, txtPARTYID, cmbGROUP, modifyopnbal, deleteopnbal, userid, formname, session, organization);
                // Shown modeless and without an owner.
                SETOPENINGFRM_CHILD.Show();
            }
        }

        private void txtMOBNO_KeyPress(object sender, KeyPressEventArgs e)
        {
            tooltip.Hide(txtMOBNO);
            // Control characters pass so that Backspace and clipboard shortcuts still work; pasted
            // text is not filtered here, which is why Save checks the ten-digit pattern again.
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        private void txtPARTYNAME_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Typing in a field hides the tooltip that a failed save check left on it.
            tooltip.Hide(txtPARTYNAME);
        }

        private void txtPARTYID_KeyPress(object sender, KeyPressEventArgs e)
        {
            tooltip.Hide(txtPARTYID);
        }

        private void txtAADHARNO_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Digits only as typed; Save applies no length or pattern check to this field.
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        private void txtPINCODE_KeyPress(object sender, KeyPressEventArgs e)
        {
            tooltip.Hide(txtPINCODE);
            // Same filter as the mobile number; Save checks the six-digit pattern.
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// In Modify mode any change to the id, typed, from the grid or from SEARCHFORM, blanks
        /// the fields and reloads them from the row with that PartyId. In New mode the id is
        /// being typed for a new party, and the fields stay.
        /// </summary>
        private void txtPARTYID_TextChanged(object sender, EventArgs e)
        {
            // In New mode the id is being typed for a new party, so no lookup is made.
            if (!rbtnMODIFY.Checked) { return; }
            try
            {
                // Reset first, so a missing id leaves the name counted as changed on save.
                oldpartyname = "";
                txtPARTYNAME.Text = ""; txtMOBNO.Text = ""; txtEMAILID.Text = "";
                txtADDRESS.Text = ""; txtAREA.Text = ""; txtCITY.Text = ""; txtSTATE.Text = ""; txtSTATECODE.Text = "";
                txtPINCODE.Text = ""; txtCOUNTRY.Text = ""; txtGSTIN.Text = ""; txtPANNO.Text = ""; txtAADHARNO.Text = "";
                // Only the text boxes are blanked. When no row matches, the state type, group,
                // status and check boxes keep the values they had.
                txtGSTTYPE.Text = ""; txtCUSTOMERTYPE.Text = ""; txtSUBGROUP.Text = "";

                string strm = "select PartyName,MobileNo,EmailId,Address,Area,City,State,StateCode,PinCode,Country,GSTIN,PanNo,AadharNo,GSTType,CustomerType,StateType,GroupType,SubGroupType,DefOwner,DefTransport,Status from PCSNP_PARTYMASTER where PartyId=@PartyId";
                da = new SqlDataAdapter(strm, con);
                // Each keystroke in Modify mode runs this lookup. For example, typing "P12"
                // queries "P", "P1" and "P12", and the fields fill only when a row matches
                // exactly.
                da.SelectCommand.Parameters.AddWithValue("@PartyId", txtPARTYID.Text.Trim());
                dsPARTYINFO = new DataSet();
                da.Fill(dsPARTYINFO, "PCSNP_PARTYMASTER");
                if (dsPARTYINFO.Tables["PCSNP_PARTYMASTER"].Rows.Count > 0)
                {
                    // Only the first row is read; the insert's duplicate check keeps each PartyId
                    // to one row.
                    DataRow dr = dsPARTYINFO.Tables["PCSNP_PARTYMASTER"].Rows[0];
                    txtPARTYNAME.Text = dr["PartyName"].ToString();
                    oldpartyname = dr["PartyName"].ToString();
                    txtMOBNO.Text = dr["MobileNo"].ToString();
                    txtEMAILID.Text = dr["EmailId"].ToString();
                    txtADDRESS.Text = dr["Address"].ToString();
                    txtAREA.Text = dr["Area"].ToString();
                    txtCITY.Text = dr["City"].ToString();
                    txtSTATE.Text = dr["State"].ToString();
                    txtSTATECODE.Text = dr["StateCode"].ToString();
                    txtPINCODE.Text = dr["PinCode"].ToString();
                    txtCOUNTRY.Text = dr["Country"].ToString();
                    txtGSTIN.Text = dr["GSTIN"].ToString();
                    txtPANNO.Text = dr["PanNo"].ToString();
                    txtAADHARNO.Text = dr["AadharNo"].ToString();
                    txtGSTTYPE.Text = dr["GSTType"].ToString();
                    txtCUSTOMERTYPE.Text = dr["CustomerType"].ToString();
                    cmbSTATETYPE.Text = dr["StateType"].ToString();
                    // Setting the text selects the matching group when it is in the list.
                    cmbGROUP.Text = dr["GroupType"].ToString();
                    txtSUBGROUP.Text = dr["SubGroupType"].ToString();
                    // Matches the "True" text written by PARTYPARAMETERS; any other stored value
                    // leaves the box unchecked.
                    chkDEFOWNER.Checked = dr["DefOwner"].ToString().Equals("True");
                    chkDEFTRANSPORT.Checked = dr["DefTransport"].ToString().Equals("True");
                    cmbSTATUS.Text = dr["Status"].ToString();
                }
            }
            catch (SqlException ex) { MessageBox.Show(ex.Message); }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally { con.Close(); }
        }

        private void rbtnNEW_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnNEW.Checked)
            {
                // Clears the fields for a new entry; since Modify is now unchecked, clearing the
                // id makes no lookup.
                GETRESET();
            }
        }

        /// <summary>
        /// Switching to Modify empties the id, which blanks the form until a row or a search
        /// result supplies one.
        /// </summary>
        private void rbtnMODIFY_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnMODIFY.Checked)
            {
                // Emptying the id raises TextChanged with Modify checked, which blanks the fields.
                txtPARTYID.Text = "";
                txtPARTYNAME.Focus();
            }
        }

        /// <summary>
        /// Typing is swallowed and Backspace and Delete blocked, so the status, state type and
        /// group come only from their lists.
        /// </summary>
        private void cmbSTATUS_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Marking every key press handled stops typed characters from changing the text, so a
            // value can only be picked from the list.
            e.Handled = true;
        }

        private void cmbSTATUS_KeyDown(object sender, KeyEventArgs e)
        {
            // Backspace and Delete are stopped here because KeyPress alone does not stop them from
            // removing the text.
            if (e.KeyCode == Keys.Back || e.KeyCode == Keys.Delete) { e.Handled = true; }
        }

        private void cmbSTATETYPE_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void cmbSTATETYPE_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Back || e.KeyCode == Keys.Delete) { e.Handled = true; }
        }

        private void cmbGROUP_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void cmbGROUP_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Delete is blocked here, unlike the status and state type boxes, which also
            // block Backspace.
            if (e.KeyCode == Keys.Delete) { e.Handled = true; }
        }

        private void cmbGROUP_MouseClick(object sender, MouseEventArgs e)
        {
            // Hides the tooltip that the empty-group check shows.
            tooltip.Hide(cmbGROUP);
        }

        private void CAPTUREOPERATIONALLOG(string operationaltype)
        {
            // The id is read from the box, so this must run before anything clears it.
            OperationalLog.SaveOperationalLog("PARTY MASTER", operationaltype, "", txtPARTYID.Text.Trim().ToString(), "", userid, mname, "0.00", "0.00", "0.00", "0.00", "0.00", "0.00", "0.00", "0.00", "0.00", "", "", organization, organization, session);
        }

        private void CAPTUREOPERATIONALLOGTWO(string operationaltype)
        {
            // The id of the grid row deactivated, which may not be the one in the id box.
            OperationalLog.SaveOperationalLog("PARTY MASTER", operationaltype, "", partyid, "", userid, mname, "0.00", "0.00", "0.00", "0.00", "0.00", "0.00", "0.00", "0.00", "0.00", "", "", organization, organization, session);
        }
    }
}
