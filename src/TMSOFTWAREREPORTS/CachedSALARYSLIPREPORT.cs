/*
 * Makes the salary slip report available to the Crystal Reports caching framework through
 * ICachedReport. It declares the report cacheable, uses the library's default cache timeout and
 * does not share database logon details. Each time the framework asks for a report, it builds a
 * fresh SALARYSLIPREPORT. The setters discard whatever is assigned, so none of these settings can
 * change at runtime.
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
    public class CachedSALARYSLIPREPORT : Component, ICachedReport
	{   
        public CachedSALARYSLIPREPORT()
        {
        }
        /// <summary>
        /// The Browsable and DesignerSerializationVisibility attributes keep these fixed values out
        /// of the property grid and out of designer-saved code.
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
		/// Each call returns a new report instance, and giving it this component's Site lets it
		/// reach the same container services.
		/// </summary>
		public virtual ReportDocument CreateReport()
		{
            SALARYSLIPREPORT rptDoc = new SALARYSLIPREPORT();
              rptDoc.Site = this.Site;
             
            return rptDoc;
		}
		
		/// <summary>
		/// Returning null means no custom key is supplied, whatever the request contains.
		/// </summary>
		public virtual string GetCustomizedCacheKey(RequestContext request)
		{
		    string key = null;
            
			return key;
		}
    }
}
