/*
 * Drives the master screens the way a user would, through the Ui helpers, and then checks what the
 * repositories read back. Most tests create just the tables a screen needs, open it with
 * GetInstance, add or edit grid rows and call Regist. Others cover a value still being typed, a
 * column's length limit, a selection dialog filling a cell, Reflesh, Cansel, and a row whose key
 * was cleared. The company screen is checked for a save and for a failed check. The last test
 * covers the refusal codes for duplicate, system and in-use department codes.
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
    /// Each screen opened as MainForm opens it, driven through TopMenu, BottomMenu and the grid.
    /// </summary>
    [Collection("db")]
    public class MasterFormsTests
    {
        /// <summary>
        /// First throws if no row has that key, so a missing row fails the test at once; the string
        /// cast throws on a cell holding DBNull instead of skipping it.
        /// </summary>
        static int RowOf(DataGridView grid, string key) => grid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells["ColumnKey"].Value == key).Index;

        [Fact]
        public void DepartmentScreenAddsDepartment()
        {
            // The form is disposed by the using block before the database is read, so the
            // assertion sees only what Regist saved.
            TestDb.Use(DepartmentDb.CreateTable);
            using (var f = DepartmentMasterForm.GetInstance())
            {
                AddRow(f, ("ColumnKey", "0100"), ("ColumnValue", "技術部"));
                Regist(f);
            }
            Assert.Equal("技術部", DepartmentDb.SelectRecords(0, "0100").Single().部署);
        }

        [Fact]
        public void PersonScreenAddsStaffWithDepartmentPickedFromDialog()
        {
            TestDb.Use(DepartmentDb.CreateTable);
            // Department 0100 is inserted so the selection dialog has a row with that key to pick.
            DepartmentDb.InsertRecords(new List<DepartmentRecord> { new DepartmentRecord { 部署CD = "0100", 部署 = "技術部" } });
            using (var f = PersonMasterForm.GetInstance())
            {
                var row = AddRow(f, ("ColumnKey", "0100"), ("ColumnValue", "山田"));
                var grid = row.DataGridView;
                // The handler is set up before ContentClick because the dialog appears during that
                // call; the second lambda is a condition on the dialog, that its grid already has
                // rows.
                WhenShown<ItemSelectionDialog>(dlg =>
                {
                    var list = dlg.Controls.OfType<DataGridView>().Single();
                    // The current cell is moved to row 0100 before AcceptButton, so the accepted
                    // item is that department and not whichever row was current.
                    list.CurrentCell = list.Rows[RowOf(list, "0100")].Cells[0];
                    dlg.AcceptButton.PerformClick();
                }, dlg => dlg.Controls.OfType<DataGridView>().Single().Rows.Count > 0);
                ContentClick(row, "ColumnQuote");
                // The picked department's name must land in ColumnSubValue of the grid's last row.
                Assert.Equal("技術部", grid.Rows[grid.Rows.Count - 1].Cells["ColumnSubValue"].Value);
                Regist(f);
            }
            var staff = StaffTable.SelectRecords(0, "0100").Single();
            Assert.Equal("山田", staff.担当者);
            Assert.Equal("0100", staff.部署CD);
        }

        [Fact]
        public void RegistSavesValueStillBeingTyped()
        {
            TestDb.Use(DepartmentDb.CreateTable);
            using (var f = PersonMasterForm.GetInstance())
            {
                var row = AddRow(f, ("ColumnKey", "1003"));
                // Typing leaves 鈴木 in the cell's editor without ending the edit, so the assertion
                // shows Regist commits an edit in progress before saving.
                Typing(row.Cells["ColumnValue"], "鈴木");
                Regist(f);
            }
            Assert.Equal("鈴木", StaffTable.SelectRecords(0, "1003").Single().担当者);
        }

        [Fact]
        public void CellTakesNoMoreCharactersThanItsColumnAllows()
        {
            TestDb.Use(DepartmentDb.CreateTable);
            using (var f = PersonMasterForm.GetInstance())
            {
                var row = AddRow(f, ("ColumnValue", "佐藤"));
                // Five digits are keyed, but only 1234 is saved, so the key column must stop
                // taking characters after four.
                KeyIn(row.Cells["ColumnKey"], "12345");
                Regist(f);
            }
            Assert.Equal("佐藤", StaffTable.SelectRecords(0, "1234").Single().担当者);
        }

        [Fact]
        public void FaultCauseScreenAddsCauseAndOpensAgainAfterClose()
        {
            TestDb.Use(FailureCauseRepository.CreateTable);
            // The form is not in a using block because Close is the step being tested.
            var f = FaultCauseMasterForm.GetInstance();
            AddRow(f, ("ColumnKey", "0100"), ("ColumnValue", "経年劣化"));
            Regist(f);
            f.Close();
            Assert.Equal("経年劣化", FailureCauseRepository.SelectRecords(0, "0100").Single().Value);
            // GetInstance after Close must return a live form, not the closed one.
            using (var again = FaultCauseMasterForm.GetInstance())
                Assert.False(again.IsDisposed);
        }

        [Fact]
        public void DeliveryTypeScreenRenamesRow()
        {
            TestDb.Use(DeliveryTimeRepository.CreateTable);
            using (var f = DeliveryTypeMasterForm.GetInstance())
            {
                var grid = ShowAndEdit(f);
                // Row 0001 comes from the rows CreateTable writes; ShowAndEdit has put the screen
                // in edit mode so the cell accepts text.
                Type(grid.Rows[RowOf(grid, "0001")].Cells["ColumnValue"], "受注後10日");
                Regist(f);
            }
            Assert.Equal("受注後10日", DeliveryTimeRepository.SelectRecords(0, "0001").Single().Value);
        }

        [Fact]
        public void PaymentDeadlineScreenDeletesRow()
        {
            TestDb.Use(PaymentDeadlineRepository.CreateTable);
            using (var f = PaymentDeadlineMasterForm.GetInstance())
            {
                var grid = ShowAndEdit(f);
                // ClearSelection comes first so Delete acts only on row 03, leaving 02 as the next
                // assertion checks.
                grid.ClearSelection();
                grid.Rows[RowOf(grid, "03")].Selected = true;
                ClickBottom(f, "Delete");
                Regist(f);
            }
            Assert.Empty(PaymentDeadlineRepository.SelectRecords(0, "03"));
            Assert.Single(PaymentDeadlineRepository.SelectRecords(0, "02"));
        }

        [Fact]
        public void PaymentDeadlineScreenSkipsNewRowWhoseKeyWasCleared()
        {
            TestDb.Use(PaymentDeadlineRepository.CreateTable);
            using (var f = PaymentDeadlineMasterForm.GetInstance())
            {
                // A key typed and then cleared holds DBNull on .NET (Mono keeps ""), so it is set as .NET leaves it.
                AddRow(f, ("ColumnKey", "05"), ("ColumnValue", "月末"), ("ColumnKey", DBNull.Value));
                Regist(f);
            }
            // Three rows means the new row with the cleared key was not saved, while 05 would
            // otherwise have been added.
            Assert.Equal(3, PaymentDeadlineRepository.SelectRecords().Count);
        }

        [Fact]
        public void PaymentMethodScreenAddsMethodAndRefreshes()
        {
            TestDb.Use(PaymentMethodDao.CreateTable);
            using (var f = PaymentMethodMasterForm.GetInstance())
            {
                var grid = AddRow(f, ("ColumnKey", "50"), ("ColumnValue", "手形")).DataGridView;
                Regist(f);
                Assert.Equal("手形", PaymentMethodDao.SelectRecords(0, "50").Single().Value);
                // The row is written straight to the repository, behind the screen, so only
                // Reflesh can bring it into the grid.
                PaymentMethodDao.InsertRecords(new List<PaymentMethod> { new PaymentMethod { Key = "51", Value = "小切手" } });
                Click(f, "Reflesh");
                // The grid captured before Reflesh is read again, so Reflesh must refill the same
                // grid object.
                Assert.Equal("小切手", grid.Rows[RowOf(grid, "51")].Cells["ColumnValue"].Value);
            }
        }

        [Fact]
        public void UnitClassScreenAddsUnitClass()
        {
            TestDb.Use(UnitCategoryTable.CreateTable);
            using (var f = UnitClassMasterForm.GetInstance())
            {
                AddRow(f, ("ColumnKey", "0100"), ("ColumnValue", "電源ユニット"));
                Regist(f);
            }
            Assert.Equal("電源ユニット", UnitCategoryTable.SelectRecords(0, "0100").Single().Value);
        }

        [Fact]
        public void UnitClassCanselDropsEdits()
        {
            TestDb.Use(UnitCategoryTable.CreateTable);
            UnitCategoryTable.InsertRecords(new List<UnitCategory> { new UnitCategory { Key = "0100", Value = "電源ユニット" } });
            using (var f = UnitClassMasterForm.GetInstance())
            {
                var grid = ShowAndEdit(f);
                Type(grid.Rows[RowOf(grid, "0100")].Cells["ColumnValue"], "変更");
                string seen = null;
                // WhenMessage answers OK to the confirmation Cansel shows and records its text, so
                // the test does not block on the message box.
                WhenMessage(DialogResult.OK, text => seen = text);
                Click(f, "Cansel");
                Assert.NotNull(seen);
                // After Cansel the typed 変更 must be gone and the stored name shown again.
                Assert.Equal("電源ユニット", grid.Rows[RowOf(grid, "0100")].Cells["ColumnValue"].Value);
                // The BottomMenu insert button being disabled shows the screen left edit mode.
                Assert.False(Get<BottomMenu>(f, "bottomMenu").EnabledInsert);
            }
        }

        /// <summary>
        /// Creates the company table and six other tables the screen opens with, shows the form,
        /// edits one text box and registers. The form is returned undisposed so the caller can read
        /// its state before disposing it.
        /// </summary>
        static CompanyInfoForm EditCompany(string box, string text)
        {
            TestDb.Use(CompanyRecordStore.CreateTable, AccountTypeTable.CreateTable, DeliveryTimeRepository.CreateTable,
                PaymentDeadlineRepository.CreateTable, PaymentMethodDao.CreateTable, TaxUnitTable.CreateTable, TaxRoundingTable.CreateTable);
            var f = CompanyInfoForm.GetInstance();
            f.Show();
            Click(f, "Edit");
            Get<TextBox>(f, box).Text = text;
            Click(f, "Regist");
            return f;
        }

        [Fact]
        public void CompanyScreenSavesName()
        {
            using (var f = EditCompany("textBox会社名", "サービス株式会社"))
                Assert.Equal(EditStates.Refference, State(f));
            Assert.Equal("サービス株式会社", CompanyRecordStore.SelectRecords().Single().自社名);
        }

        [Fact]
        public void CompanyScreenStaysInEditWhenCheckFails()
        {
            using (var f = EditCompany("textBox口座番号", "abc"))
                Assert.Equal(EditStates.Edit, State(f));
            // abc is not saved, and the company row still has the empty 口座番号 it was created with.
            Assert.Equal("", CompanyRecordStore.SelectRecords().Single().口座番号);
        }

        [Fact]
        public void SavesRefuseDuplicateSystemAndInUseCodes()
        {
            TestDb.Use(DepartmentDb.CreateTable);
            var dept = new List<DepartmentRecord> { new DepartmentRecord { 部署CD = "0100", 部署 = "技術部" } };
            DepartmentDb.InsertRecords(dept);
            // Staff 0100 is placed in department 0100 so that department is in use for the delete
            // check below.
            StaffTable.InsertRecords(new List<StaffRecord> { new StaffRecord { 担当者CD = "0100", 担当者 = "山田", 部署CD = "0100" } });
            Assert.Equal(SimMes.MesCodes.DbcExistCode, TestDb.Refused(() => StaffTable.ValidateInsert(new List<StaffRecord> { new StaffRecord { 担当者CD = "0100" } })));
            // Department 9999 is refused on update with RecordSystemCodeError.
            Assert.Equal(SimMes.MesCodes.RecordSystemCodeError, TestDb.Refused(() => DepartmentDb.ValidateUpdate(new List<DepartmentRecord> { new DepartmentRecord { 部署CD = "9999" } })));
            // Department 0100 cannot be deleted while staff 0100 belongs to it.
            Assert.Equal(SimMes.MesCodes.RecordDependencyError, TestDb.Refused(() => DepartmentDb.ValidateDelete(dept)));
        }
    }
}
