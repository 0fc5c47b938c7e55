/*
 * Lets the user pick a firm and optional filters, load completed inward trip-history rows for a
 * date range into dgvITHDETAIL, change their quantity or rate, recompute each row's tax figures,
 * and write them back to PCSNP_TRIPHISTORY. The flow runs in steps. SEARCH binds the grid. SET QTY
 * and SET RATE optionally overwrite columns 8 and 9 in every row. APPLY calls GetGST for each row
 * and writes the arithmetic into columns 8 and 11–19. UPDATE saves each row, totals the rows per
 * TH_No into dgvITHTOTAL and writes those totals onto the matching ASITH rows. Typing in the
 * party, vehicle, source, destination and material boxes opens a keyboard-driven lookup grid fed
 * by SP_LEDGERKEYUP. Every query uses the one connection con, and each method that queries closes
 * it in a finally block.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class UPDATEINWARDTRIPDETAIL : Form
    {
        /// <summary>
        /// dlac is used only in the constructor, to obtain a connection string.
        /// </summary>
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// con is the connection used by every query here. Adapters open and close it themselves
        /// during Fill, while the UPDATE commands open and close it around each ExecuteNonQuery.
        /// da, cmd and dt are scratch objects that the next method overwrites. The detail grid
        /// keeps its own reference to the table bound at search time, so a later lookup that
        /// replaces dt does not unbind it.
        /// </summary>
        SqlConnection con; SqlCommand cmd; SqlDataAdapter da; DataSet ds, dsCMPINFO, dsITHLEDGERAMT, dsVT, dsVPNAME, dsFROMLOCATION, dsTOLOCATION; DataTable dt, dtITH;
        /// <summary>
        /// session and organization are read from the owning LOGIN form on load and become the
        /// Session and Firm filters of every trip query. taxon, taxon1, stax, cumtype and
        /// Structaxtype are the tax rules that GetGST leaves behind for btnDONE_Click to read.
        /// </summary>
        string session, date, taxon, tsn, taxon1, stax, stax1, cumtype, cumtype1, Structaxtype, Structaxtype1, taxod, taxtype, valuetype, userlevel, organization, buid, mname, fromdate, todate;
        DataSet dsTSN, dsETAX, dsTXN, dsFACTOR1, dsFACTOR2, dsPARTICULAR;
        /// <summary>
        /// vat is the combined tax percentage for the current row, and vat1 and vat2 are its two
        /// parts. tottrip, quantity, rate, total and the cal values are per-row working numbers
        /// that btnDONE_Click resets or overwrites on each row. cessper and caldiscount are read by
        /// the tax formulas; with both at 0, cessamt is 0 and the taxable base is the whole total.
        /// </summary>
        double vat, vat1, vat2, rate, quantity, tottrip, total, cessper, cessamt, value, caldiscount, calVAT1, calVAT2, gettt, nontax, calTaxAmt, calVAT, totquantity, tottaxamt, totnontaxamt, totsgst, totcgst, totigst, totamount, roundtax, roundvalue, settamount, values, getroundvalue, subtotal, trAmt, tbAmt, rndoffatertds, calnetamount, subtotalaftertds, advancepmt, advancercpt;
        ToolTip toolTipTitle = new ToolTip();
        /// <summary>
        /// Holds the last processed row's amount with tax, as text with two decimals.
        /// </summary>
        private string subvalue1 = "0";
        string ctbtype = "";
        string passtype = "";
        string statetype = "INTRA";
        string pvtype = ""; string seriesprefix = "";
        /// <summary>
        /// Builds a new SqlConnection from the string of dlac.SqlCon after dlac.CreateConnection,
        /// so this form's queries run on their own connection object, which stays closed until a
        /// query opens it.
        /// </summary>
        public UPDATEINWARDTRIPDETAIL()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        /// <summary>
        /// Reads the login context from the owner, fills the firm list, preselects the firm and
        /// moves the five lookup grids into place. The form must be shown with a LOGIN form as
        /// Owner. With no owner, or an owner of another type, the cast or the label reads throw,
        /// the message is shown and the rest of the setup is skipped.
        /// </summary>
        private void UPDATEINWARDTRIPDETAIL_Load(object sender, EventArgs e)
        {
            try
            {
                LOGIN frm = (LOGIN)Owner;
                // organization is the part of the owner's title after "->", so "Main->ABC" gives
                // "ABC". With no "->", IndexOf returns -1 and the substring starts at index 1,
                // dropping only the first character.
                date = frm.label9.Text; userlevel = frm.lbluserlevel.Text; organization = frm.Text.Substring(frm.Text.IndexOf("->") + 2); session = frm.label13.Text; buid = frm.lbluid.Text; mname = System.Environment.MachineName;
                // Runs first so the combo has its list before its Text is set below.
                BINDCOMPANY();
                string strq = "";
                // The organization with User_Level 'T' becomes the initial firm. With several such
                // rows only the first one returned is used; with none the combo stays blank.
                strq = "select Organization_Name from PCSNP_ORGANIZATION where User_Level='T'";
                da = new SqlDataAdapter(strq, con);
                ds = new DataSet();
                da.Fill(ds, "PCSNP_ORGANIZATION");
                if (ds.Tables["PCSNP_ORGANIZATION"].Rows.Count > 0)
                {
                    // Setting Text raises cmbFIRM_TextChanged, which unbinds the detail grid; at
                    // load nothing is bound yet.
                    cmbFIRM.Text = ds.Tables["PCSNP_ORGANIZATION"].Rows[0]["Organization_Name"].ToString();
                }

                // The designer makes each lookup grid 158×6 and hidden. Here each one gets its
                // working size and is placed just below the box whose typing fills it, so it opens
                // over the fields beneath that box.
                dgvTransporterList.Size = new Size(930, 403);
                dgvTransporterList.Location = new Point(109, 61);
                dgvVehOwnerList.Size = new Size(479, 261);
                dgvVehOwnerList.Location = new Point(677, 61);
                dgvFromLocation.Size = new Size(639, 293);
                dgvFromLocation.Location = new Point(109, 88);
                dgvToLocation.Size = new Size(639, 293);
                dgvToLocation.Location = new Point(109, 116);
                dgvMaterialList.Size = new Size(516, 245);
                dgvMaterialList.Location = new Point(518, 117);
                // Focus starts on the firm combo, the first stop in tab order.
                this.ActiveControl = cmbFIRM;
            }
            catch (SqlException se)
            {
                MessageBox.Show(se.Message);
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
        /// Binds cmbFIRM to every Organization_Name in PCSNP_FIRM and replaces the designer's
        /// DisplayMember with the only column selected.
        /// </summary>
        private void BINDCOMPANY()
        {
            try
            {
                string strq = "";
                strq = "select Organization_Name from PCSNP_FIRM";
                da = new SqlDataAdapter(strq, con);
                dsCMPINFO = new DataSet();
                da.Fill(dsCMPINFO, "PCSNP_FIRM");
                if (dsCMPINFO.Tables["PCSNP_FIRM"].Rows.Count > 0)
                {
                    // The data source is set only when rows exist, so an empty firm table leaves
                    // the combo unbound and empty.
                    cmbFIRM.DataSource = dsCMPINFO.Tables["PCSNP_FIRM"];
                    cmbFIRM.DisplayMember = "Organization_Name";
                    // Clears the first-row selection that binding makes, so Load's Text assignment
                    // decides which firm is shown.
                    cmbFIRM.SelectedIndex = -1;
                }
            }
            catch (SqlException se)
            {
                MessageBox.Show(se.Message);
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
        /// Loads the matching trips into the detail grid. Both grids are unbound and SLD is
        /// unchecked first, so a search with no matches leaves an empty grid rather than the
        /// previous results.
        /// </summary>
        private void btnSEARCH_Click(object sender, EventArgs e)
        {
            try
            {
                dgvITHDETAIL.DataSource = null;
                dgvITHTOTAL.DataSource = null;
                chkSLD.Checked = false;
                string strq = "";
                // The grid columns are bound by position to this SELECT order. Every later index
                // depends on it: 7 trips, 8 quantity, 9 rate, 10 tax code, and 11–19 amounts and
                // percentages.
                strq += "select TH_ID,TH_DATE,TH_No,TH_VehicleNo,TH_FLocation,TH_TLocation,TH_TMaterial,TH_TDAYTRIP,TH_QUANTITY,TH_RATE,TH_TAXCODE,TH_GROSSAMOUNT,TH_TAX,TH_TAXAMT,TH_NONTAXAMT,TH_TAXPER,TH_SGSTPER,TH_SGSTAMT,TH_CGSTPER,TH_CGSTAMT from PCSNP_TRIPHISTORY";
                // Lists only rows of type 'Inward TH' with status 'C' in the login session, the
                // chosen firm as SubFirm and the login organization as Firm.
                strq += " where TH_Date between @TH_FromDate and @TH_ToDate and TH_Type=@TH_Type and TH_THStatus=@TH_THStatus and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";
                // Each optional filter is appended only when its box has text, and it matches the
                // whole value, not a prefix. For example, source 'ABC' alone adds a single AND
                // clause.
                if (!String.IsNullOrEmpty(txtVEHPROID.Text.Trim()))
                {
                    strq += " AND TH_VehicleProviderId=@TH_VehicleProviderId";
                }
                if (!String.IsNullOrEmpty(txtVEHICLENO.Text.Trim()))
                {
                    strq += " AND TH_VehicleNo=@TH_VehicleNo";
                }
                if (!String.IsNullOrEmpty(txtSOURCE.Text.Trim()))
                {
                    strq += " AND TH_FLocation=@TH_FLocation";
                }
                if (!String.IsNullOrEmpty(txtDESTINATION.Text.Trim()))
                {
                    strq += " AND TH_TLocation=@TH_TLocation";
                }
                if (!String.IsNullOrEmpty(txtMATERIAL.Text.Trim()))
                {
                    strq += " AND TH_TMaterial=@TH_TMaterial";
                }
                da = new SqlDataAdapter(strq, con);
                // The pickers' dates are used.
                da.SelectCommand.Parameters.AddWithValue("@TH_FromDate", dateFromTrip.Value.Date);
                // BETWEEN includes both ends, and Date drops the time, so both bounds fall at
                // midnight.
                da.SelectCommand.Parameters.AddWithValue("@TH_ToDate", dateToTrip.Value.Date);
                // Parameters for filters that were not appended are still added; the query text
                // simply does not refer to them.
                da.SelectCommand.Parameters.AddWithValue("@TH_VehicleProviderId", txtVEHPROID.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@TH_VehicleNo", txtVEHICLENO.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@TH_FLocation", txtSOURCE.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@TH_TLocation", txtDESTINATION.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@TH_TMaterial", txtMATERIAL.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@TH_Type", "Inward TH");
                da.SelectCommand.Parameters.AddWithValue("@TH_THStatus", "C");
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Firm", organization);
                dt = new DataTable();
                da.Fill(dt);
                // With no rows the grid stays unbound from the reset at the top.
                if (dt.Rows.Count > 0)
                {
                    // With AutoGenerateColumns off, only the twenty designer columns appear, and
                    // each is renamed to its field and mapped by position. Hidden columns such as
                    // TH_ID, TH_No, the vehicle number and the tax breakdown still carry their
                    // values for APPLY and UPDATE.
                    dgvITHDETAIL.AutoGenerateColumns = false;
                    dgvITHDETAIL.Columns[0].Name = "TH_ID";
                    dgvITHDETAIL.Columns[0].DataPropertyName = "TH_ID";
                    dgvITHDETAIL.Columns[1].Name = "TH_DATE";
                    dgvITHDETAIL.Columns[1].DataPropertyName = "TH_DATE";
                    dgvITHDETAIL.Columns[2].Name = "TH_No";
                    dgvITHDETAIL.Columns[2].DataPropertyName = "TH_No";
                    dgvITHDETAIL.Columns[3].Name = "TH_VehicleNo";
                    dgvITHDETAIL.Columns[3].DataPropertyName = "TH_VehicleNo";
                    dgvITHDETAIL.Columns[4].Name = "TH_FLocation";
                    dgvITHDETAIL.Columns[4].DataPropertyName = "TH_FLocation";
                    dgvITHDETAIL.Columns[5].Name = "TH_TLocation";
                    dgvITHDETAIL.Columns[5].DataPropertyName = "TH_TLocation";
                    dgvITHDETAIL.Columns[6].Name = "TH_TMaterial";
                    dgvITHDETAIL.Columns[6].DataPropertyName = "TH_TMaterial";
                    dgvITHDETAIL.Columns[7].Name = "TH_TDAYTRIP";
                    dgvITHDETAIL.Columns[7].DataPropertyName = "TH_TDAYTRIP";
                    dgvITHDETAIL.Columns[8].Name = "TH_QUANTITY";
                    dgvITHDETAIL.Columns[8].DataPropertyName = "TH_QUANTITY";
                    dgvITHDETAIL.Columns[9].Name = "TH_RATE";
                    dgvITHDETAIL.Columns[9].DataPropertyName = "TH_RATE";
                    dgvITHDETAIL.Columns[10].Name = "TH_TAXCODE";
                    dgvITHDETAIL.Columns[10].DataPropertyName = "TH_TAXCODE";
                    dgvITHDETAIL.Columns[11].Name = "TH_GROSSAMOUNT";
                    dgvITHDETAIL.Columns[11].DataPropertyName = "TH_GROSSAMOUNT";
                    dgvITHDETAIL.Columns[12].Name = "TH_TAX";
                    dgvITHDETAIL.Columns[12].DataPropertyName = "TH_TAX";
                    dgvITHDETAIL.Columns[13].Name = "TH_TAXAMT";
                    dgvITHDETAIL.Columns[13].DataPropertyName = "TH_TAXAMT";
                    dgvITHDETAIL.Columns[14].Name = "TH_NONTAXAMT";
                    dgvITHDETAIL.Columns[14].DataPropertyName = "TH_NONTAXAMT";
                    dgvITHDETAIL.Columns[15].Name = "TH_TAXPER";
                    dgvITHDETAIL.Columns[15].DataPropertyName = "TH_TAXPER";
                    dgvITHDETAIL.Columns[16].Name = "TH_SGSTPER";
                    dgvITHDETAIL.Columns[16].DataPropertyName = "TH_SGSTPER";
                    dgvITHDETAIL.Columns[17].Name = "TH_SGSTAMT";
                    dgvITHDETAIL.Columns[17].DataPropertyName = "TH_SGSTAMT";
                    dgvITHDETAIL.Columns[18].Name = "TH_CGSTPER";
                    dgvITHDETAIL.Columns[18].DataPropertyName = "TH_CGSTPER";
                    dgvITHDETAIL.Columns[19].Name = "TH_CGSTAMT";
                    dgvITHDETAIL.Columns[19].DataPropertyName = "TH_CGSTAMT";
                    // Binding raises dgvITHDETAIL_DataBindingComplete, which clears the grid's
                    // automatic selection.
                    dgvITHDETAIL.DataSource = dt;
                }
            }
            catch (SqlException se)
            {
                MessageBox.Show(se.Message);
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
        /// Writes the trimmed rate text into column 9 of every row. Nothing is recomputed until
        /// APPLY parses it, and an empty box changes nothing. Rate is the one editable detail
        /// column, so single rows can also be changed by hand.
        /// </summary>
        private void btnSETRATE_Click(object sender, EventArgs e)
        {
            if (!String.IsNullOrEmpty(txtSETRATE.Text.Trim()))
            {
                for (int i = 0; i < dgvITHDETAIL.Rows.Count; i++)
                {
                    // The value is stored as a string; APPLY reads it back through FormattedValue.
                    dgvITHDETAIL.Rows[i].Cells[9].Value = txtSETRATE.Text.Trim();
                }
            }
        }
        /// <summary>
        /// Looks up a tax structure code and leaves its rules in the form's fields for
        /// btnDONE_Click. When the structure's TaxOn is 'On Tax', its Tax_Serial_No points to
        /// another row by S_No. That linked row's factor becomes vat1, the structure's own factor
        /// becomes vat2, and vat = vat1 + vat2. Any other structure uses its own factor as vat. A
        /// code with no rows is treated as non-taxable at 0%, 'On Value', 'Extra', 'Percentage'.
        /// </summary>
        private void GetGST(string taxcode)
        {
            try
            {
                // Cleared on every call, so a structure without parts writes 0 into the SGST and
                // CGST percentage columns instead of the previous row's values.
                vat1 = 0; vat2 = 0;

                string strq = "select TaxOn from PCSNP_TAXSTRUCTURE where Tax_Structure_Code=@Tax_Structure_Code";
                da = new SqlDataAdapter(strq, con);
                // A null code is sent as an empty string.
                da.SelectCommand.Parameters.AddWithValue("@Tax_Structure_Code", taxcode ?? "");
                dsTXN = new DataSet();
                da.Fill(dsTXN, "PCSNP_TAXSTRUCTURE");
                if (dsTXN.Tables["PCSNP_TAXSTRUCTURE"].Rows.Count > 0)
                {
                    taxon = dsTXN.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["TaxOn"].ToString();

                    if (taxon == "On Tax")
                    {
                        string strq1 = "select Tax_Serial_No from PCSNP_TAXSTRUCTURE where Tax_Structure_Code=@Tax_Structure_Code";
                        da = new SqlDataAdapter(strq1, con);
                        da.SelectCommand.Parameters.AddWithValue("@Tax_Structure_Code", taxcode ?? "");
                        dsTSN = new DataSet();
                        da.Fill(dsTSN, "PCSNP_TAXSTRUCTURE");
                        // Rows[0] exists here because the same code matched a row just above.
                        tsn = dsTSN.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["Tax_Serial_No"].ToString();
                        // A serial number of "0" or empty means there is no linked row, and the
                        // non-taxable defaults in the else branch apply.
                        if (tsn != "0" && !String.IsNullOrEmpty(tsn))
                        {
                            string strq2 = "select Status,Factor,STax,TaxOn,Cummulative_Type,Tax_Type from PCSNP_TAXSTRUCTURE where S_No=@S_No";
                            da = new SqlDataAdapter(strq2, con);
                            da.SelectCommand.Parameters.AddWithValue("@S_No", tsn);
                            dsETAX = new DataSet();
                            da.Fill(dsETAX, "PCSNP_TAXSTRUCTURE");
                            if (dsETAX.Tables["PCSNP_TAXSTRUCTURE"].Rows.Count > 0)
                            {
                                taxon1 = dsETAX.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["TaxOn"].ToString();
                                stax = dsETAX.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["STax"].ToString();
                                cumtype = dsETAX.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["Cummulative_Type"].ToString();
                                Structaxtype = dsETAX.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["Tax_Type"].ToString();
                                string taxp = dsETAX.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["Factor"].ToString();
                                if (String.IsNullOrEmpty(taxp)) { vat1 = 0; } else { vat1 = Convert.ToDouble(taxp); }
                            }
                            else
                            {
                                // A serial number with no matching S_No row leaves vat1 at 0 and
                                // marks the structure non-taxable, but vat2 is still read below.
                                vat1 = 0; Structaxtype = "N-NonTaxable";
                            }

                            string strq3 = "select Factor,TaxOn,STax,Cummulative_Type,Tax_Type,Tax_Code,TaxOnDiscount from PCSNP_TAXSTRUCTURE where Tax_Structure_Code=@Tax_Structure_Code";
                            da = new SqlDataAdapter(strq3, con);
                            da.SelectCommand.Parameters.AddWithValue("@Tax_Structure_Code", taxcode ?? "");
                            dsFACTOR1 = new DataSet();
                            da.Fill(dsFACTOR1, "PCSNP_TAXSTRUCTURE");
                            if (dsFACTOR1.Tables["PCSNP_TAXSTRUCTURE"].Rows.Count > 0)
                            {
                                // stax1, cumtype1, Structaxtype1 and taxod are kept from the
                                // structure's own row. btnDONE_Click reads stax, cumtype and
                                // Structaxtype, which came from the linked row.
                                taxon = dsFACTOR1.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["TaxOn"].ToString();
                                stax1 = dsFACTOR1.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["STax"].ToString();
                                cumtype1 = dsFACTOR1.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["Cummulative_Type"].ToString();
                                Structaxtype1 = dsFACTOR1.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["Tax_Type"].ToString();
                                taxod = dsFACTOR1.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["TaxOnDiscount"].ToString();
                                string taxp1 = dsFACTOR1.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["Factor"].ToString();
                                if (String.IsNullOrEmpty(taxp1)) { vat2 = 0; } else { vat2 = Convert.ToDouble(taxp1); }
                            }
                            // For example, a linked factor of 2.5 and an own factor of 2.5 give
                            // vat 5.
                            vat = (vat1 + vat2);
                        }
                        else
                        {
                            vat = 0;
                            // These values make btnDONE_Click take its 'On Tax' / 'On Value' /
                            // 'Extra' path with vat1 = vat2 = 0. The row then gets no tax, and its
                            // whole amount goes to the non-taxable column.
                            Structaxtype = "N-NonTaxable"; taxon1 = "On Value"; stax = "Extra"; cumtype = "Percentage";
                        }
                    }
                    else
                    {
                        // A structure that is not 'On Tax' takes all its rules and its single
                        // factor from its own row.
                        string strq1 = "select Factor,TaxOn,STax,Cummulative_Type,Tax_Type from PCSNP_TAXSTRUCTURE where Tax_Structure_Code=@Tax_Structure_Code";
                        da = new SqlDataAdapter(strq1, con);
                        da.SelectCommand.Parameters.AddWithValue("@Tax_Structure_Code", taxcode ?? "");
                        dsFACTOR2 = new DataSet();
                        da.Fill(dsFACTOR2, "PCSNP_TAXSTRUCTURE");
                        if (dsFACTOR2.Tables["PCSNP_TAXSTRUCTURE"].Rows.Count > 0)
                        {
                            taxon = dsFACTOR2.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["TaxOn"].ToString();
                            stax = dsFACTOR2.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["STax"].ToString();
                            cumtype = dsFACTOR2.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["Cummulative_Type"].ToString();
                            Structaxtype = dsFACTOR2.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["Tax_Type"].ToString();
                            string taxp = dsFACTOR2.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["Factor"].ToString();
                            if (String.IsNullOrEmpty(taxp)) { vat = 0; } else { vat = Convert.ToDouble(taxp); }
                        }
                        else
                        {
                            vat = 0; Structaxtype = "N-NonTaxable";
                        }
                    }
                }
                else
                {
                    vat = 0; Structaxtype = "N-NonTaxable";
                    taxon = "On Value"; stax = "Extra"; cumtype = "Percentage";
                }
            }
            catch (SqlException se)
            {
                // A failed lookup only shows the error. The fields keep whatever values they had,
                // and btnDONE_Click goes on to compute the row with them.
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
        /// For every row, fetches the rules for the row's tax code in column 10, recomputes the
        /// gross, tax and split amounts from trips, quantity and rate, and writes them into columns
        /// 8 and 11–19. It only changes the grid; UPDATE saves. Tax is computed only for the
        /// 'Percentage' cumulative type; any other type leaves calTaxAmt and calVAT at 0.
        /// </summary>
        private void btnDONE_Click(object sender, EventArgs e)
        {
            try
            {
                for (int i = 0; i < dgvITHDETAIL.Rows.Count; i++)
                {
                    // FormattedValue is the displayed text, so every number here is parsed from
                    // what the grid shows.
                    GetGST(dgvITHDETAIL.Rows[i].Cells[10].FormattedValue.ToString());
                    // An empty cell counts as 0 trips. Other text goes through Convert.ToDecimal,
                    // so non-numeric text throws and ends the loop at this row with a message,
                    // while rows already done keep their new values.
                    tottrip = Convert.ToDouble(Convert.ToInt32(dgvITHDETAIL.Rows[i].Cells[7].FormattedValue.ToString().Length) > 0 ? Convert.ToDecimal(dgvITHDETAIL.Rows[i].Cells[7].FormattedValue.ToString()) : 0);
                    // Column 8 holds trips × quantity, as the trip screen saves it, so one
                    // trip's quantity is column 8 over the trips (0 with no trips).
                    quantity = tottrip != 0 ? Convert.ToDouble(Convert.ToInt32(dgvITHDETAIL.Rows[i].Cells[8].FormattedValue.ToString().Length) > 0 ? Convert.ToDecimal(dgvITHDETAIL.Rows[i].Cells[8].FormattedValue.ToString()) : 0) / tottrip : 0;
                    // The rate is parsed the same way; for example, '150' becomes 150.
                    rate = Convert.ToDouble(Convert.ToInt32(dgvITHDETAIL.Rows[i].Cells[9].FormattedValue.ToString().Length) > 0 ? Convert.ToDecimal(dgvITHDETAIL.Rows[i].Cells[9].FormattedValue.ToString()) : 0);
                    // Because quantity is column 8 divided by trips, total equals column 8 × rate.
                    // For example, 4 trips, column 8 = 20 and rate 150 give quantity 5 and total 4
                    // × 5 × 150 = 3000. Zero trips give total 0.
                    total = (tottrip * quantity * rate);
                    // Reset for each row so no amount from the previous row carries into this one.
                    gettt = 0;
                    calTaxAmt = 0; nontax = 0; calVAT = 0; calVAT1 = 0; calVAT2 = 0; cessamt = 0;
                    // The branch is chosen by the rules GetGST just set. 'On Value' with 'Extra'
                    // is the plain case.
                    if (cumtype == "Percentage")
                    {
                        if (taxon == "On Value")
                        {
                            if (stax == "Extra")
                            {
                                // Tax is added on top. For example, total 3000 at vat 5 gives
                                // calTaxAmt 3000 and calVAT 150, with cessper 0.
                                calTaxAmt = total; calVAT = (total * vat / 100); cessamt = (total * cessper / 100);
                            }
                            if (stax == "Inclusive")
                            {
                                // The tax is already inside the total. For example, 1050 at vat 5
                                // with cessper 0 gives calTaxAmt 1050 / 105 × 100 = 1000 and
                                // calVAT 50.
                                calTaxAmt = (total / (100 + vat + cessper)) * 100; calVAT = (calTaxAmt * vat / 100); cessamt = (calTaxAmt * cessper / 100);
                            }
                        }
                        if (taxon == "On Discounted Value")
                        {
                            if (stax == "Extra")
                            {
                                // Same as 'On Value', but the base is the total less caldiscount.
                                calTaxAmt = total - caldiscount; calVAT = (calTaxAmt * vat / 100); cessamt = (calTaxAmt * cessper / 100);
                            }
                            if (stax == "Inclusive")
                            {
                                // gettt is the gross less caldiscount before the tax is backed
                                // out. For example, 1050 with caldiscount 0 and vat 5 gives
                                // calTaxAmt 1000.
                                gettt = total - caldiscount; calTaxAmt = (gettt / (100 + vat + cessper)) * 100; calVAT = (calTaxAmt * vat / 100); cessamt = (calTaxAmt * cessper / 100);
                            }
                        }
                        // Linked structures split the tax into calVAT1 and calVAT2, which go to
                        // the SGST and CGST amount columns.
                        if (taxon == "On Tax")
                        {
                            if (taxon1 == "On Value")
                            {
                                if (stax == "Extra")
                                {
                                    // For example, total 3000 with vat1 2.5 and vat2 2.5 gives
                                    // calVAT1 = calVAT2 = 75 and calVAT 150. Each part is rounded
                                    // to 2 places with banker's rounding before adding, so calVAT
                                    // equals the sum of the two shown parts.
                                    calTaxAmt = total; calVAT1 = (calTaxAmt * vat1 / 100); calVAT2 = (calTaxAmt * vat2 / 100); cessamt = (calTaxAmt * cessper / 100); calVAT = (Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven));
                                }
                                if (stax == "Inclusive")
                                {
                                    // The base is backed out with the combined rate. For example,
                                    // 1050 at vat 5 gives base 1000 and calVAT 50, with parts of
                                    // 25 each at 2.5 + 2.5.
                                    calTaxAmt = (total / (100 + vat + cessper)) * 100; calVAT = (calTaxAmt * vat / 100); calVAT1 = (calTaxAmt * vat1 / 100); calVAT2 = (calTaxAmt * vat2 / 100); cessamt = (calTaxAmt * cessper / 100);
                                }
                            }
                            if (taxon1 == "On Discounted Value")
                            {
                                if (stax == "Extra")
                                {
                                    // Same as the linked 'On Value' case, but the base is the
                                    // total less caldiscount.
                                    calTaxAmt = total - caldiscount; calVAT1 = (calTaxAmt * vat1 / 100); calVAT2 = (calTaxAmt * vat2 / 100); cessamt = (calTaxAmt * cessper / 100); calVAT = (Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven));
                                }
                                if (stax == "Inclusive")
                                {
                                    // The base is first backed out. It is then recomputed as the
                                    // rounded gross minus the two rounded parts, times 100 / (100
                                    // + cessper), so with cessper 0 the base plus the parts equals
                                    // the rounded gross. For example, gettt 1050 with parts of 25
                                    // each gives base 1000.
                                    gettt = total - caldiscount; calTaxAmt = (gettt / (100 + vat + cessper)) * 100; calVAT1 = (calTaxAmt * vat1 / 100); calVAT2 = (calTaxAmt * vat2 / 100); calTaxAmt = ((Math.Round(gettt, 2, MidpointRounding.ToEven)) - (Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven))) * 100 / (100 + cessper); calVAT = (Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven)); cessamt = (calTaxAmt * cessper / 100);
                                }
                            }
                        }
                    }
                    // value is the row's amount with tax. For 'Inclusive' it is rebuilt from the
                    // base and the tax, for example 1000 + 50 + 0 = 1050.
                    if (stax == "Inclusive")
                    {
                        value = calTaxAmt + calVAT + cessamt; subvalue1 = value.ToString("0.00");
                    }
                    else
                    {
                        // For example, 'Extra' gives 3000 − 0 + 150 = 3150.
                        value = total - caldiscount + calVAT + cessamt; subvalue1 = value.ToString("0.00");
                    }
                    Convert.ToDouble(subvalue1);
                    // A taxable row keeps its base in the taxable column. A non-taxable row moves
                    // it to the non-taxable column. Any other Tax_Type text leaves nontax at 0 and
                    // the base counted as taxable.
                    if (Structaxtype == "T-Taxable")
                    {
                        nontax = 0;
                    }
                    if (Structaxtype == "N-NonTaxable")
                    {
                        nontax = calTaxAmt; calTaxAmt = 0;
                    }
                    
                    // Column 8 keeps trips × quantity. UPDATE saves this as TH_QUANTITY, and the
                    // next APPLY divides it by the trips again.
                    dgvITHDETAIL[8, i].Value = tottrip * quantity;
                    // Column 11 (gross) holds the base whichever column it landed in. With the
                    // figures above, column 11 gets 3000, column 12 gets 150, column 13 gets 3000
                    // and column 14 gets 0; a non-taxable row would instead show 0 in column 13
                    // and 3000 in column 14.
                    dgvITHDETAIL[11, i].Value = (Math.Round(calTaxAmt, 2, MidpointRounding.ToEven) + Math.Round(nontax, 2, MidpointRounding.ToEven));
                    dgvITHDETAIL[12, i].Value = Math.Round(calVAT, 2, MidpointRounding.ToEven);
                    dgvITHDETAIL[13, i].Value = Math.Round(calTaxAmt, 2, MidpointRounding.ToEven);
                    dgvITHDETAIL[14, i].Value = Math.Round(nontax, 2, MidpointRounding.ToEven);
                    // The percentages are stored unrounded: vat in column 15, vat1 in column 16
                    // (SGST %) and vat2 in column 18 (CGST %).
                    dgvITHDETAIL[15, i].Value = vat;
                    dgvITHDETAIL[16, i].Value = vat1;
                    dgvITHDETAIL[17, i].Value = Math.Round(calVAT1, 2, MidpointRounding.ToEven);
                    dgvITHDETAIL[18, i].Value = vat2;
                    dgvITHDETAIL[19, i].Value = Math.Round(calVAT2, 2, MidpointRounding.ToEven);

                    // Green marks the rows whose figures were recomputed; the colour stays until
                    // the grid is rebound.
                    dgvITHDETAIL.Rows[i].DefaultCellStyle.BackColor = System.Drawing.Color.Green;
                    dgvITHDETAIL.Rows[i].DefaultCellStyle.ForeColor = System.Drawing.Color.White;

                }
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
        /// Saves every detail row, then recomputes each trip number's total from the table and
        /// writes it onto the ASITH rows with that number. Grid values are saved as they stand, so
        /// rows not passed through APPLY keep their searched or typed figures. With an empty grid
        /// nothing is written, but the success message still appears.
        /// </summary>
        private void btnUPDATE_Click(object sender, EventArgs e)
        {
            try
            {
                // dtITH gets one row per grid row, holding its TH_No and its tax + taxable +
                // non-taxable amount.
                dtITH = new DataTable();
                dtITH.Columns.Add("TH_No", typeof(String));
                // Decimal amounts make the group sums below exact.
                dtITH.Columns.Add("Amount", typeof(Decimal));
                foreach (DataGridViewRow dgvrow in dgvITHDETAIL.Rows)
                {
                    // For example, a row with 150, 3000 and 0 contributes 3150. AllowUserToAddRows
                    // is off, so the loop sees only data rows.
                    dtITH.Rows.Add(dgvrow.Cells[2].Value, Convert.ToDecimal(dgvrow.Cells[12].Value) + Convert.ToDecimal(dgvrow.Cells[13].Value) + Convert.ToDecimal(dgvrow.Cells[14].Value));
                }
                // Grouping by TH_No gives one line per trip number. For example, two rows of 'A'
                // with 3150 and 500 become Amounts '3150, 500' and Total 3650.
                var results = dtITH.AsEnumerable().GroupBy(row => row.Field<string>("TH_No"), row => row.Field<decimal>("Amount"))
                   .Select(g => new { TH_No = g.Key, Amounts = String.Join(", ", g), Total = g.Sum() });
                DataTable dtred = new DataTable();
                dtred.Columns.Add("TH_No", typeof(String));
                dtred.Columns.Add("Amounts", typeof(string));
                dtred.Columns.Add("Total", typeof(decimal));
                foreach (var r in results)
                {
                    dtred.Rows.Add(r.TH_No, r.Amounts, r.Total);
                }
                // dgvITHTOTAL lists the trip numbers that the ASITH total loop below walks
                // through.
                dgvITHTOTAL.DataSource = dtred;
                // With SLD checked, each row also writes its trip date onto the ASITH rows of the
                // same trip number. Unchecked, only the trip figures are saved.
                if (chkSLD.Checked)
                {
                    for (int i = 0; i < dgvITHDETAIL.Rows.Count; i++)
                    {
                        // The WHERE clause pins one 'Inward TH' row by TH_ID and TH_No within the
                        // session and both firm fields. Values go as display text, and the server
                        // converts them to the column types.
                        string strq = "update PCSNP_TRIPHISTORY set TH_QUANTITY=@TH_QUANTITY,TH_RATE=@TH_RATE,TH_GROSSAMOUNT=@TH_GROSSAMOUNT,TH_TAX=@TH_TAX,TH_TAXAMT=@TH_TAXAMT,TH_NONTAXAMT=@TH_NONTAXAMT,TH_TAXPER=@TH_TAXPER,TH_SGSTPER=@TH_SGSTPER,TH_SGSTAMT=@TH_SGSTAMT,TH_CGSTPER=@TH_CGSTPER,TH_CGSTAMT=@TH_CGSTAMT where TH_ID=@TH_ID and TH_No=@TH_No and TH_Type=@TH_Type and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";
                        cmd = new SqlCommand(strq, con);
                        // Column 8 holds the quantity over all trips, as APPLY leaves it.
                        cmd.Parameters.AddWithValue("@TH_QUANTITY", dgvITHDETAIL.Rows[i].Cells[8].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_RATE", dgvITHDETAIL.Rows[i].Cells[9].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_GROSSAMOUNT", dgvITHDETAIL.Rows[i].Cells[11].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_TAX", dgvITHDETAIL.Rows[i].Cells[12].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_TAXAMT", dgvITHDETAIL.Rows[i].Cells[13].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_NONTAXAMT", dgvITHDETAIL.Rows[i].Cells[14].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_TAXPER", dgvITHDETAIL.Rows[i].Cells[15].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_SGSTPER", dgvITHDETAIL.Rows[i].Cells[16].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_SGSTAMT", dgvITHDETAIL.Rows[i].Cells[17].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_CGSTPER", dgvITHDETAIL.Rows[i].Cells[18].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_CGSTAMT", dgvITHDETAIL.Rows[i].Cells[19].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_ID", dgvITHDETAIL.Rows[i].Cells[0].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_No", dgvITHDETAIL.Rows[i].Cells[2].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_Type", "Inward TH");
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                        cmd.Parameters.AddWithValue("@Firm", organization);
                        // ExecuteNonQuery does not open the connection itself, so it is opened and
                        // closed around each statement.
                        con.Open(); cmd.ExecuteNonQuery(); con.Close();

                        // Sets the date and entry date of every ASITH row with this trip number to
                        // the grid's trip date. When several grid rows share a trip number, the
                        // last one processed sets the date.
                        string strq1 = "update PCSNP_TRIPHISTORY set TH_Date=@TH_Date,TH_ENTRYDATE=@TH_ENTRYDATE where TH_No=@TH_No and TH_Type=@TH_Type and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";
                        cmd = new SqlCommand(strq1, con);
                        // The shown date text is parsed back with the current culture's rules.
                        cmd.Parameters.AddWithValue("@TH_Date", Convert.ToDateTime(dgvITHDETAIL.Rows[i].Cells[1].FormattedValue.ToString()));
                        cmd.Parameters.AddWithValue("@TH_ENTRYDATE", Convert.ToDateTime(dgvITHDETAIL.Rows[i].Cells[1].FormattedValue.ToString()));
                        cmd.Parameters.AddWithValue("@TH_No", dgvITHDETAIL.Rows[i].Cells[2].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_Type", "ASITH");
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                        cmd.Parameters.AddWithValue("@Firm", organization);
                        con.Open(); cmd.ExecuteNonQuery(); con.Close();

                    }
                }
                else
                {
                    // Same per-row save as above, without the ASITH date update.
                    for (int i = 0; i < dgvITHDETAIL.Rows.Count; i++)
                    {
                        string strq = "update PCSNP_TRIPHISTORY set TH_QUANTITY=@TH_QUANTITY,TH_RATE=@TH_RATE,TH_GROSSAMOUNT=@TH_GROSSAMOUNT,TH_TAX=@TH_TAX,TH_TAXAMT=@TH_TAXAMT,TH_NONTAXAMT=@TH_NONTAXAMT,TH_TAXPER=@TH_TAXPER,TH_SGSTPER=@TH_SGSTPER,TH_SGSTAMT=@TH_SGSTAMT,TH_CGSTPER=@TH_CGSTPER,TH_CGSTAMT=@TH_CGSTAMT where TH_ID=@TH_ID and TH_No=@TH_No and TH_Type=@TH_Type and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";
                        cmd = new SqlCommand(strq, con);
                        cmd.Parameters.AddWithValue("@TH_QUANTITY", dgvITHDETAIL.Rows[i].Cells[8].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_RATE", dgvITHDETAIL.Rows[i].Cells[9].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_GROSSAMOUNT", dgvITHDETAIL.Rows[i].Cells[11].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_TAX", dgvITHDETAIL.Rows[i].Cells[12].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_TAXAMT", dgvITHDETAIL.Rows[i].Cells[13].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_NONTAXAMT", dgvITHDETAIL.Rows[i].Cells[14].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_TAXPER", dgvITHDETAIL.Rows[i].Cells[15].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_SGSTPER", dgvITHDETAIL.Rows[i].Cells[16].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_SGSTAMT", dgvITHDETAIL.Rows[i].Cells[17].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_CGSTPER", dgvITHDETAIL.Rows[i].Cells[18].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_CGSTAMT", dgvITHDETAIL.Rows[i].Cells[19].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_ID", dgvITHDETAIL.Rows[i].Cells[0].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_No", dgvITHDETAIL.Rows[i].Cells[2].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_Type", "Inward TH");
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                        cmd.Parameters.AddWithValue("@Firm", organization);
                        con.Open(); cmd.ExecuteNonQuery(); con.Close();
                    }
                }
                // Runs after all rows are saved, so the sums read the new figures.
                for (int i = 0; i < dgvITHTOTAL.Rows.Count; i++)
                {
                    // The sum covers every 'Inward TH' row with this trip number in the session
                    // and firm, including rows outside the searched dates or filters. Because of
                    // the group by, it returns at most one row.
                    string strq = "select SUM(TH_Tax)+SUM(TH_TaxAmt)+SUM(TH_NonTaxAmt) as ITHAMOUNt from PCSNP_TRIPHISTORY where TH_No=@TH_No and TH_Type=@TH_Type and Session=@Session and SubFirm=@SubFirm and Firm=@Firm group by TH_No,TH_Type,Session,SubFirm,Firm";
                    da = new SqlDataAdapter(strq, con);
                    // Column 0 of dgvITHTOTAL is the TH_No taken from dtred.
                    da.SelectCommand.Parameters.AddWithValue("@TH_No", dgvITHTOTAL.Rows[i].Cells[0].FormattedValue.ToString());
                    da.SelectCommand.Parameters.AddWithValue("@TH_Type", "Inward TH");
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Firm", organization);
                    dsITHLEDGERAMT = new DataSet();
                    da.Fill(dsITHLEDGERAMT, "PCSNP_TRIPHISTORY");
                    // A trip number with no 'Inward TH' rows gives no sum row, and its ASITH rows
                    // are left as they were.
                    if (dsITHLEDGERAMT.Tables["PCSNP_TRIPHISTORY"].Rows.Count > 0)
                    {
                        // TH_Amount and TH_CR on the ASITH rows both receive the summed amount.
                        string strq2 = "update PCSNP_TRIPHISTORY set TH_Amount=@TH_Amount,TH_CR=@TH_CR where TH_No=@TH_No and TH_Type=@TH_Type and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";
                        cmd = new SqlCommand(strq2, con);
                        // DataRow column lookup by name ignores case, so 'ITHAMOUNT' reads the
                        // 'ITHAMOUNt' alias.
                        cmd.Parameters.AddWithValue("@TH_Amount", dsITHLEDGERAMT.Tables["PCSNP_TRIPHISTORY"].Rows[0]["ITHAMOUNT"].ToString());
                        cmd.Parameters.AddWithValue("@TH_CR", dsITHLEDGERAMT.Tables["PCSNP_TRIPHISTORY"].Rows[0]["ITHAMOUNT"].ToString());
                        cmd.Parameters.AddWithValue("@TH_No", dgvITHTOTAL.Rows[i].Cells[0].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_Type", "ASITH");
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                        cmd.Parameters.AddWithValue("@Firm", organization);
                        con.Open(); cmd.ExecuteNonQuery(); con.Close();
                    }
                }
                MessageBox.Show("INWARD TRIP UPDATED SUCCESSFULLY");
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
        /// Closes the form only after the user confirms with OK.
        /// </summary>
        private void btnCLOSE_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
            {
                this.Close();
            }
        }
        /// <summary>
        /// KeyPreview is on, so this runs before the focused control's own handler. While any
        /// lookup grid is visible it does nothing, leaving Enter and Escape to the box and grid
        /// handlers. Otherwise Enter moves to the next tab stop and Escape asks to close.
        /// </summary>
        private void UPDATEINWARDTRIPDETAIL_KeyDown(object sender, KeyEventArgs e)
        {
            if (!dgvTransporterList.Visible && !dgvVehOwnerList.Visible && !dgvMaterialList.Visible && !dgvFromLocation.Visible && !dgvToLocation.Visible)
            {
                // SuppressKeyPress keeps the Enter from also reaching the focused control.
                if (e.KeyCode == Keys.Return) { if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab) { e.SuppressKeyPress = true; this.SelectNextControl(this.ActiveControl, true, true, true, true); } }
                if (e.KeyCode == Keys.Escape) { if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK) { this.Close(); } return; }
            }
        }
        /// <summary>
        /// Hides toolTipTitle on the box once a key is typed.
        /// </summary>
        private void txtVEHPROID_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTipTitle.Hide(txtVEHPROID);
        }
        /// <summary>
        /// Down moves focus into the party list and one row down. Enter takes the first listed
        /// party, not the highlighted one, and jumps to the vehicle box.
        /// </summary>
        private void txtVEHPROID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                // Focus switches even when the list is hidden or empty.
                this.ActiveControl = dgvTransporterList;
                if (dgvTransporterList.RowCount > 0 && dgvTransporterList.SelectedRows.Count > 0)
                {
                    int rowCount = dgvTransporterList.Rows.Count;
                    int selRowIndex = dgvTransporterList.SelectedCells[0].OwningRow.Index;
                    // At the last row the selection stays put. With row 0 selected after typing,
                    // Down lands on row 1.
                    if (selRowIndex == rowCount - 1)
                        return;
                    dgvTransporterList.ClearSelection();
                    dgvTransporterList.Rows[selRowIndex + 1].Selected = true;
                    dgvTransporterList.CurrentCell = dgvTransporterList.Rows[selRowIndex + 1].Cells[0];
                }
            }
            if (e.KeyCode == Keys.Return)
            {
                if (dgvTransporterList.Visible && dgvTransporterList.Rows.Count > 0)
                {
                    // Columns 0 and 1 of the list fill the id box and the read-only name box.
                    txtVEHPROID.Text = dgvTransporterList.Rows[0].Cells[0].FormattedValue.ToString();
                    txtVEHPRONAME.Text = dgvTransporterList.Rows[0].Cells[1].FormattedValue.ToString();
                    dgvTransporterList.Focus();
                    dgvTransporterList.Visible = false;
                    txtVEHICLENO.Focus();
                }
            }
        }
        /// <summary>
        /// Shift+Tab leaves the box backwards without passing through the list, so the list is
        /// hidden here.
        /// </summary>
        private void txtVEHPROID_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyData == (Keys.Tab | Keys.Shift))
            {
                dgvTransporterList.Visible = false;
            }
        }
        /// <summary>
        /// Each key release reruns the lookup with the trimmed text; an empty box unbinds and hides
        /// the list.
        /// </summary>
        private void txtVEHPROID_KeyUp(object sender, KeyEventArgs e)
        {
            if (!String.IsNullOrEmpty(txtVEHPROID.Text.Trim()))
            {
                dgvTransporterList.Visible = true;
                dgvTransporterList.DataSource = PopulateTransporterDataGridView();
                // Binding raises DataBindingComplete, which clears the selection, so row 0 is
                // selected afterwards to give the keyboard a starting row.
                if (dgvTransporterList.Rows.Count > 0)
                {
                    dgvTransporterList.Rows[0].Selected = true;
                    dgvTransporterList.CurrentCell = dgvTransporterList.Rows[0].Cells[0];
                }
            }
            else
            {
                dgvTransporterList.DataSource = null;
                dgvTransporterList.Visible = false;
            }
        }
        /// <summary>
        /// Calls SP_LEDGERKEYUP with Action 'LEDGER' and the box text. It returns null for empty
        /// text or a database error, which leaves the list unbound and empty instead of showing a
        /// message.
        /// </summary>
        private DataTable PopulateTransporterDataGridView()
        {
            try
            {
                if (!String.IsNullOrEmpty(txtVEHPROID.Text.Trim()))
                {
                    // The command is handed to the adapter, which opens and closes con itself
                    // during Fill.
                    cmd = new SqlCommand("SP_LEDGERKEYUP", con);
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                    da = new SqlDataAdapter(cmd);
                    da.SelectCommand.Parameters.AddWithValue("@Action", "LEDGER");
                    da.SelectCommand.Parameters.AddWithValue("@SearchTerm", txtVEHPROID.Text.Trim());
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
            finally { con.Close(); }
        }
        /// <summary>
        /// An emptied id also clears the name, so no name stays beside a blank id.
        /// </summary>
        private void txtVEHPROID_Leave(object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty(txtVEHPROID.Text.Trim()))
            {
                txtVEHPRONAME.Text = "";
            }
        }
        /// <summary>
        /// Clears the automatic selection after binding; KeyUp then selects row 0 itself.
        /// </summary>
        private void dgvTransporterList_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvTransporterList.ClearSelection();
        }
        /// <summary>
        /// Up and Down move the selected row. Enter copies the current row into the id and name
        /// boxes and moves to the vehicle box. Escape returns to the id box without hiding the
        /// list.
        /// </summary>
        private void dgvTransporterList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
            {
                moveTransporterLedgerUp();
            }
            if (e.KeyCode == Keys.Down)
            {
                moveTransporterLedgerDown();
            }
            if (e.KeyCode == Keys.Return)
            {
                if (dgvTransporterList.Rows.Count > 0)
                {
                    // Reads the row of the current cell.
                    txtVEHPROID.Text = dgvTransporterList.Rows[dgvTransporterList.CurrentCell.RowIndex].Cells[0].FormattedValue.ToString();
                    txtVEHPRONAME.Text = dgvTransporterList.Rows[dgvTransporterList.CurrentCell.RowIndex].Cells[1].FormattedValue.ToString();
                    dgvTransporterList.Visible = false;
                    txtVEHICLENO.Focus();
                }
            }
            if (e.KeyCode == Keys.Escape)
            {
                // Selecting the whole text lets the next keystroke replace it.
                txtVEHPROID.Select(0, txtVEHPROID.Text.Trim().Length); txtVEHPROID.Focus();
            }
        }
        /// <summary>
        /// Moves the selection one row up and stops at row 0. It does nothing when no row is
        /// selected, and any exception is dropped.
        /// </summary>
        private void moveTransporterLedgerUp()
        {
            try
            {
                if (dgvTransporterList.RowCount > 0 && dgvTransporterList.SelectedRows.Count > 0)
                {
                    int rowCount = dgvTransporterList.Rows.Count;
                    int selRowIndex = dgvTransporterList.SelectedCells[0].OwningRow.Index;
                    if (selRowIndex == 0)
                        return;
                    dgvTransporterList.ClearSelection();
                    dgvTransporterList.Rows[selRowIndex - 1].Selected = true;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }
        /// <summary>
        /// Moves the selection one row down and stops at the last row. It does nothing when no row
        /// is selected.
        /// </summary>
        private void moveTransporterLedgerDown()
        {
            try
            {
                if (dgvTransporterList.RowCount > 0 && dgvTransporterList.SelectedRows.Count > 0)
                {
                    int rowCount = dgvTransporterList.Rows.Count;
                    int selRowIndex = dgvTransporterList.SelectedCells[0].OwningRow.Index;
                    if (selRowIndex == rowCount - 1)
                        return;
                    dgvTransporterList.ClearSelection();
                    dgvTransporterList.Rows[selRowIndex + 1].Selected = true;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }
        /// <summary>
        /// Blocks all typing, so the name is filled only from the list.
        /// </summary>
        private void txtVEHPRONAME_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }
        /// <summary>
        /// The Delete key is swallowed as well.
        /// </summary>
        private void txtVEHPRONAME_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }
        private void txtSOURCE_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTipTitle.Hide(txtSOURCE);
        }
        /// <summary>
        /// Same keyboard pattern as the party box, for source locations. Enter takes the first
        /// listed location and moves to the destination box.
        /// </summary>
        private void txtSOURCE_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                this.ActiveControl = dgvFromLocation;
                if (dgvFromLocation.RowCount > 0 && dgvFromLocation.SelectedRows.Count > 0)
                {
                    int rowCount = dgvFromLocation.Rows.Count;
                    int selRowIndex = dgvFromLocation.SelectedCells[0].OwningRow.Index;
                    if (selRowIndex == rowCount - 1)
                        return;
                    dgvFromLocation.ClearSelection();
                    dgvFromLocation.Rows[selRowIndex + 1].Selected = true;
                    dgvFromLocation.CurrentCell = dgvFromLocation.Rows[selRowIndex + 1].Cells[0];
                }
            }
            if (e.KeyCode == Keys.Return)
            {
                if (dgvFromLocation.Visible && dgvFromLocation.Rows.Count > 0)
                {
                    txtSOURCE.Text = dgvFromLocation.Rows[0].Cells[0].FormattedValue.ToString();
                    dgvFromLocation.Focus();
                    dgvFromLocation.Visible = false;
                    txtDESTINATION.Focus();
                }
            }
        }
        private void txtSOURCE_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyData == (Keys.Tab | Keys.Shift))
            {
                dgvFromLocation.Visible = false;
            }
        }
        /// <summary>
        /// Each key release reruns the source lookup; an empty box unbinds and hides the list.
        /// </summary>
        private void txtSOURCE_KeyUp(object sender, KeyEventArgs e)
        {
            if (!String.IsNullOrEmpty(txtSOURCE.Text.Trim()))
            {
                dgvFromLocation.Visible = true;
                dgvFromLocation.DataSource = PopulateFromLocationDataGridView();
                if (dgvFromLocation.Rows.Count > 0)
                {
                    dgvFromLocation.Rows[0].Selected = true;
                    dgvFromLocation.CurrentCell = dgvFromLocation.Rows[0].Cells[0];
                }
            }
            else
            {
                dgvFromLocation.DataSource = null;
                dgvFromLocation.Visible = false;
            }
        }
        /// <summary>
        /// Action 'FROMLOCATION', also passing session and firm so the list is limited to them. An
        /// empty box or a database error returns null.
        /// </summary>
        private DataTable PopulateFromLocationDataGridView()
        {
            try
            {
                if (!String.IsNullOrEmpty(txtSOURCE.Text.Trim()))
                {
                    cmd = new SqlCommand("SP_LEDGERKEYUP", con);
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                    da = new SqlDataAdapter(cmd);
                    da.SelectCommand.Parameters.AddWithValue("@Action", "FROMLOCATION");
                    da.SelectCommand.Parameters.AddWithValue("@SearchTerm", txtSOURCE.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", organization);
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
            finally { con.Close(); }
        }
        private void txtSOURCE_Leave(object sender, EventArgs e)
        {
        }
        private void dgvFromLocation_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvFromLocation.ClearSelection();
        }
        /// <summary>
        /// Enter copies column 0 of the current row into the source box and moves to the
        /// destination box. Escape returns to the source box with its text selected.
        /// </summary>
        private void dgvFromLocation_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
            {
                moveFromLocationLedgerUp();
            }
            if (e.KeyCode == Keys.Down)
            {
                moveFromLocationLedgerDown();
            }
            if (e.KeyCode == Keys.Return)
            {
                if (dgvFromLocation.Rows.Count > 0)
                {
                    txtSOURCE.Text = dgvFromLocation.Rows[dgvFromLocation.CurrentCell.RowIndex].Cells[0].FormattedValue.ToString();
                    dgvFromLocation.Visible = false;
                    txtDESTINATION.Focus();
                }
            }
            if (e.KeyCode == Keys.Escape)
            {
                txtSOURCE.Select(0, txtSOURCE.Text.Trim().Length); txtSOURCE.Focus();
            }
        }
        private void moveFromLocationLedgerUp()
        {
            try
            {
                if (dgvFromLocation.RowCount > 0 && dgvFromLocation.SelectedRows.Count > 0)
                {
                    int rowCount = dgvFromLocation.Rows.Count;
                    int selRowIndex = dgvFromLocation.SelectedCells[0].OwningRow.Index;
                    if (selRowIndex == 0)
                        return;
                    dgvFromLocation.ClearSelection();
                    dgvFromLocation.Rows[selRowIndex - 1].Selected = true;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }
        private void moveFromLocationLedgerDown()
        {
            try
            {
                if (dgvFromLocation.RowCount > 0 && dgvFromLocation.SelectedRows.Count > 0)
                {
                    int rowCount = dgvFromLocation.Rows.Count;
                    int selRowIndex = dgvFromLocation.SelectedCells[0].OwningRow.Index;
                    if (selRowIndex == rowCount - 1)
                        return;
                    dgvFromLocation.ClearSelection();
                    dgvFromLocation.Rows[selRowIndex + 1].Selected = true;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }
        private void txtDESTINATION_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTipTitle.Hide(txtDESTINATION);
        }
        /// <summary>
        /// Same pattern for destinations. Enter takes the first listed location and moves to the
        /// material box.
        /// </summary>
        private void txtDESTINATION_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                this.ActiveControl = dgvToLocation;
                if (dgvToLocation.RowCount > 0 && dgvToLocation.SelectedRows.Count > 0)
                {
                    int rowCount = dgvToLocation.Rows.Count;
                    int selRowIndex = dgvToLocation.SelectedCells[0].OwningRow.Index;
                    if (selRowIndex == rowCount - 1)
                        return;
                    dgvToLocation.ClearSelection();
                    dgvToLocation.Rows[selRowIndex + 1].Selected = true;
                    dgvToLocation.CurrentCell = dgvToLocation.Rows[selRowIndex + 1].Cells[0];
                }
            }
            if (e.KeyCode == Keys.Return)
            {
                if (dgvToLocation.Visible && dgvToLocation.Rows.Count > 0)
                {
                    txtDESTINATION.Text = dgvToLocation.Rows[0].Cells[0].FormattedValue.ToString();
                    dgvToLocation.Focus();
                    dgvToLocation.Visible = false;
                    txtMATERIAL.Focus();
                }
            }
        }
        private void txtDESTINATION_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyData == (Keys.Tab | Keys.Shift))
            {
                dgvToLocation.Visible = false;
            }
        }
        /// <summary>
        /// Each key release reruns the destination lookup; an empty box unbinds and hides the list.
        /// </summary>
        private void txtDESTINATION_KeyUp(object sender, KeyEventArgs e)
        {
            if (!String.IsNullOrEmpty(txtDESTINATION.Text.Trim()))
            {
                dgvToLocation.Visible = true;
                dgvToLocation.DataSource = PopulateToLocationDataGridView();
                if (dgvToLocation.Rows.Count > 0)
                {
                    dgvToLocation.Rows[0].Selected = true;
                    dgvToLocation.CurrentCell = dgvToLocation.Rows[0].Cells[0];
                }
            }
            else
            {
                dgvToLocation.DataSource = null;
                dgvToLocation.Visible = false;
            }
        }
        /// <summary>
        /// Action 'TOLOCATION', with session and firm. An empty box or a database error returns
        /// null.
        /// </summary>
        private DataTable PopulateToLocationDataGridView()
        {
            try
            {
                if (!String.IsNullOrEmpty(txtDESTINATION.Text.Trim()))
                {
                    cmd = new SqlCommand("SP_LEDGERKEYUP", con);
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                    da = new SqlDataAdapter(cmd);
                    da.SelectCommand.Parameters.AddWithValue("@Action", "TOLOCATION");
                    da.SelectCommand.Parameters.AddWithValue("@SearchTerm", txtDESTINATION.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", organization);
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
            finally { con.Close(); }
        }
        private void txtDESTINATION_Leave(object sender, EventArgs e)
        {
        }
        private void dgvToLocation_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvToLocation.ClearSelection();
        }
        /// <summary>
        /// Enter copies column 0 of the current row into the destination box and moves to the
        /// material box.
        /// </summary>
        private void dgvToLocation_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
            {
                moveToLocationLedgerUp();
            }
            if (e.KeyCode == Keys.Down)
            {
                moveToLocationLedgerDown();
            }
            if (e.KeyCode == Keys.Return)
            {
                if (dgvToLocation.Rows.Count > 0)
                {
                    txtDESTINATION.Text = dgvToLocation.Rows[dgvToLocation.CurrentCell.RowIndex].Cells[0].FormattedValue.ToString();
                    dgvToLocation.Visible = false;
                    txtMATERIAL.Focus();
                }
            }
            if (e.KeyCode == Keys.Escape)
            {
                txtDESTINATION.Select(0, txtDESTINATION.Text.Trim().Length); txtDESTINATION.Focus();
            }
        }
        private void moveToLocationLedgerUp()
        {
            try
            {
                if (dgvToLocation.RowCount > 0 && dgvToLocation.SelectedRows.Count > 0)
                {
                    int rowCount = dgvToLocation.Rows.Count;
                    int selRowIndex = dgvToLocation.SelectedCells[0].OwningRow.Index;
                    if (selRowIndex == 0)
                        return;
                    dgvToLocation.ClearSelection();
                    dgvToLocation.Rows[selRowIndex - 1].Selected = true;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }
        private void moveToLocationLedgerDown()
        {
            try
            {
                if (dgvToLocation.RowCount > 0 && dgvToLocation.SelectedRows.Count > 0)
                {
                    int rowCount = dgvToLocation.Rows.Count;
                    int selRowIndex = dgvToLocation.SelectedCells[0].OwningRow.Index;
                    if (selRowIndex == rowCount - 1)
                        return;
                    dgvToLocation.ClearSelection();
                    dgvToLocation.Rows[selRowIndex + 1].Selected = true;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }
        private void txtMATERIAL_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTipTitle.Hide(txtMATERIAL);
        }
        /// <summary>
        /// Same pattern for materials. Enter takes the first listed material and moves to the
        /// from-date picker.
        /// </summary>
        private void txtMATERIAL_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                this.ActiveControl = dgvMaterialList;
                if (dgvMaterialList.RowCount > 0 && dgvMaterialList.SelectedRows.Count > 0)
                {
                    int rowCount = dgvMaterialList.Rows.Count;
                    int selRowIndex = dgvMaterialList.SelectedCells[0].OwningRow.Index;
                    if (selRowIndex == rowCount - 1)
                        return;
                    dgvMaterialList.ClearSelection();
                    dgvMaterialList.Rows[selRowIndex + 1].Selected = true;
                    dgvMaterialList.CurrentCell = dgvMaterialList.Rows[selRowIndex + 1].Cells[0];
                }
            }
            if (e.KeyCode == Keys.Return)
            {
                if (dgvMaterialList.Visible && dgvMaterialList.Rows.Count > 0)
                {
                    txtMATERIAL.Text = dgvMaterialList.Rows[0].Cells[0].FormattedValue.ToString();
                    dgvMaterialList.Focus();
                    dgvMaterialList.Visible = false;
                    dateFromTrip.Focus();
                }
            }
        }
        private void txtMATERIAL_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyData == (Keys.Tab | Keys.Shift))
            {
                dgvMaterialList.Visible = false;
            }
        }
        private void txtMATERIAL_KeyUp(object sender, KeyEventArgs e)
        {
            if (!String.IsNullOrEmpty(txtMATERIAL.Text.Trim()))
            {
                dgvMaterialList.Visible = true;
                dgvMaterialList.DataSource = PopulateMaterialDataGridView();
                if (dgvMaterialList.Rows.Count > 0)
                {
                    dgvMaterialList.Rows[0].Selected = true;
                    dgvMaterialList.CurrentCell = dgvMaterialList.Rows[0].Cells[0];
                }
            }
            else
            {
                dgvMaterialList.DataSource = null;
                dgvMaterialList.Visible = false;
            }
        }
        /// <summary>
        /// Action 'MATERIAL', with session and firm. An empty box or a database error returns null.
        /// </summary>
        private DataTable PopulateMaterialDataGridView()
        {
            try
            {
                if (!String.IsNullOrEmpty(txtMATERIAL.Text.Trim()))
                {
                    cmd = new SqlCommand("SP_LEDGERKEYUP", con);
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                    da = new SqlDataAdapter(cmd);
                    da.SelectCommand.Parameters.AddWithValue("@Action", "MATERIAL");
                    da.SelectCommand.Parameters.AddWithValue("@SearchTerm", txtMATERIAL.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", organization);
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
            finally { con.Close(); }
        }
        private void txtMATERIAL_Leave(object sender, EventArgs e)
        {
        }
        private void dgvMaterialList_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvMaterialList.ClearSelection();
        }
        /// <summary>
        /// Enter copies column 0 of the current row into the material box and moves to the
        /// from-date picker.
        /// </summary>
        private void dgvMaterialList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
            {
                moveMaterialLedgerUp();
            }
            if (e.KeyCode == Keys.Down)
            {
                moveMaterialLedgerDown();
            }
            if (e.KeyCode == Keys.Return)
            {
                if (dgvMaterialList.Rows.Count > 0)
                {
                    txtMATERIAL.Text = dgvMaterialList.Rows[dgvMaterialList.CurrentCell.RowIndex].Cells[0].FormattedValue.ToString();
                    dgvMaterialList.Visible = false;
                    dateFromTrip.Focus();
                }
            }
            if (e.KeyCode == Keys.Escape)
            {
                txtMATERIAL.Select(0, txtMATERIAL.Text.Trim().Length); txtMATERIAL.Focus();
            }
        }
        private void moveMaterialLedgerUp()
        {
            try
            {
                if (dgvMaterialList.RowCount > 0 && dgvMaterialList.SelectedRows.Count > 0)
                {
                    int rowCount = dgvMaterialList.Rows.Count;
                    int selRowIndex = dgvMaterialList.SelectedCells[0].OwningRow.Index;
                    if (selRowIndex == 0)
                        return;
                    dgvMaterialList.ClearSelection();
                    dgvMaterialList.Rows[selRowIndex - 1].Selected = true;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }
        private void moveMaterialLedgerDown()
        {
            try
            {
                if (dgvMaterialList.RowCount > 0 && dgvMaterialList.SelectedRows.Count > 0)
                {
                    int rowCount = dgvMaterialList.Rows.Count;
                    int selRowIndex = dgvMaterialList.SelectedCells[0].OwningRow.Index;
                    if (selRowIndex == rowCount - 1)
                        return;
                    dgvMaterialList.ClearSelection();
                    dgvMaterialList.Rows[selRowIndex + 1].Selected = true;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }
        private void txtVEHICLENO_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTipTitle.Hide(txtVEHICLENO);
        }
        /// <summary>
        /// Each key release reruns the vehicle lookup; an empty box unbinds and hides the list.
        /// </summary>
        private void txtVEHICLENO_KeyUp(object sender, KeyEventArgs e)
        {
            if (!String.IsNullOrEmpty(txtVEHICLENO.Text.Trim()))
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
        /// Action 'VEHICLE' with only the search text; unlike the location and material lookups, no
        /// session or firm is passed.
        /// </summary>
        private DataTable PopulateVehicleNoDataGridView()
        {
            try
            {
                if (!String.IsNullOrEmpty(txtVEHICLENO.Text.Trim()))
                {
                    cmd = new SqlCommand("SP_LEDGERKEYUP", con);
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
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
            finally { con.Close(); }
        }
        /// <summary>
        /// Same pattern for vehicle numbers. Enter takes the first listed vehicle and moves to the
        /// source box.
        /// </summary>
        private void txtVEHICLENO_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                this.ActiveControl = dgvVehOwnerList;
                if (dgvVehOwnerList.RowCount > 0 && dgvVehOwnerList.SelectedRows.Count > 0)
                {
                    int rowCount = dgvVehOwnerList.Rows.Count;
                    int selRowIndex = dgvVehOwnerList.SelectedCells[0].OwningRow.Index;
                    if (selRowIndex == rowCount - 1)
                        return;
                    dgvVehOwnerList.ClearSelection();
                    dgvVehOwnerList.Rows[selRowIndex + 1].Selected = true;
                    dgvVehOwnerList.CurrentCell = dgvVehOwnerList.Rows[selRowIndex + 1].Cells[0];
                }
            }
            if (e.KeyCode == Keys.Return)
            {
                if (dgvVehOwnerList.Visible && dgvVehOwnerList.Rows.Count > 0)
                {
                    txtVEHICLENO.Text = dgvVehOwnerList.Rows[0].Cells[0].FormattedValue.ToString();
                    dgvVehOwnerList.Focus();
                    dgvVehOwnerList.Visible = false;
                    txtSOURCE.Focus();
                }
            }
        }
        private void txtVEHICLENO_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyData == (Keys.Tab | Keys.Shift))
            {
                dgvVehOwnerList.Visible = false;
            }
        }
        private void txtVEHICLENO_Leave(object sender, EventArgs e)
        {
        }
        private void dgvVehOwnerList_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvVehOwnerList.ClearSelection();
        }
        /// <summary>
        /// Enter copies column 0 of the current row into the vehicle box and moves to the source
        /// box.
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
            if (e.KeyCode == Keys.Return)
            {
                if (dgvVehOwnerList.Rows.Count > 0)
                {
                    txtVEHICLENO.Text = dgvVehOwnerList.Rows[dgvVehOwnerList.CurrentCell.RowIndex].Cells[0].FormattedValue.ToString();
                    dgvVehOwnerList.Visible = false;
                    txtSOURCE.Focus();
                }
            }
            if (e.KeyCode == Keys.Escape)
            {
                txtVEHICLENO.Select(0, txtVEHICLENO.Text.Trim().Length); txtVEHICLENO.Focus();
            }
        }
        private void moveVNumberLedgerUp()
        {
            try
            {
                if (dgvVehOwnerList.RowCount > 0 && dgvVehOwnerList.SelectedRows.Count > 0)
                {
                    int rowCount = dgvVehOwnerList.Rows.Count;
                    int selRowIndex = dgvVehOwnerList.SelectedCells[0].OwningRow.Index;
                    if (selRowIndex == 0)
                        return;
                    dgvVehOwnerList.ClearSelection();
                    dgvVehOwnerList.Rows[selRowIndex - 1].Selected = true;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }
        private void moveVNumberLedgerDown()
        {
            try
            {
                if (dgvVehOwnerList.RowCount > 0 && dgvVehOwnerList.SelectedRows.Count > 0)
                {
                    int rowCount = dgvVehOwnerList.Rows.Count;
                    int selRowIndex = dgvVehOwnerList.SelectedCells[0].OwningRow.Index;
                    if (selRowIndex == rowCount - 1)
                        return;
                    dgvVehOwnerList.ClearSelection();
                    dgvVehOwnerList.Rows[selRowIndex + 1].Selected = true;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }
        /// <summary>
        /// Blocks typed characters, so the firm comes from the list.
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
        /// <summary>
        /// Any firm change unbinds the detail grid, so rows searched under one firm are not applied
        /// or saved with another firm in the WHERE clause.
        /// </summary>
        private void cmbFIRM_TextChanged(object sender, EventArgs e)
        {
            dgvITHDETAIL.DataSource = null;
        }

        private void dgvITHDETAIL_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvITHDETAIL.ClearSelection();
        }

        private void dgvITHTOTAL_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvITHTOTAL.ClearSelection();
        }

        /// <summary>
        /// Allows digits, control keys and a single point. For example, '12.5' can be typed, but a
        /// second '.' is rejected.
        /// </summary>
        private void txtSETRATE_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtSETRATE.Text.Trim().Contains("."))
                {
                    e.Handled = true;
                }
            }
            else if (!(char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar) || e.KeyChar == '.'))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Writes the trimmed quantity into column 8 of every row. APPLY treats column 8 as the
        /// quantity over all trips and divides it by the trips. For example, 4 trips with 20
        /// entered gives 5 per trip and a saved quantity of 20.
        /// </summary>
        private void btnSETQTY_Click(object sender, EventArgs e)
        {
            if (!String.IsNullOrEmpty(txtSETQTY.Text.Trim()))
            {
                for (int i = 0; i < dgvITHDETAIL.Rows.Count; i++)
                {
                    dgvITHDETAIL.Rows[i].Cells[8].Value = txtSETQTY.Text.Trim();
                }
            }
        }

        /// <summary>
        /// Allows digits and control keys only, so only whole quantities can be typed.
        /// </summary>
        private void txtSETQTY_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar)))
            {
                e.Handled = true;
            }
        }
    }
}
