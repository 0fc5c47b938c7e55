/*
 * Receipt voucher form that records a payment received from a party as one AR row in
 * TELRONO_TRIPHISTORY plus one row in TELRONO_SETTBILLMASTER, and that can reload, update,
 * soft-delete and print such a receipt. Every query shares one SqlConnection, which each method
 * closes in its finally block, while the data adapters open it on demand. Before Load runs, the
 * caller must pass user data through DATA and set a LOGIN form as Owner; Load then reads the firm,
 * session and user from that owner and the options from an ini file. Picking a party runs
 * GETADVBAL, which rebuilds the running balance and the bill list. Saving in NEW mode takes a
 * fresh number from a stored procedure, while MODIFY mode rewrites, inside a transaction, the rows
 * of a receipt loaded by PassARReceiptNo.
 */
using CrystalDecisions.CrystalReports.Engine;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using TRANSPORTMANAGEMENTSOFTWARE.CLASS;
using TRANSPORTMANAGEMENTSOFTWARE.REPORT;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class RECEIPTVOUCHERTWO : Form
    {
        #region
        /// <summary>
        /// Supplies the connection string through CreateConnection in the constructor; after that,
        /// only con is used.
        /// </summary>
        private DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// The one connection that every query here shares. Methods open it only around
        /// ExecuteNonQuery or a transaction and close it in finally. SqlDataAdapter.Fill opens a
        /// closed connection itself and closes it again, so the Fill calls need no explicit Open.
        /// </summary>
        private SqlConnection con;
        /// <summary>
        /// da is reused by nearly every query, so its command and parameters belong to whichever
        /// query ran last; daSETTBILL is kept apart for the print subreport.
        /// </summary>
        private SqlDataAdapter da, daSETTBILL;
        private SqlCommand cmd;
        /// <summary>
        /// Each lookup builds a fresh DataSet and names its table, and the later Rows lookups must
        /// use that same table name or the indexer returns null.
        /// </summary>
        private DataSet ds, dsCMPINFO, dsTOPDATE, dsSETTMODE, dsOPNBAL, dsARINFO, dsARPVID, dsSETTBILL, dsSETTINFO, dsBANKNAME, dsBILLNO;
        private DataTable dt, dtARSETTLE, dtMSCB, dtMENU;
        private ToolTip toolTip = new ToolTip();
        private DateTime dtReceipt, dttoday;
        /// <summary>
        /// modifyreceipt and modifyreceiptdate start true and modifylockpayment starts false. Load
        /// keeps these defaults for Admin and T users and otherwise takes them from
        /// TELRONO_USERPERMISSION. lockinfo mirrors the LockInfo flag of the settlement mode
        /// currently shown in cmbSETTMODE.
        /// </summary>
        private bool printimage, modifyreceipt = true, modifyreceiptdate = true, modifylockpayment, lockinfo;

        private string helptext = "";
        /// <summary>
        /// Most of these strings are state shared between handlers. session, organization and buid
        /// come from the LOGIN owner in Load, and arreceiptformat, arreceiptdatenb,
        /// checkaronesettmode and showdqrinar are overwritten there from SETTING.ini. pvtype,
        /// vehtype, seriesprefix, obuid and saveviaremark are filled when a party, vehicle or
        /// receipt is picked, and they go into the saved rows. chequeinfo and bankinfo hold the
        /// text True or False as set by cmbSETTMODE_TextChanged.
        /// </summary>
        private string userid, password, gettype, userlevel, mname, session, organization, date, arreceiptdate = "", arreceiptdatenb = "N", arreceiptdatetop = "N",
                       buid = "", obuid = "", getcdr, getccr, frmdt, todt, doctorname = "", pvtype = "Creditor", partyname, partycode, imagepath, checkaronesettmode = "Y",
                       cmparsettamt = "Y", dramt = "0.00", cramt = "0.00", sdw = "N", arreceiptformat = "GA5-AR1", sno = "", bheader = "", bfooter = "",
                       chequeinfo = "False", bankinfo = "False", rpinvoiceno = "", seriesprefix = "", saveviaremark = "OFFLINE",
                       showdqrinar = "N", vehtype = "";

        /// <summary>
        /// Index of the grid row just appended in btnSETTADD_Click, read back right after Rows.Add
        /// so its cells can be filled.
        /// </summary>
        private int rowSETT;
        /// <summary>
        /// Index of a settlement grid row whose mode, cheque number and bank id match the typed
        /// values, or -1 when none matches; it is reset before each search.
        /// </summary>
        private int settrowindex = -1;
        private double settamount;
        /// <summary>
        /// trAmt and tbAmt are the sums of TH_CR and TH_DR over the party's receipt rows, rebuilt
        /// by GETADVBAL. loadedcr is the TH_AMOUNT of the receipt loaded for modification; it is
        /// zeroed whenever the party id text changes and is subtracted from the balance on update.
        /// </summary>
        private double trAmt, tbAmt, loadedcr;
        #endregion

        #region
        public RECEIPTVOUCHERTWO()
        {
            // CreateConnection must run before its SqlCon is read. The form then keeps its own
            // SqlConnection, built from that connection string, instead of using dlac's object.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        #region
        /// <summary>
        /// Loads an existing receipt into the form for MODIFY mode. It clears the settlement grid
        /// and totals, then reads the first matching settlement row for mode, cheque and bank, then
        /// the AR row of TELRONO_TRIPHISTORY for date, vehicle, fuel, amount, remark, invoice and
        /// party, then the party master, and finally rebuilds the balance. Both receipt queries are
        /// keyed by number, session, cmbFIRM text and organization, so the firm box must already
        /// show the receipt's sub-firm. A number that matches nothing leaves the cleared fields as
        /// they are.
        /// </summary>
        public void PassARReceiptNo(string p)
        {
            try
            {
                // The grid is unbound before it is cleared because Rows.Clear throws on a grid
                // that is bound to a data source.
                dgvSETTMODE.DataSource = null;
                dgvSETTMODE.Rows.Clear();

                // Re-enabled here because an earlier locked-mode check may have disabled it; the
                // handlers fired below may disable it again.
                txtRECEIPTAMOUNT.Enabled = true;
                label23.Text = "0.00";                label9.Text = "0.00";                cmbSETTMODE.Text = "";                txtCHEQUE.Text = "";                lblBankId.Text = "";                txtBANKNAME.Text = "";                txtPREVBALAMT.Text = "0.00";
                // obuid and loadedcr are reset so that a failed lookup cannot carry the previous
                // receipt's creator or amount into an update; saveviaremark falls back to OFFLINE
                // when no AR row is found.
                obuid = ""; loadedcr = 0.00; saveviaremark = "OFFLINE";
                txtARRECEIPTNO.Text = p;

                string getarreceipt = "select SETTBILLMODE,SETTBILLAMOUNT,SETTCHEQUE,SETTCHEQUEDATE,SETTBANKID,SETTBANKNAME,SETTREMARK " +
                                      "from TELRONO_SETTBILLMASTER where SETTBILLNO=@SETTBILLNO and SETTFORM=@SETTFORM and SESSION=@SESSION and SUBFIRM=@SUBFIRM and FIRM=@FIRM";
                da = new SqlDataAdapter(getarreceipt, con);
                da.SelectCommand.Parameters.AddWithValue("@SETTBILLNO", txtARRECEIPTNO.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@SETTFORM", "AR SETTLEMENT");
                da.SelectCommand.Parameters.AddWithValue("@SESSION", session);
                da.SelectCommand.Parameters.AddWithValue("@SUBFIRM", cmbFIRM.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@FIRM", organization);
                dtARSETTLE = new DataTable();
                da.Fill(dtARSETTLE);
                if (dtARSETTLE.Rows.Count > 0)
                {
                    // Setting the mode text fires cmbSETTMODE_TextChanged, which clears the cheque
                    // number and bank id for modes without cheque or bank info, so the stored
                    // cheque and bank values must be assigned after this line.
                    cmbSETTMODE.Text = dtARSETTLE.Rows[0]["SETTBILLMODE"].ToString();
                    txtCHEQUE.Text = dtARSETTLE.Rows[0]["SETTCHEQUE"].ToString();
                    // Convert.ToDateTime parses the cell's text with the current culture. A NULL
                    // cheque date gives an empty string, which throws; the catch below then
                    // reports it and the rest of the receipt stays unloaded.
                    dateCHEQUE.Value = Convert.ToDateTime(dtARSETTLE.Rows[0]["SETTCHEQUEDATE"].ToString());
                    // Assigning the bank id fires lblBankId_TextChanged, which looks up a name in
                    // the party master; the next line then replaces that name with the one stored
                    // on the receipt.
                    lblBankId.Text = dtARSETTLE.Rows[0]["SETTBANKID"].ToString();
                    txtBANKNAME.Text = dtARSETTLE.Rows[0]["SETTBANKNAME"].ToString();
                }

                string GETARINFO = "select TH_Prefix,TH_BillToId,TH_PType,TH_Date,TH_RPInvoiceNo,TH_AMOUNT,TH_VehicleNo,TH_VehicleType,TH_FUELQUANTITY,TH_FUELRATE,TH_REMARK," +
                                   "TH_ERTripRemark,TH_Uid from TELRONO_TRIPHISTORY where TH_ARReceiptNo=@TH_ARReceiptNo and TH_Type=@TH_Type and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";
                da = new SqlDataAdapter(GETARINFO, con);
                da.SelectCommand.Parameters.AddWithValue("@TH_ARReceiptNo", txtARRECEIPTNO.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@TH_Type", "AR");
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Firm", organization);
                dsARINFO = new DataSet();
                da.Fill(dsARINFO, "TELRONO_TRIPHISTORY");
                if (dsARINFO.Tables["TELRONO_TRIPHISTORY"].Rows.Count > 0)
                {
                    // Setting dateARRECEIPT fires its ValueChanged handler, which may lock the
                    // amount for a past date under a locked mode; in MODIFY mode the amount text
                    // is kept and only disabled.
                    seriesprefix = dsARINFO.Tables["TELRONO_TRIPHISTORY"].Rows[0]["TH_Prefix"].ToString(); dateARRECEIPT.Value = Convert.ToDateTime(dsARINFO.Tables["TELRONO_TRIPHISTORY"].Rows[0]["TH_Date"].ToString()); txtVEHICLENO.Text = dsARINFO.Tables["TELRONO_TRIPHISTORY"].Rows[0]["TH_VehicleNo"].ToString(); vehtype = dsARINFO.Tables["TELRONO_TRIPHISTORY"].Rows[0]["TH_VehicleType"].ToString(); txtFUELQTY.Text = dsARINFO.Tables["TELRONO_TRIPHISTORY"].Rows[0]["TH_FUELQUANTITY"].ToString();
                    txtFUELRATE.Text = dsARINFO.Tables["TELRONO_TRIPHISTORY"].Rows[0]["TH_FUELRATE"].ToString(); txtRECEIPTAMOUNT.Text = dsARINFO.Tables["TELRONO_TRIPHISTORY"].Rows[0]["TH_AMOUNT"].ToString(); txtREMARK.Text = dsARINFO.Tables["TELRONO_TRIPHISTORY"].Rows[0]["TH_REMARK"].ToString();   saveviaremark = dsARINFO.Tables["TELRONO_TRIPHISTORY"].Rows[0]["TH_ERTripRemark"].ToString();
                    obuid = dsARINFO.Tables["TELRONO_TRIPHISTORY"].Rows[0]["TH_Uid"].ToString();

                    // rpinvoiceno is kept in a field because GETADVBAL, called below, rebinds the
                    // invoice list and clears its text, then puts this value back.
                    rpinvoiceno = dsARINFO.Tables["TELRONO_TRIPHISTORY"].Rows[0]["TH_RPInvoiceNo"].ToString(); cmbINVOICENO.Text = rpinvoiceno;
                    // Changing the party id fires txtPVID_TextChanged, which zeroes loadedcr, so
                    // loadedcr is assigned only at the end of this block.
                    txtPVID.Text = dsARINFO.Tables["TELRONO_TRIPHISTORY"].Rows[0]["TH_BillToId"].ToString(); 

                    string GETARINFO1 = "select PartyName,MobileNo,GroupType from TELRONO_PARTYMASTER where PartyId=@PartyId";
                    da = new SqlDataAdapter(GETARINFO1, con);
                    da.SelectCommand.Parameters.AddWithValue("@PartyId", txtPVID.Text.Trim());
                    dsARPVID = new DataSet();
                    da.Fill(dsARPVID, "TELRONO_PARTYMASTER");
                    if (dsARPVID.Tables["TELRONO_PARTYMASTER"].Rows.Count > 0)
                    {
                        txtPVNAME.Text = dsARPVID.Tables["TELRONO_PARTYMASTER"].Rows[0]["PartyName"].ToString();
                        txtPVMOBILENO.Text = dsARPVID.Tables["TELRONO_PARTYMASTER"].Rows[0]["MobileNo"].ToString();
                        pvtype = dsARPVID.Tables["TELRONO_PARTYMASTER"].Rows[0]["GroupType"].ToString();
                    }
                    // GETADVBAL replaces pvtype with the opening-balance type when that row
                    // exists. Its sums include this receipt's own TH_CR, which loadedcr removes
                    // again on update.
                    GETADVBAL();
                    // Example: a receipt of 1000.00 loaded here gives loadedcr 1000; if GETADVBAL
                    // then shows 1500.00, an update stores 500.00 as the previous balance.
                    loadedcr = Convert.ToDouble(dsARINFO.Tables["TELRONO_TRIPHISTORY"].Rows[0]["TH_AMOUNT"].ToString());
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
                // Closes the connection in every case, including after an adapter has thrown.
                con.Close();
            }
        }
        /// <summary>
        /// Runs on every change of the firm text, including the binding in BINDCOMPANY and the
        /// assignment in Load. All receipt, party, vehicle and settlement fields are cleared
        /// because every receipt query filters on the sub-firm, so values taken under another firm
        /// would not match.
        /// </summary>
        private void cmbFIRM_TextChanged(object sender, EventArgs e)
        {
            dgvReceiptList.DataSource = null;
            dgvReceiptList.Visible = false;
            dgvVehOwnerList.DataSource = null;
            dgvVehOwnerList.Visible = false;
            dgvSETTMODE.DataSource = null;
            dgvSETTMODE.Rows.Clear();

            txtARRECEIPTNO.Text = "";            txtPVID.Text = "";            txtPVNAME.Text = "";            txtPVMOBILENO.Text = "";            txtVEHICLENO.Text = ""; vehtype = "";            txtPREVBALAMT.Text = "0.00";            txtRECEIPTAMOUNT.Text = "0.00";            txtFUELQTY.Text = "0.00";            txtFUELRATE.Text = "0.00";            label23.Text = "0.00";            label9.Text = "0.00";            txtREMARK.Text = "";            cmbSETTMODE.Text = "";            txtCHEQUE.Text = "";            lblBankId.Text = "";            txtBANKNAME.Text = "";
            // With the party id now empty, GETADVBAL queries for an empty id, rebinds the invoice
            // list and refreshes the totals and balance box from whatever that returns.
            GETADVBAL();
            obuid = ""; 
            CALCULATESETTAMOUNT();

            // Only NEW mode needs a number from the series; in MODIFY mode the number comes from
            // the receipt search.
            if (rbtnNEW.Checked)
            {
                GETARRECEIPTSERIESBIND();
            }
         
        }
       
        #endregion

        /// <summary>
        /// Fills the party name, mobile and type for the given id, then recomputes the running
        /// balance and bill list, as picking the party in its box does.
        /// </summary>
        public void PassPartyCode(string p)
        {
            try
            {
                // Setting the id fires txtPVID_TextChanged, which zeroes loadedcr.
                txtPVID.Text = p;

                string getpartyinfo = "select PartyName,MobileNo,GroupType from TELRONO_PARTYMASTER where PartyId=@PartyId";
                da = new SqlDataAdapter(getpartyinfo, con);
                da.SelectCommand.Parameters.AddWithValue("@PartyId", txtPVID.Text.Trim());
                ds = new DataSet();
                // "TELRONO_PATEINT" is only the DataSet's table name and must match the lookups
                // below.
                da.Fill(ds, "TELRONO_PATEINT");
                if (ds.Tables["TELRONO_PATEINT"].Rows.Count > 0)
                {
                    txtPVNAME.Text = ds.Tables["TELRONO_PATEINT"].Rows[0]["PartyName"].ToString();
                    txtPVMOBILENO.Text = ds.Tables["TELRONO_PATEINT"].Rows[0]["MobileNo"].ToString();
                    // This party type is provisional: GETADVBAL below replaces pvtype with OpnType
                    // from the opening-balance row, or with Creditor when the party has none.
                    pvtype = ds.Tables["TELRONO_PATEINT"].Rows[0]["GroupType"].ToString();
                }
                // Runs even when the id matched no party, so the balance and bill list are rebuilt
                // for the typed id while the name and mobile boxes keep their previous text.
                GETADVBAL();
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
        /// Only sets the id; lblBankId_TextChanged then fills txtBANKNAME from the party master.
        /// </summary>
        public void PassBankCode(string p)
        {
            lblBankId.Text = p;
        }

        /// <summary>
        /// Must be called before the form loads. Load compares gettype with Admin and T and uses
        /// userid for the permission query, so a null gettype throws there and the message box
        /// reports it.
        /// </summary>
        public void DATA(string uid, string pwd, string type)
        {
            userid = uid;
            password = pwd;
            gettype = type;
        }
        private void ARSETTLEMENT_Load(object sender, EventArgs e)
        {
            try
            {
                // Owner has to be the LOGIN form. Any other owner throws InvalidCastException
                // here, and a null owner throws NullReferenceException on the next line; either
                // way the catch shows the message and the rest of the setup is skipped.
                LOGIN log = (LOGIN)Owner;
                date = log.label9.Text;
                userlevel = log.lbluserlevel.Text;
                // The organization is the part of the login caption after the first "->". Example:
                // "MAIN->UNIT A" gives "UNIT A". If the caption has no arrow, IndexOf returns -1,
                // so the substring starts at index 1 and only the first character is dropped.
                organization = log.Text.Substring(log.Text.IndexOf("->") + 2);
                session = log.label13.Text;
                buid = log.lbluid.Text;
                mname = Environment.MachineName;

                this.Text = "RECEIPT VOUCHER->" + organization;

                // Options come from a fixed ini path. ARFORMAT names the .rpt file that GETPRINT
                // loads, and ARRECEIPTDATENB is passed to the receipt search. CHECKARONESETTMODE
                // set to Y makes a settlement mode mandatory on save. SHOWDQRINAR set to Y shows
                // the fuel fields and routes focus to them after a vehicle is picked.
                IniFile ini = new IniFile("C:\\TMSOFTWAREREPORTS\\SETTING.ini");
                arreceiptformat = ini.IniReadValue("SP", "ARFORMAT");
                arreceiptdatenb = ini.IniReadValue("SP", "ARRECEIPTDATENB");
                arreceiptdatetop = ini.IniReadValue("SP", "ARRECEIPTDATETOP");
                checkaronesettmode = ini.IniReadValue("SP", "CHECKARONESETTMODE");
                cmparsettamt = ini.IniReadValue("SP", "CMPARSETTAMT");
                showdqrinar = ini.IniReadValue("SP", "SHOWDQRINAR");

                if (showdqrinar == "Y")
                {
                    label17.Visible = true; txtFUELQTY.Visible = true;
                    label18.Visible = true; txtFUELRATE.Visible = true;
                }                  

                // Binding the firm list fires cmbFIRM_TextChanged, which clears the form.
                BINDCOMPANY();

                // Only the first organization with User_Level 'T' is used to preselect the firm,
                // and assigning its text fires cmbFIRM_TextChanged again.
                string getsmfirm = "select Organization_Name from TELRONO_ORGANIZATION where User_Level='T'";
                da = new SqlDataAdapter(getsmfirm, con);
                ds = new DataSet();
                da.Fill(ds, "TELRONO_ORGANIZATION");
                if (ds.Tables["TELRONO_ORGANIZATION"].Rows.Count > 0)
                {
                    cmbFIRM.Text = ds.Tables["TELRONO_ORGANIZATION"].Rows[0]["Organization_Name"].ToString();
                }

                // Fetches the next receipt number for the preselected firm, then loads the
                // settlement modes into cmbSETTMODE.
                GETARRECEIPTSERIESBIND();
                SETTMODEBIND();

                // Admin and T users skip this block and keep the field defaults, which allow
                // modifying receipts and dates but not locked payments.
                if (!gettype.Equals("Admin") && !gettype.Equals("T"))
                {
                    string getmenu = "select MenuName,IsActive,IsTrue from TELRONO_USERPERMISSION where UserId=@UserId and " +
                                     "MenuName IN ('MODIFY RECEIPT','MODIFY RECEIPT DATE','MODIFY LOCK PAYMENT')";
                    da = new SqlDataAdapter(getmenu, con);
                    da.SelectCommand.Parameters.AddWithValue("@UserId", userid);
                    dtMENU = new DataTable();
                    da.Fill(dtMENU);
                    // When permission rows exist, a right with no row is denied, except MODIFY
                    // LOCK PAYMENT, which keeps its current value. Boolean.Parse accepts only the
                    // text True or False, ignoring case and surrounding spaces; any other IsTrue
                    // value throws, and the catch then skips the rest of Load.
                    if (dtMENU.Rows.Count > 0)
                    {
                        modifyreceipt = false;
                        modifyreceiptdate = false;
                        foreach (DataRow dr in dtMENU.AsEnumerable())
                        {
                            if (dr["MenuName"].ToString().Equals("MODIFY RECEIPT"))
                            {
                                modifyreceipt = Boolean.Parse(dr["IsTrue"].ToString());
                            }
                            if (dr["MenuName"].ToString().Equals("MODIFY RECEIPT DATE"))
                            {
                                modifyreceiptdate = Boolean.Parse(dr["IsTrue"].ToString());
                            }
                            if (dr["MenuName"].ToString().Equals("MODIFY LOCK PAYMENT"))
                            {
                                modifylockpayment = Boolean.Parse(dr["IsTrue"].ToString());
                            }
                        }
                    }
                    else
                    {
                        // A user with none of the three permission rows is denied all three
                        // rights.
                        modifyreceipt = false;
                        modifyreceiptdate = false;
                        modifylockpayment = false;
                    }       
                }

                // Disabling the radio keeps the form in NEW mode; the modify paths also check
                // modifyreceipt themselves.
                if(!modifyreceipt)
                {
                    rbtnMODIFY.Enabled = false;
                }
                if (!modifyreceiptdate)
                {
                    dateARRECEIPT.Enabled = false;
                }
                // The two lookup grids are 8 pixels high in the designer. Here they get their
                // working size and position, overlapping the fields below the party and vehicle
                // boxes.
                dgvReceiptList.Size = new Size(665, 255); dgvReceiptList.Location = new Point(126, 154);
                dgvVehOwnerList.Size = new Size(665, 200); dgvVehOwnerList.Location = new Point(126, 209);

                // Future receipt dates cannot be picked.
                dateARRECEIPT.MaxDate = System.DateTime.Today;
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
        /// Fills cmbFIRM from TELRONO_FIRM and clears the selection, so no firm is chosen until
        /// Load sets one; when the table has no rows, the list stays unbound.
        /// </summary>
        private void BINDCOMPANY()
        {
            try
            {
                string bindcmpinfo = "select Organization_Name from TELRONO_FIRM";
                da = new SqlDataAdapter(bindcmpinfo, con);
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
        /// Runs on each date change, including the text assignments that reset the form to today.
        /// </summary>
        private void dateARRECEIPT_ValueChanged(object sender, EventArgs e)
        {
            // The amount is unlocked first, so moving a locked receipt to today makes it editable
            // again; the check below relocks it only for past dates.
            txtRECEIPTAMOUNT.Enabled = true;
            if (modifylockpayment && lockinfo) 
            {
                // Both dates are cut to the day, so the comparison is by calendar day and
                // ignores the time. When the user holds MODIFY LOCK PAYMENT and the mode is locked, a
                // receipt dated before today gets a read-only amount, and in NEW mode that amount
                // is also zeroed.
                if (DateTime.Now.Date > dateARRECEIPT.Value.Date)
                {
                    if (rbtnNEW.Checked)
                    {
                        txtRECEIPTAMOUNT.Text = "0.00";
                    }
                    txtRECEIPTAMOUNT.Enabled = false;
                }
            }
        }
        private void TOPDATE()
        {
            try
            {
                string mscompanydate = "select TOP 1 OpnClsDate from TELRONO_DAYBOOK_OPNCLS where OpnClsSession=@OpnClsSession and OpnClsFirm=@OpnClsFirm order by OpnClsDate DESC";
                da = new SqlDataAdapter(mscompanydate, con);
                da.SelectCommand.Parameters.AddWithValue("@OpnClsSession", session);
                da.SelectCommand.Parameters.AddWithValue("@OpnClsFirm", organization);
                dsTOPDATE = new DataSet();
                da.Fill(dsTOPDATE, "TELRONO_DAYBOOK_OPNCLS");
                if (dsTOPDATE.Tables["TELRONO_DAYBOOK_OPNCLS"].Rows.Count > 0)
                {
                    dateARRECEIPT.Value = Convert.ToDateTime(dsTOPDATE.Tables["TELRONO_DAYBOOK_OPNCLS"].Rows[0]["OpnClsDate"].ToString());
                }
                else
                {
                    dateARRECEIPT.Text = System.DateTime.Now.ToString("dd/MM/yyyy");
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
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
        /// Reloads cmbSETTMODE from TELRONO_SETTLEMENTMASTER with nothing selected. Unbinding first
        /// lets a repeated call replace the list; when the table is empty, the combo stays unbound
        /// and accepts only typed text.
        /// </summary>
        private void SETTMODEBIND()
        {
            try
            {
                cmbSETTMODE.DataSource = null;
                string str9 = "select Settlement_Code from TELRONO_SETTLEMENTMASTER";
                da = new SqlDataAdapter(str9, con);
                dsSETTMODE = new DataSet();
                da.Fill(dsSETTMODE, "TELRONO_SETTLEMENTMASTER");
                if (dsSETTMODE.Tables["TELRONO_SETTLEMENTMASTER"].Rows.Count > 0)
                {
                    cmbSETTMODE.DataSource = dsSETTMODE.Tables["TELRONO_SETTLEMENTMASTER"];
                    cmbSETTMODE.DisplayMember = "Settlement_Code";
                    cmbSETTMODE.SelectedIndex = -1;
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message.ToString());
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
        /// Asks the GETARRECEIPTSERIES procedure for the current number of the AR Receipt series
        /// for this session, sub-firm and organization, and shows it in the receipt box. The output
        /// parameter is read only after ExecuteNonQuery has returned. Save in NEW mode later
        /// replaces this text with prefix plus number from GETCURRARRECEIPTSERIES.
        /// </summary>
        private void GETARRECEIPTSERIESBIND()
        {
            try
            {
                cmd = new SqlCommand("GETARRECEIPTSERIES", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Transaction_Description", "AR Receipt");
                cmd.Parameters.AddWithValue("@Session", session);
                cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                cmd.Parameters.AddWithValue("@Firm", organization);
                cmd.Parameters.Add("@CurrNo", SqlDbType.VarChar, 30);
                cmd.Parameters["@CurrNo"].Direction = ParameterDirection.Output;
                // The connection is opened explicitly here because ExecuteNonQuery, unlike Fill,
                // does not open it.
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                txtARRECEIPTNO.Text = cmd.Parameters["@CurrNo"].Value.ToString();
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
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
        /// Both radio handlers fire when the mode changes, once for the button losing the check and
        /// once for the button gaining it, so each acts only when its own button is checked.
        /// Entering NEW mode clears everything, resets the party type to Creditor, dates the
        /// receipt today and fetches the next number.
        /// </summary>
        private void rbtnNEW_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnNEW.Checked)
            {
                dgvReceiptList.DataSource = null;
                dgvReceiptList.Visible = false;
                dgvVehOwnerList.DataSource = null;
                dgvVehOwnerList.Visible = false;
                dgvSETTMODE.DataSource = null;
                dgvSETTMODE.Rows.Clear();
                CALCULATESETTAMOUNT();
                pvtype = "Creditor";

                txtPVID.Text = "";                txtPVNAME.Text = "";                txtPVMOBILENO.Text = "";                txtVEHICLENO.Text = ""; vehtype = "";
                txtRECEIPTAMOUNT.Text = "0.00";                txtPREVBALAMT.Text = "0.00";                txtFUELRATE.Text = "0.00";                txtFUELQTY.Text = "0.00";                label23.Text = "0.00";                label9.Text = "0.00";                txtREMARK.Text = "";                cmbSETTMODE.Text = "";                txtCHEQUE.Text = "";                lblBankId.Text = "";                txtBANKNAME.Text = ""; txtRECEIPTAMOUNT.Enabled = true;

                // Setting the text fires dateARRECEIPT_ValueChanged, which re-enables or relocks
                // the amount.
                dateARRECEIPT.Text = System.DateTime.Now.ToString("dd/MM/yyyy");
                GETARRECEIPTSERIESBIND();

                cmbFIRM.Focus();

            }
        }
        /// <summary>
        /// Entering MODIFY mode clears the form and leaves the receipt number empty for the receipt
        /// search to fill; without the modify right, nothing is cleared.
        /// </summary>
        private void rbtnMODIFY_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnMODIFY.Checked && modifyreceipt)
            {
                dgvReceiptList.DataSource = null;
                dgvReceiptList.Visible = false;
                dgvVehOwnerList.DataSource = null;
                dgvVehOwnerList.Visible = false;
                dgvSETTMODE.DataSource = null;
                dgvSETTMODE.Rows.Clear();
                CALCULATESETTAMOUNT(); 
                pvtype = "Creditor";

                txtARRECEIPTNO.Text = "";                txtPREVBALAMT.Text = "0.00";                txtRECEIPTAMOUNT.Text = "0.00";                txtFUELRATE.Text = "0.00";                txtFUELQTY.Text = "0.00";                label23.Text = "0.00";                label9.Text = "0.00";                txtREMARK.Text = "";                txtPVID.Text = "";                txtPVNAME.Text = "";                txtPVMOBILENO.Text = "";                txtVEHICLENO.Text = "";vehtype = "";                cmbSETTMODE.Text = "";                txtCHEQUE.Text = "";                lblBankId.Text = "";                txtBANKNAME.Text = "";

                cmbFIRM.Focus();
            }
        }
        /// <summary>
        /// Lets through digits, control keys such as Backspace, and a single decimal point. The
        /// point test looks at the whole current text, so with 12.5 in the box a second point is
        /// rejected even when the existing point is selected for replacement. Pasted text does not
        /// raise KeyPress and is not filtered.
        /// </summary>
        private void txtRECEIPTAMOUNT_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTip.Hide(txtRECEIPTAMOUNT);
            if (e.KeyChar == '.')
            {
                if (txtRECEIPTAMOUNT.Text.Trim().Contains("."))
                    e.Handled = true;
            }
            else if (!Char.IsDigit(e.KeyChar) && !Char.IsControl(e.KeyChar) && e.KeyChar != '.')
                e.Handled = true;
        }
        /// <summary>
        /// Toolbar reset. It clears the same fields as btnRESET and also empties the invoice list
        /// and rpinvoiceno, but it leaves the enabled state of the receipt amount and the stored
        /// vehicle type as they are.
        /// </summary>
        private void toolStripNew_Click(object sender, EventArgs e)
        {
            dgvReceiptList.DataSource = null;
            dgvReceiptList.Visible = false;
            dgvVehOwnerList.DataSource = null;
            dgvVehOwnerList.Visible = false;
            dgvSETTMODE.DataSource = null;
            dgvSETTMODE.Rows.Clear();

            txtPVNAME.Text = "";            txtPVMOBILENO.Text = "";            txtVEHICLENO.Text = ""; txtRECEIPTAMOUNT.Text = "0.00";            txtFUELQTY.Text = "0.00";            txtFUELRATE.Text = "0.00";            label23.Text = "0.00";            label9.Text = "0.00";            rpinvoiceno = "";
            cmbINVOICENO.Text = ""; cmbINVOICENO.DataSource = null;
            txtPREVBALAMT.Text = "0.00";            txtREMARK.Text = "";            cmbSETTMODE.Text = "";            txtCHEQUE.Text = "";            lblBankId.Text = "";            txtBANKNAME.Text = "";            txtSETTAMOUNT.Text = "";            txtSETTREMARK.Text = "";            label6.Text = "ADVANCE AMOUNT"; settamount = 0; label24.Text = "(0.00)";
            txtARRECEIPTNO.Text = "";            txtPVID.Text = "";
            // The date is reset through its text in dd/MM/yyyy, the picker's custom format.
            dateARRECEIPT.Text = System.DateTime.Now.ToString("dd/MM/yyyy");

            // Only NEW mode fetches a number; in MODIFY mode the receipt box stays empty.
            if (rbtnNEW.Checked)
            {
                GETARRECEIPTSERIESBIND();
            }
            CALCULATESETTAMOUNT();
            cmbFIRM.Focus();
        }
        /// <summary>
        /// Same filter as the receipt amount: digits, control keys and a single point.
        /// </summary>
        private void txtFUELQTY_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtFUELQTY.Text.Trim().Contains("."))
                    e.Handled = true;
            }
            else if (!Char.IsDigit(e.KeyChar) && !Char.IsControl(e.KeyChar) && e.KeyChar != '.')
                e.Handled = true;
        }
        /// <summary>
        /// Same filter as the receipt amount: digits, control keys and a single point.
        /// </summary>
        private void txtFUELRATE_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtFUELRATE.Text.Trim().Contains("."))
                    e.Handled = true;
            }
            else if (!Char.IsDigit(e.KeyChar) && !Char.IsControl(e.KeyChar) && e.KeyChar != '.')
                e.Handled = true;
        }
        /// <summary>
        /// The mobile number box takes only digits and control keys, and the designer caps it at 11
        /// characters.
        /// </summary>
        private void txtPVMOBILENO_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// Any typing hides the tooltip left by a failed validation on this box.
        /// </summary>
        private void cmbSETTMODE_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTip.Hide(cmbSETTMODE);
        }
        /// <summary>
        /// Opens the receipt history window. It passes the party id box and firm combo themselves
        /// instead of their text, so the history form reads their current values.
        /// </summary>
        private void btnARH_Click(object sender, EventArgs e)
        {
            helptext = "AR Receipt Voucher History(TWO)";

            RECEIPTVOUCHERHISTORY frm = new RECEIPTVOUCHERHISTORY(this);
            delPASSPVDATA passdata = frm.PVDATA;
            passdata(helptext, txtPVID, session, cmbFIRM, organization);
            frm.Show();
        }
        /// <summary>
        /// Opens the party outstanding ledger for a single day, with both ends of the range set to
        /// the receipt date text, for the party in the id and name boxes; sdw is always N here.
        /// </summary>
        private void btnLEDGER_Click(object sender, EventArgs e)
        {            
            frmdt = dateARRECEIPT.Text; todt = dateARRECEIPT.Text; partyname = txtPVNAME.Text; partycode = txtPVID.Text.Trim(); sdw = "N";
            PARTYOUTSTANDINGLEDGERFORM frm = new PARTYOUTSTANDINGLEDGERFORM(this);
            delPASSDATA passdata = frm.DATA;
            passdata("RECEIPT VOUCHER(TWO)", frmdt, todt, partyname, partycode, sdw, pvtype, session, cmbFIRM, organization);
            frm.Show();
        }
        private void txtRECEIPTAMOUNT_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtRECEIPTAMOUNT.Text.Trim()))
            {
                txtRECEIPTAMOUNT.Text = "0.00";
            }
        }
        /// <summary>
        /// Clicking the combo also hides a validation tooltip.
        /// </summary>
        private void cmbSETTMODE_MouseClick(object sender, MouseEventArgs e)
        {
            toolTip.Hide(cmbSETTMODE);
        }
        /// <summary>
        /// Filter for the hidden settlement amount box: digits, control keys and a single point.
        /// </summary>
        private void txtSETTAMOUNT_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTip.Hide(txtSETTAMOUNT);
            if (e.KeyChar == '.')
            {
                if (txtSETTAMOUNT.Text.Trim().Contains("."))
                    e.Handled = true;
            }
            else if (!Char.IsDigit(e.KeyChar) && !Char.IsControl(e.KeyChar) && e.KeyChar != '.')
                e.Handled = true;
        }    
        private void pbPVHELP_Click(object sender, EventArgs e)
        {
            helptext = "AR Party Profile(TWO)";

            SEARCHFORM frm = new SEARCHFORM(this);
            delPassPV passdata = frm.TXTPDATA;
            passdata(helptext, session, cmbFIRM, organization);
            frm.Owner = this;
            frm.Show();
        }
        
        /// <summary>
        /// Any edit of the party id discards the amount of a loaded receipt, so an update for a
        /// different party does not subtract it from that party's balance.
        /// </summary>
        private void txtPVID_TextChanged(object sender, EventArgs e)
        {
            loadedcr = 0.00;
        }
        /// <summary>
        /// Rebuilds the party's position from the current id and firm. It rebinds the invoice list,
        /// reads the active opening balance, sums TH_DR and TH_CR over the party's non-deleted rows
        /// that carry a receipt number, and shows the totals and the net balance. It is called by
        /// the party pickers, PassPartyCode, PassARReceiptNo and cmbFIRM_TextChanged.
        /// </summary>
        private void GETADVBAL()
        {
            try
            {
                BINDBILLNO();

                // BINDBILLNO has just cleared the invoice text, so a value loaded for modification
                // is put back.
                if(!string.IsNullOrEmpty(rpinvoiceno))
                {
                    cmbINVOICENO.Text = rpinvoiceno;
                }

                // The sums restart at zero on each call.
                trAmt = 0;
                tbAmt = 0;

                string fairbalance = "select OpnType,OpnDebit,OpnCredit from TELRONO_POPNBAL where OpnPCode=@OpnPCode and OpnActive=@OpnActive and OpnSession=@OpnSession and OpnSubFirm=@OpnSubFirm and OpnFirm=@OpnFirm";
                da = new SqlDataAdapter(fairbalance, con);
                da.SelectCommand.Parameters.AddWithValue("@OpnPCode", txtPVID.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@OpnActive", "Active");
                da.SelectCommand.Parameters.AddWithValue("@OpnSession", session);
                da.SelectCommand.Parameters.AddWithValue("@OpnSubFirm", cmbFIRM.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@OpnFirm", organization);
                dsOPNBAL = new DataSet();
                da.Fill(dsOPNBAL, "TELRONO_POPNBAL");
                // Only the first opening row is used. Its OpnType becomes the party type saved
                // with the receipt, and an empty debit or credit cell counts as 0.00.
                if (dsOPNBAL.Tables["TELRONO_POPNBAL"].Rows.Count > 0)
                {
                    pvtype = dsOPNBAL.Tables["TELRONO_POPNBAL"].Rows[0]["OpnType"].ToString();

                    if (string.IsNullOrEmpty(dsOPNBAL.Tables["TELRONO_POPNBAL"].Rows[0]["OpnDebit"].ToString()))
                    {
                        dramt = "0.00";
                    }
                    else
                    {
                        dramt = dsOPNBAL.Tables["TELRONO_POPNBAL"].Rows[0]["OpnDebit"].ToString();
                    }

                    if (string.IsNullOrEmpty(dsOPNBAL.Tables["TELRONO_POPNBAL"].Rows[0]["OpnCredit"].ToString()))
                    {
                        cramt = "0.00";
                    }
                    else
                    {
                        cramt = dsOPNBAL.Tables["TELRONO_POPNBAL"].Rows[0]["OpnCredit"].ToString();
                    }
                }
                else
                {
                    // Without an opening row, the party counts as a Creditor with a zero opening
                    // balance.
                    dramt = "0.00";
                    cramt = "0.00";
                    pvtype = "Creditor";
                }

                // NULLIF turns an empty receipt number into NULL, so rows without one are left
                // out. Rows in status D, as set by btnDELETE, are excluded too.
                string fetchbalinfo = "select TH_DR,TH_CR from TELRONO_TRIPHISTORY where TH_BillToId=@TH_BillToId and NULLIF(TH_ARReceiptNo, '') IS NOT NULL and TH_THStatus<>@TH_THStatus " +
                                      "and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";
                da = new SqlDataAdapter(fetchbalinfo, con);
                da.SelectCommand.Parameters.AddWithValue("@TH_BillToId", txtPVID.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@TH_THStatus", "D");
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Firm", organization);
                dt = new DataTable();
                da.Fill(dt);

                if (dt.Rows.Count > 0)
                {
                    foreach (DataRow dr in dt.AsEnumerable())
                    {
                        getcdr = dr["TH_DR"].ToString(); 
                        getccr = dr["TH_CR"].ToString();

                        trAmt += Convert.ToDouble(getccr);
                        tbAmt += Convert.ToDouble(getcdr);
                    }
                    label23.Text = trAmt.ToString("0.00");
                    label9.Text = tbAmt.ToString("0.00");

                    // Balance is (receipt credits + opening credit) - (debits + opening debit).
                    // Example: credits 1500, opening credit 0, debits 500 and opening debit 2000
                    // give 1500 - 2500 = -1000.00, and the minus sign switches the caption to
                    // BALANCE AMOUNT. A positive result keeps the current caption.
                    txtPREVBALAMT.Text = ((trAmt + Convert.ToDouble(cramt)) - (tbAmt + Convert.ToDouble(dramt))).ToString("0.00");
                    if(txtPREVBALAMT.Text.Trim().Contains("-"))
                    {
                        label6.Text = "BALANCE AMOUNT";
                    }
                }
                else
                {
                    label23.Text = trAmt.ToString("0.00");
                    label9.Text = tbAmt.ToString("0.00");

                    // With no receipt rows, the balance is the opening credit minus the opening
                    // debit, the amount box is zeroed, and the caption goes back to ADVANCE
                    // AMOUNT.
                    txtPREVBALAMT.Text = ((trAmt + Convert.ToDouble(cramt)) - (tbAmt + Convert.ToDouble(dramt))).ToString("0.00");
                    txtRECEIPTAMOUNT.Text = "0.00";
                    label6.Text = "ADVANCE AMOUNT";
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
        /// Fills the checkbox invoice combo with the distinct TH_No values of the party's BILL rows
        /// in status C for this session and organization; unlike the balance query, it does not
        /// filter on the sub-firm. The list is cleared first, so for a party without bills it stays
        /// empty.
        /// </summary>
        private void BINDBILLNO()
        {
            try
            {
                cmbINVOICENO.Text = ""; cmbINVOICENO.DataSource = null;
                string get = "select TH_No from TELRONO_TRIPHISTORY where TH_BillToId=@TH_BillToId and TH_THStatus=@TH_THStatus and TH_Type=@TH_Type and Session=@Session and Firm=@Firm group by TH_No";
                da = new SqlDataAdapter(get, con);
                da.SelectCommand.Parameters.AddWithValue("@TH_BillToId", txtPVID.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@TH_THStatus", "C");
                da.SelectCommand.Parameters.AddWithValue("@TH_Type", "BILL");
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@Firm", organization);
                dtMSCB = new DataTable();
                da.Fill(dtMSCB);
                if (dtMSCB.Rows.Count > 0)
                {
                    // The wrapper exposes each row through its TH_No. The combo's text, built
                    // through the NameConcatenated display member, is what save writes to
                    // TH_RPInvoiceNo.
                    cmbINVOICENO.DataSource = new ListSelectionWrapper<DataRow>(dtMSCB.Rows, "TH_No");
                    cmbINVOICENO.DisplayMemberSingleItem = "Name";
                    cmbINVOICENO.DisplayMember = "NameConcatenated";
                    cmbINVOICENO.ValueMember = "Selected";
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
        /// In MODIFY mode and with the modify right, opens the receipt search for this firm and
        /// session, passing the date-filter option and the receipt date text; F1 in the form's key
        /// handler does the same.
        /// </summary>
        private void pbBILLHELP_Click(object sender, EventArgs e)
        {
            if (rbtnMODIFY.Checked && modifyreceipt)
            {
                helptext = "AR Receipt Profile(TWO)";
                arreceiptdate = dateARRECEIPT.Text;
                SEARCHFORM frm = new SEARCHFORM(this);
                delPassPGBSUBFIRM passData = frm.TXTPGBSUBFMDATA;
                passData(helptext, arreceiptdatenb, arreceiptdate, session, cmbFIRM, organization);
                frm.Owner = this;
                frm.Show();
            }
        }

        /// <summary>
        /// Adds or updates a row in the hidden settlement grid. Checks run in this order: receipt
        /// amount present, amount above zero, mode present, settlement amount present; the first
        /// failure shows a tooltip and focuses that box. Grid columns are 0 REMOVE, 1 mode, 2
        /// amount, 3 cheque number, 4 cheque date, 5 bank id, 6 bank name and 7 remark.
        /// </summary>
        private void btnSETTADD_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtRECEIPTAMOUNT.Text.Trim()))
            {
                toolTip.ToolTipTitle = "EMPTY";
                toolTip.Show("RECEIPT AMOUNT SHOULDN'T EMPTY", txtRECEIPTAMOUNT);
                txtRECEIPTAMOUNT.Focus();
            }
            else if (Convert.ToDouble(txtRECEIPTAMOUNT.Text.Trim()) <= 0)
            {
                toolTip.ToolTipTitle = "EMPTY";
                toolTip.Show("RECEIPT AMOUNT SHOULD BE GREATER THAN 0", txtRECEIPTAMOUNT);
                txtRECEIPTAMOUNT.Focus();
            }
            else if (string.IsNullOrEmpty(cmbSETTMODE.Text.Trim()))
            {
                toolTip.ToolTipTitle = "EMPTY";
                toolTip.Show("SETTLEMENT MODE SHOULDN'T EMPTY", cmbSETTMODE);
                cmbSETTMODE.Focus();
            }
            else if (string.IsNullOrEmpty(txtSETTAMOUNT.Text.Trim()))
            {
                toolTip.ToolTipTitle = "EMPTY";
                toolTip.Show("SETT. AMOUNT SHOULDN'T EMPTY", txtSETTAMOUNT);
                txtSETTAMOUNT.Focus();
            }
            else
            {
                settrowindex = -1;
                // A row counts as the same entry when its mode, cheque number and bank id all
                // match as displayed text. If several rows match, the last one wins and is
                // overwritten instead of a new row being added.
                foreach (DataGridViewRow row in dgvSETTMODE.Rows)
                {
                    if (row.Cells[1].FormattedValue.ToString().Equals(cmbSETTMODE.Text.Trim()) && row.Cells[3].FormattedValue.ToString().Equals(txtCHEQUE.Text.Trim())
                        && row.Cells[5].FormattedValue.ToString().Equals(lblBankId.Text.Trim()))
                    {
                        settrowindex = row.Index;
                    }
                }

                // NEW mode edits unbound grid rows directly.
                if (rbtnNEW.Checked)
                {
                    if (settrowindex != -1)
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
                        cmbSETTMODE.Focus();
                    }
                    else
                    {
                        // The new row's index is read back as the last row, which holds because
                        // users cannot add rows to this grid.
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
                        cmbSETTMODE.Focus();
                    }
                }
                else
                {
                    if (settrowindex == -1)
                    {
                        // An unbound grid takes rows directly. A grid bound to a DataTable throws
                        // on Rows.Add, so in that case a DataRow is added to the table instead.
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
                                cmbSETTMODE.Focus();
                            }
                        }
                        else
                        {
                            var table = dgvSETTMODE.DataSource as DataTable;

                            // The DataRow column names must match the settlement columns that the
                            // bound table was filled with.
                            DataRow rows = table.NewRow();
                            rows["SETTBILLMODE"] = cmbSETTMODE.Text.Trim();
                            rows["SETTBILLAMOUNT"] = txtSETTAMOUNT.Text.Trim();
                            rows["SETTCHEQUE"] = txtCHEQUE.Text.Trim();
                            rows["SETTCHEQUEDATE"] = dateCHEQUE.Text;
                            rows["SETTBANKID"] = lblBankId.Text.Trim();
                            rows["SETTBANKNAME"] = txtBANKNAME.Text.Trim();
                            rows["SETTREMARK"] = txtSETTREMARK.Text.Trim();
                            table.Rows.Add(rows);

                            
                            CALCULATESETTAMOUNT();                         
                            cmbSETTMODE.Text = "";
                            txtSETTAMOUNT.Text = "";
                            cmbSETTMODE.Focus();
                        }
                    }
                    else
                    {
                        // An existing match is overwritten in place, cell by cell, whether or not
                        // the grid is bound.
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
                        cmbSETTMODE.Focus();
                    }
                }
            }
        }
        private void CALCULATESETTAMOUNT()
        {
        }      
        /// <summary>
        /// Gets the prefix and number of the AR Receipt series from GETCURRARRECEIPTSERIES, keeps
        /// the prefix in seriesprefix for the TH_Prefix and SETTBILLPREFIX columns, and writes
        /// prefix plus number into the receipt box. Save in NEW mode calls it right before the
        /// inserts, so the number written is this one, not the one shown when the form was reset.
        /// </summary>
        private void GETCURRARRECEIPTSERIESBIND()
        {
            try
            {
                cmd = new SqlCommand("GETCURRARRECEIPTSERIES", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Transaction_Description", "AR Receipt");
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
                txtARRECEIPTNO.Text = cmd.Parameters["@CurrPrefix"].Value.ToString() + cmd.Parameters["@CurrNo"].Value.ToString();
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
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
        private void GETCURRVISITORIDBIND()
        {
            try
            {
                cmd = new SqlCommand("GETCURRVISITORID", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Transaction_Description", "Visitor Code");
                cmd.Parameters.AddWithValue("@Firm", organization);
                cmd.Parameters.Add("@CurrNo", SqlDbType.VarChar, 30);
                cmd.Parameters["@CurrNo"].Direction = ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                txtPVID.Text = cmd.Parameters["@CurrNo"].Value.ToString();
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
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
        /// Asks SP_LEDGER_EXIST, with action 1, whether the typed party id exists, and returns the
        /// procedure's text result. Save compares that result with "Does Not Exist". Any exception
        /// returns the same text, so a database error blocks the save as if the party were unknown.
        /// </summary>
        private string PVIDEXIST()
        {
            try
            {
                cmd = new SqlCommand("SP_LEDGER_EXIST", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Action", "1");
                cmd.Parameters.AddWithValue("@LedgerId", txtPVID.Text.Trim());
                cmd.Parameters.Add("@result", SqlDbType.VarChar, 50);
                cmd.Parameters["@result"].Direction = ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                return cmd.Parameters["@result"].Value.ToString();
            }
            catch (SqlException)
            {
                return "Does Not Exist";
            }
            catch (Exception)
            {
                return "Does Not Exist";
            }
            finally
            {
                con.Close();
            }
        }
        /// <summary>
        /// Saves the receipt in the current mode after checks in this order: receipt number, party
        /// id, party existence, settlement mode when CHECKARONESETTMODE is Y, amount present,
        /// amount above zero; only the first failure is shown. NEW inserts the AR row and one
        /// settlement row. MODIFY updates the AR row and replaces its settlement rows inside a
        /// transaction. Both paths then log, offer a print and reset the form.
        /// </summary>
        private void btnSAVE_Click(object sender, EventArgs e)
        {
            try
            {
                if (string.IsNullOrEmpty(txtARRECEIPTNO.Text.Trim()))
                {
                    toolTip.ToolTipTitle = "EMPTY";
                    toolTip.Show("AR RECEIPT NO. SHOULDN'T EMPTY", txtARRECEIPTNO);
                    txtARRECEIPTNO.Focus();
                }
                else if (string.IsNullOrEmpty(txtPVID.Text.Trim()))
                {
                    toolTip.ToolTipTitle = "EMPTY";
                    toolTip.Show("PARTY ID SHOULDN'T EMPTY", txtPVID);
                    txtPVID.Focus();
                }
                else if (PVIDEXIST().Equals("Does Not Exist"))
                {
                    // Reached only for a non-blank id. An id that SP_LEDGER_EXIST does not know,
                    // or a failed call, stops the save, hides the party list and selects the id
                    // for retyping.
                    toolTip.ToolTipTitle = "WRONG INPUT";
                    toolTip.Show("PARTY ID DOESN'T EXIST", txtPVID);
                    dgvReceiptList.DataSource = null;
                    dgvReceiptList.Visible = false;
                    txtPVID.Focus();
                    txtPVID.Select(0, txtPVID.Text.Trim().ToString().Length);
                }
                else if (checkaronesettmode == "Y" && string.IsNullOrEmpty(cmbSETTMODE.Text.Trim()))
                {
                    toolTip.ToolTipTitle = "EMPTY";
                    toolTip.Show("SETTLEMENT MODE SHOULD NOT BE EMPTY", cmbSETTMODE);
                    cmbSETTMODE.Focus();
                }
                else if (string.IsNullOrEmpty(txtRECEIPTAMOUNT.Text.Trim()))
                {
                    toolTip.ToolTipTitle = "EMPTY";
                    toolTip.Show("RECEIPT AMOUNT SHOULDN'T EMPTY", txtRECEIPTAMOUNT);
                    txtRECEIPTAMOUNT.Focus();
                }
                else if (Convert.ToDouble(txtRECEIPTAMOUNT.Text.Trim()) <= 0)
                {
                    toolTip.ToolTipTitle = "EMPTY";
                    toolTip.Show("RECEIPT AMOUNT SHOULD BE GREATER THAN 0", txtRECEIPTAMOUNT);
                    txtRECEIPTAMOUNT.Focus();
                }
                else
                {
                    if (rbtnNEW.Checked)
                    {
                        // Replaces the displayed number with prefix plus current number before
                        // anything is written, so both inserts below carry the same number and
                        // prefix.
                        GETCURRARRECEIPTSERIESBIND();

                        string insertarinfo = "insert into TELRONO_TRIPHISTORY(TH_Prefix,TH_ARReceiptNo,TH_RPInvoiceNo,TH_Date,TH_ENTRYDATE,TH_BillToId,TH_PType,TH_BillToName," +
                                              "TH_VehicleNo,TH_VehicleType,TH_AMOUNT,TH_PREVBALAMOUNT,TH_DR,TH_CR,TH_FUELQUANTITY,TH_FUELRATE,TH_REMARK,TH_ERTripRemark,TH_THStatus,TH_Uid,TH_TripType,TH_Type,Session,SubFirm,Firm)values" +
                                              "(@TH_Prefix,@TH_ARReceiptNo,@TH_RPInvoiceNo,@TH_Date,@TH_ENTRYDATE,@TH_BillToId,@TH_PType,@TH_BillToName,@TH_VehicleNo,@TH_VehicleType,@TH_AMOUNT,@TH_PREVBALAMOUNT,@TH_DR,@TH_CR,@TH_FUELQUANTITY,@TH_FUELRATE,@TH_REMARK,@TH_ERTripRemark,@TH_THStatus,@TH_Uid,@TH_TripType,@TH_Type,@Session,@SubFirm,@Firm)";
                        cmd = new SqlCommand(insertarinfo, con);
                        cmd.Parameters.AddWithValue("@TH_Prefix", seriesprefix);
                        cmd.Parameters.AddWithValue("@TH_ARReceiptNo", txtARRECEIPTNO.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_RPInvoiceNo", cmbINVOICENO.Text.Trim());
                        // TH_Date and TH_ENTRYDATE both get the receipt date without its time,
                        // which is the value GETPRINT matches on.
                        cmd.Parameters.AddWithValue("@TH_Date", dateARRECEIPT.Value.Date);
                        cmd.Parameters.AddWithValue("@TH_ENTRYDATE", dateARRECEIPT.Value.Date);
                        cmd.Parameters.AddWithValue("@TH_BillToId", txtPVID.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_PType", pvtype);
                        cmd.Parameters.AddWithValue("@TH_BillToName", txtPVNAME.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_VehicleNo", txtVEHICLENO.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_VehicleType", vehtype);
                        cmd.Parameters.AddWithValue("@TH_AMOUNT", txtRECEIPTAMOUNT.Text.Trim());
                        // The previous balance is stored as the text shown on screen, including
                        // its minus sign when it is negative.
                        cmd.Parameters.AddWithValue("@TH_PREVBALAMOUNT", txtPREVBALAMT.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_DR",settamount);
                        // The receipt amount goes into TH_CR, which GETADVBAL sums as received
                        // credit; TH_AMOUNT holds the same value.
                        cmd.Parameters.AddWithValue("@TH_CR", txtRECEIPTAMOUNT.Text.Trim());                      
                        // An empty fuel box counts as zero; any other text is parsed with
                        // Convert.ToDecimal.
                        cmd.Parameters.AddWithValue("@TH_FUELQUANTITY", !string.IsNullOrEmpty(txtFUELQTY.Text.Trim()) ? Convert.ToDecimal(txtFUELQTY.Text.Trim()) : decimal.Zero);
                        cmd.Parameters.AddWithValue("@TH_FUELRATE", !string.IsNullOrEmpty(txtFUELRATE.Text.Trim()) ? Convert.ToDecimal(txtFUELRATE.Text.Trim()) : decimal.Zero);
                        cmd.Parameters.AddWithValue("@TH_REMARK", txtREMARK.Text.Trim());
                        // New receipts are always marked OFFLINE; an update writes back the remark
                        // that the loaded row had.
                        cmd.Parameters.AddWithValue("@TH_ERTripRemark", "OFFLINE"); 
                        // Status C marks a live row; btnDELETE changes it to D.
                        cmd.Parameters.AddWithValue("@TH_THStatus", "C");
                        // The logged-in user's id is recorded as the creator; updates keep it and
                        // record the modifier in TH_MUid.
                        cmd.Parameters.AddWithValue("@TH_Uid", buid);
                        cmd.Parameters.AddWithValue("@TH_TripType", "RECEIPT");
                        cmd.Parameters.AddWithValue("@TH_Type", "AR");                    
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                        cmd.Parameters.AddWithValue("@Firm", organization);                       
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();

                            // One settlement row per receipt is written from the mode, cheque,
                            // bank and remark fields on the form, not from the settlement grid,
                            // and its remark is the receipt remark.
                            string insertsett = "insert into TELRONO_SETTBILLMASTER(SETTDBTYPE,SETTDBHEAD,SETTFORM,SETTBILLPREFIX,SETTBILLNO,SETTBILLPVID,SETTBILLPVTYPE,SETTBILLDATE,SETTBILLMODE,SETTBILLAMOUNT,SETTCHEQUE,SETTCHEQUEDATE,SETTBANKID,SETTBANKNAME,SETTREMARK,SETTBILLSTATUS,SESSION,SUBFIRM,FIRM)values" +
                                                "(@SETTDBTYPE,@SETTDBHEAD,@SETTFORM,@SETTBILLPREFIX,@SETTBILLNO,@SETTBILLPVID,@SETTBILLPVTYPE,@SETTBILLDATE,@SETTBILLMODE,@SETTBILLAMOUNT,@SETTCHEQUE,@SETTCHEQUEDATE,@SETTBANKID,@SETTBANKNAME,@SETTREMARK,@SETTBILLSTATUS,@SESSION,@SUBFIRM,@FIRM)";
                            cmd = new SqlCommand(insertsett, con);
                            cmd.Parameters.AddWithValue("@SETTDBTYPE", "RECEIPT");
                            cmd.Parameters.AddWithValue("@SETTDBHEAD", "AR RECEIPT");
                            cmd.Parameters.AddWithValue("@SETTFORM", "AR SETTLEMENT");
                            cmd.Parameters.AddWithValue("@SETTBILLPREFIX", seriesprefix);
                            cmd.Parameters.AddWithValue("@SETTBILLNO", txtARRECEIPTNO.Text.Trim());
                            cmd.Parameters.AddWithValue("@SETTBILLPVID", txtPVID.Text.Trim());
                            cmd.Parameters.AddWithValue("@SETTBILLPVTYPE", pvtype);
                            cmd.Parameters.AddWithValue("@SETTBILLDATE", dateARRECEIPT.Value.Date);
                            cmd.Parameters.AddWithValue("@SETTBILLMODE", cmbSETTMODE.Text.Trim());
                            cmd.Parameters.AddWithValue("@SETTBILLAMOUNT", txtRECEIPTAMOUNT.Text.Trim());
                            cmd.Parameters.AddWithValue("@SETTCHEQUE", txtCHEQUE.Text.Trim());
                            // The cheque date is stored for every mode, even when the mode has no
                            // cheque info.
                            cmd.Parameters.AddWithValue("@SETTCHEQUEDATE",dateCHEQUE.Value.Date);
                            cmd.Parameters.AddWithValue("@SETTBANKID", lblBankId.Text);
                            cmd.Parameters.AddWithValue("@SETTBANKNAME", txtBANKNAME.Text.Trim());
                            cmd.Parameters.AddWithValue("@SETTREMARK", txtREMARK.Text.Trim());
                            cmd.Parameters.AddWithValue("@SETTBILLSTATUS", "COMPLETED");
                            cmd.Parameters.AddWithValue("@SESSION", session);
                            cmd.Parameters.AddWithValue("@SUBFIRM", cmbFIRM.Text.Trim());
                            cmd.Parameters.AddWithValue("@FIRM", organization);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                        // The log is written before the reset below, while the receipt number,
                        // invoice text and amount still show the saved values.
                        CAPTUREOPERATIONALLOG("ADD");
                        MessageBox.Show("AR RECEIPT SAVED SUCCESSFULLY");
                            // The print is offered before the reset for the same reason: GETPRINT
                            // reads the number, date and firm from the form.
                            if (MessageBox.Show("DO YOU WANT TO PRINT ? PRESS YES", "PRINT INFO", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                             {                               
                                    GETPRINT();
                             }
                        dgvReceiptList.DataSource = null; dgvReceiptList.Visible = false;
                        dgvVehOwnerList.DataSource = null; dgvVehOwnerList.Visible = false;
                        dgvSETTMODE.Rows.Clear();

                        txtPVNAME.Text = "";                        txtPVMOBILENO.Text = "";                        txtVEHICLENO.Text = ""; vehtype = "";                        txtRECEIPTAMOUNT.Text = "0.00";                        txtFUELRATE.Text = "0.00";                        txtFUELQTY.Text = "0.00";                        label23.Text = "0.00";                        label9.Text = "0.00";                        rpinvoiceno = "";
                        cmbINVOICENO.Text = ""; cmbINVOICENO.DataSource = null;
                        txtPREVBALAMT.Text = "0.00";                        txtREMARK.Text = "";                        cmbSETTMODE.Text = "";                        txtCHEQUE.Text = "";                        lblBankId.Text = "";                        txtBANKNAME.Text = "";                        txtSETTAMOUNT.Text = "";                        txtSETTREMARK.Text = "";                        label6.Text = "ADVANCE AMOUNT"; settamount = 0; label24.Text = "(0.00)";
                        txtARRECEIPTNO.Text = "";                        txtPVID.Text = "";
                        dateARRECEIPT.Text = System.DateTime.Now.ToString("dd/MM/yyyy");

                        // rbtnNEW is still checked here, so the next number is fetched for the
                        // following receipt.
                        if (rbtnNEW.Checked)
                        {
                            GETARRECEIPTSERIESBIND();
                        }
                        cmbFIRM.Focus();
                    }
                    // After a NEW save the NEW radio is still checked, so this branch runs only in
                    // MODIFY mode.
                    if (rbtnMODIFY.Checked)
                    {
                        // The update finds the AR row by receipt number, type AR, session,
                        // sub-firm and organization, and leaves TH_Prefix as stored.
                        string updatearinfo = "update TELRONO_TRIPHISTORY set TH_RPInvoiceNo=@TH_RPInvoiceNo,TH_Date=@TH_Date,TH_ENTRYDATE=@TH_ENTRYDATE,TH_BillToId=@TH_BillToId,TH_PType=@TH_PType," +
                                              "TH_BillToName=@TH_BillToName,TH_VehicleNo=@TH_VehicleNo,TH_VehicleType=@TH_VehicleType,TH_AMOUNT=@TH_AMOUNT,TH_PREVBALAMOUNT=@TH_PREVBALAMOUNT,TH_DR=@TH_DR,TH_CR=@TH_CR,TH_FUELQUANTITY=@TH_FUELQUANTITY,TH_FUELRATE=@TH_FUELRATE," +
                                              "TH_REMARK=@TH_REMARK,TH_ERTripRemark=@TH_ERTripRemark,TH_THStatus=@TH_THStatus,TH_Uid=@TH_Uid,TH_MUid=@TH_MUid where TH_ARReceiptNo=@TH_ARReceiptNo and TH_Type=@TH_Type and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";
                        // Header, delete and re-inserts run in one transaction. Closing the
                        // connection before Commit rolls it back.
                        con.Open();
                        SqlTransaction tran = con.BeginTransaction();
                        cmd = new SqlCommand(updatearinfo, con, tran);
                        cmd.Parameters.AddWithValue("@TH_RPInvoiceNo", cmbINVOICENO.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_Date", dateARRECEIPT.Value.Date);
                        cmd.Parameters.AddWithValue("@TH_ENTRYDATE", dateARRECEIPT.Value.Date);
                        cmd.Parameters.AddWithValue("@TH_BillToId", txtPVID.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_PType", pvtype);
                        cmd.Parameters.AddWithValue("@TH_BillToName", txtPVNAME.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_VehicleNo", txtVEHICLENO.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_VehicleType", vehtype);
                        cmd.Parameters.AddWithValue("@TH_AMOUNT", txtRECEIPTAMOUNT.Text.Trim());
                        // The stored previous balance leaves out this receipt's own amount, which
                        // GETADVBAL included. Example: a shown balance of 1500.00 with loadedcr
                        // 1000 stores 500.00.
                        cmd.Parameters.AddWithValue("@TH_PREVBALAMOUNT", (Convert.ToDouble(txtPREVBALAMT.Text.Trim()) - loadedcr).ToString("0.00"));
                        cmd.Parameters.AddWithValue("@TH_DR", settamount);
                        cmd.Parameters.AddWithValue("@TH_CR", txtRECEIPTAMOUNT.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_FUELQUANTITY", !string.IsNullOrEmpty(txtFUELQTY.Text.Trim()) ? Convert.ToDecimal(txtFUELQTY.Text.Trim()) : decimal.Zero);
                        cmd.Parameters.AddWithValue("@TH_FUELRATE", !string.IsNullOrEmpty(txtFUELRATE.Text.Trim()) ? Convert.ToDecimal(txtFUELRATE.Text.Trim()) : decimal.Zero);
                        cmd.Parameters.AddWithValue("@TH_REMARK", txtREMARK.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_ERTripRemark", saveviaremark);
                        cmd.Parameters.AddWithValue("@TH_THStatus", "C");
                        // TH_Uid keeps the creator read by PassARReceiptNo, and the current user
                        // goes into TH_MUid.
                        cmd.Parameters.AddWithValue("@TH_Uid", obuid);
                        cmd.Parameters.AddWithValue("@TH_MUid", buid);
                        cmd.Parameters.AddWithValue("@TH_ARReceiptNo", txtARRECEIPTNO.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_Type", "AR");
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                        cmd.Parameters.AddWithValue("@Firm", organization);
                        cmd.ExecuteNonQuery();

                        // The delete followed by the insert replaces whatever settlement rows the
                        // receipt had with the single row below.
                        string deletesett = "delete from TELRONO_SETTBILLMASTER where SETTBILLNO=@SETTBILLNO and SETTFORM=@SETTFORM and SESSION=@SESSION and SUBFIRM=@SUBFIRM and FIRM=@FIRM";
                        cmd = new SqlCommand(deletesett, con, tran);
                        cmd.Parameters.AddWithValue("@SETTBILLNO", txtARRECEIPTNO.Text.Trim());
                        cmd.Parameters.AddWithValue("@SETTFORM", "AR SETTLEMENT");
                        cmd.Parameters.AddWithValue("@SESSION", session);
                        cmd.Parameters.AddWithValue("@SUBFIRM", cmbFIRM.Text.Trim());
                        cmd.Parameters.AddWithValue("@FIRM", organization);
                        cmd.ExecuteNonQuery();

                            string insertsett = "insert into TELRONO_SETTBILLMASTER(SETTDBTYPE,SETTDBHEAD,SETTFORM,SETTBILLPREFIX,SETTBILLNO,SETTBILLPVID,SETTBILLPVTYPE,SETTBILLDATE,SETTBILLMODE,SETTBILLAMOUNT,SETTCHEQUE,SETTCHEQUEDATE,SETTBANKID,SETTBANKNAME,SETTREMARK,SETTBILLSTATUS,SESSION,SUBFIRM,FIRM)values" +
                                                "(@SETTDBTYPE,@SETTDBHEAD,@SETTFORM,@SETTBILLPREFIX,@SETTBILLNO,@SETTBILLPVID,@SETTBILLPVTYPE,@SETTBILLDATE,@SETTBILLMODE,@SETTBILLAMOUNT,@SETTCHEQUE,@SETTCHEQUEDATE,@SETTBANKID,@SETTBANKNAME,@SETTREMARK,@SETTBILLSTATUS,@SESSION,@SUBFIRM,@FIRM)";
                            cmd = new SqlCommand(insertsett, con, tran);
                            cmd.Parameters.AddWithValue("@SETTDBTYPE", "RECEIPT");
                            cmd.Parameters.AddWithValue("@SETTDBHEAD", "AR RECEIPT");
                            cmd.Parameters.AddWithValue("@SETTFORM", "AR SETTLEMENT");
                            cmd.Parameters.AddWithValue("@SETTBILLPREFIX", seriesprefix);
                            cmd.Parameters.AddWithValue("@SETTBILLNO", txtARRECEIPTNO.Text.Trim());
                            cmd.Parameters.AddWithValue("@SETTBILLPVID", txtPVID.Text.Trim());
                            cmd.Parameters.AddWithValue("@SETTBILLPVTYPE", pvtype);
                            cmd.Parameters.AddWithValue("@SETTBILLDATE", dateARRECEIPT.Value.Date);
                            cmd.Parameters.AddWithValue("@SETTBILLMODE", cmbSETTMODE.Text.Trim());
                            cmd.Parameters.AddWithValue("@SETTBILLAMOUNT", txtRECEIPTAMOUNT.Text.Trim());
                            cmd.Parameters.AddWithValue("@SETTCHEQUE", txtCHEQUE.Text.Trim());
                            cmd.Parameters.AddWithValue("@SETTCHEQUEDATE", dateCHEQUE.Value.Date);
                            cmd.Parameters.AddWithValue("@SETTBANKID", lblBankId.Text);
                            cmd.Parameters.AddWithValue("@SETTBANKNAME", txtBANKNAME.Text.Trim());
                            cmd.Parameters.AddWithValue("@SETTREMARK", txtREMARK.Text.Trim());
                            cmd.Parameters.AddWithValue("@SETTBILLSTATUS", "COMPLETED");
                            cmd.Parameters.AddWithValue("@SESSION", session);
                            cmd.Parameters.AddWithValue("@SUBFIRM", cmbFIRM.Text.Trim());
                            cmd.Parameters.AddWithValue("@FIRM", organization);
                            cmd.ExecuteNonQuery();
                        // Reached only after all three commands have succeeded; the log, message
                        // and print below run after the commit.
                        tran.Commit();
                        con.Close();
                        CAPTUREOPERATIONALLOG("MODIFY");
                        MessageBox.Show("AR RECEIPT UPDATED SUCCESSFULLY");
                            if (MessageBox.Show("DO YOU WANT TO PRINT ? PRESS YES", "PRINT INFO", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                GETPRINT();
                            }
                        dgvReceiptList.DataSource = null; dgvReceiptList.Visible = false;
                        dgvVehOwnerList.DataSource = null; dgvVehOwnerList.Visible = false;
                        dgvSETTMODE.DataSource = null;
                        dgvSETTMODE.Rows.Clear();

                        txtPVNAME.Text = "";                        txtPVMOBILENO.Text = "";                        txtVEHICLENO.Text = ""; vehtype = "";                        txtRECEIPTAMOUNT.Text = "0.00";                        txtFUELRATE.Text = "0.00";                        txtFUELQTY.Text = "0.00";                        label23.Text = "0.00";                        label9.Text = "0.00";                        rpinvoiceno = "";
                        cmbINVOICENO.Text = ""; cmbINVOICENO.DataSource = null;
                        txtPREVBALAMT.Text = "0.00";                        txtREMARK.Text = "";                        cmbSETTMODE.Text = "";                        txtCHEQUE.Text = "";                        lblBankId.Text = "";                        txtBANKNAME.Text = "";                        txtSETTAMOUNT.Text = "";                        txtSETTREMARK.Text = "";                        label6.Text = "ADVANCE AMOUNT"; settamount = 0; label24.Text = "(0.00)";
                        txtARRECEIPTNO.Text = "";                        txtPVID.Text = "";
                        dateARRECEIPT.Text = System.DateTime.Now.ToString("dd/MM/yyyy");

                        if (rbtnNEW.Checked)
                        {
                            GETARRECEIPTSERIESBIND();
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
        /// Shows a voucher view only for a loaded receipt. It passes the receipt box, date picker
        /// and firm combo themselves, along with the print format from the ini.
        /// </summary>
        private void toolStripView_Click(object sender, EventArgs e)
        {
            if (rbtnMODIFY.Checked && !string.IsNullOrEmpty(txtARRECEIPTNO.Text.Trim()))
            {
                VIEWVOUCHERPRINTFORM frm = new VIEWVOUCHERPRINTFORM();
                delPASSVOUCHERDATA passdata = frm.VOUCHERDATA;
                passdata(txtARRECEIPTNO, dateARRECEIPT, "RECEIPTVOUCHER", arreceiptformat, session, cmbFIRM, organization);
                frm.Show();
            }
        }
        /// <summary>
        /// Prints only in MODIFY mode with a receipt number loaded.
        /// </summary>
        private void toolStripPrint_Click(object sender, EventArgs e)
        {
            if (rbtnMODIFY.Checked && !string.IsNullOrEmpty(txtARRECEIPTNO.Text.Trim()))
            {
                GETPRINT();
            }
        }
        /// <summary>
        /// Prints the receipt on the default printer through the Crystal Reports file named by
        /// arreceiptformat. Header, footer and image settings come from TELRONO_HEADERFOOTER for
        /// the sub-firm, or from fixed defaults. The main data is the non-deleted AR row joined
        /// with the party master and the header/footer row, and the first subreport gets the
        /// receipt's settlement rows that are not CANCELLED. Nothing is printed when the main query
        /// returns no rows.
        /// </summary>
        private void GETPRINT()
        {
            try
            {
                sno = "Developed by Northwind Softworks - +91-0000000000";

                string getheaderfooter = "select BILLHEADER,BILLFOOTER,IMAGEPATH,PRINTIMAGE from TELRONO_HEADERFOOTER where SUBFIRM=@SUBFIRM";
                da = new SqlDataAdapter(getheaderfooter, con);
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
                    bheader = "";
                    bfooter = "";
                    // Without a header/footer row, the logo path falls back to a fixed file and
                    // image printing is off.
                    imagepath = "C:\\TMSOFTWAREREPORTS\\LOGO.jpg";
                    printimage = false;
                    doctorname = "";
                }

                string LABVISITPRINT = "select TELRONO_TRIPHISTORY.TH_No,TELRONO_TRIPHISTORY.TH_ARReceiptNo,TELRONO_TRIPHISTORY.TH_Date,TELRONO_TRIPHISTORY.TH_BillToId,TELRONO_TRIPHISTORY.TH_PType,TELRONO_TRIPHISTORY.TH_RPInvoiceNo," +
                                        "TELRONO_TRIPHISTORY.TH_AMOUNT,TELRONO_TRIPHISTORY.TH_ROUNDOFF,TELRONO_TRIPHISTORY.TH_PREVBALAMOUNT,TELRONO_TRIPHISTORY.TH_BALAMOUNT,TELRONO_TRIPHISTORY.TH_DR,TELRONO_TRIPHISTORY.TH_CR,TELRONO_TRIPHISTORY.TH_FUELQUANTITY,TELRONO_TRIPHISTORY.TH_FUELRATE,TELRONO_TRIPHISTORY.TH_REMARK," +
                                        "TELRONO_TRIPHISTORY.TH_THStatus,TELRONO_TRIPHISTORY.Session,TELRONO_TRIPHISTORY.Firm,TELRONO_PARTYMASTER.Address,TELRONO_PARTYMASTER.PartyName,TELRONO_PARTYMASTER.MobileNo,TELRONO_PARTYMASTER.Pincode,TELRONO_PARTYMASTER.State,TELRONO_PARTYMASTER.GSTIN,TELRONO_PARTYMASTER.PanNo," +
                                        "TELRONO_HEADERFOOTER.PRINTIMAGE,TELRONO_HEADERFOOTER.LOGOIMAGE,TELRONO_HEADERFOOTER.PRINTSIGN,TELRONO_HEADERFOOTER.SIGNIMAGE " +
                                        "from TELRONO_TRIPHISTORY INNER JOIN TELRONO_PARTYMASTER ON TELRONO_TRIPHISTORY.TH_BillToId=TELRONO_PARTYMASTER.PartyId " +
                                        "INNER JOIN TELRONO_HEADERFOOTER ON TELRONO_TRIPHISTORY.SubFirm=TELRONO_HEADERFOOTER.SUBFIRM " +
                                        "WHERE TELRONO_TRIPHISTORY.TH_ARReceiptNo=@TH_ARReceiptNo AND TELRONO_TRIPHISTORY.TH_THStatus<>@TH_THStatus AND TELRONO_TRIPHISTORY.TH_Date=@TH_Date and TELRONO_TRIPHISTORY.TH_Type=@TH_Type " +
                                        "AND TELRONO_TRIPHISTORY.Session=@Session and TELRONO_TRIPHISTORY.SubFirm=@SubFirm and TELRONO_TRIPHISTORY.Firm=@Firm";
                // Both joins are inner joins, so a receipt whose party or sub-firm has no master
                // or header/footer row returns no rows and prints nothing, with no message shown.
                da = new SqlDataAdapter(LABVISITPRINT, con);
                da.SelectCommand.Parameters.AddWithValue("@TH_ARReceiptNo", txtARRECEIPTNO.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@TH_THStatus", "D");
                // The date must equal TH_Date exactly. Since save stores only the date part, the
                // picker must show the receipt's own date.
                da.SelectCommand.Parameters.AddWithValue("@TH_Date", dateARRECEIPT.Value.Date);
                da.SelectCommand.Parameters.AddWithValue("@TH_Type", "AR");
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Firm", organization);
                dt = new DataTable();
                da.Fill(dt);
                if (dt.Rows.Count > 0)
                {
                    string GETSETT = "SELECT SETTBILLMODE,SETTBILLAMOUNT FROM TELRONO_SETTBILLMASTER WHERE SETTBILLNO=@SETTBILLNO AND SETTBILLSTATUS<>@SETTBILLSTATUS AND SETTBILLDATE=@SETTBILLDATE AND SETTFORM=@SETTFORM " +
                                     "AND SESSION=@SETTBILLSESSION AND SUBFIRM=@SUBFIRM AND FIRM=@SETTBILLFIRM";
                    daSETTBILL = new SqlDataAdapter(GETSETT, con);
                    daSETTBILL.SelectCommand.Parameters.AddWithValue("@SETTBILLNO", txtARRECEIPTNO.Text.Trim());
                    daSETTBILL.SelectCommand.Parameters.AddWithValue("@SETTBILLSTATUS", "CANCELLED");
                    daSETTBILL.SelectCommand.Parameters.AddWithValue("@SETTBILLDATE", dateARRECEIPT.Value.Date);
                    daSETTBILL.SelectCommand.Parameters.AddWithValue("@SETTFORM", "AR SETTLEMENT");
                    daSETTBILL.SelectCommand.Parameters.AddWithValue("@SETTBILLSESSION", session);
                    daSETTBILL.SelectCommand.Parameters.AddWithValue("@SUBFIRM", cmbFIRM.Text.Trim());
                    daSETTBILL.SelectCommand.Parameters.AddWithValue("@SETTBILLFIRM", organization);
                    dsSETTBILL = new DataSet();
                    daSETTBILL.Fill(dsSETTBILL, "TELRONO_SETTBILLMASTER");

                    // Subreports[0] must exist in the loaded report, and each name passed to
                    // SetParameterValue must be a parameter of it; otherwise Crystal throws and
                    // the catch shows the message.
                    ReportDocument rptdoc = new ReportDocument();
                    rptdoc.Load("C:\\TMSOFTWAREREPORTS\\" + arreceiptformat + ".rpt");
                    rptdoc.Subreports[0].SetDataSource(dsSETTBILL.Tables["TELRONO_SETTBILLMASTER"]);
                    rptdoc.SetDataSource(dt);
                    rptdoc.SetParameterValue("Header", organization);
                    rptdoc.SetParameterValue("SUBFIRM", cmbFIRM.Text.Trim());
                    rptdoc.SetParameterValue("BILLHEADER", bheader);
                    rptdoc.SetParameterValue("BILLFOOTER", bfooter);
                    rptdoc.SetParameterValue("IMAGEPATH", imagepath);
                    rptdoc.SetParameterValue("PRINTIMAGE", printimage);
                    rptdoc.SetParameterValue("DOCTORNAME", doctorname);
                    rptdoc.SetParameterValue("SNO", sno);
                    System.Drawing.Printing.PrintDocument myPrintDocument = new System.Drawing.Printing.PrintDocument();
                    // A new PrintDocument's settings name the system default printer, which
                    // becomes the report's printer.
                    rptdoc.PrintOptions.PrinterName = myPrintDocument.PrinterSettings.PrinterName;
                    // Prints one copy, collated; a start and end page of 0 print all pages.
                    rptdoc.PrintToPrinter(1, true, 0, 0);
                    rptdoc.Close();
                    rptdoc.Dispose();
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message.ToString());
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
        /// Clears every field and both lookup grids, unlocks the amount and resets the date to
        /// today, and in NEW mode fetches a new number. The invoice list and the stored rpinvoiceno
        /// are left as they are.
        /// </summary>
        private void btnRESET_Click(object sender, EventArgs e)
        {
            dgvReceiptList.DataSource = null;
            dgvReceiptList.Visible = false;
            dgvVehOwnerList.DataSource = null;
            dgvVehOwnerList.Visible = false;
            dgvSETTMODE.DataSource = null;
            dgvSETTMODE.Rows.Clear();

            txtPVNAME.Text = "";            txtPVMOBILENO.Text = "";            txtVEHICLENO.Text = ""; vehtype = "";            txtRECEIPTAMOUNT.Enabled = true; txtRECEIPTAMOUNT.Text = "0.00";            txtPREVBALAMT.Text = "0.00";            txtFUELRATE.Text = "0.00";            txtFUELQTY.Text = "0.00";            label23.Text = "0.00";            label9.Text = "0.00";            txtREMARK.Text = "";            cmbSETTMODE.Text = "";            txtCHEQUE.Text = "";            lblBankId.Text = "";            txtBANKNAME.Text = "";            txtSETTAMOUNT.Text = "";            txtSETTREMARK.Text = "";            label6.Text = "ADVANCE AMOUNT"; settamount = 0; label24.Text = "(0.00)";
            txtARRECEIPTNO.Text = "";            txtPVID.Text = "";
            dateARRECEIPT.Text = System.DateTime.Now.ToString("dd/MM/yyyy");
            
            if (rbtnNEW.Checked)
            {
                GETARRECEIPTSERIESBIND();
            }
            CALCULATESETTAMOUNT();
            cmbFIRM.Focus();

        }
        /// <summary>
        /// Soft-deletes a loaded receipt after confirmation, in MODIFY mode only. The AR row gets
        /// status D and the current user in TH_CUid, and its settlement rows get status CANCELLED.
        /// GETADVBAL and GETPRINT leave out exactly these statuses, so the receipt drops out of the
        /// balance and can no longer be printed.
        /// </summary>
        private void btnDELETE_Click(object sender, EventArgs e)
        {
            try
            {
                if (rbtnMODIFY.Checked)
                {
                    if (string.IsNullOrEmpty(txtARRECEIPTNO.Text.Trim()))
                    {
                        toolTip.ToolTipTitle = "EMPTY";
                        toolTip.Show("AR RECEIPT NO. SHOULDN'T EMPTY", txtARRECEIPTNO);
                        txtARRECEIPTNO.Focus();
                    }
                    else if (MessageBox.Show("ARE YOU SURE WANT TO DELETE?", "DELETE", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        string deletearinfo = "update TELRONO_TRIPHISTORY set TH_THStatus=@TH_THStatus,TH_CUid=@TH_CUid where TH_ARReceiptNo=@TH_ARReceiptNo and TH_Type=@TH_Type and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";
                        cmd = new SqlCommand(deletearinfo, con);
                        cmd.Parameters.AddWithValue("@TH_THStatus", "D");
                        cmd.Parameters.AddWithValue("@TH_CUid", buid);
                        cmd.Parameters.AddWithValue("@TH_ARReceiptNo", txtARRECEIPTNO.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_Type", "AR");
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                        cmd.Parameters.AddWithValue("@Firm", organization);
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();

                        string deleteRP = "update TELRONO_SETTBILLMASTER set SETTBILLSTATUS=@SETTBILLSTATUS where SETTBILLNO=@SETTBILLNO and SETTFORM=@SETTFORM and SESSION=@SESSION and SUBFIRM=@SUBFIRM and FIRM=@FIRM";
                        cmd = new SqlCommand(deleteRP, con);
                        cmd.Parameters.AddWithValue("@SETTBILLSTATUS", "CANCELLED");
                        cmd.Parameters.AddWithValue("@SETTBILLNO", txtARRECEIPTNO.Text.Trim());
                        cmd.Parameters.AddWithValue("@SETTFORM", "AR SETTLEMENT");
                        cmd.Parameters.AddWithValue("@SESSION", session);
                        cmd.Parameters.AddWithValue("@SUBFIRM", cmbFIRM.Text.Trim());
                        cmd.Parameters.AddWithValue("@FIRM", organization);
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                        // Logged while the receipt number and amount still show the deleted
                        // receipt.
                        CAPTUREOPERATIONALLOG("CANCEL");
                        MessageBox.Show("AR RECEIPT DELETED SUCCESSFULLY");
                        dgvReceiptList.DataSource = null;
                        dgvReceiptList.Visible = false;
                        dgvVehOwnerList.DataSource = null;
                        dgvVehOwnerList.Visible = false;
                        dgvSETTMODE.DataSource = null;
                        dgvSETTMODE.Rows.Clear();

                        txtPVNAME.Text = "";                        txtPVMOBILENO.Text = "";                        txtVEHICLENO.Text = ""; vehtype = "";                        txtRECEIPTAMOUNT.Text = "0.00";                        txtPREVBALAMT.Text = "0.00";                        txtFUELRATE.Text = "0.00";                        txtFUELQTY.Text = "0.00";                        label23.Text = "0.00"; label9.Text = "0.00";                        txtREMARK.Text = "";                        cmbSETTMODE.Text = "";                        txtCHEQUE.Text = "";                        lblBankId.Text = "";                        txtBANKNAME.Text = "";                        txtSETTAMOUNT.Text = "";                        txtSETTREMARK.Text = "";                        label6.Text = "ADVANCE AMOUNT"; settamount = 0; label24.Text = "(0.00)";
                        txtARRECEIPTNO.Text = "";                        txtPVID.Text = "";
                        dateARRECEIPT.Text = System.DateTime.Now.ToString("dd/MM/yyyy");
                        dateARRECEIPT.Focus();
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
        /// Closes only after OK in the confirmation.
        /// </summary>
        private void btnCLOSE_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("DO YOU WANT TO CLOSE ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                Close();
            }
        }
        /// <summary>
        /// Closes only after OK in the confirmation.
        /// </summary>
        private void toolStripClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("DO YOU WANT TO CLOSE ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                Close();
            }
        }
        /// <summary>
        /// KeyPreview is on, so this handler sees keys before the focused control does. It does
        /// nothing while a lookup grid is open, leaving Enter, Escape and the arrows to the grid
        /// and text box handlers.
        /// </summary>
        private void ARSETTLEMENT_KeyDown(object sender, KeyEventArgs e)
        {
            if (!dgvReceiptList.Visible && !dgvVehOwnerList.Visible)
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Enter acts like Tab: the key is suppressed and focus moves to the next tab
                    // stop, searching nested controls and wrapping at the end.
                    e.SuppressKeyPress = true;
                    this.SelectNextControl(this.ActiveControl, true, true, true, true);
                }
                if (e.KeyCode == Keys.Escape)
                {
                    DialogResult dr = MessageBox.Show("DO YOU WANT TO CLOSE ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                    if (dr == DialogResult.OK)
                    {
                        Close();
                    }
                    else if (dr == DialogResult.Cancel)
                    {
                        return;
                    }
                }
                if (e.KeyCode == Keys.F1)
                {
                    if (rbtnMODIFY.Checked && modifyreceipt)
                    {
                        helptext = "AR Receipt Profile(TWO)";
                        arreceiptdate = dateARRECEIPT.Text;
                        SEARCHFORM frm = new SEARCHFORM(this);
                        delPassPGBSUBFIRM passData = frm.TXTPGBSUBFMDATA;
                        passData(helptext, arreceiptdatenb, arreceiptdate, session, cmbFIRM, organization);
                        frm.Owner = this;
                        frm.Show();
                    }
                }
                // F3 opens the bank search only when the current settlement mode has bank info.
                if (e.KeyCode == Keys.F3)
                {
                    if (bankinfo == "True")
                    {
                        helptext = "AR Bank Profile(TWO)";

                        SEARCHFORM frm = new SEARCHFORM(this);
                        delPassPV passdata = frm.TXTPDATA;
                        passdata(helptext, session, cmbFIRM, organization);
                        frm.Owner = this;
                        frm.Show();
                    }
                }
            }
        }

        /// <summary>
        /// Column 0 is the REMOVE button column, so a click there deletes that row.
        /// </summary>
        private void dgvSETTMODE_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 0)
            {
                dgvSETTMODE.Rows.RemoveAt(e.RowIndex);
                CALCULATESETTAMOUNT();
            }
        }
        /// <summary>
        /// Clears the default selection after binding so that no row appears chosen.
        /// </summary>
        private void dgvSETTMODE_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvSETTMODE.ClearSelection();
        }
        /// <summary>
        /// Delete is swallowed here and every typed character in the KeyPress handler, so the firm
        /// can be changed only by choosing from the list, and cmbFIRM_TextChanged never runs on a
        /// partial name.
        /// </summary>
        private void cmbFIRM_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }
        private void cmbFIRM_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Runs on every change of the mode text, whether typed or set by code, and queries
        /// TELRONO_SETTLEMENTMASTER for that code. A known mode enables the cheque box and the bank
        /// help from its ChequeInfo and BankInfo flags, compared as the exact text True, and may
        /// lock the amount through LockInfo. An unknown or partial code disables and clears all
        /// cheque and bank fields.
        /// </summary>
        private void cmbSETTMODE_TextChanged(object sender, EventArgs e)
        {
            try
            {
                txtRECEIPTAMOUNT.Enabled = true;
                string getch = "select ChequeInfo, BankInfo, LockInfo from TELRONO_SETTLEMENTMASTER where Settlement_Code=@Settlement_Code";
                da = new SqlDataAdapter(getch, con);
                da.SelectCommand.Parameters.AddWithValue("@Settlement_Code", cmbSETTMODE.Text.Trim());
                dsSETTINFO = new DataSet();
                da.Fill(dsSETTINFO, "TELRONO_SETTLEMENTMASTER");
                if (dsSETTINFO.Tables["TELRONO_SETTLEMENTMASTER"].Rows.Count > 0)
                {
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
                        pbBANKHELP.Enabled = true;
                    }
                    else
                    {
                        bankinfo = "False";
                        lblBankId.Text = "";
                        pbBANKHELP.Enabled = false;
                    }

                    // LockInfo must read True or False. Any other text throws, the catch shows the
                    // message, and the lock check below is skipped with lockinfo unchanged.
                    lockinfo = Boolean.Parse(dsSETTINFO.Tables["TELRONO_SETTLEMENTMASTER"].Rows[0]["LockInfo"].ToString());
                    // Same rule as in dateARRECEIPT_ValueChanged, so it holds whichever of the
                    // date or the mode is set last.
                    if (modifylockpayment && lockinfo)
                    {
                        if (DateTime.Now.Date > dateARRECEIPT.Value.Date)
                        {
                            if (rbtnNEW.Checked)
                            {
                                txtRECEIPTAMOUNT.Text = "0.00";
                            }
                            txtRECEIPTAMOUNT.Enabled = false;
                        }
                    }
                    // Only the exact text Cash, case included, shows in label16 the value returned
                    // by RETURNCASHBAL.SendData for this session and sub-firm.
                    if (cmbSETTMODE.Text.Trim().Equals("Cash"))
                    {
                        label16.Text = RETURNCASHBAL.SendData(session, cmbFIRM.Text.Trim().ToString());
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
                        label16.Text = RETURNCASHBAL.SendData(session, cmbFIRM.Text.Trim().ToString());
                    }
                    else
                    {
                        label16.Text = " ";
                    }

                    // Unknown codes also turn lockinfo off, so a later date change does not lock
                    // the amount for them.
                    chequeinfo = "False";
                    bankinfo = "False";
                    lockinfo = false;
                    txtCHEQUE.Enabled = false;
                    txtBANKNAME.Enabled = false;
                    pbBANKHELP.Enabled = false;
                    txtCHEQUE.Text = "";
                    lblBankId.Text = "";
                    txtBANKNAME.Text = "";
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message, "ERROR 1434", MessageBoxButtons.OK, MessageBoxIcon.Error);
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
        /// Opens the bank search with this form as owner; the help icon is enabled only for modes
        /// with bank info.
        /// </summary>
        private void pbBANKHELP_Click(object sender, EventArgs e)
        {
            helptext = "AR Bank Profile(TWO)";

            SEARCHFORM frm = new SEARCHFORM(this);
            delPassPV passdata = frm.TXTPDATA;
            passdata(helptext, session, cmbFIRM, organization);
            frm.Owner = this;
            frm.Show();
        }

        /// <summary>
        /// Looks up the bank's name in the party master whenever the bank id label changes, whether
        /// from PassBankCode, a receipt load or a clear. An id with no match, including an empty
        /// one, empties txtBANKNAME.
        /// </summary>
        private void lblBankId_TextChanged(object sender, EventArgs e)
        {
            try
            {
                string bankname = "select PartyName from TELRONO_PARTYMASTER where PartyId=@PartyId";
                da = new SqlDataAdapter(bankname, con);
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
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message, "ERROR 1434", MessageBoxButtons.OK, MessageBoxIcon.Error);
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

        private void cmbINVOICENO_KeyPress(object sender, KeyPressEventArgs e)
        {
          
            e.Handled = true;
            
        }

        #endregion

        #region PARTY
        /// <summary>
        /// Typing in the party id hides any validation tooltip on it.
        /// </summary>
        private void txtPVID_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTip.Hide(txtPVID);
        }
        /// <summary>
        /// Down moves focus into the party list and, when a row is selected, advances the selection
        /// by one row. Enter in the box takes the first row of the list, not the highlighted one:
        /// it fills id, name and mobile from columns 0, 1 and 5 of the SP_LEDGERKEYUP result, hides
        /// the list, rebuilds the balance and moves to the vehicle box.
        /// </summary>
        private void txtPVID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                this.ActiveControl = dgvReceiptList;
                if (dgvReceiptList.RowCount > 0 && dgvReceiptList.SelectedRows.Count > 0)
                {
                    int totalRows = dgvReceiptList.Rows.Count;
                    int rowindex = dgvReceiptList.SelectedCells[0].OwningRow.Index;
                    // On the last row the selection stays where it is.
                    if (rowindex == totalRows - 1)
                    {
                        return;
                    }
                    dgvReceiptList.ClearSelection();
                    dgvReceiptList.Rows[rowindex + 1].Selected = true;
                    dgvReceiptList.CurrentCell = dgvReceiptList.Rows[rowindex + 1].Cells[0];
                }
            }
            if (e.KeyCode == Keys.Enter)
            {
                if (dgvReceiptList.Visible && dgvReceiptList.Rows.Count > 0)
                {
                    txtPVID.Text = dgvReceiptList.Rows[0].Cells[0].FormattedValue.ToString();
                    txtPVNAME.Text = dgvReceiptList.Rows[0].Cells[1].FormattedValue.ToString();
                    txtPVMOBILENO.Text = dgvReceiptList.Rows[0].Cells[5].FormattedValue.ToString();
                    dgvReceiptList.Focus();
                    dgvReceiptList.Visible = false;
                    GETADVBAL();
                    txtVEHICLENO.Focus();
                }
            }
        }
        /// <summary>
        /// Keys.LButton | Keys.Back | Keys.Shift is 1 | 8 plus the Shift modifier, that is Tab (9)
        /// with Shift, so Shift+Tab hides the list.
        /// </summary>
        private void txtPVID_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyData == (Keys.LButton | Keys.Back | Keys.Shift))
            {
                dgvReceiptList.Visible = false;
            }
        }
        /// <summary>
        /// Every key release with a non-empty id re-runs the search and shows the list with its
        /// first row current; an emptied box hides the list.
        /// </summary>
        private void txtPVID_KeyUp(object sender, KeyEventArgs e)
        {
            if (!string.IsNullOrEmpty(txtPVID.Text.Trim()))
            {
                dgvReceiptList.Visible = true;
                dgvReceiptList.DataSource = PopulateBILLTODataGridView();
                if (dgvReceiptList.Rows.Count > 0)
                {
                    dgvReceiptList.Rows[0].Selected = true;
                    dgvReceiptList.CurrentCell = dgvReceiptList.Rows[0].Cells[0];
                }
            }
            else
            {
                dgvReceiptList.DataSource = null;
                dgvReceiptList.Visible = false;
            }
        }
        /// <summary>
        /// Returns the SP_LEDGERKEYUP LEDGER matches for the typed id. It returns null for an empty
        /// box or after a SqlException, which leaves the grid empty; other exceptions propagate to
        /// the key handler.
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
                else
                {
                    return null;
                }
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
        /// Leaving an empty id box also clears the name and mobile number, so they cannot remain
        /// from a previous party.
        /// </summary>
        private void txtPVID_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtPVID.Text.Trim()))
            {
                txtPVNAME.Text = "";
                txtPVMOBILENO.Text = "";
            }
        }
        private void dgvReceiptList_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvReceiptList.ClearSelection();
        }
        /// <summary>
        /// Enter takes the row of the current cell, fills the party fields, hides the list,
        /// rebuilds the balance and moves to the vehicle box. Escape returns to the id box with its
        /// text selected and leaves the list shown.
        /// </summary>
        private void dgvReceiptList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
            {
                moveReceiptLedgerUp();
            }
            if (e.KeyCode == Keys.Down)
            {
                moveReceiptLedgerDown();
            }
            if (e.KeyCode == Keys.Enter)
            {
                if (dgvReceiptList.Rows.Count > 0)
                {
                    txtPVID.Text = dgvReceiptList.Rows[dgvReceiptList.CurrentCell.RowIndex].Cells[0].FormattedValue.ToString();
                    txtPVNAME.Text = dgvReceiptList.Rows[dgvReceiptList.CurrentCell.RowIndex].Cells[1].FormattedValue.ToString();
                    txtPVMOBILENO.Text = dgvReceiptList.Rows[dgvReceiptList.CurrentCell.RowIndex].Cells[5].FormattedValue.ToString();
                    dgvReceiptList.Visible = false;
                    GETADVBAL();
                    txtVEHICLENO.Focus();
                }
            }
            if (e.KeyCode == Keys.Escape)
            {
                txtPVID.Select(0, txtPVID.Text.Trim().Length);
                txtPVID.Focus();
            }
        }
        /// <summary>
        /// Moves the selection one row up and stops at the first row; any exception is swallowed.
        /// </summary>
        private void moveReceiptLedgerUp()
        {
            try
            {
                if (dgvReceiptList.RowCount > 0 && dgvReceiptList.SelectedRows.Count > 0)
                {
                    int totalRows = dgvReceiptList.Rows.Count;
                    int rowindex = dgvReceiptList.SelectedCells[0].OwningRow.Index;
                    if (rowindex == 0)
                    {
                        return;
                    }
                    dgvReceiptList.ClearSelection();
                    dgvReceiptList.Rows[rowindex - 1].Selected = true;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }
        /// <summary>
        /// Moves the selection one row down and stops at the last row; any exception is swallowed.
        /// </summary>
        private void moveReceiptLedgerDown()
        {
            try
            {
                if (dgvReceiptList.RowCount > 0 && dgvReceiptList.SelectedRows.Count > 0)
                {
                    int totalRows = dgvReceiptList.Rows.Count;
                    int rowindex = dgvReceiptList.SelectedCells[0].OwningRow.Index;
                    if (rowindex == totalRows - 1)
                    {
                        return;
                    }
                    dgvReceiptList.ClearSelection();
                    dgvReceiptList.Rows[rowindex + 1].Selected = true;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }
        #endregion

        #region VEHICLE NO
        /// <summary>
        /// Typing hides any validation tooltip on the vehicle box.
        /// </summary>
        private void txtVEHICLENO_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTip.Hide(txtVEHICLENO);
        }
        /// <summary>
        /// Mirrors the party box: Down enters the vehicle list, and Enter takes its first row, with
        /// the vehicle number from column 0 and the vehicle type from column 1. Focus then goes to
        /// the fuel quantity when SHOWDQRINAR is Y, and otherwise to the receipt amount.
        /// </summary>
        private void txtVEHICLENO_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                this.ActiveControl = dgvVehOwnerList;
                if (dgvVehOwnerList.RowCount > 0 && dgvVehOwnerList.SelectedRows.Count > 0)
                {
                    int totalRows = dgvVehOwnerList.Rows.Count;
                    int rowindex = dgvVehOwnerList.SelectedCells[0].OwningRow.Index;
                    if (rowindex == totalRows - 1)
                    {
                        return;
                    }
                    dgvVehOwnerList.ClearSelection();
                    dgvVehOwnerList.Rows[rowindex + 1].Selected = true;
                    dgvVehOwnerList.CurrentCell = dgvVehOwnerList.Rows[rowindex + 1].Cells[0];
                }
            }
            if (e.KeyCode == Keys.Enter)
            {
                if (dgvVehOwnerList.Visible && dgvVehOwnerList.Rows.Count > 0)
                {
                    txtVEHICLENO.Text = dgvVehOwnerList.Rows[0].Cells[0].FormattedValue.ToString(); vehtype = dgvVehOwnerList.Rows[0].Cells[1].FormattedValue.ToString();
                    dgvVehOwnerList.Focus();
                    dgvVehOwnerList.Visible = false;

                    if (showdqrinar.Equals("Y"))
                    {
                        txtFUELQTY.SelectAll();
                        txtFUELQTY.Focus();                        
                    }
                    else
                    {
                        txtRECEIPTAMOUNT.Focus();
                    }                   
                }
            }
        }
        /// <summary>
        /// Shift+Tab, as in the party box, hides the vehicle list.
        /// </summary>
        private void txtVEHICLENO_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyData == (Keys.LButton | Keys.Back | Keys.Shift))
            {
                dgvVehOwnerList.Visible = false;
            }
        }
        /// <summary>
        /// Re-queries on every key release while the box has text, and hides the list when it is
        /// emptied.
        /// </summary>
        private void txtVEHICLENO_KeyUp(object sender, KeyEventArgs e)
        {
            if (!string.IsNullOrEmpty(txtVEHICLENO.Text.Trim()))
            {
                dgvVehOwnerList.Visible = true;
                dgvVehOwnerList.DataSource = PopulateVehicleNoDataGridView();
                if (dgvVehOwnerList.Rows.Count > 0)
                {
                    dgvVehOwnerList.Rows[0].Selected = true;
                    dgvVehOwnerList.CurrentCell = dgvVehOwnerList.Rows[0].Cells[0];
                }
            }
            else
            {
                dgvVehOwnerList.DataSource = null;
                dgvVehOwnerList.Visible = false;
            }
        }
        /// <summary>
        /// Returns the SP_LEDGERKEYUP VEHICLE matches for the typed number, or null for an empty
        /// box or after a SqlException.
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
                else
                {
                    return null;
                }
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
        /// An emptied vehicle box drops the vehicle type, so a save does not store a type without a
        /// number.
        /// </summary>
        private void txtVEHICLENO_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtVEHICLENO.Text.Trim()))
            {
                vehtype = "";
            }
        }
        private void dgvVehOwnerList_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvVehOwnerList.ClearSelection();
        }
        /// <summary>
        /// Enter takes the row of the current cell. Unlike Enter in the text box, it also selects
        /// the amount text when focusing the receipt amount.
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
            if (e.KeyCode == Keys.Enter)
            {
                if (dgvVehOwnerList.Rows.Count > 0)
                {
                    txtVEHICLENO.Text = dgvVehOwnerList.Rows[dgvVehOwnerList.CurrentCell.RowIndex].Cells[0].FormattedValue.ToString(); vehtype = dgvVehOwnerList.Rows[dgvVehOwnerList.CurrentCell.RowIndex].Cells[1].FormattedValue.ToString(); dgvVehOwnerList.Visible = false;

                    if (showdqrinar.Equals("Y"))
                    {
                        txtFUELQTY.SelectAll();
                        txtFUELQTY.Focus();                       
                    }
                    else
                    {
                        txtRECEIPTAMOUNT.SelectAll();
                        txtRECEIPTAMOUNT.Focus();
                    }                   
                }
            }
            if (e.KeyCode == Keys.Escape)
            {
                txtVEHICLENO.Select(0, txtVEHICLENO.Text.Trim().Length);
                txtVEHICLENO.Focus();
            }
        }
        /// <summary>
        /// Moves the vehicle list selection one row up and stops at the first row; any exception is
        /// swallowed.
        /// </summary>
        private void moveVNumberLedgerUp()
        {
            try
            {
                if (dgvVehOwnerList.RowCount > 0 && dgvVehOwnerList.SelectedRows.Count > 0)
                {
                    int totalRows = dgvVehOwnerList.Rows.Count;
                    int rowindex = dgvVehOwnerList.SelectedCells[0].OwningRow.Index;
                    if (rowindex == 0)
                    {
                        return;
                    }
                    dgvVehOwnerList.ClearSelection();
                    dgvVehOwnerList.Rows[rowindex - 1].Selected = true;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }
        /// <summary>
        /// Moves the vehicle list selection one row down and stops at the last row; any exception
        /// is swallowed.
        /// </summary>
        private void moveVNumberLedgerDown()
        {
            try
            {
                if (dgvVehOwnerList.RowCount > 0 && dgvVehOwnerList.SelectedRows.Count > 0)
                {
                    int totalRows = dgvVehOwnerList.Rows.Count;
                    int rowindex = dgvVehOwnerList.SelectedCells[0].OwningRow.Index;
                    if (rowindex == totalRows - 1)
                    {
                        return;
                    }
                    dgvVehOwnerList.ClearSelection();
                    dgvVehOwnerList.Rows[rowindex + 1].Selected = true;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }
        #endregion

        #region
        /// <summary>
        /// Writes one operational log entry for this form with the given operation (ADD, MODIFY or
        /// CANCEL as called here), the series prefix, receipt number, invoice text, user, machine,
        /// firm and session. The eight fixed 0.00 arguments and the receipt amount fill the log's
        /// amount positions. The method reads the form's fields, so it must run before they are
        /// reset.
        /// </summary>
        private void CAPTUREOPERATIONALLOG(string operationaltype)
        {
            OperationalLog.SaveOperationalLog(
                "RECEIPT VOUCHER", operationaltype, seriesprefix, txtARRECEIPTNO.Text.Trim().ToString(), cmbINVOICENO.Text.Trim().ToString(), userid, mname,
                "0.00", "0.00", "0.00", "0.00", "0.00", "0.00", "0.00", "0.00", txtRECEIPTAMOUNT.Text.Trim().ToString(),
                "", "", cmbFIRM.Text.Trim().ToString(), organization, session);
        }
        #endregion

        #region DELEGATES
        /// <summary>
        /// Delegate types whose signatures the ledger, history, voucher view and search forms
        /// expose. The methods assigned to them, such as frm.DATA or frm.TXTPDATA, must match these
        /// parameter lists exactly. Some parameters are controls rather than text, so the other
        /// form reads their current values.
        /// </summary>
        public delegate void delPASSDATA(string passfrmtext, string fdt, string tdt, string party, string pcode, string dw, string partytype, string ssn, ComboBox sbfm, string fm);
        public delegate void delPASSPVDATA(string hlptxt, TextBox txtid, string ssn, ComboBox sbfm, string fm);
        public delegate void delPASSVOUCHERDATA(TextBox voucherno, DateTimePicker voucherdate, string frmtype, string prntformat, string ssn, ComboBox subfm, string fm);
        public delegate void delPassPGB(string strhelp, string bdenb, string bdate, string ssn, string fm);
        public delegate void delPassPGBSUBFIRM(string strhelp, string bdenb, string bdate, string ssn, ComboBox sbfm, string fm);
        public delegate void delPassPV(string strhelp, string ssn, ComboBox sbfm, string fm);
        #endregion
    }
}
