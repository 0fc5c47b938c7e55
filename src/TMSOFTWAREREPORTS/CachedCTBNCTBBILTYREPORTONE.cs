/*
 * Exposes the CTBNCTBBILTYREPORTONE layout to the Crystal Reports caching interface as a
 * designer-friendly component. The caching engine reads the fixed settings below and calls
 * CreateReport to get a new report instance.
 */
namespace TRANSPORTMANAGEMENTSOFTWARE.TMSOFTWAREREPORTS {
    [System.Drawing.ToolboxBitmap(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
    public class CachedCTBNCTBBILTYREPORTONE : System.ComponentModel.Component, CrystalDecisions.ReportSource.ICachedReport {
        public CachedCTBNCTBBILTYREPORTONE() {
        }
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable {
            get {
                return true;
            }
            set {
            }
        }
        /// <summary>
        /// Fixed to false, so database logon information is not shared; the empty setter ignores
        /// changes.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual bool ShareDBLogonInfo {
            get {
                return false;
            }
            set {
            }
        }
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual System.TimeSpan CacheTimeOut {
            get {
                return CrystalDecisions.ReportSource.CachedReportConstants.DEFAULT_TIMEOUT;
            }
            set {
            }
        }
        /// <summary>
        /// Returns a new CTBNCTBBILTYREPORTONE each call and passes this component's Site along
        /// with it.
        /// </summary>
        public virtual CrystalDecisions.CrystalReports.Engine.ReportDocument CreateReport() {
            return new CTBNCTBBILTYREPORTONE() {
                Site = this.Site
            };
        }
        /// <summary>
        /// Always returns null; the request is never read, so no request-specific text is added to
        /// the cache key.
        /// </summary>
        public virtual string GetCustomizedCacheKey(CrystalDecisions.Shared.RequestContext request) {
            string key = null;
            return key;
        }
    }
}
