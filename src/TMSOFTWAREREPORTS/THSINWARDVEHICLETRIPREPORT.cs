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

	
	/// <summary>
	/// Summary description for THSINWARDVEHICLETRIPREPORT.
	/// </summary>
	public class THSINWARDVEHICLETRIPREPORT : ReportClass
	{
		/// <summary>
		/// Typed wrapper over the embedded THSINWARDVEHICLETRIPREPORT.rpt. Section and parameter
		/// properties read the loaded definition by position, so they stay valid only while the
		/// .rpt keeps this layout.
		/// </summary>
		public THSINWARDVEHICLETRIPREPORT()
		{
		}
		
		public override string ResourceName
		{
			get
			{
				// Must match the .rpt file name. The setter ignores writes.
				return "THSINWARDVEHICLETRIPREPORT.rpt";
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
				// Must equal the namespace-qualified name the .rpt is embedded under. Moving or
				// renaming either side without updating this string breaks loading.
				return "TRANSPORTMANAGEMENTSOFTWARE.TMSOFTWAREREPORTS.THSINWARDVEHICLETRIPREPORT.rpt";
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
			// There are eleven sections, indices 0 to 10, and the names do not give positions.
			// GroupHeaderSection2 (4) comes before GroupHeaderSection1 (5), while the footers run
			// 1 then 2 (7, 8), so group 2 encloses group 1.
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
		public Section ReportHeaderSection3
		{
			get
			{
				return ReportDefinition.Sections[2];
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public Section Section2
		{
			get
			{
				return ReportDefinition.Sections[3];
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public Section GroupHeaderSection2
		{
			get
			{
				return ReportDefinition.Sections[4];
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public Section GroupHeaderSection1
		{
			get
			{
				return ReportDefinition.Sections[5];
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public Section Section3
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
		public Section GroupFooterSection2
		{
			get
			{
				return ReportDefinition.Sections[8];
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public Section Section4
		{
			get
			{
				return ReportDefinition.Sections[9];
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public Section Section5
		{
			get
			{
				return ReportDefinition.Sections[10];
			}
		}
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public IParameterField Parameter_SUBFIRM
		{
			get
			{
				// Parameter order is SUBFIRM 0, HEADER 1, FIRM 2, locations 3–4, parties 5–6. Code
				// that sets values by index rather than through these properties must follow this
				// order.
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
		public IParameterField Parameter_FIRM
		{
			get
			{
				return DataDefinition.ParameterFields[2];
			}
		}

		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public IParameterField Parameter_FROMLOCATION
		{
			get
			{
				// FROMLOCATION and TOLOCATION sit at 3 and 4 here, whereas
				// TRIPHISTORYVEHICLEISSUEREPORT has them at 5 and 6. The two reports cannot share
				// index-based parameter code.
				return DataDefinition.ParameterFields[3];
			}
		}

		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public IParameterField Parameter_TOLOCATION
		{
			get
			{
				return DataDefinition.ParameterFields[4];
			}
		}

		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public IParameterField Parameter_FROMPARTY
		{
			get
			{
				return DataDefinition.ParameterFields[5];
			}
		}

		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public IParameterField Parameter_TOPARTY
		{
			get
			{
				return DataDefinition.ParameterFields[6];
			}
		}
	}

	/// <summary>
	/// Cache-side factory for the inward trip report. The setters below discard their values, so
	/// caching stays on with the default timeout.
	/// </summary>
	[System.Drawing.ToolboxBitmap(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
	public class CachedTHSINWARDVEHICLETRIPREPORT : System.ComponentModel.Component, ICachedReport
	{
		
		public CachedTHSINWARDVEHICLETRIPREPORT()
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
				// Logon details are not shared across cached instances.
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
			// Builds a new instance on every call. The Site is passed on so the report joins the
			// factory's container.
			THSINWARDVEHICLETRIPREPORT rpt = new THSINWARDVEHICLETRIPREPORT();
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
