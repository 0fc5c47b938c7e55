// Stand-in for the Crystal Reports engine (CrystalDecisions.CrystalReports.Engine), which can't be had here.
// It is no renderer: the .rpt layout is never read (Load only keeps the file name). A report keeps the file
// name it loaded, its parameter values and its data tables (and those of its subreports), and shows them as
// plain content: file name, title, parameters, then each table's rows.
// PrintToPrinter writes that content as a text file into the printer folder (environment variable
// TMS_PRINTER_DIR, default $TMPDIR/tms-printer), the stand-in for the printer; ExportToDisk(PortableDocFormat,
// path) writes it as a real PDF through iTextSharp.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using CrystalDecisions.Shared;

namespace CrystalDecisions.CrystalReports.Engine
{
    public class ReportDocument : Component
    {
        static int printCount;
        readonly Dictionary<string, object> parameterValues = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        readonly List<DataTable> tables = new List<DataTable>();
        ReportDefinition reportDefinition;
        DataDefinition dataDefinition;
        Subreports subreports;

        public ReportDocument()
        {
            SummaryInfo = new SummaryInfo();
            PrintOptions = new PrintOptions();
        }

        /// <summary>The file name given to Load (the .rpt itself is not read).</summary>
        public string FileName { get; private set; }

        /// <summary>Read-only view of the values given to SetParameterValue, by parameter name.</summary>
        public IReadOnlyDictionary<string, object> ParameterValues => parameterValues;

        /// <summary>Read-only view of the tables given to SetDataSource.</summary>
        public IReadOnlyList<DataTable> Tables => tables.AsReadOnly();

        public SummaryInfo SummaryInfo { get; }
        public PrintOptions PrintOptions { get; }
        public ReportDefinition ReportDefinition => reportDefinition ?? (reportDefinition = new ReportDefinition());
        public DataDefinition DataDefinition => dataDefinition ?? (dataDefinition = new DataDefinition());
        public Subreports Subreports => subreports ?? (subreports = new Subreports());

        internal string SubreportName { get; set; }

        public virtual void Load(string filename)
        {
            FileName = filename;
        }

        public void SetDataSource(DataTable dataTable)
        {
            tables.Clear();
            tables.Add(dataTable);
        }

        public void SetDataSource(DataSet dataSet)
        {
            tables.Clear();
            tables.AddRange(dataSet.Tables.Cast<DataTable>());
        }

        public void SetParameterValue(string name, object val)
        {
            parameterValues[name] = val;
        }

        public void PrintToPrinter(int nCopies, bool collated, int startPageN, int endPageN)
        {
            string dir = Environment.GetEnvironmentVariable("TMS_PRINTER_DIR");
            if (string.IsNullOrEmpty(dir))
                dir = Path.Combine(Path.GetTempPath(), "tms-printer");
            Directory.CreateDirectory(dir);
            string name = ShortName(FileName ?? ReportName) + "-" + DateTime.Now.ToString("yyyyMMdd-HHmmss-fff")
                + "-" + Interlocked.Increment(ref printCount) + ".txt";
            File.WriteAllText(Path.Combine(dir, name),
                "Printer: " + PrintOptions.PrinterName + Environment.NewLine + "Copies: " + nCopies + Environment.NewLine + ContentText);
        }

        public void ExportToDisk(ExportFormatType formatType, string fileName)
        {
            if (formatType != ExportFormatType.PortableDocFormat)
                throw new NotSupportedException("This stand-in exports PortableDocFormat only.");
            using (var stream = new FileStream(fileName, FileMode.Create))
            {
                var document = new iTextSharp.text.Document(iTextSharp.text.PageSize.A4);
                iTextSharp.text.pdf.PdfWriter.GetInstance(document, stream);
                document.Open();
                var font = iTextSharp.text.FontFactory.GetFont(iTextSharp.text.FontFactory.COURIER, 8);
                foreach (string line in ContentText.Split(new[] { Environment.NewLine }, StringSplitOptions.None))
                    document.Add(new iTextSharp.text.Paragraph(line.Length == 0 ? " " : line, font));
                document.Close();
            }
        }

        public virtual void Close()
        {
        }

        /// <summary>The report's content as text: file name, title, parameters, then each table's rows (subreports after).</summary>
        public string ContentText
        {
            get
            {
                var text = new StringBuilder();
                AppendContent(text, "");
                return text.ToString();
            }
        }

        internal virtual string ReportName => SubreportName;

        /// <summary>Each table with its caption, this report's first, then its subreports'.</summary>
        internal IEnumerable<KeyValuePair<string, DataTable>> AllTables(string prefix = "")
        {
            for (int i = 0; i < tables.Count; i++)
                yield return new KeyValuePair<string, DataTable>(prefix + "Table " + (i + 1) + ": " + tables[i].TableName + " (" + tables[i].Rows.Count + " rows)", tables[i]);
            if (subreports != null)
                foreach (ReportDocument sub in subreports.Loaded)
                    foreach (var t in sub.AllTables(prefix + sub.SubreportName + " "))
                        yield return t;
        }

        void AppendContent(StringBuilder text, string indent)
        {
            text.Append(indent).Append("Report: ").AppendLine(FileName ?? ReportName);
            if (!string.IsNullOrEmpty(SummaryInfo.ReportTitle))
                text.Append(indent).Append("Title: ").AppendLine(SummaryInfo.ReportTitle);
            text.Append(indent).AppendLine("Parameters:");
            foreach (var p in parameterValues)
                text.Append(indent).Append("  ").Append(p.Key).Append(" = ").AppendLine(CellText(p.Value));
            for (int i = 0; i < tables.Count; i++)
            {
                DataTable table = tables[i];
                text.Append(indent).Append("Table ").Append(i + 1).Append(": ").Append(table.TableName)
                    .Append(" (").Append(table.Rows.Count).AppendLine(" rows)");
                text.Append(indent).Append("  ").AppendLine(string.Join(" | ", table.Columns.Cast<DataColumn>().Select(c => c.ColumnName)));
                foreach (DataRow row in table.Rows)
                    text.Append(indent).Append("  ").AppendLine(string.Join(" | ", row.ItemArray.Select(CellText)));
            }
            if (subreports != null)
                foreach (ReportDocument sub in subreports.Loaded)
                    sub.AppendContent(text, indent + "    ");
        }

        static string CellText(object value)
        {
            if (value is byte[] bytes)
                return "<" + bytes.Length + " bytes>";
            return value == null || value == DBNull.Value ? "" : Convert.ToString(value);
        }

        static string ShortName(string path)
        {
            if (string.IsNullOrEmpty(path))
                return "report";
            // The program names Windows paths (C:\...\X.rpt); take the last part whichever separator it uses.
            string name = path.Substring(path.LastIndexOfAny(new[] { '\\', '/' }) + 1);
            int dot = name.LastIndexOf('.');
            return dot > 0 ? name.Substring(0, dot) : name;
        }
    }

    /// <summary>Base of the report classes generated from .rpt files.</summary>
    public class ReportClass : ReportDocument
    {
        public virtual string ResourceName { get; set; }
        public virtual bool NewGenerator { get; set; }
        public virtual string FullResourceName { get; set; }
        internal override string ReportName => ResourceName;
    }

    /// <summary>A report's subreports by position, made when first asked for.</summary>
    public class Subreports
    {
        readonly List<ReportDocument> items = new List<ReportDocument>();

        internal Subreports()
        {
        }

        internal IEnumerable<ReportDocument> Loaded => items;

        public ReportDocument this[int index]
        {
            get
            {
                while (items.Count <= index)
                    items.Add(new ReportDocument { SubreportName = "Subreport " + items.Count });
                return items[index];
            }
        }
    }

    public class SummaryInfo
    {
        public string ReportTitle { get; set; }
    }

    public class PrintOptions
    {
        public string PrinterName { get; set; }
        public PaperOrientation PaperOrientation { get; set; }
    }

    public class ReportDefinition
    {
        public Sections Sections { get; } = new Sections();
    }

    public class Section
    {
    }

    /// <summary>Sections by position, made when first asked for (the .rpt layout is not read).</summary>
    public class Sections
    {
        readonly List<Section> items = new List<Section>();

        public Section this[int index]
        {
            get
            {
                while (items.Count <= index)
                    items.Add(new Section());
                return items[index];
            }
        }
    }

    public class DataDefinition
    {
        public ParameterFieldDefinitions ParameterFields { get; } = new ParameterFieldDefinitions();
    }

    public class ParameterFieldDefinition : IParameterField
    {
    }

    /// <summary>Parameter fields by position, made when first asked for (the .rpt is not read).</summary>
    public class ParameterFieldDefinitions
    {
        readonly List<ParameterFieldDefinition> items = new List<ParameterFieldDefinition>();

        public ParameterFieldDefinition this[int index]
        {
            get
            {
                while (items.Count <= index)
                    items.Add(new ParameterFieldDefinition());
                return items[index];
            }
        }
    }
}
