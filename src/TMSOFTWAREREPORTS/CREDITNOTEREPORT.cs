/*
 * Subclasses the Crystal Reports ReportClass and overrides its resource properties, so the engine
 * loads CREDITNOTEREPORT.rpt from this assembly.
 */
namespace TRANSPORTMANAGEMENTSOFTWARE.TMSOFTWAREREPORTS {
    using CrystalDecisions.CrystalReports.Engine;
    
    /// <summary>
    /// Typed access to CREDITNOTEREPORT.rpt, loaded from embedded resources.
    /// </summary>
    public class CREDITNOTEREPORT : ReportClass {
        
        public CREDITNOTEREPORT() {
        }
        
        public override string ResourceName {
            get {
                return "CREDITNOTEREPORT.rpt";
            }
            // Writes are ignored, so the resource name cannot be changed at run time.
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
        /// The namespace plus the file name, the form an embedded resource is found under.
        /// </summary>
        public override string FullResourceName {
            get {
                return @"TRANSPORTMANAGEMENTSOFTWARE.TMSOFTWAREREPORTS.CREDITNOTEREPORT.rpt";
            }
            set {
                // do nothing
            }
        }
    }
}
