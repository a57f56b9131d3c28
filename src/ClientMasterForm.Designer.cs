using System.ComponentModel;
using System.Windows.Forms;

namespace ServiceInfoClient
{
    partial class ClientMasterForm
    {
        #region Designer生成コード

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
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
            this.ColumnDept = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnPerson = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnZip = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnAddress1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnAddress2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnTel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnFax = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnCustomer = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ColumnBilling = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ColumnDelivery = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ColumnSupplier = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ColumnPayee = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ColumnDeliveryTime = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.ColumnDeadline = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.ColumnMethod = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.ColumnTaxUnit = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.ColumnTaxRound = new System.Windows.Forms.DataGridViewComboBoxColumn();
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
            this.ColumnDept,
            this.ColumnPerson,
            this.ColumnZip,
            this.ColumnAddress1,
            this.ColumnAddress2,
            this.ColumnTel,
            this.ColumnFax,
            this.ColumnCustomer,
            this.ColumnBilling,
            this.ColumnDelivery,
            this.ColumnSupplier,
            this.ColumnPayee,
            this.ColumnDeliveryTime,
            this.ColumnDeadline,
            this.ColumnMethod,
            this.ColumnTaxUnit,
            this.ColumnTaxRound,
            this.ColumnNew,
            this.ColumnUpd,
            this.ColumnDel});
            this.dataGridViewMaster.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewMaster.Location = new System.Drawing.Point(0, 40);
            this.dataGridViewMaster.Name = "dataGridViewMaster";
            this.dataGridViewMaster.RowHeadersWidth = 50;
            this.dataGridViewMaster.RowTemplate.Height = 21;
            this.dataGridViewMaster.Size = new System.Drawing.Size(784, 380);
            this.dataGridViewMaster.TabIndex = 15;
            this.dataGridViewMaster.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dataGridViewMaster_CellBeginEdit);
            this.dataGridViewMaster.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewMaster_CellEndEdit);
            this.dataGridViewMaster.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewMaster_CellValueChanged);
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
            this.ColumnKey.ReadOnly = true;
            this.ColumnKey.Width = 80;
            // 
            // ColumnValue
            // 
            this.ColumnValue.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ColumnValue.HeaderText = "取引先";
            this.ColumnValue.Name = "ColumnValue";
            this.ColumnValue.Width = 150;
            // 
            // ColumnDept
            // 
            this.ColumnDept.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ColumnDept.HeaderText = "部署";
            this.ColumnDept.Name = "ColumnDept";
            this.ColumnDept.Width = 100;
            // 
            // ColumnPerson
            // 
            this.ColumnPerson.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ColumnPerson.HeaderText = "担当者";
            this.ColumnPerson.Name = "ColumnPerson";
            this.ColumnPerson.Width = 80;
            // 
            // ColumnZip
            // 
            this.ColumnZip.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ColumnZip.HeaderText = "〒";
            this.ColumnZip.Name = "ColumnZip";
            this.ColumnZip.Width = 70;
            // 
            // ColumnAddress1
            // 
            this.ColumnAddress1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ColumnAddress1.HeaderText = "住所1";
            this.ColumnAddress1.Name = "ColumnAddress1";
            this.ColumnAddress1.Width = 150;
            // 
            // ColumnAddress2
            // 
            this.ColumnAddress2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ColumnAddress2.HeaderText = "住所2";
            this.ColumnAddress2.Name = "ColumnAddress2";
            this.ColumnAddress2.Width = 150;
            // 
            // ColumnTel
            // 
            this.ColumnTel.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ColumnTel.HeaderText = "TEL";
            this.ColumnTel.Name = "ColumnTel";
            this.ColumnTel.Width = 90;
            // 
            // ColumnFax
            // 
            this.ColumnFax.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ColumnFax.HeaderText = "FAX";
            this.ColumnFax.Name = "ColumnFax";
            this.ColumnFax.Width = 90;
            // 
            // ColumnCustomer
            // 
            this.ColumnCustomer.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ColumnCustomer.HeaderText = "得意先";
            this.ColumnCustomer.Name = "ColumnCustomer";
            this.ColumnCustomer.Width = 45;
            // 
            // ColumnBilling
            // 
            this.ColumnBilling.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ColumnBilling.HeaderText = "請求先";
            this.ColumnBilling.Name = "ColumnBilling";
            this.ColumnBilling.Width = 45;
            // 
            // ColumnDelivery
            // 
            this.ColumnDelivery.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ColumnDelivery.HeaderText = "納品先";
            this.ColumnDelivery.Name = "ColumnDelivery";
            this.ColumnDelivery.Width = 45;
            // 
            // ColumnSupplier
            // 
            this.ColumnSupplier.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ColumnSupplier.HeaderText = "仕入先";
            this.ColumnSupplier.Name = "ColumnSupplier";
            this.ColumnSupplier.Width = 45;
            // 
            // ColumnPayee
            // 
            this.ColumnPayee.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ColumnPayee.HeaderText = "支払先";
            this.ColumnPayee.Name = "ColumnPayee";
            this.ColumnPayee.Width = 45;
            // 
            // ColumnDeliveryTime
            // 
            this.ColumnDeliveryTime.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ColumnDeliveryTime.HeaderText = "納期";
            this.ColumnDeliveryTime.Name = "ColumnDeliveryTime";
            this.ColumnDeliveryTime.Width = 90;
            // 
            // ColumnDeadline
            // 
            this.ColumnDeadline.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ColumnDeadline.HeaderText = "支払期限";
            this.ColumnDeadline.Name = "ColumnDeadline";
            this.ColumnDeadline.Width = 90;
            // 
            // ColumnMethod
            // 
            this.ColumnMethod.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ColumnMethod.HeaderText = "支払方法";
            this.ColumnMethod.Name = "ColumnMethod";
            this.ColumnMethod.Width = 90;
            // 
            // ColumnTaxUnit
            // 
            this.ColumnTaxUnit.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ColumnTaxUnit.HeaderText = "課税単位";
            this.ColumnTaxUnit.Name = "ColumnTaxUnit";
            this.ColumnTaxUnit.Width = 90;
            // 
            // ColumnTaxRound
            // 
            this.ColumnTaxRound.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ColumnTaxRound.HeaderText = "税端数処理";
            this.ColumnTaxRound.Name = "ColumnTaxRound";
            this.ColumnTaxRound.Width = 90;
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
            this.bottomMenu.Location = new System.Drawing.Point(0, 420);
            this.bottomMenu.MenuMode = ServiceInfoClient.BottomMenuMode.MenuMode.Master;
            this.bottomMenu.Name = "bottomMenu";
            this.bottomMenu.Size = new System.Drawing.Size(784, 41);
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
            this.topMenu.Size = new System.Drawing.Size(784, 40);
            this.topMenu.TabIndex = 0;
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
            this.topMenu.ClickEdit += new System.EventHandler<ServiceInfoClient.EventArgsTopMenu>(this.topMenu_ClickEdit);
            this.topMenu.ClickCansel += new System.EventHandler<ServiceInfoClient.EventArgsTopMenu>(this.topMenu_ClickCansel);
            this.topMenu.ClickRegist += new System.EventHandler<ServiceInfoClient.EventArgsTopMenu>(this.topMenu_ClickRegist);
            this.topMenu.ClickReflesh += new System.EventHandler<ServiceInfoClient.EventArgsTopMenu>(this.topMenu_ClickReflesh);
            // 
            // ClientMasterForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 461);
            this.Controls.Add(this.dataGridViewMaster);
            this.Controls.Add(this.bottomMenu);
            this.Controls.Add(this.topMenu);
            this.Icon = global::ServiceInfoClient.Properties.Resources.sim;
            this.Name = "ClientMasterForm";
            this.Text = "取引先マスタ";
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
        private DataGridViewTextBoxColumn ColumnDept;
        private DataGridViewTextBoxColumn ColumnPerson;
        private DataGridViewTextBoxColumn ColumnZip;
        private DataGridViewTextBoxColumn ColumnAddress1;
        private DataGridViewTextBoxColumn ColumnAddress2;
        private DataGridViewTextBoxColumn ColumnTel;
        private DataGridViewTextBoxColumn ColumnFax;
        private DataGridViewCheckBoxColumn ColumnCustomer;
        private DataGridViewCheckBoxColumn ColumnBilling;
        private DataGridViewCheckBoxColumn ColumnDelivery;
        private DataGridViewCheckBoxColumn ColumnSupplier;
        private DataGridViewCheckBoxColumn ColumnPayee;
        private DataGridViewComboBoxColumn ColumnDeliveryTime;
        private DataGridViewComboBoxColumn ColumnDeadline;
        private DataGridViewComboBoxColumn ColumnMethod;
        private DataGridViewComboBoxColumn ColumnTaxUnit;
        private DataGridViewComboBoxColumn ColumnTaxRound;
        private DataGridViewCheckBoxColumn ColumnNew;
        private DataGridViewCheckBoxColumn ColumnUpd;
        private DataGridViewCheckBoxColumn ColumnDel;

        #endregion
    }
}
