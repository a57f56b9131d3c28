namespace ServiceInfoClient
{
    partial class QuotationForm
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows フォーム デザイナーで生成されたコード

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.topMenu = new TopMenu();
            this.bottomMenu = new BottomMenu();
            this.groupBox見積 = new System.Windows.Forms.GroupBox();
            this.label見積NO = new System.Windows.Forms.Label();
            this.textBox見積NO = new System.Windows.Forms.TextBox();
            this.label情報NO = new System.Windows.Forms.Label();
            this.textBox情報NO = new System.Windows.Forms.TextBox();
            this.label見積日 = new System.Windows.Forms.Label();
            this.textBox見積日 = new System.Windows.Forms.TextBox();
            this.button見積日 = new System.Windows.Forms.Button();
            this.label得意先 = new System.Windows.Forms.Label();
            this.textBox得意先 = new System.Windows.Forms.TextBox();
            this.label依頼件名 = new System.Windows.Forms.Label();
            this.textBox依頼件名 = new System.Windows.Forms.TextBox();
            this.label見積担当 = new System.Windows.Forms.Label();
            this.comboBox見積担当 = new System.Windows.Forms.ComboBox();
            this.label見積有効期限 = new System.Windows.Forms.Label();
            this.comboBox見積有効期限 = new System.Windows.Forms.ComboBox();
            this.textBox見積有効期限日 = new System.Windows.Forms.TextBox();
            this.button見積有効期限日 = new System.Windows.Forms.Button();
            this.label納期 = new System.Windows.Forms.Label();
            this.comboBox納期 = new System.Windows.Forms.ComboBox();
            this.textBox納期日 = new System.Windows.Forms.TextBox();
            this.button納期日 = new System.Windows.Forms.Button();
            this.label備考 = new System.Windows.Forms.Label();
            this.textBox備考 = new System.Windows.Forms.TextBox();
            this.groupBox明細 = new System.Windows.Forms.GroupBox();
            this.dataGridViewItem = new System.Windows.Forms.DataGridView();
            this.ColumnSubJectNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnItem = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnItemQuote = new System.Windows.Forms.DataGridViewButtonColumn();
            this.ColumnPicture = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnPictureRev = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnFigure = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnMakerCD = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnMakerQuote = new System.Windows.Forms.DataGridViewButtonColumn();
            this.ColumnMaker = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnProductCD = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnProductQuote = new System.Windows.Forms.DataGridViewButtonColumn();
            this.ColumnProduct = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnQuantity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnUnitCD = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnUnitQuote = new System.Windows.Forms.DataGridViewButtonColumn();
            this.ColumnUnit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnSum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox見積.SuspendLayout();
            this.groupBox明細.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewItem)).BeginInit();
            this.SuspendLayout();
            // 
            // topMenu
            // 
            this.topMenu.AutoSize = true;
            this.topMenu.DisplayType = DisplayTypes.Card;
            this.topMenu.Dock = System.Windows.Forms.DockStyle.Top;
            this.topMenu.EditState = EditStates.Refference;
            this.topMenu.Location = new System.Drawing.Point(0, 0);
            this.topMenu.Name = "topMenu";
            this.topMenu.Size = new System.Drawing.Size(884, 40);
            this.topMenu.TabIndex = 0;
            this.topMenu.VisibleSpearate = true;
            this.topMenu.ClickNew += new System.EventHandler<EventArgsTopMenu>(this.topMenu_ClickNew);
            this.topMenu.ClickEdit += new System.EventHandler<EventArgsTopMenu>(this.topMenu_ClickEdit);
            this.topMenu.ClickRemove += new System.EventHandler<EventArgsTopMenu>(this.topMenu_ClickRemove);
            this.topMenu.ClickRegist += new System.EventHandler<EventArgsTopMenu>(this.topMenu_ClickRegist);
            this.topMenu.ClickCansel += new System.EventHandler<EventArgsTopMenu>(this.topMenu_ClickCansel);
            this.topMenu.ClickReflesh += new System.EventHandler<EventArgsTopMenu>(this.topMenu_ClickReflesh);
            this.topMenu.ClickPrint += new System.EventHandler<EventArgsTopMenu>(this.topMenu_ClickPrint);
            this.topMenu.ClickSearch += new System.EventHandler<EventArgsTopMenu>(this.topMenu_ClickSearch);
            this.topMenu.ClickFirst += new System.EventHandler<EventArgsTopMenu>(this.topMenu_ClickFirst);
            this.topMenu.ClickPrev += new System.EventHandler<EventArgsTopMenu>(this.topMenu_ClickPrev);
            this.topMenu.ClickNext += new System.EventHandler<EventArgsTopMenu>(this.topMenu_ClickNext);
            this.topMenu.ClickLast += new System.EventHandler<EventArgsTopMenu>(this.topMenu_ClickLast);
            this.topMenu.EditStatusChanged += new System.EventHandler<EventArgsTopMenu>(this.topMenu_EditStatusChanged);
            // 
            // bottomMenu
            // 
            this.bottomMenu.AutoSize = true;
            this.bottomMenu.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.bottomMenu.Location = new System.Drawing.Point(0, 520);
            this.bottomMenu.MenuMode = BottomMenuMode.MenuMode.Spec;
            this.bottomMenu.Name = "bottomMenu";
            this.bottomMenu.Size = new System.Drawing.Size(884, 41);
            this.bottomMenu.TabIndex = 3;
            this.bottomMenu.ClickInsert += new System.EventHandler<EventArgsBottomMenu>(this.bottomMenu_ClickInsert);
            this.bottomMenu.ClickDelete += new System.EventHandler<EventArgsBottomMenu>(this.bottomMenu_ClickDelete);
            this.bottomMenu.ClickSpec += new System.EventHandler<EventArgsBottomMenu>(this.bottomMenu_ClickSpec);
            this.bottomMenu.ClickCopyAll += new System.EventHandler<EventArgsBottomMenu>(this.bottomMenu_ClickCopyAll);
            this.bottomMenu.ClickCopyColumn += new System.EventHandler<EventArgsBottomMenu>(this.bottomMenu_ClickCopyColumn);
            this.bottomMenu.ClickCopyRow += new System.EventHandler<EventArgsBottomMenu>(this.bottomMenu_ClickCopyRow);
            this.bottomMenu.ClickMoveUp += new System.EventHandler<EventArgsBottomMenu>(this.bottomMenu_ClickMoveUp);
            this.bottomMenu.ClickMoveDown += new System.EventHandler<EventArgsBottomMenu>(this.bottomMenu_ClickMoveDown);
            // 
            // groupBox見積
            // 
            this.groupBox見積.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox見積.Controls.Add(this.label見積NO);
            this.groupBox見積.Controls.Add(this.textBox見積NO);
            this.groupBox見積.Controls.Add(this.label情報NO);
            this.groupBox見積.Controls.Add(this.textBox情報NO);
            this.groupBox見積.Controls.Add(this.label見積日);
            this.groupBox見積.Controls.Add(this.textBox見積日);
            this.groupBox見積.Controls.Add(this.button見積日);
            this.groupBox見積.Controls.Add(this.label得意先);
            this.groupBox見積.Controls.Add(this.textBox得意先);
            this.groupBox見積.Controls.Add(this.label依頼件名);
            this.groupBox見積.Controls.Add(this.textBox依頼件名);
            this.groupBox見積.Controls.Add(this.label見積担当);
            this.groupBox見積.Controls.Add(this.comboBox見積担当);
            this.groupBox見積.Controls.Add(this.label見積有効期限);
            this.groupBox見積.Controls.Add(this.comboBox見積有効期限);
            this.groupBox見積.Controls.Add(this.textBox見積有効期限日);
            this.groupBox見積.Controls.Add(this.button見積有効期限日);
            this.groupBox見積.Controls.Add(this.label納期);
            this.groupBox見積.Controls.Add(this.comboBox納期);
            this.groupBox見積.Controls.Add(this.textBox納期日);
            this.groupBox見積.Controls.Add(this.button納期日);
            this.groupBox見積.Controls.Add(this.label備考);
            this.groupBox見積.Controls.Add(this.textBox備考);
            this.groupBox見積.Location = new System.Drawing.Point(10, 46);
            this.groupBox見積.Name = "groupBox見積";
            this.groupBox見積.Size = new System.Drawing.Size(864, 150);
            this.groupBox見積.TabIndex = 1;
            this.groupBox見積.TabStop = false;
            this.groupBox見積.Text = "見積";
            // 
            // label見積NO
            // 
            this.label見積NO.AutoSize = true;
            this.label見積NO.Location = new System.Drawing.Point(6, 21);
            this.label見積NO.Name = "label見積NO";
            this.label見積NO.Text = "見積No";
            // 
            // textBox見積NO
            // 
            this.textBox見積NO.Location = new System.Drawing.Point(70, 18);
            this.textBox見積NO.MaxLength = 10;
            this.textBox見積NO.Name = "textBox見積NO";
            this.textBox見積NO.Size = new System.Drawing.Size(90, 19);
            this.textBox見積NO.TabIndex = 0;
            // 
            // label情報NO
            // 
            this.label情報NO.AutoSize = true;
            this.label情報NO.Location = new System.Drawing.Point(180, 21);
            this.label情報NO.Name = "label情報NO";
            this.label情報NO.Text = "情報No";
            // 
            // textBox情報NO
            // 
            this.textBox情報NO.Location = new System.Drawing.Point(230, 18);
            this.textBox情報NO.MaxLength = 10;
            this.textBox情報NO.Name = "textBox情報NO";
            this.textBox情報NO.Size = new System.Drawing.Size(90, 19);
            this.textBox情報NO.TabIndex = 1;
            this.textBox情報NO.Validated += new System.EventHandler(this.textBox情報NO_Validated);
            // 
            // label見積日
            // 
            this.label見積日.AutoSize = true;
            this.label見積日.Location = new System.Drawing.Point(340, 21);
            this.label見積日.Name = "label見積日";
            this.label見積日.Text = "見積日";
            // 
            // textBox見積日
            // 
            this.textBox見積日.Location = new System.Drawing.Point(390, 18);
            this.textBox見積日.MaxLength = 10;
            this.textBox見積日.Name = "textBox見積日";
            this.textBox見積日.Size = new System.Drawing.Size(80, 19);
            this.textBox見積日.TabIndex = 2;
            // 
            // button見積日
            // 
            this.button見積日.Location = new System.Drawing.Point(472, 17);
            this.button見積日.Name = "button見積日";
            this.button見積日.Size = new System.Drawing.Size(24, 21);
            this.button見積日.TabIndex = 3;
            this.button見積日.Text = "…";
            this.button見積日.UseVisualStyleBackColor = true;
            this.button見積日.Click += new System.EventHandler(this.button見積日_Click);
            // 
            // label得意先
            // 
            this.label得意先.AutoSize = true;
            this.label得意先.Location = new System.Drawing.Point(6, 47);
            this.label得意先.Name = "label得意先";
            this.label得意先.Text = "得意先";
            // 
            // textBox得意先
            // 
            this.textBox得意先.Location = new System.Drawing.Point(70, 44);
            this.textBox得意先.Name = "textBox得意先";
            this.textBox得意先.ReadOnly = true;
            this.textBox得意先.Size = new System.Drawing.Size(250, 19);
            this.textBox得意先.TabStop = false;
            // 
            // label依頼件名
            // 
            this.label依頼件名.AutoSize = true;
            this.label依頼件名.Location = new System.Drawing.Point(340, 47);
            this.label依頼件名.Name = "label依頼件名";
            this.label依頼件名.Text = "件名";
            // 
            // textBox依頼件名
            // 
            this.textBox依頼件名.Location = new System.Drawing.Point(390, 44);
            this.textBox依頼件名.Name = "textBox依頼件名";
            this.textBox依頼件名.ReadOnly = true;
            this.textBox依頼件名.Size = new System.Drawing.Size(460, 19);
            this.textBox依頼件名.TabStop = false;
            // 
            // label見積担当
            // 
            this.label見積担当.AutoSize = true;
            this.label見積担当.Location = new System.Drawing.Point(6, 73);
            this.label見積担当.Name = "label見積担当";
            this.label見積担当.Text = "見積担当";
            // 
            // comboBox見積担当
            // 
            this.comboBox見積担当.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox見積担当.Location = new System.Drawing.Point(70, 70);
            this.comboBox見積担当.Name = "comboBox見積担当";
            this.comboBox見積担当.Size = new System.Drawing.Size(120, 20);
            this.comboBox見積担当.TabIndex = 4;
            // 
            // label見積有効期限
            // 
            this.label見積有効期限.AutoSize = true;
            this.label見積有効期限.Location = new System.Drawing.Point(210, 73);
            this.label見積有効期限.Name = "label見積有効期限";
            this.label見積有効期限.Text = "有効期限";
            // 
            // comboBox見積有効期限
            // 
            this.comboBox見積有効期限.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox見積有効期限.Location = new System.Drawing.Point(270, 70);
            this.comboBox見積有効期限.Name = "comboBox見積有効期限";
            this.comboBox見積有効期限.Size = new System.Drawing.Size(110, 20);
            this.comboBox見積有効期限.TabIndex = 5;
            // 
            // textBox見積有効期限日
            // 
            this.textBox見積有効期限日.Location = new System.Drawing.Point(384, 70);
            this.textBox見積有効期限日.Name = "textBox見積有効期限日";
            this.textBox見積有効期限日.Size = new System.Drawing.Size(80, 19);
            this.textBox見積有効期限日.TabStop = false;
            // 
            // button見積有効期限日
            // 
            this.button見積有効期限日.Location = new System.Drawing.Point(466, 69);
            this.button見積有効期限日.Name = "button見積有効期限日";
            this.button見積有効期限日.Size = new System.Drawing.Size(24, 21);
            this.button見積有効期限日.TabIndex = 6;
            this.button見積有効期限日.Text = "…";
            this.button見積有効期限日.UseVisualStyleBackColor = true;
            this.button見積有効期限日.Click += new System.EventHandler(this.button見積有効期限日_Click);
            // 
            // label納期
            // 
            this.label納期.AutoSize = true;
            this.label納期.Location = new System.Drawing.Point(510, 73);
            this.label納期.Name = "label納期";
            this.label納期.Text = "納期";
            // 
            // comboBox納期
            // 
            this.comboBox納期.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox納期.Location = new System.Drawing.Point(550, 70);
            this.comboBox納期.Name = "comboBox納期";
            this.comboBox納期.Size = new System.Drawing.Size(110, 20);
            this.comboBox納期.TabIndex = 7;
            // 
            // textBox納期日
            // 
            this.textBox納期日.Location = new System.Drawing.Point(664, 70);
            this.textBox納期日.Name = "textBox納期日";
            this.textBox納期日.Size = new System.Drawing.Size(80, 19);
            this.textBox納期日.TabStop = false;
            // 
            // button納期日
            // 
            this.button納期日.Location = new System.Drawing.Point(746, 69);
            this.button納期日.Name = "button納期日";
            this.button納期日.Size = new System.Drawing.Size(24, 21);
            this.button納期日.TabIndex = 8;
            this.button納期日.Text = "…";
            this.button納期日.UseVisualStyleBackColor = true;
            this.button納期日.Click += new System.EventHandler(this.button納期日_Click);
            // 
            // label備考
            // 
            this.label備考.AutoSize = true;
            this.label備考.Location = new System.Drawing.Point(6, 99);
            this.label備考.Name = "label備考";
            this.label備考.Text = "備考";
            // 
            // textBox備考
            // 
            this.textBox備考.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox備考.Location = new System.Drawing.Point(70, 96);
            this.textBox備考.MaxLength = 1000;
            this.textBox備考.Multiline = true;
            this.textBox備考.Name = "textBox備考";
            this.textBox備考.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox備考.Size = new System.Drawing.Size(780, 44);
            this.textBox備考.TabIndex = 9;
            // 
            // groupBox明細
            // 
            this.groupBox明細.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox明細.Controls.Add(this.dataGridViewItem);
            this.groupBox明細.Location = new System.Drawing.Point(10, 200);
            this.groupBox明細.Name = "groupBox明細";
            this.groupBox明細.Size = new System.Drawing.Size(864, 316);
            this.groupBox明細.TabIndex = 2;
            this.groupBox明細.TabStop = false;
            this.groupBox明細.Text = "見積明細";
            // 
            // dataGridViewItem
            // 
            this.dataGridViewItem.AllowUserToAddRows = false;
            this.dataGridViewItem.AllowUserToDeleteRows = false;
            this.dataGridViewItem.AutoGenerateColumns = false;
            this.dataGridViewItem.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnSubJectNo,
            this.ColumnItem,
            this.ColumnItemQuote,
            this.ColumnPicture,
            this.ColumnPictureRev,
            this.ColumnFigure,
            this.ColumnName,
            this.ColumnMakerCD,
            this.ColumnMakerQuote,
            this.ColumnMaker,
            this.ColumnProductCD,
            this.ColumnProductQuote,
            this.ColumnProduct,
            this.ColumnQuantity,
            this.ColumnUnitCD,
            this.ColumnUnitQuote,
            this.ColumnUnit,
            this.ColumnPrice,
            this.ColumnSum});
            this.dataGridViewItem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewItem.Location = new System.Drawing.Point(3, 15);
            this.dataGridViewItem.MultiSelect = false;
            this.dataGridViewItem.Name = "dataGridViewItem";
            this.dataGridViewItem.RowTemplate.Height = 21;
            this.dataGridViewItem.Size = new System.Drawing.Size(858, 298);
            this.dataGridViewItem.TabIndex = 0;
            this.dataGridViewItem.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewItem_CellContentClick);
            this.dataGridViewItem.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dataGridViewItem_CellPainting);
            this.dataGridViewItem.CellValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewItem_CellValidated);
            this.dataGridViewItem.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dataGridViewItem_CellValidating);
            this.dataGridViewItem.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(Common2.RefuseUnparsed);
            this.dataGridViewItem.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewItem_CellValueChanged);
            this.dataGridViewItem.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(Common2.LimitInputLength);
            // 
            // ColumnSubJectNo
            // 
            this.ColumnSubJectNo.DataPropertyName = "作業項目NO";
            this.ColumnSubJectNo.HeaderText = "項目No";
            this.ColumnSubJectNo.Name = "ColumnSubJectNo";
            this.ColumnSubJectNo.ReadOnly = true;
            this.ColumnSubJectNo.Width = 60;
            // 
            // ColumnItem
            // 
            this.ColumnItem.DataPropertyName = "品番";
            this.ColumnItem.HeaderText = "品番";
            this.ColumnItem.MaxInputLength = 10;
            this.ColumnItem.Name = "ColumnItem";
            this.ColumnItem.ToolTipText = "品番を直接、または検索ボタンから入力します";
            this.ColumnItem.Width = 80;
            // 
            // ColumnItemQuote
            // 
            this.ColumnItemQuote.HeaderText = "";
            this.ColumnItemQuote.Name = "ColumnItemQuote";
            this.ColumnItemQuote.ToolTipText = "品番を検索します";
            this.ColumnItemQuote.Width = 22;
            // 
            // ColumnPicture
            // 
            this.ColumnPicture.DataPropertyName = "図番";
            this.ColumnPicture.HeaderText = "図番";
            this.ColumnPicture.MaxInputLength = 20;
            this.ColumnPicture.Name = "ColumnPicture";
            this.ColumnPicture.Width = 80;
            // 
            // ColumnPictureRev
            // 
            this.ColumnPictureRev.DataPropertyName = "図面版数";
            this.ColumnPictureRev.HeaderText = "版数";
            this.ColumnPictureRev.MaxInputLength = 10;
            this.ColumnPictureRev.Name = "ColumnPictureRev";
            this.ColumnPictureRev.Width = 40;
            // 
            // ColumnFigure
            // 
            this.ColumnFigure.DataPropertyName = "型名";
            this.ColumnFigure.HeaderText = "型名";
            this.ColumnFigure.MaxInputLength = 50;
            this.ColumnFigure.Name = "ColumnFigure";
            this.ColumnFigure.Width = 80;
            // 
            // ColumnName
            // 
            this.ColumnName.DataPropertyName = "品名";
            this.ColumnName.HeaderText = "品名";
            this.ColumnName.MaxInputLength = 50;
            this.ColumnName.Name = "ColumnName";
            this.ColumnName.Width = 130;
            // 
            // ColumnMakerCD
            // 
            this.ColumnMakerCD.DataPropertyName = "メーカーCD";
            this.ColumnMakerCD.HeaderText = "コード";
            this.ColumnMakerCD.MaxInputLength = 4;
            this.ColumnMakerCD.Name = "ColumnMakerCD";
            this.ColumnMakerCD.Width = 45;
            // 
            // ColumnMakerQuote
            // 
            this.ColumnMakerQuote.HeaderText = "";
            this.ColumnMakerQuote.Name = "ColumnMakerQuote";
            this.ColumnMakerQuote.ToolTipText = "メーカーを検索します";
            this.ColumnMakerQuote.Width = 22;
            // 
            // ColumnMaker
            // 
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Ivory;
            this.ColumnMaker.DataPropertyName = "メーカー";
            this.ColumnMaker.DefaultCellStyle = dataGridViewCellStyle1;
            this.ColumnMaker.HeaderText = "メーカー";
            this.ColumnMaker.Name = "ColumnMaker";
            this.ColumnMaker.ReadOnly = true;
            this.ColumnMaker.Width = 75;
            // 
            // ColumnProductCD
            // 
            this.ColumnProductCD.DataPropertyName = "製品分類CD";
            this.ColumnProductCD.HeaderText = "コード";
            this.ColumnProductCD.MaxInputLength = 4;
            this.ColumnProductCD.Name = "ColumnProductCD";
            this.ColumnProductCD.Width = 45;
            // 
            // ColumnProductQuote
            // 
            this.ColumnProductQuote.HeaderText = "";
            this.ColumnProductQuote.Name = "ColumnProductQuote";
            this.ColumnProductQuote.ToolTipText = "製品区分を検索します";
            this.ColumnProductQuote.Width = 22;
            // 
            // ColumnProduct
            // 
            this.ColumnProduct.DataPropertyName = "製品分類";
            this.ColumnProduct.DefaultCellStyle = dataGridViewCellStyle1;
            this.ColumnProduct.HeaderText = "製品区分";
            this.ColumnProduct.Name = "ColumnProduct";
            this.ColumnProduct.ReadOnly = true;
            this.ColumnProduct.Width = 75;
            // 
            // ColumnQuantity
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.Format = "N0";
            this.ColumnQuantity.DataPropertyName = "数量";
            this.ColumnQuantity.DefaultCellStyle = dataGridViewCellStyle2;
            this.ColumnQuantity.HeaderText = "数量";
            this.ColumnQuantity.Name = "ColumnQuantity";
            this.ColumnQuantity.Width = 45;
            // 
            // ColumnUnitCD
            // 
            this.ColumnUnitCD.DataPropertyName = "単位CD";
            this.ColumnUnitCD.HeaderText = "コード";
            this.ColumnUnitCD.MaxInputLength = 4;
            this.ColumnUnitCD.Name = "ColumnUnitCD";
            this.ColumnUnitCD.Width = 45;
            // 
            // ColumnUnitQuote
            // 
            this.ColumnUnitQuote.HeaderText = "";
            this.ColumnUnitQuote.Name = "ColumnUnitQuote";
            this.ColumnUnitQuote.ToolTipText = "単位を検索します";
            this.ColumnUnitQuote.Width = 22;
            // 
            // ColumnUnit
            // 
            this.ColumnUnit.DataPropertyName = "単位";
            this.ColumnUnit.DefaultCellStyle = dataGridViewCellStyle1;
            this.ColumnUnit.HeaderText = "単位";
            this.ColumnUnit.Name = "ColumnUnit";
            this.ColumnUnit.ReadOnly = true;
            this.ColumnUnit.Width = 50;
            // 
            // ColumnPrice
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle3.Format = "C0";
            this.ColumnPrice.DataPropertyName = "単価";
            this.ColumnPrice.DefaultCellStyle = dataGridViewCellStyle3;
            this.ColumnPrice.HeaderText = "単価";
            this.ColumnPrice.Name = "ColumnPrice";
            this.ColumnPrice.Width = 70;
            // 
            // ColumnSum
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.Linen;
            dataGridViewCellStyle4.Format = "C0";
            this.ColumnSum.DataPropertyName = "金額";
            this.ColumnSum.DefaultCellStyle = dataGridViewCellStyle4;
            this.ColumnSum.HeaderText = "金額";
            this.ColumnSum.Name = "ColumnSum";
            this.ColumnSum.ReadOnly = true;
            this.ColumnSum.Width = 90;
            // 
            // QuotationForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(884, 561);
            this.Controls.Add(this.groupBox明細);
            this.Controls.Add(this.groupBox見積);
            this.Controls.Add(this.bottomMenu);
            this.Controls.Add(this.topMenu);
            this.Icon = global::ServiceInfoClient.Properties.Resources.sim;
            this.MinimumSize = new System.Drawing.Size(720, 400);
            this.Name = "QuotationForm";
            this.Text = "見積";
            this.Load += new System.EventHandler(this.Form_Load);
            this.groupBox見積.ResumeLayout(false);
            this.groupBox見積.PerformLayout();
            this.groupBox明細.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewItem)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private TopMenu topMenu;
        private BottomMenu bottomMenu;
        private System.Windows.Forms.GroupBox groupBox見積;
        private System.Windows.Forms.Label label見積NO;
        private System.Windows.Forms.TextBox textBox見積NO;
        private System.Windows.Forms.Label label情報NO;
        private System.Windows.Forms.TextBox textBox情報NO;
        private System.Windows.Forms.Label label見積日;
        private System.Windows.Forms.TextBox textBox見積日;
        private System.Windows.Forms.Button button見積日;
        private System.Windows.Forms.Label label得意先;
        private System.Windows.Forms.TextBox textBox得意先;
        private System.Windows.Forms.Label label依頼件名;
        private System.Windows.Forms.TextBox textBox依頼件名;
        private System.Windows.Forms.Label label見積担当;
        private System.Windows.Forms.ComboBox comboBox見積担当;
        private System.Windows.Forms.Label label見積有効期限;
        private System.Windows.Forms.ComboBox comboBox見積有効期限;
        private System.Windows.Forms.TextBox textBox見積有効期限日;
        private System.Windows.Forms.Button button見積有効期限日;
        private System.Windows.Forms.Label label納期;
        private System.Windows.Forms.ComboBox comboBox納期;
        private System.Windows.Forms.TextBox textBox納期日;
        private System.Windows.Forms.Button button納期日;
        private System.Windows.Forms.Label label備考;
        private System.Windows.Forms.TextBox textBox備考;
        private System.Windows.Forms.GroupBox groupBox明細;
        private System.Windows.Forms.DataGridView dataGridViewItem;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnSubJectNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnItem;
        private System.Windows.Forms.DataGridViewButtonColumn ColumnItemQuote;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnPicture;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnPictureRev;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnFigure;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnMakerCD;
        private System.Windows.Forms.DataGridViewButtonColumn ColumnMakerQuote;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnMaker;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnProductCD;
        private System.Windows.Forms.DataGridViewButtonColumn ColumnProductQuote;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnProduct;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnQuantity;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnUnitCD;
        private System.Windows.Forms.DataGridViewButtonColumn ColumnUnitQuote;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnUnit;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnSum;
    }
}
