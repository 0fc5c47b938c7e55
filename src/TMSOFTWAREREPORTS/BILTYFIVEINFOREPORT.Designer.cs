using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;

namespace TRANSPORTMANAGEMENTSOFTWARE.TMSOFTWAREREPORTS 
{
    public class BILTYFIVEINFOREPORT : ReportClass {
    public BILTYFIVEINFOREPORT() {}
    public override string ResourceName {
      get {
        return "BILTYFIVEINFOREPORT.rpt";
      }
      set {
      }
    }

    public override bool NewGenerator {
      get {
        return true;
      }
      set {
      }
    }

    public override string FullResourceName {
      get {
        return "TRANSPORTMANAGEMENTSOFTWARE.TMSOFTWAREREPORTS.BILTYFIVEINFOREPORT.rpt";
      }
      set {
      }
    }

    /// <summary>
    /// Gets a Section based off its Crystal naming convention where the first section is "Section1", etc.
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
    public CrystalDecisions.CrystalReports.Engine.Section Section1 {
      get {
        return ReportDefinition.Sections[0];
      }
    }
    
    /// <summary>
    /// Gets a Section based off its Crystal naming convention where the first section is "Section1", etc.
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
    public CrystalDecisions.CrystalReports.Engine.Section ReportHeaderSection2 {
      get {
        return ReportDefinition.Sections[1];
      }
    }
    
    /// <summary>
    /// Gets a Section based off its Crystal naming convention where the first section is "Section1", etc.
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
    public CrystalDecisions.CrystalReports.Engine.Section Section2 {
      get {
        return ReportDefinition.Sections[2];
      }
    }
    
    /// <summary>
    /// Gets a Section based off its Crystal naming convention where the first section is "Section1", etc.
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
    public CrystalDecisions.CrystalReports.Engine.Section PageHeaderSection3 {
      get {
        return ReportDefinition.Sections[3];
      }
    }
    
    /// <summary>
    /// Gets a Section based off its Crystal naming convention where the first section is "Section1", etc.
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
    public CrystalDecisions.CrystalReports.Engine.Section PageHeaderSection4 {
      get {
        return ReportDefinition.Sections[4];
      }
    }
    
    /// <summary>
    /// Gets a Section based off its Crystal naming convention where the first section is "Section1", etc.
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
    public CrystalDecisions.CrystalReports.Engine.Section PageHeaderSection2 {
      get {
        return ReportDefinition.Sections[5];
      }
    }
    
    /// <summary>
    /// Gets a Section based off its Crystal naming convention where the first section is "Section1", etc.
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
    public CrystalDecisions.CrystalReports.Engine.Section Section3 {
      get {
        return ReportDefinition.Sections[6];
      }
    }
    
    /// <summary>
    /// Gets a Section based off its Crystal naming convention where the first section is "Section1", etc.
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
    public CrystalDecisions.CrystalReports.Engine.Section Section4 {
      get {
        return ReportDefinition.Sections[7];
      }
    }
    
    /// <summary>
    /// Gets a Section based off its Crystal naming convention where the first section is "Section1", etc.
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
    public CrystalDecisions.CrystalReports.Engine.Section ReportFooterSection2 {
      get {
        return ReportDefinition.Sections[8];
      }
    }
    
    /// <summary>
    /// Gets a Section based off its Crystal naming convention where the first section is "Section1", etc.
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
    public CrystalDecisions.CrystalReports.Engine.Section ReportFooterSection3 {
      get {
        return ReportDefinition.Sections[9];
      }
    }
    
    /// <summary>
    /// Gets a Section based off its Crystal naming convention where the first section is "Section1", etc.
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
    public CrystalDecisions.CrystalReports.Engine.Section Section5 {
      get {
        return ReportDefinition.Sections[10];
      }
    }
    
    [System.ComponentModel.Browsable(false)]
    [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
    public CrystalDecisions.Shared.IParameterField Parameter_FIRM {
      get {
        return DataDefinition.ParameterFields[0];
      }
    }
    
    [System.ComponentModel.Browsable(false)]
    [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
    public CrystalDecisions.Shared.IParameterField Parameter_HEADER {
      get {
        return DataDefinition.ParameterFields[1];
      }
    }
    
    [System.ComponentModel.Browsable(false)]
    [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
    public CrystalDecisions.Shared.IParameterField Parameter_SNO {
      get {
        return DataDefinition.ParameterFields[2];
      }
    }
    
    [System.ComponentModel.Browsable(false)]
    [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
    public CrystalDecisions.Shared.IParameterField Parameter_GSTNO {
      get {
        return DataDefinition.ParameterFields[3];
      }
    }
    
    [System.ComponentModel.Browsable(false)]
    [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
    public CrystalDecisions.Shared.IParameterField Parameter_CINNO {
      get {
        return DataDefinition.ParameterFields[4];
      }
    }
    
    [System.ComponentModel.Browsable(false)]
    [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
    public CrystalDecisions.Shared.IParameterField Parameter_DRIVERLICNO {
      get {
        return DataDefinition.ParameterFields[5];
      }
    }
    
    [System.ComponentModel.Browsable(false)]
    [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
    public CrystalDecisions.Shared.IParameterField Parameter_CONSIGNEEADDRESS {
      get {
        return DataDefinition.ParameterFields[6];
      }
    }
    
    [System.ComponentModel.Browsable(false)]
    [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
    public CrystalDecisions.Shared.IParameterField Parameter_BILLTOADDRESS {
      get {
        return DataDefinition.ParameterFields[7];
      }
    }
    
    [System.ComponentModel.Browsable(false)]
    [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
    public CrystalDecisions.Shared.IParameterField Parameter_CONSGINORADDRESS {
      get {
        return DataDefinition.ParameterFields[8];
      }
    }
    
    [System.ComponentModel.Browsable(false)]
    [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
    public CrystalDecisions.Shared.IParameterField Parameter_CONSIGNEEGSTINNO {
      get {
        return DataDefinition.ParameterFields[9];
      }
    }
    
    [System.ComponentModel.Browsable(false)]
    [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
    public CrystalDecisions.Shared.IParameterField Parameter_BILLTOGSTINNO {
      get {
        return DataDefinition.ParameterFields[10];
      }
    }
    
    [System.ComponentModel.Browsable(false)]
    [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
    public CrystalDecisions.Shared.IParameterField Parameter_CONSIGNORGSTINNO {
      get {
        return DataDefinition.ParameterFields[11];
      }
    }
    
    [System.ComponentModel.Browsable(false)]
    [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
    public CrystalDecisions.Shared.IParameterField Parameter_AllowedDecimal {
      get {
        return DataDefinition.ParameterFields[12];
      }
    }
  }
}
