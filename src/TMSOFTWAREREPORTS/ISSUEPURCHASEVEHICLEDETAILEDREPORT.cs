/*
 * Gives typed access to the Crystal report embedded as ISSUEPURCHASEVEHICLEDETAILEDREPORT.rpt. The
 * base ReportClass locates the report through ResourceName and FullResourceName, and every other
 * getter reads a section or parameter field by fixed position from base.ReportDefinition or
 * base.DataDefinition on each call. No state is kept in the class itself, so correctness depends
 * only on the indices matching the section and parameter order saved in the .rpt. The layout has
 * 15 sections with four group levels and the same three parameters, in the same order, as the
 * party reports.
 */
namespace TRANSPORTMANAGEMENTSOFTWARE.TMSOFTWAREREPORTS {
    
    
    /// <summary>
    /// Class mapping for ISSUEPURCHASEVEHICLEDETAILEDREPORT.rpt
    /// </summary>
    public class ISSUEPURCHASEVEHICLEDETAILEDREPORT : CrystalDecisions.CrystalReports.Engine.ReportClass {
        /// <summary>
        /// No setup of its own; the report is bound through the resource-name overrides below.
        /// </summary>
        public ISSUEPURCHASEVEHICLEDETAILEDREPORT() {
        }

        /// <summary>
        /// Gets the name of the associated report
        /// </summary>
        /// <value>The name</value>
        public override string ResourceName {
            // File name of the embedded report, without namespace.
            get {
                return "ISSUEPURCHASEVEHICLEDETAILEDREPORT.rpt";
            }
            // Setting this has no effect; the name is fixed to the string above.
            set {
                // Do nothing
            }
        }

        /// <summary>
        /// Always true; the empty setter throws away any assigned value.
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
            // Namespace, a dot and the file name; the string must equal the manifest resource name
            // of the embedded .rpt, so renaming either side without this string breaks the lookup.
            get {
                return "TRANSPORTMANAGEMENTSOFTWARE.TMSOFTWAREREPORTS.ISSUEPURCHASEVEHICLEDETAILEDREPORT.rpt";
            }
            // Ignores assignment, keeping the full name constant.
            set {
                // Do nothing
            }
        }

        /// <summary>
        /// Index 0 of the section list; the two attributes keep this and every following property
        /// out of the property grid and out of designer serialization.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section1 {
            get {
                return base.ReportDefinition.Sections[0];
            }
        }

        /// <summary>
        /// The report-header entries are at 1 and 2, with number 3 before number 2.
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

        /// <summary>
        /// Section2 holds position 3, the last entry before the group headers begin.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section2 {
            get {
                return base.ReportDefinition.Sections[3];
            }
        }

        /// <summary>
        /// Group headers fill positions 4 to 7 in the order 1, 3, 2, 4, which differs from the
        /// party detailed report, so the same property name points at a different index there.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section GroupHeaderSection1 {
            get {
                return base.ReportDefinition.Sections[4];
            }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section GroupHeaderSection3 {
            get {
                return base.ReportDefinition.Sections[5];
            }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section GroupHeaderSection2 {
            get {
                return base.ReportDefinition.Sections[6];
            }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section GroupHeaderSection4 {
            get {
                return base.ReportDefinition.Sections[7];
            }
        }

        /// <summary>
        /// Section3 at position 8 separates the last group header (7) from the first group footer
        /// (9).
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section3 {
            get {
                return base.ReportDefinition.Sections[8];
            }
        }

        /// <summary>
        /// Footers at 9 to 12 run 4, 2, 3, 1, the reverse of the header order: GroupHeaderSection4
        /// (7) and GroupFooterSection4 (9) are the pair nearest Section3, GroupHeaderSection1 (4)
        /// and GroupFooterSection1 (12) the pair farthest from it.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection4 {
            get {
                return base.ReportDefinition.Sections[9];
            }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection2 {
            get {
                return base.ReportDefinition.Sections[10];
            }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection3 {
            get {
                return base.ReportDefinition.Sections[11];
            }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection1 {
            get {
                return base.ReportDefinition.Sections[12];
            }
        }

        /// <summary>
        /// Section4 and Section5 end the list at 13 and 14, so the report has 15 sections; a
        /// section added or removed earlier in the .rpt moves every later index.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section4 {
            get {
                return base.ReportDefinition.Sections[13];
            }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section5 {
            get {
                return base.ReportDefinition.Sections[14];
            }
        }

        /// <summary>
        /// Parameters are fetched by position, so 0, 1 and 2 mean SUBFIRM, HEADER and FIRM only
        /// while the report keeps that declaration order.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_SUBFIRM {
            get {
                return base.DataDefinition.ParameterFields[0];
            }
        }

        /// <summary>
        /// Position 1; read-only, returning the field object itself.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_HEADER {
            get {
                return base.DataDefinition.ParameterFields[1];
            }
        }

        /// <summary>
        /// Position 2, the last of the three parameters exposed here.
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
