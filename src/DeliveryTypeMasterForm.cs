using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ServiceInfoClient
{
    public class DeliveryTypeMasterForm : Form
    {
        #region Var

        /// <summary>
        /// The single shared instance; Dispose sets it back to null so the next GetInstance builds
        /// a new form instead of returning a disposed one.
        /// </summary>
        private static DeliveryTypeMasterForm instance = null;

        #endregion

        #region インスタンス

        public static DeliveryTypeMasterForm GetInstance()
        {
            if (instance == null)
            {
                instance = new DeliveryTypeMasterForm();
            }

            return instance;
        }

        #endregion

        #region コンストラクター

        private DeliveryTypeMasterForm()
        {
            InitializeComponent();

            // 最大文字数
            this.ColumnKey.MaxInputLength = DeliveryTimeRepository.KeyLength;
            this.ColumnValue.MaxInputLength = DeliveryTimeRepository.ValueLength;
        }

        #endregion

        #region イベント

        /// <summary>
        /// 初回表示イベント
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            // Clearing first lets this run again after register, refresh and cancel without
            // duplicating rows.
            this.dataGridViewMaster.Rows.Clear();

            foreach (var row in DeliveryTimeRepository.SelectRecords())
            {
                DataGridViewRow dgvRow = new DataGridViewRow();
                dgvRow.CreateCells(this.dataGridViewMaster);
                // The values follow the column order in AddRange: ID, Key, Value, New, Upd, Del.
                dgvRow.SetValues(
                        row.ID,
                        row.Key,
                        row.Value,
                        false,
                        false,
                        false
                    );
                this.dataGridViewMaster.Rows.Add(dgvRow);
            }

            // Keys of loaded rows are locked. Only rows added by the insert button get an editable
            // key.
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
            List<DeliveryTime> insertCollection = new List<DeliveryTime>();
            List<DeliveryTime> updateCollection = new List<DeliveryTime>();
            List<DeliveryTime> deleteCollection = new List<DeliveryTime>();

            // With an empty grid nothing is validated or written.
            if (this.dataGridViewMaster.Rows.Count > 0)
            {
                // コレクション振り分け用処理
                foreach (DataGridViewRow row in this.dataGridViewMaster.Rows)
                {
                    // The flag cells are cast straight to bool, so every row must get all three
                    // flags set. OnShown and the insert handler always set them, so the cast never
                    // sees null.
                    if ((bool)row.Cells[this.ColumnDel.Name].Value)
                    {
                        // A row that is both new and flagged for deletion is dropped without a
                        // database call. A new row with an empty key is skipped entirely.
                        if ((bool)row.Cells[this.ColumnNew.Name].Value == false
                            && string.IsNullOrEmpty((string)row.Cells[this.ColumnKey.Name].Value) == false)
                        {
                            // Delete, insert and update all pass the key through AlignRight with
                            // KeyLength and ' ', so all three branches send the key in the same
                            // form.
                            DeliveryTime record = new DeliveryTime(Common2.ToInt(row.Cells[this.ColumnID.Name].Value))
                            {
                                Key = Common2.AlignRight(string.Format("{0}", row.Cells[this.ColumnKey.Name].Value), DeliveryTimeRepository.KeyLength, ' '),
                            };
                            deleteCollection.Add(record);
                        }
                    }
                    else if ((bool)row.Cells[this.ColumnNew.Name].Value)
                    {
                        if (string.IsNullOrEmpty((string)row.Cells[this.ColumnKey.Name].Value) == false)
                        {
                            // A row added with the insert button carries ID -1 from its initial
                            // values.
                            DeliveryTime record = new DeliveryTime(Common2.ToInt(row.Cells[this.ColumnID.Name].Value))
                            {
                                Key = Common2.AlignRight(string.Format("{0}", row.Cells[this.ColumnKey.Name].Value), DeliveryTimeRepository.KeyLength, ' '),
                                Value = string.Format("{0}", row.Cells[this.ColumnValue.Name].Value),
                                登録者CD = Common2.LoginUserCD
                            };
                            insertCollection.Add(record);
                        }
                    }
                    else if ((bool)row.Cells[this.ColumnUpd.Name].Value
                        && string.IsNullOrEmpty((string)row.Cells[this.ColumnKey.Name].Value) == false)
                    {
                        // Reached only for loaded rows whose value changed. A new row also gets
                        // ColumnUpd set when edited, but the New branch above takes it first.
                        DeliveryTime record = new DeliveryTime(Common2.ToInt(row.Cells[this.ColumnID.Name].Value))
                        {
                            Key = Common2.AlignRight(string.Format("{0}", row.Cells[this.ColumnKey.Name].Value), DeliveryTimeRepository.KeyLength, ' '),
                            Value = string.Format("{0}", row.Cells[this.ColumnValue.Name].Value),
                            登録者CD = Common2.LoginUserCD
                        };
                        updateCollection.Add(record);
                    }
                }

                // All three batches are validated before any is written, so a validation failure
                // writes nothing.
                try
                {
                    // 登録チェック処理
                    DeliveryTimeRepository.ValidateDelete(deleteCollection);
                    DeliveryTimeRepository.ValidateInsert(insertCollection);
                    DeliveryTimeRepository.ValidateUpdate(updateCollection);
                    // 登録処理
                    DeliveryTimeRepository.InsertRecords(insertCollection);
                    DeliveryTimeRepository.UpdateRecords(updateCollection);
                    DeliveryTimeRepository.DeleteRecords(deleteCollection);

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
                    SimMes.Show(ex.Code,this);
                }
            }
        }

        /// <summary>
        /// 更新ボタン押下
        /// </summary>
        private void topMenu_ClickReflesh(object sender, EventArgsTopMenu e)
        {
            OnShown(new EventArgs());
        }

        /// <summary>
        /// 取消ボタン押下
        /// </summary>
        private void topMenu_ClickCansel(object sender, EventArgsTopMenu e)
        {
            // OK discards unsaved grid changes by reloading from the repository.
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
            dgvRow.SetValues(
                    -1,
                    "",
                    "",
                    true,
                    false,
                    false
                );
            this.dataGridViewMaster.Rows.Add(dgvRow);
            // The added row is fetched back from the grid before styling. AllowUserToAddRows is
            // false, so the last visible row is the one just added.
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
                // Each click toggles the delete flag, so pressing delete again on a flagged row
                // clears it.
                var stat = !(bool)row.Cells[this.ColumnDel.Name].Value;
                // A new row that was never edited is removed outright. A new row that was edited
                // stays and is only flagged, and register then skips it.
                if (stat == true && (bool)row.Cells[this.ColumnNew.Name].Value == true && (bool)row.Cells[this.ColumnUpd.Name].Value == false)
                { 
                    // 新規状態なら行を削除する
                    this.dataGridViewMaster.Rows.Remove(row);
                }
                else
                { 
                    row.Cells[this.ColumnDel.Name].Value = stat;
                    // "D" in the row header is the only visible sign of the flag, because
                    // ColumnDel is hidden.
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
            // Widens any selected cell to its whole row, so the clipboard gets complete rows.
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
                // Selects every row in each selected cell's column, so whole columns are copied.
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
                // Header text is included only for a full copy. The mode is set back afterwards so
                // row and column copies keep the usual behaviour.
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
                && e.ColumnIndex > -1 && e.ColumnIndex != this.ColumnUpd.Index)
            {
                // Any edit to a data cell marks the row for update and turns that cell's text red.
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
            // In the reference state every edit is cancelled, so cells change only after the edit
            // button is pressed.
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
            // Clears the edit colour set when editing began.
            this.dataGridViewMaster.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = Color.Empty;
        }

        #endregion

        #region Designer生成コード

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
            // Without this reset, GetInstance would keep returning the closed, disposed form.
            instance = null;
        }

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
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
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.dataGridViewMaster.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewMaster.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.ColumnHeader;
            this.dataGridViewMaster.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnID,
            this.ColumnKey,
            this.ColumnValue,
            this.ColumnNew,
            this.ColumnUpd,
            this.ColumnDel});
            this.dataGridViewMaster.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewMaster.Location = new System.Drawing.Point(0, 40);
            this.dataGridViewMaster.Name = "dataGridViewMaster";
            this.dataGridViewMaster.RowHeadersWidth = 50;
            this.dataGridViewMaster.RowTemplate.Height = 21;
            this.dataGridViewMaster.Size = new System.Drawing.Size(384, 180);
            this.dataGridViewMaster.TabIndex = 15;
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
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.Linen;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.Linen;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            this.ColumnKey.DefaultCellStyle = dataGridViewCellStyle2;
            this.ColumnKey.HeaderText = "コード";
            this.ColumnKey.Name = "ColumnKey";
            this.ColumnKey.Width = 80;
            // 
            // ColumnValue
            // 
            this.ColumnValue.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ColumnValue.HeaderText = "納期区分";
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
            this.bottomMenu.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.bottomMenu.EnabledCopyAll = true;
            this.bottomMenu.EnabledCopyColumn = true;
            this.bottomMenu.EnabledCopyRow = true;
            this.bottomMenu.EnabledDelete = true;
            this.bottomMenu.EnabledInsert = true;
            this.bottomMenu.EnabledMoveDown = true;
            this.bottomMenu.EnabledMoveUp = true;
            this.bottomMenu.EnabledSpec = true;
            this.bottomMenu.Location = new System.Drawing.Point(0, 220);
            this.bottomMenu.MenuMode = ServiceInfoClient.BottomMenuMode.MenuMode.Master;
            this.bottomMenu.Name = "bottomMenu";
            this.bottomMenu.Size = new System.Drawing.Size(384, 41);
            this.bottomMenu.TabIndex = 1;
            this.bottomMenu.VisibleCopyAll = true;
            this.bottomMenu.VisibleCopyColumn = true;
            this.bottomMenu.VisibleCopyRow = true;
            this.bottomMenu.VisibleDelete = true;
            this.bottomMenu.VisibleInsert = true;
            this.bottomMenu.VisibleMoveDown = false;
            this.bottomMenu.VisibleMoveUp = false;
            this.bottomMenu.VisibleSepareteMove = false;
            this.bottomMenu.VisibleSpec = false;
            this.bottomMenu.ClickInsert += new System.EventHandler<ServiceInfoClient.EventArgsBottomMenu>(this.bottomMenu_ClickInsert);
            this.bottomMenu.ClickDelete += new System.EventHandler<ServiceInfoClient.EventArgsBottomMenu>(this.bottomMenu_ClickDelete);
            this.bottomMenu.ClickCopyAll += new System.EventHandler<ServiceInfoClient.EventArgsBottomMenu>(this.bottomMenu_ClickCopyAll);
            this.bottomMenu.ClickCopyColumn += new System.EventHandler<ServiceInfoClient.EventArgsBottomMenu>(this.bottomMenu_ClickCopyColumn);
            this.bottomMenu.ClickCopyRow += new System.EventHandler<ServiceInfoClient.EventArgsBottomMenu>(this.bottomMenu_ClickCopyRow);
            // 
            // topMenu
            // 
            this.topMenu.AutoSize = true;
            this.topMenu.DisplayType = DisplayTypes.List;
            this.topMenu.Dock = System.Windows.Forms.DockStyle.Top;
            this.topMenu.EditState = EditStates.Refference;
            this.topMenu.EnabledCansel = false;
            this.topMenu.EnabledEdit = true;
            this.topMenu.EnabledFirst = true;
            this.topMenu.EnabledLast = true;
            this.topMenu.EnabledNew = true;
            this.topMenu.EnabledNext = true;
            this.topMenu.EnabledPrev = true;
            this.topMenu.EnabledPrint = true;
            this.topMenu.EnabledReflesh = true;
            this.topMenu.EnabledRegist = false;
            this.topMenu.EnabledRemove = false;
            this.topMenu.EnabledSearch = true;
            this.topMenu.Location = new System.Drawing.Point(0, 0);
            this.topMenu.Name = "topMenu";
            this.topMenu.Size = new System.Drawing.Size(384, 40);
            this.topMenu.TabIndex = 0;
            this.topMenu.VisibleCansel = true;
            this.topMenu.VisibleEdit = true;
            this.topMenu.VisibleFirst = false;
            this.topMenu.VisibleLast = false;
            this.topMenu.VisibleNew = false;
            this.topMenu.VisibleNext = false;
            this.topMenu.VisiblePrev = false;
            this.topMenu.VisiblePrint = true;
            this.topMenu.VisibleReflesh = true;
            this.topMenu.VisibleRegist = true;
            this.topMenu.VisibleRemove = true;
            this.topMenu.VisibleSearch = true;
            this.topMenu.VisibleSpearate = false;
            this.topMenu.ClickEdit += new System.EventHandler<ServiceInfoClient.EventArgsTopMenu>(this.topMenu_ClickEdit);
            this.topMenu.ClickCansel += new System.EventHandler<ServiceInfoClient.EventArgsTopMenu>(this.topMenu_ClickCansel);
            this.topMenu.ClickRegist += new System.EventHandler<ServiceInfoClient.EventArgsTopMenu>(this.topMenu_ClickRegist);
            this.topMenu.ClickReflesh += new System.EventHandler<ServiceInfoClient.EventArgsTopMenu>(this.topMenu_ClickReflesh);
            // 
            // DeliveryTypeMasterForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 261);
            this.Controls.Add(this.dataGridViewMaster);
            this.Controls.Add(this.bottomMenu);
            this.Controls.Add(this.topMenu);
            this.Icon = global::ServiceInfoClient.Properties.Resources.sim;
            this.Name = "DeliveryTypeMasterForm";
            this.Text = "納期区分マスタ";
            this.Load += new System.EventHandler(this.Form_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewMaster)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private IContainer components;
        private TopMenu topMenu;
        private BottomMenu bottomMenu;

        private DataGridView dataGridViewMaster;
        private DataGridViewTextBoxColumn ColumnID;
        private DataGridViewTextBoxColumn ColumnKey;
        private DataGridViewTextBoxColumn ColumnValue;
        private DataGridViewCheckBoxColumn ColumnNew;
        private DataGridViewCheckBoxColumn ColumnUpd;
        private DataGridViewCheckBoxColumn ColumnDel;

        #endregion
    }
}
