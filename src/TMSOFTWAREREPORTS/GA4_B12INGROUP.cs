/*
 * Gives typed access to a Crystal Reports definition that is loaded from an embedded .rpt
 * resource, exposing its sections and parameter fields as named properties. Each property reads a
 * fixed position from the base ReportClass's ReportDefinition.Sections or
 * DataDefinition.ParameterFields. The names are therefore correct only while the .rpt keeps its
 * current order of 41 sections and 13 parameters. The resource-name and generator overrides return
 * constants and ignore assignments. CachedGA4_B12INGROUP.CreateReport creates instances of this
 * class so the report can be cached.
 */
namespace TRANSPORTMANAGEMENTSOFTWARE.TMSOFTWAREREPORTS {
    using System.ComponentModel;
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.ReportSource;
    using CrystalDecisions.Shared;
    
    
    /// <summary>
    /// The empty constructor adds nothing beyond the base ReportClass construction, so all report
    /// content comes from the resource named below.
    /// </summary>
    public class GA4_B12INGROUP : ReportClass {
        public GA4_B12INGROUP() {
        }
        
        /// <summary>
        /// This is the short resource name. It uses a hyphen where the class name has an
        /// underscore, because a hyphen cannot appear in a C# identifier.
        /// </summary>
        public override string ResourceName {
            get {
                return "GA4-B12INGROUP.rpt";
            }
            // Assignments are discarded, so the resource name can't be redirected at runtime. The
            // setters of NewGenerator and FullResourceName behave the same way.
            set {
            }
        }
        
        /// <summary>
        /// Always returns true, whatever is assigned. The base ReportClass defines what the flag
        /// controls.
        /// </summary>
        public override bool NewGenerator {
            get {
                return true;
            }
            set {
            }
        }
        
        /// <summary>
        /// This is the namespace-qualified form of ResourceName and is expected to match the
        /// manifest name of the embedded .rpt. Renaming the file, moving it or changing the
        /// namespace means updating both strings together.
        /// </summary>
        public override string FullResourceName {
            get {
                return "TRANSPORTMANAGEMENTSOFTWARE.TMSOFTWAREREPORTS.GA4-B12INGROUP.rpt";
            }
            set {
            }
        }

        /// <summary>
        /// Section accessors are positional: Section1 is index 0, the first section in the
        /// definition's order. Every section property is hidden from the property grid and from
        /// designer serialization, because its value comes from the loaded definition and is not
        /// stored state. Each get reads the collection again and keeps no reference of its own.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public Section Section1 {
            get {
                return base.ReportDefinition.Sections[0];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public Section ReportHeaderSection2 {
            get {
                return base.ReportDefinition.Sections[1];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public Section ReportHeaderSection3 {
            get {
                return base.ReportDefinition.Sections[2];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public Section ReportHeaderSection5 {
            get {
                return base.ReportDefinition.Sections[3];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public Section ReportHeaderSection6 {
            get {
                return base.ReportDefinition.Sections[4];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public Section ReportHeaderSection7 {
            get {
                return base.ReportDefinition.Sections[5];
            }
        }
        
        /// <summary>
        /// This is position 6, after ReportHeaderSection5 (3), ReportHeaderSection6 (4) and
        /// ReportHeaderSection7 (5). The numeral in a name is not its position, so reach sections
        /// through these properties rather than computing indexes from names.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public Section ReportHeaderSection4 {
            get {
                return base.ReportDefinition.Sections[6];
            }
        }
        
        /// <summary>
        /// Position 7 sits between the last report header and the first group header. Section1 at
        /// 0, Section3 at 13 and Section5 at 40 likewise mark the edges of the report-header,
        /// group-header, group-footer and report-footer runs.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public Section Section2 {
            get {
                return base.ReportDefinition.Sections[7];
            }
        }
        
        /// <summary>
        /// Group headers occupy positions 8 to 12, with numerals in the order 3, 4, 6, 1, 2.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public Section GroupHeaderSection3 {
            get {
                return base.ReportDefinition.Sections[8];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public Section GroupHeaderSection4 {
            get {
                return base.ReportDefinition.Sections[9];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public Section GroupHeaderSection6 {
            get {
                return base.ReportDefinition.Sections[10];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public Section GroupHeaderSection1 {
            get {
                return base.ReportDefinition.Sections[11];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public Section GroupHeaderSection2 {
            get {
                return base.ReportDefinition.Sections[12];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public Section Section3 {
            get {
                return base.ReportDefinition.Sections[13];
            }
        }
        
        /// <summary>
        /// Group footers occupy positions 14 to 17, with numerals in the order 2, 1, 4, 3.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public Section GroupFooterSection2 {
            get {
                return base.ReportDefinition.Sections[14];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public Section GroupFooterSection1 {
            get {
                return base.ReportDefinition.Sections[15];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public Section GroupFooterSection4 {
            get {
                return base.ReportDefinition.Sections[16];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public Section GroupFooterSection3 {
            get {
                return base.ReportDefinition.Sections[17];
            }
        }
        
        /// <summary>
        /// Report footers run from 18 to 39, twenty-two sections whose numerals follow no order.
        /// Inserting, deleting or reordering a section in the .rpt shifts every later index,
        /// including Section5 at 40. Every property after the change would then return a different
        /// section than its name says.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public Section ReportFooterSection2 {
            get {
                return base.ReportDefinition.Sections[18];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public Section ReportFooterSection5 {
            get {
                return base.ReportDefinition.Sections[19];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public Section ReportFooterSection8 {
            get {
                return base.ReportDefinition.Sections[20];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public Section ReportFooterSection11 {
            get {
                return base.ReportDefinition.Sections[21];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public Section ReportFooterSection12 {
            get {
                return base.ReportDefinition.Sections[22];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public Section ReportFooterSection7 {
            get {
                return base.ReportDefinition.Sections[23];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public Section ReportFooterSection15 {
            get {
                return base.ReportDefinition.Sections[24];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public Section ReportFooterSection16 {
            get {
                return base.ReportDefinition.Sections[25];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public Section ReportFooterSection17 {
            get {
                return base.ReportDefinition.Sections[26];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public Section ReportFooterSection13 {
            get {
                return base.ReportDefinition.Sections[27];
            }
        }
        
        /// <summary>
        /// For example, ReportFooterSection6 is index 28 while ReportFooterSection5 is index 19.
        /// Neighbouring numerals can be far apart.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public Section ReportFooterSection6 {
            get {
                return base.ReportDefinition.Sections[28];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public Section ReportFooterSection18 {
            get {
                return base.ReportDefinition.Sections[29];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public Section ReportFooterSection19 {
            get {
                return base.ReportDefinition.Sections[30];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public Section ReportFooterSection14 {
            get {
                return base.ReportDefinition.Sections[31];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public Section ReportFooterSection9 {
            get {
                return base.ReportDefinition.Sections[32];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public Section ReportFooterSection10 {
            get {
                return base.ReportDefinition.Sections[33];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public Section ReportFooterSection23 {
            get {
                return base.ReportDefinition.Sections[34];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public Section ReportFooterSection24 {
            get {
                return base.ReportDefinition.Sections[35];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public Section ReportFooterSection25 {
            get {
                return base.ReportDefinition.Sections[36];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public Section ReportFooterSection26 {
            get {
                return base.ReportDefinition.Sections[37];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public Section ReportFooterSection27 {
            get {
                return base.ReportDefinition.Sections[38];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public Section ReportFooterSection3 {
            get {
                return base.ReportDefinition.Sections[39];
            }
        }
        
        /// <summary>
        /// This is the last position, 40, so the definition is expected to hold 41 sections in this
        /// order.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public Section Section5 {
            get {
                return base.ReportDefinition.Sections[40];
            }
        }

        /// <summary>
        /// Parameter accessors use the same positional scheme over DataDefinition.ParameterFields,
        /// with indexes 0 to 12. Each one returns the field object itself, not its current value.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_FIRM {
            get {
                return base.DataDefinition.ParameterFields[0];
            }
        }
        
        /// <summary>
        /// Positions 1 and 2 hold BILLHEADER and BILLFOOTER. Like the section properties, each
        /// accessor reads the collection fresh on every call.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_BILLHEADER {
            get {
                return base.DataDefinition.ParameterFields[1];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_BILLFOOTER {
            get {
                return base.DataDefinition.ParameterFields[2];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_OTHERINFO {
            get {
                return base.DataDefinition.ParameterFields[3];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_PHONENO {
            get {
                return base.DataDefinition.ParameterFields[4];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_EMAILID {
            get {
                return base.DataDefinition.ParameterFields[5];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_IMAGEPATH {
            get {
                return base.DataDefinition.ParameterFields[6];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_PRINTIMAGE {
            get {
                return base.DataDefinition.ParameterFields[7];
            }
        }
        
        /// <summary>
        /// MOBILENO at 8 is separated from PHONENO at 4 by EMAILID, IMAGEPATH and PRINTIMAGE, so
        /// related fields are not next to each other in the parameter order.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_MOBILENO {
            get {
                return base.DataDefinition.ParameterFields[8];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_SNO {
            get {
                return base.DataDefinition.ParameterFields[9];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_SUBFIRM {
            get {
                return base.DataDefinition.ParameterFields[10];
            }
        }
        
        /// <summary>
        /// FGSTINNO at 11 follows SUBFIRM at 10. Adding a parameter ahead of them in the .rpt would
        /// move both.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_FGSTINNO {
            get {
                return base.DataDefinition.ParameterFields[11];
            }
        }
        
        /// <summary>
        /// This is the last parameter, position 12, and the only one in mixed case. Lookup is by
        /// position alone, so these property names need not match the parameter names in the .rpt.
        /// A reordered parameter list would silently bind each property to a different field.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_AllowedDecimalW {
            get {
                return base.DataDefinition.ParameterFields[12];
            }
        }
    }
}
