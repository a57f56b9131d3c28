/*
 * Opens a fresh card screen for each test on a new database with two trading partners, then
 * registers, searches, edits and pages through cards. Parties are picked through the customer
 * detail dialog, which in turn opens the partner search dialog. Each dialog is answered by a
 * handler set before the button that opens it. The last test also checks the delete rule for a
 * card used by a quotation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static ServiceInfoClient.Tests.Ui;
using static ServiceInfoClient.SimMes;

namespace ServiceInfoClient.Tests
{
    [Collection("db")]
    public class ServiceCardFormTests : IDisposable
    {
        /// <summary>
        /// Created and shown in the constructor and disposed after each test.
        /// </summary>
        readonly ServiceCardForm card;

        public ServiceCardFormTests()
        {
            TestDb.CreateDb();
            TradingPartnerRepository.InsertRecords(new List<TradingPartner> {
                new TradingPartner { 取引先CD = "C001", 取引先 = "東京商事", 取引先部署 = "購買部" },
                new TradingPartner { 取引先CD = "C002", 取引先 = "大阪工業", 取引先TEL = "06-1111-2222" } });
            card = ServiceCardForm.GetInstance();
            card.Show();
        }

        public void Dispose() => card.Dispose();

        /// <summary>
        /// Searches all nested controls by name; Single throws unless exactly one matches.
        /// </summary>
        static T Find<T>(Control form, string name) where T : Control => (T)form.Controls.Find(name, true).Single();
        static string Text(Control form, string name) => Find<Control>(form, name).Text;
        static void Press(Control form, string button) => Find<Button>(form, button).PerformClick();

        static void PickPartner(CustomerDetailForm detail, string button, string code)
        {
            // The handler must be set before the button is pressed: it types the code, searches
            // and confirms the partner.
            WhenShown<PartnerSearchForm>(search =>
            {
                Find<TextBox>(search, "textBoxCD").Text = code;
                Press(search, "buttonSearch");
                Press(search, "buttonOK");
            });
            Press(detail, button);
        }

        [Fact]
        public void CardRegisteredWithPickedPartiesIsPagedBackTo()
        {
            Click(card, "New");
            Find<TextBox>(card, "textBox依頼件名").Text = "電源ユニット修理";
            Find<TextBox>(card, "textBox台数").Text = "2";
            Find<ComboBox>(card, "comboBox受付担当").SelectedIndex = Common2.FindValue(Find<ComboBox>(card, "comboBox受付担当"), "0000");
            // The picker handler sets the date and closes with OK, so the card takes that date.
            WhenShown<DatePickerForm>(d => { d.Calendar.SetDate(new DateTime(2024, 4, 1)); d.DialogResult = DialogResult.OK; });
            Press(card, "button修理品受入日");
            WhenShown<CustomerDetailForm>(detail =>
            {
                PickPartner(detail, "button得意先", "C001");
                PickPartner(detail, "button納品先", "C002");
                // 顧客情報更新 applies both picked parties to the card.
                Press(detail, "button顧客情報更新");
            });
            Press(card, "button顧客情報");
            Click(card, "Regist");
            Assert.Equal("0000000001", Text(card, "textBox情報NO"));

            Click(card, "New");
            Find<TextBox>(card, "textBox依頼件名").Text = "二件目";
            // An empty unit count is saved as 0, as the read-back below shows.
            Find<TextBox>(card, "textBox台数").Text = "";
            Click(card, "Regist");
            Assert.Equal("0000000002", Text(card, "textBox情報NO"));
            Assert.Equal(0, ServiceInfoRepository.SelectRecords(0, "0000000002").Single().台数);

            // Prev from the second card reaches the first; Last then First checks paging from both
            // ends.
            Click(card, "Prev");
            Assert.Equal("0000000001", Text(card, "textBox情報NO"));
            Click(card, "Last");
            Click(card, "First");
            Assert.Equal("電源ユニット修理", Text(card, "textBox依頼件名"));
            Assert.Equal("2", Text(card, "textBox台数"));
            Assert.Equal("demo", Text(card, "comboBox受付担当"));
            Assert.Equal(new DateTime(2024, 4, 1).ToShortDateString(), Text(card, "textBox修理品受入日"));
            Assert.Equal("東京商事", Text(card, "textBox得意先"));
            Assert.Equal("購買部", Text(card, "textBox得意先部署"));
            Assert.Equal("大阪工業", Text(card, "textBox納品先"));
            Assert.Equal("06-1111-2222", Text(card, "textBox納品先TEL"));
            // No billing party was picked, so the billing box stays empty.
            Assert.Equal("", Text(card, "textBox請求先"));
        }

        [Fact]
        public void PartyChangesOnlyOnOkAndCardInUseByQuotationIsNotDeleted()
        {
            Click(card, "New");
            Find<TextBox>(card, "textBox依頼件名").Text = "点検";
            Click(card, "Regist");
            Find<TextBox>(card, "textBox情報NO").Text = "0000000001";
            Click(card, "Search");
            Click(card, "Edit");
            // The pick is made and then cancelled; the customer box stays empty afterwards.
            WhenShown<CustomerDetailForm>(detail => { PickPartner(detail, "button得意先", "C002"); Press(detail, "buttonキャンセル"); });
            Press(card, "button顧客情報");
            Assert.Equal("", Text(card, "textBox得意先"));
            WhenShown<CustomerDetailForm>(detail =>
            {
                PickPartner(detail, "button得意先", "C002");
                // 請求先引用 fills the billing party from the picked customer, so C002 is saved as
                // billing code.
                Press(detail, "button請求先引用");
                Press(detail, "button顧客情報更新");
            });
            Press(card, "button顧客情報");
            Click(card, "Regist");
            var saved = ServiceInfoRepository.SelectRecords(0, "0000000001").Single();
            Assert.Equal("大阪工業", saved.得意先.取引先);
            Assert.Equal("C002", saved.請求先.取引先CD);

            // A quotation that refers to the card makes its delete fail with a dependency error.
            EstimateRepository.InsertRecords(new List<Estimate> { new Estimate { 情報NO = saved.情報NO, 見積日 = "2024/05/01" } });
            Assert.Equal(MesCodes.RecordDependencyError, TestDb.Refused(() => ServiceInfoRepository.ValidateDelete(new List<ServiceInfoRecord> { saved })));
        }
    }
}
