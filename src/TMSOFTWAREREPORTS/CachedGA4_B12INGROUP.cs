/*
 * Wraps the GA4_B12INGROUP report as a cacheable component. CreateReport builds a new report
 * instance that carries this component's Site. The fixed property values tell the caching layer to
 * cache the report, not to share database logon info, and to use the default timeout.
 */
namespace TRANSPORTMANAGEMENTSOFTWARE.TMSOFTWAREREPORTS {
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using CrystalDecisions.ReportSource;
    using CrystalDecisions.Shared;

    [ToolboxBitmapAttribute(typeof(ExportOptions), "report.bmp")]
    public class CachedGA4_B12INGROUP : Component, ICachedReport {
        public CachedGA4_B12INGROUP() {
        }

        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable {
            // The matching setter throws its value away, so caching stays on whatever is assigned.
            get {
                return true;
            }
            set {
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public virtual bool ShareDBLogonInfo {
            get {
                return false;
            }
            set {
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public virtual TimeSpan CacheTimeOut {
            get {
                return CachedReportConstants.DEFAULT_TIMEOUT;
            }
            set {
            }
        }

        public virtual CrystalDecisions.CrystalReports.Engine.ReportDocument CreateReport() {
            GA4_B12INGROUP rpt = new GA4_B12INGROUP();
            // Copying Site places the new report in the same container as this component.
            rpt.Site = this.Site;
            return rpt;
        }
        
        /// <summary>
        /// Returns null, so this class supplies no custom cache key of its own.
        /// </summary>
        public virtual string GetCustomizedCacheKey(RequestContext request) {
            return null;
        }
    }
}
