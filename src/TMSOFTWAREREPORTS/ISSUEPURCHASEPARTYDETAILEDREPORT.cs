/*
 * Gives typed access to the Crystal report embedded as ISSUEPURCHASEPARTYDETAILEDREPORT.rpt. The
 * base ReportClass uses the two resource-name properties to locate the report, and every other
 * property hands back one of its sections or parameter fields by fixed position.
 * CachedISSUEPURCHASEPARTYDETAILEDREPORT.CreateReport builds an instance of this class and copies
 * its own Site onto it. The class has no fields of its own; each getter reads
 * base.ReportDefinition or base.DataDefinition on every call, so the indices used here must stay
 * in step with the layout stored in the .rpt file.
 */
namespace TRANSPORTMANAGEMENTSOFTWARE.TMSOFTWAREREPORTS {
    
    
    /// <summary>
    /// Class mapping for ISSUEPURCHASEPARTYDETAILEDREPORT.rpt
    /// </summary>
    public class ISSUEPURCHASEPARTYDETAILEDREPORT : CrystalDecisions.CrystalReports.Engine.ReportClass {
        /// <summary>
        /// Does no work beyond the base constructor; the report is tied to this class through
        /// ResourceName and FullResourceName, not through anything set here.
        /// </summary>
        public ISSUEPURCHASEPARTYDETAILEDREPORT() {
        }

        /// <summary>
        /// Gets the name of the associated report
        /// </summary>
        /// <value>The name</value>
        public override string ResourceName {
            // Returns the bare file name of the embedded report, with no namespace in front.
            get {
                return "ISSUEPURCHASEPARTYDETAILEDREPORT.rpt";
            }
            // Assignments are dropped without error, so the name cannot be redirected at run time;
            // reading it back always gives the string above.
            set {
                // Do nothing
            }
        }

        /// <summary>
        /// A fixed override: the getter returns true on every call and the empty setter discards
        /// any value assigned.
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
            // Built as namespace plus file name joined by a dot,
            // "TRANSPORTMANAGEMENTSOFTWARE.TMSOFTWAREREPORTS" + "." +
            // "ISSUEPURCHASEPARTYDETAILEDREPORT.rpt", which must equal the manifest name of the
            // embedded .rpt; renaming the namespace or the file without changing this string stops
            // the report from being found.
            get {
                return "TRANSPORTMANAGEMENTSOFTWARE.TMSOFTWAREREPORTS.ISSUEPURCHASEPARTYDETAILEDREPORT.rpt";
            }
            // Like the ResourceName setter, ignores the value so the full name stays constant.
            set {
                // Do nothing
            }
        }

        /// <summary>
        /// These two attributes, repeated on every property below, keep the property out of the
        /// property grid and stop the designer from serializing it. Only the index 0 ties Section1
        /// to a section; the property name is never checked against the section in the report.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section1 {
            get {
                return base.ReportDefinition.Sections[0];
            }
        }

        /// <summary>
        /// The two report-header entries sit at positions 1 and 2, with ReportHeaderSection3 before
        /// ReportHeaderSection2, so their order follows the report file and not their numbers.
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
        /// Six group headers fill positions 4 to 9 in the order 4, 1, 3, 2, 5, 6.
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

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section GroupHeaderSection3 {
            get {
                return base.ReportDefinition.Sections[6];
            }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section GroupHeaderSection2 {
            get {
                return base.ReportDefinition.Sections[7];
            }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section GroupHeaderSection5 {
            get {
                return base.ReportDefinition.Sections[8];
            }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section GroupHeaderSection6 {
            get {
                return base.ReportDefinition.Sections[9];
            }
        }

        /// <summary>
        /// Section3 at position 10 sits between the last group header (9) and the first group
        /// footer (11).
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section3 {
            get {
                return base.ReportDefinition.Sections[10];
            }
        }

        /// <summary>
        /// Footers fill positions 11 to 16 as 6, 5, 2, 3, 1, 4, which is the header order reversed:
        /// GroupHeaderSection6 (9) and GroupFooterSection6 (11) are the pair nearest Section3, and
        /// GroupHeaderSection4 (4) and GroupFooterSection4 (16) the pair farthest from it.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection6 {
            get {
                return base.ReportDefinition.Sections[11];
            }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection5 {
            get {
                return base.ReportDefinition.Sections[12];
            }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection2 {
            get {
                return base.ReportDefinition.Sections[13];
            }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection3 {
            get {
                return base.ReportDefinition.Sections[14];
            }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection1 {
            get {
                return base.ReportDefinition.Sections[15];
            }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection4 {
            get {
                return base.ReportDefinition.Sections[16];
            }
        }

        /// <summary>
        /// Section4 and Section5 at positions 17 and 18 are the last two, giving 19 sections in
        /// all; if the .rpt gains or loses a section, every later index shifts and these getters
        /// return a neighbouring section.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section4 {
            get {
                return base.ReportDefinition.Sections[17];
            }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section5 {
            get {
                return base.ReportDefinition.Sections[18];
            }
        }

        /// <summary>
        /// Parameters are read by position as well; 0, 1 and 2 mean SUBFIRM, HEADER and FIRM only
        /// while the .rpt declares them in that order. These properties have no setter and only
        /// return the field object.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_SUBFIRM {
            get {
                return base.DataDefinition.ParameterFields[0];
            }
        }

        /// <summary>
        /// Position 1 of ParameterFields, the middle of the three parameters read here.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_HEADER {
            get {
                return base.DataDefinition.ParameterFields[1];
            }
        }

        /// <summary>
        /// Position 2, the last of the three; the same three names sit at the same positions in the
        /// other report classes of this folder.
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
