/*
 * Exposes the THSINWARDVEHICLEPROVIDERTRIPREPORT report as an ICachedReport component.
 * CreateReport builds a new report instance, and the properties pin caching on, database logon
 * sharing off and the timeout to CachedReportConstants.DEFAULT_TIMEOUT.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Windows.Forms;


namespace TRANSPORTMANAGEMENTSOFTWARE.TMSOFTWAREREPORTS
{
	using System;
	
	using System.Drawing;
	using System.Windows.Forms;
	using CrystalDecisions.Shared;
	using CrystalDecisions.CrystalReports.Engine;
	using CrystalDecisions.ReportSource;
	using CrystalDecisions.Windows.Forms;

	[System.Drawing.ToolboxBitmap(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
	public class CachedTHSINWARDVEHICLEPROVIDERTRIPREPORT : System.ComponentModel.Component, ICachedReport
	{
		
		public CachedTHSINWARDVEHICLEPROVIDERTRIPREPORT()
		{
		}
		
		
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public virtual bool IsCacheable
		{
			get
			{
				return true;
			}
			// The setter discards the value, so IsCacheable stays true whatever a caller or
			// designer assigns.
			set
			{
			}
		}
		

		
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public virtual bool ShareDBLogonInfo
		{
			get
			{
				return false;
			}
			// Assignments are ignored, so this getter keeps returning false.
			set
			{
			}
		}
		

		
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public virtual System.TimeSpan CacheTimeOut
		{
			get
			{
				// The timeout is the shared CachedReportConstants value rather than a per-report
				// setting, and the setter below drops assignments.
				return CachedReportConstants.DEFAULT_TIMEOUT;
			}
			set
			{
			}
		}
		

		public virtual ReportDocument CreateReport()
		{
			THSINWARDVEHICLEPROVIDERTRIPREPORT rpt = new THSINWARDVEHICLEPROVIDERTRIPREPORT();
			// Passing Site along places the new report in this component's container; Site is null
			// when the component is not sited.
			rpt.Site = Site;
			return rpt;
		}
		
		public virtual string GetCustomizedCacheKey(RequestContext request)
		{
			string key = null;
			
			// The key is the rpt resource name.
			// By default this method returns null which makes the server use the default key. 
			
			return key;
		}
		
	}
}
