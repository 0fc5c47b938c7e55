/*
 * Holds the filter choices for an issue/purchase report inside a form with a Crystal Reports
 * viewer. The constructor builds its own SqlConnection from the connection string of a DataLAccess
 * instance, and ISSUEPURCHASEDATA copies the caller's current control values into the form's
 * fields.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace TRANSPORTMANAGEMENTSOFTWARE.REPORT
{
	public partial class ISSUEPURCHASEFORM : System.Windows.Forms.Form
	{
		public ISSUEPURCHASEFORM()
		{
			// The dlac field initializer runs before this body, so CreateConnection can be called
			// here, and it must run before SqlCon is read on the next line.
			dlac.CreateConnection();
			con = new SqlConnection(dlac.SqlCon.ConnectionString);
			InitializeComponent();
		}
		SqlConnection con;
		SqlDataAdapter da;
		DataLAccess dlac = new DataLAccess();

		DataSet ds;
		DataSet dsPUMP;
		DataSet dsPR;
		DataTable dt;


		ReportDocument rd;
		string triptype = "";
		string reportetype = "";
		string productype = "";
		string product = "";

		/// <summary>
		/// These fields stay null, unlike the string fields above, until ISSUEPURCHASEDATA assigns
		/// them.
		/// </summary>
		string fromvehp;
		string tovehp;
		string fromvehno;
		string tovehno;
		string fromdate;
		string todate;
		string header = "";
		string sno = "";
		string entrytype = "";
		string datetype = "";
		string reporttype = "";
		string session;
		string subfirm;
		string firm;

		private System.ComponentModel.IContainer components;
		private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;

		/// <summary>
		/// Control text is trimmed. The date, session and firm strings are stored exactly as
		/// passed.
		/// </summary>
		public void ISSUEPURCHASEDATA(ComboBox cmbreportetype, ComboBox cmbtriptype, ComboBox ptype, ComboBox cmbParticular, TextBox frmvp, TextBox tovp, TextBox frmvno, TextBox tovno, string frmdt, string todt, ComboBox cmbENTTYPE, ComboBox cmbDATETYPE, ComboBox cmbRPTTYPE, string ssn, ComboBox sbfm, string fm)
		{
			reportetype = cmbreportetype.Text.Trim();
			triptype = cmbtriptype.Text.Trim();
			productype = ptype.Text.Trim();
			product = cmbParticular.Text.Trim();
			fromvehp = frmvp.Text.Trim();
			tovehp = tovp.Text.Trim();
			fromvehno = frmvno.Text.Trim();
			tovehno = tovno.Text.Trim();
			fromdate = frmdt;
			todate = todt;
			entrytype = cmbENTTYPE.Text.Trim();
			datetype = cmbDATETYPE.Text.Trim();
			reporttype = cmbRPTTYPE.Text.Trim();
			session = ssn;
			subfirm = sbfm.Text.Trim();
			firm = fm;
		}
	}
}
