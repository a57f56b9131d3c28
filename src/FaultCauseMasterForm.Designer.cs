using System;
namespace ServiceInfoClient
{
    partial class FaultCauseMasterForm : System.Windows.Forms.Form
    {
        private static FaultCauseMasterForm instance;

        public static FaultCauseMasterForm GetInstance()
        {
            if (instance == null)
            {
                instance = new FaultCauseMasterForm();
            }
            return instance;
        }

        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.DataGridView dataGridViewMaster;
        private BottomMenu bottomMenu;
        private TopMenu topMenu;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnID;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnKey;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnValue;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ColumnNew;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ColumnUpd;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ColumnDel;

        #region コンストラクタ
        private FaultCauseMasterForm()
        {
            InitializeComponent();
            ColumnKey.MaxInputLength = FailureCauseRepository.KeyLength;
            ColumnValue.MaxInputLength = FailureCauseRepository.ValueLength;
        }
        #endregion

        protected override void OnShown(EventArgs e)
        {
            this.dataGridViewMaster.Rows.Clear();
            foreach (FaultCause faultCause in FailureCauseRepository.SelectRecords())
            {
                var row = new System.Windows.Forms.DataGridViewRow();
                row.CreateCells(this.dataGridViewMaster);
                row.SetValues(
                    faultCause.ID,
                    faultCause.Key,
                    faultCause.Value,
                    false,
                    false,
                    false);
                this.dataGridViewMaster.Rows.Add(row);
            }
            foreach (System.Windows.Forms.DataGridViewRow row in this.dataGridViewMaster.Rows)
            {
                row.Cells["ColumnKey"].Style = Common2.ProtectedCellStyle();
                row.Cells["ColumnKey"].ReadOnly = true;
            }

            base.OnShown(e);
        }

        #region EventHandler(Form) 

        private void Form_Load(object sender, EventArgs e)
        {
            this.topMenu.DisplayTypeChange(DisplayTypes.List);
            this.bottomMenu.EnabledInsert = false;
            this.bottomMenu.EnabledDelete = false;
        }

        #endregion

        #region EventHandler(topMenu) 

        private void topMenu_ClickEdit(object sender, EventArgsTopMenu e)
        {
            this.bottomMenu.EnabledInsert = true;
            this.bottomMenu.EnabledDelete = true;
        }

        private void topMenu_ClickRegist(object sender, EventArgsTopMenu e)
        {
            var _insertRecords = new System.Collections.Generic.List<FaultCause>();
            var _updateRecords = new System.Collections.Generic.List<FaultCause>();
            var _deleteRecords = new System.Collections.Generic.List<FaultCause>();

            if (this.dataGridViewMaster.Rows.Count > 0)
            {
                foreach (System.Windows.Forms.DataGridViewRow row in this.dataGridViewMaster.Rows)
                {
                    if ((bool)row.Cells["ColumnDel"].Value)
                    {
                        if ((bool)row.Cells["ColumnNew"].Value == false
                            && string.IsNullOrEmpty((string)row.Cells["ColumnKey"].Value) == false)
                        {
                            _deleteRecords.Add(new FaultCause(Common2.ToInt(row.Cells["ColumnID"].Value))
                            {
                                Key = Common2.AlignRight($"{row.Cells["ColumnKey"].Value}", FailureCauseRepository.KeyLength),
                            });
                        }
                    }
                    else if ((bool)row.Cells["ColumnNew"].Value)
                    {
                        if (string.IsNullOrEmpty((string)row.Cells["ColumnKey"].Value) == false)
                        {
                            _insertRecords.Add(new FaultCause(Common2.ToInt(row.Cells["ColumnID"].Value))
                            {
                                Key = Common2.AlignRight($"{ row.Cells["ColumnKey"].Value}", FailureCauseRepository.KeyLength),
                                Value = $"{ row.Cells["ColumnValue"].Value}",
                                登録者CD = Common2.LoginUserCD,
                            });
                        }
                    }
                    else if ((bool)row.Cells["ColumnUpd"].Value)
                    {
                        if (string.IsNullOrEmpty((string)row.Cells["ColumnKey"].Value) == false)
                        {
                            _updateRecords.Add(new FaultCause(Common2.ToInt(row.Cells["ColumnID"].Value))
                            {
                                Key = Common2.AlignRight($"{ row.Cells["ColumnKey"].Value}", FailureCauseRepository.KeyLength),
                                Value = $"{ row.Cells["ColumnValue"].Value}",
                                登録者CD = Common2.LoginUserCD,
                            });
                        }
                    }
                }

                try
                {
                    FailureCauseRepository.ValidateDelete(_deleteRecords);
                    FailureCauseRepository.ValidateInsert(_insertRecords);
                    FailureCauseRepository.ValidateUpdate(_updateRecords);
                    FailureCauseRepository.InsertRecords(_insertRecords);
                    FailureCauseRepository.UpdateRecords(_updateRecords);
                    FailureCauseRepository.DeleteRecords(_deleteRecords); 
                    OnShown(new EventArgs());
                    this.bottomMenu.EnabledInsert = false;
                    this.bottomMenu.EnabledDelete = false;
                }
                catch (SimMes.SimMesException mesEx)
                {
                    e.Result = System.Windows.Forms.DialogResult.Cancel;
                    SimMes.Show(mesEx.Code, this);
                }
            }
        }

        private void topMenu_ClickReflesh(object sender, EventArgsTopMenu e)
        {
            OnShown(new EventArgs());
        }

        private void topMenu_ClickCansel(object sender, EventArgsTopMenu e)
        {
            e.Result = SimMes.Show(SimMes.MesCodes.ConfirmDelete, this);
            if (e.Result == System.Windows.Forms.DialogResult.OK)
            {
                this.bottomMenu.EnabledInsert = false;
				this.bottomMenu.EnabledDelete = false;
                OnShown(new EventArgs());
            }
        }

        #endregion
        #region EventHandler(bottomMenu) 

        private void bottomMenu_ClickInsert(object sender, EventArgsBottomMenu e)
        {
            var row = new System.Windows.Forms.DataGridViewRow();
            row.CreateCells(this.dataGridViewMaster);
            row.SetValues(-1, "", "", true, false, false);
            this.dataGridViewMaster.Rows.Add(row);
            row = this.dataGridViewMaster.Rows[this.dataGridViewMaster.Rows.GetLastRow(System.Windows.Forms.DataGridViewElementStates.Visible)];
            row.Cells["ColumnKey"].Style = Common2.UnProtectedCellStyle();
            row.Cells["ColumnKey"].ReadOnly = false;
        }

        private void bottomMenu_ClickDelete(object sender, EventArgsBottomMenu e)
        {
            this.dataGridViewMaster.CellValueChanged -= this.dataGridViewMaster_CellValueChanged;

            foreach (System.Windows.Forms.DataGridViewRow row in this.dataGridViewMaster.SelectedRows)
            {
                // 削除フラグを反転する
                var val = !(bool)row.Cells["ColumnDel"].Value;
                // 新規かつ未更新の行は
                if (val && (bool)row.Cells["ColumnNew"].Value && !(bool)row.Cells["ColumnUpd"].Value)
                {
                    // 削除して終わる
                    this.dataGridViewMaster.Rows.Remove(row);
                }
                else
                {
                    row.Cells["ColumnDel"].Value = val;
                    row.HeaderCell.Value = val ? "D" : "";
                }
            }
            this.dataGridViewMaster.CellValueChanged += this.dataGridViewMaster_CellValueChanged;
        }

        private void bottomMenu_ClickCopyRow(object sender, EventArgsBottomMenu e)
        {
            foreach (System.Windows.Forms.DataGridViewCell cell in this.dataGridViewMaster.SelectedCells)
            {
                this.dataGridViewMaster.Rows[cell.RowIndex].Selected = true;
            }
            if (this.dataGridViewMaster.Rows.GetRowCount(System.Windows.Forms.DataGridViewElementStates.Selected) > 0)
            {
                System.Windows.Forms.Clipboard.SetDataObject(this.dataGridViewMaster.GetClipboardContent());
                this.dataGridViewMaster.ClearSelection();
            }
        }

        private void bottomMenu_ClickCopyColumn(object sender, EventArgsBottomMenu e)
        {
            foreach (System.Windows.Forms.DataGridViewCell cell in this.dataGridViewMaster.SelectedCells)
            {
                for (int i = 0; i < this.dataGridViewMaster.Rows.Count; i++)
                {
                    this.dataGridViewMaster.Rows[i].Cells[cell.ColumnIndex].Selected = true;
                }
            }
            if (this.dataGridViewMaster.SelectedCells.Count > 0)
            {
                System.Windows.Forms.Clipboard.SetDataObject(this.dataGridViewMaster.GetClipboardContent());
                this.dataGridViewMaster.ClearSelection();
            }
        }

        private void bottomMenu_ClickCopyAll(object sender, EventArgsBottomMenu e)
        {
            if (this.dataGridViewMaster.Rows.Count > 0)
            {
                this.dataGridViewMaster.SelectAll();
                this.dataGridViewMaster.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableAlwaysIncludeHeaderText;
                System.Windows.Forms.Clipboard.SetDataObject(this.dataGridViewMaster.GetClipboardContent());
                this.dataGridViewMaster.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithAutoHeaderText;
                this.dataGridViewMaster.ClearSelection();
            }
        }
        #endregion
        #region EventHandler(dataGridView)

        private void dataGridViewMaster_CellValueChanged(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            // Mono raises CellValueChanged even for an unchanged value, so the ColumnUpd change below
            // is not handled again; otherwise this handler would call itself without end.
            if (e.RowIndex > -1 && e.ColumnIndex > -1 && e.ColumnIndex != this.ColumnUpd.Index)
            {
                this.dataGridViewMaster.Rows[e.RowIndex].Cells["ColumnUpd"].Value = true;
                this.dataGridViewMaster.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.ForeColor = System.Drawing.Color.Red;
            }
        }

        private void dataGridViewMaster_CellBeginEdit(object sender, System.Windows.Forms.DataGridViewCellCancelEventArgs e)
        {
            System.Windows.Forms.DataGridView dataGridView = (System.Windows.Forms.DataGridView)sender;
            if (this.topMenu.EditState != EditStates.Refference)
            {
                dataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = Common2.EditColor;
            }
            else
            {
                e.Cancel = true;
            }
        }

        private void dataGridViewMaster_CellEndEdit(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            this.dataGridViewMaster.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = System.Drawing.Color.Empty;
        }

        #endregion
        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
            instance = null;
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dataGridViewMaster = new System.Windows.Forms.DataGridView();
            this.bottomMenu = new ServiceInfoClient.BottomMenu();
            this.topMenu = new ServiceInfoClient.TopMenu();
            this.ColumnID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnKey = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnNew = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ColumnUpd = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ColumnDel = new System.Windows.Forms.DataGridViewCheckBoxColumn();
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
            this.dataGridViewMaster.Location = new System.Drawing.Point(0, 31);
            this.dataGridViewMaster.Name = "dataGridViewマスタ";
            this.dataGridViewMaster.RowHeadersWidth = 50;
            this.dataGridViewMaster.RowTemplate.Height = 21;
            this.dataGridViewMaster.Size = new System.Drawing.Size(384, 196);
            this.dataGridViewMaster.TabIndex = 19;
            this.dataGridViewMaster.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dataGridViewMaster_CellBeginEdit);
            this.dataGridViewMaster.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewMaster_CellEndEdit);
            this.dataGridViewMaster.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewMaster_CellValueChanged);
            this.dataGridViewMaster.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(Common2.LimitInputLength);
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
            this.bottomMenu.Size = new System.Drawing.Size(384, 35);
            this.bottomMenu.TabIndex = 21;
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
            this.topMenu.Size = new System.Drawing.Size(384, 31);
            this.topMenu.TabIndex = 22;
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
            this.ColumnValue.HeaderText = "故障原因名";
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
            // FaultCauseMasterForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 262);
            this.Controls.Add(this.dataGridViewMaster);
            this.Controls.Add(this.topMenu);
            this.Controls.Add(this.bottomMenu);
            this.Icon = global::ServiceInfoClient.Properties.Resources.sim;
            this.Name = "FaultCauseMasterForm";
            this.Text = "故障原因区分マスタ";
            this.Load += new System.EventHandler(this.Form_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewMaster)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
