/*
 * Overrides the ReportClass naming properties so the Crystal engine finds the embedded
 * GA4-B7GROUP.rpt layout.
 */
namespace TRANSPORTMANAGEMENTSOFTWARE.TMSOFTWAREREPORTS {
    using CrystalDecisions.CrystalReports.Engine;
    
    /// <summary>
    /// Typed access to GA4-B7GROUP.rpt, loaded from embedded resources.
    /// </summary>
    public class GA4_B7GROUP : ReportClass {
        
        public GA4_B7GROUP() {
        }
        
        public override string ResourceName {
            get {
                // The file name keeps its hyphen. Only the class name uses an underscore, because
                // C# identifiers cannot contain a hyphen.
                return "GA4-B7GROUP.rpt";
            }
            set {
                // do nothing
            }
        }
        
        /// <summary>
        /// A constant true; the setter discards any assignment.
        /// </summary>
        public override bool NewGenerator {
            get {
                return true;
            }
            set {
                // do nothing
            }
        }
        
        public override string FullResourceName {
            get {
                return @"TRANSPORTMANAGEMENTSOFTWARE.TMSOFTWAREREPORTS.GA4-B7GROUP.rpt";
            }
            set {
                // do nothing
            }
        }
    }
}
