/*
 * Exercises the service report screen: it registers reports on a card through the form and its
 * text editor, finds them again, prints them and checks the rows handed to the report viewer. Most
 * tests start from a database holding one card with a delivery party and one defect category.
 * Registration always goes New, type the card number, optional extra input, then Regist.
 * Repository checks cover one report per card and the deletion of a report's work rows.
 */
using System;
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
    /// 報告書: ReportForm driven through TopMenu, its text editor and its printout.
    /// </summary>
    [Collection("db")]
    public class ReportFormTests
    {
        static void CreateDbWithCard()
        {
            TestDb.CreateDb();
            var card = new ServiceInfoRecord { 依頼件名 = "異音" };
            card.納品先.取引先 = "納品先株式会社";
            ServiceInfoRepository.InsertRecords(new List<ServiceInfoRecord> { card });
            // Category 0001 is the one the register test selects by value and expects printed as
            // its text.
            DefectCategoryRepository.InsertRecords(new List<DefectCategory> { new DefectCategory { Key = "0001", Value = "破損" } });
        }

        /// <summary>New report through the screen on the card typed, saved by Regist.</summary>
        static void Register(Form f, string card, Action fill = null)
        {
            Click(f, "New");
            Get<TextBox>(f, "textBox情報NO").Text = card;
            // The extra input runs after New and the card number, so it sees the new, empty
            // report.
            fill?.Invoke();
            Regist(f);
        }

        static DataRow Print(Form f)
        {
            ReportDataSource[] sources = null;
            // The sources are copied before the print form closes; the handler must be set before
            // Print is clicked.
            WhenShown<ReportPrintForm>(p => { sources = Get<ReportViewer>(p, "reportViewer").LocalReport.DataSources.ToArray(); p.Close(); });
            Click(f, "Print");
            // Exactly two sources in this order; the first row of the first is returned.
            Assert.Equal(new[] { "報告書", "自社" }, sources.Select(s => s.Name));
            return ((DataTable)sources[0].Value).Rows[0];
        }

        [Fact]
        public void WorkCheckBoxesEachShowInsideTheirGroupWithoutCovering()
        {
            TestDb.CreateDb();
            using (var f = ReportForm.GetInstance())
            {
                f.Show();
                foreach (var group in new[] { "groupBox作業内容", "groupBox作業分類" })
                {
                    // Boxes are ordered by their left edge so each is compared with its right-hand
                    // neighbour.
                    var boxes = Get<GroupBox>(f, group).Controls.OfType<CheckBox>().OrderBy(c => c.Left).ToList();
                    // Each box must end before the next begins; the later box's text names the one
                    // that fails.
                    Assert.All(boxes.Zip(boxes.Skip(1), (a, b) => (a, b)), p => Assert.True(p.a.Right < p.b.Left, p.b.Text));
                    // The last box must also end inside the group's client area.
                    Assert.True(boxes.Last().Right < boxes.Last().Parent.ClientSize.Width);
                }
            }
        }

        [Fact]
        public void ReportRegisteredWithEditorTextsAndTicksPrintsWithItsCard()
        {
            CreateDbWithCard();
            using (var f = ReportForm.GetInstance())
            {
                f.Show();
                Register(f, "0000000001", () =>
                {
                    var defect = Get<ComboBox>(f, "comboBox不良区分");
                    // FindValue gives the index of the item whose value is 0001, so the combo
                    // shows that category.
                    defect.SelectedIndex = defect.FindValue("0001");
                    Get<TextBox>(f, "textBox完了日").Text = "2024/03/01";
                    Get<CheckBox>(f, "checkBox清掃").Checked = true;
                    Get<CheckBox>(f, "checkBoxその他1").Checked = true;
                    // The editor opened by button原因 fills the situation and treatment texts and
                    // applies them with button更新.
                    WhenShown<ReportEditForm>(d =>
                    {
                        Get<TextBox>(d, "textBox状況").Text = "電源が入らない";
                        Get<TextBox>(d, "textBox処置").Text = "基板交換";
                        Get<Button>(d, "button更新").PerformClick();
                    });
                    Get<Button>(f, "button原因").PerformClick();
                });
                // Searching by the new report's number reloads it, showing the treatment text was
                // saved.
                Get<TextBox>(f, "textBox報告書NO").Text = "0000000001";
                Click(f, "Search");
                Assert.Equal("0000000001", Get<TextBox>(f, "textBox報告書NO").Text);
                Assert.Equal("基板交換", Get<TextBox>(f, "textBox処置").Text);

                var row = Print(f);
                Assert.Equal("0000000001", row["報告書NO"]);
                Assert.Equal("納品先株式会社", row["納品先"]);
                Assert.Equal("異音", row["依頼件名"]);
                Assert.Equal("電源が入らない", row["状況"]);
                Assert.Equal("破損", row["不良区分"]);
                Assert.Equal(new DateTime(2024, 3, 1), row["完了日"]);
                // Ticked boxes print true and an unticked one, 診断, prints false.
                Assert.Equal(new object[] { true, false, true }, new[] { row["清掃"], row["診断"], row["その他1"] });
            }
        }

        [Fact]
        public void NewAfterReportWithSecondItemsShowsAndSavesNoCodes()
        {
            CreateDbWithCard();
            // A second category makes index 1 valid in the defect combo.
            DefectCategoryRepository.InsertRecords(new List<DefectCategory> { new DefectCategory { Key = "0002", Value = "摩耗" } });
            using (var f = ReportForm.GetInstance())
            {
                f.Show();
                var boxes = new[] { Get<ComboBox>(f, "comboBox報告担当"), Get<ComboBox>(f, "comboBox不良区分") };
                Register(f, "0000000001", () => { foreach (var box in boxes) box.SelectedIndex = 1; });
                // After the first report set both combos to index 1, New must clear them to -1
                // before the second is saved.
                Register(f, "", () => Assert.All(boxes, box => Assert.Equal(-1, box.SelectedIndex)));
            }
            var report = ServiceReportTable.SelectLastRecord().Single();
            // The last saved report stores empty codes for both cleared combos.
            Assert.Equal(new[] { "", "" }, new[] { report.報告担当.担当者CD, report.不良区分CD });
        }

        [Fact]
        public void ReportWithoutWorkRowsPrintsWithNoTicks()
        {
            CreateDbWithCard();
            // The report is inserted directly, so it has no work rows; its ticks must all print
            // false.
            ServiceReportTable.InsertRecords(new ServiceReport { 情報NO = "0000000001" });
            using (var f = ReportForm.GetInstance())
            {
                f.Show();
                var row = Print(f);
                Assert.Equal("異音", row["依頼件名"]);
                Assert.Equal(new object[] { false, false }, new[] { row["清掃"], row["修理"] });
            }
        }

        [Fact]
        public void OneReportPerCardNoCardPrintsNoCustomerAndDeleteTakesWorkRows()
        {
            CreateDbWithCard();
            using (var f = ReportForm.GetInstance())
            {
                f.Show();
                Register(f, "0000000001");
                // A report with no card prints an empty delivery party.
                Register(f, "");
                Assert.Equal("", Print(f)["納品先"]);
            }
            // A second report on the same card is refused as a duplicate.
            Assert.Equal(MesCodes.DbcDuplicateCode, TestDb.Refused(() => ServiceReportTable.ValidateInsert(new ServiceReport { 情報NO = "0000000001" })));

            ServiceReportTable.DeleteRecords(ServiceReportTable.SelectRecords(0, "0000000001"));
            // Exactly one row remains in each work table after the delete: the second report's.
            Assert.Single(WorkContentRepository.SelectRecords());
            Assert.Single(WorkClassificationStore.SelectRecords());
        }
    }
}
