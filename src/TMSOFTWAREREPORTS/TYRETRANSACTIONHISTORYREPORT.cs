/*
 * A typed Crystal report wrapper that resolves TYRETRANSACTIONHISTORYREPORT.rpt inside the
 * assembly through the constant names returned below.
 */
namespace TRANSPORTMANAGEMENTSOFTWARE.TMSOFTWAREREPORTS {
    using CrystalDecisions.CrystalReports.Engine;
    
    /// <summary>
    /// Typed access to TYRETRANSACTIONHISTORYREPORT.rpt, loaded from embedded resources.
    /// </summary>
    public class TYRETRANSACTIONHISTORYREPORT : ReportClass {
        
        public TYRETRANSACTIONHISTORYREPORT() {
        }
        
        public override string ResourceName {
            get {
                return "TYRETRANSACTIONHISTORYREPORT.rpt";
            }
            set {
                // do nothing
            }
        }
        
        /// <summary>
        /// Fixed at true; the empty setter discards writes.
        /// </summary>
        public override bool NewGenerator {
            get {
                return true;
            }
            set {
                // do nothing
            }
        }
        
        /// <summary>
        /// The namespace and the file name joined into the resource's full name.
        /// </summary>
        public override string FullResourceName {
            get {
                return @"TRANSPORTMANAGEMENTSOFTWARE.TMSOFTWAREREPORTS.TYRETRANSACTIONHISTORYREPORT.rpt";
            }
            set {
                // do nothing
            }
        }
    }
}
