/*
 * Shows one service-info card at a time in a single shared window and lets the user create, edit,
 * delete and page through cards. Every handler works on the Record field. ShowRecord loads a
 * repository result into it, OnShown copies it to the controls, and ReadScreen copies the controls
 * back before a save. TopMenu events drive the flow: a handler refuses an action by setting
 * e.Result to Cancel, and topMenu_EditStatusChanged switches the controls between read-only and
 * editable. The customer, delivery and billing partners change only through CustomerDetailForm.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using static ServiceInfoClient.Common2;

namespace ServiceInfoClient
{
    /// <summary>
    /// 情報カード (tblサービス情報 を1件ずつ表示・登録する)
    /// </summary>
    public partial class ServiceCardForm : Form
    {
        /// <summary>
        /// The single shared form; GetInstance creates it on first use and Dispose sets it back to
        /// null.
        /// </summary>
        static private ServiceCardForm instance;
        /// <summary>
        /// Card currently on screen; it starts as a blank record, so OnShown and ReadScreen never
        /// find its nested staff or partner objects null. An empty 情報NO marks a card that is not
        /// yet in the database.
        /// </summary>
        ServiceInfoRecord Record = new ServiceInfoRecord();

        /// <summary>
        /// インスタンス取得
        /// </summary>
        static public ServiceCardForm GetInstance()
        {
            // Creates the form lazily; once Dispose has cleared instance, the next call builds a
            // new form instead of returning the disposed one.
            instance = instance ?? new ServiceCardForm();
            return instance;
        }

        private ServiceCardForm()
        {
            InitializeComponent();
        }

        private void Form_Load(object sender, EventArgs e)
        {
            /// コンボボックス
            SetList(comboBox受付担当, StaffTable.SelectRecords());
            SetList(comboBox営業担当, StaffTable.SelectRecords());
            SetList(comboBox見積時期区分, EstimateTimingCategoryTable.SelectRecords());
            SetList(comboBox費用発生区分, ExpenseCategoryTable.SelectRecords());
            SetList(comboBox対応区分, ResponseCategoryRepository.SelectRecords());
            SetList(comboBox製品分類, ProductCategoryTable.SelectRecords());
            SetList(comboBox回答区分, ReplyCategoryTable.SelectRecords());
            SetList(comboBox装置分類, DeviceCategoryTable.SelectRecords());
            SetList(comboBoxユニット分類, UnitCategoryTable.SelectRecords());

            /// 最新のカードを表示
            ShowRecord(ServiceInfoRepository.SelectLastRecord());
            // Applies the read-only layout once at load, using the edit state that a new
            // EventArgsTopMenu carries.
            topMenu_EditStatusChanged(topMenu, new EventArgsTopMenu());
        }

        /// <summary>
        /// 先頭のレコードを表示する。空なら false を返し、blank なら白紙のカード、でなければ今のカードのまま
        /// </summary>
        private bool ShowRecord(List<ServiceInfoRecord> list, bool blank = false)
        {
            // With an empty result and no blank, it returns false and leaves Record and the screen
            // unchanged. With an empty result and blank, the next line falls back to a new record,
            // so a blank card appears and the method still returns false. With one or more
            // results, only the first is shown and it returns true.
            if (list.Count == 0 && !blank) return false;
            Record = list.FirstOrDefault() ?? new ServiceInfoRecord();
            OnShown(new EventArgs());
            return list.Count > 0;
        }

        /// <summary>
        /// Record を画面へ (再描画にも使う)
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            // Overwrites every field control from Record, so unsaved input is lost unless
            // ReadScreen ran first; 情報NO is shown here but ReadScreen never reads it back.
            textBox情報NO.Text = Record.情報NO;
            comboBox受付担当.SelectedIndex = Common2.FindValue(comboBox受付担当, Record.受付担当.担当者CD);
            comboBox営業担当.SelectedIndex = Common2.FindValue(comboBox営業担当, Record.営業担当.担当者CD);
            textBox修理品受入日.Text = Record.修理品受入日;
            textBox修理契約日.Text = Record.修理契約日;
            comboBox見積時期区分.SelectedIndex = Common2.FindValue(comboBox見積時期区分, Record.見積時期区分CD);
            comboBox費用発生区分.SelectedIndex = Common2.FindValue(comboBox費用発生区分, Record.費用発生区分CD);
            comboBox対応区分.SelectedIndex = Common2.FindValue(comboBox対応区分, Record.対応区分CD);
            comboBox製品分類.SelectedIndex = Common2.FindValue(comboBox製品分類, Record.製品分類CD);
            comboBox回答区分.SelectedIndex = Common2.FindValue(comboBox回答区分, Record.回答区分CD);
            comboBox装置分類.SelectedIndex = Common2.FindValue(comboBox装置分類, Record.装置分類CD);
            comboBoxユニット分類.SelectedIndex = Common2.FindValue(comboBoxユニット分類, Record.ユニット分類CD);
            textBox受注NO.Text = Record.受注NO;
            textBox台数.Text = Record.台数.ToString();
            textBox依頼件名.Text = Record.依頼件名;
            textBox依頼内容.Text = Record.依頼内容;
            textBox依頼備考.Text = Record.依頼備考;
            textBoxシリアルNO.Text = Record.シリアルNO;
            textBox付属品.Text = Record.付属品;
            ShowPartner(Record.得意先, textBox得意先CD, textBox得意先, textBox得意先部署, textBox得意先担当者, textBox得意先TEL);
            ShowPartner(Record.納品先, textBox納品先CD, textBox納品先, textBox納品先部署, textBox納品先担当者, textBox納品先TEL);
            ShowPartner(Record.請求先, textBox請求先CD, textBox請求先, textBox請求先部署, textBox請求先担当者, textBox請求先TEL);
            // Every redraw also raises the Shown event, not only the first display of the form.
            base.OnShown(e);
        }

        /// <summary>
        /// Fills one partner group's five boxes; all three partners go through this same mapping.
        /// </summary>
        private static void ShowPartner(TradingPartner p, TextBox cd, TextBox name, TextBox dept, TextBox person, TextBox tel)
        {
            cd.Text = p.取引先CD;
            name.Text = p.取引先;
            dept.Text = p.取引先部署;
            person.Text = p.取引先担当者;
            tel.Text = p.取引先TEL;
        }

        /// <summary>
        /// 画面を Record へ (取引先は顧客情報詳細で Record に直接入る)
        /// </summary>
        private void ReadScreen()
        {
            // 情報NO is not read back here, so text typed into its box for searching never changes
            // the card's key.
            Record.受付担当.担当者CD = SelectedKey(comboBox受付担当);
            Record.営業担当.担当者CD = SelectedKey(comboBox営業担当);
            Record.修理品受入日 = textBox修理品受入日.Text;
            Record.修理契約日 = textBox修理契約日.Text;
            Record.見積時期区分CD = SelectedKey(comboBox見積時期区分);
            Record.費用発生区分CD = SelectedKey(comboBox費用発生区分);
            Record.対応区分CD = SelectedKey(comboBox対応区分);
            Record.製品分類CD = SelectedKey(comboBox製品分類);
            Record.回答区分CD = SelectedKey(comboBox回答区分);
            Record.装置分類CD = SelectedKey(comboBox装置分類);
            Record.ユニット分類CD = SelectedKey(comboBoxユニット分類);
            Record.受注NO = textBox受注NO.Text;
            // 空欄 (数字でない) は 0 台
            Record.台数 = Math.Max(Common2.ToInt(textBox台数.Text), 0);
            Record.依頼件名 = textBox依頼件名.Text;
            Record.依頼内容 = textBox依頼内容.Text;
            Record.依頼備考 = textBox依頼備考.Text;
            Record.シリアルNO = textBoxシリアルNO.Text;
            Record.付属品 = textBox付属品.Text;
        }

        #region 各イベント

        /// <summary>
        /// 顧客情報詳細: 3取引先のコピーを渡し、OK のときだけ取り込む
        /// </summary>
        private void button顧客情報_Click(object sender, EventArgs e)
        {
            using (CustomerDetailForm form = new CustomerDetailForm()
            {
                得意先 = new TradingPartner(Record.得意先),
                納品先 = new TradingPartner(Record.納品先),
                請求先 = new TradingPartner(Record.請求先)
            })
            {
                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    // ReadScreen must run before the OnShown redraw below; otherwise unsaved edits
                    // in the other fields would be replaced with Record's older values.
                    ReadScreen();
                    Record.得意先 = form.得意先;
                    Record.納品先 = form.納品先;
                    Record.請求先 = form.請求先;
                    OnShown(new EventArgs());
                }
            }
        }

        private void button修理品受入日_Click(object sender, EventArgs e)
        {
            PickDate((Button)sender, textBox修理品受入日);
        }

        private void button修理契約日_Click(object sender, EventArgs e)
        {
            PickDate((Button)sender, textBox修理契約日);
        }

        private void comboBox_KeyDown(object sender, KeyEventArgs e)
        {
            // DropDownList は文字を消せないので Esc / Delete で未選択に戻す
            if (e.KeyCode == Keys.Escape || e.KeyCode == Keys.Delete)
            {
                (sender as ComboBox).SelectedIndex = -1;
            }
        }

        #endregion

        #region TopMenuイベント

        private void topMenu_ClickNew(object sender, EventArgsTopMenu e)
        {
            // A fresh record has an empty 情報NO. Edit, remove and refresh treat that as a card not
            // in the database, and cancel then returns to the latest card.
            Record = new ServiceInfoRecord();
            OnShown(new EventArgs());
        }

        private void topMenu_ClickEdit(object sender, EventArgsTopMenu e)
        {
            // A blank card cannot be edited; the refusal goes back to the caller as Cancel in
            // e.Result.
            if (string.IsNullOrEmpty(Record.情報NO))
            {
                e.Result = DialogResult.Cancel;
                SimMes.Show(SimMes.MesCodes.DbcNotExistCode, this);
            }
        }

        private void topMenu_ClickRegist(object sender, EventArgsTopMenu e)
        {
            ReadScreen();
            // Record itself goes into the list, which is how the number assigned on insert is
            // still there for the reload after the save.
            var list = new List<ServiceInfoRecord>() { Record };
            try
            {
                // Validation runs before each write; a SimMesException from either call stops the
                // sequence and is shown below.
                if (e.EditState == EditStates.New)
                {
                    // 情報NO は InsertRecords が採番して Record に入れる
                    ServiceInfoRepository.ValidateInsert(list);
                    ServiceInfoRepository.InsertRecords(list);
                }
                else
                {
                    ServiceInfoRepository.ValidateUpdate(list);
                    ServiceInfoRepository.UpdateRecords(list);
                }
                // Reloads the saved card by its number so the screen shows what the database now
                // holds; if nothing comes back, Record keeps the values just saved.
                ShowRecord(ServiceInfoRepository.SelectRecords(0, Record.情報NO));
            }
            catch (SimMes.SimMesException ex)
            {
                // After a rejected save, Record keeps the screen values read above and e.Result
                // reports Cancel; other exception types are not caught here.
                e.Result = DialogResult.Cancel;
                SimMes.Show(ex.Code, this);
            }
        }

        private void topMenu_ClickCansel(object sender, EventArgsTopMenu e)
        {
            // The answer to the confirmation becomes e.Result, so any choice but OK leaves the
            // card and the screen as they are.
            e.Result = SimMes.Show(SimMes.MesCodes.ConfirmDelete, this);
            if (e.Result == DialogResult.OK)
            {
                // 新規の取消は最新のカードへ戻る
                ShowRecord(string.IsNullOrEmpty(Record.情報NO) ?
                    ServiceInfoRepository.SelectLastRecord() :
                    ServiceInfoRepository.SelectRecords(0, Record.情報NO), true);
            }
        }

        private void topMenu_ClickRemove(object sender, EventArgsTopMenu e)
        {
            // A blank card has nothing to delete, so this cancels without a message.
            if (string.IsNullOrEmpty(Record.情報NO))
            {
                e.Result = DialogResult.Cancel;
                return;
            }
            e.Result = SimMes.Show(SimMes.MesCodes.ConfirmDelete, this);
            if (e.Result == DialogResult.OK)
            {
                var list = new List<ServiceInfoRecord>() { Record };
                try
                {
                    // 見積・報告書が使っているカードは ValidateDelete が拒む
                    ServiceInfoRepository.ValidateDelete(list);
                    ServiceInfoRepository.DeleteRecords(list);
                    // Record still holds the deleted card's number, which is used to find the card
                    // before it; because blank is true, if no card comes back an empty card is
                    // shown instead of the deleted data.
                    ShowRecord(ServiceInfoRepository.SelectPrevRecord(Record.情報NO), true);
                }
                catch (SimMes.SimMesException ex)
                {
                    e.Result = DialogResult.Cancel;
                    SimMes.Show(ex.Code, this);
                }
            }
        }

        private void topMenu_ClickReflesh(object sender, EventArgsTopMenu e)
        {
            // A blank card is not reloaded; a card that no longer exists stays on screen, because
            // ShowRecord is called without blank.
            if (!string.IsNullOrEmpty(Record.情報NO))
            {
                ShowRecord(ServiceInfoRepository.SelectRecords(0, Record.情報NO));
            }
        }

        /// <summary>
        /// 情報NO 欄の番号でカードを開く
        /// </summary>
        private void topMenu_ClickSearch(object sender, EventArgsTopMenu e)
        {
            // The trimmed text of the 情報NO box is the search key; that box is editable only while
            // viewing.
            string key = textBox情報NO.Text.Trim();
            if (string.IsNullOrEmpty(key))
            {
                e.Result = DialogResult.Cancel;
                SimMes.Show(SimMes.MesCodes.NotInputInfoKey, this);
                return;
            }
            // When nothing matches, the current card stays displayed and only the not-found
            // message appears.
            if (!ShowRecord(ServiceInfoRepository.SelectRecords(0, key)))
            {
                e.Result = DialogResult.Cancel;
                SimMes.Show(SimMes.MesCodes.RecordNotFoundError, this);
            }
        }

        private void topMenu_ClickFirst(object sender, EventArgsTopMenu e)
        {
            // Each move calls ShowRecord without blank, so an empty result keeps the current card
            // on screen.
            ShowRecord(ServiceInfoRepository.SelectFirstRecord());
        }

        private void topMenu_ClickPrev(object sender, EventArgsTopMenu e)
        {
            // Paging is relative to the number of the card on screen.
            ShowRecord(ServiceInfoRepository.SelectPrevRecord(Record.情報NO));
        }

        private void topMenu_ClickNext(object sender, EventArgsTopMenu e)
        {
            ShowRecord(ServiceInfoRepository.SelectNextRecord(Record.情報NO));
        }

        private void topMenu_ClickLast(object sender, EventArgsTopMenu e)
        {
            ShowRecord(ServiceInfoRepository.SelectLastRecord());
        }

        private void topMenu_EditStatusChanged(object sender, EventArgsTopMenu e)
        {
            // First every control is set for the edit state, then the lines below override
            // specific ones; reversing this order would undo those overrides.
            Common2.ControlReadOnly(this, !e.IsEdit);
            // 削除は参照中のカードに対して行う (TopMenu は削除で状態を変えない)
            topMenu.EnabledRemove = !e.IsEdit;
            // 情報NO は参照中だけ検索用に入力でき、登録時に採番される
            textBox情報NO.ReadOnly = e.IsEdit;
            // 取引先は顧客情報詳細からだけ変える
            Common2.ControlReadOnly(groupBox得意先, true);
            Common2.ControlReadOnly(groupBox納品先, true);
            Common2.ControlReadOnly(groupBox請求先, true);
        }

        #endregion

        /// <summary>
        /// 破棄時にインスタンスも消す
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
            // Cleared after disposal so that GetInstance builds a new form the next time it is
            // called.
            instance = null;
        }
    }
}
