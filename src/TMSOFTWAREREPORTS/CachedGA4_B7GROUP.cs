using System;
using System.Resources;
using System.ComponentModel;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Windows.Forms;
namespace TRANSPORTMANAGEMENTSOFTWARE.TMSOFTWAREREPORTS
{
	[System.Drawing.ToolboxBitmap(typeof(ExportOptions), "report.bmp")]	
	///<summary>
	///Class to be used by ReportAppServer to host this report
	/// </summary>
	public class CachedGA4_B7GROUP: System.ComponentModel.Component, ICachedReport
	{
		/// <summary>
		/// IsCacheable, ShareDBLogonInfo and CacheTimeOut below have empty setters, so any value
		/// assigned to them is ignored.
		/// </summary>
		public CachedGA4_B7GROUP()
		{
		}
		/// <summary>
		/// Specifies if the report content should be cached.
		/// </summary>
		[Browsable(false)] 
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
		public virtual bool IsCacheable{get {return true;} set { } }

		/// <summary>
		/// Shares the logon info between main and subreports.
		/// </summary>
		[Browsable(false)] 
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
		public virtual bool ShareDBLogonInfo{get {return false;} set { } }

		/// <summary>
		/// Defines how long to keep the content in the cache
		/// </summary>
		[Browsable(false)] 
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
		public virtual TimeSpan CacheTimeOut{get {return CachedReportConstants.DEFAULT_TIMEOUT;} set{}} 

		
		/// <summary>
		/// The method the child class must override for creating the report.
		/// </summary>
		/// <returns>Instance of the report to be cached.</returns>
		public virtual ReportDocument CreateReport()
		{
			// Each call builds a new GA4_B7GROUP and gives it this component's Site, so the report
			// shares its wrapper's container.
			return new GA4_B7GROUP(){Site = this.Site};;
		}

		/// <summary>
		/// Always returns null and never reads request, so no custom cache key is supplied.
		/// </summary>
		public virtual string GetCustomizedCacheKey(RequestContext request)
		{
			string key = null;
			return key;
		}		

	}
}
