/*
 * Drives the quotation screen, its line-detail dialog and its print form against a freshly created
 * database, then checks both what the grids show and what the repositories read back. Helpers
 * build the starting data first, either a card or a quotation with two top lines and two sub-lines
 * under the first. Each test rebuilds the database before that, so tests share no rows. Message
 * boxes and child forms are answered by handlers registered before the click that opens them.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using Xunit;
using static ServiceInfoClient.Tests.Ui;
using static ServiceInfoClient.SimMes;

namespace ServiceInfoClient.Tests
{
    /// <summary>
    /// 見積: the screen, its line dialog and its printout, on a database built by LocalDb.CreateDB.
    /// </summary>
    [Collection("db")]
    public class QuotationTests
    {
        /// <summary>Inserts a line on the form's grid and types its name, quantity and price.</summary>
        static void AddLine(Form f, string name, string quantity, string price)
        {
            // The loop types into Rows[Count - 1], so this relies on Insert putting the new row
            // last in the grid.
            ClickBottom(f, "Insert");
            var grid = Get<DataGridView>(f, "dataGridViewItem");
            foreach (var (column, text) in new[] { ("ColumnName", name), ("ColumnQuantity", quantity), ("ColumnPrice", price) })
                Type(grid.Rows[grid.Rows.Count - 1].Cells[column], text);
        }

        /// <summary>
        /// Finds the report data source by its name and casts its value to a table; Single throws
        /// unless exactly one source has that name.
        /// </summary>
        static DataTable Source(EstimatePrintForm f, string name) =>
            (DataTable)Get<ReportViewer>(f, "reportViewer").LocalReport.DataSources.Single(d => d.Name == name).Value;

        static DataRow PrintHeader(Estimate estimate)
        {
            // The form is shown before its sources are read and is disposed when the block ends;
            // the first row of the header table is returned.
            using (var f = new EstimatePrintForm(estimate))
            {
                f.Show();
                return Source(f, "ヘッダ").Rows[0];
            }
        }

        /// <summary>
        /// The billing code defaults to empty; the tax test passes the code of a partner it
        /// inserts, so its printout can take terms from that partner.
        /// </summary>
        static ServiceInfoRecord Card(string billingCD = "")
        {
            var card = new ServiceInfoRecord { 依頼件名 = "異音" };
            card.得意先.取引先 = "得意先株式会社";
            card.請求先.取引先CD = billingCD;
            ServiceInfoRepository.InsertRecords(new List<ServiceInfoRecord> { card });
            return card;
        }

        /// <summary>A quotation with the lines A and B; A has the sub-lines a1 (part GONE, not in the master) and a2. Returns A.</summary>
        static EstimateDetail LinesWithSubLines()
        {
            // Starts from a new database, so this quotation and its lines are the only ones the
            // queries in the tests can find.
            TestDb.CreateDb();
            var estimate = new Estimate();
            EstimateRepository.InsertRecords(new List<Estimate> { estimate });
            // Top lines get 行NO 0 and 1 and item numbers 0001 and 0002; they are inserted before
            // the sub-lines, whose parent link is read from lines[0] only after that insert.
            var lines = new[] { "A", "B" }.Select((n, i) => new EstimateDetail { 見積NO = estimate.見積NO, 行NO = i, 作業項目NO = "000" + (i + 1), 品名 = n }).ToList();
            EstimateDetailRepository.InsertRecords(lines);
            // Both sub-lines sit under A at Level 1 with quantity 1, and only a1 carries a part
            // number.
            EstimateDetailRepository.InsertRecords(new[] { "a1", "a2" }.Select((n, i) => new EstimateDetail { 見積NO = estimate.見積NO, 親作業管理NO = lines[0].作業管理NO,
                Level = 1, 行NO = i, 作業項目NO = "000" + (i + 1), 品番 = i == 0 ? "GONE" : "", 品名 = n, 数量 = 1 }).ToList());
            return lines[0];
        }

        /// <summary>
        /// Reads the names one level below the given line, under that line and on its quotation;
        /// tests compare them in the order returned, so this is where a saved reordering shows.
        /// </summary>
        static IEnumerable<string> SubLines(EstimateDetail line) =>
            EstimateDetailRepository.SelectRecords(Strict: true, Level: line.Level + 1, 親作業管理NO: line.作業管理NO, 見積NO: line.見積NO).Select(d => d.品名);

        [Fact]
        public void SubLineMovedUpIsSavedSoAndAnEditCancelledIsNot()
        {
            // Moves a2 above a1 and saves, then edits a name, cancels and saves again: the stored
            // order must stay a2, a1 and the typed name must never reach the grid.
            var line = LinesWithSubLines();
            using (var d = new ItemDetailForm(line))
            {
                d.Show();
                var grid = Get<DataGridView>(d, "dataGridViewItem");
                Click(d, "Edit");
                // Making row 1 (a2) current is what MoveUp acts on.
                grid.CurrentCell = grid.Rows[1].Cells["ColumnName"];
                ClickBottom(d, "MoveUp");
                Regist(d);
                Assert.Equal(new[] { "a2", "a1" }, SubLines(line));

                Click(d, "Edit");
                Type(grid.Rows[0].Cells["ColumnName"], "取消す");
                // Answers OK to the message box expected from Cansel while a change is pending.
                WhenMessage(DialogResult.OK, m => { });
                Click(d, "Cansel");
                // After the cancel the grid is back to the saved order, a2 first, not the typed
                // text.
                Assert.Equal("a2", grid.Rows[0].Cells["ColumnName"].Value);
                Click(d, "Edit");
                Regist(d);
                Assert.Equal(new[] { "a2", "a1" }, SubLines(line));
            }
        }

        [Fact]
        public void SubLineAddedAfterPickingAnotherLineIsSavedUnderThatLine()
        {
            var line = LinesWithSubLines();
            using (var d = new ItemDetailForm(line))
            {
                d.Show();
                // Index 1 picks the second top line, B, before editing, so the new sub-line
                // belongs to B.
                Get<ComboBox>(d, "comboBox項目No").SelectedIndex = 1;
                Click(d, "Edit");
                AddLine(d, "b1", "1", "10");
                Regist(d);
                Assert.Equal(new[] { "b1" }, Get<DataGridView>(d, "dataGridViewItem").Rows.Cast<DataGridViewRow>().Select(r => r.Cells["ColumnName"].Value));
            }
            // A's sub-lines are untouched and b1 is stored under B, the second Level-0 row read
            // back.
            Assert.Equal(new[] { "a1", "a2" }, SubLines(line));
            Assert.Equal(new[] { "b1" }, SubLines(EstimateDetailRepository.SelectRecords(Strict: true, Level: 0, 見積NO: line.見積NO)[1]));
        }

        /// <summary>Enters and leaves the part number cell of the first line without changing it: no message, the line is kept.</summary>
        static void PartNumberLeftUnchanged(Form f)
        {
            f.Show();
            Click(f, "Edit");
            string shown = null;
            // Any message box is answered OK and its text kept in shown, so a prompt on leaving
            // the cell makes the assertion below fail.
            using (WhenMessage(DialogResult.OK, m => shown = m))
                Type(Get<DataGridView>(f, "dataGridViewItem").Rows[0].Cells["ColumnItem"], "GONE");
            Assert.Null(shown);
            Regist(f);
        }

        [Fact]
        public void PartNumberLeftUnchangedThatIsNoLongerInTheMasterKeepsTheLine()
        {
            // Runs the unchanged-part check twice, first in the dialog on sub-line a1, then on the
            // main screen after A itself is given part GONE; both lines must still carry it at the
            // end.
            var line = LinesWithSubLines();
            using (var d = new ItemDetailForm(line))
                PartNumberLeftUnchanged(d);
            // A is read back before it is changed, so the update carries what the dialog saved.
            line = EstimateDetailRepository.SelectRecords(0, line.作業管理NO).Single();
            line.品番 = "GONE";
            EstimateDetailRepository.UpdateRecords(new List<EstimateDetail> { line });
            using (var f = QuotationForm.GetInstance())
                PartNumberLeftUnchanged(f);
            Assert.Equal(new[] { "A", "a1" }, EstimateDetailRepository.SelectRecords(Strict: true, 品番: "GONE").Select(d => d.品名));
        }

        [Fact]
        public void TypedPartNumberFillsLineUnknownOneAndTextQuantityAreRefused()
        {
            TestDb.CreateDb();
            // The single master part that the typed A100 is looked up in.
            PartNumberRepository.InsertRecords(new List<PartNumber> { new PartNumber { 品番 = "A100", 品名 = "ポンプ", 単価 = 1200, 登録者CD = "9999" } });
            using (var f = QuotationForm.GetInstance())
            {
                f.Show();
                Click(f, "New");
                ClickBottom(f, "Insert");
                var grid = Get<DataGridView>(f, "dataGridViewItem");
                var row = grid.Rows[0];
                // Committing A100 fills name and unit price from the master row: ポンプ and 1200.
                Type(row.Cells["ColumnItem"], "A100");
                Assert.Equal("ポンプ", row.Cells["ColumnName"].Value);
                Assert.Equal(1200m, row.Cells["ColumnPrice"].Value);

                foreach (var (column, text) in new[] { ("ColumnItem", "ZZZ9"), ("ColumnQuantity", "abc") })
                {
                    string shown = null;
                    WhenMessage(DialogResult.OK, m => shown = m);
                    // Typing leaves the cell in edit mode; EndEdit returning false means the value
                    // was refused, a message was shown, and CancelEdit restores the cell before
                    // the next case.
                    Typing(row.Cells[column], text);
                    Assert.False(grid.EndEdit());
                    Assert.NotNull(shown);
                    grid.CancelEdit();
                }
            }
        }

        [Fact]
        public void QuotationWithTwoLinesAndASubLineIsKeptPrintedAndDeletedWithItsLines()
        {
            TestDb.CreateDb();
            var company = CompanyRecordStore.SelectRecords().First();
            // Company terms are set before any quotation exists; the header totals asserted at the
            // end depend on them.
            company.課税単位CD = "01";
            company.税端数処理CD = "00";
            CompanyRecordStore.UpdateRecords(new List<CompanyInfo> { company });
            var card = Card();
            DataRow header = null;
            int printed = 0;
            using (var f = QuotationForm.GetInstance())
            {
                f.Show();
                Click(f, "New");
                // Typing the card number links the new quotation to the card; after Regist the
                // customer box shows that card's customer.
                Get<TextBox>(f, "textBox情報NO").Text = card.情報NO;
                AddLine(f, "ユニット", "1", "101");
                AddLine(f, "部品", "2", "53");
                Click(f, "Regist");
                // The first quotation on the new database gets number 0000000001.
                Assert.Equal("0000000001", Get<TextBox>(f, "textBox見積NO").Text);
                Assert.Equal("得意先株式会社", Get<TextBox>(f, "textBox得意先").Text);

                var grid = Get<DataGridView>(f, "dataGridViewItem");
                // Row 0 (the unit line) is current so that Spec opens the detail dialog on it; the
                // handler adds one sub-line there and closes the dialog.
                grid.CurrentCell = grid.Rows[0].Cells["ColumnName"];
                WhenShown<ItemDetailForm>(d =>
                {
                    Click(d, "Edit");
                    AddLine(d, "部品A", "1", "112");
                    Click(d, "Regist");
                    d.Close();
                });
                ClickBottom(f, "Spec");

                WhenShown<EstimatePrintForm>(p =>
                {
                    header = Source(p, "ヘッダ").Rows[0];
                    // Three detail rows: the two top lines and the sub-line added through Spec.
                    printed = Source(p, "詳細").Rows.Count;
                    p.Close();
                });
                Click(f, "Print");
            }
            // 101 + 2 × 53 + 112 = 319, taxed once at the 8 % in force and rounded half up (the company's terms)
            Assert.Equal(new object[] { "得意先株式会社", 319m, 26m, 345m, "0000000001", "異音" },
                new[] { "得意先", "小計", "消費税", "合計", "見積NO", "件名" }.Select(c => header[c]));
            Assert.Equal(3, printed);

            // Remove: the quotation is refused while it has lines; deleting its top lines takes their sub-line with them
            var estimate = EstimateRepository.SelectRecords(0, "0000000001");
            // A Strict read at Level 0 returns only the two top lines, so only these are passed to
            // the delete.
            var lines = EstimateDetailRepository.SelectRecords(Strict: true, Level: 0, 見積NO: "0000000001");
            // Refused yields the message code of the refusal raised by ValidateDelete.
            Assert.Equal(MesCodes.RecordDependencyError, TestDb.Refused(() => EstimateRepository.ValidateDelete(estimate)));
            EstimateDetailRepository.DeleteRecords(lines);
            // A Strict read at every level is now empty, so the sub-line went with its parent.
            Assert.Empty(EstimateDetailRepository.SelectRecords(Strict: true, 見積NO: "0000000001"));
            // With no lines left this must pass with no refusal.
            EstimateRepository.ValidateDelete(estimate);
        }

        [Fact]
        public void TaxPerLineOrPerSlipWithEachRoundingAndPaymentMethodOfTheBillingParty()
        {
            TestDb.CreateDb();
            // The billing partner has its own payment code; the card made with P001 points its
            // billing party here, so tax terms and payment method come from this partner.
            var partner = new TradingPartner { 取引先CD = "P001", 取引先 = "請求先株式会社", 請求先 = true, 支払方法CD = "01" };
            TradingPartnerRepository.InsertRecords(new List<TradingPartner> { partner });
            var estimate = new Estimate { 情報NO = Card("P001").情報NO };
            EstimateRepository.InsertRecords(new List<Estimate> { estimate });
            // Three lines of quantity 1 at 101, 106 and 112, 319 before tax.
            EstimateDetailRepository.InsertRecords(new[] { 101, 106, 112 }.Select(p => new EstimateDetail { 見積NO = estimate.見積NO, 数量 = 1, 単価 = p }).ToList());

            // at 8 %: per line 8.08 + 8.48 + 8.96, per slip 319 × 0.08 = 25.52
            foreach (var (unit, rounding, tax) in new[] { ("00", "00", 25m), ("00", "01", 27m), ("00", "02", 24m),
                                                         ("01", "00", 26m), ("01", "01", 26m), ("01", "02", 25m) })
            {
                // The partner is read again on each pass so that the update changes the stored
                // row.
                partner = TradingPartnerRepository.SelectRecords(0, "P001").Single();
                partner.課税単位CD = unit;
                partner.税端数処理CD = rounding;
                TradingPartnerRepository.UpdateRecords(new List<TradingPartner> { partner });
                // Each pass opens a new print form, so the header is built from the terms just
                // saved.
                var header = PrintHeader(estimate);
                Assert.Equal((unit, rounding, tax, 319m + tax, "銀行振込"),
                    (unit, rounding, (decimal)header["消費税"], (decimal)header["合計"], (string)header["支払方法"]));
            }
        }
    }
}
