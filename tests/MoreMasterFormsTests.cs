/*
 * Exercises the maker, unit, quotation validity, consumption tax, part number and client screens,
 * and the null-list lookups of four code types. Each screen test creates its tables and opens the
 * form through GetInstance. It then works the grid, search dialogs or combo boxes through the Ui
 * helpers and Regist, and reads the saved row back through its repository. Two tests type text
 * into a numeric cell and check the refusal message, whether the screen stays in Edit, and what
 * Cansel does afterwards.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static ServiceInfoClient.Tests.Ui;

namespace ServiceInfoClient.Tests
{
    /// <summary>
    /// The six further master screens, each opened as MainForm opens it and driven through TopMenu, BottomMenu and the grid.
    /// </summary>
    [Collection("db")]
    public class MoreMasterFormsTests
    {
        [Fact]
        public void MakerScreenAddsMakerWithRegistrant()
        {
            TestDb.Use(MakerRepository.CreateTable);
            using (var f = MakerMasterForm.GetInstance())
            {
                AddRow(f, ("ColumnKey", "M001"), ("ColumnValue", "テスト工業"));
                Regist(f);
            }
            var m = MakerRepository.SelectRecords(0, "M001", "", true).Single();
            Assert.Equal("テスト工業", m.メーカー);
            // 登録者CD must be the logged-in user's code, set by the screen on save and not typed in
            // the grid.
            Assert.Equal(Common2.LoginUserCD, m.登録者CD);
        }

        [Fact]
        public void CodeLookupsFindNothingInANullList()
        {
            // Comparing a tuple checks both lookups at once: IndexOf on a null list gives -1 and
            // Match gives null, with no exception.
            Assert.Equal((-1, null), (InventoryCategory.IndexOf(null, "00"), InventoryCategory.Match(null, "00")));
            Assert.Equal((-1, null), (ResponseCategory.IndexOf(null, "01"), ResponseCategory.Match(null, "01")));
            Assert.Equal((-1, null), (DeliveryTime.IndexOf(null, "0001"), DeliveryTime.Match(null, "0001")));
            Assert.Equal((-1, null), (EstimateValidity.IndexOf(null, "0001"), EstimateValidity.Match(null, "0001")));
        }

        [Fact]
        public void UnitScreenListsSeedsAndAddsUnit()
        {
            TestDb.Use(UnitRepository.CreateTable);
            using (var f = UnitMasterForm.GetInstance())
            {
                var row = AddRow(f, ("ColumnKey", "14"), ("ColumnValue", "箱"));
                // The added row at index 13 means the screen listed 13 rows before it.
                Assert.Equal(13, row.Index);
                Regist(f);
            }
            Assert.Equal("箱", UnitRepository.SelectRecords(0, "14", "", true).Single().単位);
        }

        [Fact]
        public void QuoteValidityScreenAddsValidity()
        {
            TestDb.Use(EstimateValidityRepository.CreateTable);
            using (var f = QuoteValidityMasterForm.GetInstance())
            {
                var row = AddRow(f, ("ColumnKey", "0007"), ("ColumnValue", "見積提出後半年"));
                // The row before the new one must be 9999, so the listed rows end with that code.
                Assert.Equal("9999", row.DataGridView.Rows[row.Index - 1].Cells["ColumnKey"].Value);
                Regist(f);
            }
            Assert.Equal("見積提出後半年", EstimateValidityRepository.SelectRecords(Key: "0007").Single().Value);
        }

        [Fact]
        public void ConsumptionTaxScreenAddsRateChosenFromItsDate()
        {
            TestDb.Use(TaxRateRepository.CreateTable);
            using (var f = ConsumptionTaxMasterForm.GetInstance())
            {
                // The rate is typed as 10 and its date as 2019/10/01.
                AddRow(f, ("ColumnKey", "04"), ("ColumnValue", "10"), ("ColumnDate", "2019/10/01"));
                Regist(f);
            }
            // The 10 typed on screen is stored as 0.10.
            Assert.Equal(0.10m, TaxRateRepository.SelectRecords(0, "04", true).Single().税率);
            // With an end date of 2019/09/30 the first row has 8, and with 2019/10/01 it has the
            // new 10, so the new rate counts only from its own date.
            Assert.Equal(8m, TaxRateRepository.SelectRecords(適用日E: "2019/09/30").First().Value);
            Assert.Equal(10m, TaxRateRepository.SelectRecords(適用日E: "2019/10/01").First().Value);
        }

        [Fact]
        public void TextRateIsRefusedWithItsMessageAndCanselDropsItThenAsks()
        {
            TestDb.Use(TaxRateRepository.CreateTable);
            using (var f = ConsumptionTaxMasterForm.GetInstance())
            {
                var grid = ShowAndEdit(f);
                // The starting rate is kept to show that Cansel restores it.
                var rate = grid.Rows[0].Cells["ColumnValue"].Value;
                var seen = new List<string>();
                WhenMessage(DialogResult.OK, seen.Add);
                Typing(grid.Rows[0].Cells["ColumnValue"], "abc");
                // EndEdit returns false because abc is refused, which shows the digits message and
                // keeps the cell in edit mode.
                Assert.False(grid.EndEdit());
                // A second handler is registered for the second message box, the discard
                // confirmation that Cansel shows.
                WhenMessage(DialogResult.OK, seen.Add);
                Click(f, "Cansel");
                // Both texts are collected in order: first the digits-only message, then the
                // discard confirmation.
                Assert.Equal(new[] { "半角[数字]を入力してください", "現在のデータは破棄されます\nよろしいですか？\n\nOK[破棄する]\nCansel[中止する]" }, seen);
                // After Cansel the screen is back in Refference, no cell is being edited, and the
                // original rate is shown again.
                Assert.Equal((EditStates.Refference, false, rate), (State(f), grid.IsCurrentCellInEditMode, grid.Rows[0].Cells["ColumnValue"].Value));
            }
        }

        // Clicks a magnifier button of the grid; the first row of the search dialog it opens is picked.
        static void Pick<TDialog>(DataGridViewRow row, string quoteColumn) where TDialog : Form
        {
            // The handler is set up before the click because the dialog appears during
            // ContentClick.
            WhenShown<TDialog>(dlg => dlg.AcceptButton.PerformClick());
            ContentClick(row, quoteColumn);
        }

        [Fact]
        public void PartNumberScreenAddsPartWithTypeAndMakerPickedFromDialogs()
        {
            TestDb.Use(PartTypeTable.CreateTable, MakerRepository.CreateTable, ProductCategoryTable.CreateTable, UnitRepository.CreateTable, PartNumberRepository.CreateTable);
            // The maker is inserted so the maker dialog has a row to pick; 製品 and PM01 below must
            // be the first rows the two dialogs list.
            MakerRepository.InsertRecords(new List<MakerRecord> { new MakerRecord { Key = "PM01", Value = "部品メーカー", 登録者CD = "9999" } });
            using (var f = PartNumberMasterForm.GetInstance())
            {
                var row = AddRow(f, ("ColumnKey", "P-100"), ("ColumnValue", "ベアリング"), ("ColumnPrice", "1500"));
                Pick<PartTypeSearchDialog>(row, "ColumnTypeQuote");
                Pick<MakerSearchDialog>(row, "ColumnMakerQuote");
                Regist(f);
            }
            var p = PartNumberRepository.SelectRecords(0, "P-100", "", true).Single();
            // The price entered as 1500 is read back as the decimal 1500, together with the type
            // and maker picked in the dialogs.
            Assert.Equal(("製品", "PM01", "部品メーカー", 1500m), (p.品番種別, p.メーカーCD, p.メーカー, p.単価));
        }

        [Fact]
        public void TextPriceIsRefusedWithItsMessageUntilCorrected()
        {
            TestDb.Use(PartTypeTable.CreateTable, MakerRepository.CreateTable, ProductCategoryTable.CreateTable, UnitRepository.CreateTable, PartNumberRepository.CreateTable);
            // An existing part is inserted so the screen has a row whose price can be edited.
            PartNumberRepository.InsertRecords(new List<PartNumber> { new PartNumber { 品番 = "P-300", 品名 = "軸", 単価 = 100m, 登録者CD = "9999" } });
            using (var f = PartNumberMasterForm.GetInstance())
            {
                var row = ShowAndEdit(f).Rows[0];
                string text = null;
                WhenMessage(DialogResult.OK, t => text = t);
                Typing(row.Cells["ColumnPrice"], "x9");
                Click(f, "Regist");
                // Regist refuses x9 with the message for digits and commas and leaves the screen
                // in Edit.
                Assert.Equal(("半角[\\,数字]を入力してください", EditStates.Edit), (text, State(f)));
                // The cell is still in edit mode after the refusal, so the correction goes
                // straight into the editing control before the second Regist.
                row.DataGridView.EditingControl.Text = "2000";
                Regist(f);
            }
            Assert.Equal(2000m, PartNumberRepository.SelectRecords(0, "P-300", "", true).Single().単価);
        }

        [Fact]
        public void PartStillOnQuotationLineIsRefusedOnDelete()
        {
            TestDb.Use(PartTypeTable.CreateTable, MakerRepository.CreateTable, ProductCategoryTable.CreateTable, UnitRepository.CreateTable,
                PartNumberRepository.CreateTable, EstimateDetailRepository.CreateTable);
            var part = new PartNumber { 品番 = "P-200", 品名 = "使用中部品", 登録者CD = "9999" };
            PartNumberRepository.InsertRecords(new List<PartNumber> { part });
            // The quotation line refers to P-200 only by 品番, and that alone must block the delete.
            EstimateDetailRepository.InsertRecords(new List<EstimateDetail> { new EstimateDetail { 見積NO = "Q1", 品番 = "P-200", 品名 = "使用中部品" } });
            Assert.Equal(SimMes.MesCodes.RecordDependencyError, TestDb.Refused(() => PartNumberRepository.ValidateDelete(new List<PartNumber> { part })));
        }

        [Fact]
        public void ClientScreenSavesPartnerCodesReadBackWithNames()
        {
            TestDb.Use(DeliveryTimeRepository.CreateTable, PaymentDeadlineRepository.CreateTable, PaymentMethodDao.CreateTable,
                TaxUnitTable.CreateTable, TaxRoundingTable.CreateTable, TradingPartnerRepository.CreateTable);
            using (var f = ClientMasterForm.GetInstance())
            {
                // Only ColumnCustomer is set, so 請求先 must read back false.
                AddRow(f, ("ColumnKey", "C001"), ("ColumnValue", "テスト商事"), ("ColumnTel", "03-0000-0000"), ("ColumnCustomer", true));
                foreach (var (combo, code) in new[] { ("納期", "0002"), ("支払期限", "03"), ("支払方法", "01"), ("課税単位", "01"), ("税端数処理", "02") })
                {
                    var box = Get<ComboBox>(f, "comboBox" + combo);
                    // FindValue gives the index of the item holding that code, so each combo box
                    // is set by code, not by the text it shows.
                    box.SelectedIndex = Common2.FindValue(box, code);
                }
                Regist(f);
            }
            var c = TradingPartnerRepository.SelectRecords(0, "C001", "", true).Single();
            Assert.Equal(("テスト商事", "03-0000-0000", true, false), (c.取引先, c.取引先TEL, c.得意先, c.請求先));
            // The codes chosen are read back as their names.
            Assert.Equal(new[] { "受注後2週間", "末締め翌月末日", "銀行振込", "伝票単位", "切り下げ" },
                new[] { c.納期, c.支払期限, c.支払方法, c.課税単位, c.税端数処理 });
        }
    }
}
