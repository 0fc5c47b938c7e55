/*
 * Wraps VEHICLEBILTYISSUEOTHERREPORT for the Crystal Reports cache through ICachedReport. The
 * cache checks IsCacheable, ShareDBLogonInfo and CacheTimeOut, which are always true, false and
 * the shared default. It then calls CreateReport to build a new instance and calls
 * GetCustomizedCacheKey, which gives no custom key.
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
    /// Summary description for CachedVEHICLEBILTYISSUEOTHERREPORT.
    /// </summary>
    [ToolboxBitmapAttribute(typeof(ExportOptions), "report.bmp")]
    public class CachedVEHICLEBILTYISSUEOTHERREPORT : Component, ICachedReport
    {
        public CachedVEHICLEBILTYISSUEOTHERREPORT()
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
            // The value is dropped, so setting IsCacheable to false does not turn caching off.
            set
            {}
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ShareDBLogonInfo
        {
            get
            {
                // The getter is fixed at false, and the empty setter means no caller can turn
                // sharing on.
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
                return CachedReportConstants.DEFAULT_TIMEOUT;
            }
            set
            {}
        }

        public virtual ReportDocument CreateReport()
        {
            VEHICLEBILTYISSUEOTHERREPORT rpt = new VEHICLEBILTYISSUEOTHERREPORT();
			// The fresh report takes over this wrapper's Site before it is returned.
			rpt.Site = this.Site;
            return rpt;
        }

        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            // No key is built from the request, so the method always returns null.
            string key = null;

            return key;
        }

    }
}
