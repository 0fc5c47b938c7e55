namespace TRANSPORTMANAGEMENTSOFTWARE.TMSOFTWAREREPORTS {
    
    
    /// <summary>
    /// Cached Report for ISSUEPURCHASEVEHICLESUMMARYREPORT.rpt.
    /// </summary>
    [System.Drawing.ToolboxBitmap(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
    public class CachedISSUEPURCHASEVEHICLESUMMARYREPORT : System.ComponentModel.Component, CrystalDecisions.ReportSource.ICachedReport {
        /// <summary>
        /// This holds no state. Each report comes from CreateReport.
        /// </summary>
        public CachedISSUEPURCHASEVEHICLESUMMARYREPORT() {
        }

        /// <summary>
        /// Indicates if this report is a shared cache report of if it is a non-shared cache of report.
        /// Returning true indicates it is a shared cache report, else it is a non-shared cache report. 
        /// </summary>
        /// <value><c>true</c> if this instance is cacheable; otherwise, <c>false</c>.</value>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable {
            get {
                return true;
            }
            set {
                // Do nothing
            }
        }

        /// <summary>
        /// Indicates if this report is going to share the logon information that is passed via CrystalReportViewer
        /// or if it is going to perform its own logon using the information provided in its report file.
        /// </summary>
        /// <value><c>true</c> if [share database log on information]; otherwise, <c>false</c>.</value>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual bool ShareDBLogonInfo {
            get {
                // Credentials set on the viewer are not applied. The logon saved in the .rpt is
                // used.
                return false;
            }
            set {
                // Do nothing
            }
        }

        /// <summary>
        /// The length of the cache time out. 
        /// </summary>
        /// <value>The cache timeout.</value>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual System.TimeSpan CacheTimeOut {
            get {
                // This uses the library's default timeout. The setter ignores writes, so it cannot
                // be tuned per instance.
                return CrystalDecisions.ReportSource.CachedReportConstants.DEFAULT_TIMEOUT;
            }
            set {
                // Do nothing
            }
        }

        /// <summary>
        /// Creates the report.
        /// </summary>
        /// <returns></returns>
        public virtual CrystalDecisions.CrystalReports.Engine.ReportDocument CreateReport() {
            ISSUEPURCHASEVEHICLESUMMARYREPORT report = new ISSUEPURCHASEVEHICLESUMMARYREPORT();
            // Passing on this component's Site gives the new report the same container and
            // services.
            report.Site = this.Site;
            return report;
        }

        /// <summary>
        /// Gets the custom cache key.
        /// </summary>
        /// <param name="request">The current request context</param>
        /// <returns></returns>
        public virtual string GetCustomizedCacheKey(CrystalDecisions.Shared.RequestContext request) {
            // Null supplies no custom key, so the library's default cache key applies.
            return null;
        }
    }
}
