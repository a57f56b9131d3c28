/*
 * Shows one shared window that lists payment-deadline key/value records in a grid and lets the
 * user add rows, change values and mark rows for deletion before writing them back through
 * PaymentDeadlineRepository. Each row carries hidden ID, New, Upd and Del columns: grid and menu
 * events set these flags as the user works, and the register handler sorts rows into insert,
 * update and delete lists by them. All three lists are validated before any write, then inserts,
 * updates and deletes run in that order and the grid is reloaded through OnShown. Pressing Edit
 * enables the bottom Insert and Delete buttons; a successful register or a confirmed cancel
 * disables them again.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using static ServiceInfoClient.SimMes;
using System.Drawing;

namespace ServiceInfoClient
{
    public partial class PaymentDeadlineMasterForm : Form
    {
        #region フィールド
        private List<PaymentDeadlineRecord> Items = new List<PaymentDeadlineRecord>();
        #endregion

        #region インスタンス取得
        /// <summary>
        /// The one cached form handed out by GetInstance; Dispose sets it back to null so the next
        /// call builds a fresh form.
        /// </summary>
        private static PaymentDeadlineMasterForm instance;

        /// <summary>
        /// インスタンス取得
        /// </summary>
        /// <returns></returns>
        public static PaymentDeadlineMasterForm GetInstance()
        {
            if (instance == null ) instance = new PaymentDeadlineMasterForm();
            return instance;
        }

        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        private PaymentDeadlineMasterForm()
        {
            InitializeComponent();
            // Caps typing in the key and value cells at the repository's field lengths, so a typed
            // key never exceeds KeyLength before it is padded on register.
            this.ColumnKey.MaxInputLength = PaymentDeadlineRepository.KeyLength;
            this.ColumnValue.MaxInputLength = PaymentDeadlineRepository.ValueLength;
        }
        #endregion

        #region Form Event
        /// <summary>
        /// OnShown
        /// </summary>
        /// <param name="e"></param>
        protected override void OnShown(EventArgs e)
        {
            //アイテム表示
            this.dataGridViewMaster.Rows.Clear();
            // Rebuilds the grid from the repository on every call, so refresh, confirmed cancel
            // and a successful register all discard unsaved edits; the six values follow the
            // column order ID, Key, Value, New, Upd, Del with all flags false.
            foreach (var item in PaymentDeadlineRepository.SelectRecords())
            {
                DataGridViewRow r = new DataGridViewRow();
                r.CreateCells(dataGridViewMaster);
                r.SetValues(new object[] {
                    item.ID, item.Key, item.Value,
                    false, false, false
                });
                dataGridViewMaster.Rows.Add(r);
            }

            // Keys of loaded records are locked, so only their values can change; only rows made
            // by the Insert button get an editable key cell.
            foreach (DataGridViewRow r in dataGridViewMaster.Rows)
            {
                r.Cells["ColumnKey"].Style = Common2.ProtectedCellStyle();
                r.Cells["ColumnKey"].ReadOnly = true;
            }
            base.OnShown(e);
        }

        /// <summary>
        /// Form_Load
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Form_Load(object sender, EventArgs e)
        {
            //TopMenu
            this.topMenu.DisplayTypeChange(DisplayTypes.List);
            //BottomMenu
            this.bottomMenu.EnabledInsert = false;
            // Insert and Delete stay disabled until the Edit button is pressed.
            this.bottomMenu.EnabledDelete = false;
        }

        #endregion

        #region TopMenu Event
        /// <summary>
        /// Topメニュー　編集
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void topMenu_ClickEdit(object sender, EventArgsTopMenu e)
        {
            //BottomMenu
            this.bottomMenu.EnabledInsert = true;
            this.bottomMenu.EnabledDelete = true;
        }

        /// <summary>
        /// Topメニュー　登録
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void topMenu_ClickRegist(object sender, EventArgsTopMenu e)
        {
            var insertList = new List<PaymentDeadlineRecord>();
            var updateList = new List<PaymentDeadlineRecord>();
            var deleteList = new List<PaymentDeadlineRecord>();
            // With an empty grid nothing is validated or written and e.Result is left as it was.
            if (this.dataGridViewMaster.Rows.Count > 0)
            {
                //項目
                foreach (DataGridViewRow r in this.dataGridViewMaster.Rows)
                {
                    // Del is tested first, so a marked row is never inserted or updated even if
                    // New or Upd is set; only saved rows (New false) with a key are deleted, and a
                    // marked new row is simply dropped.
                    if (r.Cells["ColumnDel"].Value.Equals(true))
                    {
                        //Delete
                        if ((bool)r.Cells["ColumnNew"].Value == false && !string.IsNullOrEmpty((string)r.Cells["ColumnKey"].Value))
                        {
                            // The hidden ID identifies the stored record; the key goes through
                            // Common2.AlignRight with KeyLength and a space fill, the same way as
                            // in the insert and update branches.
                            var item4D = new PaymentDeadlineRecord(Common2.ToInt(r.Cells["ColumnID"].Value));
                            item4D.Key = Common2.AlignRight(string.Format("{0}", r.Cells["ColumnKey"].Value), PaymentDeadlineRepository.KeyLength, ' ');
                            deleteList.Add(item4D);
                        }
                    }
                    else if ((bool)r.Cells["ColumnNew"].Value == true)
                    {
                        //Insert
                        if (!string.IsNullOrEmpty(string.Format("{0}", r.Cells["ColumnKey"].Value)))
                        {
                            // Built with no ID; a new row whose key was left blank (Insert starts
                            // it as "") is skipped, and formatting the cell means a null key also
                            // counts as blank.
                            var item4I = new PaymentDeadlineRecord();
                            item4I.Key = Common2.AlignRight(string.Format("{0}", r.Cells["ColumnKey"].Value), PaymentDeadlineRepository.KeyLength, ' ');
                            item4I.Value = string.Format("{0}", r.Cells["ColumnValue"].Value);
                            item4I.登録者CD = Common2.LoginUserCD;
                            insertList.Add(item4I);
                        }
                    }
                    else if ((bool)r.Cells["ColumnUpd"].Value == true)
                    {
                        //Update
                        if (!string.IsNullOrEmpty((string)r.Cells["ColumnKey"].Value))
                        {
                            // Reached only for saved rows the user changed, since CellValueChanged
                            // sets Upd; the stored ID plus the current value and login user code
                            // form the update.
                            var item4U = new PaymentDeadlineRecord(Common2.ToInt(r.Cells["ColumnID"].Value));
                            item4U.Key = Common2.AlignRight(string.Format("{0}", r.Cells["ColumnKey"].Value), PaymentDeadlineRepository.KeyLength, ' ');
                            item4U.Value = string.Format("{0}", r.Cells["ColumnValue"].Value);
                            item4U.登録者CD = Common2.LoginUserCD;
                            updateList.Add(item4U);
                        }
                    }
                }
                //SQL-DML
                try
                {
                    // All three validations run before any write, so a SimMesException thrown here
                    // stops the call before anything is inserted, updated or deleted.
                    PaymentDeadlineRepository.ValidateDelete(deleteList);
                    PaymentDeadlineRepository.ValidateInsert(insertList);
                    PaymentDeadlineRepository.ValidateUpdate(updateList);
                    PaymentDeadlineRepository.InsertRecords(insertList);
                    PaymentDeadlineRepository.UpdateRecords(updateList);
                    PaymentDeadlineRepository.DeleteRecords(deleteList);
                    // Reloading resets every row's flags and brings inserted records back with
                    // their stored IDs.
                    OnShown(new EventArgs());
                    this.bottomMenu.EnabledInsert = false;
                    this.bottomMenu.EnabledDelete = false;
                }
                catch (SimMesException err)
                {
                    // On failure the grid is not reloaded, so the user's pending edits and marks
                    // stay for correction; the exception's code picks the message shown.
                    e.Result = DialogResult.Cancel;
                    SimMes.Show(err.Code, this);
                }
            }
        }

        /// <summary>
        /// Topメニュー　再表示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void topMenu_ClickReflesh(object sender, EventArgsTopMenu e)
        {
            // Reloads from the repository, dropping unsaved edits while leaving the Insert and
            // Delete buttons as they are.
            OnShown(new EventArgs());
        }

        /// <summary>
        /// Topメニュー　キャンセル
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void topMenu_ClickCansel(object sender, EventArgsTopMenu e)
        {
            //情報再表示
            e.Result = SimMes.Show(SimMes.MesCodes.ConfirmDelete, this);
            // Only an OK answer to the ConfirmDelete message discards pending edits and locks
            // Insert and Delete; any other answer leaves the grid untouched.
            if (e.Result == DialogResult.OK)
            {
                this.bottomMenu.EnabledInsert = false;
                this.bottomMenu.EnabledDelete = false;
                OnShown(new EventArgs());
            }
        }

        #endregion

        #region BottomMenu Event
        /// <summary>
        /// Insert
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bottomMenu_ClickInsert(object sender, EventArgsBottomMenu e)
        {
            DataGridViewRow Row = new DataGridViewRow();
            Row.CreateCells(this.dataGridViewMaster);
            // ID -1 and New true mark the row for the insert list on register; Upd and Del start
            // false.
            Row.SetValues(new object[] { -1, "", "", true, false, false });
            this.dataGridViewMaster.Rows.Add(Row);
            // Takes the last visible row and unlocks its key cell, undoing the lock OnShown puts
            // on loaded rows.
            Row = dataGridViewMaster.Rows[dataGridViewMaster.Rows.GetLastRow(DataGridViewElementStates.Visible)];
            Row.Cells["ColumnKey"].Style = Common2.UnProtectedCellStyle();
            Row.Cells["ColumnKey"].ReadOnly = false;
        }

        /// <summary>
        /// Delete
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bottomMenu_ClickDelete(object sender, EventArgsBottomMenu e)
        {
            //CellValueChanged解除
            this.dataGridViewMaster.CellValueChanged -= dataGridViewMaster_CellValueChanged;
            //行削除
            foreach (DataGridViewRow r in this.dataGridViewMaster.SelectedRows)
            {
                // b is the toggled Del flag; CellValueChanged is detached around this loop so
                // changing Del does not set Upd or paint the cell red.
                bool b = !(bool)r.Cells["ColumnDel"].Value;
                // A new row never edited (New true, Upd false) is removed outright; any other row
                // has Del toggled, so pressing Delete again unmarks it. A new row whose key was
                // typed has Upd true and is therefore marked, not removed.
                if (b == true && r.Cells["ColumnNew"].Value.Equals(true) && r.Cells["ColumnUpd"].Value.Equals(false))
                {
                    //画面から削除
                    this.dataGridViewMaster.Rows.Remove(r);
                }
                else
                {
                    //Flug設定
                    r.Cells["ColumnDel"].Value = b;

                    // The row header shows "D" while the row is marked for deletion.
                    r.HeaderCell.Value = b ? "D" : "";
                }
            }
            //CellValueChanged
            this.dataGridViewMaster.CellValueChanged += dataGridViewMaster_CellValueChanged;
        }

        /// <summary>
        /// CopyRow
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bottomMenu_ClickCopyRow(object sender, EventArgsBottomMenu e)
        {
            // Widens each selected cell to its whole row so the copy takes complete rows.
            foreach (DataGridViewCell c in this.dataGridViewMaster.SelectedCells)
            {
                this.dataGridViewMaster.Rows[c.RowIndex].Selected = true;
            }
            // Copies only when at least one row ended up selected, then clears the selection.
            if (this.dataGridViewMaster.Rows.GetRowCount(DataGridViewElementStates.Selected) > 0)
            {
                Clipboard.SetDataObject(this.dataGridViewMaster.GetClipboardContent());
                this.dataGridViewMaster.ClearSelection();
            }
        }

        /// <summary>
        /// CopyColumn
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bottomMenu_ClickCopyColumn(object sender, EventArgsBottomMenu e)
        {
            // Selects every cell of each column that holds a selected cell, so the copy takes
            // whole columns.
            foreach (DataGridViewCell c in this.dataGridViewMaster.SelectedCells)
            {
                for (int r = 0; r < this.dataGridViewMaster.Rows.Count; r++)
                {
                    this.dataGridViewMaster.Rows[r].Cells[c.ColumnIndex].Selected = true;
                }
            }
            if (this.dataGridViewMaster.SelectedCells.Count > 0)
            {
                Clipboard.SetDataObject(this.dataGridViewMaster.GetClipboardContent());
                this.dataGridViewMaster.ClearSelection();
            }
        }

        /// <summary>
        /// CopyAll
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bottomMenu_ClickCopyAll(object sender, EventArgsBottomMenu e)
        {
            if (this.dataGridViewMaster.Rows.Count > 0)
            {
                this.dataGridViewMaster.SelectAll();
                // Header text is forced on only for this copy; the mode is set back to
                // EnableWithAutoHeaderText for the row and column copies.
                this.dataGridViewMaster.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableAlwaysIncludeHeaderText;
                Clipboard.SetDataObject(this.dataGridViewMaster.GetClipboardContent());
                this.dataGridViewMaster.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableWithAutoHeaderText;
                this.dataGridViewMaster.ClearSelection();
            }
        }

        #endregion

        #region DataGridViewMaster Event
        /// <summary>
        /// セル編集後
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridViewMaster_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Header cells report an index of -1 and are skipped.
            // Mono raises CellValueChanged even for an unchanged value, so the ColumnUpd change below
            // is not handled again; otherwise this handler would call itself without end.
            if (e.RowIndex > -1 && e.ColumnIndex > -1 && e.ColumnIndex != this.ColumnUpd.Index)
            {
                // Marks the row as changed so register puts it in the update list unless it is new
                // or marked deleted, and paints the edited cell's text red.
                DataGridView dg = sender as DataGridView;
                dg.Rows[e.RowIndex].Cells["ColumnUpd"].Value = true;
                dg.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.ForeColor = Color.Red;
            }
        }

        /// <summary>
        /// セル編集前
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridViewMaster_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            DataGridView dg = sender as DataGridView;
            // While the top menu is in the Refference state, which the designer sets at start,
            // every edit is cancelled; otherwise the cell gets the edit background until
            // CellEndEdit resets it to Color.Empty.
            if (this.topMenu.EditState != EditStates.Refference)
            {
                //背景を編集色にする
                dg.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = Common2.EditColor;
            }
            else
            {
                //編集不可
                e.Cancel = true;
            }
        }

        /// <summary>
        /// セル編集後
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridViewMaster_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            //背景を既定色に戻す
            this.dataGridViewMaster.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = Color.Empty;
        }

        #endregion

        #region ◎◎◎Form Dispose
        /// <summary>
        /// Disppose
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
            // Clearing the cached instance lets GetInstance create a new form after this one is
            // closed.
            instance = null;
        }
        #endregion

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            this.dataGridViewMaster = new System.Windows.Forms.DataGridView();
            this.ColumnID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnKey = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnNew = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ColumnUpd = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ColumnDel = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.topMenu = new ServiceInfoClient.TopMenu();
            this.bottomMenu = new ServiceInfoClient.BottomMenu();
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
            this.dataGridViewMaster.Size = new System.Drawing.Size(284, 221);
            this.dataGridViewMaster.TabIndex = 1;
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
            this.ColumnValue.HeaderText = "支払期限";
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
            // topMenu
            // 
            this.topMenu.AutoSize = true;
            this.topMenu.DisplayType = ServiceInfoClient.DisplayTypes.List;
            this.topMenu.Dock = System.Windows.Forms.DockStyle.Top;
            this.topMenu.EditState = ServiceInfoClient.EditStates.Refference;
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
            this.topMenu.Size = new System.Drawing.Size(284, 40);
            this.topMenu.TabIndex = 2;
            this.topMenu.VisibleCansel = true;
            this.topMenu.VisibleEdit = true;
            this.topMenu.VisibleFirst = false;
            this.topMenu.VisibleLast = false;
            this.topMenu.VisibleNew = false;
            this.topMenu.VisibleNext = false;
            this.topMenu.VisiblePrev = false;
            this.topMenu.VisiblePrint = false;
            this.topMenu.VisibleReflesh = false;
            this.topMenu.VisibleRegist = true;
            this.topMenu.VisibleRemove = false;
            this.topMenu.VisibleSearch = false;
            this.topMenu.VisibleSpearate = false;
            this.topMenu.ClickEdit += new System.EventHandler<ServiceInfoClient.EventArgsTopMenu>(this.topMenu_ClickEdit);
            this.topMenu.ClickCansel += new System.EventHandler<ServiceInfoClient.EventArgsTopMenu>(this.topMenu_ClickCansel);
            this.topMenu.ClickRegist += new System.EventHandler<ServiceInfoClient.EventArgsTopMenu>(this.topMenu_ClickRegist);
            this.topMenu.ClickReflesh += new System.EventHandler<ServiceInfoClient.EventArgsTopMenu>(this.topMenu_ClickReflesh);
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
            this.bottomMenu.Size = new System.Drawing.Size(284, 41);
            this.bottomMenu.TabIndex = 3;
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
            // PaymentDeadlineMasterForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 261);
            this.Controls.Add(this.bottomMenu);
            this.Controls.Add(this.dataGridViewMaster);
            this.Controls.Add(this.topMenu);
            this.Icon = global::ServiceInfoClient.Properties.Resources.sim;
            this.Name = "PaymentDeadlineMasterForm";
            this.Text = "支払期限マスタ";
            this.Load += new System.EventHandler(this.Form_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewMaster)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.DataGridView dataGridViewMaster;
        private TopMenu topMenu;
        /// <summary>
        /// The hidden ID, New, Upd and Del columns hold each row's state; the column order set in
        /// InitializeComponent must match the six-value arrays used in OnShown and
        /// bottomMenu_ClickInsert.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnID;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnKey;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnValue;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ColumnNew;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ColumnUpd;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ColumnDel;
        private BottomMenu bottomMenu;
        #endregion
    }
}
