using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace ServiceInfoClient.Tests
{
    /// <summary>
    /// Each screen opened as MainForm opens it, driven through TopMenu, BottomMenu and the grid.
    /// </summary>
    [Collection("db")]
    public class MasterFormsTests
    {
        static T Get<T>(object o, string name) => (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        static void Click(Form f, string button) => Get<TopMenu>(f, "topMenu").toolStripMenu.Items["toolStripButton" + button].PerformClick();
        static void ClickBottom(Form f, string button) => Get<BottomMenu>(f, "bottomMenu").toolStripRecord.Items["toolStripButton" + button].PerformClick();
        static EditStates State(Form f) => Get<TopMenu>(f, "topMenu").EditState;

        static DataGridView ShowAndEdit(Form f)
        {
            f.Show();
            Click(f, "Edit");
            return Get<DataGridView>(f, "dataGridViewMaster");
        }

        static void Type(DataGridView grid, int row, string column, string text)
        {
            grid.CurrentCell = grid.Rows[row].Cells[column];
            Assert.True(grid.BeginEdit(true));
            grid.EditingControl.Text = text;
            grid.EndEdit();
        }

        static DataGridView InsertRow(Form f, string key, string value)
        {
            var grid = ShowAndEdit(f);
            ClickBottom(f, "Insert");
            Type(grid, grid.Rows.Count - 1, "ColumnKey", key);
            Type(grid, grid.Rows.Count - 1, "ColumnValue", value);
            return grid;
        }

        static void Regist(Form f)
        {
            Click(f, "Regist");
            Assert.Equal(EditStates.Refference, State(f));
        }

        static int RowOf(DataGridView grid, string key) => grid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells["ColumnKey"].Value == key).Index;

        [Fact]
        public void DepartmentScreenAddsDepartment()
        {
            TestDb.Use();
            StaffTable.CreateTable();
            DepartmentDb.CreateTable();
            using (var f = DepartmentMasterForm.GetInstance())
            {
                InsertRow(f, "0100", "技術部");
                Regist(f);
            }
            Assert.Equal("技術部", DepartmentDb.SelectRecords(0, "0100").Single().部署);
        }

        [Fact]
        public void PersonScreenAddsStaffWithDepartmentPickedFromDialog()
        {
            TestDb.Use();
            StaffTable.CreateTable();
            DepartmentDb.CreateTable();
            DepartmentDb.InsertRecords(new List<DepartmentRecord> { new DepartmentRecord { 部署CD = "0100", 部署 = "技術部" } });
            using (var f = PersonMasterForm.GetInstance())
            using (var pick = new Timer { Interval = 50 })
            {
                var grid = InsertRow(f, "0100", "山田");
                pick.Tick += (s, e) =>
                {
                    var dlg = Application.OpenForms.OfType<ItemSelectionDialog>().FirstOrDefault();
                    var list = dlg?.Controls.OfType<DataGridView>().Single();
                    if (list == null || list.Rows.Count == 0) return;
                    pick.Stop();
                    list.CurrentCell = list.Rows[RowOf(list, "0100")].Cells[0];
                    ((IButtonControl)dlg.AcceptButton).PerformClick();
                };
                pick.Start();
                var quote = grid.Columns["ColumnQuote"].Index;
                typeof(DataGridView).GetMethod("OnCellContentClick", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(grid, new object[] { new DataGridViewCellEventArgs(quote, grid.Rows.Count - 1) });
                Assert.Equal("技術部", grid.Rows[grid.Rows.Count - 1].Cells["ColumnSubValue"].Value);
                Regist(f);
            }
            var staff = StaffTable.SelectRecords(0, "0100").Single();
            Assert.Equal("山田", staff.担当者);
            Assert.Equal("0100", staff.部署CD);
        }

        [Fact]
        public void FaultCauseScreenAddsCauseAndOpensAgainAfterClose()
        {
            TestDb.Use();
            StaffTable.CreateTable();
            FailureCauseRepository.CreateTable();
            var f = FaultCauseMasterForm.GetInstance();
            InsertRow(f, "0100", "経年劣化");
            Regist(f);
            f.Close();
            Assert.Equal("経年劣化", FailureCauseRepository.SelectRecords(0, "0100").Single().Value);
            using (var again = FaultCauseMasterForm.GetInstance())
                Assert.False(again.IsDisposed);
        }

        [Fact]
        public void DeliveryTypeScreenRenamesRow()
        {
            TestDb.Use();
            StaffTable.CreateTable();
            DeliveryTimeRepository.CreateTable();
            using (var f = DeliveryTypeMasterForm.GetInstance())
            {
                var grid = ShowAndEdit(f);
                Type(grid, RowOf(grid, "0001"), "ColumnValue", "受注後10日");
                Regist(f);
            }
            Assert.Equal("受注後10日", DeliveryTimeRepository.SelectRecords(0, "0001").Single().Value);
        }

        [Fact]
        public void PaymentDeadlineScreenDeletesRow()
        {
            TestDb.Use();
            StaffTable.CreateTable();
            PaymentDeadlineRepository.CreateTable();
            using (var f = PaymentDeadlineMasterForm.GetInstance())
            {
                var grid = ShowAndEdit(f);
                grid.ClearSelection();
                grid.Rows[RowOf(grid, "03")].Selected = true;
                ClickBottom(f, "Delete");
                Regist(f);
            }
            Assert.Empty(PaymentDeadlineRepository.SelectRecords(0, "03"));
            Assert.Single(PaymentDeadlineRepository.SelectRecords(0, "02"));
        }

        [Fact]
        public void PaymentMethodScreenAddsMethodAndRefreshes()
        {
            TestDb.Use();
            StaffTable.CreateTable();
            PaymentMethodDao.CreateTable();
            using (var f = PaymentMethodMasterForm.GetInstance())
            {
                var grid = InsertRow(f, "50", "手形");
                Regist(f);
                Assert.Equal("手形", PaymentMethodDao.SelectRecords(0, "50").Single().Value);
                PaymentMethodDao.InsertRecords(new List<PaymentMethod> { new PaymentMethod { Key = "51", Value = "小切手" } });
                Click(f, "Reflesh");
                Assert.Equal("小切手", grid.Rows[RowOf(grid, "51")].Cells["ColumnValue"].Value);
            }
        }

        [Fact]
        public void UnitClassScreenAddsUnitClass()
        {
            TestDb.Use();
            StaffTable.CreateTable();
            UnitCategoryTable.CreateTable();
            using (var f = UnitClassMasterForm.GetInstance())
            {
                InsertRow(f, "0100", "電源ユニット");
                Regist(f);
            }
            Assert.Equal("電源ユニット", UnitCategoryTable.SelectRecords(0, "0100").Single().Value);
        }

        static CompanyInfoForm EditCompany(string box, string text)
        {
            TestDb.Use();
            foreach (Action create in new Action[] { StaffTable.CreateTable, CompanyRecordStore.CreateTable, AccountTypeTable.CreateTable,
                DeliveryTimeRepository.CreateTable, PaymentDeadlineRepository.CreateTable, PaymentMethodDao.CreateTable,
                TaxUnitTable.CreateTable, TaxRoundingTable.CreateTable })
                create();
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
            Assert.Equal("", CompanyRecordStore.SelectRecords().Single().口座番号);
        }

        [Fact]
        public void SavesRefuseDuplicateSystemAndInUseCodes()
        {
            TestDb.Use();
            StaffTable.CreateTable();
            DepartmentDb.CreateTable();
            var dept = new List<DepartmentRecord> { new DepartmentRecord { 部署CD = "0100", 部署 = "技術部" } };
            DepartmentDb.InsertRecords(dept);
            StaffTable.InsertRecords(new List<StaffRecord> { new StaffRecord { 担当者CD = "0100", 担当者 = "山田", 部署CD = "0100" } });
            SimMes.MesCodes Refused(Action save) => Assert.Throws<SimMes.SimMesException>(save).Code;
            Assert.Equal(SimMes.MesCodes.DbcExistCode, Refused(() => StaffTable.ValidateInsert(new List<StaffRecord> { new StaffRecord { 担当者CD = "0100" } })));
            Assert.Equal(SimMes.MesCodes.RecordSystemCodeError, Refused(() => DepartmentDb.ValidateUpdate(new List<DepartmentRecord> { new DepartmentRecord { 部署CD = "9999" } })));
            Assert.Equal(SimMes.MesCodes.RecordDependencyError, Refused(() => DepartmentDb.ValidateDelete(dept)));
        }
    }
}
