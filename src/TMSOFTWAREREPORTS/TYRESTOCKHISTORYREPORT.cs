/*
 * Overrides ReportClass properties to point the Crystal engine at the embedded
 * TYRESTOCKHISTORYREPORT.rpt layout, with all three values fixed.
 */
namespace TRANSPORTMANAGEMENTSOFTWARE.TMSOFTWAREREPORTS {
    using CrystalDecisions.CrystalReports.Engine;
    
    /// <summary>
    /// Typed access to TYRESTOCKHISTORYREPORT.rpt, loaded from embedded resources.
    /// </summary>
    public class TYRESTOCKHISTORYREPORT : ReportClass {
        
        public TYRESTOCKHISTORYREPORT() {
        }
        
        /// <summary>
        /// The short name of the layout; assignments to it have no effect.
        /// </summary>
        public override string ResourceName {
            get {
                return "TYRESTOCKHISTORYREPORT.rpt";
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
        
        /// <summary>
        /// The fully qualified form, with the namespace put in front of the same file name.
        /// </summary>
        public override string FullResourceName {
            get {
                return @"TRANSPORTMANAGEMENTSOFTWARE.TMSOFTWAREREPORTS.TYRESTOCKHISTORYREPORT.rpt";
            }
            set {
                // do nothing
            }
        }
    }
}
