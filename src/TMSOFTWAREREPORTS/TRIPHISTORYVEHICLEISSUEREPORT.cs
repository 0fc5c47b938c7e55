/*
 * Binds the Crystal layout TRIPHISTORYVEHICLEISSUEREPORT.rpt to a typed ReportClass. The two
 * resource-name properties name the layout to load, and their setters ignore assignments, so the
 * layout cannot be redirected. The other properties give named access to the layout's fourteen
 * sections and seven parameter fields. Each getter reads ReportDefinition or DataDefinition by
 * fixed position at call time, so it relies on the report being loaded and on the .rpt keeping
 * that order.
 */
using System.Windows.Forms;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Windows.Forms;

namespace TRANSPORTMANAGEMENTSOFTWARE.TMSOFTWAREREPORTS
{
	/// <summary>
	/// Summary description for TRIPHISTORYVEHICLEISSUEREPORT.
	/// </summary>
	public class TRIPHISTORYVEHICLEISSUEREPORT : ReportClass
	{
		/// <summary>
		/// The constructor does no work; the layout comes from the resource names below.
		/// </summary>
		public TRIPHISTORYVEHICLEISSUEREPORT()
		{
		}
		
		public override string ResourceName
		{
			get
			{
				// This is the short file name of the layout; keep it in step with FullResourceName
				// below.
				return "TRIPHISTORYVEHICLEISSUEREPORT.rpt";
			}
			// Assignments are discarded, so the report always names this fixed layout.
			set
			{
				// do nothing
			}
		}
		
		/// <summary>
		/// Fixed at true; the setter drops any assigned value.
		/// </summary>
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
				// This is the namespace-qualified form of ResourceName. Renaming the namespace or
				// the .rpt file requires changing this literal as well.
				return "TRANSPORTMANAGEMENTSOFTWARE.TMSOFTWAREREPORTS.TRIPHISTORYVEHICLEISSUEREPORT.rpt";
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
			get
			{
				// Every section getter hard-codes its position, starting here at index 0.
				// Inserting or removing a section in the .rpt shifts what each later name returns.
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
		public Section GroupHeaderSection3
		{
			get
			{
				return ReportDefinition.Sections[4];
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public Section GroupHeaderSection2
		{
			get
			{
				return ReportDefinition.Sections[5];
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public Section GroupHeaderSection1
		{
			get
			{
				return ReportDefinition.Sections[6];
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public Section Section3
		{
			get
			{
				return ReportDefinition.Sections[7];
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public Section DetailSection2
		{
			get
			{
				// Names do not follow index order. Section3 is index 7 and DetailSection2 is index
				// 8. The group headers run 3, 2, 1 at indexes 4 to 6, while the footers run 1, 2,
				// 3 at indexes 9 to 11.
				return ReportDefinition.Sections[8];
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public Section GroupFooterSection1
		{
			get
			{
				return ReportDefinition.Sections[9];
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public Section GroupFooterSection2
		{
			get
			{
				return ReportDefinition.Sections[10];
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public Section GroupFooterSection3
		{
			get
			{
				return ReportDefinition.Sections[11];
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public Section Section4
		{
			get
			{
				return ReportDefinition.Sections[12];
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public Section Section5
		{
			get
			{
				// Index 13 is the highest section index these getters use.
				return ReportDefinition.Sections[13];
			}
		}
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public IParameterField Parameter_SUBFIRM
		{
			get
			{
				// Parameters are fetched from DataDefinition.ParameterFields by position on each
				// call, starting with SUBFIRM at 0 and HEADER at 1.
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
		public IParameterField Parameter_FROMPARTY
		{
			get
			{
				// Parameter order differs from THSINWARDVEHICLETRIPREPORT. Here FROMPARTY and
				// TOPARTY sit at 3 and 4, before FROMLOCATION and TOLOCATION at 5 and 6. Code that
				// goes through these properties gets the right field, but code using raw indexes
				// must follow this order.
				return DataDefinition.ParameterFields[3];
			}
		}

		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public IParameterField Parameter_TOPARTY
		{
			get
			{
				return DataDefinition.ParameterFields[4];
			}
		}

		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public IParameterField Parameter_FROMLOCATION
		{
			get
			{
				return DataDefinition.ParameterFields[5];
			}
		}

		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public IParameterField Parameter_TOLOCATION
		{
			get
			{
				// Index 6 is the last of the seven parameters; the getters cover indexes 0 through
				// 6 with no gap.
				return DataDefinition.ParameterFields[6];
			}
		}
	}
}
