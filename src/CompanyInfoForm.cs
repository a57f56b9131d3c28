/*
 * Edits one company-information record on a form that GetInstance hands out as a single shared
 * instance until the form is disposed. On load the six drop-down lists are bound to their code
 * tables, the first stored record (or a new empty one) is put in Record, and OnShown copies its
 * fields into the controls. After that, each text box writes its text back into Record in its
 * Validated handler once its Validating check passes, and each drop-down writes its selected code
 * back in SelectedIndexChanged. The top menu's register button validates the controls, saves
 * Record through CompanyRecordStore and reloads it, while cancel reloads it without saving. The
 * edit state decides whether the controls are read-only.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using VB = Microsoft.VisualBasic;

namespace ServiceInfoClient
{
    public partial class CompanyInfoForm : Form
    {
        /// <summary>
        /// Holds the one live form. Dispose resets it to null, so a disposed form is not handed out
        /// again and the next GetInstance call builds a fresh one.
        /// </summary>
        static private CompanyInfoForm instance;
        /// <summary>
        /// The record being edited, which every Validated and SelectedIndexChanged handler writes
        /// into. It stays null until Form_Load assigns it, so those handlers do nothing before
        /// then.
        /// </summary>
        CompanyInfo Record;

		/// <summary>
		/// インスタンス取得
		/// </summary>
		/// <returns></returns>
		static public CompanyInfoForm GetInstance()
        {
            // Creates the form only on the first call or after Dispose has cleared instance. Later
            // calls return the same object, with any unsaved edits still held in Record.
            instance = instance ?? new CompanyInfoForm();
            return instance;
        }

		/// <summary>
		/// コンストラクタ
		/// </summary>
		private CompanyInfoForm()
        {
            // The constructor is private, so GetInstance is the only way to create the form.
            InitializeComponent();
        }

		/// <summary>
		/// Load
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Form_Load(object sender, EventArgs e)
        {
            /// コンボボックス
            // 課税単位
            comboBox課税単位.ValueMember = nameof(TaxUnit.Key);
            // Member names come from TaxUnit, so every table bound below must expose members
            // with those same names.
            comboBox課税単位.DisplayMember = nameof(TaxUnit.Value);
            // Binding a data source makes the combo select its first row. On the first load Record
            // is still null, so that selection is not written into any record, and the next line
            // clears it.
            comboBox課税単位.DataSource = TaxUnitTable.SelectRecords();
            // Index -1 leaves the list blank until OnShown selects the code stored in Record.
            comboBox課税単位.SelectedIndex = -1;
            // 税端数処理
            comboBox税端数処理.ValueMember = nameof(TaxUnit.Key);
            comboBox税端数処理.DisplayMember = nameof(TaxUnit.Value);
            comboBox税端数処理.DataSource = TaxRoundingTable.SelectRecords();
            comboBox税端数処理.SelectedIndex = -1;
            // 口座種別
            comboBox口座種別.ValueMember = nameof(TaxUnit.Key);
            comboBox口座種別.DisplayMember = nameof(TaxUnit.Value);
            comboBox口座種別.DataSource = AccountTypeTable.SelectRecords();
            comboBox口座種別.SelectedIndex = -1;
            // 納期
            comboBox納期.ValueMember = nameof(TaxUnit.Key);
            comboBox納期.DisplayMember = nameof(TaxUnit.Value);
            comboBox納期.DataSource = DeliveryTimeRepository.SelectRecords();
            comboBox納期.SelectedIndex = -1;
            // 支払期限
            comboBox支払期限.ValueMember = nameof(TaxUnit.Key);
            comboBox支払期限.DisplayMember = nameof(TaxUnit.Value);
            comboBox支払期限.DataSource = PaymentDeadlineRepository.SelectRecords();
            comboBox支払期限.SelectedIndex = -1;
            // 支払方法
            comboBox支払方法.ValueMember = nameof(TaxUnit.Key);
            comboBox支払方法.DisplayMember = nameof(TaxUnit.Value);
            comboBox支払方法.DataSource = PaymentMethodDao.SelectRecords();
            comboBox支払方法.SelectedIndex = -1;

            /// レコード取得
            var lRecords = CompanyRecordStore.SelectRecords();
            // `lRecords?.Count > 0` is false both when the store returns null and when it returns
            // an empty list, and in either case a new CompanyInfo is edited. When several rows
            // come back, only the first is used.
            Record = (lRecords?.Count > 0) ?
                lRecords.First() :
                new CompanyInfo();

            /// 画面へ設定
            OnShown(new EventArgs()); 
            // OnShown has just filled the controls during Load, and the framework calls it again
            // when the form first appears. This call passes a fresh EventArgsTopMenu, so the
            // controls' read-only state is set from that object's IsEdit before the user can act.
            topMenu_EditStatusChanged(topMenu, new EventArgsTopMenu());
        }

		/// <summary>
		/// Shown
		/// </summary>
		/// <param name="e"></param>
		protected override void OnShown(EventArgs e)
        {
            /// nullでないなら流し込む
            if (Record != null)
            {
                /// テキスト
                textBox会社名.Text = Record.自社名;
                // Setting Text here does not raise Validating or Validated, so these assignments
                // change only the screen, not Record.
                textBox住所1.Text = Record.自社住所1;
                textBox住所2.Text = Record.自社住所2;
                textBoxTEL.Text = Record.自社TEL;
                textBoxFAX.Text = Record.自社FAX;
                textBoxZIP.Text = Record.自社ZIP;

                /// コンボボックス
                comboBox課税単位.SelectedIndex = Common2.FindValue(comboBox課税単位, Record.課税単位CD);
                // Assigning SelectedIndex raises SelectedIndexChanged when the index actually
                // changes, and that handler copies the selected key back into Record. A change to
                // -1 stores an empty string in the code field.
                comboBox税端数処理.SelectedIndex = Common2.FindValue(comboBox税端数処理, Record.税端数処理CD);
                comboBox口座種別.SelectedIndex = Common2.FindValue(comboBox口座種別, Record.口座種別CD);
                comboBox支払期限.SelectedIndex = Common2.FindValue(comboBox支払期限, Record.支払期限CD);
                comboBox支払方法.SelectedIndex = Common2.FindValue(comboBox支払方法, Record.支払方法CD);
                comboBox納期.SelectedIndex = Common2.FindValue(comboBox納期, Record.納期CD);
                // The bank fields are filled the same way as the text boxes above and only touch
                // the controls.
                textBox銀行名.Text = Record.銀行名;
                textBox支店名.Text = Record.支店名;
                textBox口座番号.Text = Record.口座番号;
                textBox口座名義.Text = Record.口座名義;
            }

            /// 親はそのままスルー
            base.OnShown(e);
        }

        /// <summary>
        /// Validating
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox会社名_Validating(object sender, CancelEventArgs e)
        {
        }

		/// <summary>
		/// Validated
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void textBox会社名_Validated(object sender, EventArgs e)
        {
            /// nullでないなら流し込む
            if (Record != null)
            {
                // Runs only when Validating did not cancel. The company name has no check, so it
                // is copied into Record exactly as typed.
                var lTextBox = sender as TextBox;
                Record.自社名 = lTextBox.Text;
            }
        }

		/// <summary>
		/// Validating
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void textBoxZIP_Validating(object sender, CancelEventArgs e)
        {
            /// チェック
            if (!Filter.IsZipTelFax((sender as TextBox).Text))
            {
                // Cancelling keeps focus in the box and stops Validated, so Record keeps its
                // previous postal code. ZIP, TEL and FAX all share this test and this message.
                e.Cancel = true;
                SimMes.Show(SimMes.MesCodes.ValidateZipTel, this);
            }
        }

		/// <summary>
		/// Validated
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void textBoxZIP_Validated(object sender, EventArgs e)
        {
            /// nullでないなら流し込む
            if (Record != null)
            {
                var lTextBox = sender as TextBox;
                Record.自社ZIP = lTextBox.Text;
            }
        }

		/// <summary>
		/// Validating
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void textBox住所1_Validating(object sender, CancelEventArgs e)
        {
        }

		/// <summary>
		/// Validated
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void textBox住所1_Validated(object sender, EventArgs e)
        {
            /// nullでないなら流し込む
            if (Record != null)
            {
                // The address lines have no check in Validating, so whatever text is in the box is
                // copied.
                var lTextBox = sender as TextBox;
                Record.自社住所1 = lTextBox.Text;
            }
        }

		/// <summary>
		/// Validating
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void textBox住所2_Validating(object sender, CancelEventArgs e)
        {
        }

		/// <summary>
		/// Validated
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void textBox住所2_Validated(object sender, EventArgs e)
        {
            /// nullでないなら流し込む
            if (Record != null)
            {
                var lTextBox = sender as TextBox;
                Record.自社住所2 = lTextBox.Text;
            }
        }

		/// <summary>
		/// Validating
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void textBoxTEL_Validating(object sender, CancelEventArgs e)
        {
            /// チェック
            if (!Filter.IsZipTelFax((sender as TextBox).Text))
            {
                // Same rule as the postal code: on failure the phone number is not copied into
                // Record and the user stays in the box.
                e.Cancel = true;
                SimMes.Show(SimMes.MesCodes.ValidateZipTel, this);
            }
        }

		/// <summary>
		/// Validated
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void textBoxTEL_Validated(object sender, EventArgs e)
        {
            /// nullでないなら流し込む
            if (Record != null)
            {
                var lTextBox = sender as TextBox;
                Record.自社TEL = lTextBox.Text;
            }
        }

		/// <summary>
		/// Validating
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void textBoxFAX_Validating(object sender, CancelEventArgs e)
        {
            /// チェック
            if (!Filter.IsZipTelFax((sender as TextBox).Text))
            {
                // On failure focus stays here and Record.自社FAX keeps its old value.
                e.Cancel = true;
                SimMes.Show(SimMes.MesCodes.ValidateZipTel, this);
            }
        }

		/// <summary>
		/// Validated
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void textBoxFAX_Validated(object sender, EventArgs e)
        {
            /// nullでないなら流し込む
            if (Record != null)
            {
                var lTextBox = sender as TextBox;
                Record.自社FAX = lTextBox.Text;
            }
        }

		/// <summary>
		/// コンボボックスKeyDown
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void comboBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Shared by all six drop-down lists. With DropDownList style the user cannot type to
            // clear a choice, so Escape and Delete give a way to set the index to -1.
            switch (e.KeyCode)
            {
                // When a row was selected, setting -1 raises SelectedIndexChanged, whose handler
                // stores an empty code in Record.
                case Keys.Escape:
                    (sender as ComboBox).SelectedIndex = -1;
                    break;
                case Keys.Delete:
                    (sender as ComboBox).SelectedIndex = -1;
                    break;
            }
        }

		/// <summary>
		/// 納期SelectedIndexChanged
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void comboBox納期_SelectedIndexChanged(object sender, EventArgs e)
        {
            /// nullでないなら流し込む
            if (Record != null)
            {
                var lComboBox = sender as ComboBox;
                // SelectedValue is the Key member of the bound row. With nothing selected, the
                // code is stored as an empty string rather than null.
                Record.納期CD = lComboBox.SelectedIndex > -1 ?
                    lComboBox.SelectedValue.ToString() :
                    "";
            }
        }

		/// <summary>
		/// 納期KeyDown
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void comboBox納期_KeyDown(object sender, KeyEventArgs e)
        {
            // Every list's KeyDown delegates here, so all six clear in the same way.
            comboBox_KeyDown(sender, e);
        }

		/// <summary>
		/// 支払期限SelectedIndexChanged
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void comboBox支払期限_SelectedIndexChanged(object sender, EventArgs e)
        {
            /// nullでないなら流し込む
            if (Record != null)
            {
                var lComboBox = sender as ComboBox;
                Record.支払期限CD = lComboBox.SelectedIndex > -1 ?
                    lComboBox.SelectedValue.ToString() :
                    "";
            }
        }

		/// <summary>
		/// 支払期限KeyDown
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void comboBox支払期限_KeyDown(object sender, KeyEventArgs e)
        {
            comboBox_KeyDown(sender, e);
        }

		/// <summary>
		/// 支払方法SelectedIndexChanged
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void comboBox支払方法_SelectedIndexChanged(object sender, EventArgs e)
        {
            /// nullでないなら流し込む
            if (Record != null)
            {
                var lComboBox = sender as ComboBox;
                Record.支払方法CD = lComboBox.SelectedIndex > -1 ?
                    lComboBox.SelectedValue.ToString() :
                    "";
            }
        }

		/// <summary>
		/// 支払方法KeyDown
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void comboBox支払方法_KeyDown(object sender, KeyEventArgs e)
        {
            comboBox_KeyDown(sender, e);
        }

		/// <summary>
		/// 課税単位SelectedIndexChange
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void comboBox課税単位_SelectedIndexChanged(object sender, EventArgs e)
        {
            /// nullでないなら流し込む
            if (Record != null)
            {
                var lComboBox = sender as ComboBox;
                // Same pattern as the other lists: the selected row's key, or an empty string when
                // nothing is selected.
                Record.課税単位CD = lComboBox.SelectedIndex > -1 ?
                    lComboBox.SelectedValue.ToString() :
                    "";
            }
        }

		/// <summary>
		/// 課税単位KeyDown
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void comboBox課税単位_KeyDown(object sender, KeyEventArgs e)
        {
            comboBox_KeyDown(sender, e);
        }

		/// <summary>
		/// 税端数処理SelectedIndexChanged
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void comboBox税端数処理_SelectedIndexChanged(object sender, EventArgs e)
        {
            /// nullでないなら流し込む
            if (Record != null)
            {
                var lComboBox = sender as ComboBox;
                Record.税端数処理CD = lComboBox.SelectedIndex > -1 ?
                    lComboBox.SelectedValue.ToString() :
                    "";
            }
        }

		/// <summary>
		/// 税端数処理KeyDown
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void comboBox税端数処理_KeyDown(object sender, KeyEventArgs e)
        {
            comboBox_KeyDown(sender, e);
        }

		/// <summary>
		/// 口座種別SelectedIndexChanged
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void comboBox口座種別_SelectedIndexChanged(object sender, EventArgs e)
        {
            /// nullでないなら流し込む
            if (Record != null)
            {
                var lComboBox = sender as ComboBox;
                Record.口座種別CD = lComboBox.SelectedIndex > -1 ?
                    lComboBox.SelectedValue.ToString() :
                    "";
            }
        }

		/// <summary>
		/// 口座種別KeyDown
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void comboBox口座種別_KeyDown(object sender, KeyEventArgs e)
        {
            comboBox_KeyDown(sender, e);
        }

        /// <summary>
        /// 編集Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void topMenu_ClickEdit(object sender, EventArgsTopMenu e)
        {
            // Accepts the edit request by setting e.Result to OK, without checking anything on the
            // form.
            e.Result = DialogResult.OK;
        }

        /// <summary>
        /// Clickキャンセル押下時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void topMenu_ClickCansel(object sender, EventArgsTopMenu e)
        {
            // The user's answer to the confirmation message is returned through e.Result as it is.
            // The record is reloaded only when that answer is OK.
            e.Result = SimMes.Show(SimMes.MesCodes.ConfirmDelete, this);
            if (e.Result == DialogResult.OK)
            {
                /// 取得とOnShown
                var lRecords = CompanyRecordStore.SelectRecords();
                // Replacing Record with a freshly read record discards every edit held in the old
                // one. OnShown then puts the stored values back on screen.
                Record = (lRecords?.Count > 0) ?
                    lRecords.First() :
                    new CompanyInfo();
                OnShown(new EventArgs());
            }
        }

        /// <summary>
		/// レコード更新
		/// </summary>
		/// <param name="e"></param>
        private void topMenu_ClickRegist(object sender, EventArgsTopMenu e)
        {
            /// レコード作成
            var lRecords = new List<CompanyInfo>();
            // ValidateChildren runs Validating on the child controls and Validated on those that
            // pass, so the text boxes copy their text into Record here. If any Validating cancels,
            // it returns false and nothing is saved.
            if (ValidateChildren())
            {   /// 入力チェックOKならば
                // The store is given a one-element list holding the in-memory Record.
                lRecords.Add(Record);
                try
                {
                    // ValidateUpdate runs before UpdateRecords, so a SimMesException from it stops
                    // the method before UpdateRecords is called.
                    CompanyRecordStore.ValidateUpdate(lRecords);
                    CompanyRecordStore.UpdateRecords(lRecords);
                }
                catch (SimMes.SimMesException ex)
                {
                    // Only SimMesException is caught here; other exceptions leave this method. On
                    // this path Record keeps the user's edits, the screen is not reloaded, and
                    // Cancel is returned to the top menu.
                    e.Result = DialogResult.Cancel;
                    SimMes.Show(ex.Code, this);
                    return;
                }

                /// 取得とOnShown
                lRecords = CompanyRecordStore.SelectRecords();
                // Rereading after a successful save makes Record and the screen match what the
                // store now holds.
                Record = (lRecords?.Count > 0) ?
                    lRecords.First() :
                    new CompanyInfo();
                OnShown(new EventArgs());
            }
            else
            {
                // A failed check leaves Record and the screen as they are and returns Cancel.
                e.Result = DialogResult.Cancel;
            }
        }

		/// <summary>
		/// 状態変更
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void topMenu_EditStatusChanged(object sender, EventArgsTopMenu e)
        {
            // The controls are read-only whenever the top menu reports that it is not in edit
            // mode.
            Common2.ControlReadOnly(this, !e.IsEdit);
        }

		/// <summary>
		/// 銀行名Validating
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void textBox銀行名_Validating(object sender, CancelEventArgs e)
        {
        }

		/// <summary>
		/// 銀行名Validated
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void textBox銀行名_Validated(object sender, EventArgs e)
        {
            /// nullでないなら流し込む
            if (Record != null)
            {
                var lTextBox = sender as TextBox;
                // The bank name, branch and account holder have no checks, so their text is copied
                // as typed.
                Record.銀行名 = lTextBox.Text;
            }
        }

		/// <summary>
		/// 支店名Validating
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void textBox支店名_Validating(object sender, CancelEventArgs e)
        {
        }

		/// <summary>
		/// 支店名Validated
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void textBox支店名_Validated(object sender, EventArgs e)
        {
            /// nullでないなら流し込む
            if (Record != null)
            {
                var lTextBox = sender as TextBox;
                Record.支店名 = lTextBox.Text;
            }
        }

		/// <summary>
		/// 口座番号Validating
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void textBox口座番号_Validating(object sender, CancelEventArgs e)
        {
            // Only the account number has a digit check. Unlike the postal code and phone fields
            // it shows no message, so the user is simply held in the box.
            if (!Filter.IsHalfNumber((sender as TextBox).Text))
            {
                e.Cancel = true;
            }
        }

		/// <summary>
		/// 口座番号Validated
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void textBox口座番号_Validated(object sender, EventArgs e)
        {
            /// nullでないなら流し込む
            if (Record != null)
            {
                var lTextBox = sender as TextBox;
                Record.口座番号 = lTextBox.Text;
            }
        }

		/// <summary>
		/// 口座名義Validating
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void textBox口座名義_Validating(object sender, CancelEventArgs e)
        {
        }

		/// <summary>
		/// 口座名義Validated
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void textBox口座名義_Validated(object sender, EventArgs e)
        {
            /// nullでないなら流し込む
            if (Record != null)
            {
                var lTextBox = sender as TextBox;
                Record.口座名義 = lTextBox.Text;
            }
        }

        /// <summary>
        /// 破壊時
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            /// フォームが破壊されたら、StaticにあるインスタンスもNULLにする。
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // instance is cleared after base.Dispose returns, and this happens on every Dispose
            // call, whether disposing is true or false.
            base.Dispose(disposing);

            /// インスタンスにNullを代入
            instance = null;
        }
    }
}
