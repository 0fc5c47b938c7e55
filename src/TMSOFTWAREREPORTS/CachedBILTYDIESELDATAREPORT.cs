/*
 * Wraps the BILTYDIESELDATAREPORT class as a component that the Crystal Reports caching interface
 * can ask for report instances and cache settings. Each call to CreateReport builds a new report
 * object carrying this component's Site, while the other members return fixed values.
 */
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using CrystalDecisions.ReportSource;

namespace TRANSPORTMANAGEMENTSOFTWARE.TMSOFTWAREREPORTS {
    
    
    [System.Drawing.ToolboxBitmapAttribute(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
    public class CachedBILTYDIESELDATAREPORT : System.ComponentModel.Component, ICachedReport
    {
        public CachedBILTYDIESELDATAREPORT()
        {
        }

        /// <summary>
        /// Always reports true, and the empty setter discards any assigned value.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable
        {
            get
            {
                return true;
            }
            set
            {
            }
        }
        
        /// <summary>
        /// Fixed at false for every instance, because the empty setter ignores assignments.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual bool ShareDBLogonInfo
        {
            get
            {
                return false;
            }
            set
            {
            }
        }

        /// <summary>
        /// Hands back the library's shared default timeout constant instead of a per-report value,
        /// and assignments are ignored.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual System.TimeSpan CacheTimeOut
        {
            get
            {
                return CachedReportConstants.DEFAULT_TIMEOUT;
            }
            set
            {
            }
        }

        public virtual ReportDocument CreateReport()
        {
            // A new report object is built on each call and given this wrapper's Site, so it sits
            // in the same container as its wrapper.
            return new BILTYDIESELDATAREPORT()
            {
                Site = base.Site
            };
}

        /// <summary>
        /// The request argument is never read, so every request gets the same null key.
        /// </summary>
        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            string key = null;
            return key; // return null to opt-out of report caching
        }
  }

}
