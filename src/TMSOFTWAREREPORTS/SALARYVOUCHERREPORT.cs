/*
 * Ties the embedded SALARYVOUCHERREPORT.rpt layout to a ReportClass subclass. It offers eight
 * section properties and twelve parameter properties over that layout. Each one reads by index
 * from ReportDefinition.Sections or DataDefinition.ParameterFields, so its name matches its object
 * only while the .rpt keeps that order. The parameter properties hand back the field objects
 * themselves, and values are read or set on them. CachedSALARYVOUCHERREPORT.CreateReport creates
 * instances of this class.
 */
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System.ComponentModel;

namespace TRANSPORTMANAGEMENTSOFTWARE.TMSOFTWAREREPORTS
{
    /// <summary>
    /// Summary description for SALARYVOUCHERREPORT.
    /// </summary>
    public class SALARYVOUCHERREPORT : ReportClass
    {
        public SALARYVOUCHERREPORT() : base()
        {
        }
        
		/// <summary>
		/// The short file name of the layout, fixed because assignments are discarded.
		/// </summary>
		public override string ResourceName
		{
			get
			{
				return "SALARYVOUCHERREPORT.rpt";
			}
			set
			{
				// do nothing
			}
		}
		
		/// <summary>
		/// Always true for the base class; setting it does nothing.
		/// </summary>
		public override bool NewGenerator
		{
			get
			{
				return true;
			}
			set
			{
				// do nothing
			}
		}

        /// <summary>
        /// The qualified name the base class uses to find the embedded layout; it has to match the
        /// name under which the resource is stored in the assembly.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "TRANSPORTMANAGEMENTSOFTWARE.TMSOFTWAREREPORTS.SALARYVOUCHERREPORT.rpt";
            }
            set
            {
                // do nothing
            }
        }
        
		/// <summary>
		/// Every accessor from here down carries these attributes, so none of them appears in the
		/// property grid or in designer-serialized code.
		/// </summary>
		[Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section1
        {
            get
            {
                // Index 0 of the layout's sections.
                return this.ReportDefinition.Sections[0];
            }
        }
        
		/// <summary>
		/// In this report ReportHeaderSection4 is at index 1 and ReportHeaderSection5 at index 2;
		/// the numbers in the names do not follow the positions.
		/// </summary>
		[Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section ReportHeaderSection4
        {
            get
            {
                return this.ReportDefinition.Sections[1];
            }
        }
        
		[Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section ReportHeaderSection5
        {
            get
            {
                return this.ReportDefinition.Sections[2];
            }
        }
        
		[Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section ReportHeaderSection2
        {
            get
            {
                // ReportHeaderSection2 comes after the other two header sections, at index 3.
                return this.ReportDefinition.Sections[3];
            }
        }
        
		[Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section2
        {
            get
            {
                // Section2 to Section5 cover positions 4 through 7.
                return this.ReportDefinition.Sections[4];
            }
        }
        
		[Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section3
        {
            get
            {
                return this.ReportDefinition.Sections[5];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section4
        {
            get
            {
                return this.ReportDefinition.Sections[6];
            }
        }
        
		[Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section5
        {
            get
            {
                // The eighth section position, the last one read here.
                return this.ReportDefinition.Sections[7];
            }
        }
        
		/// <summary>
		/// Positions 0 to 11 of the parameter list back the accessors from here on; reordering
		/// parameters in the .rpt silently swaps what the names return.
		/// </summary>
		[Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_FIRM
        {
            get
            {
                return this.DataDefinition.ParameterFields[0];
            }
        }
        
		[Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_HEADER
        {
            get
            {
                return this.DataDefinition.ParameterFields[1];
            }
        }
        
		[Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_SNO
        {
            get
            {
                return this.DataDefinition.ParameterFields[2];
            }
        }
        
		[Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_EMPCODE
        {
            get
            {
                // For example, EMPCODE is the fourth parameter in the layout, so it reads
                // ParameterFields[3].
                return this.DataDefinition.ParameterFields[3];
            }
        }
        
		[Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_EMPNAME
        {
            get
            {
                return this.DataDefinition.ParameterFields[4];
            }
        }
        
		[Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_EMPSALARY
        {
            get
            {
                // EMPSALARY is at index 5, right after EMPNAME.
                return this.DataDefinition.ParameterFields[5];
            }
        }
        
		[Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_DATE
        {
            get
            {
                // DATE, MONTH and YEAR sit at positions 6, 7 and 8.
                return this.DataDefinition.ParameterFields[6];
            }
        }
        
		[Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_MONTH
        {
            get
            {
                return this.DataDefinition.ParameterFields[7];
            }
        }
        
		[Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_YEAR
        {
            get
            {
                return this.DataDefinition.ParameterFields[8];
            }
        }
        
		[Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_SESSION
        {
            get
            {
                // SESSION is at index 9.
                return this.DataDefinition.ParameterFields[9];
            }
        }
        
		[Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_EMPDESIG
        {
            get
            {
                // EMPDESIG at index 10 follows SESSION rather than the other employee fields.
                return this.DataDefinition.ParameterFields[10];
            }
        }
        
		[Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_REPORTHEADER
        {
            get
            {
                // Index 11 holds the last of the twelve parameters; it is a different field from
                // HEADER at index 1.
                return this.DataDefinition.ParameterFields[11];
            }
        }
    }
}
