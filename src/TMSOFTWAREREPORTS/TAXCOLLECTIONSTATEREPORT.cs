/*
 * Gives TAXCOLLECTIONSTATEREPORT.rpt a ReportClass type of its own. The Crystal engine reads the
 * overridden names below to load the embedded layout.
 */
namespace TRANSPORTMANAGEMENTSOFTWARE.TMSOFTWAREREPORTS {
    using CrystalDecisions.CrystalReports.Engine;
    
    /// <summary>
    /// Typed access to TAXCOLLECTIONSTATEREPORT.rpt, loaded from embedded resources.
    /// </summary>
    public class TAXCOLLECTIONSTATEREPORT : ReportClass {
        
        /// <summary>
        /// Empty constructor; there is no setup beyond the base class.
        /// </summary>
        public TAXCOLLECTIONSTATEREPORT() {
        }
        
        public override string ResourceName {
            get {
                return "TAXCOLLECTIONSTATEREPORT.rpt";
            }
            set {
                // do nothing
            }
        }
        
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
                // The namespace prefix plus the file name; writes to it are discarded.
                return @"TRANSPORTMANAGEMENTSOFTWARE.TMSOFTWAREREPORTS.TAXCOLLECTIONSTATEREPORT.rpt";
            }
            set {
                // do nothing
            }
        }
    }
}
