/*
 * Sets up the inward bill form when it loads, and checks each bilty row before it is added to the
 * bill grid. The load handler reads session values from the owning LOGIN form and display and
 * numbering options from an ini file. It then fills the firm, tax and bill format lists and asks a
 * stored procedure for the next inward reference number. Adding a row checks the required fields
 * and looks up source, destination, vehicle and material through existence procedures, then GetGST
 * sets the tax rate fields before GETCALCULATE and RECALCULATE run. All methods share one
 * connection, adapter and command field, and most of them absorb errors so the form keeps running.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class BILTYTOINWARDTWO : Form
    {
        private void BILLINGFORM_Load(object sender, EventArgs e)
        {
            try
            {
                // The owner must be the LOGIN form. With another owner the cast throws; with no
                // owner the member reads below throw. Either way the whole setup is skipped.
                LOGIN lin = (LOGIN)this.Owner;

                // date, userlevel, session and buid are copied from the display text of labels on
                // the login form.
                date = lin.label9.Text;
                userlevel = lin.lbluserlevel.Text;
                // Takes the text after the first "->" in the login window caption, so "A->B" gives
                // "B". Without "->", IndexOf returns -1, so the substring starts at index 1 and
                // only the first character is dropped.
                organization = lin.Text.Substring((lin.Text.IndexOf("->") + 2));
                session = lin.label13.Text;
                buid = lin.lbluid.Text;
                mname = Environment.MachineName;


                // Fixed path; every setting read below comes from section SP of this file and is
                // kept as the raw string.
                TRANSPORTMANAGEMENTSOFTWARE.CLASS.IniFile ini = new CLASS.IniFile(@"C:\TMSOFTWAREREPORTS\SETTING.ini");

                defgst = ini.IniReadValue("SP", "DEFGST");
                billformat = ini.IniReadValue("SP", "INWBILLFORMAT");
                cmpsettamt = ini.IniReadValue("SP", "CMPSETTAMT");
                billdateenb = ini.IniReadValue("SP", "BILLDATEENB");
                billdatetop = ini.IniReadValue("SP", "BILLDATETOP");
                checkonesettmode = ini.IniReadValue("SP", "CHECKONESETTMODE");
                dird = ini.IniReadValue("SP", "DIRD");
                bbvisbfuel = ini.IniReadValue("SP", "BBVISBFUEL");
                bbvisbcash = ini.IniReadValue("SP", "BBVISBCASH");
                bbvisblul = ini.IniReadValue("SP", "BBVISBLUL");
                bbvisbrst = ini.IniReadValue("SP", "BBVISBRST");
                bbvisbdef = ini.IniReadValue("SP", "BBVISBDEF");
                inwbauto = ini.IniReadValue("SP", "INWBAUTO");
                // Both values go through Convert.ToInt32, so a missing or non-numeric DIBW or DIBR
                // throws. The catch below then skips the rest of the load, including all list
                // binding and the reference number.
                alloweddecimalw = Convert.ToInt32(ini.IniReadValue("SP", "DIBW"));
                alloweddecimalr = Convert.ToInt32(ini.IniReadValue("SP", "DIBR"));

                // Each optional charge group is shown only when its flag is exactly "Y". Any other
                // value, including lowercase "y" or an empty string, hides the label, the input
                // box and the matching grid columns.
                label38.Visible = bbvisbfuel.Equals("Y") ? true : false;
                txtDieselAmt.Visible = bbvisbfuel.Equals("Y") ? true : false;
                chkAdjFuel.Visible = bbvisbfuel.Equals("Y") ? true : false;
                // Grid columns are addressed by position, so these indexes (32 to 41) must follow
                // the column order of dgvBILL. Inserting a column earlier in the grid shifts which
                // columns are hidden.
                dgvBILL.Columns[32].Visible = bbvisbfuel.Equals("Y") ? true : false;
                dgvBILL.Columns[33].Visible = bbvisbfuel.Equals("Y") ? true : false;

                label28.Visible = bbvisbcash.Equals("Y") ? true : false;
                txtDriverCash.Visible = bbvisbcash.Equals("Y") ? true : false;
                chkAdjCash.Visible = bbvisbcash.Equals("Y") ? true : false;
                dgvBILL.Columns[34].Visible = bbvisbcash.Equals("Y") ? true : false;
                dgvBILL.Columns[35].Visible = bbvisbcash.Equals("Y") ? true : false;

                label43.Visible = bbvisblul.Equals("Y") ? true : false;
                txtLOADINGCHG.Visible = bbvisblul.Equals("Y") ? true : false;
                label44.Visible = bbvisblul.Equals("Y") ? true : false;
                txtUNLOADINGCHG.Visible = bbvisblul.Equals("Y") ? true : false;
                // Loading and unloading charges use columns 37 and 39; columns 36 and 38 are not
                // changed by any of these flags.
                dgvBILL.Columns[37].Visible = bbvisblul.Equals("Y") ? true : false;
                dgvBILL.Columns[39].Visible = bbvisblul.Equals("Y") ? true : false;

                label45.Visible = bbvisbrst.Equals("Y") ? true : false;
                txtRSTNO.Visible = bbvisbrst.Equals("Y") ? true : false;
                dgvBILL.Columns[40].Visible = bbvisbrst.Equals("Y") ? true : false;

                label46.Visible = bbvisbdef.Equals("Y") ? true : false;
                txtADBLUE.Visible = bbvisbdef.Equals("Y") ? true : false;
                dgvBILL.Columns[41].Visible = bbvisbdef.Equals("Y") ? true : false;

                // With automatic numbering ("Y") the invoice number cannot be typed;
                // GETINWAREDREFERENCESERIESBIND copies the reference number into it instead.
                txtINVOICENO.Enabled = inwbauto == "Y" ? false : true;

                // Only the first row of the round-off table is used. With no rows, roundtax,
                // roundvalue, taxtype and valuetype keep their earlier values.
                string query = "select RoundOffTax,RoundOffValue,Tax_Type,Value_Type from PCSNP_ROUNDOFF";
                da = new SqlDataAdapter(query, con);
                ds = new DataSet();
                // SqlDataAdapter.Fill opens a closed connection itself and closes it again, which
                // is why these queries need no con.Open.
                da.Fill(ds, "PCSNP_ROUNDOFF");
                if (ds.Tables["PCSNP_ROUNDOFF"].Rows.Count > 0)
                {
                    roundtax = Convert.ToDouble(ds.Tables["PCSNP_ROUNDOFF"].Rows[0]["RoundOffTax"].ToString());
                    roundvalue = Convert.ToDouble(ds.Tables["PCSNP_ROUNDOFF"].Rows[0]["RoundOffValue"].ToString());
                    taxtype = ds.Tables["PCSNP_ROUNDOFF"].Rows[0]["Tax_Type"].ToString();
                    valuetype = ds.Tables["PCSNP_ROUNDOFF"].Rows[0]["Value_Type"].ToString();
                }

                // Binding the firm list sets SelectedIndex to -1 and clears the choice, so the
                // default firm name must be written into cmbFIRM.Text after this call, not before.
                BINDCOMPANY();

                // The firm whose User_Level is 'T' becomes the default. If several match, the
                // first row returned wins. With none the combo stays blank, and @SubFirm is then
                // sent empty in the reference series call.
                string query3 = "select Organization_Name from PCSNP_ORGANIZATION where User_Level='T'";
                da = new SqlDataAdapter(query3, con);
                ds = new DataSet();
                da.Fill(ds, "PCSNP_ORGANIZATION");
                if (ds.Tables["PCSNP_ORGANIZATION"].Rows.Count > 0)
                {
                    cmbFIRM.Text = ds.Tables["PCSNP_ORGANIZATION"].Rows[0]["Organization_Name"].ToString();
                }


                // Tax codes are filtered by statetype, so that field must already hold the
                // intended value when the form loads.
                BINDTAX();

                BINDBILLFORMAT();

                // Runs after the firm is set because it sends session, organization and the
                // selected firm to the procedure.
                GETINWAREDREFERENCESERIESBIND();

                // Delete rights are looked up only for user types other than "Admin" and "T".
                // Those two types, and users with no matching permission rows, end with both
                // delete flags false.
                if (!gettype.Equals("Admin") && !gettype.Equals("T"))
                {
                    string query1 = "select MenuName,IsActive,IsTrue from PCSNP_USERPERMISSION where UserId=@UserId and MenuName IN ('DELETE INWARD BILL','DELETE INWARD BILL BILTY')";
                    da = new SqlDataAdapter(query1, con);
                    da.SelectCommand.Parameters.AddWithValue("@UserId", userid);
                    dtMENU = new DataTable();
                    da.Fill(dtMENU);

                    if (dtMENU.Rows.Count > 0)
                    {
                        foreach (DataRow dr in dtMENU.AsEnumerable())
                        {
                            // If the same menu name appears in more than one row, the last row
                            // wins. bool.Parse accepts only "True" or "False" in any case; other
                            // IsTrue text throws and ends the load setup at that point.
                            if (dr["MenuName"].ToString().Equals("DELETE INWARD BILL"))
                            {
                                deleteinwardbill = bool.Parse(dr["IsTrue"].ToString());
                            }
                            if (dr["MenuName"].ToString().Equals("DELETE INWARD BILL BILTY"))
                            {
                                deleteinwardbillbilty = bool.Parse(dr["IsTrue"].ToString());
                            }
                        }
                    }
                    else
                    {
                        deleteinwardbill = false;
                        deleteinwardbillbilty = false;
                    }
                }
                else
                {
                    deleteinwardbill = false;
                    deleteinwardbillbilty = false;
                }

                // The lookup grids are laid over the form at fixed pixel positions. Bill-to,
                // source and destination share one size and step down 28 pixels each (169, 197,
                // 225).
                dgvBillToList.Size = new Size(844, 334);
                dgvBillToList.Location = new Point(164, 169);

                dgvSourceList.Size = new Size(844, 334);
                dgvSourceList.Location = new Point(164, 197);

                dgvDestinationList.Size = new Size(844, 334);
                dgvDestinationList.Location = new Point(164, 225);

                // The vehicle owner and material grids are narrower and both start at top 283, the
                // material grid further right.
                dgvVehOwnerList.Size = new Size(762, 319);
                dgvVehOwnerList.Location = new Point(219, 283);

                dgvMaterialList.Size = new Size(500, 319);
                dgvMaterialList.Location = new Point(327, 283);

                // Puts the cursor in the firm combo first, since the reference number depends on
                // the firm.
                this.ActiveControl = cmbFIRM;
            }
            catch (SqlException)
            {
            }
            catch (Exception)
            {
            }
            finally
            {
                // Closing an already closed SqlConnection does nothing, so this is harmless when
                // the helpers have closed it already.
                con.Close();
            }
        }

        /// <summary>
        /// Binds every PCSNP_FIRM name into cmbFIRM with no firm selected. With an empty table the
        /// combo keeps whatever source it had before. Errors are discarded.
        /// </summary>
        private void BINDCOMPANY()
        {
            try
            {
                string query = "select Organization_Name from PCSNP_FIRM";
                da = new SqlDataAdapter(query, con);
                dsCMPINFO = new DataSet();
                da.Fill(dsCMPINFO, "PCSNP_FIRM");
                if (dsCMPINFO.Tables["PCSNP_FIRM"].Rows.Count > 0)
                {
                    cmbFIRM.DataSource = dsCMPINFO.Tables["PCSNP_FIRM"];
                    cmbFIRM.DisplayMember = "Organization_Name";
                    // SelectedIndex -1 leaves no firm chosen; the load handler then writes the
                    // default name into the text.
                    cmbFIRM.SelectedIndex = -1;
                }
            }
            catch (SqlException)
            {
            }
            catch (Exception)
            {
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Rebinds cmbTAX to the active tax codes for the current statetype plus those marked 'NE',
        /// sorted by code, and selects the first. The source is cleared first, so a rebind with no
        /// rows leaves the combo empty rather than showing the earlier list. GetGST later reads
        /// cmbTAX.Text to find the rates.
        /// </summary>
        private void BINDTAX()
        {
            try
            {
                cmbTAX.DataSource = null;
                string query = "select Tax_Structure_Code from PCSNP_TAXSTRUCTURE where Status='A-Active' and( STType=@STType or STType='NE') order by Tax_Structure_Code";
                da = new SqlDataAdapter(query, con);
                da.SelectCommand.Parameters.AddWithValue("@STType", statetype);
                ds = new DataSet();
                da.Fill(ds, "PCSNP_TAXSTRUCTURE");
                if (ds.Tables["PCSNP_TAXSTRUCTURE"].Rows.Count > 0)
                {
                    cmbTAX.DataSource = ds.Tables["PCSNP_TAXSTRUCTURE"];
                    cmbTAX.DisplayMember = "Tax_Structure_Code";
                    cmbTAX.SelectedIndex = 0;
                }
            }
            catch (SqlException)
            {
            }
            catch (Exception)
            {
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Lists active formats of type "INWARD BILL" in FormatId order and selects the first. It
        /// then sets the text to the INWBILLFORMAT ini value read during load, so that value
        /// replaces the first-row default when the list holds it. The text is set even when no rows
        /// were found.
        /// </summary>
        private void BINDBILLFORMAT()
        {
            try
            {
                cmbBILLFORMAT.DataSource = null;
                string query = "select FormatName from PCSNP_BILLFORMATCONFIG where FormatType=@FormatType and FormatStatus=@FormatStatus order by FormatId";
                da = new SqlDataAdapter(query, con);
                da.SelectCommand.Parameters.AddWithValue("@FormatType", "INWARD BILL");
                da.SelectCommand.Parameters.AddWithValue("@FormatStatus", "Active");
                ds = new DataSet();
                da.Fill(ds, "PCSNP_BILLFORMATCONFIG");
                if (ds.Tables["PCSNP_BILLFORMATCONFIG"].Rows.Count > 0)
                {
                    cmbBILLFORMAT.DataSource = ds.Tables["PCSNP_BILLFORMATCONFIG"];
                    cmbBILLFORMAT.DisplayMember = "FormatName";
                    cmbBILLFORMAT.SelectedIndex = 0;
                }
                cmbBILLFORMAT.Text = billformat;
            }
            catch (SqlException)
            {
            }
            catch (Exception)
            {
            }
            finally
            {
                con.Close();
            }
        }

        private void GETINWAREDREFERENCESERIESBIND()
        {
            try
            {
                cmd = new SqlCommand("GETINWARDREFERENCESERIES", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Transaction_Description", "Inward Reference");
                cmd.Parameters.AddWithValue("@Session", session);
                // cmbFIRM.Text is whatever the load set from the 'T'-level organization, or empty
                // if none was found.
                cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                cmd.Parameters.AddWithValue("@Firm", organization);
                // Both output parameters are declared as varchar of size 30.
                cmd.Parameters.Add("@CurrPrefix", SqlDbType.VarChar, 30);
                cmd.Parameters.Add("@CurrNo", SqlDbType.VarChar, 30);
                cmd.Parameters["@CurrPrefix"].Direction = ParameterDirection.Output;
                cmd.Parameters["@CurrNo"].Direction = ParameterDirection.Output;
                // Opened explicitly because ExecuteNonQuery, unlike adapter Fill, does not open
                // the connection on its own.
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                // Output values are readable only after the command has run. If the procedure
                // leaves @CurrNo unset, it holds DBNull and ToString gives an empty string, which
                // btnADD_Click then rejects as an empty reference number.
                txtREFERENCENO.Text = cmd.Parameters["@CurrNo"].Value.ToString();
                if (inwbauto == "Y")
                {
                    txtINVOICENO.Text = txtREFERENCENO.Text.Trim();
                }
            }
            catch (SqlException)
            {
            }
            catch (Exception)
            {
            }
            finally
            {
                con.Close();
            }
        }

        private string VEHICLEEXIST()
        {
            try
            {
                cmd = new SqlCommand("SP_VEHICLE_EXIST", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Action", "1");
                cmd.Parameters.AddWithValue("@VehicleNo", txtVEHICLENO.Text.Trim());
                cmd.Parameters.Add("@result", SqlDbType.VarChar, 50);
                cmd.Parameters["@result"].Direction = ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                // The output value stays on the command object after the connection is closed, so
                // it can be read here.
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
        /// Follows the same pattern as VEHICLEEXIST, calling SP_PARTICULAR_EXIST with action
        /// "MATERIAL" on the trimmed material text.
        /// </summary>
        private string MATERIALEXIST()
        {
            try
            {
                cmd = new SqlCommand("SP_PARTICULAR_EXIST", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Action", "MATERIAL");
                cmd.Parameters.AddWithValue("@Particular", txtMATERIAL.Text.Trim());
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
        /// Checks the trimmed source id with SP_LEDGER_EXIST, action "1". Any error yields "Does
        /// Not Exist".
        /// </summary>
        private string SOURCEEXIST()
        {
            try
            {

                cmd = new SqlCommand("SP_LEDGER_EXIST", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Action", "1");
                cmd.Parameters.AddWithValue("@LedgerId", txtSOURCEID.Text.Trim());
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
        /// Mirrors SOURCEEXIST for txtDESTINATIONID, so both ids must exist as ledgers before a row
        /// is added.
        /// </summary>
        private string DESTINATIONEXIST()
        {
            try
            {

                cmd = new SqlCommand("SP_LEDGER_EXIST", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Action", "1");
                cmd.Parameters.AddWithValue("@LedgerId", txtDESTINATIONID.Text.Trim());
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
        /// Checks one bilty row in screen order and stops at the first failure, showing a tooltip
        /// on that box and focusing it. Source, destination, vehicle and material are checked both
        /// for text and for existence in the database. The weights and rate are only checked for
        /// being non-empty, not for being numeric. Once all checks pass, the tax rate is refreshed,
        /// the calculation methods run and the row inputs are cleared.
        /// </summary>
        private void btnADD_Click(object sender, EventArgs e)
        {

            // Empty when the reference series call failed or returned nothing; no row can be added
            // until a reference number exists.
            if (string.IsNullOrEmpty(txtREFERENCENO.Text.Trim()))
            {
                MessageBox.Show("REFERENCE NO. SHOULDN'T EMPTY");
                return;
            }

            if (string.IsNullOrEmpty(txtSOURCEID.Text.Trim()))
            {
                toolTip.ToolTipTitle = "Empty";
                toolTip.Show("SOURCE SHOULDN'T EMPTY", txtSOURCEID);
                txtSOURCEID.Focus();
                return;
            }

            // For an unknown source the popup list is cleared and hidden and the whole text is
            // selected, so the next keystroke replaces it. The same steps follow for destination,
            // vehicle and material.
            if (SOURCEEXIST().Equals("Does Not Exist"))
            {
                toolTip.ToolTipTitle = "WRONG INPUT";
                toolTip.Show("SOURCE DOESN'T EXIST", txtSOURCEID);
                dgvSourceList.DataSource = null;
                dgvSourceList.Visible = false;
                txtSOURCEID.Focus();
                txtSOURCEID.Select(0, txtSOURCEID.Text.Trim().ToString().Length);
                return;
            }

            if (string.IsNullOrEmpty(txtDESTINATIONID.Text.Trim()))
            {
                toolTip.ToolTipTitle = "Empty";
                toolTip.Show("DESTINATION SHOULDN'T EMPTY", txtDESTINATIONID);
                txtDESTINATIONID.Focus();
                return;
            }

            if (DESTINATIONEXIST().Equals("Does Not Exist"))
            {
                toolTip.ToolTipTitle = "WRONG INPUT";
                toolTip.Show("DESTINATION DOESN'T EXIST", txtDESTINATIONID);
                dgvDestinationList.DataSource = null;
                dgvDestinationList.Visible = false;
                txtDESTINATIONID.Focus();
                txtDESTINATIONID.Select(0, txtDESTINATIONID.Text.Trim().ToString().Length);
                return;
            }

            if (string.IsNullOrEmpty(txtBILTYNO.Text.Trim()))
            {
                toolTip.ToolTipTitle = "EMPTY";
                toolTip.Show("BILTY NO. SHOULDN'T EMPTY", txtBILTYNO);
                txtBILTYNO.Focus();
                return;
            }
            if (string.IsNullOrEmpty(txtVEHICLENO.Text.Trim()))
            {
                toolTip.ToolTipTitle = "EMPTY";
                toolTip.Show("VEHICLE NO. SHOULDN'T EMPTY", txtVEHICLENO);
                txtVEHICLENO.Focus();
                return;
            }

            if (VEHICLEEXIST().Equals("Does Not Exist"))
            {
                toolTip.ToolTipTitle = "WRONG INPUT";
                toolTip.Show("VEHICLE NO. DOESN'T EXIST", txtVEHICLENO);
                dgvVehOwnerList.DataSource = null;
                dgvVehOwnerList.Visible = false;
                txtVEHICLENO.Focus();
                txtVEHICLENO.Select(0, txtVEHICLENO.Text.Trim().ToString().Length);
                return;
            }

            if (string.IsNullOrEmpty(txtMATERIAL.Text.Trim()))
            {
                toolTip.ToolTipTitle = "Empty";
                toolTip.Show("Material Shouldn't Empty", txtMATERIAL);
                txtMATERIAL.Focus();
                return;
            }

            if (MATERIALEXIST().Equals("Does Not Exist"))
            {
                toolTip.ToolTipTitle = "WRONG INPUT";
                toolTip.Show("MATERIAL DOESN'T EXIST", txtMATERIAL);
                dgvMaterialList.DataSource = null;
                dgvMaterialList.Visible = false;
                txtMATERIAL.Focus();
                txtMATERIAL.Select(0, txtMATERIAL.Text.Trim().ToString().Length);
                return;
            }

            if (string.IsNullOrEmpty(txtGROSSWEIGHT.Text.Trim()))
            {
                toolTip.ToolTipTitle = "EMPTY";
                toolTip.Show("LR WEIGHT SHOULDN'T EMPTY", txtGROSSWEIGHT);
                txtGROSSWEIGHT.Focus();
                return;
            }

            if (string.IsNullOrEmpty(txtTAREWEIGHT.Text.Trim()))
            {
                toolTip.ToolTipTitle = "EMPTY";
                toolTip.Show("RECEIVED WEIGHT SHOULDN'T EMPTY", txtTAREWEIGHT);
                txtTAREWEIGHT.Focus();
                return;
            }

            if (string.IsNullOrEmpty(txtNETWEIGHT.Text.Trim()))
            {
                toolTip.ToolTipTitle = "EMPTY";
                toolTip.Show("BILL WEIGHT SHOULDN'T EMPTY", txtNETWEIGHT);
                txtNETWEIGHT.Focus();
                return;
            }

            if (string.IsNullOrEmpty(txtRATE.Text.Trim()))
            {
                toolTip.ToolTipTitle = "EMPTY";
                toolTip.Show("BILL RATE SHOULDN'T EMPTY", txtRATE);
                txtRATE.Focus();
                return;
            }


            // GetGST runs first so vat and the tax fields reflect the current cmbTAX choice when
            // GETCALCULATE and RECALCULATE run.
            GetGST();
            GETCALCULATE();
            RECALCULATE();


            // Only row-level inputs are cleared. Reference number, firm, tax, source and
            // destination stay as they are for the next row, and focus returns to the bilty
            // number.
            dgvBILL.ClearSelection();
            txtBILTYNO.Text = "";
            txtVEHICLENO.Text = "";
            txtMATERIAL.Text = "";
            txtHSN.Text = "";
            txtGROSSWEIGHT.Text = "";
            txtTAREWEIGHT.Text = "";
            txtMOIST.Text = "";
            txtNETWEIGHT.Text = "";
            txtRATE.Text = "";
            txtRSTNO.Text = "";
            txtLOADINGCHG.Text = "";
            txtUNLOADINGCHG.Text = "";
            txtADBLUE.Text = "";
            chkAdjFuel.Checked = false;
            txtDieselAmt.Text = "";
            chkAdjCash.Checked = false;
            txtDriverCash.Text = "";
            thid = "";
            txtBILTYNO.Focus();

        }

        /// <summary>
        /// Works out the combined rate vat for the tax code shown in cmbTAX and stores the related
        /// tax attributes in fields. A code whose TaxOn is "On Tax" points through Tax_Serial_No at
        /// another row, matched by S_No. That row's Factor becomes vat1 and the code's own Factor
        /// becomes vat2, and vat is their sum, so 9 and 9 give 18. Any other TaxOn uses the code's
        /// own Factor as vat. Each query reads only its first row.
        /// </summary>
        private void GetGST()
        {
            try
            {
                // Reset so a missing row in either lookup below counts as 0 in the sum.
                vat1 = 0;
                vat2 = 0;
                string query3 = "select TaxOn from PCSNP_TAXSTRUCTURE where Tax_Structure_Code=@Tax_Structure_Code";
                da = new SqlDataAdapter(query3, con);
                da.SelectCommand.Parameters.AddWithValue("@Tax_Structure_Code", cmbTAX.Text.Trim());
                dsTXN = new DataSet();
                da.Fill(dsTXN, "PCSNP_TAXSTRUCTURE");
                if (dsTXN.Tables["PCSNP_TAXSTRUCTURE"].Rows.Count > 0)
                {
                    taxon = dsTXN.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["TaxOn"].ToString();
                    if (taxon == "On Tax")
                    {
                        string query = "select Tax_Serial_No from PCSNP_TAXSTRUCTURE where Tax_Structure_Code=@Tax_Structure_Code";
                        da = new SqlDataAdapter(query, con);
                        da.SelectCommand.Parameters.AddWithValue("@Tax_Structure_Code", cmbTAX.Text.Trim());
                        dsTSN = new DataSet();
                        da.Fill(dsTSN, "PCSNP_TAXSTRUCTURE");
                        // A row exists here because the first query already found one for the same
                        // code.
                        tsn = dsTSN.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["Tax_Serial_No"].ToString();
                        // A serial of "0" or empty means there is no referenced tax, so vat
                        // becomes 0 even if the code has its own Factor.
                        if (tsn != "0" && !string.IsNullOrEmpty(tsn))// for taxon = On tax
                        {
                            string query4 = "select Status,Factor,STax,TaxOn,Cummulative_Type,Tax_Type from PCSNP_TAXSTRUCTURE where S_No=@S_No";
                            da = new SqlDataAdapter(query4, con);
                            da.SelectCommand.Parameters.AddWithValue("@S_No", tsn);
                            dsETAX = new DataSet();
                            da.Fill(dsETAX, "PCSNP_TAXSTRUCTURE");
                            if (dsETAX.Tables["PCSNP_TAXSTRUCTURE"].Rows.Count > 0)
                            {
                                // Attributes of the referenced row go to stax, cumtype and
                                // Structaxtype; the code's own attributes go to the fields ending
                                // in 1 below.
                                taxon1 = dsETAX.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["TaxOn"].ToString();
                                stax = dsETAX.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["STax"].ToString();
                                cumtype = dsETAX.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["Cummulative_Type"].ToString();
                                Structaxtype = dsETAX.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["Tax_Type"].ToString();
                                string et = dsETAX.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["Factor"].ToString();
                                // An empty Factor, including a database NULL, counts as 0.
                                // Non-numeric text throws, and the catch then sets vat to 0.
                                if (string.IsNullOrEmpty(et))
                                {
                                    vat1 = 0;
                                }
                                else
                                {
                                    vat1 = Convert.ToDouble(et);
                                }
                            }
                            else
                            {
                                // With no referenced row, that part counts as non-taxable and 0,
                                // but vat2 from the code itself is still added below.
                                vat1 = 0;
                                Structaxtype = "N-NonTaxable";
                            }
                            string query2 = "select Factor,TaxOn,STax,Cummulative_Type,Tax_Type,Tax_Code,TaxOnDiscount from PCSNP_TAXSTRUCTURE where Tax_Structure_Code=@Tax_Structure_Code";
                            da = new SqlDataAdapter(query2, con);
                            da.SelectCommand.Parameters.AddWithValue("@Tax_Structure_Code", cmbTAX.Text.Trim());
                            dsFACTOR1 = new DataSet();
                            da.Fill(dsFACTOR1, "PCSNP_TAXSTRUCTURE");
                            if (dsFACTOR1.Tables["PCSNP_TAXSTRUCTURE"].Rows.Count > 0)
                            {
                                taxon = dsFACTOR1.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["TaxOn"].ToString();
                                stax1 = dsFACTOR1.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["STax"].ToString();
                                cumtype1 = dsFACTOR1.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["Cummulative_Type"].ToString();
                                Structaxtype1 = dsFACTOR1.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["Tax_Type"].ToString();
                                taxod = dsFACTOR1.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["TaxOnDiscount"].ToString();
                                string ef = dsFACTOR1.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["Factor"].ToString();
                                if (string.IsNullOrEmpty(ef))
                                {
                                    vat2 = 0;
                                }
                                else
                                {
                                    vat2 = Convert.ToDouble(ef);
                                }
                            }
                            vat = vat1 + vat2;
                        }
                        else//for non-taxable
                        {
                            vat = 0;
                        }
                    }
                    else
                    {
                        // For codes that are not "On Tax", the code's own Factor is the whole
                        // rate.
                        string query2 = "select Factor,TaxOn,STax,Cummulative_Type,Tax_Type from PCSNP_TAXSTRUCTURE where Tax_Structure_Code=@Tax_Structure_Code";
                        da = new SqlDataAdapter(query2, con);
                        da.SelectCommand.Parameters.AddWithValue("@Tax_Structure_Code", cmbTAX.Text.Trim());
                        dsFACTOR2 = new DataSet();
                        da.Fill(dsFACTOR2, "PCSNP_TAXSTRUCTURE");
                        if (dsFACTOR2.Tables["PCSNP_TAXSTRUCTURE"].Rows.Count > 0)
                        {
                            taxon = dsFACTOR2.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["TaxOn"].ToString();
                            stax = dsFACTOR2.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["STax"].ToString();
                            cumtype = dsFACTOR2.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["Cummulative_Type"].ToString();
                            Structaxtype = dsFACTOR2.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["Tax_Type"].ToString();
                            string ef = dsFACTOR2.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["Factor"].ToString();
                            if (string.IsNullOrEmpty(ef))
                            {
                                vat = 0;
                            }
                            else
                            {
                                vat = Convert.ToDouble(ef);
                            }
                        }
                        else
                        {
                            vat = 0;
                            Structaxtype = "N-NonTaxable";
                        }
                    }
                }
                else
                {
                    // No row for the code, for example when cmbTAX is empty, gives rate 0 and type
                    // "N-NonTaxable".
                    vat = 0;
                    Structaxtype = "N-NonTaxable";
                }
            }
            catch (SqlException ex)
            {
                // Errors here are shown to the user and force a zero, non-taxable result.
                // btnADD_Click goes on after GetGST, so the row is still calculated with no tax.
                vat = 0;
                Structaxtype = "N-NonTaxable";
                MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                vat = 0;
                Structaxtype = "N-NonTaxable";
                MessageBox.Show(ex.Message);
            }
            finally
            {
                con.Close();
            }
        }
    }
}
