/*
 * A Windows Forms window that hosts a Crystal Reports viewer and holds the filter settings for a
 * transaction history summary report. The constructor sets up a data-access helper and builds a
 * SqlConnection from its connection string before creating the designer controls. THSDATA copies
 * the caller's filter controls into fields, trimming each control's text, alongside the datasets
 * and report document declared here.
 */
using System.Windows.Forms;
using System;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using TRANSPORTMANAGEMENTSOFTWARE.REPORT;
namespace TRANSPORTMANAGEMENTSOFTWARE.REPORT
{
		public partial class TRANSACTIONHISTORYSUMMARYFORMFIVE : System.Windows.Forms.Form
		{
		
		#region "Dataset, Datatables and Data Access variables"
		DataLAccess dlac = new DataLAccess();
		
		SqlConnection con;
		
		SqlDataAdapter da;
		
		System.Data.DataSet ds;
		
		System.Data.DataSet dsOTHFTOTAL;
		
		System.Data.DataSet dsOTHTTOTAL;
		
		System.Data.DataSet dsVEHPRO;
		
		System.Data.DataSet dsFPARTY;
		
		System.Data.DataSet dsTOPARTY;
		
		DataTable dt;
		
		#endregion
		#region "Other Variable"
		
		CrystalDecisions.CrystalReports.Engine.ReportDocument rd;
		string passtext = "";
		string triphistorytype = "";
		string triptype = "";
		string reportetype = "";
		string header = "";
		string sno = "";
		/// <summary>
		/// Trip-rate totals start as the text "0.00", not as numbers.
		/// </summary>
		string othftotaltriprate = "0.00";
		string othttotaltriprate = "0.00";
		
		bool showpositiveval;
		
		string fromvehp;
		string tovehp;
		string fromvehpname = "";
		string tovehpname = "";
		string fromvehno;
		string tovehno;
		string sourceid = "";
		string sourcename = "";
		string destinationid = "";
		string destinationname = "";
		string fromdate;
		string todate;
		
		string datetype = "";
		string session;
		string subfirm;
		string firm;
		
		#endregion

		#region "Constructor"
		public TRANSACTIONHISTORYSUMMARYFORMFIVE()
		{
			// CreateConnection runs first because the next line reads dlac.SqlCon.
			dlac.CreateConnection();
			// A new SqlConnection object is built from the helper's connection string and is not
			// opened here.
			this.con = new SqlConnection(dlac.SqlCon.ConnectionString);
			InitializeComponent();
		}
		#endregion
		#region "Designer generated code"
		
		//Required by the Windows Form Designer
		private System.ComponentModel.IContainer components;

		private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;
        #endregion

#region "Public Function"
	
		/// <summary>
		/// Values are read once, so later edits on the caller's controls do not reach these fields
		/// until THSDATA is called again. The two date strings are stored as passed, without
		/// trimming.
		/// </summary>
		public void THSDATA(string getstr, ComboBox cmbthtype, ComboBox cmbreportetype, ComboBox cmbtriptype, TextBox frmvp, TextBox tovp, Label frmlvp, Label tolvp, TextBox frmvno, TextBox tovno, TextBox txtFROMPARTYID, TextBox txtFROMPARTYNAME, TextBox txtTOPARTYID, TextBox txtTOPARTYNAME, string frmdt, string todt, ComboBox cmbdateType, CheckBox chkBSHOWPOSITIVEVAL, string ssn, ComboBox sbfm, string fm)
		{
			passtext = getstr;
			triphistorytype = cmbthtype.Text.Trim();
			reportetype = cmbreportetype.Text.Trim();
			triptype = cmbtriptype.Text.Trim();
			fromvehp = frmvp.Text.Trim();
			tovehp = tovp.Text.Trim();
			fromvehpname = frmlvp.Text.Trim();
			tovehpname = tolvp.Text.Trim();
			fromvehno = frmvno.Text.Trim();
			tovehno = tovno.Text.Trim();
			sourceid = txtFROMPARTYID.Text.Trim();
			sourcename = txtFROMPARTYNAME.Text.Trim();
			destinationid = txtTOPARTYID.Text.Trim();
			destinationname = txtTOPARTYNAME.Text.Trim();
			
			fromdate = frmdt;
			todate = todt;
			datetype = cmbdateType.Text.Trim();
			
			// Only the checkbox's Checked state is kept, not its text.
			showpositiveval = chkBSHOWPOSITIVEVAL.Checked;
			
			
			session = ssn;
			subfirm = sbfm.Text.Trim();
			firm = fm;
		}

        #endregion
    }
}
