/*
 * Wraps a Crystal Reports report definition as a typed ReportClass, so callers get the layout's
 * sections and parameter fields by name instead of by position. The report itself is chosen by the
 * resource name properties. Each section and parameter accessor reads the loaded ReportDefinition
 * or DataDefinition at a fixed index. The matching cached wrapper in this namespace builds
 * instances of this class in CreateReport and copies its own Site onto each one.
 */
using System.ComponentModel;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using CrystalDecisions.ReportSource;

namespace TRANSPORTMANAGEMENTSOFTWARE.TMSOFTWAREREPORTS
{
    /// <summary>
    /// Keeps no fields of its own; what it supplies to ReportClass is the constant name and
    /// generator overrides plus the positional accessors below.
    /// </summary>
    public class VEHICLEPROVIDERBILTYISSUEREPORTONE____OLD : ReportClass
    {
        /// <summary>
        /// Does no work itself; all report content comes through the base class members that the
        /// accessors below read.
        /// </summary>
        public VEHICLEPROVIDERBILTYISSUEREPORTONE____OLD()
        {
        }

        public override string ResourceName
        {
            // The file name keeps its two spaces and the " - OLD" suffix exactly as written. The
            // getter returns this constant and the empty setter drops any assigned value, so the
            // name cannot be changed at run time through this property.
            get { return @"VEHICLEPROVIDERBILTYISSUEREPORTONE  - OLD.rpt"; }
            set { }
        }

        public override bool NewGenerator
        {
            // Returns true on every read, and like the name properties its setter ignores what is
            // assigned.
            get { return true ; }
            set { }
        }

        public override string FullResourceName
        {
            // Namespace-qualified form of the resource name, with the same spacing. It has to
            // agree character for character with the name the .rpt is embedded under, or no
            // resource of that name is found.
            get { return @"TRANSPORTMANAGEMENTSOFTWARE.TMSOFTWAREREPORTS.VEHICLEPROVIDERBILTYISSUEREPORTONE  - OLD.rpt" ; }
            set { }
        }

        /// <summary>
        /// Browsable(false) keeps this accessor out of the designer property grid, and the Hidden
        /// serialization setting stops the designer writing it into generated code; every accessor
        /// below carries the same pair.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public  CrystalDecisions.CrystalReports.Engine.Section Section1
        {
            get
            {
                // Sections are looked up by position, not by name, so index 0 is whichever section
                // comes first in the .rpt layout; adding, removing or reordering sections in the
                // designer shifts what each of these properties returns.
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
                // Names do not follow index order: GroupHeaderSection2 is index 4 and
                // GroupHeaderSection1 is index 5, so go by the index a property reads, not by the
                // digit in its name.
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
                // Footers run GroupFooterSection3, 1, 2 at indexes 8, 9 and 10, which is the
                // reverse of the header order 2, 1, 3 at indexes 4 to 6.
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
                // Index 12 is the last of the thirteen sections this class exposes, indexes 0
                // through 12.
                return ReportDefinition.Sections[12];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_SUBFIRM
        {
            get
            {
                // Parameter fields are positional too: indexes 0 to 4 are SUBFIRM, HEADER, FIRM,
                // FROMDATE and TODATE. A parameter added to or reordered in the .rpt changes which
                // field each of these properties returns.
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
                // Returns the IParameterField object itself rather than a value, so callers read
                // or set its values through that interface; the property has no setter.
                return DataDefinition.ParameterFields[3];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_TODATE
        {
            get
            {
                // TODATE at index 4 is the last parameter this class exposes, five in all, with no
                // sixth accessor as in the THREE report class.
                return DataDefinition.ParameterFields[4];
            }
        }
    }
}
