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
    public class CachedVEHICLEPROVIDERBILTYISSUEREPORTONE____OLD : Component, ICachedReport
    {
        /// <summary>
        /// Nothing is initialised here; the report is created on demand in CreateReport.
        /// </summary>
        public CachedVEHICLEPROVIDERBILTYISSUEREPORTONE____OLD()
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
                // Fixed at true, so this report is always offered to the cache.
                return true ;
            }
            // Ignores the assigned value, so caching cannot be switched off through this property.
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
                // False means logon information is kept separate for each user instead of shared.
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
                // Uses the common default period, and the same constant is shared by the other
                // wrappers.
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
            // A new document is built on every call, and any reuse happens outside this method.
            VEHICLEPROVIDERBILTYISSUEREPORTONE____OLD rptDoc = new VEHICLEPROVIDERBILTYISSUEREPORTONE____OLD();
            // Passes this component's container site on to the report; when the wrapper has no
            // site, null is passed.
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
