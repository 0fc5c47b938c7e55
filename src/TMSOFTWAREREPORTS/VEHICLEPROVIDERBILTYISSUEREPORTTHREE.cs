/*
 * Gives typed, named access to the sections and six parameter fields of an embedded Crystal
 * report, on top of ReportClass. Which report is used is fixed by the resource name overrides.
 * Each accessor reads ReportDefinition.Sections or DataDefinition.ParameterFields at a hard-coded
 * position. Instances come from the matching cached wrapper's CreateReport, which creates a new
 * one on each call and assigns it the wrapper's Site.
 */
using System.ComponentModel;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using CrystalDecisions.ReportSource;

namespace TRANSPORTMANAGEMENTSOFTWARE.TMSOFTWAREREPORTS
{
    /// <summary>
    /// Holds no fields; its only behaviour is the constant name and flag overrides plus the
    /// positional accessors below.
    /// </summary>
    public class VEHICLEPROVIDERBILTYISSUEREPORTTHREE : ReportClass
    {
        /// <summary>
        /// Constructor body is empty; everything the accessors return lives in the definition held
        /// by the base class.
        /// </summary>
        public VEHICLEPROVIDERBILTYISSUEREPORTTHREE()
        {
        }

        public override string ResourceName
        {
            // Returned unchanged on every read; the empty setter means an assignment compiles but
            // has no effect.
            get { return @"VEHICLEPROVIDERBILTYISSUEREPORTTHREE.rpt"; }
            set { }
        }

        public override bool NewGenerator
        {
            // Constant true; assignments are ignored just as for the resource names.
            get { return true ; }
            set { }
        }

        public override string FullResourceName
        {
            // The qualified name is the namespace prefix joined by a dot to the ResourceName
            // value, TRANSPORTMANAGEMENTSOFTWARE.TMSOFTWAREREPORTS plus
            // VEHICLEPROVIDERBILTYISSUEREPORTTHREE.rpt. Renaming the .rpt or changing the
            // namespace means both strings have to change together.
            get { return @"TRANSPORTMANAGEMENTSOFTWARE.TMSOFTWAREREPORTS.VEHICLEPROVIDERBILTYISSUEREPORTTHREE.rpt" ; }
            set { }
        }

        /// <summary>
        /// Hidden from the property grid and from designer serialization, as are all the accessors
        /// that follow, so none of them show up in generated designer code.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public  CrystalDecisions.CrystalReports.Engine.Section Section1
        {
            get
            {
                // Each section accessor is a plain positional lookup and the getter stores
                // nothing, so every read goes back to ReportDefinition.Sections. The index is the
                // section's place in the report layout.
                return ReportDefinition.Sections[0];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public  CrystalDecisions.CrystalReports.Engine.Section ReportHeaderSection2
        {
            get
            {
                return ReportDefinition.Sections[1];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public  CrystalDecisions.CrystalReports.Engine.Section ReportHeaderSection3
        {
            get
            {
                return ReportDefinition.Sections[2];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public  CrystalDecisions.CrystalReports.Engine.Section Section2
        {
            get
            {
                return ReportDefinition.Sections[3];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public  CrystalDecisions.CrystalReports.Engine.Section GroupHeaderSection2
        {
            get
            {
                // GroupHeaderSection2 comes before GroupHeaderSection1 in the collection, at index
                // 4 against 5, so the digit in a name is not its position.
                return ReportDefinition.Sections[4];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public  CrystalDecisions.CrystalReports.Engine.Section GroupHeaderSection1
        {
            get
            {
                return ReportDefinition.Sections[5];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public  CrystalDecisions.CrystalReports.Engine.Section GroupHeaderSection3
        {
            get
            {
                return ReportDefinition.Sections[6];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public  CrystalDecisions.CrystalReports.Engine.Section Section3
        {
            get
            {
                return ReportDefinition.Sections[7];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public  CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection3
        {
            get
            {
                // Group footers run 3, 1, 2 at indexes 8 to 10, the reverse of the header order 2,
                // 1, 3 at indexes 4 to 6.
                return ReportDefinition.Sections[8];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public  CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection1
        {
            get
            {
                return ReportDefinition.Sections[9];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public  CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection2
        {
            get
            {
                return ReportDefinition.Sections[10];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public  CrystalDecisions.CrystalReports.Engine.Section Section4
        {
            get
            {
                return ReportDefinition.Sections[11];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public  CrystalDecisions.CrystalReports.Engine.Section Section5
        {
            get
            {
                // Index 12 is the highest section index used; thirteen sections are exposed in
                // all, indexes 0 through 12.
                return ReportDefinition.Sections[12];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_SUBFIRM
        {
            get
            {
                // Parameter order here is SUBFIRM 0, HEADER 1, FIRM 2, FROMDATE 3, TODATE 4 and
                // AllowedDecimal 5. Editing the parameter list in the .rpt moves these positions,
                // and each property would then hand back a different field.
                return DataDefinition.ParameterFields[0];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_HEADER
        {
            get
            {
                return DataDefinition.ParameterFields[1];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_FIRM
        {
            get
            {
                return DataDefinition.ParameterFields[2];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_FROMDATE
        {
            get
            {
                // The accessor gives back the IParameterField itself, not its value, so values are
                // read or set through that object.
                return DataDefinition.ParameterFields[3];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_TODATE
        {
            get
            {
                return DataDefinition.ParameterFields[4];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_AllowedDecimal
        {
            get
            {
                // AllowedDecimal is the sixth parameter, index 5. Among the three report classes
                // shown, only this one exposes it.
                return DataDefinition.ParameterFields[5];
            }
        }
    }
}
