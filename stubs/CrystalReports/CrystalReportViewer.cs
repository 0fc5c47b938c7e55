// Stand-in for the Crystal Reports Windows Forms viewer (CrystalDecisions.Windows.Forms), which can't be had here.
// When ReportSource is set to a report it shows the report's content: a list of its parameters, then a
// read-only grid per data table (subreports' tables after the report's own). See ReportDocument.cs.
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;

namespace CrystalDecisions.Windows.Forms
{
    public enum ToolPanelViewType
    {
        None = 0,
        GroupTree = 1,
        ParameterPanel = 2
    }

    public class CrystalReportViewer : UserControl
    {
        object reportSource;
        readonly FlowLayoutPanel content;

        public CrystalReportViewer()
        {
            content = new FlowLayoutPanel
            {
                Name = "Content",
                Dock = DockStyle.Fill,
                FlowDirection = FlowDirection.TopDown,
                WrapContents = false,
                AutoScroll = true
            };
            Controls.Add(content);
        }

        public int ActiveViewIndex { get; set; }
        /// <summary>
        /// This property, the two after it and ToolPanelView are only stored here and change
        /// nothing shown, while the real viewer uses them to show or hide its close button, logo,
        /// refresh button and side panel.
        /// </summary>
        public bool ShowCloseButton { get; set; } = true;
        public bool ShowLogo { get; set; } = true;
        public bool ShowRefreshButton { get; set; } = true;
        public ToolPanelViewType ToolPanelView { get; set; } = ToolPanelViewType.GroupTree;

        /// <summary>The report shown (a ReportDocument), or null.</summary>
        public object ReportSource
        {
            get { return reportSource; }
            set
            {
                reportSource = value;
                ShowReport(value as ReportDocument);
            }
        }

        void ShowReport(ReportDocument report)
        {
            foreach (Control old in content.Controls.Cast<Control>().ToList())
                old.Dispose();
            content.Controls.Clear();
            if (report == null)
                return;
            int width = System.Math.Max(200, content.ClientSize.Width - 30);
            string parameters = "Report: " + report.FileName
                + (string.IsNullOrEmpty(report.SummaryInfo.ReportTitle) ? "" : "\nTitle: " + report.SummaryInfo.ReportTitle)
                + "\nParameters:"
                + string.Concat(report.ParameterValues.Select(p => "\n  " + p.Key + " = " + (p.Value is byte[] ? "<image>" : System.Convert.ToString(p.Value))));
            content.Controls.Add(new Label { Name = "Parameters", AutoSize = true, Text = parameters });
            int n = 0;
            foreach (var table in report.AllTables())
            {
                content.Controls.Add(new Label { Name = "Caption" + n, AutoSize = true, Text = table.Key, Font = new Font(Font, FontStyle.Bold) });
                var grid = new DataGridView
                {
                    Name = "Table" + n,
                    ReadOnly = true,
                    AllowUserToAddRows = false,
                    AllowUserToDeleteRows = false,
                    Width = width,
                    Height = 60 + 22 * System.Math.Min(table.Value.Rows.Count, 15),
                    DataSource = table.Value
                };
                grid.DataError += (s, e) => e.ThrowException = false;
                content.Controls.Add(grid);
                n++;
            }
        }
    }
}
