/*
 * Shows the part-number master as an editable grid and writes its changes back through
 * PartNumberRepository. One instance is kept in a static field that Dispose clears, so GetInstance
 * builds a fresh form once the old one is closed. OnShown loads each row with three hidden flags
 * (new, updated, deleted), which the insert, delete and cell-change handlers then set. The
 * register handler splits rows by those flags, validates every list, writes them and reloads the
 * grid. Cells can be edited only after the top menu leaves reference state, and bottom-menu insert
 * and delete are enabled only while editing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ServiceInfoClient
{
    public partial class PartNumberMasterForm : Form
    {
        #region Var

        /// <summary>
        /// Shared form instance; it is reset to null in Dispose so that a closed form is not handed
        /// out again.
        /// </summary>
        private static PartNumberMasterForm instance = null;

        #endregion

        #region インスタンス

        /// <summary>
        /// Returns the live form, creating it on first use or after the previous one was disposed.
        /// </summary>
        public static PartNumberMasterForm GetInstance()
        {
            if (instance == null)
            {
                instance = new PartNumberMasterForm();
            }

            return instance;
        }

        #endregion

        #region コンストラクター

        /// <summary>
        /// Private so that callers obtain the form only through GetInstance.
        /// </summary>
        private PartNumberMasterForm()
        {
            InitializeComponent();

            // 最大文字数
            this.ColumnKey.MaxInputLength = PartNumberRepository.KeyLength;
            // Limits typing in each text cell to the repository's column lengths; the
            // EditingControlShowing hook applies these limits to the edit box.
            this.ColumnPicture.MaxInputLength = PartNumberRepository.PictureLength;
            this.ColumnPictureRev.MaxInputLength = PartNumberRepository.RevisionLength;
            this.ColumnFigure.MaxInputLength = PartNumberRepository.ValueLength;
            this.ColumnValue.MaxInputLength = PartNumberRepository.ValueLength;

        }

        #endregion

        #region イベント

        /// <summary>
        /// 初回表示イベント
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            // Rebuilds the grid from the repository on every call, so any unsaved flags, colours
            // and edits are discarded; register, refresh and cancel all reuse this to reload.
            this.dataGridViewMaster.Rows.Clear();

            foreach (var row in PartNumberRepository.SelectRecords())
            {
                DataGridViewRow dgvRow = new DataGridViewRow();
                dgvRow.CreateCells(this.dataGridViewMaster);
                // Values follow the designer's column order; each null fills a search-button
                // column, and the three trailing false values start the new, updated and deleted
                // flags cleared.
                dgvRow.SetValues(
                        row.ID,
                        row.品番,
                        row.図番,
                        row.図面版数,
                        row.型名,
                        row.品名,
                        row.品番種別CD,
                        null,
                        row.品番種別,
                        row.メーカーCD,
                        null,
                        row.メーカー,
                        row.製品分類CD,
                        null,
                        row.製品分類,
                        row.単位CD,
                        null,
                        row.単位,
                        row.単価,
                        false,
                        false,
                        false
                    );
                this.dataGridViewMaster.Rows.Add(dgvRow);
            }

            // Loaded rows keep their part number locked, so a stored key can only be deleted,
            // never renamed; only rows added by insert unlock this cell.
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
            // Insert and delete stay off until Edit is pressed.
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
            // Each grid row lands in at most one list. A row marked deleted is never inserted or
            // updated, and a new row is never sent as an update.
            List<PartNumber> insertCollection = new List<PartNumber>();
            List<PartNumber> updateCollection = new List<PartNumber>();
            List<PartNumber> deleteCollection = new List<PartNumber>();

            // With an empty grid nothing is validated or written and the menu state is left
            // unchanged.
            if (this.dataGridViewMaster.Rows.Count > 0)
            {
                try
                {
                    // コレクション振り分け用処理（単価が読めなければ入力確認エラー）
                    foreach (DataGridViewRow row in this.dataGridViewMaster.Rows)
                    {
                        // A row marked for deletion is sent to delete only when it already exists
                        // in storage and has a key. For example, a row added by insert and then
                        // typed in has both new and updated set, so delete flags it instead of
                        // removing it, and it is skipped here.
                        if ((bool)row.Cells[this.ColumnDel.Name].Value)
                        {
                            if ((bool)row.Cells[this.ColumnNew.Name].Value == false
                                && string.IsNullOrEmpty((string)row.Cells[this.ColumnKey.Name].Value) == false)
                            {
                                PartNumber record = new PartNumber(Common2.ToInt(row.Cells[this.ColumnID.Name].Value))
                                {
                                    Key = string.Format("{0}", row.Cells[this.ColumnKey.Name].Value),
                                };
                                deleteCollection.Add(record);
                            }
                        }
                        else if ((bool)row.Cells[this.ColumnNew.Name].Value)
                        {
                            // New rows left with a blank part number are dropped silently rather
                            // than rejected.
                            if (string.IsNullOrEmpty((string)row.Cells[this.ColumnKey.Name].Value) == false)
                            {
                                insertCollection.Add(ToRecord(row));
                            }
                        }
                        else if ((bool)row.Cells[this.ColumnUpd.Name].Value
                            && string.IsNullOrEmpty((string)row.Cells[this.ColumnKey.Name].Value) == false)
                        {
                            // ToRecord throws when the price cannot be parsed, which aborts the
                            // whole register before any validation or write.
                            updateCollection.Add(ToRecord(row));
                        }
                    }

                    // 登録チェック処理
                    PartNumberRepository.ValidateDelete(deleteCollection);
                    // Every list is validated before any write starts, so a failure in any one of
                    // them leaves storage untouched.
                    PartNumberRepository.ValidateInsert(insertCollection);
                    PartNumberRepository.ValidateUpdate(updateCollection);
                    // 登録処理
                    PartNumberRepository.InsertRecords(insertCollection);
                    // Writes run in the order insert, update, delete; a failure part way through
                    // reaches the catch with earlier writes already done.
                    PartNumberRepository.UpdateRecords(updateCollection);
                    PartNumberRepository.DeleteRecords(deleteCollection);

                    // フォームの再表示
                    OnShown(new EventArgs());

                    // 新規／削除ボタンの起動制御
                    this.bottomMenu.EnabledInsert = false;
                    // After a successful save the grid is back in its loaded state, so insert and
                    // delete are turned off again.
                    this.bottomMenu.EnabledDelete = false;
                }
                catch (SimMes.SimMesException ex)
                {
                    // エラーメッセージ表示
                    e.Result = DialogResult.Cancel;
                    // On error the grid keeps the user's edits and flags so the input can be
                    // corrected; e.Result tells the top menu that registering did not complete.
                    SimMes.Show(ex.Code,this);
                }
            }
        }

        /// <summary>
        /// 行から品番レコードを作成
        /// </summary>
        private PartNumber ToRecord(DataGridViewRow row)
        {
            decimal price;
            // string.Format turns a null cell into an empty string, which does not parse, so an
            // empty price is reported as a money input error too.
            if (!decimal.TryParse(string.Format("{0}", row.Cells[this.ColumnPrice.Name].Value), out price))
            {
                throw new SimMes.SimMesException(SimMes.MesCodes.ValidateMoney);
            }
            // The ID cell is -1 for rows added by insert and the stored ID for loaded rows; the
            // login user is recorded as the registrant.
            return new PartNumber(Common2.ToInt(row.Cells[this.ColumnID.Name].Value))
            {
                品番 = string.Format("{0}", row.Cells[this.ColumnKey.Name].Value),
                図番 = string.Format("{0}", row.Cells[this.ColumnPicture.Name].Value),
                図面版数 = string.Format("{0}", row.Cells[this.ColumnPictureRev.Name].Value),
                型名 = string.Format("{0}", row.Cells[this.ColumnFigure.Name].Value),
                品名 = string.Format("{0}", row.Cells[this.ColumnValue.Name].Value),
                品番種別CD = string.Format("{0}", row.Cells[this.ColumnTypeCD.Name].Value),
                メーカーCD = string.Format("{0}", row.Cells[this.ColumnMakerCD.Name].Value),
                製品分類CD = string.Format("{0}", row.Cells[this.ColumnProductCD.Name].Value),
                単位CD = string.Format("{0}", row.Cells[this.ColumnUnitCD.Name].Value),
                単価 = price,
                登録者CD = Common2.LoginUserCD
            };
        }

        /// <summary>
        /// 更新ボタン押下
        /// </summary>
        private void topMenu_ClickReflesh(object sender, EventArgsTopMenu e)
        {
            // Reloads from the repository, dropping any unsaved edits.
            OnShown(new EventArgs());
        }

        /// <summary>
        /// 取消ボタン押下
        /// </summary>
        private void topMenu_ClickCansel(object sender, EventArgsTopMenu e)
        {
            // The user's answer is passed back to the top menu through e.Result, and only OK
            // discards the edits.
            e.Result = SimMes.Show(SimMes.MesCodes.ConfirmDelete, this);
            if (e.Result == DialogResult.OK)
            {
                // 新規／削除ボタンの起動を制御
                this.bottomMenu.EnabledInsert = false;
                this.bottomMenu.EnabledDelete = false;

                // Reloading clears all flags, so nothing pending remains after a cancel.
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
            // A new row gets ID -1, empty text, price 0 and the new flag set; every other flag
            // starts false.
            dgvRow.SetValues(
                    -1,
                    "", "", "", "", "",
                    "", null, "",
                    "", null, "",
                    "", null, "",
                    "", null, "",
                    0m,
                    true,
                    false,
                    false
                );
            this.dataGridViewMaster.Rows.Add(dgvRow);
            // Re-fetches the added row from the grid's last visible row so that its key cell can
            // be styled as editable.
            dgvRow = this.dataGridViewMaster.Rows[this.dataGridViewMaster.Rows.GetLastRow(DataGridViewElementStates.Visible)];
            // Only rows created here may have their part number typed in.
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
                // stat is the deleted flag after toggling, so pressing delete twice clears the
                // mark again.
                var stat = !(bool)row.Cells[this.ColumnDel.Name].Value;
                // A new row that was never edited has nothing in storage, so it is removed from
                // the grid outright instead of being flagged.
                if (stat == true && (bool)row.Cells[this.ColumnNew.Name].Value == true && (bool)row.Cells[this.ColumnUpd.Name].Value == false)
                { 
                    // 新規状態なら行を削除する
                    this.dataGridViewMaster.Rows.Remove(row);
                }
                else
                { 
                    // The value-changed handler is detached at this point, so toggling the flag
                    // does not also mark the row updated or turn the cell red.
                    row.Cells[this.ColumnDel.Name].Value = stat;
                    // D in the row header shows the deletion mark, since the flag column itself is
                    // hidden.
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
            // Widens the cell selection to whole rows so that complete rows are copied.
            foreach (DataGridViewCell cell in this.dataGridViewMaster.SelectedCells)
            {
                this.dataGridViewMaster.Rows[cell.RowIndex].Selected = true;
            }

            // Selection is cleared after copying, so the widened row selection does not remain on
            // screen.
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
            // Each column holding a selected cell is selected from top to bottom, so every row of
            // that column is copied.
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
                // Header text is forced into this copy only and then the grid's default mode is
                // restored, so other copies keep their usual header behaviour.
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
                // Any edit outside the update column marks the row for update, including code
                // cells filled from a search dialog.
                this.dataGridViewMaster.Rows[e.RowIndex].Cells[this.ColumnUpd.Name].Value = true;

                // Red text marks the changed cell until the next reload rebuilds the rows.
                this.dataGridViewMaster.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.ForeColor = Color.Red;
            }
        }

        /// <summary>
        /// 編集モード開始時
        /// </summary>
        private void dataGridViewMaster_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            DataGridView dgv = (DataGridView)sender;
            // Cells can only be edited after Edit is pressed; in reference state the edit is
            // cancelled before it starts.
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
            // Removes the edit background set when editing began.
            this.dataGridViewMaster.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = Color.Empty;
        }

        /// <summary>
        /// 単価に数値で読めない入力 (Mono はセルの decimal で読めない文字を CellValidating の前にここへ回す)
        /// </summary>
        private void dataGridViewMaster_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Only failures while committing a value raise the message; other error contexts are
            // passed over without a prompt.
            if ((e.Context & DataGridViewDataErrorContexts.Commit) != 0) SimMes.Show(SimMes.MesCodes.ValidateMoney, this);
        }

        /// <summary>
        /// 検索ボタン押下（品番種別・メーカー・製品分類・単位をマスタから選択）
        /// </summary>
        private void dataGridViewMaster_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks and clicks in reference state do nothing, so search dialogs open only
            // while editing.
            if (e.RowIndex < 0 || this.topMenu.EditState == EditStates.Refference)
            {
                return;
            }
            DataGridViewRow row = this.dataGridViewMaster.Rows[e.RowIndex];
            // Each search-button column opens its own master dialog, and OK copies the chosen code
            // and name into the two cells beside it.
            if (e.ColumnIndex == this.ColumnTypeQuote.Index)
            {
                using (PartTypeSearchDialog dialog = new PartTypeSearchDialog())
                {
                    if (dialog.ShowDialog() == DialogResult.OK)
                    {
                        // Setting these cells raises the value-changed handler, which marks the
                        // row updated.
                        row.Cells[this.ColumnTypeCD.Name].Value = dialog.SelectItem.品番種別CD;
                        row.Cells[this.ColumnType.Name].Value = dialog.SelectItem.品番種別;
                    }
                }
            }
            else if (e.ColumnIndex == this.ColumnMakerQuote.Index)
            {
                using (MakerSearchDialog dialog = new MakerSearchDialog())
                {
                    if (dialog.ShowDialog() == DialogResult.OK)
                    {
                        row.Cells[this.ColumnMakerCD.Name].Value = dialog.SelectItem.メーカーCD;
                        row.Cells[this.ColumnMaker.Name].Value = dialog.SelectItem.メーカー;
                    }
                }
            }
            else if (e.ColumnIndex == this.ColumnProductQuote.Index)
            {
                using (ProductCategorySearchDialog dialog = new ProductCategorySearchDialog())
                {
                    if (dialog.ShowDialog() == DialogResult.OK)
                    {
                        row.Cells[this.ColumnProductCD.Name].Value = dialog.SelectItem.製品分類CD;
                        row.Cells[this.ColumnProduct.Name].Value = dialog.SelectItem.製品分類;
                    }
                }
            }
            else if (e.ColumnIndex == this.ColumnUnitQuote.Index)
            {
                using (UnitSearchDialog dialog = new UnitSearchDialog())
                {
                    if (dialog.ShowDialog() == DialogResult.OK)
                    {
                        row.Cells[this.ColumnUnitCD.Name].Value = dialog.SelectItem.単位CD;
                        row.Cells[this.ColumnUnit.Name].Value = dialog.SelectItem.単位;
                    }
                }
            }
        }

        /// <summary>
        /// 検索ボタンに虫眼鏡を描画
        /// </summary>
        private void dataGridViewMaster_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Only data cells in the four search-button columns are drawn here; headers and all
            // other cells keep the default painting.
            if (e.RowIndex > -1
                && (e.ColumnIndex == this.ColumnTypeQuote.Index
                || e.ColumnIndex == this.ColumnMakerQuote.Index
                || e.ColumnIndex == this.ColumnProductQuote.Index
                || e.ColumnIndex == this.ColumnUnitQuote.Index))
            {
                e.Paint(e.CellBounds, DataGridViewPaintParts.All);
                Image img = Properties.Resources.magnifier;
                // Centres the image in the cell: for example, a 16-pixel-wide image in a 24-pixel
                // cell starts 4 pixels from the left edge.
                e.Graphics.DrawImage(img,
                    e.CellBounds.Left + (e.CellBounds.Width - img.Width) / 2,
                    e.CellBounds.Top + (e.CellBounds.Height - img.Height) / 2, img.Width, img.Height);
                // Marks the cell as already drawn, so the grid does not paint over the image.
                e.Handled = true;
            }
        }

        #endregion
    }
}
