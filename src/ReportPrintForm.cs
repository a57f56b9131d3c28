/*
 * Prints one service report through a local RDLC report in the viewer. Load fetches the report's
 * service info record, its work content and classification rows and the company record, copies
 * them into two typed tables, binds them as the 報告書 and 自社 data sources, and renders the report in
 * print layout. Load reads the report handed to the argument constructor. If a SimMesException is
 * thrown, a message is shown and the form closes with Cancel.
 */
using static ServiceInfoClient.SimMes;
using System;
using System.Linq;
using System.Windows.Forms;

namespace ServiceInfoClient
{
    /// <summary>
    /// 報告書印刷
    /// </summary>
    public partial class ReportPrintForm : Form
    {
        #region 入力/出力変数

        /// <summary>
        /// Set only by the argument constructor and read throughout Load.
        /// </summary>
        private ServiceReport report;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ReportPrintForm()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// 引数ありコンストラクタ
        /// </summary>
        public ReportPrintForm(ServiceReport item)
            : this()
        {
            this.report = item;
        }

        #endregion

        #region 定義

        /// <summary>
        /// Filled in Load; an empty item stands in when no row is stored for the report.
        /// </summary>
        private WorkContentItem workContent;
        private WorkClassificationItem workClassification;

        #endregion

        #region ReportPrintForm_Load
        /// <summary>
        /// Form Load
        /// </summary>
        private void ReportPrintForm_Load(
            object sender,
            EventArgs e
        )
        {
            try
            {
                // An empty 情報NO would match every card, so a report with no card looks none up.
                var records = string.IsNullOrEmpty(this.report.情報NO) ? null : ServiceInfoRepository.SelectRecords(0, this.report.情報NO, "", true);
                // With no card number, records is null, so null > 0 is false and a default record
                // is used.
                var record = records?.Count > 0 ? records.First() : new ServiceInfoRecord();
                // With no work content or classification row stored for the report, empty ones
                // stand in and print unticked, as the report screen shows them.
                this.workContent = WorkContentRepository.SelectRecords(0, true, false, false, false, false, false, false, false, false, false, "", this.report.報告書NO, -1).FirstOrDefault() ?? new WorkContentItem();
                this.workClassification = WorkClassificationStore.SelectRecords(0, true, false, false, false, false, false, false, "", this.report.報告書NO, -1).FirstOrDefault() ?? new WorkClassificationItem();

                var tab = new ds0001サービス情報.報告書DataTable();
                // Values are positional and must follow the column order of 報告書DataTable; adding
                // or moving a field means the same change in the table.
                tab.Rows.Add(
                    this.report.報告書NO,
                    record.納品先.取引先,
                    record.納品先.取引先部署,
                    record.納品先.取引先担当者,
                    record.依頼件名,
                    this.report.状況,
                    this.report.原因,
                    this.report.処置,
                    this.report.不良区分,
                    this.report.故障部位,
                    this.report.故障部品,
                    this.report.故障原因,
                    this.report.検査結果,
                    Filter.ToDate(this.report.完了日),
                    this.workContent.清掃,
                    this.workContent.診断,
                    this.workContent.交換,
                    this.workContent.調整,
                    this.workContent.確認,
                    this.workContent.校正,
                    this.workContent.エージング,
                    this.workContent.温度試験,
                    this.workContent.その他,
                    this.workClassification.修理,
                    this.workClassification.調査,
                    this.workClassification.増設,
                    this.workClassification.改造,
                    this.workClassification.校正,
                    this.workClassification.その他
                );
                var ds1 = new Microsoft.Reporting.WinForms.ReportDataSource();
                // The name must match the dataset name in the RDLC, or the report cannot find this
                // data.
                ds1.Name = "報告書";
                ds1.Value = tab;
                this.reportViewer.LocalReport.DataSources.Add(ds1);

                // Only the first company row is used.
                var mdata = CompanyRecordStore.SelectRecords().FirstOrDefault();
                var atab = new ds0001サービス情報.自社DataTable();
                // With no company row, 自社 is still bound but empty, so the report renders with
                // blank company fields.
                if (mdata != null)
                {
                    // The same positional rule applies here for 自社DataTable.
                    atab.Rows.Add(
                        mdata.自社名,
                        this.report.報告担当.担当者,
                        mdata.自社ZIP,
                        mdata.自社住所1,
                        mdata.自社住所2,
                        mdata.自社TEL,
                        mdata.自社FAX,
                        null
                    );
                }
                var ds2 = new Microsoft.Reporting.WinForms.ReportDataSource();
                ds2.Name = "自社";
                ds2.Value = atab;
                this.reportViewer.LocalReport.DataSources.Add(ds2);

                // Both data sources are added before the embedded resource is set and
                // RefreshReport runs, so rendering sees the filled tables.
                this.reportViewer.ProcessingMode = Microsoft.Reporting.WinForms.ProcessingMode.Local;
                this.reportViewer.LocalReport.ReportEmbeddedResource = "ServiceInfoClient.f0301R_報告書.rdlc";
                this.reportViewer.SetDisplayMode(Microsoft.Reporting.WinForms.DisplayMode.PrintLayout);
                this.reportViewer.ZoomMode = Microsoft.Reporting.WinForms.ZoomMode.PageWidth;
                this.reportViewer.RefreshReport();
            }
            catch (SimMesException)
            {
                // Only SimMesException from the lookups is handled here; the form closes with
                // Cancel so the caller knows nothing was printed.
                SimMes.Show(SimMes.MesCodes.DbcNotExistCode, this);
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
        }
        #endregion
    }
}
