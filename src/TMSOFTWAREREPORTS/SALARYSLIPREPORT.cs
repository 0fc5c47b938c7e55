/*
 * Ties the embedded SALARYSLIPREPORT.rpt layout to a ReportClass subclass. It exposes the layout's
 * sections and parameter fields as named properties: eight section properties and twelve parameter
 * properties. Every accessor reads by position from ReportDefinition.Sections or
 * DataDefinition.ParameterFields, so a name is only correct while the layout keeps that order. The
 * parameter properties return the field objects themselves, and parameter values are read or set
 * through those objects. The cached wrapper's CreateReport is one place in this document that
 * creates instances of this class.
 */
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System.ComponentModel;

namespace TRANSPORTMANAGEMENTSOFTWARE.TMSOFTWAREREPORTS
{
    /// <summary>
    /// Summary description for SALARYSLIPREPORT.
    /// </summary>
    public class SALARYSLIPREPORT : ReportClass
    {
        public SALARYSLIPREPORT() : base()
        {
        }
        
		/// <summary>
		/// The short file name of the layout; an assignment is ignored, so the name stays fixed for
		/// this class.
		/// </summary>
		public override string ResourceName
		{
			get
			{
				return "SALARYSLIPREPORT.rpt";
			}
			set
			{
				// do nothing
			}
		}
		
		/// <summary>
		/// Always reports true to the base class; setting it has no effect.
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
        /// The namespace-qualified name the base class uses to find the embedded layout, so it has
        /// to match the resource's name in the assembly.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "TRANSPORTMANAGEMENTSOFTWARE.TMSOFTWAREREPORTS.SALARYSLIPREPORT.rpt";
            }
            set
            {
                // do nothing
            }
        }
        
		/// <summary>
		/// The Browsable and DesignerSerializationVisibility attributes on this and every accessor
		/// below hide it from the property grid and keep the designer from writing it into
		/// serialized code.
		/// </summary>
		[Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section1
        {
            get
            {
                // Position 0 in the layout's section list; moving a section in the .rpt file
                // changes which object this returns.
                return this.ReportDefinition.Sections[0];
            }
        }
        
		/// <summary>
		/// Despite its number, ReportHeaderSection4 sits at index 1, ahead of ReportHeaderSection3
		/// at index 2; the index, not the name, decides which section comes back.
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
        public CrystalDecisions.CrystalReports.Engine.Section ReportHeaderSection3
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
                // ReportHeaderSection2 comes after both of the higher-numbered header sections, at
                // index 3.
                return this.ReportDefinition.Sections[3];
            }
        }
        
		[Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section2
        {
            get
            {
                // Section2 through Section5 take the remaining positions, 4 to 7, in numeric
                // order.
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
                // Index 7 is the eighth and last section position read by this class.
                return this.ReportDefinition.Sections[7];
            }
        }
        
		/// <summary>
		/// The parameter accessors from here on map positions 0 to 11 of
		/// DataDefinition.ParameterFields; adding, removing or reordering parameters in the layout
		/// changes what each name returns.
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
                // EMPSALARY at index 5 follows EMPNAME at 4.
                return this.DataDefinition.ParameterFields[5];
            }
        }
        
		[Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_DATE
        {
            get
            {
                // DATE, MONTH and YEAR occupy consecutive positions 6, 7 and 8.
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
                // SESSION at index 9 comes after the three date-related parameters.
                return this.DataDefinition.ParameterFields[9];
            }
        }
        
		[Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_EMPDESIG
        {
            get
            {
                // EMPDESIG is at index 10, apart from the other employee parameters at 3 to 5.
                return this.DataDefinition.ParameterFields[10];
            }
        }
        
		[Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_REPORTHEADER
        {
            get
            {
                // Index 11 is the twelfth and last parameter; it is a different field from HEADER
                // at index 1.
                return this.DataDefinition.ParameterFields[11];
            }
        }
    }
}
