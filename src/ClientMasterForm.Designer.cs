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
            this.ColumnDeliveryTimeCD = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnDeliveryTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnDeadlineCD = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnDeadline = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnMethodCD = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnMethod = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnTaxUnitCD = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnTaxUnit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnTaxRoundCD = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnTaxRound = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnNew = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ColumnUpd = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ColumnDel = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.flowLayoutPanelCode = new System.Windows.Forms.FlowLayoutPanel();
            this.label納期 = new System.Windows.Forms.Label();
            this.comboBox納期 = new System.Windows.Forms.ComboBox();
            this.label支払期限 = new System.Windows.Forms.Label();
            this.comboBox支払期限 = new System.Windows.Forms.ComboBox();
            this.label支払方法 = new System.Windows.Forms.Label();
            this.comboBox支払方法 = new System.Windows.Forms.ComboBox();
            this.label課税単位 = new System.Windows.Forms.Label();
            this.comboBox課税単位 = new System.Windows.Forms.ComboBox();
            this.label税端数処理 = new System.Windows.Forms.Label();
            this.comboBox税端数処理 = new System.Windows.Forms.ComboBox();
            this.bottomMenu = new ServiceInfoClient.BottomMenu();
            this.topMenu = new ServiceInfoClient.TopMenu();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewMaster)).BeginInit();
            this.flowLayoutPanelCode.SuspendLayout();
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
            this.ColumnDeliveryTimeCD,
            this.ColumnDeliveryTime,
            this.ColumnDeadlineCD,
            this.ColumnDeadline,
            this.ColumnMethodCD,
            this.ColumnMethod,
            this.ColumnTaxUnitCD,
            this.ColumnTaxUnit,
            this.ColumnTaxRoundCD,
            this.ColumnTaxRound,
            this.ColumnNew,
            this.ColumnUpd,
            this.ColumnDel});
            this.dataGridViewMaster.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewMaster.Location = new System.Drawing.Point(0, 40);
            this.dataGridViewMaster.Name = "dataGridViewMaster";
            this.dataGridViewMaster.RowHeadersWidth = 50;
            this.dataGridViewMaster.RowTemplate.Height = 21;
            this.dataGridViewMaster.Size = new System.Drawing.Size(864, 380);
            this.dataGridViewMaster.TabIndex = 15;
            this.dataGridViewMaster.CurrentCellChanged += new System.EventHandler(this.dataGridViewMaster_CurrentCellChanged);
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
            // ColumnDeliveryTimeCD
            // 
            this.ColumnDeliveryTimeCD.HeaderText = "納期CD";
            this.ColumnDeliveryTimeCD.Name = "ColumnDeliveryTimeCD";
            this.ColumnDeliveryTimeCD.Visible = false;
            // 
            // ColumnDeliveryTime
            // 
            this.ColumnDeliveryTime.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ColumnDeliveryTime.HeaderText = "納期";
            this.ColumnDeliveryTime.Name = "ColumnDeliveryTime";
            this.ColumnDeliveryTime.ReadOnly = true;
            this.ColumnDeliveryTime.Width = 90;
            // 
            // ColumnDeadlineCD
            // 
            this.ColumnDeadlineCD.HeaderText = "支払期限CD";
            this.ColumnDeadlineCD.Name = "ColumnDeadlineCD";
            this.ColumnDeadlineCD.Visible = false;
            // 
            // ColumnDeadline
            // 
            this.ColumnDeadline.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ColumnDeadline.HeaderText = "支払期限";
            this.ColumnDeadline.Name = "ColumnDeadline";
            this.ColumnDeadline.ReadOnly = true;
            this.ColumnDeadline.Width = 90;
            // 
            // ColumnMethodCD
            // 
            this.ColumnMethodCD.HeaderText = "支払方法CD";
            this.ColumnMethodCD.Name = "ColumnMethodCD";
            this.ColumnMethodCD.Visible = false;
            // 
            // ColumnMethod
            // 
            this.ColumnMethod.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ColumnMethod.HeaderText = "支払方法";
            this.ColumnMethod.Name = "ColumnMethod";
            this.ColumnMethod.ReadOnly = true;
            this.ColumnMethod.Width = 90;
            // 
            // ColumnTaxUnitCD
            // 
            this.ColumnTaxUnitCD.HeaderText = "課税単位CD";
            this.ColumnTaxUnitCD.Name = "ColumnTaxUnitCD";
            this.ColumnTaxUnitCD.Visible = false;
            // 
            // ColumnTaxUnit
            // 
            this.ColumnTaxUnit.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ColumnTaxUnit.HeaderText = "課税単位";
            this.ColumnTaxUnit.Name = "ColumnTaxUnit";
            this.ColumnTaxUnit.ReadOnly = true;
            this.ColumnTaxUnit.Width = 90;
            // 
            // ColumnTaxRoundCD
            // 
            this.ColumnTaxRoundCD.HeaderText = "税端数処理CD";
            this.ColumnTaxRoundCD.Name = "ColumnTaxRoundCD";
            this.ColumnTaxRoundCD.Visible = false;
            // 
            // ColumnTaxRound
            // 
            this.ColumnTaxRound.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ColumnTaxRound.HeaderText = "税端数処理";
            this.ColumnTaxRound.Name = "ColumnTaxRound";
            this.ColumnTaxRound.ReadOnly = true;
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
            // flowLayoutPanelCode
            // 
            this.flowLayoutPanelCode.AutoSize = true;
            this.flowLayoutPanelCode.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.label納期,
            this.comboBox納期,
            this.label支払期限,
            this.comboBox支払期限,
            this.label支払方法,
            this.comboBox支払方法,
            this.label課税単位,
            this.comboBox課税単位,
            this.label税端数処理,
            this.comboBox税端数処理});
            this.flowLayoutPanelCode.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.flowLayoutPanelCode.Name = "flowLayoutPanelCode";
            this.flowLayoutPanelCode.Padding = new System.Windows.Forms.Padding(3);
            this.flowLayoutPanelCode.TabIndex = 16;
            // 
            // label納期
            // 
            this.label納期.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label納期.AutoSize = true;
            this.label納期.Name = "label納期";
            this.label納期.Text = "納期";
            // 
            // comboBox納期
            // 
            this.comboBox納期.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox納期.Name = "comboBox納期";
            this.comboBox納期.Size = new System.Drawing.Size(110, 20);
            this.comboBox納期.TabIndex = 0;
            this.comboBox納期.SelectedIndexChanged += new System.EventHandler(this.comboBoxCode_SelectedIndexChanged);
            // 
            // label支払期限
            // 
            this.label支払期限.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label支払期限.AutoSize = true;
            this.label支払期限.Name = "label支払期限";
            this.label支払期限.Text = "支払期限";
            // 
            // comboBox支払期限
            // 
            this.comboBox支払期限.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox支払期限.Name = "comboBox支払期限";
            this.comboBox支払期限.Size = new System.Drawing.Size(110, 20);
            this.comboBox支払期限.TabIndex = 1;
            this.comboBox支払期限.SelectedIndexChanged += new System.EventHandler(this.comboBoxCode_SelectedIndexChanged);
            // 
            // label支払方法
            // 
            this.label支払方法.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label支払方法.AutoSize = true;
            this.label支払方法.Name = "label支払方法";
            this.label支払方法.Text = "支払方法";
            // 
            // comboBox支払方法
            // 
            this.comboBox支払方法.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox支払方法.Name = "comboBox支払方法";
            this.comboBox支払方法.Size = new System.Drawing.Size(110, 20);
            this.comboBox支払方法.TabIndex = 2;
            this.comboBox支払方法.SelectedIndexChanged += new System.EventHandler(this.comboBoxCode_SelectedIndexChanged);
            // 
            // label課税単位
            // 
            this.label課税単位.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label課税単位.AutoSize = true;
            this.label課税単位.Name = "label課税単位";
            this.label課税単位.Text = "課税単位";
            // 
            // comboBox課税単位
            // 
            this.comboBox課税単位.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox課税単位.Name = "comboBox課税単位";
            this.comboBox課税単位.Size = new System.Drawing.Size(110, 20);
            this.comboBox課税単位.TabIndex = 3;
            this.comboBox課税単位.SelectedIndexChanged += new System.EventHandler(this.comboBoxCode_SelectedIndexChanged);
            // 
            // label税端数処理
            // 
            this.label税端数処理.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label税端数処理.AutoSize = true;
            this.label税端数処理.Name = "label税端数処理";
            this.label税端数処理.Text = "税端数処理";
            // 
            // comboBox税端数処理
            // 
            this.comboBox税端数処理.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox税端数処理.Name = "comboBox税端数処理";
            this.comboBox税端数処理.Size = new System.Drawing.Size(110, 20);
            this.comboBox税端数処理.TabIndex = 4;
            this.comboBox税端数処理.SelectedIndexChanged += new System.EventHandler(this.comboBoxCode_SelectedIndexChanged);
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
            this.bottomMenu.Size = new System.Drawing.Size(864, 41);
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
            this.topMenu.Size = new System.Drawing.Size(864, 40);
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
            this.topMenu.EditStatusChanged += new System.EventHandler<ServiceInfoClient.EventArgsTopMenu>(this.topMenu_EditStatusChanged);
            // 
            // ClientMasterForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(864, 461);
            this.Controls.Add(this.dataGridViewMaster);
            this.Controls.Add(this.flowLayoutPanelCode);
            this.Controls.Add(this.bottomMenu);
            this.Controls.Add(this.topMenu);
            this.Icon = global::ServiceInfoClient.Properties.Resources.sim;
            this.Name = "ClientMasterForm";
            this.Text = "取引先マスタ";
            this.Load += new System.EventHandler(this.Form_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewMaster)).EndInit();
            this.flowLayoutPanelCode.ResumeLayout(false);
            this.flowLayoutPanelCode.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private IContainer components;
        private TopMenu topMenu;
        private BottomMenu bottomMenu;
        private FlowLayoutPanel flowLayoutPanelCode;
        private Label label納期;
        private ComboBox comboBox納期;
        private Label label支払期限;
        private ComboBox comboBox支払期限;
        private Label label支払方法;
        private ComboBox comboBox支払方法;
        private Label label課税単位;
        private ComboBox comboBox課税単位;
        private Label label税端数処理;
        private ComboBox comboBox税端数処理;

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
        private DataGridViewTextBoxColumn ColumnDeliveryTimeCD;
        private DataGridViewTextBoxColumn ColumnDeliveryTime;
        private DataGridViewTextBoxColumn ColumnDeadlineCD;
        private DataGridViewTextBoxColumn ColumnDeadline;
        private DataGridViewTextBoxColumn ColumnMethodCD;
        private DataGridViewTextBoxColumn ColumnMethod;
        private DataGridViewTextBoxColumn ColumnTaxUnitCD;
        private DataGridViewTextBoxColumn ColumnTaxUnit;
        private DataGridViewTextBoxColumn ColumnTaxRoundCD;
        private DataGridViewTextBoxColumn ColumnTaxRound;
        private DataGridViewCheckBoxColumn ColumnNew;
        private DataGridViewCheckBoxColumn ColumnUpd;
        private DataGridViewCheckBoxColumn ColumnDel;

        #endregion
    }
}
