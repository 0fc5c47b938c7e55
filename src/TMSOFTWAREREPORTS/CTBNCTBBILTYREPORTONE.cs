/*
 * Binds the CTBNCTBBILTYREPORTONE.rpt layout to a ReportClass type by overriding the name
 * properties the Crystal engine reads when loading it.
 */
namespace TRANSPORTMANAGEMENTSOFTWARE.TMSOFTWAREREPORTS {
    using CrystalDecisions.CrystalReports.Engine;
    
    /// <summary>
    /// Typed access to CTBNCTBBILTYREPORTONE.rpt, loaded from embedded resources.
    /// </summary>
    public class CTBNCTBBILTYREPORTONE : ReportClass {
        
        /// <summary>
        /// Nothing to set up; loading is driven by the overridden properties.
        /// </summary>
        public CTBNCTBBILTYREPORTONE() {
        }
        
        public override string ResourceName {
            get {
                return "CTBNCTBBILTYREPORTONE.rpt";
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
                return @"TRANSPORTMANAGEMENTSOFTWARE.TMSOFTWAREREPORTS.CTBNCTBBILTYREPORTONE.rpt";
            }
            // The ignored setter keeps the full resource name fixed for every instance.
            set {
                // do nothing
            }
        }
    }
}
