/*
 * Gives typed access to the embedded VEHICLEBILTYISSUEREPORTFIVE.rpt layout through ReportClass.
 * ResourceName and FullResourceName fix which resource the base class loads. The other properties
 * are fixed-index lookups: thirteen sections from ReportDefinition.Sections and five parameters
 * from DataDefinition.ParameterFields. CachedVEHICLEBILTYISSUEREPORTFIVE builds instances of this
 * class for the cache. Nothing is stored here, since every getter reads the base collections
 * afresh, so each index must keep matching the section and parameter order saved in the .rpt.
 */
namespace TRANSPORTMANAGEMENTSOFTWARE.TMSOFTWAREREPORTS {
    using System.ComponentModel;
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.ReportSource;
    using CrystalDecisions.Shared;
    
    
    public class VEHICLEBILTYISSUEREPORTFIVE : ReportClass {
        
        public VEHICLEBILTYISSUEREPORTFIVE() {
        }
        
        /// <summary>
        /// The setter does nothing, so this short name cannot be replaced at run time.
        /// </summary>
        public override string ResourceName {
            get {
                return "VEHICLEBILTYISSUEREPORTFIVE.rpt";
            }
            set {
                // do nothing
            }
        }
        
        /// <summary>
        /// This is fixed at true, and the empty setter ignores any assignment.
        /// </summary>
        public override bool NewGenerator {
            get {
                return true;
            }
            set {
            }
        }

		/// <summary>
		/// This full name must match the name under which the .rpt is embedded in the assembly, or
		/// the base class cannot load the layout.
		/// </summary>
		public override string FullResourceName {
            get {
                return "TRANSPORTMANAGEMENTSOFTWARE.TMSOFTWAREREPORTS.VEHICLEBILTYISSUEREPORTFIVE.rpt";
            }
            set {
                // do nothing
            }
        }

		/// <summary>
		/// Position 0 is the first section. Adding or removing a section in the .rpt moves every
		/// later index, so these getters would then return the wrong section or go past the end.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section Section1 {
            get {
                return ((Section)(ReportDefinition.Sections[0]));
            }
        }
        
        /// <summary>
        /// These attributes hide each accessor from the property grid and stop the designer from
        /// writing it into generated code.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section ReportHeaderSection2 {
            get {
                return ((Section)(ReportDefinition.Sections[1]));
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section ReportHeaderSection3 {
            get {
                return ((Section)(ReportDefinition.Sections[2]));
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section2 {
            get {
                return ((Section)(ReportDefinition.Sections[3]));
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section GroupHeaderSection2 {
            get {
                // The group names do not follow index order: GroupHeaderSection2 is at index 4 and
                // GroupHeaderSection1 is at index 5.
                return ((Section)(ReportDefinition.Sections[4]));
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section GroupHeaderSection1 {
            get {
                return ((Section)(ReportDefinition.Sections[5]));
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section GroupHeaderSection3 {
            get {
                return ((Section)(ReportDefinition.Sections[6]));
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section3 {
            get {
                return ((Section)(ReportDefinition.Sections[7]));
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section GroupFooterSection3 {
            get {
                // The footers mirror the headers. Headers 2, 1 and 3 at indexes 4 to 6 are matched
                // by footers 3, 1 and 2 at indexes 8 to 10, with Section3 at index 7 in between.
                return ((Section)(ReportDefinition.Sections[8]));
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section GroupFooterSection1 {
            get {
                return ((Section)(ReportDefinition.Sections[9]));
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section GroupFooterSection2 {
            get {
                return ((Section)(ReportDefinition.Sections[10]));
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section4 {
            get {
                return ((Section)(ReportDefinition.Sections[11]));
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section5 {
            get {
                // The last section that can be reached is index 12, the thirteenth.
                return ((Section)(ReportDefinition.Sections[12]));
            }
        }
        
		//
		// Fields
		//
        
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IParameterField Parameter_SUBFIRM
		{
            get
			{
                // Each parameter is read by its position in ParameterFields, not by its name, from
                // index 0 here to index 4 for Parameter_TODATE. A reordered parameter list in the
                // .rpt would move these names onto other fields.
                return DataDefinition.ParameterFields[0];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_HEADER
		{
            get
			{
                return DataDefinition.ParameterFields[1];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_FIRM
		{
            get
			{
                return DataDefinition.ParameterFields[2];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_FROMDATE
		{
            get
			{
                // FROMDATE is index 3 and TODATE is index 4. Both are returned as field objects,
                // and nothing here checks that the two dates form a valid range.
                return DataDefinition.ParameterFields[3];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_TODATE
		{
            get
			{
                return DataDefinition.ParameterFields[4];
            }
        }
    }
}
