using System;
using System.Drawing;
using System.Windows.Forms;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Windows.Forms;


namespace TRANSPORTMANAGEMENTSOFTWARE.TMSOFTWAREREPORTS
{
	/// <summary>
	/// Summary description for RECEIPTVOUCHERREPORT.
	/// </summary>
	public class RECEIPTVOUCHERREPORT : ReportClass
	{
		/// <summary>
		/// Typed wrapper over the embedded RECEIPTVOUCHERREPORT.rpt. The section and parameter
		/// properties below read the loaded definition by position, so they hold only while the
		/// .rpt keeps this layout.
		/// </summary>
		public RECEIPTVOUCHERREPORT()
		{
		}
		
		public override string ResourceName
		{
			get
			{
				// Must match the .rpt file name. The setter discards assignments, so the name
				// cannot be changed at run time.
				return "RECEIPTVOUCHERREPORT.rpt";
			}
			set
			{
				// do nothing
			}
		}
		
		public override bool NewGenerator
		{
			get
			{
				return true;
			}
			set
			{
				//do nothing;
			}
		}
		
		public override string FullResourceName
		{
			get
			{
				// Must equal the namespace-qualified name the .rpt is embedded under. Renaming the
				// namespace or the file without updating this string leaves the report unloadable.
				return "TRANSPORTMANAGEMENTSOFTWARE.TMSOFTWAREREPORTS.RECEIPTVOUCHERREPORT.rpt";
			}
			set
			{
				// do nothing
			}
		}
		// A description of the report is provided in a property called ReportDefinition.
		// The formatting and data definition of the report are described in detail in
		// sections and fields that are in the ReportDefinition property.
		// You can add customized formatting to the ReportDefinition to add 
		// functionality or special data handling features to the report.
		// You can also change the formatting and data definition of the report. 
        // Caution : Do not directly modify the ReportDefinition property. 
		// It is a copy of the original report definition and if it is modified, 
		// The definition of the report will follow the modification. If you decide 
		// to save the report using SaveAs method, then the report will be saved
        // with all the modification made to the ReportDefinition property.
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public Section Section1
		{
			// Indices follow the section order in the .rpt, not the numbers in the names.
			// GroupHeaderSection1 is index 3, ahead of GroupHeaderSection3 at 4, and their footers
			// come back in reverse at 6 and 7.
			get
			{
				return ReportDefinition.Sections[0];
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public Section ReportHeaderSection2
		{
			get
			{
				return ReportDefinition.Sections[1];
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public Section Section2
		{
			get
			{
				return ReportDefinition.Sections[2];
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public Section GroupHeaderSection1
		{
			get
			{
				return ReportDefinition.Sections[3];
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public Section GroupHeaderSection3
		{
			get
			{
				return ReportDefinition.Sections[4];
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public Section Section3
		{
			get
			{
				return ReportDefinition.Sections[5];
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public Section GroupFooterSection3
		{
			get
			{
				return ReportDefinition.Sections[6];
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public Section GroupFooterSection1
		{
			get
			{
				return ReportDefinition.Sections[7];
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public Section Section4
		{
			get
			{
				return ReportDefinition.Sections[8];
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public Section Section5
		{
			get
			{
				return ReportDefinition.Sections[9];
			}
		}
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public IParameterField Parameter_FIRM
		{
			get
			{
				// Parameter indices follow the parameter order in the .rpt: FIRM 0, HEADER 1, SNO
				// 2, DATAFOUND 3. Adding or reordering parameters in the designer shifts these.
				return DataDefinition.ParameterFields[0];
			}
		}

		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public IParameterField Parameter_HEADER
		{
			get
			{
				return DataDefinition.ParameterFields[1];
			}
		}

		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public IParameterField Parameter_SNO
		{
			get
			{
				return DataDefinition.ParameterFields[2];
			}
		}

		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public IParameterField Parameter_DATAFOUND
		{
			get
			{
				return DataDefinition.ParameterFields[3];
			}
		}
	}

	/// <summary>
	/// Cache-side factory for the receipt voucher. Every setter here ignores its value, so caching
	/// is always on and the timeout is always the default.
	/// </summary>
	[System.Drawing.ToolboxBitmap(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
	public class CachedRECEIPTVOUCHERREPORT : System.ComponentModel.Component, ICachedReport
	{
		
		public CachedRECEIPTVOUCHERREPORT()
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
				// Database logon details are not shared between cached report instances.
				return false;
			}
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
				return CachedReportConstants.DEFAULT_TIMEOUT;
			}
			set
			{
			}
		}
		

		public virtual ReportDocument CreateReport()
		{
			RECEIPTVOUCHERREPORT rpt = new RECEIPTVOUCHERREPORT();
			// The new report takes this component's Site so it sits in the same container as the
			// factory.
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
