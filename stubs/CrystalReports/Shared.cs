// Stand-in for the Crystal Reports shared types (CrystalDecisions.Shared and CrystalDecisions.ReportSource),
// which can't be had here: only the names the program uses, see ReportDocument.cs.
using System;
using CrystalDecisions.CrystalReports.Engine;

namespace CrystalDecisions.Shared
{
    public enum ExportFormatType
    {
        NoFormat = 0,
        PortableDocFormat = 5
    }

    public enum PaperOrientation
    {
        DefaultPaperOrientation = 0,
        Portrait = 1,
        Landscape = 2
    }

    /// <summary>Named only by the generated report classes (a toolbox bitmap).</summary>
    public class ExportOptions
    {
    }

    public interface IParameterField
    {
    }

    /// <summary>Passed to ICachedReport.GetCustomizedCacheKey; carries nothing here.</summary>
    public class RequestContext
    {
    }
}

namespace CrystalDecisions.ReportSource
{
    public interface ICachedReport
    {
        bool IsCacheable { get; set; }
        bool ShareDBLogonInfo { get; set; }
        TimeSpan CacheTimeOut { get; set; }
        ReportDocument CreateReport();
        string GetCustomizedCacheKey(CrystalDecisions.Shared.RequestContext request);
    }

    public static class CachedReportConstants
    {
        public static readonly TimeSpan DEFAULT_TIMEOUT = TimeSpan.FromHours(6);
    }
}
