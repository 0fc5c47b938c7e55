/*
 * Builds a list of vehicles with expired documents and shows it in a Crystal Reports viewer.
 * SP_VEHICLEEXPIREINFO supplies the vehicle numbers. For each vehicle, the code reads its details
 * from the vehicle master and calls SP_VEDOCUMENT, which returns a text result through an output
 * parameter. Every vehicle adds one row to a table built in memory, and that table is bound to the
 * report. Closing the form unbinds and disposes the report, in the same way as the other report
 * forms.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using CrystalDecisions.CrystalReports.Engine;

namespace TRANSPORTMANAGEMENTSOFTWARE.REPORT
{
    public partial class VEHICLEEXPIREDDOCUMENTFORM : Form
    {
        SqlConnection con; SqlCommand cmd,cmdVED; SqlDataAdapter da; DataSet ds; DataTable dt, dtVEHICLEINFO; 
        DataLAccess dlac = new DataLAccess();
        ReportDocument rd;
        /// <summary>
        /// These fields hold the current vehicle's values and are overwritten on each loop pass
        /// before being copied into a new row.
        /// </summary>
        string vno, vtype, vowner, vownercontact, vuom,vdocexpired;

        public VEHICLEEXPIREDDOCUMENTFORM()
        {
            dlac.CreateConnection();
            this.con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        private void VEHICLEEXPIREDDOCUMENTFORM_Load(object sender, EventArgs e)
        {
            try
            {
                // The report's data source is this hand-built table of six string columns, not a
                // query result, so its column names are what the report receives.
                dtVEHICLEINFO = new DataTable();
                DataRow dr = null;
                dtVEHICLEINFO.Columns.Add("VehicleNo", typeof(string));
                dtVEHICLEINFO.Columns.Add("VehicleType", typeof(string));
                dtVEHICLEINFO.Columns.Add("VehicleUOM", typeof(string));
                dtVEHICLEINFO.Columns.Add("VehicleOwner", typeof(string));
                dtVEHICLEINFO.Columns.Add("VehicleOwnerContact", typeof(string));
                dtVEHICLEINFO.Columns.Add("VehicleExpiredDocument", typeof(string));

                // The procedure is called with no parameters, and only its VEHICLENO column is
                // read.
                cmd = new SqlCommand("SP_VEHICLEEXPIREINFO", con);
                cmd.CommandType = CommandType.StoredProcedure;
                da = new SqlDataAdapter(cmd);

                dt = new DataTable();
                da.Fill(dt);
                if (dt.Rows.Count > 0)
                {
                    // Each row the procedure returns yields one report row, so a vehicle number
                    // that appears twice is listed twice.
                    foreach (DataRow vrow in dt.AsEnumerable())
                    {
                        vno = vrow["VEHICLENO"].ToString();
                        String cmdvstr = "select VEHICLETYPE,VEHICLEUOM,VEHICLEOWNER,VOCONTACT from TELRONO_VEHICLEMASTER where VEHICLENO=@VEHICLENO";
                        da = new SqlDataAdapter(cmdvstr, con);
                        da.SelectCommand.Parameters.AddWithValue("@VEHICLENO", vno);
                        ds = new DataSet();
                        da.Fill(ds, "TELRONO_VEHICLEMASTER");
                        // When several master rows share the number, only the first is used. When
                        // none exists, the detail fields are blanked rather than kept from the
                        // previous vehicle.
                        if (ds.Tables["TELRONO_VEHICLEMASTER"].Rows.Count > 0)
                        {
                            vtype = ds.Tables["TELRONO_VEHICLEMASTER"].Rows[0]["VEHICLETYPE"].ToString();
                            vuom = ds.Tables["TELRONO_VEHICLEMASTER"].Rows[0]["VEHICLEUOM"].ToString();
                            vowner = ds.Tables["TELRONO_VEHICLEMASTER"].Rows[0]["VEHICLEOWNER"].ToString();
                            vownercontact = ds.Tables["TELRONO_VEHICLEMASTER"].Rows[0]["VOCONTACT"].ToString();
                        }
                        else
                        {
                            vtype = "";
                            vuom = "";
                            vowner = "";
                            vownercontact = "";
                        }

                        cmdVED = new SqlCommand("SP_VEDOCUMENT", con);
                        cmdVED.CommandType = CommandType.StoredProcedure;
                        cmdVED.Parameters.AddWithValue("@VEHICLENO", vno);
                        // The output parameter is VarChar(500), so the procedure's result text is
                        // limited to that size.
                        cmdVED.Parameters.Add("@result", SqlDbType.VarChar, 500);
                        cmdVED.Parameters["@result"].Direction = ParameterDirection.Output;
                        // Unlike Fill, ExecuteNonQuery needs an already open connection, so the
                        // connection is opened and closed around each call. If the call throws,
                        // the finally block closes it.
                        con.Open();
                        cmdVED.ExecuteNonQuery();
                        con.Close();

                        // If the procedure leaves @result unset, Value is DBNull, and its ToString
                        // gives an empty string.
                        vdocexpired = cmdVED.Parameters["@result"].Value.ToString();

                        dr = dtVEHICLEINFO.NewRow();
                        dr["VehicleNo"] = vno;
                        dr["VehicleType"] = vtype;
                        dr["VehicleUOM"] = vuom;
                        dr["VehicleOwner"] = vowner;
                        dr["VehicleOwnerContact"] = vownercontact;
                        dr["VehicleExpiredDocument"] = vdocexpired;
                        dtVEHICLEINFO.Rows.Add(dr);
                    }
                }


                // Unlike the tyre history form, this form loads and binds the report even when
                // there are no rows, so the report opens empty.
                rd = new ReportDocument();
                rd.Load(@"C:\TMSOFTWAREREPORTS\VEHICLEEXPIREDDOCUMENTREPORT.rpt");
                rd.SetDataSource(dtVEHICLEINFO);
                this.crystalReportViewer1.ReportSource = rd;

            }
            catch (SqlException sqlex)
            {
                MessageBox.Show(sqlex.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
            finally
            {
                con.Close();
            }
        }

        private void VEHICLEEXPIREDDOCUMENTFORM_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // Escape closes the form at once, without the confirmation the tyre history form
                // asks for.
                this.Close();
            }
        }


        private void VEHICLEEXPIREDDOCUMENTFORM_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Clean up ReportViewer - important to break ReportSource binding
                if (this.crystalReportViewer1 != null)
                {
                    this.crystalReportViewer1.ReportSource = null;
                }

            // Clean up report document - must be done after breaking ReportSource binding
            if (this.rd != null)
            {
                this.rd.Close();
                this.rd.Dispose();
                this.rd = null;
            }

            // Force garbage collection to clean up any remaining references
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }
        catch (Exception ex)
        {
            // Report error but don't prevent form from closing
            MessageBox.Show("Error releasing report resources: " + ex.Message);
        }
    }
    #region Windows Form Designer generated code

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VEHICLEEXPIREDDOCUMENTFORM));
        this.crystalReportViewer1 = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
        this.SuspendLayout();
        // 
        // crystalReportViewer1
        // 
        this.crystalReportViewer1.ActiveViewIndex = -1;
        this.crystalReportViewer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.crystalReportViewer1.Cursor = System.Windows.Forms.Cursors.Default;
        this.crystalReportViewer1.Dock = System.Windows.Forms.DockStyle.Fill;
        this.crystalReportViewer1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.crystalReportViewer1.Location = new System.Drawing.Point(0, 0);
        this.crystalReportViewer1.Name = "crystalReportViewer1";
        this.crystalReportViewer1.ShowCloseButton = false;
        this.crystalReportViewer1.ShowLogo = false;
        this.crystalReportViewer1.ShowRefreshButton = false;

        this.crystalReportViewer1.Size = new System.Drawing.Size(933, 485);
        this.crystalReportViewer1.TabIndex = 0;

        this.crystalReportViewer1.ToolPanelView = CrystalDecisions.Windows.Forms.ToolPanelViewType.None;
        // 
        // VEHICLEEXPIREDDOCUMENTFORM
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.BackColor = System.Drawing.Color.White;
        this.ClientSize = new System.Drawing.Size(933, 485);
        this.Controls.Add(this.crystalReportViewer1);
        this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        this.KeyPreview = true;
        this.Name = "VEHICLEEXPIREDDOCUMENTFORM";
        this.Text = "VEHICLE EXPIRED DOCUMENT REPORT";
        this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.VEHICLEEXPIREDDOCUMENTFORM_FormClosing);
        this.Load += new System.EventHandler(this.VEHICLEEXPIREDDOCUMENTFORM_Load);
        this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.VEHICLEEXPIREDDOCUMENTFORM_KeyDown);
        this.ResumeLayout(false);

    }

    private System.ComponentModel.IContainer components;
    private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;
    #endregion
    }
}
