using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;

namespace TRANSPORTMANAGEMENTSOFTWARE.TMSOFTWAREREPORTS 
{
    public class BILTYDIESELDATAREPORT : ReportClass {
    public BILTYDIESELDATAREPORT() {}
    public override string ResourceName {
      get {
        return "BILTYDIESELDATAREPORT.rpt";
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
        return "TRANSPORTMANAGEMENTSOFTWARE.TMSOFTWAREREPORTS.BILTYDIESELDATAREPORT.rpt";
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
    public CrystalDecisions.CrystalReports.Engine.Section Section2 {
      get {
        return ReportDefinition.Sections[1];
      }
    }
    
    /// <summary>
    /// Gets a Section based off its Crystal naming convention where the first section is "Section1", etc.
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
    public CrystalDecisions.CrystalReports.Engine.Section GroupHeaderSection1 {
      get {
        return ReportDefinition.Sections[2];
      }
    }
    
    /// <summary>
    /// Gets a Section based off its Crystal naming convention where the first section is "Section1", etc.
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
    public CrystalDecisions.CrystalReports.Engine.Section Section3 {
      get {
        return ReportDefinition.Sections[3];
      }
    }
    
    /// <summary>
    /// Gets a Section based off its Crystal naming convention where the first section is "Section1", etc.
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
    public CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection1 {
      get {
        return ReportDefinition.Sections[4];
      }
    }
    
    /// <summary>
    /// Gets a Section based off its Crystal naming convention where the first section is "Section1", etc.
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
    public CrystalDecisions.CrystalReports.Engine.Section Section4 {
      get {
        return ReportDefinition.Sections[5];
      }
    }
    
    /// <summary>
    /// Gets a Section based off its Crystal naming convention where the first section is "Section1", etc.
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
    public CrystalDecisions.CrystalReports.Engine.Section Section5 {
      get {
        return ReportDefinition.Sections[6];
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
    public CrystalDecisions.Shared.IParameterField Parameter_SUBFIRM {
      get {
        return DataDefinition.ParameterFields[1];
      }
    }
    
    [System.ComponentModel.Browsable(false)]
    [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
    public CrystalDecisions.Shared.IParameterField Parameter_HEADER {
      get {
        return DataDefinition.ParameterFields[2];
      }
    }
    
    [System.ComponentModel.Browsable(false)]
    [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
    public CrystalDecisions.Shared.IParameterField Parameter_SNO {
      get {
        return DataDefinition.ParameterFields[3];
      }
    }
    
    [System.ComponentModel.Browsable(false)]
    [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
    public CrystalDecisions.Shared.IParameterField Parameter_SOURCE {
      get {
        return DataDefinition.ParameterFields[4];
      }
    }
    
    [System.ComponentModel.Browsable(false)]
    [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
    public CrystalDecisions.Shared.IParameterField Parameter_DESTINATION {
      get {
        return DataDefinition.ParameterFields[5];
      }
    }
    
    [System.ComponentModel.Browsable(false)]
    [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
    public CrystalDecisions.Shared.IParameterField Parameter_VEHICLENO {
      get {
        return DataDefinition.ParameterFields[6];
      }
    }
    
    [System.ComponentModel.Browsable(false)]
    [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
    public CrystalDecisions.Shared.IParameterField Parameter_TRANSPORTER {
      get {
        return DataDefinition.ParameterFields[7];
      }
    }
    
    [System.ComponentModel.Browsable(false)]
    [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
    public CrystalDecisions.Shared.IParameterField Parameter_VEHICLEPROVIDER {
      get {
        return DataDefinition.ParameterFields[8];
      }
    }
    
    [System.ComponentModel.Browsable(false)]
    [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
    public CrystalDecisions.Shared.IParameterField Parameter_BILLTO {
      get {
        return DataDefinition.ParameterFields[9];
      }
    }
  }
}
