/*
 * Windows Forms screen for maintaining the unit category master: it loads UnitCategoryTable
 * records into a grid and tracks per-row new, update and delete flags in hidden checkbox columns.
 * On register it turns those flags into insert, update and delete lists and writes them back. A
 * single shared form instance is handed out by GetInstance and cleared on Dispose. Editing is
 * blocked while the top menu is in reference state, and the edit click enables the insert and
 * delete buttons. Register, cancel and reload all rebuild the grid by calling OnShown again, and
 * the copy buttons put rows, columns or the whole grid on the clipboard.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ServiceInfoClient.Properties;

namespace ServiceInfoClient
{

    /// <summary>
    /// ユニット分類マスタテーブルメンテナンス
    /// </summary>
    public partial class UnitClassMasterForm : Form
    {

        /// <summary>
        /// Shared form handed out by GetInstance; Dispose sets it back to null so a later call
        /// builds a fresh form.
        /// </summary>
        private static UnitClassMasterForm instance = null;

        /// <summary>
        /// Returns the live form if one exists, otherwise creates it; the constructor is private,
        /// so this is the only way to obtain the form.
        /// </summary>
        public static UnitClassMasterForm GetInstance()
        {

            if (instance == null) {
                instance = new UnitClassMasterForm();
            }
            return instance;
        }

        private UnitClassMasterForm()
        {

            // Must run first, because the column objects configured below are created inside it.
            this.InitializeComponent();

            // 固有桁数
            this.ColumnKey.MaxInputLength = UnitCategoryTable.KeyLength;
            // 内容
            this.ColumnValue.MaxInputLength = UnitCategoryTable.ValueLength;

        }

        /// <summary>
        /// 表示時処理
        /// </summary>
        /// <param name="e"></param>
        protected override void OnShown(EventArgs e)
        {

            // マスタグリッドの明細初期化
            this.dataGridViewMaster.Rows.Clear();
            // マスタグリッドの明細初期化
            foreach (UnitCategory record in UnitCategoryTable.SelectRecords())
            {
                // Values go in column order ID, Key, Value, New, Upd, Del, with all three flags
                // false so an unedited row is skipped on register.
                var row = new DataGridViewRow();
                row.CreateCells(this.dataGridViewMaster);
                row.SetValues(new object[] { record.ID, record.Key, record.Value, false, false, false });
                this.dataGridViewMaster.Rows.Add(row);
            }

            // A second pass locks the code column on every loaded row so keys of stored records
            // cannot be edited; bottomMenu_ClickInsert unlocks it again for new rows.
            foreach (DataGridViewRow row in this.dataGridViewMaster.Rows)
            {
                // カラム[コード]はプロテクト化
                row.Cells["ColumnKey"].Style = Common2.ProtectedCellStyle();
                row.Cells["ColumnKey"].ReadOnly = true;
            }
            // スーパークラスの呼び出し
            base.OnShown(e);

        }

        /// <summary>
        /// Form_読み込み完了時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Form_Load(object sender, EventArgs e)
        {
            // The form opens in list display with insert and delete disabled until the edit button
            // is clicked.
            this.topMenu.DisplayTypeChange(DisplayTypes.List);
            this.bottomMenu.EnabledInsert = false;
            this.bottomMenu.EnabledDelete = false;
        }

        /// <summary>
        /// 【登録モード変更】
        /// </summary>
        private void topMenu_ClickEdit(object sender, EventArgsTopMenu e)
        {
            // Entering edit mode is the only place the bottom menu's insert and delete buttons are
            // turned on.
            this.bottomMenu.EnabledInsert = true;
            this.bottomMenu.EnabledDelete = true;
        }

        /// <summary>
        /// 【登録】
        /// </summary>
        private void topMenu_ClickRegist(object sender, EventArgsTopMenu e)
        {

            // Rows are sorted into three lists by their flags; the delete flag wins over new and
            // new wins over update, so a new row that was later edited is inserted once, not
            // updated.
            var insertRecords = new List<UnitCategory>();
            var updateRecords = new List<UnitCategory>();
            var deleteRecords = new List<UnitCategory>();
            // With an empty grid nothing is validated or written and the grid is not reloaded.
            if (this.dataGridViewMaster.Rows.Count > 0)
            {
                foreach (DataGridViewRow row in this.dataGridViewMaster.Rows)
                {
                    // The flag cells are cast straight to bool, so every row must carry non-null
                    // flags, as OnShown and bottomMenu_ClickInsert set them.
                    if ((bool)row.Cells["ColumnDel"].Value)
                    {
                        // 新規フラグがFalseでかつ、ﾏｽﾀﾃｰﾌﾞﾙ項目名がNullでないとき、削除対象のレコードを作成
                        if (!(bool)row.Cells["ColumnNew"].Value && !string.IsNullOrEmpty((string)row.Cells["ColumnKey"].Value))
                        {
                            // A row marked deleted that was never stored (new flag true) produces
                            // no record; only stored rows with a key become delete records.
                            var record = new UnitCategory(Common2.ToInt(row.Cells["ColumnID"].Value));
                            // The key is formatted to text and passed through Common2.AlignRight
                            // with KeyLength and a space fill character before it is used as the
                            // record key.
                            record.Key = Common2.AlignRight(string.Format("{0}", row.Cells["ColumnKey"].Value), UnitCategoryTable.KeyLength, ' ');
                            deleteRecords.Add(record);
                        }
                    }
                    else if ((bool)row.Cells["ColumnNew"].Value)
                    {
                        // ﾏｽﾀﾃｰﾌﾞﾙ項目名がNullでないとき、新規挿入のレコードを作成
                        if (!string.IsNullOrEmpty((string)row.Cells["ColumnKey"].Value))
                        {
                            // New rows carry the ID -1 given by bottomMenu_ClickInsert.
                            var record = new UnitCategory(Common2.ToInt(row.Cells["ColumnID"].Value));
                            record.Key = Common2.AlignRight(string.Format("{0}", row.Cells["ColumnKey"].Value), UnitCategoryTable.KeyLength, ' ');
                            record.Value = string.Format("{0}", row.Cells["ColumnValue"].Value);
                            record.登録者CD = Common2.LoginUserCD;
                            insertRecords.Add(record);
                        }
                    }
                    else if ((bool)row.Cells["ColumnUpd"].Value)
                    {
                        // ﾏｽﾀﾃｰﾌﾞﾙ項目名がNullでないとき、修正レコードを作成
                        if (!string.IsNullOrEmpty((string)row.Cells["ColumnKey"].Value))
                        {
                            var record = new UnitCategory(Common2.ToInt(row.Cells["ColumnID"].Value));
                            record.Key = Common2.AlignRight(string.Format("{0}", row.Cells["ColumnKey"].Value), UnitCategoryTable.KeyLength, ' ');
                            record.Value = string.Format("{0}", row.Cells["ColumnValue"].Value);
                            record.登録者CD = Common2.LoginUserCD;
                            updateRecords.Add(record);
                        }
                    }
                }
                // All three lists are validated before any write, then inserts, updates and
                // deletes run in that order; a SimMesException from any step skips the remaining
                // steps and the reload.
                try
                {
                    UnitCategoryTable.ValidateDelete(deleteRecords);
                    UnitCategoryTable.ValidateInsert(insertRecords);
                    UnitCategoryTable.ValidateUpdate(updateRecords);
                    UnitCategoryTable.InsertRecords(insertRecords);
                    UnitCategoryTable.UpdateRecords(updateRecords);
                    UnitCategoryTable.DeleteRecords(deleteRecords);
                    //** 画面再読み込み **//
                    this.OnShown(new EventArgs());
                    //** 下段メニュを進入不可にする **//
                    this.bottomMenu.EnabledInsert = false;
                    this.bottomMenu.EnabledDelete = false;
                }
                catch (SimMes.SimMesException ex)
                {
                    // On failure the event result is Cancel and the grid is not reloaded, so the
                    // pending edits and flags stay in place for correction.
                    e.Result = System.Windows.Forms.DialogResult.Cancel;
                    SimMes.Show(ex.Code, this, 0);
                }
            }
        }

        /// <summary>
        /// 【再読込】
        /// </summary>
        private void topMenu_ClickReflesh(object sender, EventArgsTopMenu e)
        {
            // 画面再読み込み
            this.OnShown(new EventArgs());
        }

        /// <summary>
        /// 【取消】
        /// </summary>
        private void topMenu_ClickCansel(object sender, EventArgsTopMenu e)
        {
            // Choosing OK discards unsaved grid changes by reloading.
            e.Result = SimMes.Show(SimMes.MesCodes.ConfirmDelete, this, 0);
            if (e.Result == DialogResult.OK)
            {
                //** 下段メニュを進入不可にする **//
                this.bottomMenu.EnabledInsert = false;
                this.bottomMenu.EnabledDelete = false;
                //** 画面再読込 **//
                this.OnShown(new EventArgs());
            }
        }

        /// <summary>
        /// 【新規】追加ボタン押下
        /// </summary>
        /// 
        private void bottomMenu_ClickInsert(object sender, EventArgsBottomMenu e)
        {
            // New rows get ID -1, an empty key and value, and only the new flag set.
            var newRow = new DataGridViewRow();
            newRow.CreateCells(this.dataGridViewMaster);
            newRow.SetValues(new object[] { -1, "", "", true, false, false });
            this.dataGridViewMaster.Rows.Add(newRow);
            newRow = this.dataGridViewMaster.Rows[this.dataGridViewMaster.Rows.GetLastRow(DataGridViewElementStates.Visible)];
            // カラム[コード]はﾌﾟﾛﾃｸﾄ解除
            newRow.Cells["ColumnKey"].Style = Common2.UnProtectedCellStyle();
            newRow.Cells["ColumnKey"].ReadOnly = false;
        }

        /// <summary>
        /// 【削除】
        /// </summary>
        private void bottomMenu_ClickDelete(object sender, EventArgsBottomMenu e)
        {
            // The value-changed handler is detached while flags are toggled so that setting
            // ColumnDel does not set the update flag or color the cell red; it is reattached at
            // the end.
            this.dataGridViewMaster.CellValueChanged -= dataGridViewMaster_CellValueChanged;
            foreach (DataGridViewRow row in this.dataGridViewMaster.SelectedRows)
            {
                // flag is the new delete state, the inverse of the current one, so pressing delete
                // twice on a stored row clears the "D" mark.
                var flag = !(bool)row.Cells["ColumnDel"].Value;
                // A new row that has not been edited is removed outright; any other row, including
                // a new row that was edited, is only marked with "D" in its header and handled on
                // register.
                if (flag && (bool)row.Cells["ColumnNew"].Value && !(bool)row.Cells["ColumnUpd"].Value)
                { // 直前に挿入した行のみ削除可能。
                    this.dataGridViewMaster.Rows.Remove(row);
                }
                else
                {
                    row.Cells["ColumnDel"].Value = flag; // このままだとDataGridViewsが列の値が変わったことの判断ができないので値を更新
                    row.HeaderCell.Value = flag ? "D" : "";
                }
            }
            this.dataGridViewMaster.CellValueChanged += dataGridViewMaster_CellValueChanged;
        }

        /// <summary>
        /// 【行をコピー】
        /// </summary>
        private void bottomMenu_ClickCopyRow(object sender, EventArgsBottomMenu e)
        {

            // Every row that contains a selected cell becomes fully selected, so a partial
            // selection copies whole rows.
            foreach (DataGridViewCell cell in this.dataGridViewMaster.SelectedCells)
            {
                this.dataGridViewMaster.Rows[cell.RowIndex].Selected = true;
            }

            // Nothing is copied when no row is selected; the selection is cleared after copying.
            if (this.dataGridViewMaster.Rows.GetRowCount(DataGridViewElementStates.Selected) > 0)
            {
                Clipboard.SetDataObject(this.dataGridViewMaster.GetClipboardContent());
                this.dataGridViewMaster.ClearSelection();
            }
        }

        /// <summary>
        /// 【列をコピー】
        /// </summary>
        private void bottomMenu_ClickCopyColumn(object sender, EventArgsBottomMenu e)
        {

            // For each selected cell, every cell of its column is selected; two selected cells in
            // one column of a 10-row grid give 20 assignments covering the same 10 cells.
            foreach (DataGridViewCell cell in this.dataGridViewMaster.SelectedCells)
            {
                for (int r = 0; r < this.dataGridViewMaster.Rows.Count; r++)
                {
                    this.dataGridViewMaster.Rows[r].Cells[cell.ColumnIndex].Selected = true;
                }
            }

            if (this.dataGridViewMaster.SelectedCells.Count > 0)
            {
                Clipboard.SetDataObject(this.dataGridViewMaster.GetClipboardContent());
                this.dataGridViewMaster.ClearSelection();
            }
        }

        /// <summary>
        /// 【すべて】
        /// </summary>
        private void bottomMenu_ClickCopyAll(object sender, EventArgsBottomMenu e)
        {
            if (this.dataGridViewMaster.Rows.Count > 0)
            {
                this.dataGridViewMaster.SelectAll();
                // Header text is included only for this full copy; the mode is set back to
                // EnableWithAutoHeaderText so the row and column copies keep that mode.
                this.dataGridViewMaster.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableAlwaysIncludeHeaderText;
                Clipboard.SetDataObject(this.dataGridViewMaster.GetClipboardContent());

                this.dataGridViewMaster.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableWithAutoHeaderText;

                this.dataGridViewMaster.ClearSelection();
            }
        }


        /// <summary>
        /// Any value change in a data cell sets the row's update flag, which topMenu_ClickRegist
        /// reads to build update records, and paints that cell's text red.
        /// </summary>
        private void dataGridViewMaster_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Header cells report index -1 and are ignored.
            // Mono raises CellValueChanged even for an unchanged value, so the ColumnUpd change below
            // is not handled again; otherwise this handler would call itself without end.
            if (e.RowIndex > -1 && e.ColumnIndex > -1 && e.ColumnIndex != this.ColumnUpd.Index)
            {
                this.dataGridViewMaster.Rows[e.RowIndex].Cells["ColumnUpd"].Value = true;
                // 赤字にする
                this.dataGridViewMaster.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.ForeColor = Color.Red;
            }
        }

        /// <summary>
        /// While the top menu is in reference state every edit is cancelled; otherwise the cell
        /// background shows Common2.EditColor until CellEndEdit clears it.
        /// </summary>
        private void dataGridViewMaster_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            var dataGridView = (DataGridView)sender;
            if (this.topMenu.EditState != EditStates.Refference)
            {
                dataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = Common2.EditColor;
            }
            else
            {
                e.Cancel = true;
            }
        }

        private void dataGridViewMaster_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Color.Empty drops the edit background so the cell falls back to its inherited style.
            this.dataGridViewMaster.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = Color.Empty;
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            // Clearing the shared instance lets GetInstance create a new form after this one has
            // been disposed.
            instance = null;
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dataGridViewMaster = new System.Windows.Forms.DataGridView();
            this.ColumnID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnKey = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnNew = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ColumnUpd = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ColumnDel = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.bottomMenu = new ServiceInfoClient.BottomMenu();
            this.topMenu = new ServiceInfoClient.TopMenu();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewMaster)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridViewMaster
            // 
            this.dataGridViewMaster.AllowUserToAddRows = false;
            this.dataGridViewMaster.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.dataGridViewMaster.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewMaster.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.ColumnHeader;
            this.dataGridViewMaster.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnID,
            this.ColumnKey,
            this.ColumnValue,
            this.ColumnNew,
            this.ColumnUpd,
            this.ColumnDel});
            this.dataGridViewMaster.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewMaster.Location = new System.Drawing.Point(0, 37);
            this.dataGridViewMaster.Name = "dataGridViewマスタ";
            this.dataGridViewMaster.RowHeadersWidth = 50;
            this.dataGridViewMaster.RowTemplate.Height = 21;
            this.dataGridViewMaster.Size = new System.Drawing.Size(434, 190);
            this.dataGridViewMaster.TabIndex = 13;
            this.dataGridViewMaster.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dataGridViewMaster_CellBeginEdit);
            this.dataGridViewMaster.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewMaster_CellEndEdit);
            this.dataGridViewMaster.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewMaster_CellValueChanged);
            this.dataGridViewMaster.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(Common2.LimitInputLength);
            // 
            // ColumnID
            // 
            this.ColumnID.HeaderText = "ID";
            this.ColumnID.Name = "ColumnID";
            this.ColumnID.Visible = false;
            this.ColumnID.Width = 41;
            // 
            // ColumnKey
            // 
            this.ColumnKey.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.Linen;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.Linen;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            this.ColumnKey.DefaultCellStyle = dataGridViewCellStyle4;
            this.ColumnKey.HeaderText = "コード";
            this.ColumnKey.Name = "ColumnKey";
            this.ColumnKey.Width = 80;
            // 
            // ColumnValue
            // 
            this.ColumnValue.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ColumnValue.HeaderText = "ユニット分類名";
            this.ColumnValue.Name = "ColumnValue";
            this.ColumnValue.Width = 150;
            // 
            // ColumnNew
            // 
            this.ColumnNew.HeaderText = "新規";
            this.ColumnNew.Name = "ColumnNew";
            this.ColumnNew.ReadOnly = true;
            this.ColumnNew.Visible = false;
            this.ColumnNew.Width = 35;
            // 
            // ColumnUpd
            // 
            this.ColumnUpd.HeaderText = "更新";
            this.ColumnUpd.Name = "ColumnUpd";
            this.ColumnUpd.ReadOnly = true;
            this.ColumnUpd.Visible = false;
            this.ColumnUpd.Width = 35;
            // 
            // ColumnDel
            // 
            this.ColumnDel.HeaderText = "削除";
            this.ColumnDel.Name = "ColumnDel";
            this.ColumnDel.ReadOnly = true;
            this.ColumnDel.Visible = false;
            this.ColumnDel.Width = 35;
            // 
            // bottomMenu
            // 
            this.bottomMenu.AutoSize = true;
            this.bottomMenu.EnabledCopyAll = true;
            this.bottomMenu.VisibleCopyAll = true;
            this.bottomMenu.EnabledCopyColumn = true;
            this.bottomMenu.VisibleCopyColumn = true;
            this.bottomMenu.EnabledCopyRow = true;
            this.bottomMenu.VisibleCopyRow = true;
            this.bottomMenu.EnabledDelete = true;
            this.bottomMenu.VisibleDelete = true;
            this.bottomMenu.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.bottomMenu.EnabledInsert = true;
            this.bottomMenu.VisibleInsert = true;
            this.bottomMenu.Location = new System.Drawing.Point(0, 227);
            this.bottomMenu.Name = "bottomMenu";
            this.bottomMenu.Size = new System.Drawing.Size(434, 35);
            this.bottomMenu.TabIndex = 15;
            this.bottomMenu.ClickInsert += new System.EventHandler<ServiceInfoClient.EventArgsBottomMenu>(this.bottomMenu_ClickInsert);
            this.bottomMenu.ClickDelete += new System.EventHandler<ServiceInfoClient.EventArgsBottomMenu>(this.bottomMenu_ClickDelete);
            this.bottomMenu.ClickCopyAll += new System.EventHandler<ServiceInfoClient.EventArgsBottomMenu>(this.bottomMenu_ClickCopyAll);
            this.bottomMenu.ClickCopyColumn += new System.EventHandler<ServiceInfoClient.EventArgsBottomMenu>(this.bottomMenu_ClickCopyColumn);
            this.bottomMenu.ClickCopyRow += new System.EventHandler<ServiceInfoClient.EventArgsBottomMenu>(this.bottomMenu_ClickCopyRow);
            // 
            // topMenu
            // 
            this.topMenu.Dock = System.Windows.Forms.DockStyle.Top;
            this.topMenu.EditState = ServiceInfoClient.EditStates.Refference;
            this.topMenu.EnabledCansel = false;
            this.topMenu.EnabledEdit = true;
            this.topMenu.EnabledNew = true;
            this.topMenu.EnabledPrint = true;
            this.topMenu.EnabledReflesh = true;
            this.topMenu.EnabledRegist = false;
            this.topMenu.EnabledRemove = false;
            this.topMenu.EnabledSearch = true;
            this.topMenu.Location = new System.Drawing.Point(0, 0);
            this.topMenu.Name = "topMenu";
            this.topMenu.Size = new System.Drawing.Size(434, 37);
            this.topMenu.TabIndex = 16;
            this.topMenu.VisibleCansel = true;
            this.topMenu.VisibleEdit = true;
            this.topMenu.VisibleNew = true;
            this.topMenu.VisiblePrint = true;
            this.topMenu.VisibleReflesh = true;
            this.topMenu.VisibleRegist = true;
            this.topMenu.VisibleRemove = true;
            this.topMenu.VisibleSearch = true;
            this.topMenu.ClickEdit += new System.EventHandler<ServiceInfoClient.EventArgsTopMenu>(this.topMenu_ClickEdit);
            this.topMenu.ClickCansel += new System.EventHandler<ServiceInfoClient.EventArgsTopMenu>(this.topMenu_ClickCansel);
            this.topMenu.ClickRegist += new System.EventHandler<ServiceInfoClient.EventArgsTopMenu>(this.topMenu_ClickRegist);
            this.topMenu.ClickReflesh += new System.EventHandler<ServiceInfoClient.EventArgsTopMenu>(this.topMenu_ClickReflesh);
            // 
            // UnitClassMasterForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(434, 262);
            this.Controls.Add(this.dataGridViewMaster);
            this.Controls.Add(this.topMenu);
            this.Controls.Add(this.bottomMenu);
            this.Icon = global::ServiceInfoClient.Properties.Resources.sim;
            this.Name = "m0006V";
            this.Text = "ユニット分類マスタ";
            this.Load += new System.EventHandler(this.Form_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewMaster)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DataGridView dataGridViewMaster;
        private DataGridViewTextBoxColumn ColumnID;
        private DataGridViewTextBoxColumn ColumnKey;
        private DataGridViewTextBoxColumn ColumnValue;
        /// <summary>
        /// The three flag columns are hidden and read-only, so their values change only through the
        /// code in this form.
        /// </summary>
        private DataGridViewCheckBoxColumn ColumnNew;
        private DataGridViewCheckBoxColumn ColumnUpd;
        private DataGridViewCheckBoxColumn ColumnDel;
        private BottomMenu bottomMenu;
        private TopMenu topMenu;


    }

}
