/*
 * Lets the Crystal Reports cache create and hold TYRETRANSACTIONHISTORYREPORT through
 * ICachedReport. Caching is switched on and database logon sharing is switched off, and the
 * timeout comes from CachedReportConstants. CreateReport returns a new report every time it is
 * called, and no custom cache key is built.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;

namespace TRANSPORTMANAGEMENTSOFTWARE.TMSOFTWAREREPORTS
{
    /// <summary>
    /// Summary description for CachedTYRETRANSACTIONHISTORYREPORT.
    /// </summary>
    [ToolboxBitmapAttribute(typeof(ExportOptions), "report.bmp")]
    public class CachedTYRETRANSACTIONHISTORYREPORT : Component, ICachedReport
    {
        public CachedTYRETRANSACTIONHISTORYREPORT()
        {
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable
        {
            get
            {
                return true;
            }
            // The empty setter ignores the assigned value, and the setters of the other two
            // properties do the same, so all three keep their coded values.
            set
            {}
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ShareDBLogonInfo
        {
            get
            {
                return false;
            }
            set
            {}
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual TimeSpan CacheTimeOut
        {
            get
            {
                // This reads the shared default timeout, so it cannot be set for this report alone
                // without changing the getter.
                return CachedReportConstants.DEFAULT_TIMEOUT;
            }
            set
            {}
        }

        public virtual ReportDocument CreateReport()
        {
            TYRETRANSACTIONHISTORYREPORT rpt = new TYRETRANSACTIONHISTORYREPORT();
			// The new report is given this component's Site, so it shares the wrapper's container
			// context.
			rpt.Site = this.Site;
            return rpt;
        }

        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            // The request argument is never read, and null is returned every time.
            string key = null;

            return key;
        }

    }
}
