/*
 * Gives typed access to the Crystal report embedded as ISSUEPURCHASEVEHICLESUMMARYREPORT.rpt, the
 * smallest layout of the four report classes here, with 11 sections and two group levels. The base
 * ReportClass finds the report through the resource-name overrides, and the remaining getters read
 * sections and parameters by fixed index on every call.
 * CachedISSUEPURCHASEVEHICLESUMMARYREPORT.CreateReport constructs this class and copies its Site
 * onto the new instance. The three parameters keep the same positions as in the other report
 * classes.
 */
namespace TRANSPORTMANAGEMENTSOFTWARE.TMSOFTWAREREPORTS {
    
    
    /// <summary>
    /// Class mapping for ISSUEPURCHASEVEHICLESUMMARYREPORT.rpt
    /// </summary>
    public class ISSUEPURCHASEVEHICLESUMMARYREPORT : CrystalDecisions.CrystalReports.Engine.ReportClass {
        /// <summary>
        /// Empty; binding to the report file happens through ResourceName and FullResourceName.
        /// </summary>
        public ISSUEPURCHASEVEHICLESUMMARYREPORT() {
        }

        /// <summary>
        /// Gets the name of the associated report
        /// </summary>
        /// <value>The name</value>
        public override string ResourceName {
            // Bare file name of the embedded report.
            get {
                return "ISSUEPURCHASEVEHICLESUMMARYREPORT.rpt";
            }
            // Assignments are ignored, so the value never changes.
            set {
                // Do nothing
            }
        }

        /// <summary>
        /// Returns true on every read and discards whatever is assigned.
        /// </summary>
        public override bool NewGenerator {
            get {
                return true;
            }
            set {
                // Do nothing
            }
        }

        /// <summary>
        /// Gets the full name (including path) of the report's resource.
        /// </summary>
        /// <value>The name</value>
        public override string FullResourceName {
            // Must equal the manifest name of the embedded .rpt, namespace and file name joined by
            // a dot, or the report cannot be found.
            get {
                return "TRANSPORTMANAGEMENTSOFTWARE.TMSOFTWAREREPORTS.ISSUEPURCHASEVEHICLESUMMARYREPORT.rpt";
            }
            set {
                // Do nothing
            }
        }

        /// <summary>
        /// Position 0; the attributes hide every property of this kind from the property grid and
        /// from designer serialization.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section1 {
            get {
                return base.ReportDefinition.Sections[0];
            }
        }

        /// <summary>
        /// Report headers at 1 and 2, the one numbered 3 first.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section ReportHeaderSection3 {
            get {
                return base.ReportDefinition.Sections[1];
            }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section ReportHeaderSection2 {
            get {
                return base.ReportDefinition.Sections[2];
            }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section2 {
            get {
                return base.ReportDefinition.Sections[3];
            }
        }

        /// <summary>
        /// Only two group headers exist, numbered 4 and 1, at positions 4 and 5.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section GroupHeaderSection4 {
            get {
                return base.ReportDefinition.Sections[4];
            }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section GroupHeaderSection1 {
            get {
                return base.ReportDefinition.Sections[5];
            }
        }

        /// <summary>
        /// Section3 at position 6 lies between header 1 (5) and footer 1 (7).
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section3 {
            get {
                return base.ReportDefinition.Sections[6];
            }
        }

        /// <summary>
        /// Footers at 7 and 8 run 1, 4, the header order reversed, so the group 4 header and footer
        /// (4 and 8) enclose the group 1 pair.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection1 {
            get {
                return base.ReportDefinition.Sections[7];
            }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection4 {
            get {
                return base.ReportDefinition.Sections[8];
            }
        }

        /// <summary>
        /// Section4 and Section5 at 9 and 10 close the 11-section list; any change to the section
        /// count in the .rpt shifts these indices.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section4 {
            get {
                return base.ReportDefinition.Sections[9];
            }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section5 {
            get {
                return base.ReportDefinition.Sections[10];
            }
        }

        /// <summary>
        /// Parameters by position: 0, 1 and 2 map to SUBFIRM, HEADER and FIRM only while the report
        /// declares them in that order.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_SUBFIRM {
            get {
                return base.DataDefinition.ParameterFields[0];
            }
        }

        /// <summary>
        /// Index 1; no setter, only the field object is returned.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_HEADER {
            get {
                return base.DataDefinition.ParameterFields[1];
            }
        }

        /// <summary>
        /// Index 2, the final parameter read by this class.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_FIRM {
            get {
                return base.DataDefinition.ParameterFields[2];
            }
        }
    }
}
