/*
 * Exposes an embedded Crystal Reports layout as a typed ReportClass. The two resource-name
 * properties tell the base class which .rpt resource to load. Every other property reads one item
 * at a fixed position, either one of thirteen sections in ReportDefinition.Sections or one of five
 * parameters in DataDefinition.ParameterFields. CachedVEHICLEBILTYISSUEOTHERREPORT creates
 * instances of this class for the report cache. The accessors hold no state and read the base
 * collections again on each call, so they stay correct only while the .rpt keeps the same number
 * and order of sections and parameters.
 */
namespace TRANSPORTMANAGEMENTSOFTWARE.TMSOFTWAREREPORTS {
    using System.ComponentModel;
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.ReportSource;
    using CrystalDecisions.Shared;
    
    
    public class VEHICLEBILTYISSUEOTHERREPORT : ReportClass {
        
        public VEHICLEBILTYISSUEOTHERREPORT() {
        }
        
        /// <summary>
        /// The getter returns the short file name, and the empty setter keeps it from being
        /// changed.
        /// </summary>
        public override string ResourceName {
            get {
                return "VEHICLEBILTYISSUEOTHERREPORT.rpt";
            }
            set {
                // do nothing
            }
        }
        
        /// <summary>
        /// This always reads true, because assignments are thrown away.
        /// </summary>
        public override bool NewGenerator {
            get {
                return true;
            }
            set {
            }
        }

		/// <summary>
		/// The name is namespace-qualified and is expected to match the manifest name under which
		/// the .rpt is embedded, or the layout cannot be found; like ResourceName, it cannot be
		/// reassigned.
		/// </summary>
		public override string FullResourceName {
            get {
                return "TRANSPORTMANAGEMENTSOFTWARE.TMSOFTWAREREPORTS.VEHICLEBILTYISSUEOTHERREPORT.rpt";
            }
            set {
                // do nothing
            }
        }

		/// <summary>
		/// Section1 is index 0, the first section. If the .rpt gains or loses sections, these
		/// positions shift, and a getter returns the wrong section or fails once its index passes
		/// the end.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section Section1 {
            get {
                return ((Section)(ReportDefinition.Sections[0]));
            }
        }
        
        /// <summary>
        /// These attributes keep each accessor out of the property grid and out of code written by
        /// the designer.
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
                // The digits in the names do not give the position: index 4 holds
                // GroupHeaderSection2 and index 5 holds GroupHeaderSection1, so use the index in
                // the getter to find a section.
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
                // The footers close in the reverse order of the headers. Headers 2, 1 and 3 sit at
                // indexes 4 to 6, Section3 is at index 7, and footers 3, 1 and 2 sit at indexes 8
                // to 10.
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
                // Index 12 is the thirteenth and last section that this class reaches.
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
                // Parameters are also found by position, not by name, from index 0 here up to
                // index 4 for Parameter_TODATE. Reordering the parameters in the .rpt would attach
                // these names to different fields.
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
                // FROMDATE at index 3 and TODATE at index 4 come straight back as field objects,
                // and no date range is checked here.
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
