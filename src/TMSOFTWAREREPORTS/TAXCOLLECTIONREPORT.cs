/*
 * Makes TAXCOLLECTIONREPORT.rpt available as a typed ReportClass. Overrides fix its resource name,
 * full resource name and NewGenerator flag.
 */
namespace TRANSPORTMANAGEMENTSOFTWARE.TMSOFTWAREREPORTS {
    using CrystalDecisions.CrystalReports.Engine;
    
    /// <summary>
    /// Typed access to TAXCOLLECTIONREPORT.rpt, loaded from embedded resources.
    /// </summary>
    public class TAXCOLLECTIONREPORT : ReportClass {
        
        public TAXCOLLECTIONREPORT() {
        }
        
        public override string ResourceName {
            get {
                return "TAXCOLLECTIONREPORT.rpt";
            }
            // A no-op setter: whatever is assigned, the getter still returns
            // TAXCOLLECTIONREPORT.rpt.
            set {
                // do nothing
            }
        }
        
        /// <summary>
        /// Always reports true for NewGenerator.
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
                return @"TRANSPORTMANAGEMENTSOFTWARE.TMSOFTWAREREPORTS.TAXCOLLECTIONREPORT.rpt";
            }
            set {
                // do nothing
            }
        }
    }
}
