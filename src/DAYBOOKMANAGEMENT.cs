/*
 * Records daybook payments and receipts for a firm and session, lets the user change or cancel an
 * existing one, and prints it. Load reads the session, firm and user id from the owning LOGIN
 * form, reads format and check flags from a settings file, fills the firm, head and
 * settlement-mode lists, and asks a stored procedure for the next number. The user builds
 * settlement lines in the settlement grid with the ADD button, and CALCULATESETTAMOUNT keeps their
 * running total in settamount. Save then writes one trip-history row plus one settlement row per
 * line, and PassReferenceNo loads such an entry back for MODIFY. Every query shares the con, da
 * and cmd fields, and each method closes con in its finally block.
 */
using System;
using System.Data;
using System.Drawing;
using System.Data.SqlClient;
using CrystalDecisions.CrystalReports.Engine;
using System.Windows.Forms;
using TRANSPORTMANAGEMENTSOFTWARE.CLASS;
using System.Drawing.Printing;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class DAYBOOKMANAGEMENT : Form
    {
        /// <summary>
        /// Used only to build a connection; the form keeps its own SqlConnection made from the same
        /// connection string.
        /// </summary>
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// Shared by every query on the form. SqlDataAdapter.Fill opens and closes a closed
        /// connection by itself, so only the ExecuteNonQuery paths call Open, and each finally
        /// block calls Close.
        /// </summary>
        private SqlConnection con;
        /// <summary>
        /// Reassigned for every SELECT, so it only ever holds the adapter of the most recent query.
        /// </summary>
        private SqlDataAdapter da;
        private SqlDataAdapter daSETTBILL;
        private SqlCommand cmd;
        private DataSet ds;
        private DataSet dsCMPINFO;
        private DataSet dsSETTMODE;
        private DataSet dsDBHEAD;
        private DataSet dsARINFO;
        private DataSet dsARPVID;
        private DataSet dsSETTBILL;
        private DataSet dsSETTINFO;
        private DataSet dsBANKNAME;
        private DataTable dt;
        private DataTable dtARSETTLE;
        private DataTable dtMENU;
        private ToolTip toolTip = new ToolTip();
        /// <summary>
        /// printimage comes from the header-footer row before printing. modifylockpayment is a
        /// per-user permission read in Load. lockinfo is the LockInfo flag of the settlement mode
        /// last typed into the mode box.
        /// </summary>
        private bool printimage = false, modifylockpayment=false, lockinfo = false;
        /// <summary>
        /// Both start true and stay true for "Admin" and "T" users. Other users have them set from
        /// the permission table in Load.
        /// </summary>
        private bool modifydaybook = true, modifydaybookdate = true;
        /// <summary>
        /// session, organization and buid come from the owning form. The arreceipt* values,
        /// checkaronesettmode and cmparsettamt come from the settings file. seriesprefix,
        /// saveviaremark, obuid, pvtype and vehtype describe the entry being edited and are written
        /// back on save.
        /// </summary>
        private string helptext = "", userid = "", password = "", gettype = "", userlevel = "", mname="", session = "", organization = "", date = "", arreceiptdate = "", arreceiptdatenb = "N", arreceiptdatetop = "N", frmdt = "", todt = "", partyname = "", partycode = "", buid = "", obuid = "", doctorname = "", pvtype = "Debtor", checkaronesettmode = "Y", cmparsettamt = "Y", getcdr, getccr, dramt = "0.00", cramt = "0.00", sdw = "N", arreceiptformat = "GA5-AR1", sno = "", bheader = "", bfooter = "", imagepath = "", chequeinfo = "False", bankinfo = "False", seriesprefix = "", saveviaremark = "OFFLINE", vehtype = "";
        /// <summary>
        /// rowSETT is the index of the row just appended to the settlement grid. settrowindex is
        /// the index of an existing row with the same mode, cheque and bank id, or -1 when there is
        /// none.
        /// </summary>
        private int rowSETT, settrowindex = -1;
        /// <summary>
        /// Sum of the AMOUNT column of the settlement grid, rebuilt from scratch by
        /// CALCULATESETTAMOUNT whenever the grid changes.
        /// </summary>
        private double settamount = 0.00;
        /// <summary>
        /// True only when the last GETCURRSERIESBIND call returned a number.
        /// </summary>
        private bool currseriesok = false;

        /// <summary>
        /// The connection is created before InitializeComponent. Designer-wired handlers that run
        /// during setup can then already query through con.
        /// </summary>
        public DAYBOOKMANAGEMENT()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>
        /// Loads an existing entry by its number into the form. Settlement lines go into the bound
        /// grid, and the header row and its party go into the fields. Everything is looked up under
        /// the current type, firm, session and organization, so an entry of the other type is not
        /// found.
        /// </summary>
        public void PassReferenceNo(string p)
        {
            try
            {
                // The grid is unbound and emptied first, so a number with no settlement rows does
                // not leave the previous entry's lines on screen.
                dgvSETTMODE.DataSource = null;
                dgvSETTMODE.Rows.Clear();
                txtAMOUNT.Text = "0.00";
                obuid = "";
                // Reset so that, if no header row is found, a later MODIFY save writes these
                // defaults instead of values from a previously loaded entry.
                saveviaremark = "OFFLINE";
                // Recomputes over the now-empty grid, which sets settamount to 0 and the total
                // label to "(0.00)".
                CALCULATESETTAMOUNT();

                txtREFERENCENO.Text = p;

                // Settlement lines are stored under the form tag "DB SETTLEMENT". The same tag is
                // used by save, delete and print to find them again.
                string qry = "select SETTBILLMODE,SETTBILLAMOUNT,SETTCHEQUE,SETTCHEQUEDATE,SETTBANKID,SETTBANKNAME,SETTREMARK from TELRONO_SETTBILLMASTER where SETTBILLNO=@SETTBILLNO and SETTFORM=@SETTFORM and SESSION=@SESSION and SUBFIRM=@SUBFIRM and FIRM=@FIRM";
                da = new SqlDataAdapter(qry, con);
                da.SelectCommand.Parameters.AddWithValue("@SETTBILLNO", txtREFERENCENO.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@SETTFORM", "DB SETTLEMENT");
                da.SelectCommand.Parameters.AddWithValue("@SESSION", session);
                da.SelectCommand.Parameters.AddWithValue("@SUBFIRM", cmbFIRM.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@FIRM", organization);
                dtARSETTLE = new DataTable();
                da.Fill(dtARSETTLE);
                if (dtARSETTLE.Rows.Count > 0)
                {
                    // With AutoGenerateColumns off, the designer columns are reused and only
                    // mapped to result columns by DataPropertyName. Column 0 stays the unbound
                    // REMOVE button.
                    dgvSETTMODE.AutoGenerateColumns = false;
                    dgvSETTMODE.Columns[1].Name = "SETTBILLMODE";
                    dgvSETTMODE.Columns[1].DataPropertyName = "SETTBILLMODE";
                    dgvSETTMODE.Columns[2].Name = "SETTBILLAMOUNT";
                    dgvSETTMODE.Columns[2].DataPropertyName = "SETTBILLAMOUNT";
                    dgvSETTMODE.Columns[3].Name = "SETTCHEQUE";
                    dgvSETTMODE.Columns[3].DataPropertyName = "SETTCHEQUE";
                    dgvSETTMODE.Columns[4].Name = "SETTCHEQUEDATE";
                    dgvSETTMODE.Columns[4].DataPropertyName = "SETTCHEQUEDATE";
                    dgvSETTMODE.Columns[5].Name = "SETTBANKID";
                    dgvSETTMODE.Columns[5].DataPropertyName = "SETTBANKID";
                    dgvSETTMODE.Columns[6].Name = "SETTBANKNAME";
                    dgvSETTMODE.Columns[6].DataPropertyName = "SETTBANKNAME";
                    dgvSETTMODE.Columns[7].Name = "SETTREMARK";
                    dgvSETTMODE.Columns[7].DataPropertyName = "SETTREMARK";
                    // After binding, btnSETTADD adds MODIFY-mode lines to this DataTable instead
                    // of to the grid rows.
                    dgvSETTMODE.DataSource = dtARSETTLE;
                }

                // The header row is keyed by number, type, session, subfirm and firm. The update
                // and delete statements use the same five keys.
                string qry1 = "select TH_Prefix,TH_BillToId,TH_BillToName,TH_PType,TH_VehicleNo,TH_VehicleType,TH_InwardInvoiceNo,TH_Date,TH_AMOUNT,TH_TripType,TH_Remark,TH_ERTripRemark,TH_Uid from TELRONO_TRIPHISTORY where TH_ARReceiptNo=@TH_ARReceiptNo and TH_Type=@TH_Type and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";
                da = new SqlDataAdapter(qry1, con);
                da.SelectCommand.Parameters.AddWithValue("@TH_ARReceiptNo", this.txtREFERENCENO.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@TH_Type", this.cmbDBTYPE.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@SubFirm", this.cmbFIRM.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Firm", organization);

                dsARINFO = new DataSet();
                da.Fill(dsARINFO, "TELRONO_TRIPHISTORY");
                if (dsARINFO.Tables["TELRONO_TRIPHISTORY"].Rows.Count > 0)
                {
                    // The stored prefix is kept so that a MODIFY save writes the settlement rows
                    // under the same prefix as before.
                    seriesprefix = dsARINFO.Tables["TELRONO_TRIPHISTORY"].Rows[0]["TH_Prefix"].ToString();
                    // Setting Value raises dateREFERENCE_ValueChanged, which may lock the
                    // settlement amount for the loaded date.
                    dateREFERENCE.Value = Convert.ToDateTime(dsARINFO.Tables["TELRONO_TRIPHISTORY"].Rows[0]["TH_Date"].ToString());
                    txtAMOUNT.Text = dsARINFO.Tables["TELRONO_TRIPHISTORY"].Rows[0]["TH_AMOUNT"].ToString();
                    cmbDBHEAD.Text = dsARINFO.Tables["TELRONO_TRIPHISTORY"].Rows[0]["TH_TripType"].ToString();
                    txtREMARK.Text = dsARINFO.Tables["TELRONO_TRIPHISTORY"].Rows[0]["TH_Remark"].ToString();
                    // Kept so that the update writes this remark back unchanged, where a new entry
                    // always writes "OFFLINE".
                    saveviaremark = dsARINFO.Tables["TELRONO_TRIPHISTORY"].Rows[0]["TH_ERTripRemark"].ToString();
                    // The original creator's id is kept, because the update writes it back to
                    // TH_Uid and puts the current user in TH_MUid.
                    obuid = dsARINFO.Tables["TELRONO_TRIPHISTORY"].Rows[0]["TH_Uid"].ToString();
                    txtVEHICLENO.Text = dsARINFO.Tables["TELRONO_TRIPHISTORY"].Rows[0]["TH_VehicleNo"].ToString();
                    vehtype = dsARINFO.Tables["TELRONO_TRIPHISTORY"].Rows[0]["TH_VehicleType"].ToString();
                    txtBILLNO.Text = dsARINFO.Tables["TELRONO_TRIPHISTORY"].Rows[0]["TH_InwardInvoiceNo"].ToString();
                    txtPVID.Text = dsARINFO.Tables["TELRONO_TRIPHISTORY"].Rows[0]["TH_BillToId"].ToString();
                    txtPVNAME.Text = dsARINFO.Tables["TELRONO_TRIPHISTORY"].Rows[0]["TH_BillToName"].ToString();

                    // The party master is read again so that the displayed name and pvtype follow
                    // the master, not the copy stored on the entry.
                    string qry2 = "select PartyName,MobileNo,GroupType from TELRONO_PARTYMASTER where PartyId=@PartyId";
                    da = new SqlDataAdapter(qry2, con);
                    da.SelectCommand.Parameters.AddWithValue("@PartyId", txtPVID.Text.Trim());

                    dsARPVID = new DataSet();
                    da.Fill(dsARPVID, "TELRONO_PARTYMASTER");
                    if (dsARPVID.Tables["TELRONO_PARTYMASTER"].Rows.Count > 0)
                    {
                        txtPVNAME.Text = dsARPVID.Tables["TELRONO_PARTYMASTER"].Rows[0]["PartyName"].ToString();
                        pvtype = dsARPVID.Tables["TELRONO_PARTYMASTER"].Rows[0]["GroupType"].ToString();
                    }

                    // Run again after binding so that the total label shows the loaded settlement
                    // lines.
                    CALCULATESETTAMOUNT();
                }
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
        /// Hands the history form the ledger id TextBox itself, not its text, together with the
        /// firm ComboBox.
        /// </summary>
        private void btnTRANSACTIONHISTORY_Click(object sender, EventArgs e)
        {
            RECEIPTPAYMENTHISTORY form = new RECEIPTPAYMENTHISTORY(this);
            delPASSPVDATA delegatedata = form.PVDATA;
            delegatedata(txtPVID, session, cmbFIRM, organization);
            form.Show();
        }

        /// <summary>
        /// From-date and to-date are both the entry date, so the ledger opens on that single day.
        /// sdw is forced to "N".
        /// </summary>
        private void btnLEDGER_Click(object sender, EventArgs e)
        {
            frmdt = dateREFERENCE.Text;
            todt = dateREFERENCE.Text;
            partyname = txtPVNAME.Text;
            partycode = txtPVID.Text.Trim();
            sdw = "N";
            REPORT.PARTYOUTSTANDINGLEDGERFORM form = new TRANSPORTMANAGEMENTSOFTWARE.REPORT.PARTYOUTSTANDINGLEDGERFORM(this);
            delPASSDATA delegatedata = form.DATA;
            delegatedata("DAYBOOK MANAGEMENT", frmdt, todt, partyname, partycode, sdw, pvtype, session, cmbFIRM, organization);
            form.Show();
        }

        /// <summary>
        /// Public entry that sets the ledger id and fills the name and group type from the party
        /// master. The DataSet table key used here is only a local label for the result.
        /// </summary>
        public void PassPartyCode(string p)
        {
            try
            {
                txtPVID.Text = p;

                string qry1 = "select PartyName,MobileNo,GroupType from TELRONO_PARTYMASTER where PartyId=@PartyId";
                da = new SqlDataAdapter(qry1, con);
                da.SelectCommand.Parameters.AddWithValue("@PartyId", txtPVID.Text.Trim());

                ds = new DataSet();
                da.Fill(ds, "TELRONO_PATEINT");
                if (ds.Tables["TELRONO_PATEINT"].Rows.Count > 0)
                {
                    txtPVNAME.Text = ds.Tables["TELRONO_PATEINT"].Rows[0]["PartyName"].ToString();
                    // pvtype is later written as TH_PType and SETTBILLPVTYPE, so it must match the
                    // chosen party.
                    pvtype = ds.Tables["TELRONO_PATEINT"].Rows[0]["GroupType"].ToString();
                }
            }
            catch (SqlException sq)
            {
                MessageBox.Show(sq.Message);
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
        /// Setting the label text raises lblBankId_TextChanged, which looks up and shows the bank
        /// name.
        /// </summary>
        public void PassBankCode(string p)
        {
            lblBankId.Text = p;
        }

        /// <summary>
        /// Must run before the form loads. Load reads gettype, and any value other than "Admin" or
        /// "T" (the empty default included) makes Load look up per-user permissions.
        /// </summary>
        public void DATA(string uid, string pwd, string type)
        {
            userid = uid;
            password = pwd;
            gettype = type;
        }

        /// <summary>
        /// Pulls shared session values from the owner form, applies file settings, binds the lists
        /// and applies permissions. If Owner is not a LOGIN, the cast throws, the message is shown,
        /// and the remaining setup steps are skipped.
        /// </summary>
        private void DAYBOOKMANAGEMENT_Load(object sender, EventArgs e)
        {
            try
            {
                LOGIN main = (LOGIN)this.Owner;
                date = main.label9.Text;
                userlevel = main.lbluserlevel.Text;
                // Takes everything after "->" in the owner's title. For a title "MAIN->ABC" this
                // gives "ABC".
                organization = main.Text.Substring(main.Text.IndexOf("->") + 2);
                session = main.label13.Text;
                buid = main.lbluid.Text;

                mname = Environment.MachineName;

                this.Text = "DAYBOOK MANAGEMENT->" + organization;

                // Settings come from a fixed file path. The keys read here control the print
                // layout name, the date flag passed to search, and the two save-time checks.
                IniFile ini = new IniFile(@"C:\TMSOFTWAREREPORTS\SETTING.ini");

                arreceiptformat = ini.IniReadValue("SP", "DBFORMAT");
                arreceiptdatenb = ini.IniReadValue("SP", "ARRECEIPTDATENB");
                arreceiptdatetop = ini.IniReadValue("SP", "ARRECEIPTDATETOP");
                // When this reads "Y", save refuses an entry with no settlement line.
                checkaronesettmode = ini.IniReadValue("SP", "CHECKARONESETTMODE");
                // When this reads "Y", save requires the settlement total to equal the daybook
                // amount.
                cmparsettamt = ini.IniReadValue("SP", "CMPARSETTAMT");

                // The firm list must be bound before a firm is chosen below. Setting cmbFIRM.Text
                // raises cmbFIRM_TextChanged, which clears the form and fetches a number.
                BINDCOMPANY();

                string qry = "select Organization_Name from TELRONO_ORGANIZATION where User_Level='T'";
                da = new SqlDataAdapter(qry, con);
                ds = new DataSet();
                da.Fill(ds, "TELRONO_ORGANIZATION");
                if (ds.Tables["TELRONO_ORGANIZATION"].Rows.Count > 0)
                {
                    // The first organization with User_Level 'T' becomes the default subfirm.
                    cmbFIRM.Text = ds.Tables["TELRONO_ORGANIZATION"].Rows[0]["Organization_Name"].ToString();
                }

                DBHEADBIND();
                SETTMODEBIND();
                // Runs after the firm is set, because the series procedure is called with the firm
                // and type texts.
                GETSERIESBIND();

                if (!gettype.Equals("Admin") && !gettype.Equals("T"))
                {
                    string qry1 = "select MenuName,IsActive,IsTrue from TELRONO_USERPERMISSION where UserId=@UserId and MenuName IN ('MODIFY DAYBOOK','MODIFY DAYBOOK DATE','MODIFY LOCK PAYMENT')";
                    da = new SqlDataAdapter(qry1, con);
                    da.SelectCommand.Parameters.AddWithValue("@UserId", userid);
                    dtMENU = new DataTable();
                    da.Fill(dtMENU);
                    if (dtMENU.Rows.Count > 0)
                    {
                        // Once any permission row exists, the two modify rights start off, and
                        // only rows found here switch them back on.
                        modifydaybook = false;
                        modifydaybookdate = false;
                        foreach (DataRow dr in dtMENU.AsEnumerable())
                        {
                            if (dr["MenuName"].ToString().Equals("MODIFY DAYBOOK"))
                            {
                                // bool.Parse accepts only "True" or "False", ignoring case. Any
                                // other text throws, and the catch below skips the rest of Load.
                                modifydaybook = bool.Parse(dr["IsTrue"].ToString());
                            }
                            if (dr["MenuName"].ToString().Equals("MODIFY DAYBOOK DATE"))
                            {
                                modifydaybookdate = bool.Parse(dr["IsTrue"].ToString());
                            }
                            if (dr["MenuName"].ToString().Equals("MODIFY LOCK PAYMENT"))
                            {
                                modifylockpayment = bool.Parse(dr["IsTrue"].ToString());
                            }
                        }
                    }
                    else
                    {
                        // With no permission rows at all, the user gets none of the three rights.
                        modifydaybook = false;
                        modifydaybookdate = false;
                        modifylockpayment = false;
                    }
                }

                if (!modifydaybook)
                {
                    // Without the modify right, the MODIFY radio cannot be chosen, so the form
                    // stays in NEW mode.
                    rbtnMODIFY.Enabled = false;
                }

                if (!modifydaybookdate)
                {
                    dateREFERENCE.Enabled = false;
                }

                // The two pop-up lists are laid out here, over the lower fields, because the
                // designer gives them only a few pixels of height.
                dgvDayBookList.Size = new Size(656, 211);
                dgvDayBookList.Location = new Point(139, 188);
                dgvVehOwnerList.Size = new Size(656, 375);
                dgvVehOwnerList.Location = new Point(139, 244);
                // Caps the entry date at today, so no future date can be picked.
                dateREFERENCE.MaxDate = DateTime.Today;
                this.ActiveControl = cmbFIRM;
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
        /// Re-enables the settlement amount, then locks it again when the user holds the
        /// lock-payment right, the current mode is a locked one, and the date is before today.
        /// cmbSETTMODE_TextChanged runs the same test, so the lock follows whichever of the two
        /// changed last.
        /// </summary>
        private void dateREFERENCE_ValueChanged(object sender, EventArgs e)
        {
            txtSETTAMOUNT.Enabled = true;

            if (modifylockpayment && lockinfo)
            {
                // Both sides drop the time part, so only calendar days are compared. Example:
                // today the 10th and entry dated the 9th gives locked; dated the 10th gives
                // editable.
                if (DateTime.Now.Date > dateREFERENCE.Value.Date)
                {
                    // In NEW mode the amount is also reset to 0.00. In MODIFY mode the loaded
                    // amount is kept but cannot be edited.
                    if (rbtnNEW.Checked)
                    {
                        txtSETTAMOUNT.Text = "0.00";
                    }

                    txtSETTAMOUNT.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Fills the firm list from the firm table. SelectedIndex -1 leaves it blank until Load
        /// picks the default. When the table is empty, the list stays unbound.
        /// </summary>
        private void BINDCOMPANY()
        {
            try
            {
                string qry = "select Organization_Name from TELRONO_FIRM";
                da = new SqlDataAdapter(qry, con);
                dsCMPINFO = new DataSet();
                da.Fill(dsCMPINFO, "TELRONO_FIRM");
                if (dsCMPINFO.Tables["TELRONO_FIRM"].Rows.Count > 0)
                {
                    cmbFIRM.DataSource = dsCMPINFO.Tables["TELRONO_FIRM"];
                    cmbFIRM.DisplayMember = "Organization_Name";
                    cmbFIRM.SelectedIndex = -1;
                }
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
        /// Fills the settlement-mode list. Clearing DataSource first lets it rebind when refreshed
        /// from Alt+1 or the toolbar.
        /// </summary>
        private void SETTMODEBIND()
        {
            try
            {
                cmbSETTMODE.DataSource = null;

                string qry = "select Settlement_Code from TELRONO_SETTLEMENTMASTER";
                da = new SqlDataAdapter(qry, con);
                dsSETTMODE = new DataSet();
                da.Fill(dsSETTMODE, "TELRONO_SETTLEMENTMASTER");
                if (dsSETTMODE.Tables["TELRONO_SETTLEMENTMASTER"].Rows.Count > 0)
                {
                    cmbSETTMODE.DataSource = dsSETTMODE.Tables["TELRONO_SETTLEMENTMASTER"];
                    cmbSETTMODE.DisplayMember = "Settlement_Code";
                    // Clearing the selection empties the text, which raises
                    // cmbSETTMODE_TextChanged for an empty mode and disables the cheque and bank
                    // fields.
                    cmbSETTMODE.SelectedIndex = -1;
                }
            }
            catch (SqlException sq)
            {
                MessageBox.Show(sq.Message.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Reloads the day-book heads, the TELRONO_TYPEID rows whose TYPE is "DB HEAD".
        /// </summary>
        private void DBHEADBIND()
        {
            try
            {
                // Unbinds first so that a refresh replaces the old list, even when the new query
                // returns rows.
                cmbDBHEAD.DataSource = null;

                string qry = "select TYPENAME from TELRONO_TYPEID where TYPE=@TYPE";
                da = new SqlDataAdapter(qry, con);
                da.SelectCommand.Parameters.AddWithValue("@TYPE", "DB HEAD");
                dsDBHEAD = new DataSet();
                da.Fill(dsDBHEAD, "TELRONO_TYPEID");
                if (dsDBHEAD.Tables["TELRONO_TYPEID"].Rows.Count > 0)
                {
                    cmbDBHEAD.DataSource = dsDBHEAD.Tables["TELRONO_TYPEID"];
                    cmbDBHEAD.DisplayMember = "TYPENAME";
                    cmbDBHEAD.SelectedIndex = -1;
                }
            }
            catch (SqlException sq)
            {
                MessageBox.Show(sq.Message.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
            finally
            {
                con.Close();
            }
        }

        private void GETSERIESBIND()
        {
            try
            {
                cmd = new SqlCommand("GET" + cmbDBTYPE.Text.Trim() + "SERIES", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Transaction_Description", cmbDBTYPE.Text.Trim());
                cmd.Parameters.AddWithValue("@Session", session);
                cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                cmd.Parameters.AddWithValue("@Firm", organization);
                cmd.Parameters.Add("@CurrNo", SqlDbType.VarChar, 30);
                cmd.Parameters["@CurrNo"].Direction = ParameterDirection.Output;
                // ExecuteNonQuery needs an open connection, unlike the adapter fills elsewhere, so
                // it is opened and closed around the call.
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                txtREFERENCENO.Text = cmd.Parameters["@CurrNo"].Value.ToString();
            }
            catch (SqlException sq)
            {
                MessageBox.Show(sq.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Checks the daybook amount and the line fields, then puts the line into the settlement
        /// grid. A matching line is overwritten in place; otherwise the line is appended. The line
        /// fields are cleared and the total is recomputed afterwards.
        /// </summary>
        private void btnSETTADD_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtAMOUNT.Text.Trim()))
            {
                toolTip.ToolTipTitle = "EMPTY";
                toolTip.Show("AMOUNT SHOULDN'T EMPTY", txtAMOUNT);
                txtAMOUNT.Focus();
            }
            else if (txtAMOUNT.Text.Trim() == "." || Convert.ToDouble(txtAMOUNT.Text.Trim()) <= 0)
            {
                toolTip.ToolTipTitle = "EMPTY";
                toolTip.Show("AMOUNT SHOULD BE GREATER THAN 0", txtAMOUNT);
                txtAMOUNT.Focus();
            }
            else if (string.IsNullOrEmpty(cmbSETTMODE.Text.Trim()))
            {
                toolTip.ToolTipTitle = "EMPTY";
                toolTip.Show("SETTLEMENT MODE SHOULDN'T EMPTY", cmbSETTMODE);
                cmbSETTMODE.Focus();
            }
            else if (string.IsNullOrEmpty(txtSETTAMOUNT.Text.Trim()) || txtSETTAMOUNT.Text.Trim() == ".")
            {
                toolTip.ToolTipTitle = "EMPTY";
                toolTip.Show("SETT. AMOUNT SHOULDN'T EMPTY", txtSETTAMOUNT);
                txtSETTAMOUNT.Focus();
            }
            else
            {
                // A line matches when its mode, cheque number and bank id all equal the inputs.
                // The last match wins. Example: a grid holding Cash / "" / "" with 500 and a new
                // Cash line of 300 gives one Cash row of 300, not two rows.
                settrowindex = -1;
                foreach (DataGridViewRow row in dgvSETTMODE.Rows)
                {
                    if (row.Cells[1].FormattedValue.ToString().Equals(cmbSETTMODE.Text.Trim()) && row.Cells[3].FormattedValue.ToString().Equals(txtCHEQUE.Text.Trim()) && row.Cells[5].FormattedValue.ToString().Equals(lblBankId.Text.Trim()))
                    {
                        settrowindex = row.Index;
                    }
                }

                // In NEW mode the grid is never bound, because rbtnNEW_CheckedChanged unbinds it,
                // so rows are edited or added directly.
                if (rbtnNEW.Checked)
                {
                    if (settrowindex != -1)
                    {
                        dgvSETTMODE[1, settrowindex].Value = cmbSETTMODE.Text.Trim();
                        dgvSETTMODE[2, settrowindex].Value = txtSETTAMOUNT.Text.Trim();
                        dgvSETTMODE[3, settrowindex].Value = txtCHEQUE.Text.Trim();
                        // The cheque date is stored as the picker's dd/MM/yyyy text. Save parses
                        // it back with Convert.ToDateTime.
                        dgvSETTMODE[4, settrowindex].Value = dateCHEQUE.Text;
                        dgvSETTMODE[5, settrowindex].Value = lblBankId.Text.Trim();
                        dgvSETTMODE[6, settrowindex].Value = txtBANKNAME.Text.Trim();
                        dgvSETTMODE[7, settrowindex].Value = txtSETTREMARK.Text.Trim();
                        CALCULATESETTAMOUNT();
                        cmbSETTMODE.Text = "";
                        txtSETTAMOUNT.Text = "";
                        txtCHEQUE.Text = "";
                        // Blanking the bank id raises lblBankId_TextChanged, which runs the
                        // bank-name lookup again with an empty id.
                        lblBankId.Text = "";
                        txtSETTREMARK.Text = "";
                        cmbSETTMODE.Focus();
                    }
                    else
                    {
                        dgvSETTMODE.Rows.Add();
                        rowSETT = dgvSETTMODE.Rows.Count - 1;
                        dgvSETTMODE[1, rowSETT].Value = cmbSETTMODE.Text.Trim();
                        dgvSETTMODE[2, rowSETT].Value = txtSETTAMOUNT.Text.Trim();
                        dgvSETTMODE[3, rowSETT].Value = txtCHEQUE.Text.Trim();
                        dgvSETTMODE[4, rowSETT].Value = dateCHEQUE.Text;
                        dgvSETTMODE[5, rowSETT].Value = lblBankId.Text.Trim();
                        dgvSETTMODE[6, rowSETT].Value = txtBANKNAME.Text.Trim();
                        dgvSETTMODE[7, rowSETT].Value = txtSETTREMARK.Text.Trim();
                        CALCULATESETTAMOUNT();
                        cmbSETTMODE.Text = "";
                        txtSETTAMOUNT.Text = "";
                        txtCHEQUE.Text = "";
                        lblBankId.Text = "";
                        txtSETTREMARK.Text = "";
                        cmbSETTMODE.Focus();
                    }
                }
                else
                {
                    if (settrowindex == -1)
                    {
                        // An unbound grid takes new rows directly. A grid bound by PassReferenceNo
                        // does not allow Rows.Add, so new lines go into its DataTable.
                        if (dgvSETTMODE.DataSource == null)
                        {
                            if (settrowindex == -1)
                            {
                                dgvSETTMODE.Rows.Add();
                                rowSETT = dgvSETTMODE.Rows.Count - 1;
                                dgvSETTMODE[1, rowSETT].Value = cmbSETTMODE.Text.Trim();
                                dgvSETTMODE[2, rowSETT].Value = txtSETTAMOUNT.Text.Trim();
                                dgvSETTMODE[3, rowSETT].Value = txtCHEQUE.Text.Trim();
                                dgvSETTMODE[4, rowSETT].Value = dateCHEQUE.Text;
                                dgvSETTMODE[5, rowSETT].Value = lblBankId.Text.Trim();
                                dgvSETTMODE[6, rowSETT].Value = txtBANKNAME.Text.Trim();
                                dgvSETTMODE[7, rowSETT].Value = txtSETTREMARK.Text.Trim();
                                CALCULATESETTAMOUNT();
                                cmbSETTMODE.Text = "";
                                txtSETTAMOUNT.Text = "";
                                txtCHEQUE.Text = "";
                                lblBankId.Text = "";
                                txtSETTREMARK.Text = "";
                                cmbSETTMODE.Focus();
                            }
                            else
                            {
                                dgvSETTMODE[1, settrowindex].Value = cmbSETTMODE.Text.Trim();
                                dgvSETTMODE[2, settrowindex].Value = txtSETTAMOUNT.Text.Trim();
                                dgvSETTMODE[3, settrowindex].Value = txtCHEQUE.Text.Trim();
                                dgvSETTMODE[4, settrowindex].Value = dateCHEQUE.Text;
                                dgvSETTMODE[5, settrowindex].Value = lblBankId.Text.Trim();
                                dgvSETTMODE[6, settrowindex].Value = txtBANKNAME.Text.Trim();
                                dgvSETTMODE[7, settrowindex].Value = txtSETTREMARK.Text.Trim();
                                CALCULATESETTAMOUNT();
                                cmbSETTMODE.Text = "";
                                txtSETTAMOUNT.Text = "";
                                txtCHEQUE.Text = "";
                                lblBankId.Text = "";
                                txtSETTREMARK.Text = "";
                                cmbSETTMODE.Focus();
                            }
                        }
                        else
                        {
                            // This local table is the DataTable bound in PassReferenceNo, so the
                            // added row appears in the grid at once.
                            DataTable dt = dgvSETTMODE.DataSource as DataTable;
                            DataRow dr = dt.NewRow();
                            dr["SETTBILLMODE"] = cmbSETTMODE.Text.Trim();
                            dr["SETTBILLAMOUNT"] = txtSETTAMOUNT.Text.Trim();
                            dr["SETTCHEQUE"] = txtCHEQUE.Text.Trim();
                            dr["SETTCHEQUEDATE"] = dateCHEQUE.Text;
                            dr["SETTBANKID"] = lblBankId.Text.Trim();
                            dr["SETTBANKNAME"] = txtBANKNAME.Text.Trim();
                            dr["SETTREMARK"] = txtSETTREMARK.Text.Trim();
                            dt.Rows.Add(dr);
                            CALCULATESETTAMOUNT();
                            cmbSETTMODE.Text = "";
                            txtSETTAMOUNT.Text = "";
                            txtCHEQUE.Text = "";
                            lblBankId.Text = "";
                            txtSETTREMARK.Text = "";
                            cmbSETTMODE.Focus();
                        }
                    }
                    else
                    {
                        dgvSETTMODE[1, settrowindex].Value = cmbSETTMODE.Text.Trim();
                        dgvSETTMODE[2, settrowindex].Value = txtSETTAMOUNT.Text.Trim();
                        dgvSETTMODE[3, settrowindex].Value = txtCHEQUE.Text.Trim();
                        dgvSETTMODE[4, settrowindex].Value = dateCHEQUE.Text;
                        dgvSETTMODE[5, settrowindex].Value = lblBankId.Text.Trim();
                        dgvSETTMODE[6, settrowindex].Value = txtBANKNAME.Text.Trim();
                        dgvSETTMODE[7, settrowindex].Value = txtSETTREMARK.Text.Trim();
                        CALCULATESETTAMOUNT();
                        cmbSETTMODE.Text = "";
                        txtSETTAMOUNT.Text = "";
                        txtCHEQUE.Text = "";
                        lblBankId.Text = "";
                        txtSETTREMARK.Text = "";
                        cmbSETTMODE.Focus();
                    }
                }
            }
        }

        /// <summary>
        /// Adds up the AMOUNT cell of every settlement row and shows the total in brackets. An
        /// empty grid gives 0 and "(0.00)"; rows "500" and "250.50" give 750.5 and "(750.50)". A
        /// cell that does not parse as a number throws to the caller.
        /// </summary>
        private void CALCULATESETTAMOUNT()
        {
            settamount = 0.00;
            for (int i = 0; i < dgvSETTMODE.Rows.Count; i++)
            {
                settamount = settamount + Convert.ToDouble(dgvSETTMODE.Rows[i].Cells[2].FormattedValue);
            }

            label24.Text = "(" + settamount.ToString("0.00") + ")";
        }

        /// <summary>
        /// Fetches the prefix and number to save a NEW entry under. The procedure name is "GETCURR"
        /// plus the type plus "SERIES". The shown number is prefix plus number, so a prefix "PY/"
        /// with number "15" gives "PY/15".
        /// </summary>
        private void GETCURRSERIESBIND()
        {
            try
            {
                currseriesok = false;
                cmd = new SqlCommand("GETCURR" + cmbDBTYPE.Text.Trim() + "SERIES", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Transaction_Description", cmbDBTYPE.Text.Trim());
                cmd.Parameters.AddWithValue("@Session", session);
                cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                cmd.Parameters.AddWithValue("@Firm", organization);
                cmd.Parameters.Add("@CurrPrefix", SqlDbType.VarChar, 30);
                cmd.Parameters.Add("@CurrNo", SqlDbType.VarChar, 30);
                cmd.Parameters["@CurrPrefix"].Direction = ParameterDirection.Output;
                cmd.Parameters["@CurrNo"].Direction = ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                seriesprefix = cmd.Parameters["@CurrPrefix"].Value.ToString();
                txtREFERENCENO.Text = cmd.Parameters["@CurrPrefix"].Value.ToString() + cmd.Parameters["@CurrNo"].Value.ToString();
                // Set only after the call and the text update succeed. An exception leaves it
                // false, and btnSAVE_Click then stops without writing.
                currseriesok = true;
            }
            catch (SqlException sq)
            {
                MessageBox.Show(sq.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Validates the entry, then inserts it in NEW mode or updates it in MODIFY mode. It logs
        /// the operation, offers to print, and resets the form. Checks run in order and stop at the
        /// first failure, with the failing field focused.
        /// </summary>
        private void btnSAVE_Click(object sender, EventArgs e)
        {
            try
            {
                if (string.IsNullOrEmpty(txtREFERENCENO.Text.Trim()))
                {
                    toolTip.ToolTipTitle = "EMPTY";
                    toolTip.Show("REFERENCE NO. SHOULDN'T EMPTY", txtREFERENCENO);
                    txtREFERENCENO.Focus();
                }
                else if (string.IsNullOrEmpty(txtAMOUNT.Text.Trim()))
                {
                    toolTip.ToolTipTitle = "EMPTY";
                    toolTip.Show("DAYBOOK AMOUNT SHOULDN'T EMPTY", txtAMOUNT);
                    txtAMOUNT.Focus();
                }
                else if (Convert.ToDouble(txtAMOUNT.Text.Trim()) <= 0)
                {
                    toolTip.ToolTipTitle = "EMPTY";
                    toolTip.Show("DAYBOOK AMOUNT SHOULD BE GREATER THAN 0", txtAMOUNT);
                    txtAMOUNT.Focus();
                }
                else if (string.IsNullOrEmpty(txtPVID.Text.Trim()))
                {
                    toolTip.ToolTipTitle = "EMPTY";
                    toolTip.Show("LEDGER ID SHOULDN'T EMPTY", txtPVID);
                    txtPVID.Focus();
                }
                else if (checkaronesettmode == "Y" && dgvSETTMODE.Rows.Count <= 0)
                {
                    MessageBox.Show("MUST BE ONE SETTLEMENT MODE IN A AS PAYMENT");
                    cmbSETTMODE.Focus();
                }
                else if (cmparsettamt == "Y" && Math.Round(settamount, 2) != Math.Round(Convert.ToDouble(txtAMOUNT.Text.Trim()), 2))
                {
                    MessageBox.Show("SETTLEMENT AMOUNT SHOULD BE EQUAL TO DAYBOOK AMOUNT");
                    cmbSETTMODE.Focus();
                }
                else
                {
                    if (rbtnNEW.Checked)
                    {
                        // The number is taken at save time, not from the preview, so the saved
                        // number is whatever the procedure returns now.
                        GETCURRSERIESBIND();
                        if (!currseriesok)
                        {
                            return;
                        }

                        string qry = "insert into TELRONO_TRIPHISTORY(TH_Prefix,TH_ARReceiptNo,TH_Date,TH_ENTRYDATE,TH_BillToId,TH_PType,TH_BillToName,TH_VehicleNo,TH_VehicleType,TH_InwardInvoiceNo,TH_AMOUNT,TH_DR,TH_CR,TH_REMARK,TH_ERTripRemark,TH_THStatus,TH_Uid,TH_AddDate,TH_TripType,TH_Type,Session,SubFirm,Firm)values(@TH_Prefix,@TH_ARReceiptNo,@TH_Date,@TH_ENTRYDATE,@TH_BillToId,@TH_PType,@TH_BillToName,@TH_VehicleNo,@TH_VehicleType,@TH_InwardInvoiceNo,@TH_AMOUNT,@TH_DR,@TH_CR,@TH_REMARK,@TH_ERTripRemark,@TH_THStatus,@TH_Uid,@TH_AddDate,@TH_TripType,@TH_Type,@Session,@SubFirm,@Firm)";
                        cmd = new SqlCommand(qry, con);
                        cmd.Parameters.AddWithValue("@TH_Prefix", seriesprefix);
                        cmd.Parameters.AddWithValue("@TH_ARReceiptNo", this.txtREFERENCENO.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_Date", this.dateREFERENCE.Value.Date);
                        cmd.Parameters.AddWithValue("@TH_ENTRYDATE", this.dateREFERENCE.Value.Date);
                        cmd.Parameters.AddWithValue("@TH_BillToId", this.txtPVID.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_PType", this.pvtype);
                        cmd.Parameters.AddWithValue("@TH_BillToName", this.txtPVNAME.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_VehicleNo", this.txtVEHICLENO.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_VehicleType", this.vehtype);
                        cmd.Parameters.AddWithValue("@TH_InwardInvoiceNo", this.txtBILLNO.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_AMOUNT", this.txtAMOUNT.Text.Trim());
                        // Splits the amount by type. For PAYMENT, DR is the settled part and CR
                        // the rest; RECEIPT swaps them. A PAYMENT of 1000 with 600 settled gives
                        // DR 600 and CR 400. When the total check is on, the rest is 0.
                        cmd.Parameters.AddWithValue("@TH_DR", this.cmbDBTYPE.Text.Trim().Equals("PAYMENT") ? settamount : Convert.ToDouble(this.txtAMOUNT.Text.Trim()) - settamount);
                        cmd.Parameters.AddWithValue("@TH_CR", this.cmbDBTYPE.Text.Trim().Equals("PAYMENT") ? Convert.ToDouble(this.txtAMOUNT.Text.Trim()) - settamount : settamount);
                        cmd.Parameters.AddWithValue("@TH_REMARK", this.txtREMARK.Text.Trim());
                        // New entries always carry "OFFLINE". Updates write back the remark read
                        // when the entry was loaded.
                        cmd.Parameters.AddWithValue("@TH_ERTripRemark", "OFFLINE");
                        // "C" marks a live entry. Delete changes it to "D", and print skips rows
                        // marked "D".
                        cmd.Parameters.AddWithValue("@TH_THStatus", "C");
                        cmd.Parameters.AddWithValue("@TH_Uid", buid);
                        // Date only: today at midnight.
                        cmd.Parameters.AddWithValue("@TH_AddDate", DateTime.Today);
                        cmd.Parameters.AddWithValue("@TH_TripType", this.cmbDBHEAD.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_Type", this.cmbDBTYPE.Text.Trim());
                        cmd.Parameters.AddWithValue("@Session", this.session);
                        cmd.Parameters.AddWithValue("@SubFirm", this.cmbFIRM.Text.Trim());
                        cmd.Parameters.AddWithValue("@Firm", this.organization);
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();

                        // One settlement row is written per grid line. Each runs as its own
                        // command with its own open and close, under the entry's prefix, number
                        // and date.
                        for (int i = 0; i < dgvSETTMODE.Rows.Count; i++)
                        {
                            string qry1 = "insert into TELRONO_SETTBILLMASTER(SETTDBTYPE,SETTDBHEAD,SETTFORM,SETTBILLPREFIX,SETTBILLNO,SETTBILLPVID,SETTBILLPVTYPE,SETTBILLDATE,SETTBILLMODE,SETTBILLAMOUNT,SETTCHEQUE,SETTCHEQUEDATE,SETTBANKID,SETTBANKNAME,SETTREMARK,SETTBILLSTATUS,SESSION,SUBFIRM,FIRM)values(@SETTDBTYPE,@SETTDBHEAD,@SETTFORM,@SETTBILLPREFIX,@SETTBILLNO,@SETTBILLPVID,@SETTBILLPVTYPE,@SETTBILLDATE,@SETTBILLMODE,@SETTBILLAMOUNT,@SETTCHEQUE,@SETTCHEQUEDATE,@SETTBANKID,@SETTBANKNAME,@SETTREMARK,@SETTBILLSTATUS,@SESSION,@SUBFIRM,@FIRM)";
                            cmd = new SqlCommand(qry1, con);
                            cmd.Parameters.AddWithValue("@SETTDBTYPE", this.cmbDBTYPE.Text.Trim());
                            cmd.Parameters.AddWithValue("@SETTDBHEAD", this.cmbDBHEAD.Text.Trim());
                            cmd.Parameters.AddWithValue("@SETTFORM", "DB SETTLEMENT");
                            cmd.Parameters.AddWithValue("@SETTBILLPREFIX", seriesprefix);
                            cmd.Parameters.AddWithValue("@SETTBILLNO", this.txtREFERENCENO.Text.Trim());
                            cmd.Parameters.AddWithValue("@SETTBILLPVID", this.txtPVID.Text.Trim());
                            cmd.Parameters.AddWithValue("@SETTBILLPVTYPE", this.pvtype);
                            cmd.Parameters.AddWithValue("@SETTBILLDATE", this.dateREFERENCE.Value.Date);
                            cmd.Parameters.AddWithValue("@SETTBILLMODE", dgvSETTMODE.Rows[i].Cells[1].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@SETTBILLAMOUNT", dgvSETTMODE.Rows[i].Cells[2].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@SETTCHEQUE", dgvSETTMODE.Rows[i].Cells[3].FormattedValue.ToString());
                            // The dd/MM/yyyy text in the grid is parsed with the current culture
                            // before being stored as a date.
                            cmd.Parameters.AddWithValue("@SETTCHEQUEDATE", Convert.ToDateTime(dgvSETTMODE.Rows[i].Cells[4].FormattedValue.ToString()));
                            cmd.Parameters.AddWithValue("@SETTBANKID", dgvSETTMODE.Rows[i].Cells[5].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@SETTBANKNAME", dgvSETTMODE.Rows[i].Cells[6].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@SETTREMARK", dgvSETTMODE.Rows[i].Cells[7].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@SETTBILLSTATUS", "COMPLETED");
                            cmd.Parameters.AddWithValue("@SESSION", this.session);
                            cmd.Parameters.AddWithValue("@SUBFIRM", this.cmbFIRM.Text.Trim());
                            cmd.Parameters.AddWithValue("@FIRM", this.organization);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                        }

                        // Logged before the fields are cleared, because the log reads the number,
                        // type, amount and head from the form.
                        CAPTUREOPERATIONALLOG("ADD");

                        MessageBox.Show("DAYBOOK " + cmbDBTYPE.Text.Trim() + " SAVED SUCCESSFULLY");

                        // Printing also happens before the reset, because GETPRINT looks up the
                        // entry by the number and date still on screen.
                        if (MessageBox.Show("DO YOU WANT TO PRINT ? PRESS YES", "PRINT INFO", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            GETPRINT();
                        }

                        dgvDayBookList.DataSource = null;
                        dgvDayBookList.Visible = false;
                        dgvVehOwnerList.DataSource = null;
                        dgvVehOwnerList.Visible = false;
                        dgvSETTMODE.Rows.Clear();
                        txtPVNAME.Text = "";
                        txtVEHICLENO.Text = "";
                        vehtype = "";
                        txtBILLNO.Text = "";
                        txtAMOUNT.Text = "0.00";
                        cmbDBHEAD.Text = "";
                        cmbSETTMODE.Text = "";
                        txtSETTAMOUNT.Text = "";
                        txtSETTREMARK.Text = "";
                        settamount = 0.00;
                        label24.Text = "(0.00)";
                        txtREFERENCENO.Text = "";
                        txtPVID.Text = "";
                        txtREMARK.Text = "";
                        // Setting Text moves the date back to today and raises
                        // dateREFERENCE_ValueChanged.
                        dateREFERENCE.Text = DateTime.Now.ToString("dd/MM/yyyy");

                        if (rbtnNEW.Checked)
                        {
                            // Still in NEW mode, so the preview number for the next entry is
                            // fetched.
                            GETSERIESBIND();
                        }

                        cmbFIRM.Focus();
                    }

                    // Updates the header row in place under the same five keys. The stored prefix
                    // is not changed. TH_Uid keeps the original creator from obuid, and TH_MUid
                    // records the current user.
                    if (rbtnMODIFY.Checked)
                    {
                        string qry3 = "update TELRONO_TRIPHISTORY set TH_Date=@TH_Date,TH_ENTRYDATE=@TH_ENTRYDATE,TH_BillToId=@TH_BillToId,TH_PType=@TH_PType,TH_BillToName=@TH_BillToName,TH_VehicleNo=@TH_VehicleNo,TH_VehicleType=@TH_VehicleType,TH_InwardInvoiceNo=@TH_InwardInvoiceNo,TH_AMOUNT=@TH_AMOUNT,TH_DR=@TH_DR,TH_CR=@TH_CR,TH_REMARK=@TH_REMARK,TH_ERTripRemark=@TH_ERTripRemark,TH_TripType=@TH_TripType,TH_THStatus=@TH_THStatus,TH_Uid=@TH_Uid,TH_MUid=@TH_MUid,TH_ModifyDate=@TH_ModifyDate where TH_ARReceiptNo=@TH_ARReceiptNo and TH_Type=@TH_Type and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";
                        cmd = new SqlCommand(qry3, con);
                        cmd.Parameters.AddWithValue("@TH_Date", this.dateREFERENCE.Value.Date);
                        cmd.Parameters.AddWithValue("@TH_ENTRYDATE", this.dateREFERENCE.Value.Date);
                        cmd.Parameters.AddWithValue("@TH_BillToId", this.txtPVID.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_PType", this.pvtype);
                        cmd.Parameters.AddWithValue("@TH_BillToName", this.txtPVNAME.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_VehicleNo", this.txtVEHICLENO.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_VehicleType", this.vehtype);
                        cmd.Parameters.AddWithValue("@TH_InwardInvoiceNo", this.txtBILLNO.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_AMOUNT", this.txtAMOUNT.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_DR", this.cmbDBTYPE.Text.Trim().Equals("PAYMENT") ? settamount : Convert.ToDouble(this.txtAMOUNT.Text.Trim()) - settamount);
                        cmd.Parameters.AddWithValue("@TH_CR", this.cmbDBTYPE.Text.Trim().Equals("PAYMENT") ? Convert.ToDouble(this.txtAMOUNT.Text.Trim()) - settamount : settamount);
                        cmd.Parameters.AddWithValue("@TH_REMARK", this.txtREMARK.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_ERTripRemark", this.saveviaremark);
                        cmd.Parameters.AddWithValue("@TH_THStatus", "C");
                        cmd.Parameters.AddWithValue("@TH_Uid", obuid);
                        cmd.Parameters.AddWithValue("@TH_MUid", buid);
                        cmd.Parameters.AddWithValue("@TH_ModifyDate", DateTime.Today);
                        cmd.Parameters.AddWithValue("@TH_ARReceiptNo", this.txtREFERENCENO.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_TripType", this.cmbDBHEAD.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_Type", this.cmbDBTYPE.Text.Trim());
                        cmd.Parameters.AddWithValue("@Session", this.session);
                        cmd.Parameters.AddWithValue("@SubFirm", this.cmbFIRM.Text.Trim());
                        cmd.Parameters.AddWithValue("@Firm", this.organization);
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();

                        // The delete matches by number, form tag, session, subfirm and firm. It
                        // removes every stored line of this entry before the grid's lines are
                        // inserted again.
                        string qry4 = "delete from TELRONO_SETTBILLMASTER where SETTBILLNO=@SETTBILLNO and SETTFORM=@SETTFORM and SESSION=@SESSION and SUBFIRM=@SUBFIRM and FIRM=@FIRM";
                        // Delete and re-inserts run in one transaction. Closing the connection
                        // before Commit rolls it back.
                        con.Open();
                        SqlTransaction settTran = con.BeginTransaction();
                        cmd = new SqlCommand(qry4, con, settTran);
                        cmd.Parameters.AddWithValue("@SETTBILLNO", this.txtREFERENCENO.Text.Trim());
                        cmd.Parameters.AddWithValue("@SETTFORM", "DB SETTLEMENT");
                        cmd.Parameters.AddWithValue("@SESSION", this.session);
                        cmd.Parameters.AddWithValue("@SUBFIRM", this.cmbFIRM.Text.Trim());
                        cmd.Parameters.AddWithValue("@FIRM", this.organization);
                        cmd.ExecuteNonQuery();

                        for (int i = 0; i < dgvSETTMODE.Rows.Count; i++)
                        {
                            string qry1 = "insert into TELRONO_SETTBILLMASTER(SETTDBTYPE,SETTDBHEAD,SETTFORM,SETTBILLPREFIX,SETTBILLNO,SETTBILLPVID,SETTBILLPVTYPE,SETTBILLDATE,SETTBILLMODE,SETTBILLAMOUNT,SETTCHEQUE,SETTCHEQUEDATE,SETTBANKID,SETTBANKNAME,SETTREMARK,SETTBILLSTATUS,SESSION,SUBFIRM,FIRM)values(@SETTDBTYPE,@SETTDBHEAD,@SETTFORM,@SETTBILLPREFIX,@SETTBILLNO,@SETTBILLPVID,@SETTBILLPVTYPE,@SETTBILLDATE,@SETTBILLMODE,@SETTBILLAMOUNT,@SETTCHEQUE,@SETTCHEQUEDATE,@SETTBANKID,@SETTBANKNAME,@SETTREMARK,@SETTBILLSTATUS,@SESSION,@SUBFIRM,@FIRM)";
                            cmd = new SqlCommand(qry1, con, settTran);
                            cmd.Parameters.AddWithValue("@SETTDBTYPE", this.cmbDBTYPE.Text.Trim());
                            cmd.Parameters.AddWithValue("@SETTDBHEAD", this.cmbDBHEAD.Text.Trim());
                            cmd.Parameters.AddWithValue("@SETTFORM", "DB SETTLEMENT");
                            // The prefix loaded by PassReferenceNo, so the rewritten lines keep
                            // the entry's original prefix.
                            cmd.Parameters.AddWithValue("@SETTBILLPREFIX", seriesprefix);
                            cmd.Parameters.AddWithValue("@SETTBILLNO", this.txtREFERENCENO.Text.Trim());
                            cmd.Parameters.AddWithValue("@SETTBILLPVID", this.txtPVID.Text.Trim());
                            cmd.Parameters.AddWithValue("@SETTBILLPVTYPE", this.pvtype);
                            cmd.Parameters.AddWithValue("@SETTBILLDATE", this.dateREFERENCE.Value.Date);
                            cmd.Parameters.AddWithValue("@SETTBILLMODE", dgvSETTMODE.Rows[i].Cells[1].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@SETTBILLAMOUNT", dgvSETTMODE.Rows[i].Cells[2].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@SETTCHEQUE", dgvSETTMODE.Rows[i].Cells[3].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@SETTCHEQUEDATE", Convert.ToDateTime(dgvSETTMODE.Rows[i].Cells[4].FormattedValue.ToString()));
                            cmd.Parameters.AddWithValue("@SETTBANKID", dgvSETTMODE.Rows[i].Cells[5].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@SETTBANKNAME", dgvSETTMODE.Rows[i].Cells[6].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@SETTREMARK", dgvSETTMODE.Rows[i].Cells[7].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@SETTBILLSTATUS", "COMPLETED");
                            cmd.Parameters.AddWithValue("@SESSION", this.session);
                            cmd.Parameters.AddWithValue("@SUBFIRM", this.cmbFIRM.Text.Trim());
                            cmd.Parameters.AddWithValue("@FIRM", this.organization);
                            cmd.ExecuteNonQuery();
                        }

                        // The header update already ran outside this transaction. Only the
                        // settlement delete and re-inserts are committed together here.
                        settTran.Commit();
                        con.Close();

                        // Logged before the reset, while the form still shows the modified entry.
                        CAPTUREOPERATIONALLOG("MODIFY");

                        MessageBox.Show("DAYBOOK " + cmbDBTYPE.Text.Trim() + " UPDATED SUCCESSFULLY");

                        if (MessageBox.Show("DO YOU WANT TO PRINT ? PRESS YES", "PRINT INFO", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            GETPRINT();
                        }

                        dgvDayBookList.DataSource = null;
                        dgvDayBookList.Visible = false;
                        dgvVehOwnerList.DataSource = null;
                        dgvVehOwnerList.Visible = false;
                        // The grid may be bound from PassReferenceNo. Unbinding first lets
                        // Rows.Clear run.
                        dgvSETTMODE.DataSource = null;
                        dgvSETTMODE.Rows.Clear();
                        txtPVNAME.Text = "";
                        txtVEHICLENO.Text = "";
                        vehtype = "";
                        txtBILLNO.Text = "";
                        txtAMOUNT.Text = "0.00";
                        cmbDBHEAD.Text = "";
                        cmbSETTMODE.Text = "";
                        txtSETTAMOUNT.Text = "";
                        txtSETTREMARK.Text = "";
                        settamount = 0.00;
                        label24.Text = "(0.00)";
                        txtREFERENCENO.Text = "";
                        txtPVID.Text = "";
                        txtREMARK.Text = "";
                        dateREFERENCE.Text = DateTime.Now.ToString("dd/MM/yyyy");

                        if (rbtnNEW.Checked)
                        {
                            GETSERIESBIND();
                        }

                        cmbFIRM.Focus();
                    }
                }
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
        /// Opens the voucher viewer for the loaded entry. It hands over the number box, date picker
        /// and type list themselves, plus the print format from the settings file. Only MODIFY mode
        /// with a number shown does anything.
        /// </summary>
        private void toolStripView_Click(object sender, EventArgs e)
        {
            if (rbtnMODIFY.Checked)
            {
                if (!string.IsNullOrEmpty(txtREFERENCENO.Text.Trim()))
                {
                    TRANSPORTMANAGEMENTSOFTWARE.REPORT.VIEWVOUCHERPRINTFORM form = new TRANSPORTMANAGEMENTSOFTWARE.REPORT.VIEWVOUCHERPRINTFORM();
                    delPASSVOUCHERDATA delegatedata = form.DBVOUCHERDATA;
                    delegatedata(txtREFERENCENO, dateREFERENCE, "DAYBOOKVOUCHER", arreceiptformat, cmbDBTYPE, session, cmbFIRM, organization);
                    form.Show();
                }
            }
        }

        /// <summary>
        /// Reprints the loaded entry. Only MODIFY mode with a number shown prints.
        /// </summary>
        private void toolStripPrint_Click(object sender, EventArgs e)
        {
            if (rbtnMODIFY.Checked)
            {
                if (!string.IsNullOrEmpty(txtREFERENCENO.Text.Trim()))
                {
                    GETPRINT();
                }
            }
        }

        /// <summary>
        /// Prints the entry on screen straight to the default printer. The header and footer text
        /// come from the subfirm's header-footer row, and the file defaults are used when no row
        /// exists. The report file is picked by print format and type.
        /// </summary>
        private void GETPRINT()
        {
            try
            {
                sno = "Developed by TELRONO - +91-9000000000";

                // The header-footer row is looked up by subfirm only.
                string qry = "select BILLHEADER,BILLFOOTER,IMAGEPATH,PRINTIMAGE from TELRONO_HEADERFOOTER where SUBFIRM=@SUBFIRM";
                da = new SqlDataAdapter(qry, con);
                da.SelectCommand.Parameters.AddWithValue("@SUBFIRM", cmbFIRM.Text.Trim());
                ds = new DataSet();
                da.Fill(ds, "TELRONO_HEADERFOOTER");
                if (ds.Tables["TELRONO_HEADERFOOTER"].Rows.Count > 0)
                {
                    bheader = ds.Tables["TELRONO_HEADERFOOTER"].Rows[0]["BILLHEADER"].ToString();
                    bfooter = ds.Tables["TELRONO_HEADERFOOTER"].Rows[0]["BILLFOOTER"].ToString();
                    imagepath = ds.Tables["TELRONO_HEADERFOOTER"].Rows[0]["IMAGEPATH"].ToString();
                    // A NULL PRINTIMAGE is read as false, so image printing is off.
                    printimage = ds.Tables["TELRONO_HEADERFOOTER"].Rows[0]["PRINTIMAGE"] != DBNull.Value && Convert.ToBoolean(ds.Tables["TELRONO_HEADERFOOTER"].Rows[0]["PRINTIMAGE"]);
                    doctorname = "";

                }
                else
                {
                    // Without a header-footer row, the logo path falls back to a fixed file and
                    // image printing is off.
                    bheader = "";
                    bfooter = "";
                    imagepath = @"C:\TMSOFTWAREREPORTS\LOGO.jpg";
                    printimage = false;
                    doctorname = "";
                }

                // Inner joins to the party master and the header-footer table mean an entry whose
                // party or subfirm has no matching row returns nothing, and nothing is printed.
                // Deleted ("D") rows are skipped. The date must equal the date on screen.
                string qry2 = "select TELRONO_TRIPHISTORY.TH_No,TELRONO_TRIPHISTORY.TH_ARReceiptNo,TELRONO_TRIPHISTORY.TH_Date,TELRONO_TRIPHISTORY.TH_BillToId,TELRONO_TRIPHISTORY.TH_PType,TELRONO_TRIPHISTORY.TH_AMOUNT,TELRONO_TRIPHISTORY.TH_ROUNDOFF,TELRONO_TRIPHISTORY.TH_PREVBALAMOUNT,TELRONO_TRIPHISTORY.TH_BALAMOUNT,TELRONO_TRIPHISTORY.TH_DR,TELRONO_TRIPHISTORY.TH_CR,TELRONO_TRIPHISTORY.TH_REMARK,TELRONO_TRIPHISTORY.TH_THStatus,TELRONO_TRIPHISTORY.Session,TELRONO_TRIPHISTORY.Firm,TELRONO_PARTYMASTER.Address,TELRONO_PARTYMASTER.PartyName,TELRONO_PARTYMASTER.MobileNo,TELRONO_PARTYMASTER.Pincode,TELRONO_PARTYMASTER.State,TELRONO_HEADERFOOTER.PRINTIMAGE,TELRONO_HEADERFOOTER.LOGOIMAGE,TELRONO_HEADERFOOTER.PRINTSIGN,TELRONO_HEADERFOOTER.SIGNIMAGE from TELRONO_TRIPHISTORY INNER JOIN TELRONO_PARTYMASTER ON TELRONO_TRIPHISTORY.TH_BillToId=TELRONO_PARTYMASTER.PartyId INNER JOIN TELRONO_HEADERFOOTER ON TELRONO_TRIPHISTORY.SubFirm=TELRONO_HEADERFOOTER.SUBFIRM WHERE TELRONO_TRIPHISTORY.TH_ARReceiptNo=@TH_ARReceiptNo AND TELRONO_TRIPHISTORY.TH_THStatus<>@TH_THStatus AND TELRONO_TRIPHISTORY.TH_Date=@TH_Date and TELRONO_TRIPHISTORY.TH_Type=@TH_Type AND TELRONO_TRIPHISTORY.Session=@Session and TELRONO_TRIPHISTORY.SubFirm=@SubFirm and TELRONO_TRIPHISTORY.Firm=@Firm";
                da = new SqlDataAdapter(qry2, con);
                da.SelectCommand.Parameters.AddWithValue("@TH_ARReceiptNo", txtREFERENCENO.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@TH_THStatus", "D");
                da.SelectCommand.Parameters.AddWithValue("@TH_Date", dateREFERENCE.Value.Date);
                da.SelectCommand.Parameters.AddWithValue("@TH_Type", this.cmbDBTYPE.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Firm", organization);
                dt = new DataTable();
                da.Fill(dt);
                // With no matching entry, the method returns without printing or showing a
                // message.
                if (dt.Rows.Count > 0)
                {
                    // Only settlement lines not marked CANCELLED are printed, matched on the
                    // entry's date as well as its number.
                    string qry1 = "SELECT SETTBILLMODE,SETTBILLAMOUNT FROM TELRONO_SETTBILLMASTER WHERE SETTBILLNO=@SETTBILLNO AND SETTBILLSTATUS<>@SETTBILLSTATUS AND SETTBILLDATE=@SETTBILLDATE AND SETTFORM=@SETTFORM AND SESSION=@SETTBILLSESSION AND SUBFIRM=@SUBFIRM AND FIRM=@SETTBILLFIRM";
                    daSETTBILL = new SqlDataAdapter(qry1, con);
                    daSETTBILL.SelectCommand.Parameters.AddWithValue("@SETTBILLNO", txtREFERENCENO.Text.Trim());
                    daSETTBILL.SelectCommand.Parameters.AddWithValue("@SETTBILLSTATUS", "CANCELLED");
                    daSETTBILL.SelectCommand.Parameters.AddWithValue("@SETTBILLDATE", dateREFERENCE.Value.Date);
                    daSETTBILL.SelectCommand.Parameters.AddWithValue("@SETTFORM", "DB SETTLEMENT");
                    daSETTBILL.SelectCommand.Parameters.AddWithValue("@SETTBILLSESSION", session);
                    daSETTBILL.SelectCommand.Parameters.AddWithValue("@SUBFIRM", cmbFIRM.Text.Trim());
                    daSETTBILL.SelectCommand.Parameters.AddWithValue("@SETTBILLFIRM", organization);
                    dsSETTBILL = new DataSet();
                    daSETTBILL.Fill(dsSETTBILL, "TELRONO_SETTBILLMASTER");

                    ReportDocument rptdoc = new ReportDocument();
                    // The file name is the format from the settings file, a dash, then the type.
                    // With the default format and PAYMENT, this gives "GA5-AR1-PAYMENT.rpt".
                    rptdoc.Load(@"C:\TMSOFTWAREREPORTS\" + arreceiptformat + "-" + cmbDBTYPE.Text.Trim() + ".rpt");
                    // The first subreport gets the settlement lines, and the main report gets the
                    // entry row with party and header-footer columns.
                    rptdoc.Subreports[0].SetDataSource(dsSETTBILL.Tables["TELRONO_SETTBILLMASTER"]);
                    rptdoc.SetDataSource(dt);
                    rptdoc.SetParameterValue("Header", organization);
                    rptdoc.SetParameterValue("SUBFIRM", cmbFIRM.Text.Trim());
                    rptdoc.SetParameterValue("BILLHEADER", bheader);
                    rptdoc.SetParameterValue("BILLFOOTER", bfooter);
                    rptdoc.SetParameterValue("IMAGEPATH", imagepath);
                    rptdoc.SetParameterValue("PRINTIMAGE", printimage);
                    rptdoc.SetParameterValue("SNO", sno);
                    PrintDocument pdoc = new PrintDocument();
                    // A new PrintDocument carries the system default printer, so the report goes
                    // there without a dialog.
                    rptdoc.PrintOptions.PrinterName = pdoc.PrinterSettings.PrinterName;
                    // One copy, collated; the page bounds 0 and 0 select all pages.
                    rptdoc.PrintToPrinter(1, true, 0, 0);
                    rptdoc.Close();
                    rptdoc.Dispose();
                }
            }
            catch (SqlException sq)
            {
                MessageBox.Show(sq.Message.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Clears the entry and the settlement lines. The bank id is blanked too, which clears the
        /// bank name through its TextChanged handler.
        /// </summary>
        private void btnRESET_Click(object sender, EventArgs e)
        {
            dgvDayBookList.DataSource = null;
            dgvDayBookList.Visible = false;
            dgvVehOwnerList.DataSource = null;
            dgvVehOwnerList.Visible = false;
            dgvSETTMODE.DataSource = null;
            dgvSETTMODE.Rows.Clear();
            txtPVNAME.Text = "";
            txtVEHICLENO.Text = "";
            vehtype = "";
            txtBILLNO.Text = "";
            txtAMOUNT.Text = "0.00";
            cmbDBHEAD.Text = "";
            cmbSETTMODE.Text = "";
            txtSETTAMOUNT.Text = "";
            txtSETTREMARK.Text = "";
            lblBankId.Text = "";
            settamount = 0.00;
            label24.Text = "(0.00)";
            txtREFERENCENO.Text = "";
            txtPVID.Text = "";
            txtREMARK.Text = "";
            dateREFERENCE.Text = DateTime.Now.ToString("dd/MM/yyyy");

            // In NEW mode a fresh preview number is fetched. In MODIFY mode the number stays empty
            // until one is picked with F1.
            if (rbtnNEW.Checked)
            {
                GETSERIESBIND();
            }

            // Recomputes over the emptied grid, so settamount and the label agree.
            CALCULATESETTAMOUNT();
            cmbFIRM.Focus();
        }

        /// <summary>
        /// Same reset as the RESET button, run from the toolbar.
        /// </summary>
        private void toolStripNew_Click(object sender, EventArgs e)
        {
            dgvDayBookList.DataSource = null;
            dgvDayBookList.Visible = false;
            dgvVehOwnerList.DataSource = null;
            dgvVehOwnerList.Visible = false;
            dgvSETTMODE.DataSource = null;
            dgvSETTMODE.Rows.Clear();
            txtPVNAME.Text = "";
            txtVEHICLENO.Text = "";
            vehtype = "";
            txtBILLNO.Text = "";
            txtAMOUNT.Text = "0.00";
            cmbDBHEAD.Text = "";
            cmbSETTMODE.Text = "";
            txtSETTAMOUNT.Text = "";
            txtSETTREMARK.Text = "";
            lblBankId.Text = "";
            settamount = 0.00;
            label24.Text = "(0.00)";
            txtREFERENCENO.Text = "";
            txtPVID.Text = "";
            txtREMARK.Text = "";
            dateREFERENCE.Text = DateTime.Now.ToString("dd/MM/yyyy");

            if (rbtnNEW.Checked)
            {
                GETSERIESBIND();
            }

            CALCULATESETTAMOUNT();
            cmbFIRM.Focus();
        }

        /// <summary>
        /// Cancels the loaded entry without removing rows. The header is marked "D" with the
        /// current user in TH_CUid, and its settlement lines are marked CANCELLED. Only MODIFY mode
        /// acts, and there is no confirmation prompt.
        /// </summary>
        private void btnDELETE_Click(object sender, EventArgs e)
        {
            try
            {
                if (rbtnMODIFY.Checked)
                {
                    if (string.IsNullOrEmpty(txtREFERENCENO.Text.Trim()))
                    {
                        toolTip.ToolTipTitle = "EMPTY";
                        toolTip.Show("REFERENCE NO. SHOULDN'T EMPTY", txtREFERENCENO);
                        txtREFERENCENO.Focus();
                    }
                    else
                    {
                        // The same five keys as the update, so only this type's entry is marked.
                        string qry = "update TELRONO_TRIPHISTORY set TH_THStatus=@TH_THStatus,TH_CUid=@TH_CUid where TH_ARReceiptNo=@TH_ARReceiptNo and TH_Type=@TH_Type and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";
                        cmd = new SqlCommand(qry, con);
                        cmd.Parameters.AddWithValue("@TH_THStatus", "D");
                        cmd.Parameters.AddWithValue("@TH_CUid", buid);
                        cmd.Parameters.AddWithValue("@TH_ARReceiptNo", this.txtREFERENCENO.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_Type", this.cmbDBTYPE.Text.Trim());
                        cmd.Parameters.AddWithValue("@Session", this.session);
                        cmd.Parameters.AddWithValue("@SubFirm", this.cmbFIRM.Text.Trim());
                        cmd.Parameters.AddWithValue("@Firm", this.organization);
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();

                        // Settlement lines are matched by number, form tag, session, subfirm and
                        // firm, as in the modify delete.
                        string qry1 = "update TELRONO_SETTBILLMASTER set SETTBILLSTATUS=@SETTBILLSTATUS where SETTBILLNO=@SETTBILLNO and SETTFORM=@SETTFORM and SESSION=@SESSION and SUBFIRM=@SUBFIRM and FIRM=@FIRM";
                        cmd = new SqlCommand(qry1, con);
                        cmd.Parameters.AddWithValue("@SETTBILLSTATUS", "CANCELLED");
                        cmd.Parameters.AddWithValue("@SETTBILLNO", this.txtREFERENCENO.Text.Trim());
                        cmd.Parameters.AddWithValue("@SETTFORM", "DB SETTLEMENT");
                        cmd.Parameters.AddWithValue("@SESSION", this.session);
                        cmd.Parameters.AddWithValue("@SUBFIRM", this.cmbFIRM.Text.Trim());
                        cmd.Parameters.AddWithValue("@FIRM", this.organization);
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();

                        // Logged before the fields are cleared, while the number and amount are
                        // still on screen.
                        CAPTUREOPERATIONALLOG("CANCEL");

                        MessageBox.Show("DAYBOOK " + cmbDBTYPE.Text.Trim() + " DELETED SUCCESSFULLY");

                        dgvDayBookList.DataSource = null;
                        dgvDayBookList.Visible = false;
                        dgvVehOwnerList.DataSource = null;
                        dgvVehOwnerList.Visible = false;
                        dgvSETTMODE.DataSource = null;
                        dgvSETTMODE.Rows.Clear();
                        txtPVNAME.Text = "";
                        txtVEHICLENO.Text = "";
                        txtBILLNO.Text = "";
                        txtAMOUNT.Text = "0.00";
                        cmbDBHEAD.Text = "";
                        // Restores the amount caption.
                        label6.Text = "AMOUNT";
                        settamount = 0.00;
                        label24.Text = "(0.00)";
                        txtREFERENCENO.Text = "";
                        cmbSETTMODE.Text = "";
                        txtSETTAMOUNT.Text = "";
                        txtSETTREMARK.Text = "";
                        txtPVID.Text = "";
                        txtREMARK.Text = "";
                        dateREFERENCE.Text = DateTime.Now.ToString("dd/MM/yyyy");

                        if (rbtnNEW.Checked)
                        {
                            GETSERIESBIND();
                        }

                        cmbFIRM.Focus();
                    }
                }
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
        /// Closes only after the user confirms with OK.
        /// </summary>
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
        /// KeyPreview is on, so these keys reach the form before the focused control. All shortcuts
        /// are skipped while either pop-up list is visible, so Enter and arrows then act on the
        /// list.
        /// </summary>
        private void DAYBOOKMANAGEMENT_KeyDown(object sender, KeyEventArgs e)
        {
            if (!dgvDayBookList.Visible && !dgvVehOwnerList.Visible)
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // Enter on an empty mode box jumps to SAVE, which ends line entry. With a mode
                    // typed, Enter moves on to the amount as usual.
                    if (cmbSETTMODE.Focused)
                    {
                        if (e.KeyCode == System.Windows.Forms.Keys.Enter || e.KeyCode == Keys.Tab)
                        {
                            if (string.IsNullOrEmpty(cmbSETTMODE.Text.Trim()))
                            {
                                btnSAVE.Focus();
                            }
                            else
                            {
                                e.SuppressKeyPress = true;
                                // Moves forward through tab stops, including nested controls, and
                                // wraps from the last control to the first. SuppressKeyPress stops
                                // the Enter from also reaching the control.
                                this.SelectNextControl(this.ActiveControl, true, true, true, true);
                            }
                        }
                    }
                    else
                    {
                        e.SuppressKeyPress = true;
                        this.SelectNextControl(this.ActiveControl, true, true, true, true);
                    }
                }
                if (e.KeyCode == Keys.Escape)
                {
                    // Escape asks before closing. Cancel leaves the form open.
                    DialogResult result1 = MessageBox.Show("DO YOU WANT TO CLOSE ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
                    if (result1 == DialogResult.OK)
                    {
                        this.Close();
                    }
                    if (result1 == DialogResult.Cancel)
                    {
                        return;
                    }
                }
                // F1 opens the number search only in MODIFY mode for users with the modify right.
                // The date flag from the settings file and the current date go with it.
                if (e.KeyCode == Keys.F1 && rbtnMODIFY.Checked && modifydaybook)
                {
                    helptext = "DayBook Series Profile";
                    arreceiptdate = dateREFERENCE.Text;
                    SEARCHFORM form = new SEARCHFORM(this);
                    delPassPGSSUBFIRM delegatedata = form.TXTPGSSUBFMDATA;
                    delegatedata(helptext, arreceiptdatenb, arreceiptdate, cmbDBTYPE, session, cmbFIRM, organization);
                    form.Owner = this;
                    form.Show();
                }

                // F3 opens the bank search only when the current settlement mode needs bank
                // details.
                if (e.KeyCode == Keys.F3 && bankinfo == "True")
                {
                    helptext = "DayBook Bank Profile";
                    SEARCHFORM form = new SEARCHFORM(this);
                    delPassPV delegatedata = form.TXTPDATA;
                    delegatedata(helptext, session, cmbFIRM, organization);
                    form.Owner = this;
                    form.Show();
                }

                if (e.Alt && e.KeyCode == Keys.T)
                {
                    RECEIPTPAYMENTHISTORY form = new RECEIPTPAYMENTHISTORY(this);
                    delPASSPVDATA delegatedata = form.PVDATA;
                    delegatedata(txtPVID, session, cmbFIRM, organization);
                    form.Show();
                }

                if (e.Alt && e.KeyCode == Keys.L)
                {
                    frmdt = dateREFERENCE.Text;
                    todt = dateREFERENCE.Text;
                    partyname = txtPVNAME.Text;
                    partycode = txtPVID.Text.Trim();
                    sdw = "N";
                    REPORT.PARTYOUTSTANDINGLEDGERFORM form = new TRANSPORTMANAGEMENTSOFTWARE.REPORT.PARTYOUTSTANDINGLEDGERFORM(this);
                    delPASSDATA delegatedata = form.DATA;
                    delegatedata("DAYBOOK MANAGEMENT", frmdt, todt, partyname, partycode, sdw, pvtype, session, cmbFIRM, organization);
                    form.Show();
                }

                // Alt+1 reloads the head and settlement-mode lists. Clearing them empties any text
                // typed in those boxes.
                if (e.Alt && e.KeyCode == Keys.D1)
                {
                    DBHEADBIND();
                    SETTMODEBIND();
                }
            }
        }

        /// <summary>
        /// Blocks Delete, so the firm cannot be erased from the keyboard.
        /// </summary>
        private void cmbFIRM_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Swallows typed characters, so the firm changes only by picking from the list.
        /// </summary>
        private void cmbFIRM_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Swallows typed characters, so the type can only be picked from PAYMENT and RECEIPT.
        /// </summary>
        private void cmbDBTYPE_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void cmbDBTYPE_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Any type change relabels the number field and clears the entry and its lines. In NEW
        /// mode it fetches a number from the procedure that matches the new type.
        /// </summary>
        private void cmbDBTYPE_TextChanged(object sender, EventArgs e)
        {
            label1.Text = cmbDBTYPE.Text.Trim().Equals("RECEIPT") ? "RECEIPT NO.(F1)" : "PAYMENT NO.(F1)";
            dgvDayBookList.DataSource = null;
            dgvDayBookList.Visible = false;
            dgvVehOwnerList.DataSource = null;
            dgvVehOwnerList.Visible = false;
            dgvSETTMODE.DataSource = null;
            dgvSETTMODE.Rows.Clear();
            CALCULATESETTAMOUNT();
            // Reset to "Creditor" here. Leaving an empty ledger id sets "Debtor" instead.
            pvtype = "Creditor";
            txtPVID.Text = "";
            txtPVNAME.Text = "";
            txtVEHICLENO.Text = "";
            vehtype = "";
            txtBILLNO.Text = "";
            txtAMOUNT.Text = "0.00";
            cmbSETTMODE.Text = "";
            cmbDBHEAD.Text = "";
            txtREFERENCENO.Text = "";
            txtREMARK.Text = "";
            dateREFERENCE.Text = DateTime.Now.ToString("dd/MM/yyyy");

            if (rbtnNEW.Checked)
            {
                GETSERIESBIND();
            }
        }

        /// <summary>
        /// CheckedChanged also fires when the button is unchecked, so work happens only on becoming
        /// checked. The number is not blanked because GETSERIESBIND writes a fresh one.
        /// </summary>
        private void rbtnNEW_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnNEW.Checked)
            {
                dgvDayBookList.DataSource = null;
                dgvDayBookList.Visible = false;
                dgvVehOwnerList.DataSource = null;
                dgvVehOwnerList.Visible = false;
                dgvSETTMODE.DataSource = null;
                dgvSETTMODE.Rows.Clear();
                CALCULATESETTAMOUNT();
                pvtype = "Creditor";
                txtPVID.Text = "";
                txtPVNAME.Text = "";
                txtVEHICLENO.Text = "";
                vehtype = "";
                txtBILLNO.Text = "";
                txtAMOUNT.Text = "0.00";
                cmbSETTMODE.Text = "";
                cmbDBHEAD.Text = "";
                txtREMARK.Text = "";
                dateREFERENCE.Text = DateTime.Now.ToString("dd/MM/yyyy");
                
                GETSERIESBIND();
                cmbFIRM.Focus();
            }
        }

        /// <summary>
        /// Clears the number as well, so a number must be chosen through F1 or the help icon before
        /// anything can be saved, printed or deleted. Nothing is cleared for users without the
        /// modify right.
        /// </summary>
        private void rbtnMODIFY_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnMODIFY.Checked && modifydaybook)
            {
                dgvDayBookList.DataSource = null;
                dgvDayBookList.Visible = false;
                dgvVehOwnerList.DataSource = null;
                dgvVehOwnerList.Visible = false;
                dgvSETTMODE.DataSource = null;
                dgvSETTMODE.Rows.Clear();
                CALCULATESETTAMOUNT();
                pvtype = "Creditor";
                txtREFERENCENO.Text = "";
                txtPVID.Text = "";
                txtPVNAME.Text = "";
                txtVEHICLENO.Text = "";
                vehtype = "";
                txtBILLNO.Text = "";
                txtAMOUNT.Text = "0.00";
                cmbSETTMODE.Text = "";
                cmbDBHEAD.Text = "";
                txtREMARK.Text = "";
                cmbFIRM.Focus();
            }
        }

        /// <summary>
        /// Mouse version of F1, with the same mode and permission test.
        /// </summary>
        private void pbBILLHELP_Click(object sender, EventArgs e)
        {
            if (rbtnMODIFY.Checked && modifydaybook)
            {
                helptext = "DayBook Series Profile";
                arreceiptdate = dateREFERENCE.Text;
                SEARCHFORM form = new SEARCHFORM(this);
                delPassPGSSUBFIRM delegatedata = form.TXTPGSSUBFMDATA;
                delegatedata(helptext, arreceiptdatenb, arreceiptdate, cmbDBTYPE, session, cmbFIRM, organization);
                form.Owner = this;
                form.Show();
            }
        }

        private void pbPVHELP_Click(object sender, EventArgs e)
        {
            helptext = "DayBook Party Profile";
            SEARCHFORM form = new SEARCHFORM(this);
            delPassPV delegatedata = form.TXTPDATA;
            delegatedata(helptext, session, cmbFIRM, organization);
            form.Owner = this;
            form.Show();
        }

        /// <summary>
        /// Opens the bank search. The icon is enabled only for modes that need bank details.
        /// </summary>
        private void pbBANKHELP_Click(object sender, EventArgs e)
        {
            helptext = "DayBook Bank Profile";
            SEARCHFORM form = new SEARCHFORM(this);
            delPassPV delegatedata = form.TXTPDATA;
            delegatedata(helptext, session, cmbFIRM, organization);
            form.Owner = this;
            form.Show();
        }

        /// <summary>
        /// Wired to the daybook amount box. It lets through digits, control keys such as Backspace,
        /// and a single dot; a second dot is rejected because the text already holds one.
        /// </summary>
        private void txtPREVBALAMT_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTip.Hide(txtAMOUNT);

            if (e.KeyChar == '.')
            {
                if (txtAMOUNT.Text.Trim().Contains("."))
                {
                    e.Handled = true;
                    return;
                }
            }
            else if (!(Char.IsDigit(e.KeyChar) || Char.IsControl(e.KeyChar) || e.KeyChar == '.'))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same filter for the line amount: digits, control keys and at most one dot.
        /// </summary>
        private void txtSETTAMOUNT_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTip.Hide(txtSETTAMOUNT);

            if (e.KeyChar == '.')
            {
                if (txtSETTAMOUNT.Text.Trim().Contains("."))
                {
                    e.Handled = true;
                    return;
                }
            }
            else if (!(Char.IsDigit(e.KeyChar) || Char.IsControl(e.KeyChar) || e.KeyChar == '.'))
            {
                e.Handled = true;
            }
        }

        private void cmbSETTMODE_MouseClick(object sender, MouseEventArgs e)
        {
            toolTip.Hide(cmbSETTMODE);
        }

        /// <summary>
        /// Bank names are read from the party master by id. When no party matches, the name box is
        /// cleared.
        /// </summary>
        private void lblBankId_TextChanged(object sender, EventArgs e)
        {
            try
            {
                string qry1 = "select PartyName from TELRONO_PARTYMASTER where PartyId=@PartyId";
                da = new SqlDataAdapter(qry1, con);
                da.SelectCommand.Parameters.AddWithValue("@PartyId", lblBankId.Text.Trim());
                dsBANKNAME = new DataSet();
                da.Fill(dsBANKNAME, "TELRONO_PARTYMASTER");
                if (dsBANKNAME.Tables["TELRONO_PARTYMASTER"].Rows.Count > 0)
                {
                    txtBANKNAME.Text = dsBANKNAME.Tables["TELRONO_PARTYMASTER"].Rows[0]["PartyName"].ToString();
                }
                else
                {
                    txtBANKNAME.Text = "";
                }
            }
            catch (SqlException sq)
            {
                MessageBox.Show(sq.Message, "ERROR 1434", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR 1438", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Runs on every change of the mode text, typed or set in code. It reads the mode's cheque,
        /// bank and lock flags and enables the matching fields. For "Cash" it shows the cash
        /// balance.
        /// </summary>
        private void cmbSETTMODE_TextChanged(object sender, EventArgs e)
        {
            try
            {
                txtSETTAMOUNT.Enabled = true;
                string qry = "select ChequeInfo, BankInfo, LockInfo from TELRONO_SETTLEMENTMASTER where Settlement_Code=@Settlement_Code";
                da = new SqlDataAdapter(qry, con);
                da.SelectCommand.Parameters.AddWithValue("@Settlement_Code", this.cmbSETTMODE.Text.Trim());
                dsSETTINFO = new DataSet();
                da.Fill(dsSETTINFO, "TELRONO_SETTLEMENTMASTER");

                if (dsSETTINFO.Tables["TELRONO_SETTLEMENTMASTER"].Rows.Count > 0)
                {
                    // The flag is compared as text, so only a value whose text is exactly "True"
                    // counts as on.
                    if (dsSETTINFO.Tables["TELRONO_SETTLEMENTMASTER"].Rows[0]["ChequeInfo"].ToString().Equals("True"))
                    {
                        chequeinfo = "True";
                        txtCHEQUE.Enabled = true;
                    }
                    else
                    {
                        chequeinfo = "False";
                        txtCHEQUE.Text = "";
                        txtCHEQUE.Enabled = false;
                    }

                    if (dsSETTINFO.Tables["TELRONO_SETTLEMENTMASTER"].Rows[0]["BankInfo"].ToString().Equals("True"))
                    {
                        bankinfo = "True";
                        txtBANKNAME.Enabled = true;
                        pbBANKHELP.Enabled = true;
                    }
                    else
                    {
                        // A mode without bank details drops any chosen bank. Blanking the id also
                        // clears the name through lblBankId_TextChanged.
                        bankinfo = "False";
                        txtBANKNAME.Enabled = false;
                        lblBankId.Text = "";
                        pbBANKHELP.Enabled = false;
                    }

                    // bool.Parse throws on anything but "True" or "False". A NULL flag reads as
                    // empty text and ends up in the catch below.
                    lockinfo = bool.Parse(dsSETTINFO.Tables["TELRONO_SETTLEMENTMASTER"].Rows[0]["LockInfo"].ToString());

                    // Same date lock as dateREFERENCE_ValueChanged, applied when the mode changes.
                    if (modifylockpayment && lockinfo)
                    {
                        if (DateTime.Now.Date > dateREFERENCE.Value.Date)
                        {
                            if (rbtnNEW.Checked)
                            {
                                txtSETTAMOUNT.Text = "0.00";
                            }

                            txtSETTAMOUNT.Enabled = false;
                        }
                    }

                    // The comparison is exact, so only the text "Cash" with this casing shows the
                    // balance.
                    if (cmbSETTMODE.Text.Trim().Equals("Cash"))
                    {
                        label16.Text = TRANSPORTMANAGEMENTSOFTWARE.CLASS.RETURNCASHBAL.SendData(session, cmbFIRM.Text.Trim().ToString());
                    }
                    else
                    {
                        label16.Text = " ";
                    }
                }
                else
                {
                    if (cmbSETTMODE.Text.Trim().Equals("Cash"))
                    {
                        label16.Text = TRANSPORTMANAGEMENTSOFTWARE.CLASS.RETURNCASHBAL.SendData(session, cmbFIRM.Text.Trim().ToString());
                    }
                    else
                    {
                        label16.Text = " ";
                    }

                    // An unknown or empty mode turns every extra field off and clears the cheque,
                    // bank and remark inputs.
                    chequeinfo = "False";
                    bankinfo = "False";
                    lockinfo = false;
                    txtCHEQUE.Enabled = false;
                    txtBANKNAME.Enabled = false;
                    pbBANKHELP.Enabled = false;
                    txtCHEQUE.Text = "";
                    lblBankId.Text = "";
                    txtBANKNAME.Text = "";
                    txtSETTREMARK.Text = "";
                }
            }
            catch (SqlException sq)
            {
                MessageBox.Show(sq.Message, "ERROR 1355", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR 1359", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Each key released in the bank name box opens a new bank search window.
        /// </summary>
        private void txtBANKNAME_KeyUp(object sender, KeyEventArgs e)
        {
            helptext = "DayBook Bank Profile";
            SEARCHFORM form = new SEARCHFORM(this);
            delPassPV delegatedata = form.TXTPDATA;
            delegatedata(helptext, session, cmbFIRM, organization);
            form.Owner = this;
            form.Show();
        }

        /// <summary>
        /// Blanking the id also empties the bank name through lblBankId_TextChanged.
        /// </summary>
        private void pbRESETBANK_Click(object sender, EventArgs e)
        {
            lblBankId.Text = "";
        }

        private void pbNEWPVID_Click(object sender, EventArgs e)
        {
            txtPVID.Text = "";
        }

        /// <summary>
        /// Clicks on header cells carry negative indexes and are ignored. Only the REMOVE button
        /// column (index 0) deletes a line, after which the total is recomputed.
        /// </summary>
        private void dgvSETTMODE_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }
            else
            {
                if (e.ColumnIndex == 0)
                {
                    dgvSETTMODE.Rows.RemoveAt(e.RowIndex);
                    CALCULATESETTAMOUNT();
                }
            }
        }

        /// <summary>
        /// Toolbar version of Alt+1.
        /// </summary>
        private void toolStripReBind_Click(object sender, EventArgs e)
        {
            SETTMODEBIND();
            DBHEADBIND();
        }

        /// <summary>
        /// Numbers are issued per subfirm, so a firm change clears the entry and, in NEW mode,
        /// fetches a number for the new firm.
        /// </summary>
        private void cmbFIRM_TextChanged(object sender, EventArgs e)
        {
            dgvDayBookList.DataSource = null;
            dgvDayBookList.Visible = false;
            dgvVehOwnerList.DataSource = null;
            dgvVehOwnerList.Visible = false;
            dgvSETTMODE.DataSource = null;
            dgvSETTMODE.Rows.Clear();
            CALCULATESETTAMOUNT();
            pvtype = "Creditor";
            txtPVID.Text = "";
            txtPVNAME.Text = "";
            txtVEHICLENO.Text = "";
            vehtype = "";
            txtBILLNO.Text = "";
            txtAMOUNT.Text = "0.00";
            cmbSETTMODE.Text = "";
            dateREFERENCE.Text = DateTime.Now.ToString("dd/MM/yyyy");

            if (rbtnNEW.Checked)
            {
                GETSERIESBIND();
            }
        }

        private void txtPVID_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTip.Hide(this.txtPVID);
        }

        /// <summary>
        /// Down moves focus into the ledger list and steps one row past the selected row. It stops
        /// at the last row.
        /// </summary>
        private void txtPVID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                this.ActiveControl = dgvDayBookList;
                if (dgvDayBookList.RowCount > 0 && dgvDayBookList.SelectedRows.Count > 0)
                {
                    int bookCount = dgvDayBookList.Rows.Count;
                    int bookSelIndex = dgvDayBookList.SelectedCells[0].OwningRow.Index;

                    if (bookSelIndex == bookCount - 1)
                    {
                        return;
                    }

                    dgvDayBookList.ClearSelection();
                    dgvDayBookList.Rows[bookSelIndex + 1].Selected = true;
                    dgvDayBookList.CurrentCell = dgvDayBookList.Rows[bookSelIndex + 1].Cells[0];
                }
            }

            // Enter while the list is showing takes the first row, not the highlighted one. Cells
            // 0, 1 and 3 give the id, name and group type.
            if (e.KeyCode == Keys.Enter && dgvDayBookList.Visible == true)
            {
                if (dgvDayBookList.Rows.Count > 0)
                {
                    this.txtPVID.Text = dgvDayBookList.Rows[0].Cells[0].FormattedValue.ToString();
                    this.txtPVNAME.Text = dgvDayBookList.Rows[0].Cells[1].FormattedValue.ToString();
                    this.pvtype = dgvDayBookList.Rows[0].Cells[3].FormattedValue.ToString();
                    dgvDayBookList.Focus();
                    dgvDayBookList.Visible = false;
                    this.txtVEHICLENO.Focus();
                }
            }
        }

        private void txtPVID_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyData == (Keys.LButton | Keys.Back | Keys.Shift))
            {
                dgvDayBookList.Visible = false;
            }
        }

        /// <summary>
        /// Every key release searches again with the current text and shows the list. Row 0 is
        /// selected after binding, because DataBindingComplete clears any selection first.
        /// </summary>
        private void txtPVID_KeyUp(object sender, KeyEventArgs e)
        {
            if (!string.IsNullOrEmpty(txtPVID.Text.Trim()))
            {
                dgvDayBookList.Visible = true;
                this.dgvDayBookList.DataSource = PopulateBILLTODataGridView();

                if (dgvDayBookList.Rows.Count > 0)
                {
                    dgvDayBookList.Rows[0].Selected = true;
                    dgvDayBookList.CurrentCell = dgvDayBookList.Rows[0].Cells[0];
                }
            }
            else
            {
                this.dgvDayBookList.DataSource = null;
                dgvDayBookList.Visible = false;
            }
        }

        /// <summary>
        /// Runs the ledger search procedure with action "LEDGER" for the typed text. Empty text or
        /// a SqlException gives null, which leaves the list empty.
        /// </summary>
        private DataTable PopulateBILLTODataGridView()
        {
            try
            {
                if (!string.IsNullOrEmpty(txtPVID.Text.Trim()))
                {
                    cmd = new SqlCommand("SP_LEDGERKEYUP", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    da = new SqlDataAdapter(cmd);
                    da.SelectCommand.Parameters.AddWithValue("@Action", "LEDGER");
                    da.SelectCommand.Parameters.AddWithValue("@SearchTerm", txtPVID.Text.Trim());
                    dt = new DataTable();
                    da.Fill(dt);
                    return dt;
                }

                return null;
            }
            catch (SqlException)
            {
                return null;
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// An emptied ledger id also clears the name and sets pvtype back to "Debtor".
        /// </summary>
        private void txtPVID_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtPVID.Text.Trim()))
            {
                this.txtPVNAME.Text = "";
                pvtype = "Debtor";
            }
        }

        /// <summary>
        /// Clears the default selection after each bind. txtPVID_KeyUp then selects row 0 itself.
        /// </summary>
        private void dgvDayBookList_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvDayBookList.ClearSelection();
        }

        /// <summary>
        /// Up and Down move the selection one row. Enter takes the current row's id, name and group
        /// type and moves on to the vehicle number. Escape returns to the id box with its text
        /// selected.
        /// </summary>
        private void dgvDayBookList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
            {
                moveDayBookLedgerUp();
            }

            if (e.KeyCode == Keys.Down)
            {
                moveDayBookLedgerDown();
            }

            if (e.KeyCode == Keys.Enter && dgvDayBookList.Rows.Count > 0)
            {
                this.txtPVID.Text = dgvDayBookList.Rows[dgvDayBookList.CurrentCell.RowIndex].Cells[0].FormattedValue.ToString();
                this.txtPVNAME.Text = dgvDayBookList.Rows[dgvDayBookList.CurrentCell.RowIndex].Cells[1].FormattedValue.ToString();
                this.pvtype = dgvDayBookList.Rows[dgvDayBookList.CurrentCell.RowIndex].Cells[3].FormattedValue.ToString();
                dgvDayBookList.Visible = false;
                this.txtVEHICLENO.Focus();
            }

            if (e.KeyCode == Keys.Escape)
            {
                txtPVID.Select(0, txtPVID.Text.Trim().Length);
                txtPVID.Focus();
            }
        }

        /// <summary>
        /// Moves the selection up one row and stops at row 0. Any exception is swallowed.
        /// </summary>
        private void moveDayBookLedgerUp()
        {
            try
            {
                if (dgvDayBookList.RowCount > 0 && dgvDayBookList.SelectedRows.Count > 0)
                {
                    int btchCount = dgvDayBookList.Rows.Count;
                    int btchSelIndex = dgvDayBookList.SelectedCells[0].OwningRow.Index;

                    if (btchSelIndex == 0)
                    {
                        return;
                    }

                    dgvDayBookList.ClearSelection();
                    dgvDayBookList.Rows[btchSelIndex - 1].Selected = true;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        /// <summary>
        /// Moves the selection down one row and stops at the last row. Any exception is swallowed.
        /// </summary>
        private void moveDayBookLedgerDown()
        {
            try
            {
                if (dgvDayBookList.RowCount > 0 && dgvDayBookList.SelectedRows.Count > 0)
                {
                    int btchCount = dgvDayBookList.Rows.Count;
                    int btchSelIndex = dgvDayBookList.SelectedCells[0].OwningRow.Index;

                    if (btchSelIndex == btchCount - 1)
                    {
                        return;
                    }

                    dgvDayBookList.ClearSelection();
                    dgvDayBookList.Rows[btchSelIndex + 1].Selected = true;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        private void txtVEHICLENO_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTip.Hide(this.txtVEHICLENO);
        }

        /// <summary>
        /// Down moves focus into the vehicle list and steps one row past the selected row. It stops
        /// at the last row.
        /// </summary>
        private void txtVEHICLENO_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                this.ActiveControl = dgvVehOwnerList;
                if (dgvVehOwnerList.RowCount > 0 && dgvVehOwnerList.SelectedRows.Count > 0)
                {
                    int bookCount = dgvVehOwnerList.Rows.Count;
                    int bookSelIndex = dgvVehOwnerList.SelectedCells[0].OwningRow.Index;

                    if (bookSelIndex == bookCount - 1)
                    {
                        return;
                    }

                    dgvVehOwnerList.ClearSelection();
                    dgvVehOwnerList.Rows[bookSelIndex + 1].Selected = true;
                    dgvVehOwnerList.CurrentCell = dgvVehOwnerList.Rows[bookSelIndex + 1].Cells[0];
                }
            }

            // Enter while the list is showing takes the first row. Cell 0 is the vehicle number
            // and cell 1 its type.
            if (e.KeyCode == Keys.Enter && dgvVehOwnerList.Visible == true)
            {
                if (dgvVehOwnerList.Rows.Count > 0)
                {
                    this.txtVEHICLENO.Text = dgvVehOwnerList.Rows[0].Cells[0].FormattedValue.ToString();
                    this.vehtype = dgvVehOwnerList.Rows[0].Cells[1].FormattedValue.ToString();
                    dgvVehOwnerList.Focus();
                    dgvVehOwnerList.Visible = false;
                    this.txtAMOUNT.Focus();
                }
            }
        }

        private void txtVEHICLENO_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyData == (Keys.LButton | Keys.Back | Keys.Shift))
            {
                dgvVehOwnerList.Visible = false;
            }
        }

        /// <summary>
        /// Every key release searches again and shows the list, then selects row 0 after
        /// DataBindingComplete has cleared the selection.
        /// </summary>
        private void txtVEHICLENO_KeyUp(object sender, KeyEventArgs e)
        {
            if (!string.IsNullOrEmpty(txtVEHICLENO.Text.Trim()))
            {
                dgvVehOwnerList.Visible = true;
                this.dgvVehOwnerList.DataSource = PopulateVehicleNoDataGridView();

                if (dgvVehOwnerList.Rows.Count > 0)
                {
                    dgvVehOwnerList.Rows[0].Selected = true;
                    dgvVehOwnerList.CurrentCell = dgvVehOwnerList.Rows[0].Cells[0];
                }
            }
            else
            {
                this.dgvVehOwnerList.DataSource = null;
                dgvVehOwnerList.Visible = false;
            }
        }

        /// <summary>
        /// Same search procedure as the ledger list, with action "VEHICLE". Empty text or a
        /// SqlException gives null.
        /// </summary>
        private DataTable PopulateVehicleNoDataGridView()
        {
            try
            {
                if (!string.IsNullOrEmpty(txtVEHICLENO.Text.Trim()))
                {
                    cmd = new SqlCommand("SP_LEDGERKEYUP", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    da = new SqlDataAdapter(cmd);
                    da.SelectCommand.Parameters.AddWithValue("@Action", "VEHICLE");
                    da.SelectCommand.Parameters.AddWithValue("@SearchTerm", txtVEHICLENO.Text.Trim());
                    dt = new DataTable();
                    da.Fill(dt);
                    return dt;
                }

                return null;
            }
            catch (SqlException)
            {
                return null;
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// An emptied vehicle number also drops the stored vehicle type.
        /// </summary>
        private void txtVEHICLENO_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtVEHICLENO.Text.Trim()))
            {
                this.vehtype = "";
            }
        }

        private void dgvVehOwnerList_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvVehOwnerList.ClearSelection();
        }

        /// <summary>
        /// Up and Down move the selection. Enter takes the current row's number and type and moves
        /// on to the amount. Escape returns to the vehicle box with its text selected.
        /// </summary>
        private void dgvVehOwnerList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
            {
                moveVNumberLedgerUp();
            }

            if (e.KeyCode == Keys.Down)
            {
                moveVNumberLedgerDown();
            }

            if (e.KeyCode == Keys.Enter && dgvVehOwnerList.Rows.Count > 0)
            {
                this.txtVEHICLENO.Text = dgvVehOwnerList.Rows[dgvVehOwnerList.CurrentCell.RowIndex].Cells[0].FormattedValue.ToString();
                this.vehtype = dgvVehOwnerList.Rows[dgvVehOwnerList.CurrentCell.RowIndex].Cells[1].FormattedValue.ToString();
                dgvVehOwnerList.Visible = false;
                this.txtAMOUNT.Focus();
            }

            if (e.KeyCode == Keys.Escape)
            {
                txtVEHICLENO.Select(0, txtVEHICLENO.Text.Trim().Length);
                txtVEHICLENO.Focus();
            }
        }

        /// <summary>
        /// Moves the selection up one row and stops at row 0. Any exception is swallowed.
        /// </summary>
        private void moveVNumberLedgerUp()
        {
            try
            {
                if (dgvVehOwnerList.RowCount > 0 && dgvVehOwnerList.SelectedRows.Count > 0)
                {
                    int btchCount = dgvVehOwnerList.Rows.Count;
                    int btchSelIndex = dgvVehOwnerList.SelectedCells[0].OwningRow.Index;

                    if (btchSelIndex == 0)
                    {
                        return;
                    }

                    dgvVehOwnerList.ClearSelection();
                    dgvVehOwnerList.Rows[btchSelIndex - 1].Selected = true;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        /// <summary>
        /// Moves the selection down one row and stops at the last row. Any exception is swallowed.
        /// </summary>
        private void moveVNumberLedgerDown()
        {
            try
            {
                if (dgvVehOwnerList.RowCount > 0 && dgvVehOwnerList.SelectedRows.Count > 0)
                {
                    int btchCount = dgvVehOwnerList.Rows.Count;
                    int btchSelIndex = dgvVehOwnerList.SelectedCells[0].OwningRow.Index;

                    if (btchSelIndex == btchCount - 1)
                    {
                        return;
                    }

                    dgvVehOwnerList.ClearSelection();
                    dgvVehOwnerList.Rows[btchSelIndex + 1].Selected = true;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        /// <summary>
        /// Writes one operational-log record from the values currently on the form: prefix, number,
        /// type, amount, head and firm. The zero strings fill the amount slots this form does not
        /// use. Callers run it before clearing the form.
        /// </summary>
        private void CAPTUREOPERATIONALLOG(string operationaltype)
        {
            CLASS.OperationalLog.SaveOperationalLog("DAYBOOK MANAGEMENT", operationaltype, seriesprefix, txtREFERENCENO.Text.Trim().ToString(), cmbDBTYPE.Text.Trim().ToString(), userid, mname, "0.00", "0.00", "0.00", "0.00", "0.00", "0.00", "0.00", "0.00", txtAMOUNT.Text.Trim().ToString(), "", cmbDBHEAD.Text.Trim().ToString(), cmbFIRM.Text.Trim().ToString(), organization, session);
        }

        /// <summary>
        /// Signature of the ledger form's data method. It gets the caller's title, date range,
        /// party, a flag, party type, session, the firm ComboBox and the organization.
        /// </summary>
        public delegate void delPASSDATA(string passfrmtext, string fdt, string tdt, string party, string pcode, string dw, string partytype, string ssn, ComboBox sbfm, string fm);
        /// <summary>
        /// Signature of the history form's method. It gets the ledger id TextBox itself plus
        /// session, firm ComboBox and organization.
        /// </summary>
        public delegate void delPASSPVDATA(TextBox txtid, string ssn, ComboBox sbfm, string fm);
        /// <summary>
        /// Signature of the voucher viewer's method. It gets the number box, date picker and type
        /// list themselves, plus the form tag and print format.
        /// </summary>
        public delegate void delPASSVOUCHERDATA(TextBox voucherno, DateTimePicker voucherdate, string frmtype, string prntformat, ComboBox dbtype, string ssn, ComboBox subfm, string fm);
        public delegate void delPassPGB(string strhelp, string bdenb, string bdate, string ssn, string fm);
        /// <summary>
        /// Signature used to open the number search. It gets the help text, the date flag, the
        /// date, the type list, session, firm ComboBox and organization.
        /// </summary>
        public delegate void delPassPGSSUBFIRM(string strhelp, string bdenb, string bdate, ComboBox dbtype, string ssn, ComboBox sbfm, string fm);
        /// <summary>
        /// Signature used to open the party and bank searches. It gets the help text, session, firm
        /// ComboBox and organization.
        /// </summary>
        public delegate void delPassPV(string strhelp, string ssn, ComboBox sbfm, string fm);

    }
}
