/*
 * Consignment form members: loading the form, a set of existence checks, challan number lookups
 * and adding an item line. Load reads the owner login's caption and session, fills the sub-firm
 * list, sets the default firm and then fetches the challan number for that firm. Each *EXIST
 * method calls a stored procedure with an action code and one field and returns its output string,
 * turning any failure into "Does Not Exist" so callers compare against that one text. GETCALCULATE
 * uses MATERIALEXIST before adding a line to the item grid, whether the grid is unbound or bound
 * to dtCONSIGNMENT. All calls share con and the cmd field, and each closes the connection in
 * finally.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class CONSIGNMENT : Form
    {
        SqlConnection con;
        SqlCommand cmd;
        SqlDataAdapter da;
        /// <summary>
        /// dtCONSIGNMENT backs the item grid once it is bound; GETCALCULATE then adds new lines to
        /// this table.
        /// </summary>
        DataTable dt, dtCONSIGNMENT, dtCTB, dtCTI;
        DataLAccess dlac = new DataLAccess();
        bool deletebilty;
        /// <summary>
        /// Only organization starts as ""; userid, password, gettype and session stay null until
        /// DATA and Load set them.
        /// </summary>
        string userid, password, gettype, session, organization = "";
        /// <summary>
        /// The "N" flags and empty numbers match what GETCALCULATE gives each new line;
        /// seriesprefix is set by GETCURRCONSIGNMENTSERIESBIND.
        /// </summary>
        string thctb = "N", thctbno = "", thcti = "N", thctino = "", tooltipresult = "", seriesprefix = "";

        /// <summary>
        /// Stores the caller's login id, password and type; none of these members reads them, so
        /// the call may come before or after Load.
        /// </summary>
        public void DATA(string uid, string pwd, string type)
        {
            userid = uid;
            password = pwd;
            gettype = type;
        }

        private void CONSIGNMENT_Load(object sender, EventArgs e)
        {
            try
            {
                // The cast throws if the owner is not a LOGIN, and the catch shows the message
                // with nothing loaded.
                LOGIN lf = (LOGIN)Owner;
                // For a caption "A->B", IndexOf gives 1 and the substring from 3 leaves "B".
                organization = lf.Text.Substring(lf.Text.IndexOf("->") + 2);
                session = lf.label13.Text;
                // The sub-firm list and its default firm, then the challan number of that firm's
                // series (cmbFIRM, txtBILTYNO), as the consignment note screen loads them.
                da = new SqlDataAdapter("select Organization_Name from PCSNP_FIRM", con);
                DataTable dtFIRM = new DataTable();
                da.Fill(dtFIRM);
                // The list is bound only when rows exist; with none, cmbFIRM has no source and the
                // default below still sets its text.
                if (dtFIRM.Rows.Count > 0)
                {
                    cmbFIRM.DataSource = dtFIRM;
                    cmbFIRM.DisplayMember = "Organization_Name";
                    // Binding selects the first firm; -1 clears that so the default organization
                    // can be set by text next.
                    cmbFIRM.SelectedIndex = -1;
                }
                da = new SqlDataAdapter("select Organization_Name from PCSNP_ORGANIZATION where User_Level='T'", con);
                dt = new DataTable();
                da.Fill(dt);
                if (dt.Rows.Count > 0)
                {
                    // The first organization with User_Level 'T' is put in the box's text as the
                    // default sub-firm.
                    cmbFIRM.Text = dt.Rows[0]["Organization_Name"].ToString();
                }
                // Must follow the firm choice, since the number is looked up by cmbFIRM's text,
                // session and organization.
                GETBILTYSERIESBIND();
                this.ActiveControl = cmbFIRM;
            }
            catch (SqlException se)
            {
                MessageBox.Show(se.Message);
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.Message);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Asks SP_VEHICLE_EXIST, action "1", about the trimmed vehicle number and returns the
        /// procedure's output string.
        /// </summary>
        private string VEHICLEEXIST()
        {
            try
            {
                cmd = new SqlCommand("SP_VEHICLE_EXIST", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Action", "1");
                cmd.Parameters.AddWithValue("@VehicleNo", txtVEHICLENO.Text.Trim());
                // A 50-character output; its value stays on the parameter and is read after the
                // connection is closed.
                cmd.Parameters.Add("@result", SqlDbType.VarChar, 50);
                cmd.Parameters["@result"].Direction = ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                // A NULL output comes back as DBNull, whose ToString is empty, not "Does Not
                // Exist".
                return (cmd.Parameters["@result"].Value).ToString();
            }
            catch (SqlException)
            {
                // Any failure, a lost connection included, returns the not-found text, so callers
                // treat errors as a missing vehicle.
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
        /// Same pattern with SP_LEDGER_EXIST, checking the from-party id box; failures also read as
        /// "Does Not Exist".
        /// </summary>
        private string SOURCEEXIST()
        {
            try
            {
                cmd = new SqlCommand("SP_LEDGER_EXIST", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Action", "1");
                cmd.Parameters.AddWithValue("@LedgerId", txtFROMPARTYID.Text.Trim());
                cmd.Parameters.Add("@result", SqlDbType.VarChar, 50);
                cmd.Parameters["@result"].Direction = ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                return (cmd.Parameters["@result"].Value).ToString();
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
        /// Same ledger check as SOURCEEXIST, applied to the to-party id box.
        /// </summary>
        private string DESTINATIONEXIST()
        {
            try
            {
                cmd = new SqlCommand("SP_LEDGER_EXIST", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Action", "1");
                cmd.Parameters.AddWithValue("@LedgerId", txtTOPARTYID.Text.Trim());
                cmd.Parameters.Add("@result", SqlDbType.VarChar, 50);
                cmd.Parameters["@result"].Direction = ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                return (cmd.Parameters["@result"].Value).ToString();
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
        /// SP_LOCATION_EXIST takes the action text naming which location is checked, here
        /// FROMLOCATION with the from-location box.
        /// </summary>
        private string FROMLOCATIONEXIST()
        {
            try
            {
                cmd = new SqlCommand("SP_LOCATION_EXIST", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Action", "FROMLOCATION");
                cmd.Parameters.AddWithValue("@Location", txtFROMLOCATION.Text.Trim());
                cmd.Parameters.Add("@result", SqlDbType.VarChar, 50);
                cmd.Parameters["@result"].Direction = ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                return (cmd.Parameters["@result"].Value).ToString();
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
        /// Same location check with action TOLOCATION and the to-location box.
        /// </summary>
        private string TOLOCATIONEXIST()
        {
            try
            {
                cmd = new SqlCommand("SP_LOCATION_EXIST", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Action", "TOLOCATION");
                cmd.Parameters.AddWithValue("@Location", txtTOLOCATION.Text.Trim());
                cmd.Parameters.Add("@result", SqlDbType.VarChar, 50);
                cmd.Parameters["@result"].Direction = ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                return (cmd.Parameters["@result"].Value).ToString();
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
        /// Same location check with action DROPLOCATION and the drop-location box.
        /// </summary>
        private string DROPLOCATIONEXIST()
        {
            try
            {
                cmd = new SqlCommand("SP_LOCATION_EXIST", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Action", "DROPLOCATION");
                cmd.Parameters.AddWithValue("@Location", txtDROPLOCATION.Text.Trim());
                cmd.Parameters.Add("@result", SqlDbType.VarChar, 50);
                cmd.Parameters["@result"].Direction = ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                return (cmd.Parameters["@result"].Value).ToString();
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
        /// SP_PARTICULAR_EXIST with action MATERIAL checks the material box; GETCALCULATE relies on
        /// its "Does Not Exist" text.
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
                return (cmd.Parameters["@result"].Value).ToString();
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
        /// SP_CONSIGNMENT_MASTER action "4" with the trimmed challan number, type "Consignment",
        /// status "C", session, sub-firm and firm; the procedure decides the result text.
        /// </summary>
        private string CONSIGNMENTEXIST()
        {
            try
            {
                cmd = new SqlCommand("SP_CONSIGNMENT_MASTER", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Action", "4");
                cmd.Parameters.AddWithValue("@TH_No", txtBILTYNO.Text.Trim());
                cmd.Parameters.AddWithValue("@TH_Type", "Consignment");
                cmd.Parameters.AddWithValue("@TH_THStatus", "C");
                cmd.Parameters.AddWithValue("@Session", session);
                cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                cmd.Parameters.AddWithValue("@Firm", organization);
                cmd.Parameters.Add("@result", SqlDbType.VarChar, 50);
                cmd.Parameters["@result"].Direction = ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                return (cmd.Parameters["@result"].Value).ToString();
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
        /// Same parameters as CONSIGNMENTEXIST but action "6", so only the action code tells the
        /// procedure which check to make.
        /// </summary>
        private string CONSIGNMENTCTBEXIST()
        {
            try
            {
                cmd = new SqlCommand("SP_CONSIGNMENT_MASTER", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Action", "6");
                cmd.Parameters.AddWithValue("@TH_No", txtBILTYNO.Text.Trim());
                cmd.Parameters.AddWithValue("@TH_Type", "Consignment");
                cmd.Parameters.AddWithValue("@TH_THStatus", "C");
                cmd.Parameters.AddWithValue("@Session", session);
                cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                cmd.Parameters.AddWithValue("@Firm", organization);
                cmd.Parameters.Add("@result", SqlDbType.VarChar, 50);
                cmd.Parameters["@result"].Direction = ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                return (cmd.Parameters["@result"].Value).ToString();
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
        /// Gets the current number of the CONSIGNMENT series for session, sub-firm and firm from
        /// GETCONSIGNMENTSERIES and shows it without any prefix.
        /// </summary>
        private void GETBILTYSERIESBIND()
        {
            try
            {
                cmd = new SqlCommand("GETCONSIGNMENTSERIES", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Transaction_Description", "CONSIGNMENT");
                cmd.Parameters.AddWithValue("@Session", session);
                cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                cmd.Parameters.AddWithValue("@Firm", organization);
                // 30-character output holding the number as text.
                cmd.Parameters.Add("@CurrNo", SqlDbType.VarChar, 30);
                cmd.Parameters["@CurrNo"].Direction = ParameterDirection.Output;

                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                // If the call fails, the box keeps its previous text and the error is shown.
                txtBILTYNO.Text = cmd.Parameters["@CurrNo"].Value.ToString();
            }
            catch (SqlException se)
            {
                MessageBox.Show(se.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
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
        /// Like GETBILTYSERIESBIND, but the procedure also returns the series prefix.
        /// </summary>
        private void GETCURRCONSIGNMENTSERIESBIND()
        {
            try
            {
                cmd = new SqlCommand("GETCURRCONSIGNMENTSERIES", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Transaction_Description", "CONSIGNMENT");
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
                // The prefix is kept apart so later code can tell it from the number.
                seriesprefix = cmd.Parameters["@CurrPrefix"].Value.ToString();
                // Prefix then number, joined as text: prefix "A/" and number "15" show "A/15".
                txtBILTYNO.Text = cmd.Parameters["@CurrPrefix"].Value.ToString() + cmd.Parameters["@CurrNo"].Value.ToString();
            }
            catch (SqlException se)
            {
                MessageBox.Show(se.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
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
        /// Takes the material, quantity and POG into the item grid as one line, not yet converted
        /// (bill and invoice flags "N"), as the consignment note screen adds its line: the material
        /// must exist and the quantity mustn't be empty. A loaded challan's grid is bound to
        /// dtCONSIGNMENT, so its new line goes into that table.
        /// </summary>
        private void GETCALCULATE()
        {
            // Checked first; a failed lookup also counts as a missing material.
            if (MATERIALEXIST().Equals("Does Not Exist"))
            {
                toolTipTitle.ToolTipTitle = "WRONG INPUT";
                toolTipTitle.Show("MATERIAL DOESN'T EXIST", txtMATERIAL);
                // Unbinds and hides the material list before the warning.
                dgvMaterialList.DataSource = null;
                dgvMaterialList.Visible = false;
                txtMATERIAL.Focus();
                // Selects all the text so the next keystrokes replace the wrong material.
                txtMATERIAL.Select(0, txtMATERIAL.Text.Trim().ToString().Length);
                return;
            }
            // Only blank is refused; "0", which the box is reset to after each add, passes.
            if (string.IsNullOrEmpty(txtQUANTITY.Text.Trim()))
            {
                toolTipTitle.ToolTipTitle = "EMPTY";
                toolTipTitle.Show("QUANTITY SHOULDN'T EMPTY", txtQUANTITY);
                txtQUANTITY.Focus();
                return;
            }
            if (dgvCONSIGNMENT.DataSource == null)
            {
                // Eight cells in the order of the table columns below: an empty first cell,
                // material, quantity, POG, then TH_CTB "N", TH_CTBNO "", TH_CTI "N", TH_CTINO "".
                dgvCONSIGNMENT.Rows.Add("", txtMATERIAL.Text.Trim(), txtQUANTITY.Text.Trim(), txtPOG.Text.Trim(), "N", "", "N", "");
            }
            else
            {
                // A bound grid refuses Rows.Add, so the line goes into dtCONSIGNMENT and the grid
                // shows it through the binding.
                DataRow drow = dtCONSIGNMENT.NewRow();
                drow["TH_PARTICULAR"] = txtMATERIAL.Text.Trim();
                drow["TH_QUANTITY"] = txtQUANTITY.Text.Trim();
                drow["TH_POG"] = txtPOG.Text.Trim();
                drow["TH_CTB"] = "N";
                drow["TH_CTBNO"] = "";
                drow["TH_CTI"] = "N";
                drow["TH_CTINO"] = "";
                dtCONSIGNMENT.Rows.Add(drow);
            }
            // Clears the grid selection, then resets the inputs, quantity to "0" rather than
            // blank, ready for the next line.
            dgvCONSIGNMENT.ClearSelection();
            txtMATERIAL.Text = "";
            txtQUANTITY.Text = "0";
            txtPOG.Text = "";
            txtMATERIAL.Focus();
        }
    }
}
