/*
 * Shows the trading-partner master in an editable grid and saves changes through
 * TradingPartnerRepository. OnShown reloads every record into the grid, with three hidden flag
 * columns (new, updated, deleted) all set to false. Editing a cell sets the updated flag, the
 * insert button adds a row flagged new, and the delete button toggles the deleted flag.
 * Registering sorts the rows by those flags into insert, update and delete lists, validates all
 * three, writes them and then reloads. Five combo boxes show the code cells of the current row and
 * write a chosen code and name back into it; the showingCodes field stops these two directions
 * from triggering each other.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ServiceInfoClient
{
    public partial class ClientMasterForm : Form
    {
        #region Var

        /// <summary>
        /// Single shared form returned by GetInstance. The constructor is private, so GetInstance
        /// is the only way to create it.
        /// </summary>
        private static ClientMasterForm instance = null;

        // コンボボックスと、選択したコード・名称を保持する列
        private (ComboBox combo, DataGridViewColumn code, DataGridViewColumn name)[] codeColumns;
        /// <summary>
        /// True only while dataGridViewMaster_CurrentCellChanged is setting combo selections.
        /// During that time comboBoxCode_SelectedIndexChanged ignores those programmatic changes
        /// instead of writing them back into the row.
        /// </summary>
        private bool showingCodes = false;

        #endregion

        #region インスタンス

        /// <summary>
        /// Creates the form on the first call, and returns that same object on later calls while
        /// instance stays non-null.
        /// </summary>
        public static ClientMasterForm GetInstance()
        {
            if (instance == null)
            {
                instance = new ClientMasterForm();
            }

            return instance;
        }

        #endregion

        #region コンストラクター

        private ClientMasterForm()
        {
            InitializeComponent();

            // 最大文字数
            this.ColumnKey.MaxInputLength = TradingPartnerRepository.KeyLength;
            // The code and name limits come from TradingPartnerRepository's constants, while the
            // other text columns use the fixed limits below.
            this.ColumnValue.MaxInputLength = TradingPartnerRepository.ValueLength;
            this.ColumnDept.MaxInputLength = 100;
            this.ColumnPerson.MaxInputLength = 20;
            this.ColumnZip.MaxInputLength = 8;
            this.ColumnAddress1.MaxInputLength = 50;
            this.ColumnAddress2.MaxInputLength = 50;
            this.ColumnTel.MaxInputLength = 16;
            this.ColumnFax.MaxInputLength = 16;

            // コンボボックス（自社マスタと同じ各テーブルから選択）
            Common2.SetList(this.comboBox納期, DeliveryTimeRepository.SelectRecords());
            Common2.SetList(this.comboBox支払期限, PaymentDeadlineRepository.SelectRecords());
            Common2.SetList(this.comboBox支払方法, PaymentMethodDao.SelectRecords());
            Common2.SetList(this.comboBox課税単位, TaxUnitTable.SelectRecords());
            Common2.SetList(this.comboBox税端数処理, TaxRoundingTable.SelectRecords());
            // The handlers find an entry by comparing the combo reference, so the order of the
            // tuples does not matter. The first tuple casts its columns to DataGridViewColumn so
            // that the array's inferred element type uses that common base type.
            this.codeColumns = new[] {
                (this.comboBox納期, (DataGridViewColumn)this.ColumnDeliveryTimeCD, (DataGridViewColumn)this.ColumnDeliveryTime),
                (this.comboBox支払期限, this.ColumnDeadlineCD, this.ColumnDeadline),
                (this.comboBox支払方法, this.ColumnMethodCD, this.ColumnMethod),
                (this.comboBox課税単位, this.ColumnTaxUnitCD, this.ColumnTaxUnit),
                (this.comboBox税端数処理, this.ColumnTaxRoundCD, this.ColumnTaxRound) };
        }

        #endregion

        #region イベント

        /// <summary>
        /// 初回表示イベント
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            // Clearing first makes this a full reload. The registration, refresh and cancel
            // handlers call OnShown directly, so any unsaved grid edits are dropped each time.
            this.dataGridViewMaster.Rows.Clear();

            foreach (var row in TradingPartnerRepository.SelectRecords())
            {
                DataGridViewRow dgvRow = new DataGridViewRow();
                dgvRow.CreateCells(this.dataGridViewMaster);
                // Values must follow the grid's column order: ID, code, name, seven contact text
                // fields, five role check boxes, five code/name pairs, then the new, updated and
                // deleted flags, 28 in all. The insert handler fills the same layout.
                dgvRow.SetValues(
                        row.ID,
                        row.取引先CD,
                        row.取引先,
                        row.取引先部署,
                        row.取引先担当者,
                        row.取引先ZIP,
                        row.取引先住所1,
                        row.取引先住所2,
                        row.取引先TEL,
                        row.取引先FAX,
                        row.得意先,
                        row.請求先,
                        row.納品先,
                        row.仕入先,
                        row.支払先,
                        row.納期CD,
                        row.納期,
                        row.支払期限CD,
                        row.支払期限,
                        row.支払方法CD,
                        row.支払方法,
                        row.課税単位CD,
                        row.課税単位,
                        row.税端数処理CD,
                        row.税端数処理,
                        false,
                        false,
                        false
                    );
                this.dataGridViewMaster.Rows.Add(dgvRow);
            }

            // Loaded rows get a protected, read-only code cell so existing codes cannot be
            // retyped. Only rows added by the insert handler unlock this cell.
            foreach (DataGridViewRow row in this.dataGridViewMaster.Rows)
            {
                row.Cells[this.ColumnKey.Name].Style = Common2.ProtectedCellStyle();
                row.Cells[this.ColumnKey.Name].ReadOnly = true;
            }

            base.OnShown(e);
        }

        /// <summary>
        /// 起動イベント
        /// </summary>
        private void Form_Load(object sender, EventArgs e)
        {
            // 編集終了状態に戻す
            this.topMenu.DisplayTypeChange(DisplayTypes.List);
            // Insert and delete start disabled until the edit button enables them.
            this.bottomMenu.EnabledInsert = false;
            this.bottomMenu.EnabledDelete = false;
            // Calls the edit-state handler directly, with a new argument object rather than one
            // raised by topMenu, so the code combo panel gets its read-only state once at load.
            topMenu_EditStatusChanged(this.topMenu, new EventArgsTopMenu());
        }

        /// <summary>
        /// 編集ボタン押下
        /// </summary>
        private void topMenu_ClickEdit(object sender, EventArgsTopMenu e)
        {
            // 新規／削除ボタンの起動制御
            this.bottomMenu.EnabledInsert = true;
            this.bottomMenu.EnabledDelete = true;
        }

        /// <summary>
        /// 登録ボタン押下
        /// </summary>
        private void topMenu_ClickRegist(object sender, EventArgsTopMenu e)
        {
            // Rows are sorted into three lists by their flags. The deleted flag is checked first,
            // so a row marked deleted is never inserted or updated.
            List<TradingPartner> insertCollection = new List<TradingPartner>();
            List<TradingPartner> updateCollection = new List<TradingPartner>();
            List<TradingPartner> deleteCollection = new List<TradingPartner>();

            if (this.dataGridViewMaster.Rows.Count > 0)
            {
                // コレクション振り分け用処理
                foreach (DataGridViewRow row in this.dataGridViewMaster.Rows)
                {
                    if ((bool)row.Cells[this.ColumnDel.Name].Value)
                    {
                        // Only rows that already exist in storage are deleted. A new row marked
                        // deleted is dropped, and rows with an empty code are skipped. The delete
                        // record carries just the ID and code.
                        if ((bool)row.Cells[this.ColumnNew.Name].Value == false
                            && string.IsNullOrEmpty((string)row.Cells[this.ColumnKey.Name].Value) == false)
                        {
                            TradingPartner record = new TradingPartner(Common2.ToInt(row.Cells[this.ColumnID.Name].Value))
                            {
                                Key = string.Format("{0}", row.Cells[this.ColumnKey.Name].Value),
                            };
                            deleteCollection.Add(record);
                        }
                    }
                    else if ((bool)row.Cells[this.ColumnNew.Name].Value)
                    {
                        // A new row with an empty code, such as one inserted and left blank, is
                        // skipped without any message.
                        if (string.IsNullOrEmpty((string)row.Cells[this.ColumnKey.Name].Value) == false)
                        {
                            insertCollection.Add(ToRecord(row));
                        }
                    }
                    else if ((bool)row.Cells[this.ColumnUpd.Name].Value
                        && string.IsNullOrEmpty((string)row.Cells[this.ColumnKey.Name].Value) == false)
                    {
                        // Rows not edited since loading keep the updated flag false and are left
                        // out.
                        updateCollection.Add(ToRecord(row));
                    }
                }

                // All three validations run before any write, so a SimMesException from any of
                // them stops the save with nothing written. The writes then run in insert, update,
                // delete order.
                try
                {
                    // 登録チェック処理
                    TradingPartnerRepository.ValidateDelete(deleteCollection);
                    TradingPartnerRepository.ValidateInsert(insertCollection);
                    TradingPartnerRepository.ValidateUpdate(updateCollection);
                    // 登録処理
                    TradingPartnerRepository.InsertRecords(insertCollection);
                    TradingPartnerRepository.UpdateRecords(updateCollection);
                    TradingPartnerRepository.DeleteRecords(deleteCollection);

                    // フォームの再表示
                    OnShown(new EventArgs());

                    // 新規／削除ボタンの起動制御
                    this.bottomMenu.EnabledInsert = false;
                    this.bottomMenu.EnabledDelete = false;
                }
                catch (SimMes.SimMesException ex)
                {
                    // エラーメッセージ表示
                    e.Result = DialogResult.Cancel;
                    // Result is set to Cancel on the menu's event argument and the message is
                    // shown by its code. The grid is not reloaded, so the user's edits remain for
                    // correction.
                    SimMes.Show(ex.Code,this);
                }
            }
        }

        /// <summary>
        /// 行から取引先レコードを作成
        /// </summary>
        private TradingPartner ToRecord(DataGridViewRow row)
        {
            // Builds a full record from the row's cells. string.Format turns a null cell into an
            // empty string, and the five role columns are cast to bool. Only the code column of
            // each code/name pair is copied; the name columns are not. The record is stamped with
            // the logged-in user's code.
            return new TradingPartner(Common2.ToInt(row.Cells[this.ColumnID.Name].Value))
            {
                取引先CD = string.Format("{0}", row.Cells[this.ColumnKey.Name].Value),
                取引先 = string.Format("{0}", row.Cells[this.ColumnValue.Name].Value),
                取引先部署 = string.Format("{0}", row.Cells[this.ColumnDept.Name].Value),
                取引先担当者 = string.Format("{0}", row.Cells[this.ColumnPerson.Name].Value),
                取引先ZIP = string.Format("{0}", row.Cells[this.ColumnZip.Name].Value),
                取引先住所1 = string.Format("{0}", row.Cells[this.ColumnAddress1.Name].Value),
                取引先住所2 = string.Format("{0}", row.Cells[this.ColumnAddress2.Name].Value),
                取引先TEL = string.Format("{0}", row.Cells[this.ColumnTel.Name].Value),
                取引先FAX = string.Format("{0}", row.Cells[this.ColumnFax.Name].Value),
                得意先 = (bool)row.Cells[this.ColumnCustomer.Name].Value,
                請求先 = (bool)row.Cells[this.ColumnBilling.Name].Value,
                納品先 = (bool)row.Cells[this.ColumnDelivery.Name].Value,
                仕入先 = (bool)row.Cells[this.ColumnSupplier.Name].Value,
                支払先 = (bool)row.Cells[this.ColumnPayee.Name].Value,
                納期CD = string.Format("{0}", row.Cells[this.ColumnDeliveryTimeCD.Name].Value),
                支払期限CD = string.Format("{0}", row.Cells[this.ColumnDeadlineCD.Name].Value),
                支払方法CD = string.Format("{0}", row.Cells[this.ColumnMethodCD.Name].Value),
                課税単位CD = string.Format("{0}", row.Cells[this.ColumnTaxUnitCD.Name].Value),
                税端数処理CD = string.Format("{0}", row.Cells[this.ColumnTaxRoundCD.Name].Value),
                登録者CD = Common2.LoginUserCD
            };
        }

        /// <summary>
        /// 更新ボタン押下
        /// </summary>
        private void topMenu_ClickReflesh(object sender, EventArgsTopMenu e)
        {
            // Reloads from storage, discarding any unsaved edits.
            OnShown(new EventArgs());
        }

        /// <summary>
        /// 取消ボタン押下
        /// </summary>
        private void topMenu_ClickCansel(object sender, EventArgsTopMenu e)
        {
            // The cancel goes ahead only when the confirmation returns OK. The grid then reloads,
            // and insert and delete are disabled again.
            e.Result = SimMes.Show(SimMes.MesCodes.ConfirmDelete, this);
            if (e.Result == DialogResult.OK)
            {
                // 新規／削除ボタンの起動を制御
                this.bottomMenu.EnabledInsert = false;
                this.bottomMenu.EnabledDelete = false;

                OnShown(new EventArgs());
            }
        }

        /// <summary>
        /// 行挿入・ボタン押下
        /// </summary>
        private void bottomMenu_ClickInsert(object sender, EventArgsBottomMenu e)
        {
            // 行挿入処理
            DataGridViewRow dgvRow = new DataGridViewRow();
            dgvRow.CreateCells(this.dataGridViewMaster);
            // ID -1 marks a row with no stored record. The new flag is true and the updated and
            // deleted flags are false, in the same 28-value order as OnShown.
            dgvRow.SetValues(
                    -1,
                    "", "", "", "", "", "", "", "", "",
                    false, false, false, false, false,
                    "", "", "", "", "", "", "", "", "", "",
                    true,
                    false,
                    false
                );
            this.dataGridViewMaster.Rows.Add(dgvRow);
            // Takes the row back from the grid by the last visible index and unlocks its code
            // cell, which is the one column OnShown locks on loaded rows.
            dgvRow = this.dataGridViewMaster.Rows[this.dataGridViewMaster.Rows.GetLastRow(DataGridViewElementStates.Visible)];
            dgvRow.Cells[this.ColumnKey.Name].Style = Common2.UnProtectedCellStyle();
            dgvRow.Cells[this.ColumnKey.Name].ReadOnly = false;
        }

        /// <summary>
        /// 削除ボタン押下
        /// </summary>
        private void bottomMenu_ClickDelete(object sender, EventArgsBottomMenu e)
        {
            // 変更時のイベントを一時解除
            this.dataGridViewMaster.CellValueChanged -= new DataGridViewCellEventHandler(dataGridViewMaster_CellValueChanged);

            // 選択行の削除チェックON/OFFを行う
            foreach (DataGridViewRow row in this.dataGridViewMaster.SelectedRows)
            {
                // CellValueChanged is detached around this loop so flipping the deleted flag does
                // not also set the updated flag or turn the cell red. stat is the deleted flag the
                // row would get. Turning it on for a new row that was never edited removes the row
                // outright; otherwise the flag flips and the row header shows D while the row is
                // marked.
                var stat = !(bool)row.Cells[this.ColumnDel.Name].Value;
                if (stat == true && (bool)row.Cells[this.ColumnNew.Name].Value == true && (bool)row.Cells[this.ColumnUpd.Name].Value == false)
                { 
                    // 新規状態なら行を削除する
                    this.dataGridViewMaster.Rows.Remove(row);
                }
                else
                { 
                    row.Cells[this.ColumnDel.Name].Value = stat;
                    row.HeaderCell.Value = stat ? "D" : "";
                }
            }

            // 変更時のイベントを再設定
            this.dataGridViewMaster.CellValueChanged += new DataGridViewCellEventHandler(dataGridViewMaster_CellValueChanged);
        }

        /// <summary>
        /// 行コピー・ボタン押下
        /// </summary>
        private void bottomMenu_ClickCopyRow(object sender, EventArgsBottomMenu e)
        {
            // Widens each selected cell to its whole row, copies the selected rows to the
            // clipboard, then clears the selection.
            foreach (DataGridViewCell cell in this.dataGridViewMaster.SelectedCells)
            {
                this.dataGridViewMaster.Rows[cell.RowIndex].Selected = true;
            }

            if (this.dataGridViewMaster.Rows.GetRowCount(DataGridViewElementStates.Selected) > 0)
            {
                Clipboard.SetDataObject(this.dataGridViewMaster.GetClipboardContent());
                this.dataGridViewMaster.ClearSelection();
            }
        }

        /// <summary>
        /// 列コピー・ボタン押下
        /// </summary>
        private void bottomMenu_ClickCopyColumn(object sender, EventArgsBottomMenu e)
        {
            // Selects the cell in every row for the column of each selected cell, so one selected
            // cell copies its full column.
            foreach (DataGridViewCell cell in this.dataGridViewMaster.SelectedCells)
            {
                for (int i = 0; i < this.dataGridViewMaster.Rows.Count; i++)
                {
                    this.dataGridViewMaster.Rows[i].Cells[cell.ColumnIndex].Selected = true;
                }
            }

            if (this.dataGridViewMaster.SelectedCells.Count > 0)
            {
                Clipboard.SetDataObject(this.dataGridViewMaster.GetClipboardContent());
                this.dataGridViewMaster.ClearSelection();
            }
        }

        /// <summary>
        /// 全体コピー・ボタン押下
        /// </summary>
        private void bottomMenu_ClickCopyAll(object sender, EventArgsBottomMenu e)
        {
            if (this.dataGridViewMaster.Rows.Count > 0)
            {
                this.dataGridViewMaster.SelectAll();
                // Header text is always included for this full copy, then EnableWithAutoHeaderText
                // is restored for the row and column copy buttons.
                this.dataGridViewMaster.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableAlwaysIncludeHeaderText;
                Clipboard.SetDataObject(this.dataGridViewMaster.GetClipboardContent());
                this.dataGridViewMaster.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableWithAutoHeaderText;
                this.dataGridViewMaster.ClearSelection();
            }
        }

        /// <summary>
        /// セル値変更時
        /// </summary>
        private void dataGridViewMaster_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Mono raises CellValueChanged even for an unchanged value, so the ColumnUpd change below
            // is not handled again; otherwise this handler would call itself without end.
            if (e.RowIndex > -1
                && e.ColumnIndex > -1
                && e.ColumnIndex != this.ColumnUpd.Index)
            {
                // Any edit flags the row for update and paints the changed cell red. Header cells,
                // which have index -1, are ignored. Code cells written by the combo handler count
                // as edits too.
                this.dataGridViewMaster.Rows[e.RowIndex].Cells[this.ColumnUpd.Name].Value = true;

                this.dataGridViewMaster.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.ForeColor = Color.Red;
            }
        }

        /// <summary>
        /// 編集モード開始時
        /// </summary>
        private void dataGridViewMaster_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            DataGridView dgv = (DataGridView)sender;
            if (this.topMenu.EditState != EditStates.Refference)
            {
                // Outside reference state the edited cell is highlighted. In reference state the
                // edit is cancelled, which keeps the grid read-only.
                dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = Common2.EditColor;
            }
            else
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// 編集モード正常終了時
        /// </summary>
        private void dataGridViewMaster_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Clears the highlight set when editing began, leaving the red text set by
            // CellValueChanged.
            this.dataGridViewMaster.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = Color.Empty;
        }

        /// <summary>
        /// 編集状態の変更（コンボボックスは編集中のみ選択可）
        /// </summary>
        private void topMenu_EditStatusChanged(object sender, EventArgsTopMenu e)
        {
            // The combo panel is read-only whenever the event reports no editing.
            Common2.ControlReadOnly(this.flowLayoutPanelCode, !e.IsEdit);
        }

        /// <summary>
        /// 選択行のコードをコンボボックスに表示
        /// </summary>
        private void dataGridViewMaster_CurrentCellChanged(object sender, EventArgs e)
        {
            DataGridViewRow row = this.dataGridViewMaster.CurrentRow;
            this.showingCodes = true;
            foreach (var c in this.codeColumns)
            {
                // Each combo is set to the index Common2.FindValue returns for the row's stored
                // code, or -1 when no row is current. showingCodes is raised around the loop so
                // these changes are not written back to the row.
                c.combo.SelectedIndex = row == null ? -1 : Common2.FindValue(c.combo, string.Format("{0}", row.Cells[c.code.Name].Value));
            }
            this.showingCodes = false;
        }

        /// <summary>
        /// コンボボックスで選択したコード・名称を選択行に設定
        /// </summary>
        private void comboBoxCode_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataGridViewRow row = this.dataGridViewMaster.CurrentRow;
            // Changes are written back only for a user's pick, when a row is current and the menu
            // is outside reference state.
            if (this.showingCodes || row == null || this.topMenu.EditState == EditStates.Refference)
            {
                return;
            }
            foreach (var c in this.codeColumns)
            {
                if (c.combo == sender)
                {
                    // SelectedValue becomes the code and the combo's text becomes the name. With
                    // no selection, string.Format gives an empty code for a null SelectedValue and
                    // the name is cleared. Writing these cells raises CellValueChanged, so the row
                    // becomes flagged for update.
                    row.Cells[c.code.Name].Value = string.Format("{0}", c.combo.SelectedValue);
                    row.Cells[c.name.Name].Value = c.combo.SelectedIndex < 0 ? "" : c.combo.Text;
                }
            }
        }

        #endregion
    }
}
