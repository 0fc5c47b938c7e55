/*
 * Ties the embedded THSINWARDVEHICLEPROVIDERTRIPREPORT.rpt layout to a ReportClass subclass. It
 * overrides the resource names and the NewGenerator flag that the Crystal engine consults.
 */
namespace TRANSPORTMANAGEMENTSOFTWARE.TMSOFTWAREREPORTS {
    using CrystalDecisions.CrystalReports.Engine;
    
    /// <summary>
    /// Typed access to THSINWARDVEHICLEPROVIDERTRIPREPORT.rpt, loaded from embedded resources.
    /// </summary>
    public class THSINWARDVEHICLEPROVIDERTRIPREPORT : ReportClass {
        
        public THSINWARDVEHICLEPROVIDERTRIPREPORT() {
        }
        
        public override string ResourceName {
            get {
                return "THSINWARDVEHICLEPROVIDERTRIPREPORT.rpt";
            }
            // The setters on all three properties ignore their value, so each stays constant for
            // every instance.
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
                // The full resource path: the namespace followed by the .rpt file name.
                return @"TRANSPORTMANAGEMENTSOFTWARE.TMSOFTWAREREPORTS.THSINWARDVEHICLEPROVIDERTRIPREPORT.rpt";
            }
            set {
                // do nothing
            }
        }
    }
}
