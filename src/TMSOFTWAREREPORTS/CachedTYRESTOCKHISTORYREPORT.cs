/*
 * Provides TYRESTOCKHISTORYREPORT to the Crystal Reports cache through ICachedReport. The cache
 * reads the three fixed properties to decide how to keep the report. It calls CreateReport
 * whenever it needs a new instance and asks GetCustomizedCacheKey for a per-request key.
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
    /// Summary description for CachedTYRESTOCKHISTORYREPORT.
    /// </summary>
    [ToolboxBitmapAttribute(typeof(ExportOptions), "report.bmp")]
    public class CachedTYRESTOCKHISTORYREPORT : Component, ICachedReport
    {
        public CachedTYRESTOCKHISTORYREPORT()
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
            // The setter discards its value, so IsCacheable reads true whatever a caller assigns.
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
                // The timeout comes from a shared constant, so changing that constant changes the
                // timeout of every wrapper that reads it.
                return CachedReportConstants.DEFAULT_TIMEOUT;
            }
            set
            {}
        }

        public virtual ReportDocument CreateReport()
        {
            TYRESTOCKHISTORYREPORT rpt = new TYRESTOCKHISTORYREPORT();
			// Copying Site gives the new report the same component site as this wrapper.
			rpt.Site = this.Site;
            return rpt;
        }

        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            // Nothing is taken from the request, so every call returns null and no custom key is
            // ever supplied.
            string key = null;

            return key;
        }

    }
}
