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
    public class CachedVEHICLEPROVIDERBILTYISSUEREPORTTWO : Component, ICachedReport
    {
        /// <summary>
        /// Nothing is set up here; the report is built in CreateReport.
        /// </summary>
        public CachedVEHICLEPROVIDERBILTYISSUEREPORTTWO()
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
                // Constant true, so the viewer may keep and reuse instances of this report.
                return true ;
            }
            // Any assigned value is dropped, and the getter keeps returning true.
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
                // False keeps database logon details per user rather than shared.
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
                // Uses the common default period, which is shared by every wrapper that returns
                // this constant.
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
            // Builds a new document on each call, and the cache decides whether to reuse it.
            VEHICLEPROVIDERBILTYISSUEREPORTTWO rptDoc = new VEHICLEPROVIDERBILTYISSUEREPORTTWO();
            // Gives the report this component's site so both belong to one container; null is
            // given when the wrapper is unsited.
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
