/*
 * Serves VEHICLEBILTYISSUEREPORTFIVE to the Crystal Reports cache through ICachedReport. The
 * getters fix caching on, fix logon sharing off and use the shared default timeout, and their
 * setters ignore any value given. Each CreateReport call builds a new report that takes this
 * component's Site. GetCustomizedCacheKey always returns null.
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
    /// Summary description for CachedVEHICLEBILTYISSUEREPORTFIVE.
    /// </summary>
    [ToolboxBitmapAttribute(typeof(ExportOptions), "report.bmp")]
    public class CachedVEHICLEBILTYISSUEREPORTFIVE : Component, ICachedReport
    {
        public CachedVEHICLEBILTYISSUEREPORTFIVE()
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
            // Assignments are discarded, so the value stays true.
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
                // CachedReportConstants supplies this value, and it is shared with the other
                // cached wrappers.
                return CachedReportConstants.DEFAULT_TIMEOUT;
            }
            set
            {}
        }

        public virtual ReportDocument CreateReport()
        {
            VEHICLEBILTYISSUEREPORTFIVE rpt = new VEHICLEBILTYISSUEREPORTFIVE();
			// Setting Site places the report in the same container context as the wrapper.
			rpt.Site = this.Site;
            return rpt;
        }

        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            // The request is ignored, and the result is null for every call.
            string key = null;

            return key;
        }

    }
}
