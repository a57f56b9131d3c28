namespace ServiceInfoClient
{
    partial class CompanyInfoForm
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.textBoxFAX = new System.Windows.Forms.TextBox();
            this.textBoxTEL = new System.Windows.Forms.TextBox();
            this.textBoxZIP = new System.Windows.Forms.TextBox();
            this.textBox住所2 = new System.Windows.Forms.TextBox();
            this.textBox住所1 = new System.Windows.Forms.TextBox();
            this.textBox会社名 = new System.Windows.Forms.TextBox();
            this.labelFAX = new System.Windows.Forms.Label();
            this.labelTEL = new System.Windows.Forms.Label();
            this.label住所2 = new System.Windows.Forms.Label();
            this.label住所1 = new System.Windows.Forms.Label();
            this.label郵便番号 = new System.Windows.Forms.Label();
            this.label会社名 = new System.Windows.Forms.Label();
            this.comboBox課税単位 = new System.Windows.Forms.ComboBox();
            this.comboBox税端数処理 = new System.Windows.Forms.ComboBox();
            this.label課税単位 = new System.Windows.Forms.Label();
            this.label税端数処理 = new System.Windows.Forms.Label();
            this.groupBox請求初期値 = new System.Windows.Forms.GroupBox();
            this.groupBox銀行情報 = new System.Windows.Forms.GroupBox();
            this.comboBox口座種別 = new System.Windows.Forms.ComboBox();
            this.label口座名義 = new System.Windows.Forms.Label();
            this.label支店名 = new System.Windows.Forms.Label();
            this.label銀行名 = new System.Windows.Forms.Label();
            this.label口座種別 = new System.Windows.Forms.Label();
            this.label口座番号 = new System.Windows.Forms.Label();
            this.textBox口座名義 = new System.Windows.Forms.TextBox();
            this.textBox口座番号 = new System.Windows.Forms.TextBox();
            this.textBox支店名 = new System.Windows.Forms.TextBox();
            this.textBox銀行名 = new System.Windows.Forms.TextBox();
            this.groupBox見積初期値 = new System.Windows.Forms.GroupBox();
            this.comboBox支払方法 = new System.Windows.Forms.ComboBox();
            this.comboBox支払期限 = new System.Windows.Forms.ComboBox();
            this.comboBox納期 = new System.Windows.Forms.ComboBox();
            this.label支払方法 = new System.Windows.Forms.Label();
            this.label支払期限 = new System.Windows.Forms.Label();
            this.label納期 = new System.Windows.Forms.Label();
            this.topMenu = new ServiceInfoClient.TopMenu();
            this.groupBox請求初期値.SuspendLayout();
            this.groupBox銀行情報.SuspendLayout();
            this.groupBox見積初期値.SuspendLayout();
            this.SuspendLayout();
            // 
            // textBoxFAX
            // 
            this.textBoxFAX.Location = new System.Drawing.Point(83, 171);
            this.textBoxFAX.Name = "textBoxFAX";
            this.textBoxFAX.Size = new System.Drawing.Size(90, 19);
            this.textBoxFAX.TabIndex = 12;
            this.textBoxFAX.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxFAX_Validating);
            this.textBoxFAX.Validated += new System.EventHandler(this.textBoxFAX_Validated);
            // 
            // textBoxTEL
            // 
            this.textBoxTEL.Location = new System.Drawing.Point(83, 146);
            this.textBoxTEL.Name = "textBoxTEL";
            this.textBoxTEL.Size = new System.Drawing.Size(90, 19);
            this.textBoxTEL.TabIndex = 10;
            this.textBoxTEL.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxTEL_Validating);
            this.textBoxTEL.Validated += new System.EventHandler(this.textBoxTEL_Validated);
            // 
            // textBoxZIP
            // 
            this.textBoxZIP.Location = new System.Drawing.Point(83, 71);
            this.textBoxZIP.Name = "textBoxZIP";
            this.textBoxZIP.Size = new System.Drawing.Size(90, 19);
            this.textBoxZIP.TabIndex = 4;
            this.textBoxZIP.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxZIP_Validating);
            this.textBoxZIP.Validated += new System.EventHandler(this.textBoxZIP_Validated);
            // 
            // textBox住所2
            // 
            this.textBox住所2.Location = new System.Drawing.Point(83, 121);
            this.textBox住所2.Name = "textBox住所2";
            this.textBox住所2.Size = new System.Drawing.Size(300, 19);
            this.textBox住所2.TabIndex = 8;
            this.textBox住所2.Validating += new System.ComponentModel.CancelEventHandler(this.textBox住所2_Validating);
            this.textBox住所2.Validated += new System.EventHandler(this.textBox住所2_Validated);
            // 
            // textBox住所1
            // 
            this.textBox住所1.Location = new System.Drawing.Point(83, 96);
            this.textBox住所1.Name = "textBox住所1";
            this.textBox住所1.Size = new System.Drawing.Size(300, 19);
            this.textBox住所1.TabIndex = 6;
            this.textBox住所1.Validating += new System.ComponentModel.CancelEventHandler(this.textBox住所1_Validating);
            this.textBox住所1.Validated += new System.EventHandler(this.textBox住所1_Validated);
            // 
            // textBox会社名
            // 
            this.textBox会社名.Location = new System.Drawing.Point(83, 46);
            this.textBox会社名.Name = "textBox会社名";
            this.textBox会社名.Size = new System.Drawing.Size(300, 19);
            this.textBox会社名.TabIndex = 2;
            this.textBox会社名.Validating += new System.ComponentModel.CancelEventHandler(this.textBox会社名_Validating);
            this.textBox会社名.Validated += new System.EventHandler(this.textBox会社名_Validated);
            // 
            // labelFAX
            // 
            this.labelFAX.AutoSize = true;
            this.labelFAX.Location = new System.Drawing.Point(50, 174);
            this.labelFAX.Name = "labelFAX";
            this.labelFAX.Size = new System.Drawing.Size(27, 12);
            this.labelFAX.TabIndex = 11;
            this.labelFAX.Text = "FAX";
            // 
            // labelTEL
            // 
            this.labelTEL.AutoSize = true;
            this.labelTEL.Location = new System.Drawing.Point(52, 149);
            this.labelTEL.Name = "labelTEL";
            this.labelTEL.Size = new System.Drawing.Size(25, 12);
            this.labelTEL.TabIndex = 9;
            this.labelTEL.Text = "TEL";
            // 
            // label住所2
            // 
            this.label住所2.AutoSize = true;
            this.label住所2.Location = new System.Drawing.Point(42, 124);
            this.label住所2.Name = "label住所2";
            this.label住所2.Size = new System.Drawing.Size(35, 12);
            this.label住所2.TabIndex = 7;
            this.label住所2.Text = "住所2";
            // 
            // label住所1
            // 
            this.label住所1.AutoSize = true;
            this.label住所1.Location = new System.Drawing.Point(42, 99);
            this.label住所1.Name = "label住所1";
            this.label住所1.Size = new System.Drawing.Size(35, 12);
            this.label住所1.TabIndex = 5;
            this.label住所1.Text = "住所1";
            // 
            // label郵便番号
            // 
            this.label郵便番号.AutoSize = true;
            this.label郵便番号.Location = new System.Drawing.Point(24, 74);
            this.label郵便番号.Name = "label郵便番号";
            this.label郵便番号.Size = new System.Drawing.Size(53, 12);
            this.label郵便番号.TabIndex = 3;
            this.label郵便番号.Text = "郵便番号";
            // 
            // label会社名
            // 
            this.label会社名.AutoSize = true;
            this.label会社名.Location = new System.Drawing.Point(36, 49);
            this.label会社名.Name = "label会社名";
            this.label会社名.Size = new System.Drawing.Size(41, 12);
            this.label会社名.TabIndex = 1;
            this.label会社名.Text = "会社名";
            // 
            // comboBox課税単位
            // 
            this.comboBox課税単位.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox課税単位.FormattingEnabled = true;
            this.comboBox課税単位.Location = new System.Drawing.Point(79, 19);
            this.comboBox課税単位.Name = "comboBox課税単位";
            this.comboBox課税単位.Size = new System.Drawing.Size(121, 20);
            this.comboBox課税単位.TabIndex = 1;
            this.comboBox課税単位.SelectedIndexChanged += new System.EventHandler(this.comboBox課税単位_SelectedIndexChanged);
            this.comboBox課税単位.KeyDown += new System.Windows.Forms.KeyEventHandler(this.comboBox課税単位_KeyDown);
            // 
            // comboBox税端数処理
            // 
            this.comboBox税端数処理.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox税端数処理.FormattingEnabled = true;
            this.comboBox税端数処理.Location = new System.Drawing.Point(79, 45);
            this.comboBox税端数処理.Name = "comboBox税端数処理";
            this.comboBox税端数処理.Size = new System.Drawing.Size(121, 20);
            this.comboBox税端数処理.TabIndex = 3;
            this.comboBox税端数処理.SelectedIndexChanged += new System.EventHandler(this.comboBox税端数処理_SelectedIndexChanged);
            this.comboBox税端数処理.KeyDown += new System.Windows.Forms.KeyEventHandler(this.comboBox税端数処理_KeyDown);
            // 
            // label課税単位
            // 
            this.label課税単位.AutoSize = true;
            this.label課税単位.Location = new System.Drawing.Point(20, 23);
            this.label課税単位.Name = "label課税単位";
            this.label課税単位.Size = new System.Drawing.Size(53, 12);
            this.label課税単位.TabIndex = 0;
            this.label課税単位.Text = "課税単位";
            // 
            // label税端数処理
            // 
            this.label税端数処理.AutoSize = true;
            this.label税端数処理.Location = new System.Drawing.Point(8, 49);
            this.label税端数処理.Name = "label税端数処理";
            this.label税端数処理.Size = new System.Drawing.Size(65, 12);
            this.label税端数処理.TabIndex = 2;
            this.label税端数処理.Text = "税端数処理";
            // 
            // groupBox請求初期値
            // 
            this.groupBox請求初期値.Controls.Add(this.label課税単位);
            this.groupBox請求初期値.Controls.Add(this.label税端数処理);
            this.groupBox請求初期値.Controls.Add(this.comboBox課税単位);
            this.groupBox請求初期値.Controls.Add(this.comboBox税端数処理);
            this.groupBox請求初期値.Location = new System.Drawing.Point(235, 276);
            this.groupBox請求初期値.Name = "groupBox請求初期値";
            this.groupBox請求初期値.Size = new System.Drawing.Size(206, 76);
            this.groupBox請求初期値.TabIndex = 15;
            this.groupBox請求初期値.TabStop = false;
            this.groupBox請求初期値.Text = "見積/請求初期値";
            // 
            // groupBox銀行情報
            // 
            this.groupBox銀行情報.Controls.Add(this.comboBox口座種別);
            this.groupBox銀行情報.Controls.Add(this.label口座名義);
            this.groupBox銀行情報.Controls.Add(this.label支店名);
            this.groupBox銀行情報.Controls.Add(this.label銀行名);
            this.groupBox銀行情報.Controls.Add(this.label口座種別);
            this.groupBox銀行情報.Controls.Add(this.label口座番号);
            this.groupBox銀行情報.Controls.Add(this.textBox口座名義);
            this.groupBox銀行情報.Controls.Add(this.textBox口座番号);
            this.groupBox銀行情報.Controls.Add(this.textBox支店名);
            this.groupBox銀行情報.Controls.Add(this.textBox銀行名);
            this.groupBox銀行情報.Location = new System.Drawing.Point(12, 196);
            this.groupBox銀行情報.Name = "groupBox銀行情報";
            this.groupBox銀行情報.Size = new System.Drawing.Size(209, 147);
            this.groupBox銀行情報.TabIndex = 13;
            this.groupBox銀行情報.TabStop = false;
            this.groupBox銀行情報.Text = "銀行情報";
            // 
            // comboBox口座種別
            // 
            this.comboBox口座種別.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox口座種別.FormattingEnabled = true;
            this.comboBox口座種別.Location = new System.Drawing.Point(65, 68);
            this.comboBox口座種別.Name = "comboBox口座種別";
            this.comboBox口座種別.Size = new System.Drawing.Size(81, 20);
            this.comboBox口座種別.TabIndex = 5;
            this.comboBox口座種別.SelectedIndexChanged += new System.EventHandler(this.comboBox口座種別_SelectedIndexChanged);
            this.comboBox口座種別.KeyDown += new System.Windows.Forms.KeyEventHandler(this.comboBox口座種別_KeyDown);
            // 
            // label口座名義
            // 
            this.label口座名義.AutoSize = true;
            this.label口座名義.Location = new System.Drawing.Point(6, 121);
            this.label口座名義.Name = "label口座名義";
            this.label口座名義.Size = new System.Drawing.Size(53, 12);
            this.label口座名義.TabIndex = 8;
            this.label口座名義.Text = "口座名義";
            // 
            // label支店名
            // 
            this.label支店名.AutoSize = true;
            this.label支店名.Location = new System.Drawing.Point(18, 46);
            this.label支店名.Name = "label支店名";
            this.label支店名.Size = new System.Drawing.Size(41, 12);
            this.label支店名.TabIndex = 2;
            this.label支店名.Text = "支店名";
            // 
            // label銀行名
            // 
            this.label銀行名.AutoSize = true;
            this.label銀行名.Location = new System.Drawing.Point(18, 21);
            this.label銀行名.Name = "label銀行名";
            this.label銀行名.Size = new System.Drawing.Size(41, 12);
            this.label銀行名.TabIndex = 0;
            this.label銀行名.Text = "銀行名";
            // 
            // label口座種別
            // 
            this.label口座種別.AutoSize = true;
            this.label口座種別.Location = new System.Drawing.Point(30, 71);
            this.label口座種別.Name = "label口座種別";
            this.label口座種別.Size = new System.Drawing.Size(29, 12);
            this.label口座種別.TabIndex = 4;
            this.label口座種別.Text = "種別";
            // 
            // label口座番号
            // 
            this.label口座番号.AutoSize = true;
            this.label口座番号.Location = new System.Drawing.Point(6, 96);
            this.label口座番号.Name = "label口座番号";
            this.label口座番号.Size = new System.Drawing.Size(53, 12);
            this.label口座番号.TabIndex = 6;
            this.label口座番号.Text = "口座番号";
            // 
            // textBox口座名義
            // 
            this.textBox口座名義.Location = new System.Drawing.Point(65, 118);
            this.textBox口座名義.Name = "textBox口座名義";
            this.textBox口座名義.Size = new System.Drawing.Size(125, 19);
            this.textBox口座名義.TabIndex = 9;
            this.textBox口座名義.Validating += new System.ComponentModel.CancelEventHandler(this.textBox口座名義_Validating);
            this.textBox口座名義.Validated += new System.EventHandler(this.textBox口座名義_Validated);
            // 
            // textBox口座番号
            // 
            this.textBox口座番号.Location = new System.Drawing.Point(65, 93);
            this.textBox口座番号.Name = "textBox口座番号";
            this.textBox口座番号.Size = new System.Drawing.Size(81, 19);
            this.textBox口座番号.TabIndex = 7;
            this.textBox口座番号.Validating += new System.ComponentModel.CancelEventHandler(this.textBox口座番号_Validating);
            this.textBox口座番号.Validated += new System.EventHandler(this.textBox口座番号_Validated);
            // 
            // textBox支店名
            // 
            this.textBox支店名.Location = new System.Drawing.Point(65, 43);
            this.textBox支店名.Name = "textBox支店名";
            this.textBox支店名.Size = new System.Drawing.Size(125, 19);
            this.textBox支店名.TabIndex = 3;
            this.textBox支店名.Validating += new System.ComponentModel.CancelEventHandler(this.textBox支店名_Validating);
            this.textBox支店名.Validated += new System.EventHandler(this.textBox支店名_Validated);
            // 
            // textBox銀行名
            // 
            this.textBox銀行名.Location = new System.Drawing.Point(65, 18);
            this.textBox銀行名.Name = "textBox銀行名";
            this.textBox銀行名.Size = new System.Drawing.Size(125, 19);
            this.textBox銀行名.TabIndex = 1;
            this.textBox銀行名.Validating += new System.ComponentModel.CancelEventHandler(this.textBox銀行名_Validating);
            this.textBox銀行名.Validated += new System.EventHandler(this.textBox銀行名_Validated);
            // 
            // groupBox見積初期値
            // 
            this.groupBox見積初期値.Controls.Add(this.comboBox支払方法);
            this.groupBox見積初期値.Controls.Add(this.comboBox支払期限);
            this.groupBox見積初期値.Controls.Add(this.comboBox納期);
            this.groupBox見積初期値.Controls.Add(this.label支払方法);
            this.groupBox見積初期値.Controls.Add(this.label支払期限);
            this.groupBox見積初期値.Controls.Add(this.label納期);
            this.groupBox見積初期値.Location = new System.Drawing.Point(235, 171);
            this.groupBox見積初期値.Name = "groupBox見積初期値";
            this.groupBox見積初期値.Size = new System.Drawing.Size(265, 97);
            this.groupBox見積初期値.TabIndex = 14;
            this.groupBox見積初期値.TabStop = false;
            this.groupBox見積初期値.Text = "見積初期値";
            // 
            // comboBox支払方法
            // 
            this.comboBox支払方法.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox支払方法.FormattingEnabled = true;
            this.comboBox支払方法.Location = new System.Drawing.Point(65, 70);
            this.comboBox支払方法.Name = "comboBox支払方法";
            this.comboBox支払方法.Size = new System.Drawing.Size(194, 20);
            this.comboBox支払方法.TabIndex = 5;
            this.comboBox支払方法.SelectedIndexChanged += new System.EventHandler(this.comboBox支払方法_SelectedIndexChanged);
            this.comboBox支払方法.KeyDown += new System.Windows.Forms.KeyEventHandler(this.comboBox支払方法_KeyDown);
            // 
            // comboBox支払期限
            // 
            this.comboBox支払期限.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox支払期限.FormattingEnabled = true;
            this.comboBox支払期限.Location = new System.Drawing.Point(65, 44);
            this.comboBox支払期限.Name = "comboBox支払期限";
            this.comboBox支払期限.Size = new System.Drawing.Size(194, 20);
            this.comboBox支払期限.TabIndex = 3;
            this.comboBox支払期限.SelectedIndexChanged += new System.EventHandler(this.comboBox支払期限_SelectedIndexChanged);
            this.comboBox支払期限.KeyDown += new System.Windows.Forms.KeyEventHandler(this.comboBox支払期限_KeyDown);
            // 
            // comboBox納期
            // 
            this.comboBox納期.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox納期.FormattingEnabled = true;
            this.comboBox納期.Location = new System.Drawing.Point(65, 18);
            this.comboBox納期.Name = "comboBox納期";
            this.comboBox納期.Size = new System.Drawing.Size(194, 20);
            this.comboBox納期.TabIndex = 1;
            this.comboBox納期.SelectedIndexChanged += new System.EventHandler(this.comboBox納期_SelectedIndexChanged);
            this.comboBox納期.KeyDown += new System.Windows.Forms.KeyEventHandler(this.comboBox納期_KeyDown);
            // 
            // label支払方法
            // 
            this.label支払方法.AutoSize = true;
            this.label支払方法.Location = new System.Drawing.Point(6, 74);
            this.label支払方法.Name = "label支払方法";
            this.label支払方法.Size = new System.Drawing.Size(53, 12);
            this.label支払方法.TabIndex = 4;
            this.label支払方法.Text = "支払方法";
            // 
            // label支払期限
            // 
            this.label支払期限.AutoSize = true;
            this.label支払期限.Location = new System.Drawing.Point(6, 48);
            this.label支払期限.Name = "label支払期限";
            this.label支払期限.Size = new System.Drawing.Size(53, 12);
            this.label支払期限.TabIndex = 2;
            this.label支払期限.Text = "支払期限";
            // 
            // label納期
            // 
            this.label納期.AutoSize = true;
            this.label納期.Location = new System.Drawing.Point(6, 22);
            this.label納期.Name = "label納期";
            this.label納期.Size = new System.Drawing.Size(29, 12);
            this.label納期.TabIndex = 0;
            this.label納期.Text = "納期";
            // 
            // topMenu
            // 
            this.topMenu.AutoSize = true;
            this.topMenu.DisplayType = ServiceInfoClient.DisplayTypes.List;
            this.topMenu.Dock = System.Windows.Forms.DockStyle.Top;
            this.topMenu.EditState = ServiceInfoClient.EditStates.Refference;
            this.topMenu.EnabledCansel = false;
            this.topMenu.EnabledEdit = true;
            this.topMenu.EnabledFirst = false;
            this.topMenu.EnabledLast = false;
            this.topMenu.EnabledNew = false;
            this.topMenu.EnabledNext = false;
            this.topMenu.EnabledPrev = false;
            this.topMenu.EnabledPrint = false;
            this.topMenu.EnabledReflesh = false;
            this.topMenu.EnabledRegist = false;
            this.topMenu.EnabledRemove = false;
            this.topMenu.EnabledSearch = true;
            this.topMenu.Location = new System.Drawing.Point(0, 0);
            this.topMenu.Name = "topMenu";
            this.topMenu.Size = new System.Drawing.Size(562, 40);
            this.topMenu.TabIndex = 0;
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
            this.topMenu.EditStatusChanged += new System.EventHandler<ServiceInfoClient.EventArgsTopMenu>(this.topMenu_EditStatusChanged);
            // 
            // CompanyInfoForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(562, 364);
            this.Controls.Add(this.groupBox見積初期値);
            this.Controls.Add(this.groupBox銀行情報);
            this.Controls.Add(this.groupBox請求初期値);
            this.Controls.Add(this.textBoxFAX);
            this.Controls.Add(this.textBoxTEL);
            this.Controls.Add(this.textBoxZIP);
            this.Controls.Add(this.textBox住所2);
            this.Controls.Add(this.textBox住所1);
            this.Controls.Add(this.textBox会社名);
            this.Controls.Add(this.labelFAX);
            this.Controls.Add(this.labelTEL);
            this.Controls.Add(this.label住所2);
            this.Controls.Add(this.label住所1);
            this.Controls.Add(this.label郵便番号);
            this.Controls.Add(this.label会社名);
            this.Controls.Add(this.topMenu);
            this.Icon = global::ServiceInfoClient.Properties.Resources.sim;
            this.Name = "CompanyInfoForm";
            this.Text = "自社情報";
            this.Load += new System.EventHandler(this.Form_Load);
            this.groupBox請求初期値.ResumeLayout(false);
            this.groupBox請求初期値.PerformLayout();
            this.groupBox銀行情報.ResumeLayout(false);
            this.groupBox銀行情報.PerformLayout();
            this.groupBox見積初期値.ResumeLayout(false);
            this.groupBox見積初期値.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox textBoxFAX;
        private System.Windows.Forms.TextBox textBoxTEL;
        private System.Windows.Forms.TextBox textBoxZIP;
        private System.Windows.Forms.TextBox textBox住所2;
        private System.Windows.Forms.TextBox textBox住所1;
        private System.Windows.Forms.TextBox textBox会社名;
        private System.Windows.Forms.Label labelFAX;
        private System.Windows.Forms.Label labelTEL;
        private System.Windows.Forms.Label label住所2;
        private System.Windows.Forms.Label label住所1;
        private System.Windows.Forms.Label label郵便番号;
        private System.Windows.Forms.Label label会社名;
        private TopMenu topMenu;
        private System.Windows.Forms.ComboBox comboBox課税単位;
        private System.Windows.Forms.ComboBox comboBox税端数処理;
        private System.Windows.Forms.Label label課税単位;
        private System.Windows.Forms.Label label税端数処理;
        private System.Windows.Forms.GroupBox groupBox請求初期値;
        private System.Windows.Forms.GroupBox groupBox銀行情報;
        private System.Windows.Forms.Label label口座名義;
        private System.Windows.Forms.Label label支店名;
        private System.Windows.Forms.Label label銀行名;
        private System.Windows.Forms.Label label口座種別;
        private System.Windows.Forms.Label label口座番号;
        private System.Windows.Forms.TextBox textBox口座名義;
        private System.Windows.Forms.TextBox textBox口座番号;
        private System.Windows.Forms.TextBox textBox支店名;
        private System.Windows.Forms.TextBox textBox銀行名;
        private System.Windows.Forms.GroupBox groupBox見積初期値;
        private System.Windows.Forms.Label label納期;
        private System.Windows.Forms.ComboBox comboBox支払方法;
        private System.Windows.Forms.ComboBox comboBox支払期限;
        private System.Windows.Forms.ComboBox comboBox納期;
        private System.Windows.Forms.Label label支払方法;
        private System.Windows.Forms.Label label支払期限;
        private System.Windows.Forms.ComboBox comboBox口座種別;
    }
}
