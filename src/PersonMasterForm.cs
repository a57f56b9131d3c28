/*
 * Shows staff records from StaffTable in a grid, tracks what the user changes, and writes those
 * changes back when the user registers. OnShown fills the grid from StaffTable.SelectRecords and
 * locks the code columns. Register, refresh and a confirmed cancel all call OnShown again, so any
 * flags not yet saved are dropped. Three hidden check box columns hold each row's state: insert
 * sets ColumnNew, a cell edit sets ColumnUpd, and delete toggles ColumnDel. Register sorts the
 * rows into insert, update and delete lists by these flags, validates all three lists, and only
 * then writes them.
 */
#region Imports
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
#endregion

namespace ServiceInfoClient
{
    /// <summary>
    /// 担当者マスタ
    /// </summary>
    public class PersonMasterForm : Form
    {
        #region instance
        //static singleton instance
        private static PersonMasterForm instance;

        //create static instance
        public static PersonMasterForm GetInstance()
        {
            // The form is created on first use. Dispose sets instance back to null, so the next
            // call builds a new form instead of returning a disposed one.
            if (instance == null) instance = new PersonMasterForm();
            return instance;
        }
        #endregion

        #region controls
        private System.ComponentModel.IContainer components;
        private DataGridView dataGridViewMaster;
        private BottomMenu bottomMenu;
        private TopMenu topMenu;
        private DataGridViewTextBoxColumn ColumnID;
        private DataGridViewTextBoxColumn ColumnKey;
        private DataGridViewTextBoxColumn ColumnValue;
        private DataGridViewButtonColumn ColumnQuote;
        private DataGridViewTextBoxColumn ColumnSubKey;
        private DataGridViewTextBoxColumn ColumnSubValue;
        private DataGridViewCheckBoxColumn ColumnNew;
        private DataGridViewCheckBoxColumn ColumnUpd;
        private DataGridViewCheckBoxColumn ColumnDel;
        #endregion

        /// <summary>
        /// Constractor
        /// </summary>
        private PersonMasterForm()
        {
            InitializeComponent();
            // These limits apply to what the user types. The same KeyLength is also passed to
            // Common2.AlignRight when the key is written back.
            ColumnKey.MaxInputLength = StaffTable.KeyLength;
            ColumnValue.MaxInputLength = StaffTable.ValueLength;
        }

        /// <summary>
        /// Window Display Event
        /// </summary>
        /// <param name="e"></param>
        protected override void OnShown(EventArgs e)
        {
            //一覧クリア
            dataGridViewMaster.Rows.Clear();

            //一覧表示
            var recs = StaffTable.SelectRecords();


            // Each record becomes one row. ColumnNew, ColumnUpd and ColumnDel all start false, so
            // freshly loaded rows count as unchanged.
            foreach (var rec in recs)
            {
                var dgvr = new DataGridViewRow();
                dgvr.CreateCells(dataGridViewMaster);
                // The values must follow the column order given to Columns.AddRange in
                // InitializeComponent; reordering the columns would put values in the wrong cells.
                dgvr.SetValues(new object[] {
                                               rec.ID
                                               , rec.Key
                                               , rec.Value
                                               , "引用"
                                               , rec.部署CD
                                               , rec.部署
                                               , false
                                               , false
                                               , false
                                               });

                dataGridViewMaster.Rows.Add(dgvr);
            }


            // コード・部署コードは編集不可
            foreach (DataGridViewRow dgvr in dataGridViewMaster.Rows)
            {
                // Loaded rows lock the staff code and the department code. Only rows added by
                // bottomMenu_ClickInsert unlock ColumnKey again.
                dgvr.Cells["ColumnKey"].Style = Common2.ProtectedCellStyle();
                dgvr.Cells["ColumnKey"].ReadOnly = true;

                dgvr.Cells["ColumnSubKey"].Style = Common2.ProtectedCellStyle();
                dgvr.Cells["ColumnSubKey"].ReadOnly = true;
            }

            // The base call raises the Shown event, which happens only after the grid has been
            // refilled.
            base.OnShown(e);
        }

        #region FormイベントHandle
        /// <summary>
        /// Load Event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Form_Load(System.Object sender, System.EventArgs e)
        {
            //メニュー表示状態
            topMenu.DisplayTypeChange(DisplayTypes.List);
            // While the state is Refference, dataGridViewMaster_CellBeginEdit cancels every edit,
            // so the grid stays read-only until the top menu changes state.
            topMenu.EditState = EditStates.Refference;

            //下メニューボタンのモード変更
            bottomMenu.MenuMode = BottomMenuMode.MenuMode.Master;

            //編集状態
            bottomMenu.EditStatesChange(topMenu.EditState);
        }
        #endregion

        #region topMenu
        //編集
        private void topMenu_ClickEdit(System.Object sender, EventArgsTopMenu e)
        {
        }
        //登録
        private void topMenu_ClickRegist(System.Object sender, EventArgsTopMenu e)
        {

            // The three lists hold the rows to insert, update and delete.
            var _reList = new List<StaffRecord>();
            var _upList = new List<StaffRecord>();
            var _deList = new List<StaffRecord>();

            if (dataGridViewMaster.Rows.Count > 0)
            {

                //変更レコードだけ取得 
                foreach (DataGridViewRow dgvr in dataGridViewMaster.Rows)
                {
                    // ColumnDel is checked first, then ColumnNew, then ColumnUpd, so each row
                    // lands in at most one list. For example, New=true and Upd=true with Del=false
                    // goes only to the insert list. A row with Del=true never goes to insert or
                    // update, and a row that is both new and deleted is dropped.
                    if ((bool)dgvr.Cells["ColumnDel"].Value)
                    {
                        //削除レコードは変更分にいれない（新規に修正を入れていても類推）
                        if (!(bool)dgvr.Cells["ColumnNew"].Value)
                        {
                            // If the cell value is null, the cast gives null and the row is
                            // skipped. Rows with an empty key are skipped silently in all three
                            // branches.
                            if (!string.IsNullOrEmpty((String)dgvr.Cells["ColumnKey"].Value))
                            {
                                StaffRecord rec = new StaffRecord(Common2.ToInt(dgvr.Cells["ColumnID"].Value));
                                // The key goes through Common2.AlignRight with KeyLength and a
                                // space in the same way in all three branches, so deletes, inserts
                                // and updates pass StaffTable keys in one format.
                                rec.Key = Common2.AlignRight(string.Format("{0}", dgvr.Cells["ColumnKey"].Value), StaffTable.KeyLength, ' ');
                                _deList.Add(rec);
                            }
                        }
                    }
                    else if ((bool)dgvr.Cells["ColumnNew"].Value)
                    {
                        // string.Format turns a null cell into an empty string, so a new row whose
                        // key was never typed is skipped.
                        if (!string.IsNullOrEmpty(string.Format("{0}", dgvr.Cells["ColumnKey"].Value)))
                        {
                            // New rows carry the ID -1 that bottomMenu_ClickInsert gave them.
                            var rec = new StaffRecord(Common2.ToInt(dgvr.Cells["ColumnID"].Value));
                            rec.Key = Common2.AlignRight(string.Format("{0}", dgvr.Cells["ColumnKey"].Value), StaffTable.KeyLength, ' ');
                            rec.Value = string.Format("{0}", dgvr.Cells["ColumnValue"].Value);
                            rec.部署CD = string.Format("{0}", dgvr.Cells["ColumnSubKey"].Value);
                            rec.部署 = string.Format("{0}", dgvr.Cells["ColumnSubValue"].Value);
                            // The login user code is set on inserts and updates but not on
                            // deletes.
                            rec.登録者CD = Common2.LoginUserCD;
                            _reList.Add(rec);
                        }
                    }
                    else if ((bool)dgvr.Cells["ColumnUpd"].Value)
                    {
                        if (!string.IsNullOrEmpty((String)dgvr.Cells["ColumnKey"].Value))
                        {
                            StaffRecord rec = new StaffRecord(Common2.ToInt(dgvr.Cells["ColumnID"].Value));
                            rec.Key = Common2.AlignRight(string.Format("{0}", dgvr.Cells["ColumnKey"].Value), StaffTable.KeyLength, ' ');
                            rec.Value = string.Format("{0}", dgvr.Cells["ColumnValue"].Value);
                            rec.部署CD = string.Format("{0}", dgvr.Cells["ColumnSubKey"].Value);
                            rec.部署 = string.Format("{0}", dgvr.Cells["ColumnSubValue"].Value);
                            rec.登録者CD = Common2.LoginUserCD;
                            _upList.Add(rec);
                        }
                    }
                }

                // All three validations run before any write, so a validation failure writes
                // nothing. Only SimMesException is caught here; any other exception passes to the
                // caller.
                try
                {
                    //レコードレベルチェック
                    StaffTable.ValidateDelete(_deList);
                    StaffTable.ValidateInsert(_reList);
                    StaffTable.ValidateUpdate(_upList);

                    //編集
                    StaffTable.InsertRecords(_reList);//登録
                    // The writes run in this order: insert, then update, then delete.
                    StaffTable.UpdateRecords(_upList);//更新
                    StaffTable.DeleteRecords(_deList);//削除


                    //--------------
                    //再描画
                    //--------------
                    OnShown(new EventArgs());

                    //行挿入・行削除activate off
                    bottomMenu.EnabledInsert = false;
                    // After a successful register, the insert and delete buttons are turned off.
                    bottomMenu.EnabledDelete = false;

                }
                catch (SimMes.SimMesException ex)
                {
                    // Cancel is handed back to the top menu through e.Result, and the message for
                    // ex.Code is shown. The grid is not reloaded, so the user's flags remain.
                    e.Result = System.Windows.Forms.DialogResult.Cancel;
                    SimMes.Show(ex.Code, this, 0);
                }

            }
        }
        //再表示
        private void topMenu_ClickReflesh(System.Object sender, EventArgsTopMenu e)
        {
            // Reloading throws away every unsaved flag and edit.
            OnShown(new EventArgs());
        }
        //取消
        private void topMenu_ClickCansel(System.Object sender, EventArgsTopMenu e)
        {
            // Cancel asks for confirmation with the ConfirmDelete message. Only OK reloads the
            // grid; any other answer keeps the edits.
            e.Result = SimMes.Show(SimMes.MesCodes.ConfirmDelete, this, 0);//MES0002
            if (e.Result == System.Windows.Forms.DialogResult.OK)
            {
                OnShown(new EventArgs());
            }
        }
        //編集状態変更
        private void topMenu_EditStatusChanged(System.Object sender, EventArgsTopMenu e)
        {
            //下メニュー制御
            bottomMenu.EditStatesChange(e.EditState);
        }
        #endregion

        #region bottomMenu
        //行挿入
        private void bottomMenu_ClickInsert(System.Object sender, EventArgsBottomMenu e)
        {
            //新規レコードを最終行に追加する
            var dgvr = new DataGridViewRow();
            // A new row gets ID -1, an empty code and name, and New=true. This is how
            // topMenu_ClickRegist tells it apart from loaded rows.
            dgvr.CreateCells(dataGridViewMaster);
            dgvr.SetValues(new object[] {
                                           -1
                                          , ""
                                          , ""
                                          , "引用"
                                          , ""  // 所属CD
                                          , ""  // 所属名称
                                          , true
                                          , false
                                          , false
            });

            dataGridViewMaster.Rows.Add(dgvr);

            // The row is read back from the grid at the last visible index, which is the row just
            // added to the end, before it is styled.
            dgvr = dataGridViewMaster.Rows[dataGridViewMaster.Rows.GetLastRow(DataGridViewElementStates.Visible)];

            // コードは入力可能に変更
            dgvr.Cells["ColumnKey"].Style = Common2.UnProtectedCellStyle();
            dgvr.Cells["ColumnKey"].ReadOnly = false;
        }
        //行削除
        private void bottomMenu_ClickDelete(System.Object sender, EventArgsBottomMenu e)
        {
            // The handler is detached so that setting ColumnDel below does not mark the row as
            // updated or turn its text red. It is attached again at the end.
            dataGridViewMaster.CellValueChanged -= dataGridViewMaster_CellValueChanged;

            //削除フラグを立てる 
            foreach (DataGridViewRow dgvr in dataGridViewMaster.SelectedRows)
            {
                // flag is the new delete state, so each click toggles it. A row that is new and
                // not edited is removed from the grid at once and never reaches register. Any
                // other row only gets the flag, and its header shows "D".
                bool flag = !(bool)dgvr.Cells["ColumnDel"].Value;
                if (flag && (bool)dgvr.Cells["ColumnNew"].Value && !(bool)dgvr.Cells["ColumnUpd"].Value)
                {
                    // 削除フラグが立っており、新規で未更新の行は行削除
                    dataGridViewMaster.Rows.Remove(dgvr);
                    continue;
                }
                dgvr.Cells["ColumnDel"].Value = flag;
                dgvr.HeaderCell.Value = flag ? "D" : "";
            }
            dataGridViewMaster.CellValueChanged += dataGridViewMaster_CellValueChanged;
        }
        //コピー
        private void bottomMenu_ClickCopyRow(System.Object sender, EventArgsBottomMenu e)
        {
            // Any selected cell selects its whole row, then the selected rows are copied and the
            // selection cleared.
            foreach (DataGridViewCell dgvc in dataGridViewMaster.SelectedCells)
                dataGridViewMaster.Rows[dgvc.RowIndex].Selected = true;
            if (dataGridViewMaster.Rows.GetRowCount(DataGridViewElementStates.Selected) > 0)
            {
                Clipboard.SetDataObject(dataGridViewMaster.GetClipboardContent());
                dataGridViewMaster.ClearSelection();
            }
        }
        private void bottomMenu_ClickCopyColumn(System.Object sender, EventArgsBottomMenu e)
        {
            // Each selected cell selects its column in every row before copying.
            foreach (DataGridViewCell dgvc in dataGridViewMaster.SelectedCells)
                for (int i = 0; i < dataGridViewMaster.Rows.Count; i++)
                    dataGridViewMaster.Rows[i].Cells[dgvc.ColumnIndex].Selected = true;
            if (dataGridViewMaster.SelectedCells.Count > 0)
            {
                Clipboard.SetDataObject(dataGridViewMaster.GetClipboardContent());
                dataGridViewMaster.ClearSelection();
            }
        }
        private void bottomMenu_ClickCopyAll(System.Object sender, EventArgsBottomMenu e)
        {
            if (dataGridViewMaster.Rows.Count > 0)
            {
                dataGridViewMaster.SelectAll();
                // Header text is included only for copy-all; the default mode is restored right
                // after.
                dataGridViewMaster.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableAlwaysIncludeHeaderText;
                Clipboard.SetDataObject(dataGridViewMaster.GetClipboardContent());
                dataGridViewMaster.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableWithAutoHeaderText;
                dataGridViewMaster.ClearSelection();
            }
        }
        #endregion

        #region dataGridViewSearch
        //入力値変更
        private void dataGridViewMaster_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // A header cell reports -1 as its index, so it is ignored.
            // Mono raises CellValueChanged even for an unchanged value, so the ColumnUpd change below
            // is not handled again; otherwise this handler would call itself without end.
            if (e.RowIndex > -1 && e.ColumnIndex > -1 && e.ColumnIndex != this.ColumnUpd.Index)
            {
                // Any edit outside ColumnUpd marks the row updated and turns that cell red. This
                // also covers ColumnSubKey and ColumnSubValue when they are set from the quote
                // dialog.
                dataGridViewMaster.Rows[e.RowIndex].Cells["ColumnUpd"].Value = true;

                dataGridViewMaster.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.ForeColor = Color.Red;
            }
        }

        //編集状態開始
        private void dataGridViewMaster_CellBeginEdit(System.Object sender, DataGridViewCellCancelEventArgs e)
        {
            var dgv = (DataGridView)sender;

            //編集中背景色
            if (topMenu.EditState != EditStates.Refference)
            {
                // The edit background is cleared again in dataGridViewMaster_CellEndEdit.
                dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = Common2.EditColor;
            }
            else
            {
                // 更新していない状態で編集中になるので、編集不可にしましょう。
                e.Cancel = true;
                // In the Refference state, every edit is cancelled before it starts.
                return;
            }
        }

        //編集状態終了
        private void dataGridViewMaster_CellEndEdit(System.Object sender, DataGridViewCellEventArgs e)
        {
            // 背景色を戻す
            dataGridViewMaster.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = Color.Empty;
        }

        //引用ボタン押下
        private void dataGridViewMaster_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicks on the header row report index -1 and are ignored.
            if (e.RowIndex > -1)
            {
                var dgv = (DataGridView)sender;
                // The clicked column is compared with the quote button column, so clicks in other
                // cells do nothing.
                if (e.ColumnIndex == dgv.Rows[e.RowIndex].Cells["ColumnQuote"].ColumnIndex)
                {
                    using (var frm = new ItemSelectionDialog() { })
                    {
                        // The department columns are read-only to the user, so this dialog is the
                        // only way to change them. Nothing is written unless the dialog returns
                        // OK.
                        if (frm.ShowDialog() == DialogResult.OK)
                        {
                            dgv.Rows[e.RowIndex].Cells["ColumnSubKey"].Value = frm.SelectItem.Key;
                            dgv.Rows[e.RowIndex].Cells["ColumnSubValue"].Value = frm.SelectItem.Value;
                        }
                    }
                }
            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; the child controls are disposed by
            // base.Dispose.
            if (disposing && components != null)
            {
                components.Dispose();
            }

            // instance is cleared after the base dispose so that GetInstance builds a fresh form
            // next time.
            base.Dispose(disposing);

            //Dispose時にインスタンスをNothingにする
            instance = null;
        }

        #region InitializeComponent
        /// <summary>
        /// Builds the grid with nine columns; ID and the three flag columns are hidden. It wires
        /// the grid, menu and load handlers and hooks EditingControlShowing to
        /// Common2.LimitInputLength.
        /// </summary>
        private void InitializeComponent()
        {
            var alternatingStyle = new DataGridViewCellStyle();
            var keyStyle = new DataGridViewCellStyle();
            var subKeyStyle = new DataGridViewCellStyle();
            var subValueStyle = new DataGridViewCellStyle();
            this.dataGridViewMaster = new DataGridView();
            this.ColumnID = new DataGridViewTextBoxColumn();
            this.ColumnKey = new DataGridViewTextBoxColumn();
            this.ColumnValue = new DataGridViewTextBoxColumn();
            this.ColumnQuote = new DataGridViewButtonColumn();
            this.ColumnSubKey = new DataGridViewTextBoxColumn();
            this.ColumnSubValue = new DataGridViewTextBoxColumn();
            this.ColumnNew = new DataGridViewCheckBoxColumn();
            this.ColumnUpd = new DataGridViewCheckBoxColumn();
            this.ColumnDel = new DataGridViewCheckBoxColumn();
            this.topMenu = new TopMenu();
            this.bottomMenu = new BottomMenu();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewMaster)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridViewMaster
            // 
            this.dataGridViewMaster.AllowUserToAddRows = false;
            this.dataGridViewMaster.AllowUserToDeleteRows = false;
            alternatingStyle.BackColor = SystemColors.ControlLightLight;
            this.dataGridViewMaster.AlternatingRowsDefaultCellStyle = alternatingStyle;
            this.dataGridViewMaster.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.ColumnHeader;
            this.dataGridViewMaster.BorderStyle = BorderStyle.Fixed3D;
            this.dataGridViewMaster.Columns.AddRange(new DataGridViewColumn[] {
                this.ColumnID,
                this.ColumnKey,
                this.ColumnValue,
                this.ColumnQuote,
                this.ColumnSubKey,
                this.ColumnSubValue,
                this.ColumnNew,
                this.ColumnUpd,
                this.ColumnDel});
            this.dataGridViewMaster.Dock = DockStyle.Fill;
            this.dataGridViewMaster.Location = new Point(0, 40);
            this.dataGridViewMaster.Name = "dataGridViewMaster";
            this.dataGridViewMaster.RowHeadersWidth = 50;
            this.dataGridViewMaster.RowTemplate.Height = 21;
            this.dataGridViewMaster.ShowEditingIcon = false;
            this.dataGridViewMaster.Size = new Size(434, 170);
            this.dataGridViewMaster.TabIndex = 0;
            this.dataGridViewMaster.CellBeginEdit += this.dataGridViewMaster_CellBeginEdit;
            this.dataGridViewMaster.CellContentClick += this.dataGridViewMaster_CellContentClick;
            this.dataGridViewMaster.CellEndEdit += this.dataGridViewMaster_CellEndEdit;
            this.dataGridViewMaster.CellValueChanged += this.dataGridViewMaster_CellValueChanged;
            this.dataGridViewMaster.EditingControlShowing += Common2.LimitInputLength;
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
            this.ColumnKey.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            keyStyle.BackColor = Color.Linen;
            keyStyle.NullValue = null;
            keyStyle.SelectionBackColor = Color.Linen;
            keyStyle.SelectionForeColor = SystemColors.WindowText;
            this.ColumnKey.DefaultCellStyle = keyStyle;
            this.ColumnKey.HeaderText = "コード";
            this.ColumnKey.Name = "ColumnKey";
            this.ColumnKey.Resizable = DataGridViewTriState.False;
            this.ColumnKey.Width = 75;
            // 
            // ColumnValue
            // 
            this.ColumnValue.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.ColumnValue.HeaderText = "担当者名";
            this.ColumnValue.Name = "ColumnValue";
            this.ColumnValue.Width = 100;
            // 
            // ColumnQuote
            // 
            this.ColumnQuote.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.ColumnQuote.HeaderText = "";
            this.ColumnQuote.Name = "ColumnQuote";
            this.ColumnQuote.ReadOnly = true;
            this.ColumnQuote.Text = "引用";
            this.ColumnQuote.Width = 40;
            // 
            // ColumnSubKey
            // 
            this.ColumnSubKey.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            subKeyStyle.BackColor = Color.Linen;
            subKeyStyle.SelectionBackColor = Color.Linen;
            subKeyStyle.SelectionForeColor = SystemColors.WindowText;
            this.ColumnSubKey.DefaultCellStyle = subKeyStyle;
            this.ColumnSubKey.HeaderText = "コード";
            this.ColumnSubKey.Name = "ColumnSubKey";
            this.ColumnSubKey.ReadOnly = true;
            this.ColumnSubKey.Width = 75;
            // 
            // ColumnSubValue
            // 
            this.ColumnSubValue.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            subValueStyle.BackColor = Color.Linen;
            subValueStyle.SelectionBackColor = Color.Linen;
            subValueStyle.SelectionForeColor = SystemColors.WindowText;
            this.ColumnSubValue.DefaultCellStyle = subValueStyle;
            this.ColumnSubValue.HeaderText = "部署名";
            this.ColumnSubValue.Name = "ColumnSubValue";
            this.ColumnSubValue.ReadOnly = true;
            this.ColumnSubValue.Width = 100;
            // 
            // ColumnNew
            // 
            this.ColumnNew.HeaderText = "新規";
            this.ColumnNew.Name = "ColumnNew";
            this.ColumnNew.Visible = false;
            this.ColumnNew.Width = 35;
            // 
            // ColumnUpd
            // 
            this.ColumnUpd.HeaderText = "更新";
            this.ColumnUpd.Name = "ColumnUpd";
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
            this.topMenu.DisplayType = DisplayTypes.List;
            this.topMenu.Dock = DockStyle.Top;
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
            this.topMenu.Location = new Point(0, 0);
            this.topMenu.Name = "topMenu";
            this.topMenu.Size = new Size(434, 40);
            this.topMenu.TabIndex = 2;
            this.topMenu.VisibleCansel = true;
            this.topMenu.VisibleEdit = true;
            this.topMenu.VisibleFirst = false;
            this.topMenu.VisibleLast = false;
            this.topMenu.VisibleNew = false;
            this.topMenu.VisibleNext = false;
            this.topMenu.VisiblePrev = false;
            this.topMenu.VisiblePrint = false;
            this.topMenu.VisibleReflesh = true;
            this.topMenu.VisibleRegist = true;
            this.topMenu.VisibleRemove = false;
            this.topMenu.VisibleSearch = false;
            this.topMenu.VisibleSpearate = false;
            this.topMenu.ClickEdit += this.topMenu_ClickEdit;
            this.topMenu.ClickCansel += this.topMenu_ClickCansel;
            this.topMenu.ClickRegist += this.topMenu_ClickRegist;
            this.topMenu.ClickReflesh += this.topMenu_ClickReflesh;
            this.topMenu.EditStatusChanged += this.topMenu_EditStatusChanged;
            // 
            // bottomMenu
            // 
            this.bottomMenu.AutoSize = true;
            this.bottomMenu.Dock = DockStyle.Bottom;
            this.bottomMenu.EnabledCopyAll = true;
            this.bottomMenu.EnabledCopyColumn = true;
            this.bottomMenu.EnabledCopyRow = true;
            this.bottomMenu.EnabledDelete = true;
            this.bottomMenu.EnabledInsert = true;
            this.bottomMenu.EnabledMoveDown = true;
            this.bottomMenu.EnabledMoveUp = true;
            this.bottomMenu.EnabledSpec = true;
            this.bottomMenu.Location = new Point(0, 210);
            this.bottomMenu.MenuMode = BottomMenuMode.MenuMode.Master;
            this.bottomMenu.Name = "bottomMenu";
            this.bottomMenu.Size = new Size(434, 41);
            this.bottomMenu.TabIndex = 1;
            this.bottomMenu.VisibleCopyAll = true;
            this.bottomMenu.VisibleCopyColumn = true;
            this.bottomMenu.VisibleCopyRow = true;
            this.bottomMenu.VisibleDelete = true;
            this.bottomMenu.VisibleInsert = true;
            this.bottomMenu.VisibleMoveDown = false;
            this.bottomMenu.VisibleMoveUp = false;
            this.bottomMenu.VisibleSepareteMove = false;
            this.bottomMenu.VisibleSpec = true;
            this.bottomMenu.ClickInsert += this.bottomMenu_ClickInsert;
            this.bottomMenu.ClickDelete += this.bottomMenu_ClickDelete;
            this.bottomMenu.ClickCopyAll += this.bottomMenu_ClickCopyAll;
            this.bottomMenu.ClickCopyColumn += this.bottomMenu_ClickCopyColumn;
            this.bottomMenu.ClickCopyRow += this.bottomMenu_ClickCopyRow;
            // 
            // PersonMasterForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new Size(434, 251);
            this.Controls.Add(this.dataGridViewMaster);
            this.Controls.Add(this.topMenu);
            this.Controls.Add(this.bottomMenu);
            this.Icon = ServiceInfoClient.Properties.Resources.sim;
            this.Name = "PersonMasterForm";
            this.Text = "担当者マスタ";
            this.Load += this.Form_Load;
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewMaster)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
