/*
 * Records tyre purchases. The user picks a firm, enters a supplier, invoice number and date, adds
 * tyre lines to a grid, and saves each line as a PCSNP_TYREHISTORY row of type TP under one
 * reference number. In new mode the shown number is only a preview from GETREFERENCEBIND; the save
 * fetches the number to store with GETCURRREFRENCEBIND and then inserts every line in one
 * transaction. In modify mode a reference is loaded with PassTyrePurchaseReference, and saving
 * deletes its lines and inserts them again; delete marks them with status D. Every query is keyed
 * by session, the selected firm (SubFirm) and the login organization (Firm), all set in Load. The
 * supplier, size and company boxes fill pop-up lookup grids on each key release, and one shared
 * connection is opened and closed around each database call.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using TRANSPORTMANAGEMENTSOFTWARE.CLASS;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    /// <summary>
    /// Tyre purchase entry: one PCSNP_TYREHISTORY row of type TP per tyre bought, with the
    /// supplier (a party) and its invoice number and date, numbered by the 'TP Reference' series
    /// as TYREFITMENT numbers its entries. TYREFITMENT fits the tyres bought here; the tyre
    /// purchase reports list these rows.
    /// </summary>
    public partial class TYREPURCHASEENTRY : Form
    {
        /// <summary>
        /// dlac supplies the connection string. CreateConnection must run before SqlCon is read,
        /// and the constructor keeps that order.
        /// </summary>
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// A single connection is shared by every query and command. Each method opens it only
        /// around its own call, and the finally blocks close it again so a failed call does not
        /// leave it open for the next one. Close on an already closed SqlConnection does nothing,
        /// so the repeated closes raise no error.
        /// </summary>
        SqlConnection con;
        /// <summary>
        /// da and cmd are reused. Each query builds a new one and overwrites the previous one, so
        /// their contents only matter inside the method that last set them.
        /// </summary>
        SqlDataAdapter da;
        SqlCommand cmd;
        /// <summary>
        /// ds holds Load's organization lookup, dsCMPINFO the firm list bound to cmbFIRM, dsTPINFO
        /// the header of a loaded reference, and dsTYREINFO the result of the tyre history check.
        /// </summary>
        DataSet ds, dsCMPINFO, dsTPINFO, dsTYREINFO;
        /// <summary>
        /// dt is the latest lookup result handed to a pop-up grid. dtTPDETAIL holds the lines of a
        /// loaded reference and becomes the grid's DataSource, and GETCALCULATE uses that binding
        /// to tell a loaded reference from a fresh entry.
        /// </summary>
        DataTable dt, dtTPDETAIL;
        ToolTip toolTip = new ToolTip();

        String date;
        String userlevel;
        /// <summary>
        /// organization is written as Firm and session as Session on every row this form reads or
        /// writes. Both are filled once in Load from the owner form.
        /// </summary>
        String organization;
        String session;
        /// <summary>
        /// buid is the signed-in user, stored as TR_CUid on insert and TR_DUid on delete. obuid is
        /// cleared at each load and then holds the TR_CUid read back from the loaded reference.
        /// </summary>
        String buid = "", obuid = "";
        /// <summary>
        /// seriesprefix goes to TR_Prefix and to the operational log. In new mode it comes from
        /// GETCURRREFRENCEBIND, in modify mode from the loaded rows. helptext names the profile the
        /// search form is opened with.
        /// </summary>
        String mname, seriesprefix = "", helptext = "";
        /// <summary>
        /// fremark is written to TR_FRemark. A new save always resets it to OFFLINE, while a modify
        /// save writes back the value read from the loaded rows.
        /// </summary>
        String fremark = "OFFLINE";
        /// <summary>
        /// row is the index of the last row added by hand in GETCALCULATE. prowindex is the index
        /// of the grid line whose tyre no. equals the typed one, or -1 when none matches.
        /// </summary>
        int row, prowindex = -1;

        public TYREPURCHASEENTRY()
        {
            dlac.CreateConnection();
            // con is built from the helper's string before InitializeComponent, so it exists by
            // the time any handler of the form runs.
            this.con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>
        /// Carries the help text, session, firm combo and organization to the search form.
        /// pbREFHELP and F1 bind it to SEARCHFORM.TXTPDATA and invoke it before showing that form.
        /// </summary>
        public delegate void delPassPV(String strhelp, String ssn, ComboBox subfm, String fm);

        /// <summary>
        /// Loads the tyres of purchase reference p (type TP) of the session, selected firm and
        /// organization into the grid, and its supplier, invoice no. and date into the header.
        /// </summary>
        public void PassTyrePurchaseReference(String p)
        {
            // The grid is unbound and emptied before loading, so lines from a previous entry never
            // mix with the loaded ones, and obuid is cleared so an empty result leaves no stale
            // user id.
            try
            {
                dgvTYREPURCHASE.DataSource = null;
                dgvTYREPURCHASE.Rows.Clear();
                obuid = "";

                // The reference goes into the text box first because both queries below read their
                // TR_No back from it.
                txtREFERENCENO.Text = p;

                // TR_ID is loaded into the hidden column 0 for display only. The save rebuilds
                // rows from columns 1 to 6, so stored ids are not carried over.
                String select1 = "select TR_ID,TR_TyreNo,TR_Size,TR_Company,TR_Amount,TR_RunningKM,TR_Remark from PCSNP_TYREHISTORY where TR_No=@TR_No and TR_Type=@TR_Type and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";
                da = new SqlDataAdapter(select1, con);
                da.SelectCommand.Parameters.AddWithValue("@TR_No", txtREFERENCENO.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@TR_Type", "TP");
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Firm", organization);
                dtTPDETAIL = new DataTable();
                da.Fill(dtTPDETAIL);
                // With no lines found the grid stays empty and unbound, so later lines are added
                // through Rows.Add just as for a new entry.
                if (dtTPDETAIL.Rows.Count > 0)
                {
                    // Designer column order: 0 serial (hidden), 1 tyre no, 2 size, 3 company, 4
                    // amount, 5 running km, 6 remark, 7 Remove image.
                    dgvTYREPURCHASE.AutoGenerateColumns = false;
                    // Each designer column is mapped to a field by name. With AutoGenerateColumns
                    // off, binding fills these columns and adds none of its own, so the Remove
                    // image stays at index 7 where CellContentClick looks for it.
                    dgvTYREPURCHASE.Columns[0].Name = "TR_ID";
                    dgvTYREPURCHASE.Columns[0].DataPropertyName = "TR_ID";
                    dgvTYREPURCHASE.Columns[1].Name = "TR_TyreNo";
                    dgvTYREPURCHASE.Columns[1].DataPropertyName = "TR_TyreNo";
                    dgvTYREPURCHASE.Columns[2].Name = "TR_Size";
                    dgvTYREPURCHASE.Columns[2].DataPropertyName = "TR_Size";
                    dgvTYREPURCHASE.Columns[3].Name = "TR_Company";
                    dgvTYREPURCHASE.Columns[3].DataPropertyName = "TR_Company";
                    dgvTYREPURCHASE.Columns[4].Name = "TR_Amount";
                    dgvTYREPURCHASE.Columns[4].DataPropertyName = "TR_Amount";
                    dgvTYREPURCHASE.Columns[5].Name = "TR_RunningKM";
                    dgvTYREPURCHASE.Columns[5].DataPropertyName = "TR_RunningKM";
                    dgvTYREPURCHASE.Columns[6].Name = "TR_Remark";
                    dgvTYREPURCHASE.Columns[6].DataPropertyName = "TR_Remark";
                    // Binding ties the grid to dtTPDETAIL. From here GETCALCULATE must add lines
                    // to the table, since Rows.Add is refused on a bound grid.
                    dgvTYREPURCHASE.DataSource = dtTPDETAIL;
                }
                // Header values are the same on every line of one reference.
                String select = "select distinct TR_Prefix,TR_InvNo,TR_BillToId,TR_BillToName,TR_InvDate,TR_FRemark,TR_CUid from PCSNP_TYREHISTORY where TR_No=@TR_No and TR_Type=@TR_Type and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";
                da = new SqlDataAdapter(select, con);
                da.SelectCommand.Parameters.AddWithValue("@TR_No", txtREFERENCENO.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@TR_Type", "TP");
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Firm", organization);
                dsTPINFO = new DataSet();
                // Fill opens and closes a closed connection by itself, so neither query here opens
                // con.
                da.Fill(dsTPINFO, "PCSNP_TYREHISTORY");
                // Only the first distinct row is read. If the lines of one reference disagreed on
                // a header field, distinct would return several rows and the first one would fill
                // the header.
                if (dsTPINFO.Tables["PCSNP_TYREHISTORY"].Rows.Count > 0)
                {
                    // Keeping the stored prefix lets a modify save write the same TR_Prefix back,
                    // because GETCURRREFRENCEBIND runs only in new mode.
                    seriesprefix = dsTPINFO.Tables["PCSNP_TYREHISTORY"].Rows[0]["TR_Prefix"].ToString();
                    txtINVOICENO.Text = dsTPINFO.Tables["PCSNP_TYREHISTORY"].Rows[0]["TR_InvNo"].ToString();
                    txtSUPPLIERID.Text = dsTPINFO.Tables["PCSNP_TYREHISTORY"].Rows[0]["TR_BillToId"].ToString();
                    txtSUPPLIERNAME.Text = dsTPINFO.Tables["PCSNP_TYREHISTORY"].Rows[0]["TR_BillToName"].ToString();
                    // TR_InvDate passes through its string form and Convert.ToDateTime, which
                    // parses it with the current culture.
                    dateINVOICE.Value = Convert.ToDateTime(dsTPINFO.Tables["PCSNP_TYREHISTORY"].Rows[0]["TR_InvDate"].ToString());
                    // The stored remark is kept so a modify save writes it back unchanged.
                    fremark = dsTPINFO.Tables["PCSNP_TYREHISTORY"].Rows[0]["TR_FRemark"].ToString();
                    obuid = dsTPINFO.Tables["PCSNP_TYREHISTORY"].Rows[0]["TR_CUid"].ToString();
                }
                // The count is taken after binding, so the total matches the loaded lines.
                COUNTTYRE();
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

        private void TYREPURCHASEENTRY_Load(object sender, EventArgs e)
        {
            try
            {
                // Owner must be a LOGIN form. Any other owner makes the cast throw, and the catch
                // below then only shows the message, leaving session, organization and the user id
                // unset.
                LOGIN lgn = (LOGIN)Owner;
                date = lgn.label9.Text;
                userlevel = lgn.lbluserlevel.Text;
                // organization is the text after "->" in the login title, so a title "MAIN->NORTH"
                // gives "NORTH". With no "->", IndexOf returns -1 and Substring(1) only drops the
                // first character.
                organization = lgn.Text.Substring((lgn.Text.IndexOf("->")) + 2);
                session = lgn.label13.Text;
                buid = lgn.lbluid.Text;
                // The machine name is passed to the operational log with every logged operation.
                mname = Environment.MachineName;

                this.Text = "TYRE PURCHASE ENTRY ->" + organization;

                // BINDCOMPANY leaves the combo with nothing selected, so the firm is chosen only
                // by the lookup that follows.
                BINDCOMPANY();

                // Setting the firm runs GETRESET through cmbFIRM_TextChanged.
                String selectorg = "select Organization_Name from PCSNP_ORGANIZATION where User_Level='T'";
                da = new SqlDataAdapter(selectorg, con);
                ds = new DataSet();
                da.Fill(ds, "PCSNP_ORGANIZATION");
                // The first organization with User_Level 'T' becomes the firm. When there is none,
                // the combo stays empty and every query runs with an empty SubFirm.
                if (ds.Tables["PCSNP_ORGANIZATION"].Rows.Count > 0)
                {
                    cmbFIRM.Text = ds.Tables["PCSNP_ORGANIZATION"].Rows[0]["Organization_Name"].ToString();
                }
                // This call skips the rbtnNEW check that GETRESET makes, so a reference number is
                // shown for the chosen firm in either mode.
                GETREFERENCEBIND();

                // The lookup lists open just under their text boxes.
                dgvSupplierList.Size = new System.Drawing.Size(725, 300);
                // Fixed sizes and positions place each lookup grid over the form right below its
                // input box.
                dgvSupplierList.Location = new System.Drawing.Point(157, 148);

                dgvTyreSizeList.Size = new System.Drawing.Size(287, 300);
                dgvTyreSizeList.Location = new System.Drawing.Point(157, 206);

                dgvTyreCompanyList.Size = new System.Drawing.Size(305, 300);
                dgvTyreCompanyList.Location = new System.Drawing.Point(300, 206);

                // Focus starts on the firm combo, where typed characters are blocked, so the firm
                // can change only by picking from the list.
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
        /// Lists every firm in PCSNP_FIRM in cmbFIRM. With no rows the combo keeps no data source,
        /// and the firm stays empty.
        /// </summary>
        private void BINDCOMPANY()
        {
            try
            {
                String select = "select Organization_Name from PCSNP_FIRM";
                da = new SqlDataAdapter(select, con);
                dsCMPINFO = new DataSet();
                da.Fill(dsCMPINFO, "PCSNP_FIRM");
                if (dsCMPINFO.Tables["PCSNP_FIRM"].Rows.Count > 0)
                {
                    cmbFIRM.DataSource = dsCMPINFO.Tables["PCSNP_FIRM"];
                    cmbFIRM.DisplayMember = "Organization_Name";
                    // Binding selects the first row on its own. SelectedIndex -1 undoes that, so
                    // no firm is chosen until Load sets one.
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
        /// Shows the next number of the 'TP Reference' series for the selected firm and session,
        /// without its prefix; the save takes the number with GETCURRREFRENCEBIND.
        /// </summary>
        private void GETREFERENCEBIND()
        {
            try
            {
                // GETTYREPURCHASESERIES returns the next number through the output parameter
                // @CurrNo, up to 30 characters. This value is only shown; the save asks the series
                // again.
                cmd = new SqlCommand("GETTYREPURCHASESERIES", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Transaction_Description", "TP Reference");
                cmd.Parameters.AddWithValue("@Session", session);
                cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                cmd.Parameters.AddWithValue("@Firm", organization);
                cmd.Parameters.Add("@CurrNo", SqlDbType.VarChar, 30);
                cmd.Parameters["@CurrNo"].Direction = ParameterDirection.Output;
                // ExecuteNonQuery, unlike Fill, needs an open connection, so con is opened and
                // closed right around the call.
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                // Output values can be read only after the call. If the procedure leaves @CurrNo
                // unset, Value is DBNull and ToString gives an empty string, which the save's
                // reference check refuses.
                txtREFERENCENO.Text = cmd.Parameters["@CurrNo"].Value.ToString();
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
        /// Asks GETCURRTYREPURCHASESERIES for the prefix and number to save under. The box then
        /// holds the two joined, so prefix "TP/" and number "15" give "TP/15", and that full text
        /// is stored as TR_No.
        /// </summary>
        private void GETCURRREFRENCEBIND()
        {
            try
            {
                cmd = new SqlCommand("GETCURRTYREPURCHASESERIES", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Transaction_Description", "TP Reference");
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
                // The prefix is also kept on its own so TR_Prefix and the log receive it apart
                // from the joined reference.
                seriesprefix = cmd.Parameters["@CurrPrefix"].Value.ToString();
                txtREFERENCENO.Text = cmd.Parameters["@CurrPrefix"].Value.ToString() + cmd.Parameters["@CurrNo"].Value.ToString();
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

        private String SUPPLIEREXIST()
        {
            try
            {
                cmd = new SqlCommand("SP_LEDGER_EXIST", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Action", "1");
                cmd.Parameters.AddWithValue("@LedgerId", txtSUPPLIERID.Text.Trim());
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
        /// A tyre is live while its latest movement that is not cancelled (status D) is anything
        /// but a scrap (TS), as TYREFITMENT reads the history. The lines of the reference being
        /// modified do not count.
        /// </summary>
        private String TYREEXIST()
        {
            try
            {
                // TOP 1 with order by TR_ID DESC keeps only the newest matching row. Example: a TP
                // row with id 10 and a TS row with id 14 give TS, so the tyre may be bought again;
                // a lone TP row with id 10 under another reference gives "Exist".
                String select = "select TOP 1 TR_Type from PCSNP_TYREHISTORY where TR_TyreNo=@TyreNo and TR_Status<>@TR_Status and not (TR_No=@TR_No and TR_Type=@TR_Type and Session=@Session and SubFirm=@SubFirm and Firm=@Firm) order by TR_ID DESC";
                da = new SqlDataAdapter(select, con);
                da.SelectCommand.Parameters.AddWithValue("@TyreNo", txtTYRENO.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@TR_Status", "D");
                // The rows of the reference in the box are excluded, so a modify can re-add its
                // own tyres without tripping the check.
                da.SelectCommand.Parameters.AddWithValue("@TR_No", txtREFERENCENO.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@TR_Type", "TP");
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Firm", organization);
                dsTYREINFO = new DataSet();
                da.Fill(dsTYREINFO, "PCSNP_TYREHISTORY");
                if (dsTYREINFO.Tables["PCSNP_TYREHISTORY"].Rows.Count > 0 && !dsTYREINFO.Tables["PCSNP_TYREHISTORY"].Rows[0]["TR_Type"].ToString().Equals("TS"))
                {
                    return "Exist";
                }
                // This method has no catch. A database error goes up to btnADD_Click, which shows
                // its message, and the finally still closes the connection.
                return "Does Not Exist";
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Validates the typed tyre, hands it to GETCALCULATE, and clears the line inputs only
        /// after the line is in the grid. Any failed check returns with focus on the offending box.
        /// </summary>
        private void btnADD_Click(object sender, EventArgs e)
        {
            try
            {
                if (string.IsNullOrEmpty(txtTYRENO.Text.Trim()))
                {
                    toolTip.ToolTipTitle = "EMPTY";
                    toolTip.Show("TYRE NO. SHOULDN'T EMPTY", txtTYRENO);
                    txtTYRENO.Focus();
                    return;
                }
                // TYREEXIST looks only at stored rows and not at the grid. A tyre already in the
                // grid passes here, and GETCALCULATE then updates its line instead of adding a
                // second one.
                if (TYREEXIST().Equals("Exist"))
                {
                    toolTip.ToolTipTitle = "ALREADY EXIST";
                    toolTip.Show("TYRE NO. ALREADY EXIST", txtTYRENO);
                    txtTYRENO.Focus();
                    txtTYRENO.Select(0, txtTYRENO.Text.Trim().Length);
                    return;
                }
                if (string.IsNullOrEmpty(txtTYRESIZE.Text.Trim()))
                {
                    toolTip.ToolTipTitle = "EMPTY";
                    toolTip.Show("TYRE SIZE SHOULDN'T EMPTY", txtTYRESIZE);
                    txtTYRESIZE.Focus();
                    return;
                }
                if (string.IsNullOrEmpty(txtTYRECOMPANY.Text.Trim()))
                {
                    toolTip.ToolTipTitle = "EMPTY";
                    toolTip.Show("TYRE COMPANY SHOULDN'T EMPTY", txtTYRECOMPANY);
                    txtTYRECOMPANY.Focus();
                    return;
                }
                // This stops a modify with no reference loaded. In new mode the reference is fixed
                // only at save time, so an empty box is allowed here.
                if (string.IsNullOrEmpty(txtREFERENCENO.Text.Trim()) && rbtnMODIFY.Checked == true)
                {
                    MessageBox.Show("REFERENCE NO. SHOULDN'T EMPTY");
                    return;
                }
                // Amount and running km may be left empty, because GETCALCULATE stores 0 for them.
                GETCALCULATE();
                dgvTYREPURCHASE.ClearSelection();
                // Recounting after the add keeps txtTOTALTYRE equal to the grid's row count, which
                // the operational log records.
                COUNTTYRE();

                txtTYRENO.Text = "";
                txtTYRESIZE.Text = "";
                txtTYRECOMPANY.Text = "";
                txtAMOUNT.Text = "";
                txtRUNNINGKM.Text = "";
                txtREMARK.Text = "";
                txtTYRENO.Focus();
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Adds the typed tyre as a line, or updates its line when the tyre no. is already in the
        /// grid. A loaded reference is bound to a DataTable, so its new lines go into the table.
        /// </summary>
        private void GETCALCULATE()
        {
            // The scan has no break, so if two lines carried the same tyre no. the last one would
            // be the one updated. The match is an exact text comparison against the trimmed input.
            prowindex = -1;
            foreach (DataGridViewRow row in dgvTYREPURCHASE.Rows)
            {
                if (row.Cells[1].FormattedValue.ToString().Equals(txtTYRENO.Text.Trim()))
                {
                    prowindex = row.Index;
                }
            }
            // Empty amount or running km become "0", so every saved line carries a number in both
            // fields.
            String amount = (string.IsNullOrEmpty(txtAMOUNT.Text.Trim()) ? "0" : txtAMOUNT.Text.Trim());
            String runningkm = (string.IsNullOrEmpty(txtRUNNINGKM.Text.Trim()) ? "0" : txtRUNNINGKM.Text.Trim());
            if (prowindex == -1)
            {
                // An unbound grid, as in a new entry or a reference that loaded no lines, takes
                // rows through Rows.Add with cells set by column index. Column 0 stays empty.
                if (dgvTYREPURCHASE.DataSource == null)
                {
                    dgvTYREPURCHASE.Rows.Add();
                    row = dgvTYREPURCHASE.Rows.Count - 1;
                    dgvTYREPURCHASE[1, row].Value = txtTYRENO.Text.Trim();
                    dgvTYREPURCHASE[2, row].Value = txtTYRESIZE.Text.Trim();
                    dgvTYREPURCHASE[3, row].Value = txtTYRECOMPANY.Text.Trim();
                    dgvTYREPURCHASE[4, row].Value = amount;
                    dgvTYREPURCHASE[5, row].Value = runningkm;
                    dgvTYREPURCHASE[6, row].Value = txtREMARK.Text.Trim();
                }
                else
                {
                    // A bound grid refuses Rows.Add, so the row goes into its DataTable and
                    // appears through the binding. Its TR_ID stays null.
                    DataTable dtTYRPUR = dgvTYREPURCHASE.DataSource as DataTable;
                    DataRow dr = dtTYRPUR.NewRow();
                    dr["TR_TyreNo"] = txtTYRENO.Text.Trim();
                    dr["TR_Size"] = txtTYRESIZE.Text.Trim();
                    dr["TR_Company"] = txtTYRECOMPANY.Text.Trim();
                    dr["TR_Amount"] = amount;
                    dr["TR_RunningKM"] = runningkm;
                    dr["TR_Remark"] = txtREMARK.Text.Trim();
                    dtTYRPUR.Rows.Add(dr);
                }
            }
            else
            {
                // A matching line keeps its tyre no. and has the other five fields overwritten.
                // Setting cell values works the same whether the grid is bound or not.
                dgvTYREPURCHASE[2, prowindex].Value = txtTYRESIZE.Text.Trim();
                dgvTYREPURCHASE[3, prowindex].Value = txtTYRECOMPANY.Text.Trim();
                dgvTYREPURCHASE[4, prowindex].Value = amount;
                dgvTYREPURCHASE[5, prowindex].Value = runningkm;
                dgvTYREPURCHASE[6, prowindex].Value = txtREMARK.Text.Trim();
            }
        }

        private void COUNTTYRE()
        {
            // The tyre total is the grid's row count. It is refreshed after each load, add,
            // removal and reset.
            txtTOTALTYRE.Text = dgvTYREPURCHASE.Rows.Count.ToString();
        }

        /// <summary>
        /// Checks the header, the supplier and the line count, and only then fixes the reference
        /// and writes the lines. Because the checks come first, a refused save never calls
        /// GETCURRTYREPURCHASESERIES.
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
                    return;
                }
                if (string.IsNullOrEmpty(txtINVOICENO.Text.Trim()))
                {
                    toolTip.ToolTipTitle = "EMPTY";
                    toolTip.Show("INVOICE NO. SHOULDN'T EMPTY", txtINVOICENO);
                    txtINVOICENO.Focus();
                    return;
                }
                if (string.IsNullOrEmpty(txtSUPPLIERID.Text.Trim()))
                {
                    toolTip.ToolTipTitle = "EMPTY";
                    toolTip.Show("SUPPLIER ID SHOULDN'T EMPTY", txtSUPPLIERID);
                    txtSUPPLIERID.Focus();
                    return;
                }
                if (SUPPLIEREXIST().Equals("Does Not Exist"))
                {
                    toolTip.ToolTipTitle = "WRONG INPUT";
                    toolTip.Show("SUPPLIER ID DOESN'T EXIST", txtSUPPLIERID);
                    // On a refused supplier the lookup list is unbound and hidden, so the tooltip
                    // is visible and the id can be typed again.
                    dgvSupplierList.DataSource = null;
                    dgvSupplierList.Visible = false;
                    txtSUPPLIERID.Focus();
                    txtSUPPLIERID.Select(0, txtSUPPLIERID.Text.Trim().Length);
                    return;
                }
                // Rows.Count covers both bound and unbound grids, so a loaded reference with every
                // line removed is refused too.
                if (dgvTYREPURCHASE.Rows.Count <= 0)
                {
                    MessageBox.Show("MUST BE ONE PARTICULAR IN A TYRE PURCHASE");
                    return;
                }
                if (rbtnNEW.Checked == true)
                {
                    // The shown number is replaced by prefix + the number the series hands out.
                    GETCURRREFRENCEBIND();
                    // A new entry always saves OFFLINE, while a modify keeps the remark loaded
                    // with the reference.
                    fremark = "OFFLINE";
                }
                // One transaction: if a line fails, the stored lines stay as they were.
                con.Open();
                // Every command below is created with tran. SqlClient refuses to run a command on
                // a connection with a pending transaction unless the command is part of it.
                SqlTransaction tran = con.BeginTransaction();
                if (rbtnMODIFY.Checked == true)
                {
                    // Modify replaces the whole set of lines of this reference.
                    String delete = "delete from PCSNP_TYREHISTORY where TR_No=@TR_No and TR_Type=@TR_Type and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";
                    // The delete covers every stored line of the reference, whatever its status.
                    // Lines removed from the grid are gone after the reinsert, and the kept ones
                    // return with new TR_ID values.
                    cmd = new SqlCommand(delete, con, tran);
                    cmd.Parameters.AddWithValue("@TR_No", txtREFERENCENO.Text.Trim());
                    cmd.Parameters.AddWithValue("@TR_Type", "TP");
                    cmd.Parameters.AddWithValue("@Session", session);
                    cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                    cmd.Parameters.AddWithValue("@Firm", organization);
                    cmd.ExecuteNonQuery();
                }
                // Each grid row becomes one insert with the same header values. Cells are read as
                // FormattedValue text, so amount and running km are sent as strings.
                for (int i = 0; i < dgvTYREPURCHASE.Rows.Count; i++)
                {
                    String insert = "insert into PCSNP_TYREHISTORY(TR_Prefix,TR_No,TR_InvNo,TR_InvDate,TR_EntryDate,TR_AddDate,TR_BillToId,TR_BillToName,TR_TyreNo,TR_Size,TR_Company,TR_Amount,TR_RunningKM,TR_Status,TR_CUid,TR_Type,TR_Remark,TR_FRemark,Session,SubFirm,Firm)values(@TR_Prefix,@TR_No,@TR_InvNo,@TR_InvDate,@TR_EntryDate,@TR_AddDate,@TR_BillToId,@TR_BillToName,@TR_TyreNo,@TR_Size,@TR_Company,@TR_Amount,@TR_RunningKM,@TR_Status,@TR_CUid,@TR_Type,@TR_Remark,@TR_FRemark,@Session,@SubFirm,@Firm)";
                    cmd = new SqlCommand(insert, con, tran);
                    cmd.Parameters.AddWithValue("@TR_Prefix", seriesprefix);
                    cmd.Parameters.AddWithValue("@TR_No", txtREFERENCENO.Text.Trim());
                    cmd.Parameters.AddWithValue("@TR_InvNo", txtINVOICENO.Text.Trim());
                    cmd.Parameters.AddWithValue("@TR_InvDate", dateINVOICE.Value.Date);
                    // TR_EntryDate takes the invoice date, and TR_AddDate takes the day of saving.
                    // Both drop the time part.
                    cmd.Parameters.AddWithValue("@TR_EntryDate", dateINVOICE.Value.Date);
                    cmd.Parameters.AddWithValue("@TR_AddDate", DateTime.Now.Date);
                    cmd.Parameters.AddWithValue("@TR_BillToId", txtSUPPLIERID.Text.Trim());
                    cmd.Parameters.AddWithValue("@TR_BillToName", txtSUPPLIERNAME.Text.Trim());
                    cmd.Parameters.AddWithValue("@TR_TyreNo", dgvTYREPURCHASE.Rows[i].Cells[1].FormattedValue.ToString());
                    cmd.Parameters.AddWithValue("@TR_Size", dgvTYREPURCHASE.Rows[i].Cells[2].FormattedValue.ToString());
                    cmd.Parameters.AddWithValue("@TR_Company", dgvTYREPURCHASE.Rows[i].Cells[3].FormattedValue.ToString());
                    cmd.Parameters.AddWithValue("@TR_Amount", dgvTYREPURCHASE.Rows[i].Cells[4].FormattedValue.ToString());
                    cmd.Parameters.AddWithValue("@TR_RunningKM", dgvTYREPURCHASE.Rows[i].Cells[5].FormattedValue.ToString());
                    cmd.Parameters.AddWithValue("@TR_Remark", dgvTYREPURCHASE.Rows[i].Cells[6].FormattedValue.ToString());
                    // Status C marks a live row. Delete changes it to D, which TYREEXIST skips.
                    cmd.Parameters.AddWithValue("@TR_Status", "C");
                    // TR_CUid takes the user saving now, so a modify records the current user and
                    // not the obuid read at load.
                    cmd.Parameters.AddWithValue("@TR_CUid", buid);
                    cmd.Parameters.AddWithValue("@TR_Type", "TP");
                    cmd.Parameters.AddWithValue("@TR_FRemark", fremark);
                    cmd.Parameters.AddWithValue("@Session", session);
                    cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                    cmd.Parameters.AddWithValue("@Firm", organization);
                    cmd.ExecuteNonQuery();
                }
                // The commit comes before the log and the message. If logging then throws, the
                // rows stay stored, the catch shows the error, and GETRESET is skipped.
                tran.Commit();
                con.Close();
                if (rbtnNEW.Checked == true)
                {
                    // The log reads the reference and counts from the form, which still hold the
                    // saved values because GETRESET runs after it.
                    CAPTUREOPERATIONALLOG("ADD");
                    MessageBox.Show("TYRE PURCHASE ENTRY SAVED SUCCESSFULLY");
                }
                else
                {
                    CAPTUREOPERATIONALLOG("MODIFY");
                    MessageBox.Show("TYRE PURCHASE ENTRY UPDATED SUCCESSFULLY");
                }
                // The reset clears the form and, in new mode, shows the next number of the series.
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

        private void btnRESET_Click(object sender, EventArgs e)
        {
            GETRESET();
        }

        /// <summary>
        /// Clears the lookup lists, the grid and every input, sets the date to today and, in new
        /// mode, shows the next reference number of the firm.
        /// </summary>
        private void GETRESET()
        {
            // Each lookup grid is unbound and hidden, and the tyre grid is unbound before
            // Rows.Clear, because Rows.Clear is refused on a bound grid.
            dgvSupplierList.DataSource = null;
            dgvSupplierList.Visible = false;
            dgvTyreSizeList.DataSource = null;
            dgvTyreSizeList.Visible = false;
            dgvTyreCompanyList.DataSource = null;
            dgvTyreCompanyList.Visible = false;
            dgvTYREPURCHASE.DataSource = null;
            dgvTYREPURCHASE.Rows.Clear();
            txtINVOICENO.Text = "";
            txtSUPPLIERID.Text = "";
            txtSUPPLIERNAME.Text = "";
            txtTYRENO.Text = "";
            txtTYRESIZE.Text = "";
            txtTYRECOMPANY.Text = "";
            txtAMOUNT.Text = "";
            txtRUNNINGKM.Text = "";
            txtREMARK.Text = "";
            // The invoice date is reset to today through the picker's Text.
            dateINVOICE.Text = DateTime.Now.ToString("dd/MM/yyyy");
            COUNTTYRE();
            // The reference is cleared in both modes. In modify it stays empty until a reference
            // is loaded, which the add, save and delete checks depend on.
            txtREFERENCENO.Text = "";
            if (rbtnNEW.Checked == true)
            {
                GETREFERENCEBIND();
            }
            // GETRESET runs on a firm change, either mode button, New and Reset, so any of these
            // drops lines that have not been saved.
            cmbFIRM.Focus();
        }

        /// <summary>
        /// Acts only in modify mode; in new mode the button does nothing. The update marks every
        /// line of the reference with D, whatever its current status.
        /// </summary>
        private void btnDELETE_Click(object sender, EventArgs e)
        {
            try
            {
                if (rbtnMODIFY.Checked == true)
                {
                    if (string.IsNullOrEmpty(txtREFERENCENO.Text.Trim()))
                    {
                        toolTip.ToolTipTitle = "EMPTY";
                        toolTip.Show("TYRE PURCHASE REFERENCE NO. SHOULDN'T EMPTY", txtREFERENCENO);
                        txtREFERENCENO.Focus();
                    }
                    else
                    {
                        // A soft delete: the rows stay with status D and drop out of the
                        // history lookups and the reports.
                        String Update = "update PCSNP_TYREHISTORY set TR_Status=@TR_Status,TR_DUid=@TR_DUid where TR_No=@TR_No and TR_Type=@TR_Type and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";
                        cmd = new SqlCommand(Update, con);
                        cmd.Parameters.AddWithValue("@TR_Status", "D");
                        // TR_DUid records who deleted the entry, while TR_CUid keeps its value.
                        cmd.Parameters.AddWithValue("@TR_DUid", buid);
                        cmd.Parameters.AddWithValue("@TR_No", txtREFERENCENO.Text.Trim());
                        cmd.Parameters.AddWithValue("@TR_Type", "TP");
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                        cmd.Parameters.AddWithValue("@Firm", organization);
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();

                        // The log entry is written only after the update succeeds, so a failed
                        // update leaves no CANCEL entry.
                        CAPTUREOPERATIONALLOG("CANCEL");
                        MessageBox.Show("TYRE PURCHASE ENTRY DELETED SUCCESSFULLY");
                        GETRESET();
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

        private void btnCLOSE_Click(object sender, EventArgs e)
        {
            // Both close commands ask for OK first. Cancel keeps the form open with its data
            // intact.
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

        private void toolStripNew_Click(object sender, EventArgs e)
        {
            GETRESET();
        }

        /// <summary>
        /// Switching modes fires CheckedChanged on both radio buttons. Each handler tests its own
        /// Checked, so GETRESET runs once per switch.
        /// </summary>
        private void rbtnNEW_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnNEW.Checked == true)
            {
                GETRESET();
            }
        }

        private void rbtnMODIFY_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnMODIFY.Checked == true)
            {
                GETRESET();
            }
        }

        /// <summary>
        /// Delete is blocked in KeyDown and every typed character in KeyPress, so the firm changes
        /// only by picking from the list.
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
        /// Every firm change, including the one made in Load, clears the entry. In new mode it also
        /// shows that firm's next number, since the series is queried with the firm.
        /// </summary>
        private void cmbFIRM_TextChanged(object sender, EventArgs e)
        {
            GETRESET();
        }

        /// <summary>
        /// The reference is filled only by the series or by PassTyrePurchaseReference.
        /// </summary>
        private void txtREFERENCENO_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        private void txtREFERENCENO_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Handling KeyPress blocks typed characters as well. Program code can still set Text.
            e.Handled = true;
        }

        private void pbREFHELP_Click(object sender, EventArgs e)
        {
            // The search opens only in modify mode. The delegate passes the firm combo itself
            // rather than its text, and Show is modeless, so this form stays usable while the
            // search is open.
            if (rbtnMODIFY.Checked == true)
            {
                helptext = "Tyre Purchase Profile";
                SEARCHFORM search = new SEARCHFORM(this);
                delPassPV del = search.TXTPDATA;
                del(helptext, session, cmbFIRM, organization);
                search.Owner = this;
                search.Show();
            }
        }

        /// <summary>
        /// Enter and Tab move to the next field while no lookup list is open; Enter on an empty
        /// tyre no. goes to Save. Escape asks to close, F1 opens the purchase search in modify.
        /// </summary>
        private void TYREPURCHASEENTRY_KeyDown(object sender, KeyEventArgs e)
        {
            // While any lookup grid is visible the form ignores Enter, Tab, Escape and F1, leaving
            // those keys to the grid's own handlers.
            if ((this.dgvSupplierList.Visible == false) && (this.dgvTyreSizeList.Visible == false) && (this.dgvTyreCompanyList.Visible == false))
            {
                if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
                {
                    // Enter on an empty tyre no. ends the line-entry loop by moving focus to Save.
                    // That key is not suppressed.
                    if (this.txtTYRENO.Focused == true && string.IsNullOrEmpty(this.txtTYRENO.Text.Trim()))
                    {
                        this.btnSAVE.Focus();
                    }
                    else
                    {
                        e.SuppressKeyPress = true;
                        // SelectNextControl moves forward in tab order, only to tab stops, steps
                        // into nested containers and wraps at the end. SuppressKeyPress keeps the
                        // key from also reaching the focused box.
                        this.SelectNextControl(this.ActiveControl, true, true, true, true);
                    }
                }
                if (e.KeyCode == Keys.Escape)
                {
                    DialogResult dr = MessageBox.Show("DO YOU WANT TO CLOSE ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
                    if (dr == DialogResult.OK)
                    {
                        this.Close();
                    }
                }
                // F1 does the same as clicking the reference help image, so it opens the search
                // only in modify mode.
                if (e.KeyCode == Keys.F1)
                {
                    if (rbtnMODIFY.Checked == true)
                    {
                        helptext = "Tyre Purchase Profile";
                        SEARCHFORM search = new SEARCHFORM(this);
                        delPassPV del = search.TXTPDATA;
                        del(helptext, session, cmbFIRM, organization);
                        search.Owner = this;
                        search.Show();
                    }
                }
            }
        }

        private void txtINVOICENO_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Typing in the box hides the validation tooltip that btnSAVE may have left on it.
            toolTip.Hide(txtINVOICENO);
        }

        private void txtTYRENO_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTip.Hide(txtTYRENO);
        }

        private void txtSUPPLIERNAME_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The supplier name cannot be typed. It is set only by picking a supplier from the
            // list or by loading a reference.
            e.Handled = true;
        }

        private void txtSUPPLIERID_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTip.Hide(txtSUPPLIERID);
        }

        /// <summary>
        /// Down moves focus into the supplier list and one row down, stopping at the last row.
        /// Enter in the box takes the list's first row, not the highlighted one, and goes on to the
        /// tyre no.
        /// </summary>
        private void txtSUPPLIERID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                this.ActiveControl = this.dgvSupplierList;
                if (this.dgvSupplierList.RowCount > 0 && this.dgvSupplierList.SelectedRows.Count > 0)
                {
                    var totalRows = dgvSupplierList.Rows.Count;
                    var selectedIndex = dgvSupplierList.SelectedCells[0].OwningRow.Index;
                    if (selectedIndex == totalRows - 1)
                    {
                        return;
                    }
                    dgvSupplierList.ClearSelection();
                    dgvSupplierList.Rows[selectedIndex + 1].Selected = true;
                    dgvSupplierList.CurrentCell = dgvSupplierList.Rows[selectedIndex + 1].Cells[0];
                }
            }
            if (e.KeyCode == Keys.Enter)
            {
                if (this.dgvSupplierList.Visible == true && this.dgvSupplierList.Rows.Count > 0)
                {
                    this.txtSUPPLIERID.Text = dgvSupplierList.Rows[0].Cells[0].FormattedValue.ToString();
                    this.txtSUPPLIERNAME.Text = dgvSupplierList.Rows[0].Cells[1].FormattedValue.ToString();
                    // Focus passes through the list before it is hidden, then lands on the tyre
                    // no.
                    this.dgvSupplierList.Focus();
                    this.dgvSupplierList.Visible = false;
                    this.txtTYRENO.Focus();
                }
            }
        }

        private void txtSUPPLIERID_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // The whole KeyData must equal this exact combined value. Any other key leaves the
            // list as it is.
            if (e.KeyData == (Keys.Shift | Keys.Back | Keys.LButton))
            {
                this.dgvSupplierList.Visible = false;
            }
        }

        /// <summary>
        /// Each key release runs the ledger search again with the current text, so the list follows
        /// every keystroke. An empty box unbinds and hides it.
        /// </summary>
        private void txtSUPPLIERID_KeyUp(object sender, KeyEventArgs e)
        {
            if (!string.IsNullOrEmpty(this.txtSUPPLIERID.Text.Trim()))
            {
                this.dgvSupplierList.Visible = true;
                this.dgvSupplierList.DataSource = PopulateSupplierDataGridView();
                if (dgvSupplierList.Rows.Count > 0)
                {
                    // Row 0 is selected after binding because DataBindingComplete clears the
                    // selection, and the Down handlers act only when a row is selected.
                    this.dgvSupplierList.Rows[0].Selected = true;
                    this.dgvSupplierList.CurrentCell = this.dgvSupplierList.Rows[0].Cells[0];
                }
            }
            else
            {
                this.dgvSupplierList.DataSource = null;
                this.dgvSupplierList.Visible = false;
            }
        }

        /// <summary>
        /// Parties come from the ledger lookup with action LEDGER OTHER: column 0 is the id and
        /// column 1 the name.
        /// </summary>
        private DataTable PopulateSupplierDataGridView()
        {
            // Returns null for empty text or a SQL error, which leaves the list with no rows.
            // Other exceptions pass to the caller, and the adapter opens and closes con by itself.
            try
            {
                if (!string.IsNullOrEmpty(txtSUPPLIERID.Text.Trim()))
                {
                    cmd = new SqlCommand("SP_LEDGERKEYUP", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    da = new SqlDataAdapter(cmd);
                    da.SelectCommand.Parameters.AddWithValue("@Action", "LEDGER OTHER");
                    da.SelectCommand.Parameters.AddWithValue("@SearchTerm", txtSUPPLIERID.Text.Trim());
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

        private void txtSUPPLIERID_Leave(object sender, EventArgs e)
        {
            // An emptied id also clears the name, so a removed supplier does not leave its old
            // name behind.
            if (string.IsNullOrEmpty(txtSUPPLIERID.Text.Trim()))
            {
                txtSUPPLIERNAME.Text = "";
            }
        }

        private void dgvSupplierList_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Each new binding starts with no row selected, which is why KeyUp selects row 0
            // itself.
            dgvSupplierList.ClearSelection();
        }

        /// <summary>
        /// Up and Down move the selection one row within bounds. Enter copies the id and name of
        /// the current cell's row, and Escape returns to the box with its text selected while the
        /// list stays visible.
        /// </summary>
        private void dgvSupplierList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
            {
                moveSupplierLedgerUp();
            }
            if (e.KeyCode == Keys.Down)
            {
                moveSupplierLedgerDown();
            }
            if (e.KeyCode == Keys.Enter)
            {
                if (this.dgvSupplierList.Rows.Count > 0)
                {
                    this.txtSUPPLIERID.Text = this.dgvSupplierList.Rows[this.dgvSupplierList.CurrentCell.RowIndex].Cells[0].FormattedValue.ToString();
                    this.txtSUPPLIERNAME.Text = this.dgvSupplierList.Rows[this.dgvSupplierList.CurrentCell.RowIndex].Cells[1].FormattedValue.ToString();
                    this.dgvSupplierList.Visible = false;
                    this.txtTYRENO.Focus();
                }
            }
            if (e.KeyCode == Keys.Escape)
            {
                txtSUPPLIERID.Select(0, txtSUPPLIERID.Text.Trim().Length);
                txtSUPPLIERID.Focus();
            }
        }

        /// <summary>
        /// Moves the selection up one row. At row 0 or with nothing selected it does nothing, and
        /// any exception is swallowed.
        /// </summary>
        private void moveSupplierLedgerUp()
        {
            try
            {
                if (dgvSupplierList.RowCount > 0 && dgvSupplierList.SelectedRows.Count > 0)
                {
                    var selectedIndex = dgvSupplierList.SelectedCells[0].OwningRow.Index;
                    if (selectedIndex == 0)
                    {
                        return;
                    }
                    dgvSupplierList.ClearSelection();
                    dgvSupplierList.Rows[selectedIndex - 1].Selected = true;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        /// <summary>
        /// Moves the selection down one row, stopping at the last row. Any exception is swallowed.
        /// </summary>
        private void moveSupplierLedgerDown()
        {
            try
            {
                if (dgvSupplierList.RowCount > 0 && dgvSupplierList.SelectedRows.Count > 0)
                {
                    var totalRows = dgvSupplierList.Rows.Count;
                    var selectedIndex = dgvSupplierList.SelectedCells[0].OwningRow.Index;
                    if (selectedIndex == totalRows - 1)
                    {
                        return;
                    }
                    dgvSupplierList.ClearSelection();
                    dgvSupplierList.Rows[selectedIndex + 1].Selected = true;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        private void txtTYRESIZE_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTip.Hide(txtTYRESIZE);
        }

        /// <summary>
        /// Works like the supplier box. Down enters the size list and moves one row down, and Enter
        /// takes the list's first row and moves on to the company box.
        /// </summary>
        private void txtTYRESIZE_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                this.ActiveControl = this.dgvTyreSizeList;
                if (this.dgvTyreSizeList.RowCount > 0 && this.dgvTyreSizeList.SelectedRows.Count > 0)
                {
                    var totalRows = dgvTyreSizeList.Rows.Count;
                    var selectedIndex = dgvTyreSizeList.SelectedCells[0].OwningRow.Index;
                    if (selectedIndex == totalRows - 1)
                    {
                        return;
                    }
                    dgvTyreSizeList.ClearSelection();
                    dgvTyreSizeList.Rows[selectedIndex + 1].Selected = true;
                    dgvTyreSizeList.CurrentCell = dgvTyreSizeList.Rows[selectedIndex + 1].Cells[0];
                }
            }
            if (e.KeyCode == Keys.Enter)
            {
                if (this.dgvTyreSizeList.Visible == true && this.dgvTyreSizeList.Rows.Count > 0)
                {
                    this.txtTYRESIZE.Text = dgvTyreSizeList.Rows[0].Cells[0].FormattedValue.ToString();
                    this.dgvTyreSizeList.Focus();
                    this.dgvTyreSizeList.Visible = false;
                    txtTYRECOMPANY.Focus();
                }
            }
        }

        private void txtTYRESIZE_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyData == (Keys.Shift | Keys.Back | Keys.LButton))
            {
                this.dgvTyreSizeList.Visible = false;
            }
        }

        /// <summary>
        /// Each key release searches the tyre sizes again with the current text. An empty box
        /// unbinds and hides the list.
        /// </summary>
        private void txtTYRESIZE_KeyUp(object sender, KeyEventArgs e)
        {
            if (!string.IsNullOrEmpty(this.txtTYRESIZE.Text.Trim()))
            {
                this.dgvTyreSizeList.Visible = true;
                this.dgvTyreSizeList.DataSource = PopulateTyreSizeDataGridView();
                if (dgvTyreSizeList.Rows.Count > 0)
                {
                    this.dgvTyreSizeList.Rows[0].Selected = true;
                    this.dgvTyreSizeList.CurrentCell = this.dgvTyreSizeList.Rows[0].Cells[0];
                }
            }
            else
            {
                this.dgvTyreSizeList.DataSource = null;
                this.dgvTyreSizeList.Visible = false;
            }
        }

        /// <summary>
        /// Sizes come from TYREMASTER's list (SP_TYREMASTERKEYUP, action TS).
        /// </summary>
        private DataTable PopulateTyreSizeDataGridView()
        {
            try
            {
                if (!string.IsNullOrEmpty(txtTYRESIZE.Text.Trim()))
                {
                    cmd = new SqlCommand("SP_TYREMASTERKEYUP", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    da = new SqlDataAdapter(cmd);
                    da.SelectCommand.Parameters.AddWithValue("@Action", "TS");
                    da.SelectCommand.Parameters.AddWithValue("@SearchTerm", txtTYRESIZE.Text.Trim());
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

        private void txtTYRESIZE_Leave(object sender, EventArgs e)
        {
            // Text made only of spaces becomes empty, so the add check sees an empty size.
            if (string.IsNullOrEmpty(txtTYRESIZE.Text.Trim()))
            {
                txtTYRESIZE.Text = "";
            }
        }

        private void dgvTyreSizeList_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvTyreSizeList.ClearSelection();
        }

        /// <summary>
        /// Enter copies column 0 of the current row into the size and moves on to the company.
        /// Escape returns to the box with its text selected.
        /// </summary>
        private void dgvTyreSizeList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
            {
                moveTyreSizeLedgerUp();
            }
            if (e.KeyCode == Keys.Down)
            {
                moveTyreSizeLedgerDown();
            }
            if (e.KeyCode == Keys.Enter)
            {
                if (this.dgvTyreSizeList.Rows.Count > 0)
                {
                    this.txtTYRESIZE.Text = this.dgvTyreSizeList.Rows[this.dgvTyreSizeList.CurrentCell.RowIndex].Cells[0].FormattedValue.ToString();
                    this.dgvTyreSizeList.Visible = false;
                    txtTYRECOMPANY.Focus();
                }
            }
            if (e.KeyCode == Keys.Escape)
            {
                txtTYRESIZE.Select(0, txtTYRESIZE.Text.Trim().Length);
                txtTYRESIZE.Focus();
            }
        }

        /// <summary>
        /// Moves the size selection up one row. At row 0 or with nothing selected it does nothing.
        /// </summary>
        private void moveTyreSizeLedgerUp()
        {
            try
            {
                if (dgvTyreSizeList.RowCount > 0 && dgvTyreSizeList.SelectedRows.Count > 0)
                {
                    var selectedIndex = dgvTyreSizeList.SelectedCells[0].OwningRow.Index;
                    if (selectedIndex == 0)
                    {
                        return;
                    }
                    dgvTyreSizeList.ClearSelection();
                    dgvTyreSizeList.Rows[selectedIndex - 1].Selected = true;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        /// <summary>
        /// Moves the size selection down one row, stopping at the last row.
        /// </summary>
        private void moveTyreSizeLedgerDown()
        {
            try
            {
                if (dgvTyreSizeList.RowCount > 0 && dgvTyreSizeList.SelectedRows.Count > 0)
                {
                    var totalRows = dgvTyreSizeList.Rows.Count;
                    var selectedIndex = dgvTyreSizeList.SelectedCells[0].OwningRow.Index;
                    if (selectedIndex == totalRows - 1)
                    {
                        return;
                    }
                    dgvTyreSizeList.ClearSelection();
                    dgvTyreSizeList.Rows[selectedIndex + 1].Selected = true;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        private void txtTYRECOMPANY_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTip.Hide(txtTYRECOMPANY);
        }

        /// <summary>
        /// Works like the size box. Down enters the company list, and Enter takes its first row and
        /// moves on to the amount.
        /// </summary>
        private void txtTYRECOMPANY_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                this.ActiveControl = this.dgvTyreCompanyList;
                if (this.dgvTyreCompanyList.RowCount > 0 && this.dgvTyreCompanyList.SelectedRows.Count > 0)
                {
                    var totalRows = dgvTyreCompanyList.Rows.Count;
                    var selectedIndex = dgvTyreCompanyList.SelectedCells[0].OwningRow.Index;
                    if (selectedIndex == totalRows - 1)
                    {
                        return;
                    }
                    dgvTyreCompanyList.ClearSelection();
                    dgvTyreCompanyList.Rows[selectedIndex + 1].Selected = true;
                    dgvTyreCompanyList.CurrentCell = dgvTyreCompanyList.Rows[selectedIndex + 1].Cells[0];
                }
            }
            if (e.KeyCode == Keys.Enter)
            {
                if (this.dgvTyreCompanyList.Visible == true && this.dgvTyreCompanyList.Rows.Count > 0)
                {
                    this.txtTYRECOMPANY.Text = dgvTyreCompanyList.Rows[0].Cells[0].FormattedValue.ToString();
                    this.dgvTyreCompanyList.Focus();
                    this.dgvTyreCompanyList.Visible = false;
                    this.txtAMOUNT.Focus();
                }
            }
        }

        private void txtTYRECOMPANY_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyData == (Keys.Shift | Keys.Back | Keys.LButton))
            {
                this.dgvTyreCompanyList.Visible = false;
            }
        }

        /// <summary>
        /// Each key release searches the tyre companies again with the current text. An empty box
        /// unbinds and hides the list.
        /// </summary>
        private void txtTYRECOMPANY_KeyUp(object sender, KeyEventArgs e)
        {
            if (!string.IsNullOrEmpty(this.txtTYRECOMPANY.Text.Trim()))
            {
                this.dgvTyreCompanyList.Visible = true;
                this.dgvTyreCompanyList.DataSource = PopulateTyreCompanyDataGridView();
                if (dgvTyreCompanyList.Rows.Count > 0)
                {
                    this.dgvTyreCompanyList.Rows[0].Selected = true;
                    this.dgvTyreCompanyList.CurrentCell = this.dgvTyreCompanyList.Rows[0].Cells[0];
                }
            }
            else
            {
                this.dgvTyreCompanyList.DataSource = null;
                this.dgvTyreCompanyList.Visible = false;
            }
        }

        /// <summary>
        /// Companies come from TYREMASTER's list (SP_TYREMASTERKEYUP, action TC).
        /// </summary>
        private DataTable PopulateTyreCompanyDataGridView()
        {
            try
            {
                if (!string.IsNullOrEmpty(txtTYRECOMPANY.Text.Trim()))
                {
                    cmd = new SqlCommand("SP_TYREMASTERKEYUP", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    da = new SqlDataAdapter(cmd);
                    da.SelectCommand.Parameters.AddWithValue("@Action", "TC");
                    da.SelectCommand.Parameters.AddWithValue("@SearchTerm", txtTYRECOMPANY.Text.Trim());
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

        private void txtTYRECOMPANY_Leave(object sender, EventArgs e)
        {
            // Text made only of spaces becomes empty, so the add check reports an empty company.
            if (string.IsNullOrEmpty(txtTYRECOMPANY.Text.Trim()))
            {
                txtTYRECOMPANY.Text = "";
            }
        }

        private void dgvTyreCompanyList_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvTyreCompanyList.ClearSelection();
        }

        /// <summary>
        /// Enter copies column 0 of the current row into the company and moves to the amount.
        /// Escape returns to the box with its text selected.
        /// </summary>
        private void dgvTyreCompanyList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
            {
                moveTyreCompanyLedgerUp();
            }
            if (e.KeyCode == Keys.Down)
            {
                moveTyreCompanyLedgerDown();
            }
            if (e.KeyCode == Keys.Enter)
            {
                if (this.dgvTyreCompanyList.Rows.Count > 0)
                {
                    this.txtTYRECOMPANY.Text = this.dgvTyreCompanyList.Rows[this.dgvTyreCompanyList.CurrentCell.RowIndex].Cells[0].FormattedValue.ToString();
                    this.dgvTyreCompanyList.Visible = false;
                    this.txtAMOUNT.Focus();
                }
            }
            if (e.KeyCode == Keys.Escape)
            {
                txtTYRECOMPANY.Select(0, txtTYRECOMPANY.Text.Trim().Length);
                txtTYRECOMPANY.Focus();
            }
        }

        /// <summary>
        /// Moves the company selection up one row. At row 0 or with nothing selected it does
        /// nothing.
        /// </summary>
        private void moveTyreCompanyLedgerUp()
        {
            try
            {
                if (dgvTyreCompanyList.RowCount > 0 && dgvTyreCompanyList.SelectedRows.Count > 0)
                {
                    var selectedIndex = dgvTyreCompanyList.SelectedCells[0].OwningRow.Index;
                    if (selectedIndex == 0)
                    {
                        return;
                    }
                    dgvTyreCompanyList.ClearSelection();
                    dgvTyreCompanyList.Rows[selectedIndex - 1].Selected = true;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        /// <summary>
        /// Moves the company selection down one row, stopping at the last row.
        /// </summary>
        private void moveTyreCompanyLedgerDown()
        {
            try
            {
                if (dgvTyreCompanyList.RowCount > 0 && dgvTyreCompanyList.SelectedRows.Count > 0)
                {
                    var totalRows = dgvTyreCompanyList.Rows.Count;
                    var selectedIndex = dgvTyreCompanyList.SelectedCells[0].OwningRow.Index;
                    if (selectedIndex == totalRows - 1)
                    {
                        return;
                    }
                    dgvTyreCompanyList.ClearSelection();
                    dgvTyreCompanyList.Rows[selectedIndex + 1].Selected = true;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        private void txtAMOUNT_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Digits, control keys and one decimal point.
            if (e.KeyChar == '.')
            {
                // A second point is refused, so "12.5" can be typed but "12.5.1" cannot.
                if (txtAMOUNT.Text.Contains("."))
                    e.Handled = true;
            }
            else if (!Char.IsControl(e.KeyChar) && (!Char.IsDigit(e.KeyChar)))
            {
                e.Handled = true;
            }
        }

        private void txtRUNNINGKM_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Running km accepts only digits and control keys, so it holds whole numbers.
            if (!(char.IsControl(e.KeyChar)) && !(char.IsDigit(e.KeyChar)))
            {
                e.Handled = true;
            }
        }

        private void dgvTYREPURCHASE_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Clears the automatic selection after a reference is bound, so no line looks picked.
            dgvTYREPURCHASE.ClearSelection();
        }

        private void dgvTYREPURCHASE_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header cells report -1 indices, so clicks on them are ignored.
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
                return;

            // Column 7 is the Remove image.
            if (e.ColumnIndex == 7)
            {
                // Removing a row from a bound grid also removes it from dtTPDETAIL. Either way the
                // line is not saved, and in modify the save's delete-and-reinsert drops it from
                // the database.
                this.dgvTYREPURCHASE.Rows.RemoveAt(e.RowIndex);
                COUNTTYRE();
            }
        }

        /// <summary>
        /// Writes one log entry with the operation type, prefix, reference, invoice no., user,
        /// machine and tyre count. The other numeric slots get "0.00". It reads the current boxes,
        /// so it must run before GETRESET clears them.
        /// </summary>
        private void CAPTUREOPERATIONALLOG(String operationaltype)
        {
            OperationalLog.SaveOperationalLog("TYRE PURCHASE", operationaltype, seriesprefix, txtREFERENCENO.Text.Trim().ToString(), txtINVOICENO.Text.Trim().ToString(), buid, mname, "0.00", "0.00", "0.00", "0.00", "0.00", "0.00", "0.00", txtTOTALTYRE.Text.Trim().ToString(), "0.00", "", "", cmbFIRM.Text.Trim().ToString(), organization, session);
        }
    }
}
