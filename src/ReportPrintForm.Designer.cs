using Microsoft.Reporting.WinForms;
using System.ComponentModel;
using System.Drawing;

namespace ServiceInfoClient
{
    partial class ReportPrintForm
    {
        private IContainer components = null;
        private ReportViewer reportViewer;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.reportViewer = new Microsoft.Reporting.WinForms.ReportViewer();
            this.SuspendLayout();
            //
            // reportViewer
            //
            this.reportViewer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.reportViewer.LocalReport.ReportEmbeddedResource = "";
            this.reportViewer.Location = new Point(0, 0);
            this.reportViewer.Name = "reportViewer";
            this.reportViewer.ShowBackButton = false;
            this.reportViewer.ShowDocumentMapButton = false;
            this.reportViewer.ShowPageNavigationControls = false;
            this.reportViewer.ShowParameterPrompts = false;
            this.reportViewer.ShowStopButton = false;
            this.reportViewer.Size = new Size(534, 261);
            this.reportViewer.TabIndex = 0;
            //
            // ReportPrintForm
            //
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new Size(534, 261);
            this.Controls.Add(this.reportViewer);
            this.Icon = global::ServiceInfoClient.Properties.Resources.sim;
            this.Name = "ReportPrintForm";
            this.Text = "報告書印刷";
            this.Load += new System.EventHandler(this.ReportPrintForm_Load);
            this.ResumeLayout(false);
        }
    }
}
