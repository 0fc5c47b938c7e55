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
    public class CachedVEHICLEPROVIDERBILTYISSUEREPORTFOUR : Component, ICachedReport
    {
        /// <summary>
        /// Nothing is set up here; the report document is built only when CreateReport is called.
        /// </summary>
        public CachedVEHICLEPROVIDERBILTYISSUEREPORTFOUR()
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
                // Always true, so the viewer may reuse instances of this report instead of
                // building one per request.
                return true ;
            }
            // Assignments are discarded, so the getter above never changes.
            set
            {
            }
        }

        /// <summary>
        /// Indicates if the same database logon information is to be used for all users accessing the report
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ShareDBLogonInfo
        {
            get
            {
                // False keeps database logon details per user rather than shared between users.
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
                // The period comes from the shared constant, so changing it there changes every
                // wrapper that returns it.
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
            // Every call builds a fresh instance; whether one is reused is left to the caching
            // layer.
            VEHICLEPROVIDERBILTYISSUEREPORTFOUR rptDoc = new VEHICLEPROVIDERBILTYISSUEREPORTFOUR();
            // Hands this component's site to the new report so both sit in the same container; an
            // unsited wrapper passes null.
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
