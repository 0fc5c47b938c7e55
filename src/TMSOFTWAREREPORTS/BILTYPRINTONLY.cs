/*
 * Defines a strongly typed Crystal Reports class for the BILTYPRINTONLY.rpt layout embedded in the
 * assembly, together with a Component that lets a report cache create instances of it. A caching
 * report source reads the wrapper's fixed settings and calls CreateReport, which builds a new
 * report and passes along the wrapper's Site. The report class names its embedded resource so the
 * ReportClass base can load the layout. It exposes five sections and twenty-eight parameter fields
 * by position. A value set through one of these properties reaches whichever parameter sits at
 * that index, so the mapping is tied to the parameter order stored in the .rpt.
 */
namespace TRANSPORTMANAGEMENTSOFTWARE.TMSOFTWAREREPORTS {
    using System;
    using System.ComponentModel;
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.ReportSource;
    using CrystalDecisions.Shared;
    
    /// <summary>
    /// The icon comes from report.bmp in the assembly that holds ExportOptions. ICachedReport is
    /// the contract the cache uses to query settings and obtain fresh report objects.
    /// </summary>
    [global::System.Drawing.ToolboxBitmap(typeof(global::CrystalDecisions.Shared.ExportOptions), "report.bmp")]
    public class CachedBILTYPRINTONLY : Component, ICachedReport {
        /// <summary>
        /// The constructor does no setup, because every setting below is a fixed value and there is
        /// no state to initialise.
        /// </summary>
        public CachedBILTYPRINTONLY() {
        }
        
        /// <summary>
        /// Returns true whatever is assigned, because the setter body is empty, so the report stays
        /// cacheable.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable {
            get {
                return true;
            }
            set {
            }
        }
        
        /// <summary>
        /// Returns false and ignores assignments, so this wrapper never declares its database logon
        /// information shared.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ShareDBLogonInfo {
            get {
                return false;
            }
            set {
            }
        }
        
        /// <summary>
        /// Uses the shared CachedReportConstants.DEFAULT_TIMEOUT. A per-report timeout cannot be
        /// set through this property, because the setter discards it.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual TimeSpan CacheTimeOut {
            get {
                return CachedReportConstants.DEFAULT_TIMEOUT;
            }
            set {
            }
        }
        
        /// <summary>
        /// Creates a separate BILTYPRINTONLY on each call, so callers never receive the same report
        /// object through this method.
        /// </summary>
        public virtual ReportDocument CreateReport() {
            BILTYPRINTONLY rpt = new BILTYPRINTONLY();
            // Passing Site on gives the report the same container as this component. An unsited
            // component passes null.
            rpt.Site = this.Site;
            return rpt;
        }
        
        /// <summary>
        /// Returns null for every request, so the RequestContext is not consulted and no customized
        /// key distinguishes requests.
        /// </summary>
        public virtual string GetCustomizedCacheKey(CrystalDecisions.Shared.RequestContext request) {
            string key = null;
            return key;
        }
    }
    
    /// <summary>
    /// The ReportClass base locates and loads the embedded layout from the resource names
    /// overridden below.
    /// </summary>
    public class BILTYPRINTONLY : ReportClass {
        
        public BILTYPRINTONLY() {
        }
        
        /// <summary>
        /// File name of the embedded layout. The setter ignores assignments, which keeps the name
        /// fixed.
        /// </summary>
        public override string ResourceName {
            get {
                return "BILTYPRINTONLY.rpt";
            }
            set {
                // do nothing
            }
        }
        
        /// <summary>
        /// Fixed at true, and assignments are discarded.
        /// </summary>
        public override bool NewGenerator {
            get {
                return true;
            }
            set {
                // do nothing
            }
        }
        
        /// <summary>
        /// Manifest resource name built from the namespace and the file name. It has to match how
        /// the .rpt is embedded, or the base cannot find the layout.
        /// </summary>
        public override string FullResourceName {
            get {
                return @"TRANSPORTMANAGEMENTSOFTWARE.TMSOFTWAREREPORTS.BILTYPRINTONLY.rpt";
            }
            set {
                // do nothing
            }
        }
        /// <summary>
        /// Sections are reached by index into ReportDefinition.Sections, 0 to 4. Here each name is
        /// its index plus one, so Section1 is index 0 and Section5 is index 4.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section1 {
            get {
                return base.ReportDefinition.Sections[0];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section2 {
            get {
                return base.ReportDefinition.Sections[1];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section3 {
            get {
                return base.ReportDefinition.Sections[2];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section4 {
            get {
                return base.ReportDefinition.Sections[3];
            }
        }
        
        /// <summary>
        /// Last section, at index 4. Adding a section before it in the designer shifts which
        /// section this property returns.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section5 {
            get {
                return base.ReportDefinition.Sections[4];
            }
        }
        
        /// <summary>
        /// Parameters map to DataDefinition.ParameterFields by position, starting with SUBFIRM at
        /// 0. Reordering parameters in the .rpt changes which field each property returns.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_SUBFIRM {
            get {
                return base.DataDefinition.ParameterFields[0];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_LRNO {
            get {
                return base.DataDefinition.ParameterFields[1];
            }
        }
        
        /// <summary>
        /// LRNO and LRDATE are at 1 and 2, and VEHICLENO is at 3. Each property returns the
        /// parameter field itself, not its current value.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_LRDATE {
            get {
                return base.DataDefinition.ParameterFields[2];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_VEHICLENO {
            get {
                return base.DataDefinition.ParameterFields[3];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_CONSIGNOR {
            get {
                return base.DataDefinition.ParameterFields[4];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_CONSIGNEE {
            get {
                return base.DataDefinition.ParameterFields[5];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_FROMLOCATION {
            get {
                return base.DataDefinition.ParameterFields[6];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_TOLOCATION {
            get {
                return base.DataDefinition.ParameterFields[7];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_OWNERNAME {
            get {
                return base.DataDefinition.ParameterFields[8];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_DRIVERNAME {
            get {
                return base.DataDefinition.ParameterFields[9];
            }
        }
        
        /// <summary>
        /// The order details ORDERNO, ORDERDATE and ORDERVALUE sit at 10 to 12, after OWNERNAME and
        /// DRIVERNAME at 8 and 9.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_ORDERNO {
            get {
                return base.DataDefinition.ParameterFields[10];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_ORDERDATE {
            get {
                return base.DataDefinition.ParameterFields[11];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_ORDERVALUE {
            get {
                return base.DataDefinition.ParameterFields[12];
            }
        }
        
        /// <summary>
        /// The weight parameters occupy indexes 13 to 15 in gross, tare, net order, followed by
        /// MATERIAL at 16 and RATEPERTON at 17.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_GROSSWEIGHT {
            get {
                return base.DataDefinition.ParameterFields[13];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_TAREWEIGHT {
            get {
                return base.DataDefinition.ParameterFields[14];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_NETWEIGHT {
            get {
                return base.DataDefinition.ParameterFields[15];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_MATERIAL {
            get {
                return base.DataDefinition.ParameterFields[16];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_RATEPERTON {
            get {
                return base.DataDefinition.ParameterFields[17];
            }
        }
        
        /// <summary>
        /// FREIGHT, ADVANCE and BALANCE are three independent parameters at 18, 19 and 20. This
        /// class computes none of them from the others.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_FREIGHT {
            get {
                return base.DataDefinition.ParameterFields[18];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_ADVANCE {
            get {
                return base.DataDefinition.ParameterFields[19];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_BALANCE {
            get {
                return base.DataDefinition.ParameterFields[20];
            }
        }
        
        /// <summary>
        /// The contact parameters PHONENO, MOBILENO and EMAILID follow at 21 to 23, then FGSTINNO
        /// at 24.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_PHONENO {
            get {
                return base.DataDefinition.ParameterFields[21];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_MOBILENO {
            get {
                return base.DataDefinition.ParameterFields[22];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_EMAILID {
            get {
                return base.DataDefinition.ParameterFields[23];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_FGSTINNO {
            get {
                return base.DataDefinition.ParameterFields[24];
            }
        }
        
        /// <summary>
        /// HEADER, SNO and FIRM come last, at 25 to 27. BILTYFOURINFOREPORT puts FIRM, HEADER and
        /// SNO first, at 0 to 2, so the same names map to different indexes in the two classes.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_HEADER {
            get {
                return base.DataDefinition.ParameterFields[25];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_SNO {
            get {
                return base.DataDefinition.ParameterFields[26];
            }
        }
        
        /// <summary>
        /// Highest index exposed is 27. A parameter added to the .rpt after FIRM has no typed
        /// property and has to be reached through DataDefinition.ParameterFields.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_FIRM {
            get {
                return base.DataDefinition.ParameterFields[27];
            }
        }
    }
}
