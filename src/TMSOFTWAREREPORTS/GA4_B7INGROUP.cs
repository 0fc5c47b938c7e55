/*
 * Wraps a Crystal Reports layout as a ReportClass tied to the resource named by FullResourceName,
 * and gives typed access to its parts by position. Each section property reads
 * ReportDefinition.Sections at a fixed index, and each parameter property reads
 * DataDefinition.ParameterFields at a fixed index, so these indexes must keep matching the order
 * of sections and parameters inside the report file. CachedGA4_B7INGROUP builds an instance
 * through CreateReport and copies its own Site onto it. The caching settings live on that wrapper,
 * not here.
 */
using System.Resources;
using System.ComponentModel;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
namespace TRANSPORTMANAGEMENTSOFTWARE.TMSOFTWAREREPORTS
{
	/// <summary>
	///Summary description for GA4_B7INGROUP.
	///</summary>
	public class GA4_B7INGROUP : ReportClass
	{
		/// <summary>
		/// Nothing is set up here beyond what the ReportClass base constructor does; the layout is
		/// identified only through the overridden resource properties below.
		/// </summary>
		public GA4_B7INGROUP() : base()
		{
		}
		/// <summary>
		/// Short file name of the layout. Its hyphen differs from the underscore in the class name,
		/// so renaming the class must leave this string matching the actual file name. The getter
		/// returns a constant and the empty setter silently drops any assigned value.
		/// </summary>
		public override string ResourceName {get {return "GA4-B7INGROUP.rpt";} set{}}
		/// <summary>
		/// Always reports true; assigning to it has no effect because the setter is empty.
		/// </summary>
		public override bool NewGenerator {get {return true;} set{}}
		/// <summary>
		/// Joins the namespace text with the file name, giving
		/// "TRANSPORTMANAGEMENTSOFTWARE.TMSOFTWAREREPORTS.GA4-B7INGROUP.rpt". The prefix is a
		/// literal, so it does not follow the class if the namespace changes and must be kept in
		/// step with the embedded resource name by hand.
		/// </summary>
		public override string FullResourceName {get {return "TRANSPORTMANAGEMENTSOFTWARE.TMSOFTWAREREPORTS." + "GA4-B7INGROUP.rpt";} set{}}
		/// <summary>
		/// Section1
		/// </summary>
		[Browsable(false)] 
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section1
		{
			// Index 0 is the first section in the report file. Every section accessor below
			// depends on position, not name, so adding or removing a section in the layout shifts
			// the meaning of all later indexes. These properties have no setter and store nothing,
			// so each read repeats the lookup.
			get {return this.ReportDefinition.Sections[0];}
		}
		
		/// <summary>
		/// ReportHeaderSection2
		/// </summary>
		[Browsable(false)] 
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section ReportHeaderSection2
		{
			// ReportHeaderSection2, 3, 5, 6, 7 and 4 occupy indexes 1 through 6 in that order, so
			// the number in a name says nothing about position.
			get {return this.ReportDefinition.Sections[1];}
		}
		/// <summary>
		/// ReportHeaderSection3
		/// </summary>
		[Browsable(false)] 
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section ReportHeaderSection3
		{
			get {return this.ReportDefinition.Sections[2];}
		}
		
		/// <summary>
		/// ReportHeaderSection5
		/// </summary>
		[Browsable(false)] 
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section ReportHeaderSection5
		{
			get {return this.ReportDefinition.Sections[3];}
		}
		
		/// <summary>
		/// ReportHeaderSection6
		/// </summary>
		[Browsable(false)] 
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section ReportHeaderSection6
		{
			get {return this.ReportDefinition.Sections[4];}
		}
		/// <summary>
		/// ReportHeaderSection7
		/// </summary>
		[Browsable(false)] 
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section ReportHeaderSection7
		{
			get {return this.ReportDefinition.Sections[5];}
		}
		
		/// <summary>
		/// ReportHeaderSection4
		/// </summary>
		[Browsable(false)] 
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section ReportHeaderSection4
		{
			// ReportHeaderSection4 comes after ReportHeaderSection7, at index 6, the last of the
			// report-header accessors.
			get {return this.ReportDefinition.Sections[6];}
		}
		
		/// <summary>
		/// Section2
		/// </summary>
		[Browsable(false)] 
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section2
		{
			// Section2 at index 7 sits between the report-header accessors and the group-header
			// accessors.
			get {return this.ReportDefinition.Sections[7];}
		}
		
		/// <summary>
		/// GroupHeaderSection3
		/// </summary>
		[Browsable(false)] 
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section GroupHeaderSection3
		{
			// Five group-header accessors follow at indexes 8 to 12, named 3, 4, 6, 1 and 2 in
			// that order.
			get {return this.ReportDefinition.Sections[8];}
		}
		/// <summary>
		/// GroupHeaderSection4
		/// </summary>
		[Browsable(false)] 
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section GroupHeaderSection4
		{
			get {return this.ReportDefinition.Sections[9];}
		}
		/// <summary>
		/// GroupHeaderSection6
		/// </summary>
		[Browsable(false)] 
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section GroupHeaderSection6
		{
			get {return this.ReportDefinition.Sections[10];}
		}
		/// <summary>
		/// GroupHeaderSection1
		/// </summary>
		[Browsable(false)] 
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section GroupHeaderSection1
		{
			// GroupHeaderSection1 lands at index 11, even though its name suggests it comes first.
			get {return this.ReportDefinition.Sections[11];}
		}
		
		/// <summary>
		/// GroupHeaderSection2
		/// </summary>
		[Browsable(false)] 
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section GroupHeaderSection2
		{
			get {return this.ReportDefinition.Sections[12];}
		}
		
		/// <summary>
		/// Section3
		/// </summary>
		[Browsable(false)] 
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section3
		{
			// Section3 at index 13 is the only accessor between the last group header (12) and the
			// first group footer (14).
			get {return this.ReportDefinition.Sections[13];}
		}
		
		/// <summary>
		/// GroupFooterSection2
		/// </summary>
		[Browsable(false)] 
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection2
		{
			// Four group-footer accessors occupy indexes 14 to 17, named 2, 1, 4 and 3 in that
			// order.
			get {return this.ReportDefinition.Sections[14];}
		}
		
		/// <summary>
		/// GroupFooterSection1
		/// </summary>
		[Browsable(false)] 
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection1
		{
			get {return this.ReportDefinition.Sections[15];}
		}
		/// <summary>
		/// GroupFooterSection4
		/// </summary>
		[Browsable(false)] 
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection4
		{
			get {return this.ReportDefinition.Sections[16];}
		}
		/// <summary>
		/// GroupFooterSection3
		/// </summary>
		[Browsable(false)] 
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection3
		{
			// GroupFooterSection3 at index 17 closes the group-footer run.
			get {return this.ReportDefinition.Sections[17];}
		}
		
		/// <summary>
		/// ReportFooterSection2
		/// </summary>
		[Browsable(false)] 
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section ReportFooterSection2
		{
			// Indexes 18 through 34 hold seventeen ReportFooterSection accessors numbered 2, 5, 8,
			// 11, 12, 7, 15, 16, 17, 13, 6, 18, 19, 14, 9, 10, 3, which follow no numeric order.
			get {return this.ReportDefinition.Sections[18];}
		}
		
		/// <summary>
		/// ReportFooterSection5
		/// </summary>
		[Browsable(false)] 
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section ReportFooterSection5
		{
			get {return this.ReportDefinition.Sections[19];}
		}
		
		/// <summary>
		/// ReportFooterSection8
		/// </summary>
		[Browsable(false)] 
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section ReportFooterSection8
		{
			get {return this.ReportDefinition.Sections[20];}
		}
		
		/// <summary>
		/// ReportFooterSection11
		/// </summary>
		[Browsable(false)] 
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section ReportFooterSection11
		{
			get {return this.ReportDefinition.Sections[21];}
		}
		
		/// <summary>
		/// ReportFooterSection12
		/// </summary>
		[Browsable(false)] 
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section ReportFooterSection12
		{
			get {return this.ReportDefinition.Sections[22];}
		}
		
		/// <summary>
		/// ReportFooterSection7
		/// </summary>
		[Browsable(false)] 
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section ReportFooterSection7
		{
			get {return this.ReportDefinition.Sections[23];}
		}
		
		/// <summary>
		/// ReportFooterSection15
		/// </summary>
		[Browsable(false)] 
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section ReportFooterSection15
		{
			get {return this.ReportDefinition.Sections[24];}
		}
		
		/// <summary>
		/// ReportFooterSection16
		/// </summary>
		[Browsable(false)] 
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section ReportFooterSection16
		{
			get {return this.ReportDefinition.Sections[25];}
		}
		
		/// <summary>
		/// ReportFooterSection17
		/// </summary>
		[Browsable(false)] 
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section ReportFooterSection17
		{
			get {return this.ReportDefinition.Sections[26];}
		}
		
		/// <summary>
		/// ReportFooterSection13
		/// </summary>
		[Browsable(false)] 
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section ReportFooterSection13
		{
			// ReportFooterSection13 is read at index 27, between ReportFooterSection17 at 26 and
			// ReportFooterSection6 at 28.
			get {return this.ReportDefinition.Sections[27];}
		}
		
		/// <summary>
		/// ReportFooterSection6
		/// </summary>
		[Browsable(false)] 
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section ReportFooterSection6
		{
			get {return this.ReportDefinition.Sections[28];}
		}
		
		/// <summary>
		/// ReportFooterSection18
		/// </summary>
		[Browsable(false)] 
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section ReportFooterSection18
		{
			get {return this.ReportDefinition.Sections[29];}
		}
		
		/// <summary>
		/// ReportFooterSection19
		/// </summary>
		[Browsable(false)] 
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section ReportFooterSection19
		{
			get {return this.ReportDefinition.Sections[30];}
		}
		
		/// <summary>
		/// ReportFooterSection14
		/// </summary>
		[Browsable(false)] 
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section ReportFooterSection14
		{
			get {return this.ReportDefinition.Sections[31];}
		}
		/// <summary>
		/// ReportFooterSection9
		/// </summary>
		[Browsable(false)] 
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section ReportFooterSection9
		{
			get {return this.ReportDefinition.Sections[32];}
		}
		
		/// <summary>
		/// ReportFooterSection10
		/// </summary>
		[Browsable(false)] 
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section ReportFooterSection10
		{
			get {return this.ReportDefinition.Sections[33];}
		}
		
		/// <summary>
		/// ReportFooterSection3
		/// </summary>
		[Browsable(false)] 
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section ReportFooterSection3
		{
			// ReportFooterSection3 at index 34 is the last report-footer accessor, even though its
			// number is among the lowest.
			get {return this.ReportDefinition.Sections[34];}
		}
		
		/// <summary>
		/// Section5
		/// </summary>
		[Browsable(false)] 
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section5
		{
			// Section5 at index 35 is the last section accessor. Reading index 35 requires the
			// layout to have at least 36 sections.
			get {return this.ReportDefinition.Sections[35];}
		}
		
		/// <summary>
		/// Parameter_FIRM
		/// </summary>
		[Browsable(false)] 
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_FIRM
		{
			// Parameter accessors read DataDefinition.ParameterFields by position, starting here
			// at 0. As with sections, reordering parameters in the layout changes which field each
			// property returns. These properties only hand back the field object and set no value
			// on it.
			get {return this.DataDefinition.ParameterFields[0];}
		}
		/// <summary>
		/// Parameter_BILLHEADER
		/// </summary>
		[Browsable(false)] 
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_BILLHEADER
		{
			get {return this.DataDefinition.ParameterFields[1];}
		}
		/// <summary>
		/// Parameter_BILLFOOTER
		/// </summary>
		[Browsable(false)] 
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_BILLFOOTER
		{
			get {return this.DataDefinition.ParameterFields[2];}
		}
		/// <summary>
		/// Parameter_OTHERINFO
		/// </summary>
		[Browsable(false)] 
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_OTHERINFO
		{
			get {return this.DataDefinition.ParameterFields[3];}
		}
		/// <summary>
		/// Parameter_PHONENO
		/// </summary>
		[Browsable(false)] 
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_PHONENO
		{
			get {return this.DataDefinition.ParameterFields[4];}
		}
		/// <summary>
		/// Parameter_EMAILID
		/// </summary>
		[Browsable(false)] 
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_EMAILID
		{
			get {return this.DataDefinition.ParameterFields[5];}
		}
		/// <summary>
		/// Parameter_IMAGEPATH
		/// </summary>
		[Browsable(false)] 
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_IMAGEPATH
		{
			// Parameter_IMAGEPATH is read at index 6 and Parameter_PRINTIMAGE at index 7. Each is
			// looked up on its own, so both depend only on the layout keeping those two positions.
			get {return this.DataDefinition.ParameterFields[6];}
		}
		/// <summary>
		/// Parameter_PRINTIMAGE
		/// </summary>
		[Browsable(false)] 
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_PRINTIMAGE
		{
			get {return this.DataDefinition.ParameterFields[7];}
		}
		/// <summary>
		/// Parameter_MOBILENO
		/// </summary>
		[Browsable(false)] 
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_MOBILENO
		{
			get {return this.DataDefinition.ParameterFields[8];}
		}
		/// <summary>
		/// Parameter_SNO
		/// </summary>
		[Browsable(false)] 
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_SNO
		{
			// Parameter_SNO is read at index 9, directly after Parameter_MOBILENO at 8.
			get {return this.DataDefinition.ParameterFields[9];}
		}
		/// <summary>
		/// Parameter_SUBFIRM
		/// </summary>
		[Browsable(false)] 
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_SUBFIRM
		{
			get {return this.DataDefinition.ParameterFields[10];}
		}
		/// <summary>
		/// Parameter_FGSTINNO
		/// </summary>
		[Browsable(false)] 
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_FGSTINNO
		{
			get {return this.DataDefinition.ParameterFields[11];}
		}
		/// <summary>
		/// Parameter_AllowedDecimalW
		/// </summary>
		[Browsable(false)] 
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_AllowedDecimalW
		{
			// Parameter_AllowedDecimalW at index 12 is the last accessor, so this class reads at
			// least thirteen parameter fields. A parameter inserted earlier in the layout shifts
			// every index from that point on. A parameter appended at the end would need its own
			// accessor at index 13.
			get {return this.DataDefinition.ParameterFields[12];}
		}
	}
}
