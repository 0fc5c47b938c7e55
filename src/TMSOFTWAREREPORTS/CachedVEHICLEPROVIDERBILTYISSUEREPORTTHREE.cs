using System;
using System.ComponentModel;
using System.Drawing;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;

namespace TRANSPORTMANAGEMENTSOFTWARE.TMSOFTWAREREPORTS
{
    /// <summary>
    /// Class to represent a cached version of the report. Caching a report can improve performance
    /// and scalability by storing the report in memory or some other storage media to be retrieved
    /// quickly. Caching is usually done when the same report is frequently requested. For example,
    /// multiple users may request the same report generated on entire company sales for a specific
    /// period. Rather than requerying the database for the report, you can cache it.
    /// </summary>
    [ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
    public class CachedVEHICLEPROVIDERBILTYISSUEREPORTTHREE : Component, ICachedReport
    {
        /// <summary>
        /// Nothing to initialise; the report instance is produced only by CreateReport.
        /// </summary>
        public CachedVEHICLEPROVIDERBILTYISSUEREPORTTHREE()
        {
        }

        /// <summary>
        /// This property returns true if the report is to be cached, otherwise false.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable
        {
            get
            {
                // Always true, which lets the viewer reuse instances of this report.
                return true ;
            }
            // Setting this has no effect, because the getter returns a constant.
            set
            {
            }
        }

        /// <summary>
        /// Indicates if the same database logon information is to be used for all users accessing the report
        /// </summary>
        [Browsable(false), DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public virtual bool ShareDBLogonInfo
        {
            get
            {
                // False keeps logon information per user instead of one set shared across users.
                return false ;
            }
            set
            {
            }
        }

        /// <summary>
        /// Timespan indicating how long the report should be cached, If the report has not been
        /// cached before or the age of the cached report exceeds this time limit then the report
        /// will be recached.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual TimeSpan CacheTimeOut
        {
            get
            {
                // Returns the shared default, so this report expires on the same period as the
                // other wrappers.
                return CachedReportConstants.DEFAULT_TIMEOUT ;
            }
            set
            {
            }
        }

        /// <summary>
        /// Creates an instance of the ReportDocument class.
        /// </summary>
        /// <returns>A ReportDocument object</returns>
        public virtual ReportDocument CreateReport()
        {
            // Each call constructs a separate document, and reuse is decided by the caller's
            // cache.
            VEHICLEPROVIDERBILTYISSUEREPORTTHREE rptDoc = new VEHICLEPROVIDERBILTYISSUEREPORTTHREE();
            // Copies this component's site onto the report so it joins the same container; an
            // unsited wrapper copies null.
            rptDoc.Site = Site ;
            return rptDoc ;
        }

        /// <summary>
        /// Gets a key that identifies this report
        /// </summary>
        /// <param name="request">A RequestContext object</param>
        /// <returns>Returns null</returns>
        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            // A null return value will indicate default caching
            return null ;
        }
    }
}
