/*
 * Builds and shows a per-tyre running-kilometre report for a chosen firm and subfirm, filtered by
 * tyre company, tyre number, both or neither. The caller sets the filters through TYREINFODATA
 * before the form is shown. The Load handler then queries the tyre history table, computes one
 * kilometre figure per tyre and binds the resulting table to a Crystal report in the viewer.
 * Escape asks before closing, and closing releases the report document.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace TRANSPORTMANAGEMENTSOFTWARE.REPORT
{
    /// <summary>
    /// Report window whose filter fields are set once by TYREINFODATA and read once by the Load
    /// handler, so the report reflects the values present when the form first loads.
    /// </summary>
    public class TYRERUNNINGKMREPORT : Form
    {
        /// <summary>
        /// Connection of this form, created from the DataLAccess connection string and closed in
        /// the Load handler's finally block.
        /// </summary>
        SqlConnection con;
        /// <summary>
        /// Only the connection string of this helper is used, after CreateConnection has run in the
        /// constructor.
        /// </summary>
        DataLAccess dlac = new DataLAccess();
        SqlDataAdapter da;
        /// <summary>
        /// Adapter and table for the per-tyre kilometre query, rebuilt for each tyre in the loops
        /// of the Load handler.
        /// </summary>
        SqlDataAdapter daTYREKM;
        DataTable dt;
        DataTable dtTYREKM;
        /// <summary>
        /// Data source handed to the report, with two columns: TyreNo (string) and TyreKm (double),
        /// one row per tyre.
        /// </summary>
        DataTable dtTYRESOURCE;

        /// <summary>
        /// Kept as a field so FormClosing can close and dispose the same document the viewer shows.
        /// </summary>
        ReportDocument rd;
        string tyrecompnay;
        string tyreno;
        string gettyreno = "";
        string header = "";
        string sno = "";
        string tyretranssn = "Y";
        string session;
        string subfirm;
        string firm;
        /// <summary>
        /// Working values shared by all four branches of the Load handler: entry count, half of
        /// that count, the queried figure and the running total written to the row.
        /// </summary>
        int tyreentrycount = 0;
        int tyreloopcount = 0;
        double gettyrekm = 0;
        double addtyrekm = 0;

        private System.ComponentModel.IContainer components = null;
        private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;

        /// <summary>
        /// Builds the connection before InitializeComponent, so it exists by the time the Load
        /// event can use it.
        /// </summary>
        public TYRERUNNINGKMREPORT()
        {
            dlac.CreateConnection();
            this.con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>
        /// Copies trimmed text from the caller's controls into fields; must run before the form is
        /// shown, because the Load handler reads these fields.
        /// </summary>
        public void TYREINFODATA(TextBox tyrecmp, TextBox trno, string ttranssn, ComboBox subfm, string fm, string ssn)
        {
            this.tyrecompnay = tyrecmp.Text.Trim();
            this.tyreno = trno.Text.Trim();
            this.tyretranssn = ttranssn;
            this.subfirm = subfm.Text.Trim();
            this.firm = fm;
            this.session = ssn;
        }

        /// <summary>
        /// Chooses one of four branches by which of company and tyre number are blank, then for
        /// each tyre counts history rows with an odometer value and, for more than one, queries a
        /// kilometre figure. If the grouping query returns no rows, no report source is set and the
        /// viewer stays empty.
        /// </summary>
        private void TYRERUNNINGKMREPORT_Load(object sender, EventArgs e)
        {
            try
            {             
                // Fixed text passed to the report's SNO parameter in every branch.
                sno = "Developed by TELRONO - +91-0000000000";
                string query = "";
                // Neither filter given: every tyre of the firm and subfirm is reported.
                if (string.IsNullOrEmpty(tyrecompnay) && string.IsNullOrEmpty(tyreno))
                {
                    dtTYRESOURCE = new DataTable();
                    DataRow dr = null;
                    dtTYRESOURCE.Columns.Add("TyreNo", typeof(string));
                    dtTYRESOURCE.Columns.Add("TyreKm", typeof(double));

                    // Groups by tyre number, so each returned row is one tyre with rowss equal to
                    // the number of its history rows that have a non-null odometer.
                    query = "select count(tr_vehicleodometer) as rowss,TR_TyreNo from TELRONO_TYREHISTORY where TR_VehicleOdometer is not null and SubFirm=@SubFirm and Firm=@Firm group by TR_TyreNo";
                    da = new SqlDataAdapter(query, con);

                    da.SelectCommand.Parameters.AddWithValue("@SubFirm", subfirm);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);

                    dt = new DataTable();
                    da.Fill(dt);
                    if (dt.Rows.Count > 0)
                    {
                        foreach (DataRow drtyrekm in dt.AsEnumerable())
                        {
                            // Reset per tyre so each tyre's row starts from 0 rather than carrying
                            // the previous tyre's total.
                            addtyrekm = 0;
                            tyreentrycount = Convert.ToInt32(drtyrekm["rowss"].ToString());
                            gettyreno = drtyrekm["TR_TyreNo"].ToString();

                            // A tyre with at least two odometer entries gets a computed figure;
                            // one with a single entry is written with the total still at 0.
                            if (tyreentrycount > 1)
                            {
                                // Integer division halves the count: 5 entries give 2, and 4
                                // entries also give 2.
                                tyreloopcount = tyreentrycount / 2;
                                // s3 is the summed odometer of rows whose TR_Type is TTO or TS
                                // minus the summed odometer of all other types, both limited to
                                // rows whose status is not D. isNULL makes each side 0 when
                                // nothing matches. For example, 12000 minus 9000 gives 3000. The
                                // loop count is an int, so it is joined into the text while the
                                // other values stay parameters.
                                query = "select (select top " + tyreloopcount + " isNULL(sum(cast (tr_vehicleodometer as int)),0) as s1 from TELRONO_TYREHISTORY where TR_TyreNo=@TR_TyreNo and TR_Type in ('TTO','TS') and TR_VehicleOdometer is not null and TR_Status<>'D' and SubFirm=@SubFirm and Firm=@Firm)-(select top " + tyreloopcount + " isNULL(sum(cast (tr_vehicleodometer as int)),0) as s2 from TELRONO_TYREHISTORY where TR_TyreNo=@TR_TyreNo and TR_Type not in ('TTO','TS') and TR_VehicleOdometer is not null and TR_Status<>'D' and SubFirm=@SubFirm and Firm=@Firm) as s3";
                                daTYREKM = new SqlDataAdapter(query, con);

                                daTYREKM.SelectCommand.Parameters.AddWithValue("@TR_TyreNo", gettyreno);
                                daTYREKM.SelectCommand.Parameters.AddWithValue("@SubFirm", subfirm);
                                daTYREKM.SelectCommand.Parameters.AddWithValue("@Firm", firm);

                                dtTYREKM = new DataTable();
                                daTYREKM.Fill(dtTYREKM);
                                if (dtTYREKM.Rows.Count > 0)
                                {
                                    gettyrekm = Convert.ToDouble(dtTYREKM.Rows[0]["s3"].ToString());
                                }
                                else
                                {
                                    gettyrekm = 0;
                                }
                                // The total was just reset to 0, so the row receives the queried
                                // figure itself.
                                addtyrekm = addtyrekm + gettyrekm;
                                dr = dtTYRESOURCE.NewRow();
                                dr["TyreNo"] = gettyreno;
                                dr["TyreKm"] = addtyrekm;
                                dtTYRESOURCE.Rows.Add(dr);
                            }
                            else
                            {
                                // Count of 0 or 1: a row is still added so the tyre appears in the
                                // report, with the value 0.
                                dr = dtTYRESOURCE.NewRow();
                                dr["TyreNo"] = gettyreno;
                                dr["TyreKm"] = addtyrekm;
                                dtTYRESOURCE.Rows.Add(dr);
                            }
                        }

                        //REPORT SHOW
                        rd = new ReportDocument();
                        // The report definition is loaded from a fixed path, and the table is
                        // bound before parameters are set. A missing file surfaces through the
                        // general catch as a message box.
                        rd.Load(@"C:\TMSOFTWAREREPORTS\TYRERUNNINGKM.rpt");
                        rd.SetDataSource(dtTYRESOURCE);
                        rd.SetParameterValue("FIRM", firm);
                        rd.SetParameterValue("SUBFIRM", subfirm);
                        rd.SetParameterValue("HEADER", header);
                        rd.SetParameterValue("SNO", sno);
                        // Assigning the source is what makes the viewer render; until this line
                        // the viewer is blank.
                        crystalReportViewer1.ReportSource = rd;
                    }
                }
                else if (!string.IsNullOrEmpty(tyrecompnay) && string.IsNullOrEmpty(tyreno))
                {
                    // Company given, tyre number blank: only the count query is filtered by
                    // company. The per-tyre kilometre query below matches on tyre number, firm and
                    // subfirm only.
                    dtTYRESOURCE = new DataTable();
                    DataRow dr = null;
                    dtTYRESOURCE.Columns.Add("TyreNo", typeof(string));
                    dtTYRESOURCE.Columns.Add("TyreKm", typeof(double));

                    query = "select count(tr_vehicleodometer) as rowss,TR_TyreNo from TELRONO_TYREHISTORY where TR_Company=@TR_Company and TR_VehicleOdometer is not null and SubFirm=@SubFirm and Firm=@Firm group by TR_TyreNo";
                    da = new SqlDataAdapter(query, con);

                    da.SelectCommand.Parameters.AddWithValue("@TR_Company", tyrecompnay);
                    da.SelectCommand.Parameters.AddWithValue("@SubFirm", subfirm);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);

                    dt = new DataTable();
                    da.Fill(dt);
                    if (dt.Rows.Count > 0)
                    {
                        foreach (DataRow drtyrekm in dt.AsEnumerable())
                        {
                            // Same per-tyre reset as in the first branch, needed because the loop
                            // may cover many tyres.
                            addtyrekm = 0;
                            tyreentrycount = Convert.ToInt32(drtyrekm["rowss"].ToString());
                            gettyreno = drtyrekm["TR_TyreNo"].ToString();

                            if (tyreentrycount > 1)
                            {
                                tyreloopcount = tyreentrycount / 2;
                                query = "select (select top " + tyreloopcount + " isNULL(sum(cast (tr_vehicleodometer as int)),0) as s1 from TELRONO_TYREHISTORY where TR_TyreNo=@TR_TyreNo and TR_Type in ('TTO','TS') and TR_VehicleOdometer is not null and TR_Status<>'D' and SubFirm=@SubFirm and Firm=@Firm)-(select top " + tyreloopcount + " isNULL(sum(cast (tr_vehicleodometer as int)),0) as s2 from TELRONO_TYREHISTORY where TR_TyreNo=@TR_TyreNo and TR_Type not in ('TTO','TS') and TR_VehicleOdometer is not null and TR_Status<>'D' and SubFirm=@SubFirm and Firm=@Firm) as s3";
                                daTYREKM = new SqlDataAdapter(query, con);

                                daTYREKM.SelectCommand.Parameters.AddWithValue("@TR_TyreNo", gettyreno);
                                daTYREKM.SelectCommand.Parameters.AddWithValue("@SubFirm", subfirm);
                                daTYREKM.SelectCommand.Parameters.AddWithValue("@Firm", firm);

                                dtTYREKM = new DataTable();
                                daTYREKM.Fill(dtTYREKM);
                                if (dtTYREKM.Rows.Count > 0)
                                {
                                    gettyrekm = Convert.ToDouble(dtTYREKM.Rows[0]["s3"].ToString());
                                }
                                else
                                {
                                    gettyrekm = 0;
                                }
                                addtyrekm = addtyrekm + gettyrekm;
                                dr = dtTYRESOURCE.NewRow();
                                dr["TyreNo"] = gettyreno;
                                dr["TyreKm"] = addtyrekm;
                                dtTYRESOURCE.Rows.Add(dr);
                            }
                            else
                            {
                                dr = dtTYRESOURCE.NewRow();
                                dr["TyreNo"] = gettyreno;
                                dr["TyreKm"] = addtyrekm;
                                dtTYRESOURCE.Rows.Add(dr);
                            }
                        }

                        //REPORT SHOW
                        rd = new ReportDocument();
                        rd.Load(@"C:\TMSOFTWAREREPORTS\TYRERUNNINGKM.rpt");
                        rd.SetDataSource(dtTYRESOURCE);
                        rd.SetParameterValue("FIRM", firm);
                        rd.SetParameterValue("SUBFIRM", subfirm);
                        rd.SetParameterValue("HEADER", header);
                        rd.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = rd;
                    }
                }
                else if (string.IsNullOrEmpty(tyrecompnay) && !string.IsNullOrEmpty(tyreno))
                {
                    // Tyre number given, company blank: grouping on a single tyre number yields at
                    // most one row, so no loop is needed.
                    dtTYRESOURCE = new DataTable();
                    DataRow dr = null;
                    dtTYRESOURCE.Columns.Add("TyreNo", typeof(string));
                    dtTYRESOURCE.Columns.Add("TyreKm", typeof(double));

                    query = "select count(tr_vehicleodometer) as rowss,TR_TyreNo from TELRONO_TYREHISTORY where TR_TyreNo=@TR_TyreNo and TR_VehicleOdometer is not null and SubFirm=@SubFirm and Firm=@Firm group by TR_TyreNo";
                    da = new SqlDataAdapter(query, con);

                    da.SelectCommand.Parameters.AddWithValue("@TR_TyreNo", tyreno);
                    da.SelectCommand.Parameters.AddWithValue("@SubFirm", subfirm);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);

                    dt = new DataTable();
                    da.Fill(dt);
                    if (dt.Rows.Count > 0)
                    {
                        // Only the first row is read, which is the only one possible here since
                        // the query filters and groups on one tyre number.
                        tyreentrycount = Convert.ToInt32(dt.Rows[0]["rowss"].ToString());
                        gettyreno = tyreno;
                        
                        if (tyreentrycount > 1)
                        {
                            tyreloopcount = tyreentrycount / 2;
                            query = "select (select top " + tyreloopcount + " isNULL(sum(cast (tr_vehicleodometer as int)),0) as s1 from TELRONO_TYREHISTORY where TR_TyreNo=@TR_TyreNo and TR_Type in ('TTO','TS') and TR_VehicleOdometer is not null and TR_Status<>'D' and SubFirm=@SubFirm and Firm=@Firm)-(select top " + tyreloopcount + " isNULL(sum(cast (tr_vehicleodometer as int)),0) as s2 from TELRONO_TYREHISTORY where TR_TyreNo=@TR_TyreNo and TR_Type not in ('TTO','TS') and TR_VehicleOdometer is not null and TR_Status<>'D' and SubFirm=@SubFirm and Firm=@Firm) as s3";
                            daTYREKM = new SqlDataAdapter(query, con);

                            daTYREKM.SelectCommand.Parameters.AddWithValue("@TR_TyreNo", gettyreno);
                            daTYREKM.SelectCommand.Parameters.AddWithValue("@SubFirm", subfirm);
                            daTYREKM.SelectCommand.Parameters.AddWithValue("@Firm", firm);

                            dtTYREKM = new DataTable();
                            daTYREKM.Fill(dtTYREKM);
                            if (dtTYREKM.Rows.Count > 0)
                            {
                                gettyrekm = Convert.ToDouble(dtTYREKM.Rows[0]["s3"].ToString());
                            }
                            else
                            {
                                gettyrekm = 0;
                            }
                            // No reset precedes this in the branch; the total holds its starting
                            // value of 0, so the row receives the queried figure.
                            addtyrekm = addtyrekm + gettyrekm;
                            dr = dtTYRESOURCE.NewRow();
                            dr["TyreNo"] = gettyreno;
                            dr["TyreKm"] = addtyrekm;
                            dtTYRESOURCE.Rows.Add(dr);
                        }
                        else
                        {
                            // A single or zero entry count adds the tyre with the total at its
                            // starting value.
                            dr = dtTYRESOURCE.NewRow();
                            dr["TyreNo"] = gettyreno;
                            dr["TyreKm"] = addtyrekm;
                            dtTYRESOURCE.Rows.Add(dr);
                        }

                        //REPORT SHOW
                        rd = new ReportDocument();
                        rd.Load(@"C:\TMSOFTWAREREPORTS\TYRERUNNINGKM.rpt");
                        rd.SetDataSource(dtTYRESOURCE);
                        rd.SetParameterValue("FIRM", firm);
                        rd.SetParameterValue("SUBFIRM", subfirm);
                        rd.SetParameterValue("HEADER", header);
                        rd.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = rd;
                    }
                }
                else
                {
                    // Both filters given: company and tyre number restrict the count query and,
                    // unlike the other branches, both kilometre subqueries too.
                    dtTYRESOURCE = new DataTable();
                    DataRow dr = null;
                    dtTYRESOURCE.Columns.Add("TyreNo", typeof(string));
                    dtTYRESOURCE.Columns.Add("TyreKm", typeof(double));

                    query = "select count(tr_vehicleodometer) as rowss,TR_TyreNo from TELRONO_TYREHISTORY where TR_Company=@TR_Company and TR_TyreNo=@TR_TyreNo and TR_VehicleOdometer is not null and SubFirm=@SubFirm and Firm=@Firm group by TR_TyreNo";
                    da = new SqlDataAdapter(query, con);

                    da.SelectCommand.Parameters.AddWithValue("@TR_Company", tyrecompnay);
                    da.SelectCommand.Parameters.AddWithValue("@TR_TyreNo", tyreno);
                    da.SelectCommand.Parameters.AddWithValue("@SubFirm", subfirm);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);

                    dt = new DataTable();
                    da.Fill(dt);
                    if (dt.Rows.Count > 0)
                    {
                        tyreentrycount = Convert.ToInt32(dt.Rows[0]["rowss"].ToString());
                        gettyreno = tyreno;

                        if (tyreentrycount > 1)
                        {
                            tyreloopcount = tyreentrycount / 2;
                            // Same subtraction as in the other branches, with TR_Company added to
                            // both subqueries and bound from the same field.
                            query = "select (select top " + tyreloopcount + " isNULL(sum(cast (tr_vehicleodometer as int)),0) as s1 from TELRONO_TYREHISTORY where TR_Company=@TR_Company and TR_TyreNo=@TR_TyreNo and TR_Type in ('TTO','TS') and TR_VehicleOdometer is not null and TR_Status<>'D' and SubFirm=@SubFirm and Firm=@Firm)-(select top " + tyreloopcount + " isNULL(sum(cast (tr_vehicleodometer as int)),0) as s2 from TELRONO_TYREHISTORY where TR_Company=@TR_Company and TR_TyreNo=@TR_TyreNo and TR_Type not in ('TTO','TS') and TR_VehicleOdometer is not null and TR_Status<>'D' and SubFirm=@SubFirm and Firm=@Firm) as s3";
                            daTYREKM = new SqlDataAdapter(query, con);

                            daTYREKM.SelectCommand.Parameters.AddWithValue("@TR_Company", tyrecompnay);
                            daTYREKM.SelectCommand.Parameters.AddWithValue("@TR_TyreNo", gettyreno);
                            daTYREKM.SelectCommand.Parameters.AddWithValue("@SubFirm", subfirm);
                            daTYREKM.SelectCommand.Parameters.AddWithValue("@Firm", firm);

                            dtTYREKM = new DataTable();
                            daTYREKM.Fill(dtTYREKM);
                            if (dtTYREKM.Rows.Count > 0)
                            {
                                gettyrekm = Convert.ToDouble(dtTYREKM.Rows[0]["s3"].ToString());
                            }
                            else
                            {
                                gettyrekm = 0;
                            }
                            addtyrekm = addtyrekm + gettyrekm;
                            dr = dtTYRESOURCE.NewRow();
                            dr["TyreNo"] = gettyreno;
                            dr["TyreKm"] = addtyrekm;
                            dtTYRESOURCE.Rows.Add(dr);
                        }
                        else
                        {
                            dr = dtTYRESOURCE.NewRow();
                            dr["TyreNo"] = gettyreno;
                            dr["TyreKm"] = addtyrekm;
                            dtTYRESOURCE.Rows.Add(dr);
                        }

                        //REPORT SHOW
                        rd = new ReportDocument();
                        rd.Load(@"C:\TMSOFTWAREREPORTS\TYRERUNNINGKM.rpt");
                        rd.SetDataSource(dtTYRESOURCE);
                        rd.SetParameterValue("FIRM", firm);
                        rd.SetParameterValue("SUBFIRM", subfirm);
                        rd.SetParameterValue("HEADER", header);
                        rd.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = rd;
                    }
                }
            }
            catch (SqlException sqlex)
            {
                // Database errors are shown as a message and the form stays open, with an empty
                // viewer if the error came before the report was bound.
                MessageBox.Show(sqlex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Runs after success or failure; the adapters open and close the connection around
                // each Fill when it starts closed, so this only ensures it ends closed.
                con.Close();
            }
        }

        /// <summary>
        /// Receives Escape even while the viewer has focus, because KeyPreview is set in
        /// InitializeComponent; closing needs an OK in the confirmation box.
        /// </summary>
        private void TYRERUNNINGKMREPORT_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                if (MessageBox.Show("DO YOU WANT TO CLOSE ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == System.Windows.Forms.DialogResult.OK)
                {
                    Close();
                }
            }
            return;
        }
        /// <summary>
        /// Detaches the report from the viewer first, then closes and disposes it, so the viewer
        /// does not keep referring to a disposed document.
        /// </summary>
        private void TYRERUNNINGKMREPORT_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // CrystalReportViewer'ı temizle
                if (crystalReportViewer1 != null)
                {
                    crystalReportViewer1.ReportSource = null;
                }

                // Report Document'ı temizle
                if (rd != null)
                {
                    // Close then Dispose release the loaded report; setting the field to null
                    // keeps this block from running twice on the same object.
                    rd.Close();
                    rd.Dispose();
                    rd = null;
                }

                // Belleği temizle
                GC.Collect();
                // Forces a collection and waits for finalizers, so memory held by the released
                // report is reclaimed while the form is closing. Any failure here is shown rather
                // than thrown, so the close still goes ahead.
                GC.WaitForPendingFinalizers();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error releasing report resources: " + ex.Message);
            }
        }

        /// <summary>
        /// Disposes designer components only when disposing is true, then lets the base form
        /// release its own resources.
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
        /// Builds a maximized fixed-dialog window filled by the viewer, and wires the Load, KeyDown
        /// and FormClosing handlers. KeyPreview is turned on so the form's KeyDown handler sees
        /// keys pressed inside the viewer.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TYRERUNNINGKMREPORT));
            this.crystalReportViewer1 = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
            this.SuspendLayout();
            // 
            // crystalReportViewer1
            // 
            this.crystalReportViewer1.ActiveViewIndex = -1;
            this.crystalReportViewer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.crystalReportViewer1.Cursor = System.Windows.Forms.Cursors.Default;
            this.crystalReportViewer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.crystalReportViewer1.Location = new System.Drawing.Point(0, 0);
            this.crystalReportViewer1.Name = "crystalReportViewer1";
            this.crystalReportViewer1.ShowCloseButton = false;
            this.crystalReportViewer1.ShowLogo = false;
            this.crystalReportViewer1.Size = new System.Drawing.Size(933, 485);
            this.crystalReportViewer1.TabIndex = 0;
            this.crystalReportViewer1.ToolPanelView = CrystalDecisions.Windows.Forms.ToolPanelViewType.None;
            // 
            // TYRERUNNINGKMREPORT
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
            this.Name = "TYRERUNNINGKMREPORT";
            this.Text = "TYRE RUNNING KM REPORT";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TYRERUNNINGKMREPORT_FormClosing);
            this.Load += new System.EventHandler(this.TYRERUNNINGKMREPORT_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TYRERUNNINGKMREPORT_KeyDown);
            this.ResumeLayout(false);

        }
    }
}
