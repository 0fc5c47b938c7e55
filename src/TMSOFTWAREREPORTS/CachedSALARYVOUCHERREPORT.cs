/*
 * Makes the salary voucher report available to the Crystal Reports caching framework. The report
 * is marked cacheable, uses the library's default timeout and keeps database logon details
 * unshared. Each call to CreateReport gives a fresh SALARYVOUCHERREPORT. Because every setter
 * discards its value, the getters' constants hold for the life of the object.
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
    public class CachedSALARYVOUCHERREPORT : Component, ICachedReport
	{   
        public CachedSALARYVOUCHERREPORT()
        {
        }
        /// <summary>
        /// Both attributes keep the constant out of the designer's property grid and out of
        /// serialized designer code.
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
		/// A new report object is returned on every call; copying this component's Site onto it
		/// ties the report to the same container.
		/// </summary>
		public virtual ReportDocument CreateReport()
		{
            SALARYVOUCHERREPORT rptDoc = new SALARYVOUCHERREPORT();
              rptDoc.Site = this.Site;
             
            return rptDoc;
		}
		
		/// <summary>
		/// Whatever the request holds, null comes back and no custom key is supplied.
		/// </summary>
		public virtual string GetCustomizedCacheKey(RequestContext request)
		{
		    string key = null;
            
			return key;
		}
    }
}
