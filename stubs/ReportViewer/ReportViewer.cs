// Stand-in for Microsoft.Reporting.WinForms (ReportViewer), written from its callers in src.
// It renders no .rdlc: RefreshReport lists each data source's name and its rows as column=value
// lines in a read-only text box, so what a print job computed can be read on screen.
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;

namespace Microsoft.Reporting.WinForms
{
    public enum ProcessingMode { Local, Remote }

    public enum DisplayMode { Normal, PrintLayout }

    public enum ZoomMode { FullPage, PageWidth, Percent }

    public class ReportDataSource
    {
        public string Name { get; set; }
        public object Value { get; set; }
    }

    public class ReportDataSourceCollection : Collection<ReportDataSource>
    {
    }

    public class LocalReport
    {
        public ReportDataSourceCollection DataSources { get; } = new ReportDataSourceCollection();
        /// <summary>
        /// Never read here; the real LocalReport loads its report definition from this embedded
        /// resource.
        /// </summary>
        public string ReportEmbeddedResource { get; set; }
    }

    public class ReportViewer : UserControl
    {
        private readonly TextBox text = new TextBox
        {
            Multiline = true,
            ReadOnly = true,
            ScrollBars = ScrollBars.Both,
            WordWrap = false,
            Dock = DockStyle.Fill,
        };

        public ReportViewer()
        {
            Controls.Add(text);
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public LocalReport LocalReport { get; } = new LocalReport();
        public ProcessingMode ProcessingMode { get; set; }
        public ZoomMode ZoomMode { get; set; }
        public DisplayMode DisplayMode { get; private set; }
        /// <summary>
        /// These toolbar flags are only stored and change nothing on screen, unlike the real
        /// viewer, which hides the matching buttons.
        /// </summary>
        public bool ShowBackButton { get; set; } = true;
        public bool ShowDocumentMapButton { get; set; } = true;
        public bool ShowPageNavigationControls { get; set; } = true;
        public bool ShowParameterPrompts { get; set; } = true;
        public bool ShowStopButton { get; set; } = true;

        /// <summary>What RefreshReport last showed.</summary>
        public override string Text { get => text.Text; set => text.Text = value; }

        /// <summary>
        /// Only records the mode here; the real viewer switches to a print-layout preview.
        /// </summary>
        public void SetDisplayMode(DisplayMode mode)
        {
            DisplayMode = mode;
        }

        public void RefreshReport()
        {
            var sb = new StringBuilder();
            foreach (var ds in LocalReport.DataSources)
            {
                sb.AppendLine($"[{ds.Name}]");
                if (ds.Value is DataTable table)
                {
                    foreach (DataRow row in table.Rows)
                    {
                        foreach (DataColumn col in table.Columns)
                            sb.AppendLine($"{col.ColumnName}={row[col]}");
                        sb.AppendLine();
                    }
                }
            }
            text.Text = sb.ToString();
        }
    }
}
