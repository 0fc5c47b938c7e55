/*
 * Maps an embedded Crystal report onto a typed ReportClass subclass that names its thirteen
 * sections and five parameter fields. The resource properties choose the .rpt. Each accessor
 * returns the item at a fixed index of ReportDefinition.Sections or
 * DataDefinition.ParameterFields. The cached wrapper for this report constructs it on demand in
 * CreateReport and hands over its Site.
 */
using System.ComponentModel;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using CrystalDecisions.ReportSource;

namespace TRANSPORTMANAGEMENTSOFTWARE.TMSOFTWAREREPORTS
{
    /// <summary>
    /// Same section and parameter layout as the OLD report class; the two differ only in the
    /// resource they name.
    /// </summary>
    public class VEHICLEPROVIDERBILTYISSUEREPORTTWO : ReportClass
    {
        /// <summary>
        /// No setup runs here; the definitions read by the accessors come from the base class.
        /// </summary>
        public VEHICLEPROVIDERBILTYISSUEREPORTTWO()
        {
        }

        public override string ResourceName
        {
            // Constant short file name. The empty setter discards assignments, so pointing this
            // class at another .rpt means changing the literal itself.
            get { return @"VEHICLEPROVIDERBILTYISSUEREPORTTWO.rpt"; }
            set { }
        }

        public override bool NewGenerator
        {
            // Reports true on every read and ignores writes.
            get { return true ; }
            set { }
        }

        public override string FullResourceName
        {
            // Must match the embedded resource's full name exactly as written, which is this
            // namespace followed by the file name from ResourceName.
            get { return @"TRANSPORTMANAGEMENTSOFTWARE.TMSOFTWAREREPORTS.VEHICLEPROVIDERBILTYISSUEREPORTTWO.rpt" ; }
            set { }
        }

        /// <summary>
        /// The two attributes keep the accessor out of the designer's property grid and out of
        /// serialized designer code; every member below carries them too.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public  CrystalDecisions.CrystalReports.Engine.Section Section1
        {
            get
            {
                // Lookup is by position in ReportDefinition.Sections. If sections are added or
                // reordered in the report designer, these indexes have to be updated to keep each
                // name pointing at the same section.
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
                // Index 4 belongs to GroupHeaderSection2 and index 5 to GroupHeaderSection1, so
                // the digit in a name does not give its order.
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
                // Footer order is 3, 1, 2 at indexes 8, 9 and 10, mirroring the header order 2, 1,
                // 3 at indexes 4, 5 and 6.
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
                // Last section index used, giving thirteen accessors for indexes 0 through 12.
                return ReportDefinition.Sections[12];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_SUBFIRM
        {
            get
            {
                // Parameters are positional like the sections: SUBFIRM 0, HEADER 1, FIRM 2,
                // FROMDATE 3 and TODATE 4. The .rpt's parameter order and these indexes must
                // agree.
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
                // Returns the IParameterField object, not a value; values are read and set through
                // that interface.
                return DataDefinition.ParameterFields[3];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_TODATE
        {
            get
            {
                // TODATE at index 4 is the last parameter. This report exposes five, with no
                // AllowedDecimal field.
                return DataDefinition.ParameterFields[4];
            }
        }
    }
}
