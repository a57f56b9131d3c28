/*
 * Tests the seven code master screens and their repositories against the shared test database. A
 * Theory adds a code through each screen's grid and reads it back through that screen's
 * repository. One Fact updates and deletes defect categories using the rows read back. Another
 * checks that deleting a code still used by a service report or card is refused. The Screens table
 * ties each InlineData key to its table creator, opener, sample code and lookup, so a new screen
 * needs an entry there and an InlineData with the same key.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static ServiceInfoClient.Tests.Ui;

namespace ServiceInfoClient.Tests
{
    /// <summary>
    /// The "db" collection groups these classes, so xUnit runs their tests one at a time rather
    /// than in parallel against the one database.
    /// </summary>
    [Collection("db")]
    public class CodeMasterFormsTests
    {
        // Each screen's table, the screen as MainForm opens it, a code of its width, and how its repository finds that code's name.
        static readonly Dictionary<string, (Action Create, Func<Form> Open, string Code, Func<string, string> Find)> Screens =
            new Dictionary<string, (Action, Func<Form>, string, Func<string, string>)>
        {
            // Find ends in Single, so it throws if the code was not saved or matches more than one
            // row; this makes a failed save fail the assertion with an exception.
            ["対応区分"] = (ResponseCategoryRepository.CreateTable, ResponseCategoryMasterForm.GetInstance, "04", c => ResponseCategoryRepository.SelectRecords(0, c).Single().Value),
            ["製品分類"] = (ProductCategoryTable.CreateTable, ProductClassMasterForm.GetInstance, "P001", c => ProductCategoryTable.SelectRecords(0, c).Single().Value),
            ["装置分類"] = (DeviceCategoryTable.CreateTable, EquipmentClassMasterForm.GetInstance, "E001", c => DeviceCategoryTable.SelectRecords(0, c).Single().Value),
            ["不良区分"] = (DefectCategoryRepository.CreateTable, DefectCategoryMasterForm.GetInstance, "D001", c => DefectCategoryRepository.SelectRecords(0, c).Single().Value),
            ["故障部位"] = (FaultLocationStore.CreateTable, FaultLocationMasterForm.GetInstance, "L001", c => FaultLocationStore.SelectRecords(0, c).Single().Value),
            ["故障部品"] = (FaultPartStore.CreateTable, FaultPartMasterForm.GetInstance, "F001", c => FaultPartStore.SelectRecords(0, c).Single().Value),
            ["検査結果"] = (TestResultRepository.CreateTable, InspectionResultMasterForm.GetInstance, "T001", c => TestResultRepository.SelectRecords(0, c).Single().Value),
        };

        [Theory]
        [InlineData("対応区分"), InlineData("製品分類"), InlineData("装置分類"), InlineData("不良区分")]
        [InlineData("故障部位"), InlineData("故障部品"), InlineData("検査結果")]
        public void ScreenAddsCode(string master)
        {
            var screen = Screens[master];
            // Only this screen's table is created, and it is set up before Open so the screen has
            // it to load from.
            TestDb.Use(screen.Create);
            var form = screen.Open();
            try
            {
                // The value is the master name plus テスト, so each case writes its own text; the
                // row's DataGridView is kept to check the grid after saving.
                var grid = AddRow(form, ("ColumnKey", screen.Code), ("ColumnValue", master + "テスト")).DataGridView;
                Click(form, "Regist");

                // Reading through the repository shows the row reached the database, not only the
                // grid.
                Assert.Equal(master + "テスト", screen.Find(screen.Code));
                // The cell is formatted by interpolation, so a null cell compares as empty text
                // instead of throwing.
                Assert.Contains(grid.Rows.Cast<DataGridViewRow>(), r => $"{r.Cells["ColumnKey"].Value}" == screen.Code);
            }
            finally
            {
                form.Dispose();
            }
            // Opening again after Dispose must give a new form, not the disposed one.
            using (var again = screen.Open())
                Assert.NotSame(form, again);
        }

        [Fact]
        public void DefectCategoriesReadBackAreUpdatedAndDeletedByTheirID()
        {
            TestDb.Use(DefectCategoryRepository.CreateTable);
            // Two rows are inserted so the update and delete can be aimed at one and shown to
            // leave the other alone.
            DefectCategoryRepository.InsertRecords(new List<DefectCategory> { new DefectCategory { Key = "D001", Value = "破損" }, new DefectCategory { Key = "D002", Value = "摩耗" } });
            var read = DefectCategoryRepository.SelectRecords();
            // Index 1 is taken to be D002, which the next assertion reads by code, so this relies
            // on SelectRecords returning rows in key order.
            read[1].Value = "腐食";
            // GetRange(1, 1) passes only the changed row, so only D002 should be written.
            DefectCategoryRepository.UpdateRecords(read.GetRange(1, 1));
            Assert.Equal("腐食", DefectCategoryRepository.SelectRecords(0, "D002").Single().Value);
            DefectCategoryRepository.DeleteRecords(read.GetRange(0, 1));
            Assert.Equal(new[] { "D002" }, DefectCategoryRepository.SelectRecords().Select(r => r.Key));
        }

        [Fact]
        public void DeleteRefusedWhileReportOrCardUsesCode()
        {
            // The whole database is built here because the checks look in the report and card
            // tables as well as the code tables.
            TestDb.CreateDb();
            // The report holds the four fault-side codes and the card the other three, so every
            // master in checks has exactly one code in use.
            ServiceReportTable.InsertRecords(new ServiceReport { 不良区分CD = "D001", 故障部位CD = "L001", 故障部品CD = "F001", 検査結果CD = "T001" });
            ServiceInfoRepository.InsertRecords(new List<ServiceInfoRecord> { new ServiceInfoRecord { 対応区分CD = "01", 製品分類CD = "P001", 装置分類CD = "E001" } });

            var checks = new Action[]
            {
                () => DefectCategoryRepository.ValidateDelete(new List<DefectCategory> { new DefectCategory { Key = "D001" } }),
                () => FaultLocationStore.ValidateDelete(new List<FaultLocation> { new FaultLocation { Key = "L001" } }),
                () => FaultPartStore.ValidateDelete(new List<FaultPart> { new FaultPart { Key = "F001" } }),
                () => TestResultRepository.ValidateDelete(new List<TestResult> { new TestResult { Key = "T001" } }),
                () => ResponseCategoryRepository.ValidateDelete(new List<ResponseCategory> { new ResponseCategory { Key = "01" } }),
                () => ProductCategoryTable.ValidateDelete(new List<ProductCategory> { new ProductCategory { Key = "P001" } }),
                () => DeviceCategoryTable.ValidateDelete(new List<DeviceCategory> { new DeviceCategory { Key = "E001" } }),
            };
            foreach (var check in checks)
                Assert.Equal(SimMes.MesCodes.RecordDependencyError, TestDb.Refused(check));
            // Code 02 is used by neither the report nor the card, so it passes; this shows the
            // refusals come from use and not from a check that refuses every delete.
            Assert.True(ResponseCategoryRepository.ValidateDelete(new List<ResponseCategory> { new ResponseCategory { Key = "02" } }));
        }
    }
}
