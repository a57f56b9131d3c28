/*
 * Shows a print preview of one quotation in a report viewer. On load it finds the service card for
 * the quotation's 情報NO and takes the billing terms from the partner master, falling back to the
 * company record for any term that is empty. It then totals the detail amounts, works out tax
 * under the partner's tax unit and rounding rules, and fills three data tables that the embedded
 * report reads by name before it renders. When no quotation is supplied, a message is shown
 * instead.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;

namespace ServiceInfoClient
{
    public partial class EstimatePrintForm : Form
    {
        #region フィールド

        /// <summary>
        /// Set only by the constructor that takes an estimate; it stays null with the parameterless
        /// one, and Load then shows a message instead of a report.
        /// </summary>
        private Estimate Item;

        #endregion

        #region 開発用

        public EstimatePrintForm()
        {
            InitializeComponent();
        }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// Chains to the parameterless constructor so that the controls exist before the quotation
        /// is stored.
        /// </summary>
        public EstimatePrintForm(Estimate item) : this()
        {
            Item = item;
        }
        #endregion

        #region イベント処理

        private void EstimatePrintForm_Load(object sender, EventArgs e)
        {
            if (Item != null)
            {
                // An empty 情報NO would match every card, so a quotation without one finds none.
                List<ServiceInfoRecord> cards = string.IsNullOrEmpty(Item.情報NO) ? null : ServiceInfoRepository.SelectRecords(ID: 0, 情報NO: Item.情報NO);
                // If no card matches, a blank record stands in, so the customer and subject fields
                // on the header come from it. If several match, the first is used.
                ServiceInfoRecord card = cards?.Count > 0 ? cards.First() : new ServiceInfoRecord();
                // The card keeps only the billing party's name and address; its billing terms
                // come from the partner master by its code.
                TradingPartner billing = TradingPartnerRepository.SelectRecords(0, card.請求先.取引先CD).FirstOrDefault(p => p.取引先CD == card.請求先.取引先CD) ?? card.請求先;
                // Each of the four terms below falls back to the first company record when the
                // partner's value is null or empty.
                String tax_unitCD = billing?.課税単位CD;
                if (String.IsNullOrEmpty(tax_unitCD))
                {
                    tax_unitCD = CompanyRecordStore.SelectRecords().First().課税単位CD;
                }
                String round_typeCD = billing?.税端数処理CD;
                if (String.IsNullOrEmpty(round_typeCD))
                {
                    round_typeCD = CompanyRecordStore.SelectRecords().First().税端数処理CD;
                }
                String payment_period = billing?.支払期限;
                if (String.IsNullOrEmpty(payment_period))
                {
                    payment_period = CompanyRecordStore.SelectRecords().First().支払期限;
                }
                String payment_method = billing?.支払方法;
                if (String.IsNullOrEmpty(payment_method))
                {
                    payment_method = CompanyRecordStore.SelectRecords().First().支払方法;
                }

                // Uses the first rate that applies to today's date, or 0.08 when none is returned.
                List<TaxRate> rates = TaxRateRepository.SelectRecords(適用日E: DateTime.Now.ToShortDateString());
                decimal tax = rates?.Count > 0 ? rates.First().税率 : 0.08m;
                // These amounts feed only the subtotal and tax. The printed rows are queried again
                // further down with 削除: 0.
                List<EstimateDetail> details = EstimateDetailRepository.SelectRecords(見積NO: Item.見積NO);
                decimal sales = details.Sum(itm => itm.金額);
                decimal vat = 0;
                // Unit "00" rounds the tax on each line and then adds the results; any other unit
                // rounds once on the total. For two lines of 105 at 0.08 with round-half rounding,
                // per-line tax is 8 + 8 = 16, while tax on the total is 16.8, which rounds to 17.
                if (tax_unitCD == "00")
                {
                    if (round_typeCD == "00")
                    {
                        // Rounding code "00" rounds halves away from zero, so 8.5 becomes 9 and
                        // not 8. Code "01" rounds up, and any other code rounds down.
                        vat = details.Sum(itm => Math.Round(itm.金額 * tax, MidpointRounding.AwayFromZero));
                    }
                    else if (round_typeCD == "01")
                    {
                        vat = details.Sum(itm => Math.Ceiling(itm.金額 * tax));
                    }
                    else
                    {
                        vat = details.Sum(itm => Math.Floor(itm.金額 * tax));
                    }
                }
                else
                {
                    if (round_typeCD == "00")
                    {
                        vat = Math.Round(sales * tax, MidpointRounding.AwayFromZero);
                    }
                    else if (round_typeCD == "01")
                    {
                        vat = Math.Ceiling(sales * tax);
                    }
                    else
                    {
                        vat = Math.Floor(sales * tax);
                    }
                }

                var dt_header = new ds0001サービス情報.見積固定DataTable();
                // Values are added by position, so their order must match the column order of the
                // header table. For expiry and delivery, code "9999" prints the stored date as a
                // long date; otherwise the stored text is printed.
                dt_header.Rows.Add(
                        card.得意先.取引先,
                        card.得意先.取引先部署,
                        card.得意先.取引先担当者,
                        card.得意先.取引先ZIP,
                        card.得意先.取引先住所1,
                        card.得意先.取引先住所2,
                        card.得意先.取引先TEL,
                        card.得意先.取引先FAX,
                        sales,
                        vat,
                        sales + vat,
                        Item.見積日.IsDateString() ? Item.見積日.ToDate() : null,
                        Item.見積NO,
                        card.依頼件名,
                        Item.見積有効期限CD == "9999" ? Item.見積有効期限日.ToLongDateString() : Item.見積有効期限,
                        Item.納期CD != "9999" ? Item.納期 : Item.納期日.ToLongDateString(),
                        payment_period,
                        payment_method,
                        Item.備考
                    );

                // The data source name has to match the dataset name inside the embedded report,
                // or that dataset gets no data.
                var rds1 = new ReportDataSource();
                rds1.Name = "ヘッダ";
                rds1.Value = dt_header;
                reportViewer.LocalReport.DataSources.Add(rds1);

                CompanyInfo company_Item = CompanyRecordStore.SelectRecords().First();
                var dt_self = new ds0001サービス情報.自社DataTable();
                if (company_Item != null)
                {
                    // The contact person comes from the quotation's own staff member rather than
                    // from the company record, and the last column is left null.
                    dt_self.Rows.Add(
                            company_Item.自社名,
                            Item.見積担当.担当者,
                            company_Item.自社ZIP,
                            company_Item.自社住所1,
                            company_Item.自社住所2,
                            company_Item.自社TEL,
                            company_Item.自社FAX,
                            null
                        );
                }

                var rds2 = new ReportDataSource();
                rds2.Name = "自社";
                rds2.Value = dt_self;
                reportViewer.LocalReport.DataSources.Add(rds2);

                var dt_detail = new ds0001サービス情報.見積詳細DataTable();
                // Only rows with 削除 equal to 0 are printed.
                foreach (EstimateDetail detail_Item in EstimateDetailRepository.SelectRecords(見積NO: Item.見積NO, 削除: 0))
                {
                    dt_detail.Rows.Add(
                            detail_Item.行NO,
                            detail_Item.品番,
                            detail_Item.図番,
                            detail_Item.型名,
                            detail_Item.品名,
                            detail_Item.数量,
                            detail_Item.単位,
                            detail_Item.単価,
                            detail_Item.金額
                        );
                }

                var rds3 = new ReportDataSource();
                rds3.Name = "詳細";
                rds3.Value = dt_detail;
                reportViewer.LocalReport.DataSources.Add(rds3);

                // Every data source is added before the report is set and refreshed, so the first
                // render already has all three tables.
                reportViewer.ProcessingMode = ProcessingMode.Local;
                reportViewer.LocalReport.ReportEmbeddedResource = "ServiceInfoClient.f0201R_見積.rdlc";
                reportViewer.SetDisplayMode(DisplayMode.PrintLayout);
                reportViewer.ZoomMode = ZoomMode.FullPage;
                reportViewer.RefreshReport();
            }
            else
            {
                // Reached when the form was opened without a quotation.
                SimMes.Show(SimMes.MesCodes.DbcNotExistCode, this, 0);
            }
        }
        #endregion
    }
}
