/*
 * Subclasses ReportClass for the VEHICLEPROVIDERBILTYISSUEREPORTFOUR.rpt layout. The overridden
 * properties below give the engine its short and fully qualified resource names.
 */
namespace TRANSPORTMANAGEMENTSOFTWARE.TMSOFTWAREREPORTS {
    using CrystalDecisions.CrystalReports.Engine;
    
    /// <summary>
    /// Typed access to VEHICLEPROVIDERBILTYISSUEREPORTFOUR.rpt, loaded from embedded resources.
    /// </summary>
    public class VEHICLEPROVIDERBILTYISSUEREPORTFOUR : ReportClass {
        
        /// <summary>
        /// No work here; all behaviour comes from the base class and the overrides below.
        /// </summary>
        public VEHICLEPROVIDERBILTYISSUEREPORTFOUR() {
        }
        
        public override string ResourceName {
            get {
                return "VEHICLEPROVIDERBILTYISSUEREPORTFOUR.rpt";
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
                return @"TRANSPORTMANAGEMENTSOFTWARE.TMSOFTWAREREPORTS.VEHICLEPROVIDERBILTYISSUEREPORTFOUR.rpt";
            }
            // The setter ignores assignments, keeping the full name constant.
            set {
                // do nothing
            }
        }
    }
}
