/*
 * Shows a sale report in a maximized dialog by querying trip history rows and binding them to an
 * embedded Crystal report viewer. The caller passes the filters through DATA before the form
 * loads. The Load handler then builds a parameterized query from them, fills a DataTable and hands
 * it, with the header parameters, to a ReportDocument shown in the viewer. The query has one shape
 * when the status is ALL and another when it is not, and each shape adds a bill-type clause.
 * Escape asks before closing, and FormClosing detaches and disposes the report document that Load
 * created.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;



using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Data;





namespace TRANSPORTMANAGEMENTSOFTWARE.REPORT
{
	/// <summary>
	/// Summary description for SALEREPORTFORM.
	/// </summary>
	public class SALEREPORTFORM : System.Windows.Forms.Form
	{
       
		/// <summary>
		/// Replaced in the constructor by a connection built from the data access helper's
		/// connection string; the Load handler closes it in its finally block.
		/// </summary>
		SqlConnection con = new SqlConnection();

		/// <summary>
		/// Adapter and table are recreated on each run of the Load handler, and the table becomes
		/// the report's data source.
		/// </summary>
		private System.Data.SqlClient.SqlDataAdapter da;
		private System.Data.DataTable dt;

		/// <summary>
		/// Created only when the query returns rows; FormClosing closes and disposes it when it is
		/// set.
		/// </summary>
		CrystalDecisions.CrystalReports.Engine.ReportDocument rd; 



		/// <summary>
		/// Filter values copied in by DATA and read by the Load handler. If DATA was not called,
		/// status is null, status.Equals throws inside the try, and a message appears instead of a
		/// report.
		/// </summary>
		string frmdate;
		string todate;
		string billtype;
		string status;
		string session;
		string subfirm;
		string firm;


		private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;
		
		private System.ComponentModel.IContainer components;
        private DataLAccess dlac = new DataLAccess();

        /// <summary>
        /// Set in the Load handler and passed to the report as the SNO parameter.
        /// </summary>
        private string sno;
        /// <summary>
        /// Built in the Load handler from status and the two date strings as passed, e.g. status
        /// ALL gives SALE(ALL) FROM followed by both dates.
        /// </summary>
        private string header;
        /// <summary>
        /// Nothing in this form assigns it, so the RPHeader parameter always receives an empty
        /// string.
        /// </summary>
        private string rpheader = "";
        

        
		/// <summary>
		/// The connection is built before InitializeComponent, so it exists before the Load event
		/// can fire.
		/// </summary>
		public SALEREPORTFORM()
		{
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
		/// <summary>
		/// Reads the combo boxes' Text at this call, so later changes to those boxes do not reach
		/// the report. Only the sub-firm text is trimmed.
		/// </summary>
		public void DATA(string fdt,string tdt,ComboBox bt,ComboBox st,string ssn,ComboBox sbfm,string fm)
		{
			
			frmdate=fdt;
			todate=tdt;
			billtype=bt.Text;
			status=st.Text;
			session=ssn;
			subfirm=sbfm.Text.Trim();			
			firm=fm;			
		}
		private void SALEREPORTFORM_Load(object sender, System.EventArgs e)
		{
            try
            {

                sno = "DEVLEOPED BY TELRONO - 5550100000";


                // Built before the else branch rewrites status to a code, so the title keeps the
                // full status word.
                header = "SALE(" + status + ")" + " FROM " + frmdate + " TO " + todate;


                // ALL leaves out the TH_THStatus condition; any other status takes the else
                // branch.
                if (status.Equals("ALL"))
                {
                    string strsql = "";

                    strsql = "select TELRONO_TRIPHISTORY.TH_Prefix,TELRONO_TRIPHISTORY.TH_No,TELRONO_TRIPHISTORY.TH_Date,TELRONO_TRIPHISTORY.TH_BillToId,TELRONO_TRIPHISTORY.TH_BillToName,TELRONO_TRIPHISTORY.TH_VehicleNo,TELRONO_TRIPHISTORY.TH_TDAYTRIP,TELRONO_TRIPHISTORY.TH_DAYTRIP,TELRONO_TRIPHISTORY.TH_CFT,TELRONO_TRIPHISTORY.TH_TOTALCFT,TELRONO_TRIPHISTORY.TH_RATE,TELRONO_TRIPHISTORY.TH_TAXCODE,TELRONO_TRIPHISTORY.TH_DISCPER,TELRONO_TRIPHISTORY.TH_DISCAMT,TELRONO_TRIPHISTORY.TH_AMOUNT,TELRONO_TRIPHISTORY.TH_TAX,TELRONO_TRIPHISTORY.TH_TAXAMT,TELRONO_TRIPHISTORY.TH_NONTAXAMT,TELRONO_TRIPHISTORY.TH_TAXPER,TELRONO_TRIPHISTORY.TH_SGSTPER,TELRONO_TRIPHISTORY.TH_SGSTAMT,TELRONO_TRIPHISTORY.TH_CGSTPER,TELRONO_TRIPHISTORY.TH_CGSTAMT,TELRONO_TRIPHISTORY.TH_CESSPER,TELRONO_TRIPHISTORY.TH_CESSAMT,TELRONO_TRIPHISTORY.TH_ROUNDOFF,TELRONO_TRIPHISTORY.TH_ISTDS,TELRONO_TRIPHISTORY.TH_TDSPER,TELRONO_TRIPHISTORY.TH_TDSAMT,TELRONO_TRIPHISTORY.TH_GROSSAMOUNT,TELRONO_TRIPHISTORY.TH_TDSROUNDOFF,TELRONO_TRIPHISTORY.TH_FUELAMT,TELRONO_TRIPHISTORY.TH_AdjustFuel,TELRONO_TRIPHISTORY.TH_DriverTripAmt,TELRONO_TRIPHISTORY.TH_AdjustCash,TH_EXTRALABEL1,TELRONO_TRIPHISTORY.TH_EXPENSESAL,TELRONO_TRIPHISTORY.TH_EXPENSES,TH_EXTRALABEL2,TELRONO_TRIPHISTORY.TH_HAULTINGAL,TELRONO_TRIPHISTORY.TH_HAULTING,TH_EXTRALABEL3,TELRONO_TRIPHISTORY.TH_EXTRAAL,TELRONO_TRIPHISTORY.TH_EXTRA,TELRONO_TRIPHISTORY.TH_Type,TELRONO_TRIPHISTORY.TH_THStatus,TELRONO_TRIPHISTORY.Session,TELRONO_TRIPHISTORY.Firm from TELRONO_TRIPHISTORY where TELRONO_TRIPHISTORY.TH_Date between @FRMDATE and @TODATE and TELRONO_TRIPHISTORY.Session=@Session and TELRONO_TRIPHISTORY.SubFirm=@SubFirm and TELRONO_TRIPHISTORY.Firm=@Firm ";

                    // Bill type ALL matches rows of type BILL or SALE; any other value matches
                    // exactly one type.
                    if (billtype.Equals("ALL"))
                    {
                        strsql += " and (TELRONO_TRIPHISTORY.TH_Type=@TH_Type1 or TELRONO_TRIPHISTORY.TH_Type=@TH_Type2)";
                    }
                    else
                    {
                        strsql += " and TELRONO_TRIPHISTORY.TH_Type=@TH_Type";
                    }

                    // Sorts by the text before the first digit, then by the digits as an integer.
                    // REPLACE swaps the prefix for the same number of spaces, so PATINDEX skips
                    // digits inside the prefix while positions stay the same. For TH_No INV10 with
                    // prefix INV, PATINDEX finds 4, LEFT gives INV and the number is 10, so INV10
                    // sorts after INV9.
                    strsql += " order by LEFT(TELRONO_TRIPHISTORY.TH_No,PATINDEX('%[0-9]%',REPLACE(TELRONO_TRIPHISTORY.TH_No,TELRONO_TRIPHISTORY.TH_Prefix,SPACE(Len(TELRONO_TRIPHISTORY.TH_Prefix))))-1), ";
                    strsql += "CONVERT(INT,SUBSTRING(TELRONO_TRIPHISTORY.TH_No,PATINDEX('%[0-9]%',REPLACE(TELRONO_TRIPHISTORY.TH_No,TELRONO_TRIPHISTORY.TH_Prefix,SPACE(Len(TELRONO_TRIPHISTORY.TH_Prefix)))),LEN(TELRONO_TRIPHISTORY.TH_No)))";

                    da = new SqlDataAdapter(strsql, con);
                    // Convert.ToDateTime parses with the current culture; a string it cannot parse
                    // throws a FormatException, which the general catch shows.
                    da.SelectCommand.Parameters.AddWithValue("@FRMDATE", System.Convert.ToDateTime(frmdate));
                    da.SelectCommand.Parameters.AddWithValue("@TODATE", System.Convert.ToDateTime(todate));

                    if (billtype.Equals("ALL"))
                    {
                        da.SelectCommand.Parameters.AddWithValue("@TH_Type1", "BILL");
                        da.SelectCommand.Parameters.AddWithValue("@TH_Type2", "SALE");
                    }
                    else
                    {
                        // N gives BILL, and any other value, including an empty selection, gives
                        // SALE.
                        da.SelectCommand.Parameters.AddWithValue("@TH_Type", billtype.Equals("N") ? "BILL" : "SALE");
                    }

                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@SubFirm", subfirm);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);


                    dt = new DataTable();
                    // Fill opens the closed connection itself and closes it again afterwards.
                    da.Fill(dt);

                    // With no rows, no report document is created and the viewer stays empty
                    // without a message.
                    if (dt.Rows.Count > 0)
                    {

                        rd = new CrystalDecisions.CrystalReports.Engine.ReportDocument();

                        // Any load failure ends in the general catch below.
                        rd.Load("C:\\TMSOFTWAREREPORTS\\SALEREPORT.rpt");

                        rd.SetDataSource(dt);


                        // These names must match the parameters defined in the report file, or
                        // SetParameterValue throws.
                        rd.SetParameterValue("HEADER", header);
                        rd.SetParameterValue("RPHeader", rpheader);
                        rd.SetParameterValue("FIRM", firm);
                        rd.SetParameterValue("SUBFIRM", subfirm);
                        rd.SetParameterValue("SNO", sno);

                        // The source is assigned last, so the viewer receives a report with its
                        // data and parameters already set.
                        crystalReportViewer1.ReportSource = rd;
                    }

                }
                else
                {

                    // COMPLETED becomes C and any other non-ALL status becomes D. The field itself
                    // is overwritten, after the header was built.
                    status = status.Equals("COMPLETED") ? "C" : "D";
                    string strsql = "";

                    // Same columns as the ALL branch with TH_THStatus and TH_Type in swapped
                    // order, plus the TH_THStatus filter.
                    strsql = "select TELRONO_TRIPHISTORY.TH_Prefix,TELRONO_TRIPHISTORY.TH_No,TELRONO_TRIPHISTORY.TH_Date,TELRONO_TRIPHISTORY.TH_BillToId,TELRONO_TRIPHISTORY.TH_BillToName,TELRONO_TRIPHISTORY.TH_VehicleNo,TELRONO_TRIPHISTORY.TH_TDAYTRIP,TELRONO_TRIPHISTORY.TH_DAYTRIP,TELRONO_TRIPHISTORY.TH_CFT,TELRONO_TRIPHISTORY.TH_TOTALCFT,TELRONO_TRIPHISTORY.TH_RATE,TELRONO_TRIPHISTORY.TH_TAXCODE,TELRONO_TRIPHISTORY.TH_DISCPER,TELRONO_TRIPHISTORY.TH_DISCAMT,TELRONO_TRIPHISTORY.TH_AMOUNT,TELRONO_TRIPHISTORY.TH_TAX,TELRONO_TRIPHISTORY.TH_TAXAMT,TELRONO_TRIPHISTORY.TH_NONTAXAMT,TELRONO_TRIPHISTORY.TH_TAXPER,TELRONO_TRIPHISTORY.TH_SGSTPER,TELRONO_TRIPHISTORY.TH_SGSTAMT,TELRONO_TRIPHISTORY.TH_CGSTPER,TELRONO_TRIPHISTORY.TH_CGSTAMT,TELRONO_TRIPHISTORY.TH_CESSPER,TELRONO_TRIPHISTORY.TH_CESSAMT,TELRONO_TRIPHISTORY.TH_ROUNDOFF,TELRONO_TRIPHISTORY.TH_ISTDS,TELRONO_TRIPHISTORY.TH_TDSPER,TELRONO_TRIPHISTORY.TH_TDSAMT,TELRONO_TRIPHISTORY.TH_GROSSAMOUNT,TELRONO_TRIPHISTORY.TH_TDSROUNDOFF,TELRONO_TRIPHISTORY.TH_FUELAMT,TELRONO_TRIPHISTORY.TH_AdjustFuel,TELRONO_TRIPHISTORY.TH_DriverTripAmt,TELRONO_TRIPHISTORY.TH_AdjustCash,TH_EXTRALABEL1,TELRONO_TRIPHISTORY.TH_EXPENSESAL,TELRONO_TRIPHISTORY.TH_EXPENSES,TH_EXTRALABEL2,TELRONO_TRIPHISTORY.TH_HAULTINGAL,TELRONO_TRIPHISTORY.TH_HAULTING,TH_EXTRALABEL3,TELRONO_TRIPHISTORY.TH_EXTRAAL,TELRONO_TRIPHISTORY.TH_EXTRA,TELRONO_TRIPHISTORY.TH_THStatus,TELRONO_TRIPHISTORY.TH_Type,TELRONO_TRIPHISTORY.Session,TELRONO_TRIPHISTORY.Firm from TELRONO_TRIPHISTORY where TELRONO_TRIPHISTORY.TH_Date between @FRMDATE and @TODATE and TELRONO_TRIPHISTORY.TH_THStatus=@TH_THStatus and TELRONO_TRIPHISTORY.Session=@Session and TELRONO_TRIPHISTORY.SubFirm=@SubFirm and TELRONO_TRIPHISTORY.Firm=@Firm ";

                    if (billtype.Equals("ALL"))
                    {
                        strsql += " and (TELRONO_TRIPHISTORY.TH_Type=@TH_Type1 or TELRONO_TRIPHISTORY.TH_Type=@TH_Type2)";
                    }
                    else
                    {
                        strsql += " and TELRONO_TRIPHISTORY.TH_Type=@TH_Type";
                    }

                    strsql += " order by LEFT(TELRONO_TRIPHISTORY.TH_No,PATINDEX('%[0-9]%',REPLACE(TELRONO_TRIPHISTORY.TH_No,TELRONO_TRIPHISTORY.TH_Prefix,SPACE(Len(TELRONO_TRIPHISTORY.TH_Prefix))))-1), ";
                    strsql += "CONVERT(INT,SUBSTRING(TELRONO_TRIPHISTORY.TH_No,PATINDEX('%[0-9]%',REPLACE(TELRONO_TRIPHISTORY.TH_No,TELRONO_TRIPHISTORY.TH_Prefix,SPACE(Len(TELRONO_TRIPHISTORY.TH_Prefix)))),LEN(TELRONO_TRIPHISTORY.TH_No)))";

                    da = new SqlDataAdapter(strsql, con);
                    da.SelectCommand.Parameters.AddWithValue("@FRMDATE", System.Convert.ToDateTime(frmdate));
                    da.SelectCommand.Parameters.AddWithValue("@TODATE", System.Convert.ToDateTime(todate));

                    if (billtype.Equals("ALL"))
                    {
                        da.SelectCommand.Parameters.AddWithValue("@TH_Type1", "BILL");
                        da.SelectCommand.Parameters.AddWithValue("@TH_Type2", "SALE");
                    }
                    else
                    {
                        da.SelectCommand.Parameters.AddWithValue("@TH_Type", billtype.Equals("N") ? "BILL" : "SALE");
                    }


                    // Receives the C or D code set above, not the word chosen in the combo box.
                    da.SelectCommand.Parameters.AddWithValue("@TH_THStatus", status);
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@SubFirm", subfirm);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);


                    dt = new DataTable();
                    da.Fill(dt);

                    if (dt.Rows.Count > 0)
                    {

                        rd = new CrystalDecisions.CrystalReports.Engine.ReportDocument();

                        rd.Load("C:\\TMSOFTWAREREPORTS\\SALEREPORT.rpt");

                        rd.SetDataSource(dt);

                        rd.SetParameterValue("HEADER", header);
                        rd.SetParameterValue("RPHeader", rpheader);
                        rd.SetParameterValue("FIRM", firm);
                        rd.SetParameterValue("SUBFIRM", subfirm);
                        rd.SetParameterValue("SNO", sno);

                        crystalReportViewer1.ReportSource = rd;
                    }
                }

            }
            catch (SqlException sqlEx)
            {
                // Errors are shown and not rethrown, so the form stays open with an empty viewer.
                MessageBox.Show(sqlEx.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Runs on every path.
                con.Close();
            }
		}

		private void SALEREPORTFORM_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Escape reaches this handler because KeyPreview is set in InitializeComponent, so the
			// form sees keys before its child controls.
			if (e.KeyCode==System.Windows.Forms.Keys.Escape)
			{
				DialogResult dr=System.Windows.Forms.MessageBox.Show("DO YOU WANT TO CLOSE ?","Warning",MessageBoxButtons.OKCancel,MessageBoxIcon.Asterisk);	

				if (dr==DialogResult.OK) 
				{ 
					Close();
				}

			}
		}

        /// <summary>
        /// The viewer is detached before the document is closed and disposed, so it no longer
        /// refers to a disposed report.
        /// </summary>
        private void SALEREPORTFORM_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Close and dispose report viewer first
                if (crystalReportViewer1 != null)
                {
                    crystalReportViewer1.ReportSource = null;
                }

                // Close report document
                if (rd != null)
                {
                    rd.Close();
                    rd.Dispose();
                    // Nulled so a later run of this handler skips the document.
                    rd = null;
                }

                // Force garbage collection
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
            catch (Exception ex)
            {
                // Only reports the problem; e.Cancel is not set, so the form still closes.
                MessageBox.Show($"Error releasing report resources: {ex.Message}");
            }

        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Disposes the designer container when present; base.Dispose then disposes the form's
			// child controls, including the viewer.
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Docks the viewer to fill the maximized form, sets KeyPreview for the Escape handling,
		/// and wires the FormClosing, Load and KeyDown handlers.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SALEREPORTFORM));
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
			this.crystalReportViewer1.Size = new System.Drawing.Size(510, 420);
			this.crystalReportViewer1.TabIndex = 0;
			this.crystalReportViewer1.ToolPanelView = CrystalDecisions.Windows.Forms.ToolPanelViewType.None;
			// 
			// SALEREPORTFORM
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(510, 420);
			this.Controls.Add(this.crystalReportViewer1);
			this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.Name = "SALEREPORTFORM";
			this.Text = "SALE REPORT";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SALEREPORTFORM_FormClosing);
			this.Load += new System.EventHandler(this.SALEREPORTFORM_Load);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SALEREPORTFORM_KeyDown);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
