/*
 * Wraps SUPPLYCREDITVEHICLEREPORT.rpt as a ReportClass, so creating it with new needs no file
 * path. The layout is read from the assembly's embedded resources.
 */
namespace TRANSPORTMANAGEMENTSOFTWARE.TMSOFTWAREREPORTS {
    using CrystalDecisions.CrystalReports.Engine;
    
    /// <summary>
    /// Typed access to SUPPLYCREDITVEHICLEREPORT.rpt, loaded from embedded resources.
    /// </summary>
    public class SUPPLYCREDITVEHICLEREPORT : ReportClass {
        
        public SUPPLYCREDITVEHICLEREPORT() {
        }
        
        public override string ResourceName {
            get {
                return "SUPPLYCREDITVEHICLEREPORT.rpt";
            }
            // Assignments are dropped, and the getter always returns the fixed name.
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
                // Built as the namespace followed by the file name.
                return @"TRANSPORTMANAGEMENTSOFTWARE.TMSOFTWAREREPORTS.SUPPLYCREDITVEHICLEREPORT.rpt";
            }
            set {
                // do nothing
            }
        }
    }
}
