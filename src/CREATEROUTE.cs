/*
 * Maintains the route table, where each row pairs a vehicle type and a from and to location with
 * three trip rates (VP, FP, TP). On start the form loads its lookups and the grid; it then saves
 * or deletes routes by that three-part key and reloads everything through GETRESET after each
 * change. Every database call shares one SqlConnection, con, which each method opens or lets an
 * adapter open and then closes in a finally block, along with shared adapter, command and table
 * fields that each call overwrites. Clicking a grid row copies it into the input fields, and
 * leaving the To box pulls any stored rates for the typed key. A side path moves routes through
 * Excel: BLANK FORMAT writes a header-only workbook, EXPORT fills a copy of it named Import.xlsx,
 * and IMPORT reads a chosen workbook's ROUTE sheet row by row through insertdataintoroute, which
 * upserts each row.
 */
using System;
using System.Data;
using System.IO;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Data.OleDb;
using OfficeOpenXml;
using OfficeOpenXml.Style;
using System.Drawing;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class CREATEROUTE : Form
    {
        /// <summary>
        /// One connection shared by every query and command in the form; methods close it in
        /// finally blocks so the next caller finds it closed and can Open it again without an
        /// already-open error.
        /// </summary>
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();

        /// <summary>
        /// Shared adapter, reader and command fields; each method replaces them, so no code may
        /// rely on a value left by an earlier call.
        /// </summary>
        SqlDataAdapter da;
        SqlDataReader reader;
        SqlCommand cmd;

        /// <summary>
        /// dsVT holds the vehicle-type table the combo box stays bound to, while ds and dt are
        /// scratch results reused by the lookup, grid, To-box and export code.
        /// </summary>
        DataSet ds, dsVT;
        DataTable dt;
        /// <summary>
        /// Loop state for btnEXPORT_Click: i and j are the current data row and column, and data
        /// holds the text of the last cell written.
        /// </summary>
        public string data;
        public int i, j;
        /// <summary>
        /// Set false at the start of each import and set true by insertdataintoroute whenever a row
        /// throws, so the final message can report a partial import.
        /// </summary>
        private bool importrowfailed;
        /// <summary>
        /// One tooltip reused by the save and delete checks to flag an empty field; the From and To
        /// KeyPress handlers hide it once the user types.
        /// </summary>
        ToolTip tooltip = new ToolTip();

        public CREATEROUTE()
        {
            // CreateConnection must run first so that dlac.SqlCon carries a connection string; con
            // copies only that string and opens its own connections from it.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        private void CREATEROUTE_Load(object sender, EventArgs e)
        {
            try
            {
                // Default folder for the blank format and export files; IMPORT instead expects
                // this box to hold a workbook file path, usually set through the browse button.
                txtPATH.Text = @"D:\ROUTELIST";
                // Each bind helper catches and reports its own errors, so a failure in one still
                // lets the later ones run.
                BINDVEHICLETYPE();
                BINDFROM();
                BINDTO();
                BINDDGV();
                cmbVEHICLETYPE.Focus();
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
            catch (Exception aa)
            {
                MessageBox.Show(aa.Message.ToString());
            }
            finally
            {
                con.Close();
            }


        }

        private void BINDVEHICLETYPE()
        {

            try
            {
                // DISTINCT collapses the rows that grouping by VEHICLEID and VEHICLETYPE produces,
                // giving one row per type name.
                string str = "select distinct VEHICLETYPE from PCSNP_VEHICLEMASTER group by VEHICLEID, VEHICLETYPE";
                da = new SqlDataAdapter(str, con);
                dsVT = new DataSet();
                da.Fill(dsVT, "PCSNP_VEHICLEMASTER");
                // With no vehicle rows the combo stays unbound, and a type can still be typed by
                // hand.
                if (dsVT.Tables["PCSNP_VEHICLEMASTER"].Rows.Count > 0)
                {
                    cmbVEHICLETYPE.DataSource = dsVT.Tables["PCSNP_VEHICLEMASTER"];
                    cmbVEHICLETYPE.DisplayMember = "VEHICLETYPE";
                    // Undoes the automatic selection of the first row that binding makes, so the
                    // combo starts blank and save validation still catches an unchosen type.
                    cmbVEHICLETYPE.SelectedIndex = -1;
                }
            }
            catch (SqlException aa)
            {
                MessageBox.Show(aa.ToString());
            }
            catch (Exception ab)
            {
                MessageBox.Show(ab.ToString());
            }
            finally
            {
                con.Close();
            }
        }

        //TO BIND FROM LOCATION
        private void BINDFROM()
        {

            try
            {
                // Suggestions come from the location master rather than from existing routes, so
                // any known location can start a new route; the list is rebuilt on every reset.
                AutoCompleteStringCollection coll = new AutoCompleteStringCollection();
                string str = "select distinct Location from PCSNP_LOCATION order by Location";
                da = new SqlDataAdapter(str, con);
                dt = new DataTable();
                // Fill opens the closed connection itself and closes it afterwards, so no explicit
                // Open is needed here.
                da.Fill(dt);
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    coll.Add(dt.Rows[i][0].ToString());
                }
                txtFROM.AutoCompleteMode = AutoCompleteMode.Suggest;
                txtFROM.AutoCompleteSource = AutoCompleteSource.CustomSource;
                txtFROM.AutoCompleteCustomSource = coll;
            }
            catch (SqlException aa)
            {
                MessageBox.Show(aa.Message.ToString());
            }
            catch (Exception ab)
            {
                MessageBox.Show(ab.Message.ToString());
            }
            finally
            {
                con.Close();
            }
        }
        //TO BIND TO LOCATION
        private void BINDTO()
        {
            try
            {
                // Same location list as BINDFROM, built into a separate collection for the To box.
                AutoCompleteStringCollection coll = new AutoCompleteStringCollection();
                string str = "select distinct Location from PCSNP_LOCATION order by Location";
                da = new SqlDataAdapter(str, con);
                dt = new DataTable();
                da.Fill(dt);
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    coll.Add(dt.Rows[i][0].ToString());
                }
                txtTO.AutoCompleteMode = AutoCompleteMode.Suggest;
                txtTO.AutoCompleteSource = AutoCompleteSource.CustomSource;
                txtTO.AutoCompleteCustomSource = coll;
            }
            catch (SqlException aa)
            {
                MessageBox.Show(aa.Message.ToString());
            }
            catch (Exception ab)
            {
                MessageBox.Show(ab.Message.ToString());
            }
            finally
            {
                con.Close();
            }
        }

        //TO BIND DGV
        private void BINDDGV()
        {
            try
            {
                // Unbinding first means an empty table leaves the grid with no rows, for example
                // after the last route is deleted, instead of showing stale data.
                dgvROUTE.DataSource = null;
                string str = "select VEHICLETYPE,FROMLOCATION,TOLOCATION,TRVP,TRFP,TRTP from PCSNP_ROUTE";
                da = new SqlDataAdapter(str, con);
                dt = new DataTable();
                da.Fill(dt);
                if (dt.Rows.Count > 0)
                {
                    // Columns are matched by position to the six designer columns, whose order is
                    // Column6 (vehicle type) and then Column1 to Column5, so the query's column
                    // list and this mapping must keep the same order.
                    dgvROUTE.AutoGenerateColumns = false;

                    dgvROUTE.Columns[0].Name = "VEHICLETYPE";
                    dgvROUTE.Columns[0].DataPropertyName = "VEHICLETYPE";

                    dgvROUTE.Columns[1].Name = "FROMLOCATION";
                    dgvROUTE.Columns[1].DataPropertyName = "FROMLOCATION";

                    dgvROUTE.Columns[2].Name = "TOLOCATION";
                    dgvROUTE.Columns[2].DataPropertyName = "TOLOCATION";

                    dgvROUTE.Columns[3].Name = "TRVP";
                    dgvROUTE.Columns[3].DataPropertyName = "TRVP";

                    dgvROUTE.Columns[4].Name = "TRFP";
                    dgvROUTE.Columns[4].DataPropertyName = "TRFP";

                    dgvROUTE.Columns[5].Name = "TRTP";
                    dgvROUTE.Columns[5].DataPropertyName = "TRTP";


                    dgvROUTE.DataSource = dt;
                }
            }
            catch (SqlException aa)
            {
                MessageBox.Show(aa.Message.ToString());
            }
            catch (Exception ab)
            {
                MessageBox.Show(ab.Message.ToString());
            }
            finally
            {
                con.Close();
            }
        }



        //TO SAVE THE RECORD
        private void btnSAVE_Click(object sender, EventArgs e)
        {
            try
            {
                // Checks run in order and stop at the first empty field, showing a tooltip beside
                // it; rates may be left blank and are saved as zero.
                if (string.IsNullOrEmpty(cmbVEHICLETYPE.Text.Trim()))
                {
                    tooltip.ToolTipTitle = "EMPTY";
                    tooltip.Show("VEHICLE TYPE SHOULDN'T EMPTY", cmbVEHICLETYPE);
                    cmbVEHICLETYPE.Focus();
                }
                else if (string.IsNullOrEmpty(txtFROM.Text.Trim()))
                {
                    tooltip.ToolTipTitle = "EMPTY";
                    tooltip.Show("FROM LOCATION SHOULDN'T EMPTY", txtFROM);
                    txtFROM.Focus();
                }
                else if (string.IsNullOrEmpty(txtTO.Text.Trim()))
                {
                    tooltip.ToolTipTitle = "EMPTY";
                    tooltip.Show("TO LOCATION SHOULDN'T EMPTY", txtTO);
                    txtTO.Focus();
                }
                else
                {
                    //first check to if ROUTE is already exist or not
                    //if yes then update
                    //if no the insert the record
                    con.Open();
                    // A route is identified by vehicle type, from location and to location
                    // together; only whether this query returns rows matters, not the TRVP value
                    // it reads.
                    string checkid = "select TRVP from PCSNP_ROUTE where VEHICLETYPE=@VEHICLETYPE and FROMLOCATION=@FROMLOCATION and TOLOCATION=@TOLOCATION";
                    cmd = new SqlCommand(checkid, con);
                    cmd.Parameters.AddWithValue("@VEHICLETYPE", cmbVEHICLETYPE.Text.Trim());
                    cmd.Parameters.AddWithValue("@FROMLOCATION", txtFROM.Text.Trim());
                    cmd.Parameters.AddWithValue("@TOLOCATION", txtTO.Text.Trim());
                    reader = cmd.ExecuteReader();
                    Boolean recordexist = (reader != null) && (reader.HasRows);
                    // Closing the connection also ends the open reader, which has to happen before
                    // the same connection runs the update or insert.
                    con.Close();
                    if (recordexist)
                    {
                        string str = "update PCSNP_ROUTE set TRVP=@TRVP,TRFP=@TRFP,TRTP=@TRTP where VEHICLETYPE=@VEHICLETYPE and FROMLOCATION=@FROMLOCATION and TOLOCATION=@TOLOCATION";
                        cmd = new SqlCommand(str, con);
                        cmd.Parameters.AddWithValue("@VEHICLETYPE", cmbVEHICLETYPE.Text.Trim());
                        cmd.Parameters.AddWithValue("@FROMLOCATION", txtFROM.Text.Trim());
                        cmd.Parameters.AddWithValue("@TOLOCATION", txtTO.Text.Trim());
                        // A blank rate becomes 0.00 and any other text goes through
                        // Convert.ToDecimal under the current culture: VP 1500.5, FP blank and TP
                        // 200 save as 1500.5, 0 and 200, while a lone '.' throws a FormatException
                        // that the general catch shows.
                        cmd.Parameters.AddWithValue("@TRVP", !string.IsNullOrEmpty(txtTRIPRATEVP.Text.Trim()) ? Convert.ToDecimal(txtTRIPRATEVP.Text.Trim()) : (decimal)0.00);
                        cmd.Parameters.AddWithValue("@TRFP", !string.IsNullOrEmpty(txtTRIPRATEFP.Text.Trim()) ? Convert.ToDecimal(txtTRIPRATEFP.Text.Trim()) : (decimal)0.00);
                        cmd.Parameters.AddWithValue("@TRTP", !string.IsNullOrEmpty(txtTRIPRATETP.Text.Trim()) ? Convert.ToDecimal(txtTRIPRATETP.Text.Trim()) : (decimal)0.00);

                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();

                        MessageBox.Show("ROUTE UPDATED SUCCESSFULLY");
                        GETRESET();
                    }
                    else
                    {
                        // The two parts join with no space, giving ")values(", which SQL Server
                        // still parses as one insert statement.
                        string str = "insert into PCSNP_ROUTE(VEHICLETYPE,FROMLOCATION,TOLOCATION,TRVP,TRFP,TRTP)";
                        str = str + "values(@VEHICLETYPE,@FROMLOCATION,@TOLOCATION,@TRVP,@TRFP,@TRTP)";
                        cmd = new SqlCommand(str, con);
                        cmd.Parameters.AddWithValue("@VEHICLETYPE", cmbVEHICLETYPE.Text.Trim());
                        cmd.Parameters.AddWithValue("@FROMLOCATION", txtFROM.Text.Trim());
                        cmd.Parameters.AddWithValue("@TOLOCATION", txtTO.Text.Trim());
                        cmd.Parameters.AddWithValue("@TRVP", !string.IsNullOrEmpty(txtTRIPRATEVP.Text.Trim()) ? Convert.ToDecimal(txtTRIPRATEVP.Text.Trim()) : (decimal)0.00);
                        cmd.Parameters.AddWithValue("@TRFP", !string.IsNullOrEmpty(txtTRIPRATEFP.Text.Trim()) ? Convert.ToDecimal(txtTRIPRATEFP.Text.Trim()) : (decimal)0.00);
                        cmd.Parameters.AddWithValue("@TRTP", !string.IsNullOrEmpty(txtTRIPRATETP.Text.Trim()) ? Convert.ToDecimal(txtTRIPRATETP.Text.Trim()) : (decimal)0.00);

                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();

                        MessageBox.Show("ROUTE SAVED SUCCESSFULLY");
                        GETRESET();
                    }

                }
            }
            catch (SqlException aa)
            {
                MessageBox.Show(aa.Message.ToString());
            }
            catch (Exception ab)
            {
                MessageBox.Show(ab.Message.ToString());
            }
            finally
            {
                con.Close();
            }
        }

        //TO RESET THE FIELDS
        private void btnRESET_Click(object sender, EventArgs e)
        {
            GETRESET();
        }

        /// <summary>
        /// Clears every input, rebuilds the location suggestions and reloads the grid; the
        /// vehicle-type list is not reloaded here, so it only changes when the form loads.
        /// </summary>
        private void GETRESET()
        {
            cmbVEHICLETYPE.Text = "";
            txtFROM.Text = "";
            txtTO.Text = "";
            txtTRIPRATEVP.Text = "";
            txtTRIPRATEFP.Text = "";
            txtTRIPRATETP.Text = "";

            BINDFROM();
            BINDTO();
            BINDDGV();
            cmbVEHICLETYPE.Focus();
        }

        //TO DELETE THE RECORD
        private void btnDELETE_Click(object sender, EventArgs e)
        {
            try
            {
                // Same required-field order as save; the rate boxes play no part in deleting.
                if (string.IsNullOrEmpty(cmbVEHICLETYPE.Text.Trim()))
                {
                    tooltip.ToolTipTitle = "EMPTY";
                    tooltip.Show("VEHICLE TYPE SHOULDN'T EMPTY", cmbVEHICLETYPE);
                    cmbVEHICLETYPE.Focus();
                }
                else if (string.IsNullOrEmpty(txtFROM.Text.Trim()))
                {
                    tooltip.ToolTipTitle = "EMPTY";
                    tooltip.Show("ROUTE NAME SHOULDN'T EMPTY", txtFROM);
                    txtFROM.Focus();
                }
                else if (string.IsNullOrEmpty(txtTO.Text.Trim()))
                {
                    tooltip.ToolTipTitle = "EMPTY";
                    tooltip.Show("ROUTE NAME SHOULDN'T EMPTY", txtTO);
                    txtTO.Focus();
                }
                else
                {
                    con.Open();
                    // Whether any row exists for the three-part key decides between deleting and
                    // reporting that the route does not exist.
                    string checkid = "select DISTANCE from PCSNP_ROUTE where VEHICLETYPE=@VEHICLETYPE and FROMLOCATION=@FROMLOCATION and TOLOCATION=@TOLOCATION";
                    cmd = new SqlCommand(checkid, con);
                    cmd.Parameters.AddWithValue("@VEHICLETYPE", cmbVEHICLETYPE.Text.Trim());
                    cmd.Parameters.AddWithValue("@FROMLOCATION", txtFROM.Text.Trim());
                    cmd.Parameters.AddWithValue("@TOLOCATION", txtTO.Text.Trim());
                    reader = cmd.ExecuteReader();
                    Boolean recordexist = (reader != null) && (reader.HasRows);
                    con.Close();
                    if (recordexist)
                    {
                        // Removes every row matching the key, so if one key had several rows they
                        // would all go together.
                        string str = "delete from  PCSNP_ROUTE where VEHICLETYPE=@VEHICLETYPE and FROMLOCATION=@FROMLOCATION and TOLOCATION=@TOLOCATION";
                        cmd = new SqlCommand(str, con);
                        cmd.Parameters.AddWithValue("@VEHICLETYPE", cmbVEHICLETYPE.Text.Trim());
                        cmd.Parameters.AddWithValue("@FROMLOCATION", txtFROM.Text.Trim());
                        cmd.Parameters.AddWithValue("@TOLOCATION", txtTO.Text.Trim());
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                        MessageBox.Show("ROUTE DELETED SUCCESSFULLY");
                        GETRESET();
                    }
                    else
                    {
                        MessageBox.Show("ROUTE DOESN'T EXIST");
                        // Fields are cleared in both outcomes, so a mistyped key has to be entered
                        // again from the start.
                        GETRESET();
                    }

                }
            }
            catch (SqlException aa)
            {
                MessageBox.Show(aa.Message.ToString());
            }
            catch (Exception ab)
            {
                MessageBox.Show(ab.Message.ToString());
            }
            finally
            {
                con.Close();
            }
        }

        //TO CLOSE THE FORM
        private void btnCLOSE_Click(object sender, EventArgs e)
        {
            // OK closes the form; Cancel leaves it open with all fields as they were.
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
            {
                Close();
            }
        }

        private void toolStripClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
            {
                Close();
            }

        }

        private void toolStripNew_Click(object sender, EventArgs e)
        {
            GETRESET();
        }

        private void txtFROM_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Hides the empty-field tooltip shown by save or delete once the user starts typing
            // here.
            tooltip.Hide(txtFROM);
        }

        private void txtTO_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Same as for the From box: typing hides the To box's empty-field tooltip.
            tooltip.Hide(txtTO);
        }

        /// <summary>
        /// Runs when focus leaves the To box, normally after vehicle type and From are filled, and
        /// loads the stored rates for that key so an existing route can be edited in place.
        /// </summary>
        private void txtTO_Leave(object sender, EventArgs e)
        {
            try
            {
                string str = "select TRVP,TRFP,TRTP from PCSNP_ROUTE where VEHICLETYPE=@VEHICLETYPE and FROMLOCATION=@FROMLOCATION and TOLOCATION=@TOLOCATION";
                da = new SqlDataAdapter(str, con);
                da.SelectCommand.Parameters.AddWithValue("@VEHICLETYPE", cmbVEHICLETYPE.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@FROMLOCATION", txtFROM.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@TOLOCATION", txtTO.Text.Trim());
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    txtTRIPRATEVP.Text = ds.Tables[0].Rows[0]["TRVP"].ToString();
                    txtTRIPRATEFP.Text = ds.Tables[0].Rows[0]["TRFP"].ToString();
                    txtTRIPRATETP.Text = ds.Tables[0].Rows[0]["TRTP"].ToString();
                }
                else
                {
                    // With no stored route the rate boxes are emptied, which also discards any
                    // rates typed before leaving the To box.
                    txtTRIPRATEVP.Text = "";
                    txtTRIPRATEFP.Text = "";
                    txtTRIPRATETP.Text = "";
                }
            }
            catch (SqlException aa)
            {
                MessageBox.Show(aa.Message.ToString());
            }
            catch (Exception ab)
            {
                MessageBox.Show(ab.Message.ToString());
            }
            finally
            {
                con.Close();
            }
        }

        private void CREATEROUTE_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview lets the form see keys before the focused control; Enter is swallowed and
            // focus moves forward through tab stops, wrapping at the end, so data can be entered
            // without the mouse.
            if (e.KeyCode == Keys.Enter)
            {
                e.SuppressKeyPress = true;
                SelectNextControl(this.ActiveControl, true, true, true, true);
            }
            // Escape asks for the same close confirmation as the close buttons.
            if (e.KeyCode == Keys.Escape)
            {
                if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
                {
                    Close();
                }

                return;
            }
        }

        private void dgvROUTE_RowHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Row header clicks copy the row's six cells into the fields by position, using the
            // formatted text so rates appear as shown in the grid.
            cmbVEHICLETYPE.Text = dgvROUTE.Rows[e.RowIndex].Cells[0].FormattedValue.ToString();
            txtFROM.Text = dgvROUTE.Rows[e.RowIndex].Cells[1].FormattedValue.ToString();
            txtTO.Text = dgvROUTE.Rows[e.RowIndex].Cells[2].FormattedValue.ToString();
            txtTRIPRATEVP.Text = dgvROUTE.Rows[e.RowIndex].Cells[3].FormattedValue.ToString();
            txtTRIPRATEFP.Text = dgvROUTE.Rows[e.RowIndex].Cells[4].FormattedValue.ToString();
            txtTRIPRATETP.Text = dgvROUTE.Rows[e.RowIndex].Cells[5].FormattedValue.ToString();

        }

        private void btnBROWSE_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                // The chosen file's full path replaces the folder path; this suits IMPORT, while
                // BLANK FORMAT and EXPORT treat the box as a folder and append file names to it.
                txtPATH.Text = openFileDialog.FileName.ToString();
            }
        }

        //TO CREATE BLANK FORMAT TO INSERT EXCEL SHEET
        private void btnBFORMAT_Click(object sender, EventArgs e)
        {
            try
            {
                // CreateDirectory does nothing if the folder already exists and creates any
                // missing parent folders.
                Directory.CreateDirectory(txtPATH.Text.Trim());
                DirectoryInfo theFolder = new DirectoryInfo(txtPATH.Text.Trim());
                if (!theFolder.Exists)
                {
                    MessageBox.Show("Output Directory doesn't Exist.Please Create Directory on this location");
                }
                // The workbook always has this fixed name inside the chosen folder, and EXPORT
                // looks for it there as its template.
                FileInfo newFile = new FileInfo(theFolder.FullName + @"\BlankFormat.xlsx");
                if (newFile.Exists)
                {
                    newFile.Delete();  // ensures we create a new workbook
                    newFile = new FileInfo(theFolder.FullName + @"\BlankFormat.xlsx");
                }

                using (ExcelPackage package = new ExcelPackage(newFile))
                {
                    // The sheet must be named ROUTE because IMPORT reads the range [ROUTE$], and
                    // the six headers follow the grid's column order, which EXPORT and IMPORT both
                    // rely on.
                    ExcelWorksheet worksheet = package.Workbook.Worksheets.Add("ROUTE");
                    worksheet.Cells[1, 1].Value = "VEHICLE TYPE";
                    worksheet.Cells[1, 2].Value = "FROM LOCATION";
                    worksheet.Cells[1, 3].Value = "TO LOCATION";
                    worksheet.Cells[1, 4].Value = "TRIP RATE(VP)";
                    worksheet.Cells[1, 5].Value = "TRIP RATE(FP)";
                    worksheet.Cells[1, 6].Value = "TRIP RATE(TP)";

                    // Styles only the header row, cells A1 to F1.
                    using (ExcelRange Rng = worksheet.Cells[1, 1, 1, 6])
                    {
                        Rng.Style.Font.Bold = true;
                        Rng.Style.Fill.PatternType = ExcelFillStyle.Solid;                      //Set Pattern for the background to Solid
                        Rng.Style.Fill.BackgroundColor.SetColor(Color.Azure);
                        Rng.Style.Font.Color.SetColor(Color.Black);                                         //now the text is visible as well
                    }

                    worksheet.HeaderFooter.OddHeader.CenteredText = "&24&U&\"Arial,Regular Bold\" Menu Items";
                    worksheet.HeaderFooter.OddFooter.RightAlignedText = string.Format("Page {0} of {1}", ExcelHeaderFooter.PageNumber, ExcelHeaderFooter.NumberOfPages);
                    worksheet.HeaderFooter.OddFooter.CenteredText = ExcelHeaderFooter.SheetName;
                    worksheet.HeaderFooter.OddFooter.LeftAlignedText = ExcelHeaderFooter.FilePath + ExcelHeaderFooter.FileName;

                    //Add details for sumarry
                    package.Workbook.Properties.Title = "ROUTE";
                    package.Workbook.Properties.Author = "IXRORIO";
                    package.Workbook.Properties.Comments = "This excel sheet for ROUTE";
                    package.Workbook.Properties.Company = "PCSNP";
                    package.Save();
                    MessageBox.Show("BLANK FORMAT CREATED SUCCESSFULLY");
                }
            }
            catch (SqlException aa)
            {
                // A SqlException is caught without any message; every other failure, such as the
                // target file being held open, shows the same text.
                aa.ToString();
            }
            catch (Exception ac)
            {
                MessageBox.Show("Excel Sheet might be open");
                ac.ToString();
            }
        }

        private void btnEXPORT_Click(object sender, EventArgs e)
        {
            try
            {
                // The column order here sets the order of the exported sheet's columns, matching
                // the blank format headers.
                string str = "select VEHICLETYPE,FROMLOCATION,TOLOCATION,TRVP,TRFP,TRTP FROM PCSNP_ROUTE";
                da = new SqlDataAdapter(str, con);
                ds = new DataSet();
                da.Fill(ds);


                DirectoryInfo theFolder = new DirectoryInfo(txtPATH.Text.Trim());
                if (!theFolder.Exists)
                {
                    // The method continues after this warning and still tries to build the paths
                    // and the package.
                    MessageBox.Show("FIRST CLICK ON BLANK FORMAT THE EXPORT ROUTE");
                }

                FileInfo newFile = new FileInfo(theFolder.FullName + @"\BlankFormat.xlsx");
                // BlankFormat.xlsx is opened as a template and left unchanged; the filled copy is
                // written as Import.xlsx, and any earlier Import.xlsx is deleted first.
                FileInfo fi = new FileInfo(theFolder.FullName + @"\Import.xlsx");

                if (fi.Exists)
                {
                    fi.Delete();  // ensures we create a new workbook
                    fi = new FileInfo(theFolder.FullName + @"\Import.xlsx");
                }
                using (ExcelPackage excelPackage = new ExcelPackage(fi, newFile))
                {
                    ExcelWorksheet worksheet = excelPackage.Workbook.Worksheets[1];
                    // Data starts on sheet row 2, below the header: i = 0 and j = 0 write the
                    // first route's vehicle type to cell (2,1), and j = 5 writes its TP rate to
                    // (2,6).
                    for (i = 0; i <= ds.Tables[0].Rows.Count - 1; i++)
                    {
                        for (j = 0; j <= ds.Tables[0].Columns.Count - 1; j++)
                        {
                            // Every value, rates included, is written as text through ToString, so
                            // the sheet holds strings rather than numbers.
                            data = ds.Tables[0].Rows[i].ItemArray[j].ToString();
                            worksheet.Cells[i + 2, j + 1].Value = data;
                        }
                    }
                    worksheet.View.PageLayoutView = false;
                    excelPackage.Save();
                    MessageBox.Show("ROUTE EXPORTED SUCCESSFULLY");
                }
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.ToString());
                MessageBox.Show("PLEASE FIRST CREATE BLANK FORMAT");
            }
        }

        /// <summary>
        /// Returns the column at ordinal stval as text, or "0" when it holds DBNull, so null rates
        /// import as zero and null names as "0".
        /// </summary>
        protected string valid(OleDbDataReader myreader, int stval)
        {

            object val = myreader[stval];
            if (val != DBNull.Value)
                return val.ToString();
            else
                return Convert.ToString(0);
        }

        private void btnIMPORT_Click(object sender, EventArgs e)
        {
            // Path.GetFullPath resolves the box's text to an absolute path; the ACE OLE DB
            // provider must be installed and the path must name a workbook file, not a folder.
            OleDbConnection connection = new OleDbConnection("Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + Path.GetFullPath(txtPATH.Text.Trim()) + ";Extended Properties=Excel 12.0");

            try
            {
                // The sheet must be named ROUTE; its columns are read by position in the order the
                // blank format lays out.
                OleDbCommand cmd = new OleDbCommand("select * from [ROUTE$]", connection);
                connection.Open();
                OleDbDataReader rs = cmd.ExecuteReader();
                string vehicletype = "", frmLocation = "", toLocation = "", trvp = "", trfp = "", trtp = "";
                importrowfailed = false;

                while (rs.Read())
                {
                    // Names are upper-cased to match the form's upper-case text boxes, so imported
                    // keys share the casing of keys typed by hand.
                    vehicletype = valid(rs, 0).ToUpper();
                    frmLocation = valid(rs, 1).ToUpper();
                    toLocation = valid(rs, 2).ToUpper();
                    trvp = valid(rs, 3);
                    // An empty-string cell becomes "0"; any other value is read again unchanged,
                    // so each rate is either its own text or zero.
                    if (trvp == "")
                    { trvp = "0"; }
                    else { trvp = valid(rs, 3); }

                    trfp = valid(rs, 4);
                    if (trfp == "")
                    { trfp = "0"; }
                    else
                    { trfp = valid(rs, 4); }

                    trtp = valid(rs, 5);
                    if (trtp == "")
                    { trtp = "0"; }
                    else
                    { trtp = valid(rs, 5); }

                    //WRITE EXCEL VALUE TO DATABASE
                    insertdataintoroute(vehicletype, frmLocation, toLocation, trvp, trfp, trtp);
                    // The grid is reloaded after every row, so imported routes appear as they are
                    // written.
                    BINDDGV();
                }
                connection.Close();
                // Failed rows were skipped without stopping the loop, and their error details are
                // not shown.
                if (importrowfailed)
                    MessageBox.Show("ROUTE IMPORTED WITH ERRORS; SOME ROWS WERE NOT SAVED");
                else
                    MessageBox.Show("ROUTE IMPPORTED SUCCESSFULLY");
            }
            catch (DataException ex)
            {
                // Any failure while opening or reading the workbook ends the import with this
                // message; rows already written stay in the table.
                ex.Message.ToString();
                MessageBox.Show("NOT A VALID FILE OR FORMAT");

            }
            catch (Exception ef)
            {
                ef.Message.ToString();
                MessageBox.Show("NOT A VALID FILE OR FORMAT");
            }
            finally
            {
                connection.Close();
            }
        }

        private void txtTRIPRATETP_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Allows digits, control keys such as Backspace, and a single decimal point: with 12.5
            // in the box a second '.' is rejected, while 12.50 can still be typed.
            if (e.KeyChar == '.')
            {
                if (txtTRIPRATETP.Text.Contains("."))
                {
                    e.Handled = true;
                    return;
                }
            }
            else
            {
                if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && (e.KeyChar != '.'))
                { e.Handled = true; }
            }

        }

        /// <summary>
        /// Upserts one imported row by its three-part key, like btnSAVE_Click, but takes the rates
        /// as text and reports failure only by setting importrowfailed, so the import loop carries
        /// on to the next row.
        /// </summary>
        public void insertdataintoroute(string vehicletype, string frmloc, string toloc, string trvp, string trfp, string trtp)
        {
            try
            {
                //first check to if route is already exist or not
                //if yes then update
                //if no the insert the record
                con.Open();
                SqlCommand checkcmd = new SqlCommand("select TRVP from PCSNP_ROUTE where VEHICLETYPE=@VEHICLETYPE and FROMLOCATION=@FROMLOCATION and TOLOCATION=@TOLOCATION", con);
                // The .Value assignment replaces the SqlDbType passed to AddWithValue, so each
                // parameter ends up holding the key string.
                checkcmd.Parameters.AddWithValue("@VEHICLETYPE", SqlDbType.NVarChar).Value = vehicletype;
                checkcmd.Parameters.AddWithValue("@FROMLOCATION", SqlDbType.NVarChar).Value = frmloc;
                checkcmd.Parameters.AddWithValue("@TOLOCATION", SqlDbType.NVarChar).Value = toloc;
                SqlDataReader checkreader = checkcmd.ExecuteReader();
                Boolean recordexist = (checkreader != null) && (checkreader.HasRows);
                con.Close();
                if (recordexist)
                {
                    SqlCommand updatecmd = new SqlCommand("update PCSNP_ROUTE set TRVP=@TRVP,TRFP=@TRFP,TRTP=@TRTP where VEHICLETYPE=@VEHICLETYPE and FROMLOCATION=@FROMLOCATION and TOLOCATION=@TOLOCATION", con);
                    updatecmd.Parameters.Add("@VEHICLETYPE", SqlDbType.NVarChar).Value = vehicletype;
                    updatecmd.Parameters.Add("@FROMLOCATION", SqlDbType.NVarChar).Value = frmloc;
                    updatecmd.Parameters.Add("@TOLOCATION", SqlDbType.NVarChar).Value = toloc;
                    // Rate strings go into Decimal parameters and are converted when the command
                    // runs; text such as "abc" makes execution throw, which marks the row as
                    // failed.
                    updatecmd.Parameters.Add("@TRVP", SqlDbType.Decimal).Value = trvp;
                    updatecmd.Parameters.Add("@TRFP", SqlDbType.Decimal).Value = trfp;
                    updatecmd.Parameters.Add("@TRTP", SqlDbType.Decimal).Value = trtp;

                    con.Open();
                    updatecmd.ExecuteNonQuery();
                    con.Close();
                }
                else
                {
                    cmd = new SqlCommand();
                    cmd.Connection = con;
                    cmd.CommandText = "insert into PCSNP_ROUTE(VEHICLETYPE,FROMLOCATION,TOLOCATION,TRVP,TRFP,TRTP)"
                        + "values(@VEHICLETYPE,@FROMLOCATION,@TOLOCATION,@TRVP,@TRFP,@TRTP)";

                    cmd.Parameters.Add("@VEHICLETYPE", SqlDbType.NVarChar).Value = vehicletype;
                    cmd.Parameters.Add("@FROMLOCATION", SqlDbType.NVarChar).Value = frmloc;
                    cmd.Parameters.Add("@TOLOCATION", SqlDbType.NVarChar).Value = toloc;
                    cmd.Parameters.Add("@TRVP", SqlDbType.Decimal).Value = trvp;
                    cmd.Parameters.Add("@TRFP", SqlDbType.Decimal).Value = trfp;
                    cmd.Parameters.Add("@TRTP", SqlDbType.Decimal).Value = trtp;

                    cmd.CommandType = CommandType.Text;
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                }
            }
            catch (SqlException ee)
            {
                // The exception is discarded; only the flag records the failure.
                importrowfailed = true;
                ee.ToString();
            }
            catch (Exception aa)
            {
                importrowfailed = true;
                aa.ToString();
            }
            finally
            {
                con.Close();
            }
        }

        private void txtTRIPRATEVP_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Same rule as the TP box: digits, control keys and one decimal point.
            if (e.KeyChar == '.')
            {
                if (txtTRIPRATEVP.Text.Contains("."))
                {
                    e.Handled = true;
                    return;
                }
            }
            else
            {
                if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && (e.KeyChar != '.'))
                { e.Handled = true; }
            }
        }

        private void txtTRIPRATEFP_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Same rule as the TP box: digits, control keys and one decimal point.
            if (e.KeyChar == '.')
            {
                if (txtTRIPRATEFP.Text.Contains("."))
                {
                    e.Handled = true;
                    return;
                }
            }
            else
            {
                if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && (e.KeyChar != '.'))
                { e.Handled = true; }
            }
        }

        private void dgvROUTE_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicks on the column header row or the row header column arrive with index -1 and
            // are ignored; a click in any of the six data columns loads that row into the fields.
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
                return;
            if (e.ColumnIndex == 0 || e.ColumnIndex == 1 || e.ColumnIndex == 2 || e.ColumnIndex == 3 || e.ColumnIndex == 4 || e.ColumnIndex == 5)
            {
                cmbVEHICLETYPE.Text = dgvROUTE.Rows[e.RowIndex].Cells[0].FormattedValue.ToString();
                txtFROM.Text = dgvROUTE.Rows[e.RowIndex].Cells[1].FormattedValue.ToString();
                txtTO.Text = dgvROUTE.Rows[e.RowIndex].Cells[2].FormattedValue.ToString();
                txtTRIPRATEVP.Text = dgvROUTE.Rows[e.RowIndex].Cells[3].FormattedValue.ToString();
                txtTRIPRATEFP.Text = dgvROUTE.Rows[e.RowIndex].Cells[4].FormattedValue.ToString();
                txtTRIPRATETP.Text = dgvROUTE.Rows[e.RowIndex].Cells[5].FormattedValue.ToString();
            }
        }

        private void dgvROUTE_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Runs after every rebind and removes the default highlight on the first row, so no
            // route looks selected after a save, delete or reset.
            dgvROUTE.ClearSelection();
        }
    }
}
