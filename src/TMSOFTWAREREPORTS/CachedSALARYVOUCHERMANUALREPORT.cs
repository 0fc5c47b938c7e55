/*
 * Makes the manual salary voucher report available to the Crystal Reports caching framework. It
 * declares the report cacheable with the library's default timeout and without shared database
 * logon details. Each time the framework asks, it creates a new SALARYVOUCHERMANUALREPORT.
 * Assignments to the three settings are discarded, so the values returned by the getters are the
 * only ones the framework ever sees.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;

namespace TRANSPORTMANAGEMENTSOFTWARE.TMSOFTWAREREPORTS
{
	[ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
    public class CachedSALARYVOUCHERMANUALREPORT : Component, ICachedReport
	{   
        public CachedSALARYVOUCHERMANUALREPORT()
        {
        }
        /// <summary>
        /// Hidden from the property grid and from designer serialization because the value cannot
        /// be changed.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool IsCacheable
		{
			get
			{
				return true;
			}
			set
			{
				// do nothing.
			}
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
			{
				// do nothing
			}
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
			{
				// do nothing.
			}
		}
        
		/// <summary>
		/// Builds a separate report object on every call and hands it this component's Site, so the
		/// report and its wrapper share one container.
		/// </summary>
		public virtual ReportDocument CreateReport()
		{
            SALARYVOUCHERMANUALREPORT rptDoc = new SALARYVOUCHERMANUALREPORT();
              rptDoc.Site = this.Site;
             
            return rptDoc;
		}
		
		/// <summary>
		/// The request is ignored and null is returned, so no custom cache key is supplied.
		/// </summary>
		public virtual string GetCustomizedCacheKey(RequestContext request)
		{
		    string key = null;
            
			return key;
		}
    }
}
