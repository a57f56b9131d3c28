/*
 * Shows the consumption tax rate master in an editable grid of code, rate in percent and effective
 * date, and saves changes through TaxRateRepository. OnShown reloads every record with hidden new,
 * updated and deleted flags set to false. Cell edits set the updated flag, the insert button adds
 * a row flagged new, and the delete button toggles the deleted flag. Registering turns flagged
 * rows into TaxRate records, parsing rate and date along the way, validates all three lists, then
 * inserts, updates and deletes before reloading. Parse or validation failures surface as
 * SimMesException and stop the save before anything is written.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ServiceInfoClient
{
    public partial class ConsumptionTaxMasterForm : Form
    {
        #region Var

        /// <summary>
        /// Shared form handed out by GetInstance. The designer's Dispose sets it back to null, so a
        /// disposed form is replaced by a new one on the next call.
        /// </summary>
        private static ConsumptionTaxMasterForm instance = null;

        #endregion

        #region インスタンス

        /// <summary>
        /// Creates the form on the first call or after disposal; otherwise returns the existing
        /// one.
        /// </summary>
        public static ConsumptionTaxMasterForm GetInstance()
        {
            if (instance == null)
            {
                instance = new ConsumptionTaxMasterForm();
            }

            return instance;
        }

        #endregion

        #region コンストラクター

        private ConsumptionTaxMasterForm()
        {
            InitializeComponent();

            // 最大文字数
            this.ColumnKey.MaxInputLength = TaxRateRepository.KeyLength;
            // Code and rate length limits follow TaxRateRepository's constants. The date column's
            // limit of 10 is set in the designer.
            this.ColumnValue.MaxInputLength = TaxRateRepository.ValueLength;
        }

        #endregion

        #region イベント

        /// <summary>
        /// 初回表示イベント
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            // A full reload, also used after registering, refresh and cancel, so unsaved edits are
            // lost each time.
            this.dataGridViewMaster.Rows.Clear();

            foreach (var row in TaxRateRepository.SelectRecords())
            {
                DataGridViewRow dgvRow = new DataGridViewRow();
                dgvRow.CreateCells(this.dataGridViewMaster);
                // Seven values in grid column order. The date is written as the current culture's
                // short date string, which ToRecord later parses back with DateTime.TryParse.
                dgvRow.SetValues(
                        row.ID,
                        row.Key,
                        row.Value,
                        row.適用日.ToShortDateString(),
                        false,
                        false,
                        false
                    );
                this.dataGridViewMaster.Rows.Add(dgvRow);
            }

            // Codes of loaded rows are locked; only inserted rows get an editable code cell.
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
            // Insert and delete stay disabled until the edit button enables them.
            this.bottomMenu.EnabledInsert = false;
            this.bottomMenu.EnabledDelete = false;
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
            List<TaxRate> insertCollection = new List<TaxRate>();
            List<TaxRate> updateCollection = new List<TaxRate>();
            List<TaxRate> deleteCollection = new List<TaxRate>();

            if (this.dataGridViewMaster.Rows.Count > 0)
            {
                // The try also covers the sorting loop, because ToRecord throws SimMesException
                // when a rate or date cell cannot be parsed. Such a failure ends the save before
                // validation or any write.
                try
                {
                    // コレクション振り分け用処理（税率・適用日が読めなければ入力確認エラー）
                    foreach (DataGridViewRow row in this.dataGridViewMaster.Rows)
                    {
                        if ((bool)row.Cells[this.ColumnDel.Name].Value)
                        {
                            // Delete records are built only for stored rows with a non-empty code,
                            // and carry just the ID and code. The code goes through the same
                            // Common2.AlignRight call as in ToRecord, so both build keys the same
                            // way.
                            if ((bool)row.Cells[this.ColumnNew.Name].Value == false
                                && string.IsNullOrEmpty((string)row.Cells[this.ColumnKey.Name].Value) == false)
                            {
                                TaxRate record = new TaxRate(Common2.ToInt(row.Cells[this.ColumnID.Name].Value))
                                {
                                    Key = Common2.AlignRight(string.Format("{0}", row.Cells[this.ColumnKey.Name].Value), TaxRateRepository.KeyLength, ' '),
                                };
                                deleteCollection.Add(record);
                            }
                        }
                        else if ((bool)row.Cells[this.ColumnNew.Name].Value)
                        {
                            // string.Format yields an empty string for a null code cell, so a
                            // newly inserted row left blank is skipped.
                            if (string.IsNullOrEmpty(string.Format("{0}", row.Cells[this.ColumnKey.Name].Value)) == false)
                            {
                                insertCollection.Add(ToRecord(row));
                            }
                        }
                        else if ((bool)row.Cells[this.ColumnUpd.Name].Value
                            && string.IsNullOrEmpty((string)row.Cells[this.ColumnKey.Name].Value) == false)
                        {
                            updateCollection.Add(ToRecord(row));
                        }
                    }

                    // 登録チェック処理
                    TaxRateRepository.ValidateDelete(deleteCollection);
                    // The insert and update lists are validated too before the first write, so any
                    // rejected list leaves storage untouched.
                    TaxRateRepository.ValidateInsert(insertCollection);
                    TaxRateRepository.ValidateUpdate(updateCollection);
                    // 登録処理
                    TaxRateRepository.InsertRecords(insertCollection);
                    TaxRateRepository.UpdateRecords(updateCollection);
                    TaxRateRepository.DeleteRecords(deleteCollection);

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
                    // Result is set to Cancel and the message is shown by its code. The grid is
                    // not reloaded, so the entered values stay for correction.
                    SimMes.Show(ex.Code,this);
                }
            }
        }

        /// <summary>
        /// 行から税率レコードを作成（税率は%で入力）
        /// </summary>
        private TaxRate ToRecord(DataGridViewRow row)
        {
            // Rate and date are parsed from the cell text before the record is built. For example,
            // "8" gives a rate of 8, and "abc" throws a SimMesException with ValidateNumber. An
            // unreadable date throws ValidateDate.
            decimal rate;
            DateTime date;
            if (!decimal.TryParse(string.Format("{0}", row.Cells[this.ColumnValue.Name].Value), out rate))
            {
                throw new SimMes.SimMesException(SimMes.MesCodes.ValidateNumber);
            }
            if (!DateTime.TryParse(string.Format("{0}", row.Cells[this.ColumnDate.Name].Value), out date))
            {
                throw new SimMes.SimMesException(SimMes.MesCodes.ValidateDate);
            }
            // The code is passed through Common2.AlignRight with TaxRateRepository.KeyLength and a
            // space. The record is stamped with the logged-in user's code.
            return new TaxRate(Common2.ToInt(row.Cells[this.ColumnID.Name].Value))
            {
                Key = Common2.AlignRight(string.Format("{0}", row.Cells[this.ColumnKey.Name].Value), TaxRateRepository.KeyLength, ' '),
                Value = rate,
                適用日 = date,
                登録者CD = Common2.LoginUserCD
            };
        }

        /// <summary>
        /// 更新ボタン押下
        /// </summary>
        private void topMenu_ClickReflesh(object sender, EventArgsTopMenu e)
        {
            // Reloads from storage, discarding unsaved edits.
            OnShown(new EventArgs());
        }

        /// <summary>
        /// 取消ボタン押下
        /// </summary>
        private void topMenu_ClickCansel(object sender, EventArgsTopMenu e)
        {
            // Nothing changes unless the confirmation returns OK; then insert and delete are
            // disabled and the grid reloads.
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
            // ID -1 marks a row with no stored record. Code, rate and date start empty, and only
            // the new flag is true.
            dgvRow.SetValues(
                    -1,
                    "",
                    "",
                    "",
                    true,
                    false,
                    false
                );
            this.dataGridViewMaster.Rows.Add(dgvRow);
            // Unlocks the code cell of the row just added, found as the last visible row.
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
                // not also mark the row updated. A never-edited new row is removed outright
                // instead of being flagged. Other rows toggle the flag and show D in the header
                // while marked.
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
            // Each selected cell widens to its whole row before copying.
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
            foreach (DataGridViewCell cell in this.dataGridViewMaster.SelectedCells)
            {
                // The column of each selected cell is selected in every row, so the whole column
                // is copied.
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
                // Header text is always included only for this full copy, and the default mode is
                // restored afterwards.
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
                // Marks the row for update and colors the changed cell red. Header cells, which
                // have index -1, are ignored.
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
            // In reference state the edit is cancelled, keeping the grid read-only. Otherwise the
            // cell is highlighted until CellEndEdit clears it.
            if (this.topMenu.EditState != EditStates.Refference)
            {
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
            this.dataGridViewMaster.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = Color.Empty;
        }

        #endregion
    }
}
