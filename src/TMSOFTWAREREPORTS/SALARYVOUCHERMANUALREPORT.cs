/*
 * Ties the embedded SALARYVOUCHERMANUALREPORT.rpt layout to a ReportClass subclass. It exposes
 * eight sections and twelve parameter fields of that layout as named properties. Each accessor
 * looks its object up by position in ReportDefinition.Sections or DataDefinition.ParameterFields,
 * so the names stay correct only while the layout keeps the same order. The parameter properties
 * return the field objects themselves, and values are read or set through them.
 * CachedSALARYVOUCHERMANUALREPORT.CreateReport creates instances of this class.
 */
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System.ComponentModel;

namespace TRANSPORTMANAGEMENTSOFTWARE.TMSOFTWAREREPORTS
{
    /// <summary>
    /// Summary description for SALARYVOUCHERMANUALREPORT.
    /// </summary>
    public class SALARYVOUCHERMANUALREPORT : ReportClass
    {
        public SALARYVOUCHERMANUALREPORT() : base()
        {
        }
        
		/// <summary>
		/// The layout's short file name; a setter that ignores its value keeps it fixed.
		/// </summary>
		public override string ResourceName
		{
			get
			{
				return "SALARYVOUCHERMANUALREPORT.rpt";
			}
			set
			{
				// do nothing
			}
		}
		
		/// <summary>
		/// Fixed at true for the base class; an assignment changes nothing.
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
        /// The base class locates the embedded layout by this qualified name, so it must match the
        /// resource name in the assembly.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "TRANSPORTMANAGEMENTSOFTWARE.TMSOFTWAREREPORTS.SALARYVOUCHERMANUALREPORT.rpt";
            }
            set
            {
                // do nothing
            }
        }
        
		/// <summary>
		/// Like every accessor after it, this one is hidden from the property grid and from
		/// designer serialization.
		/// </summary>
		[Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section1
        {
            get
            {
                // The first position in the section list; the layout file decides which section
                // that is.
                return this.ReportDefinition.Sections[0];
            }
        }
        
		/// <summary>
		/// Here ReportHeaderSection3 sits at index 1 and ReportHeaderSection4 at index 2; the
		/// lookup goes by position, whatever the name says.
		/// </summary>
		[Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section ReportHeaderSection3
        {
            get
            {
                return this.ReportDefinition.Sections[1];
            }
        }
        
		[Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section ReportHeaderSection4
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
                // ReportHeaderSection2 follows both of them, at index 3.
                return this.ReportDefinition.Sections[3];
            }
        }
        
		[Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section2
        {
            get
            {
                // Section2 to Section5 fill positions 4 to 7 in order.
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
                // The eighth and last section position used by this class.
                return this.ReportDefinition.Sections[7];
            }
        }
        
		/// <summary>
		/// The parameter accessors from here on map positions 0 to 11; if a parameter is inserted
		/// in the layout, every name after it points one field too early.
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
                // For example, EMPCODE is fourth in the layout's parameter list and so reads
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
                // EMPSALARY at index 5 follows the employee code and name at 3 and 4.
                return this.DataDefinition.ParameterFields[5];
            }
        }
        
		[Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_DATE
        {
            get
            {
                // DATE, MONTH and YEAR take positions 6, 7 and 8.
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
                // EMPDESIG at index 10 is kept apart from the other employee fields.
                return this.DataDefinition.ParameterFields[10];
            }
        }
        
		[Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_REPORTHEADER
        {
            get
            {
                // The twelfth parameter, at index 11; it is separate from HEADER at index 1.
                return this.DataDefinition.ParameterFields[11];
            }
        }
    }
}
