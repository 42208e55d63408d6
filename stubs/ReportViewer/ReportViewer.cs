// Stand-in for Microsoft.Reporting.WinForms (Microsoft's ReportViewer control), which no package
// registry here serves. It holds only what frmReport uses: it reads the data set, fields and
// parameters of the RDLC definition at ReportPath, shows the parameters and one grid row for each
// item of the matching data source, and renders the same text as a plain PDF. It lays out none of
// the definition's report items.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;

namespace Microsoft.Reporting.WinForms
{
    public enum ProcessingMode
    {
        Local,
        Remote
    }

    public class Warning
    {
        public Warning(string message)
        {
            Message = message;
        }

        public string Message { get; private set; }
    }

    public class ReportParameter
    {
        public ReportParameter(string name, string value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; private set; }

        public string Value { get; private set; }
    }

    public class ReportDataSource
    {
        public ReportDataSource(string name, object value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; private set; }

        public object Value { get; private set; }
    }

    public class LocalReport
    {
        private readonly Dictionary<string, string> _parameters = new Dictionary<string, string>();

        public LocalReport()
        {
            DataSources = new Collection<ReportDataSource>();
        }

        public string ReportPath { get; set; }

        public Collection<ReportDataSource> DataSources { get; private set; }

        /// <summary>
        /// Sets the values of parameters the definition declares; any other name is refused.
        /// </summary>
        public void SetParameters(IEnumerable<ReportParameter> parameters)
        {
            XDocument definition = null;
            try
            {
                definition = LoadDefinition();
            }
            catch
            {
                // An unreadable definition is shown by the viewer on refresh.
            }

            foreach (var parameter in parameters)
            {
                if (definition != null && !Named(definition, "ReportParameter").Contains(parameter.Name))
                    throw new ArgumentException("The report parameter '" + parameter.Name + "' is not defined in the report definition.");
                _parameters[parameter.Name] = parameter.Value;
            }
        }

        /// <summary>
        /// Renders the report as "PDF"; no other format is offered.
        /// </summary>
        public byte[] Render(string format, string deviceInfo, out string mimeType, out string encoding,
            out string fileNameExtension, out string[] streams, out Warning[] warnings)
        {
            // The ReportViewer control's LocalReport also renders formats such as Excel, Word and
            // Image, and it reads page settings from deviceInfo. This stub throws for anything but
            // PDF and ignores deviceInfo.
            if (!string.Equals(format, "PDF", StringComparison.OrdinalIgnoreCase))
                throw new NotSupportedException("Only the PDF format is rendered.");

            var content = Build();
            var lines = new List<string>(content.Parameters);
            lines.Add("");
            lines.Add(string.Join(" | ", content.Fields));
            lines.AddRange(content.Rows.Select(r => string.Join(" | ", r)));

            mimeType = "application/pdf";
            encoding = null;
            fileNameExtension = "pdf";
            streams = new string[0];
            warnings = new Warning[0];
            return Pdf(Path.GetFileNameWithoutExtension(ReportPath), lines);
        }

        internal class Content
        {
            public List<string> Parameters = new List<string>();
            public List<string> Fields = new List<string>();
            public List<string[]> Rows = new List<string[]>();
        }

        /// <summary>
        /// Reads the definition and the matching data source; throws with the reason when either
        /// is missing.
        /// </summary>
        internal Content Build()
        {
            var definition = LoadDefinition();
            var content = new Content();

            foreach (var name in Named(definition, "ReportParameter"))
            {
                string value;
                _parameters.TryGetValue(name, out value);
                content.Parameters.Add(name + ": " + value);
            }

            // Only the first DataSet element of the definition is read, so one data source feeds
            // the whole report. The ReportViewer control binds each data set the definition
            // declares to the data source of the same name.
            var dataSet = definition.Descendants().First(e => e.Name.LocalName == "DataSet");
            var dataSetName = (string)dataSet.Attribute("Name");
            var fields = dataSet.Descendants().Where(e => e.Name.LocalName == "Field")
                .Select(f => new
                {
                    Name = (string)f.Attribute("Name"),
                    DataField = f.Elements().First(e => e.Name.LocalName == "DataField").Value
                }).ToList();
            content.Fields.AddRange(fields.Select(f => f.Name));

            var source = DataSources.FirstOrDefault(s => s.Name == dataSetName);
            if (source == null)
                throw new InvalidOperationException("A data source instance has not been supplied for the data source '" + dataSetName + "'.");

            // Only an IEnumerable value gives rows here. A DataTable is accepted as a data source
            // by the ReportViewer control, but it is not IEnumerable, so in this stub it yields an
            // empty grid and an empty PDF table.
            foreach (var item in (source.Value as IEnumerable) ?? new object[0])
            {
                content.Rows.Add(fields.Select(f =>
                {
                    var property = item.GetType().GetProperty(f.DataField);
                    var value = property == null ? null : property.GetValue(item, null);
                    return Convert.ToString(value, CultureInfo.CurrentCulture);
                }).ToArray());
            }

            return content;
        }

        private XDocument LoadDefinition()
        {
            using (var stream = File.OpenRead(ReportPath))
            {
                return XDocument.Load(stream);
            }
        }

        private static List<string> Named(XDocument definition, string localName)
        {
            return definition.Descendants().Where(e => e.Name.LocalName == localName)
                .Select(e => (string)e.Attribute("Name")).ToList();
        }

        /// <summary>
        /// A PDF of the given lines in Courier, fifty lines a page.
        /// </summary>
        private static byte[] Pdf(string title, List<string> lines)
        {
            var pages = new List<List<string>>();
            lines.Insert(0, title);
            for (int i = 0; i < lines.Count; i += 50)
                pages.Add(lines.Skip(i).Take(50).ToList());

            var objects = new List<string>
            {
                "<< /Type /Catalog /Pages 2 0 R >>",
                "<< /Type /Pages /Kids [" + string.Join(" ", pages.Select((p, i) => (4 + 2 * i) + " 0 R")) + "] /Count " + pages.Count + " >>",
                "<< /Type /Font /Subtype /Type1 /BaseFont /Courier /Encoding /WinAnsiEncoding >>"
            };
            for (int i = 0; i < pages.Count; i++)
            {
                var text = new StringBuilder("BT /F1 10 Tf 40 800 Td 13 TL\n");
                foreach (var line in pages[i])
                    text.Append('(').Append(line.Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)")).Append(") Tj T*\n");
                text.Append("ET");
                objects.Add("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 3 0 R >> >> /Contents " + (5 + 2 * i) + " 0 R >>");
                objects.Add("<< /Length " + Encoding.GetEncoding(1252).GetByteCount(text.ToString()) + " >>\nstream\n" + text + "\nendstream");
            }

            var pdf = new StringBuilder("%PDF-1.4\n");
            var offsets = new List<int>();
            for (int i = 0; i < objects.Count; i++)
            {
                offsets.Add(Encoding.GetEncoding(1252).GetByteCount(pdf.ToString()));
                pdf.Append(i + 1).Append(" 0 obj\n").Append(objects[i]).Append("\nendobj\n");
            }
            var xref = Encoding.GetEncoding(1252).GetByteCount(pdf.ToString());
            pdf.Append("xref\n0 ").Append(objects.Count + 1).Append("\n0000000000 65535 f \n");
            foreach (var offset in offsets)
                pdf.Append(offset.ToString("D10")).Append(" 00000 n \n");
            pdf.Append("trailer\n<< /Size ").Append(objects.Count + 1).Append(" /Root 1 0 R >>\nstartxref\n").Append(xref).Append("\n%%EOF\n");
            return Encoding.GetEncoding(1252).GetBytes(pdf.ToString());
        }
    }

    public class ReportViewer : UserControl
    {
        private readonly ToolStrip _toolStrip = new ToolStrip();
        private readonly Label _parameters = new Label();
        private readonly DataGridView _grid = new DataGridView();

        public ReportViewer()
        {
            LocalReport = new LocalReport();
            _toolStrip.Items.Add("Refresh", null, (sender, e) =>
            {
                var args = new CancelEventArgs();
                ReportRefresh?.Invoke(this, args);
                if (!args.Cancel)
                    RefreshReport();
            });
            _parameters.Dock = DockStyle.Top;
            _parameters.AutoSize = true;
            _grid.Dock = DockStyle.Fill;
            _grid.ReadOnly = true;
            _grid.AllowUserToAddRows = false;
            _grid.RowHeadersVisible = false;
            _grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            Controls.Add(_grid);
            Controls.Add(_parameters);
            Controls.Add(_toolStrip);
        }

        public event CancelEventHandler ReportRefresh;

        public LocalReport LocalReport { get; private set; }

        /// <summary>
        /// Stored and never read in this stub, where the report always comes from LocalReport; the
        /// ReportViewer control uses ServerReport when this is Remote.
        /// </summary>
        public ProcessingMode ProcessingMode { get; set; }

        public void Clear()
        {
            _parameters.Text = "";
            _grid.Columns.Clear();
        }

        /// <summary>
        /// Shows the report, or the reason it cannot be shown.
        /// </summary>
        public void RefreshReport()
        {
            // This stub builds the content and fills the grid synchronously before returning. The
            // ReportViewer control processes the report in the background and signals the end
            // through its RenderingComplete event.
            Clear();
            try
            {
                var content = LocalReport.Build();
                _parameters.Text = string.Join(Environment.NewLine, content.Parameters);
                foreach (var field in content.Fields)
                    _grid.Columns.Add(field, field);
                foreach (var row in content.Rows)
                    _grid.Rows.Add(row.Cast<object>().ToArray());
            }
            catch (Exception ex)
            {
                _parameters.Text = ex.Message;
            }
        }
    }
}
