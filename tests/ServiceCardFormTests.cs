using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static ServiceInfoClient.SimMes;

namespace ServiceInfoClient.Tests
{
    [Collection("db")]
    public class ServiceCardFormTests : IDisposable
    {
        readonly ServiceCardForm card;

        public ServiceCardFormTests()
        {
            var dir = Path.Combine(Path.GetTempPath(), "sic7-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            LocalDbConfig.FileName = Path.Combine(dir, "d0001sim.sdf");
            LocalDbConfig.ConnectionString = "Data Source=" + LocalDbConfig.FileName;
            using (var worker = new BackgroundWorker { WorkerReportsProgress = true })
                LocalDb.CreateDB(worker);
            m0009C.InsertRecords(new List<TradingPartner> {
                new TradingPartner { 取引先CD = "C001", 取引先 = "東京商事", 取引先部署 = "購買部" },
                new TradingPartner { 取引先CD = "C002", 取引先 = "大阪工業", 取引先TEL = "06-1111-2222" } });
            card = ServiceCardForm.GetInstance();
            card.Show();
        }

        public void Dispose() => card.Dispose();

        static T Get<T>(Control form, string name) where T : Control => (T)form.Controls.Find(name, true).Single();
        static string Text(Control form, string name) => Get<Control>(form, name).Text;
        static void Press(Control form, string button) => Get<Button>(form, button).PerformClick();
        void Menu(string button) => Get<TopMenu>(card, "topMenu").toolStripMenu.Items["toolStripButton" + button].PerformClick();

        /// <summary>
        /// Acts on the next modal dialog of type T once it shows, from inside its message loop.
        /// </summary>
        static void OnDialog<T>(Action<T> act) where T : Form
        {
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (form == null) return;
                timer.Dispose();
                act(form);
            };
            timer.Start();
        }

        static void PickPartner(CustomerDetailForm detail, string button, string code)
        {
            OnDialog<PartnerSearchForm>(search =>
            {
                Get<TextBox>(search, "textBoxCD").Text = code;
                Press(search, "buttonSearch");
                Press(search, "buttonOK");
            });
            Press(detail, button);
        }

        [Fact]
        public void CardRegisteredWithPickedPartiesIsPagedBackTo()
        {
            Menu("New");
            Get<TextBox>(card, "textBox依頼件名").Text = "電源ユニット修理";
            Get<TextBox>(card, "textBox台数").Text = "2";
            Get<ComboBox>(card, "comboBox受付担当").SelectedIndex = Common2.FindValue(Get<ComboBox>(card, "comboBox受付担当"), "0000");
            OnDialog<DatePickerForm>(d => { d.Calendar.SetDate(new DateTime(2024, 4, 1)); d.DialogResult = DialogResult.OK; });
            Press(card, "button修理品受入日");
            OnDialog<CustomerDetailForm>(detail =>
            {
                PickPartner(detail, "button得意先", "C001");
                PickPartner(detail, "button納品先", "C002");
                Press(detail, "button顧客情報更新");
            });
            Press(card, "button顧客情報");
            Menu("Regist");
            Assert.Equal("0000000001", Text(card, "textBox情報NO"));

            Menu("New");
            Get<TextBox>(card, "textBox依頼件名").Text = "二件目";
            Menu("Regist");
            Assert.Equal("0000000002", Text(card, "textBox情報NO"));

            Menu("Prev");
            Assert.Equal("0000000001", Text(card, "textBox情報NO"));
            Menu("Last");
            Menu("First");
            Assert.Equal("電源ユニット修理", Text(card, "textBox依頼件名"));
            Assert.Equal("2", Text(card, "textBox台数"));
            Assert.Equal("demo", Text(card, "comboBox受付担当"));
            Assert.Equal(new DateTime(2024, 4, 1).ToShortDateString(), Text(card, "textBox修理品受入日"));
            Assert.Equal("東京商事", Text(card, "textBox得意先"));
            Assert.Equal("購買部", Text(card, "textBox得意先部署"));
            Assert.Equal("大阪工業", Text(card, "textBox納品先"));
            Assert.Equal("06-1111-2222", Text(card, "textBox納品先TEL"));
            Assert.Equal("", Text(card, "textBox請求先"));
        }

        [Fact]
        public void PartyChangesOnlyOnOkAndCardInUseByQuotationIsNotDeleted()
        {
            Menu("New");
            Get<TextBox>(card, "textBox依頼件名").Text = "点検";
            Menu("Regist");
            Get<TextBox>(card, "textBox情報NO").Text = "1";
            Menu("Search");
            Menu("Edit");
            OnDialog<CustomerDetailForm>(detail => { PickPartner(detail, "button得意先", "C002"); Press(detail, "buttonキャンセル"); });
            Press(card, "button顧客情報");
            Assert.Equal("", Text(card, "textBox得意先"));
            OnDialog<CustomerDetailForm>(detail =>
            {
                PickPartner(detail, "button得意先", "C002");
                Press(detail, "button請求先引用");
                Press(detail, "button顧客情報更新");
            });
            Press(card, "button顧客情報");
            Menu("Regist");
            var saved = ServiceInfoRepository.SelectRecords(0, "0000000001").Single();
            Assert.Equal("大阪工業", saved.得意先.取引先);
            Assert.Equal("C002", saved.請求先.取引先CD);

            RelatedRecordRepositoryA.InsertRecords(new List<Estimate> { new Estimate { 情報NO = saved.情報NO, 見積日 = "2024/05/01" } });
            var ex = Assert.Throws<SimMesException>(() => ServiceInfoRepository.ValidateDelete(new List<ServiceInfoRecord> { saved }));
            Assert.Equal(MesCodes.RecordDependencyError, ex.Code);
        }
    }
}
