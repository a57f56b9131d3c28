namespace ServiceInfoClient
{
    partial class ItemDetailForm
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dataGridViewItem = new System.Windows.Forms.DataGridView();
            this.ColumnKey = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnSubJectNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnLevel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnRowNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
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
            this.ColumnNew = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ColumnUpd = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ColumnDel = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.groupBox部品一覧 = new System.Windows.Forms.GroupBox();
            this.groupBox親情報 = new System.Windows.Forms.GroupBox();
            this.textBox管理No = new System.Windows.Forms.TextBox();
            this.label管理No = new System.Windows.Forms.Label();
            this.textBox見積No = new System.Windows.Forms.TextBox();
            this.textBox品名 = new System.Windows.Forms.TextBox();
            this.label見積No = new System.Windows.Forms.Label();
            this.label品名 = new System.Windows.Forms.Label();
            this.label項目No = new System.Windows.Forms.Label();
            this.textBox階層 = new System.Windows.Forms.TextBox();
            this.comboBox項目No = new System.Windows.Forms.ComboBox();
            this.label階層 = new System.Windows.Forms.Label();
            this.bottomMenu = new BottomMenu();
            this.topMenu = new TopMenu();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewItem)).BeginInit();
            this.groupBox部品一覧.SuspendLayout();
            this.groupBox親情報.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridViewItem
            // 
            this.dataGridViewItem.AllowUserToAddRows = false;
            this.dataGridViewItem.AllowUserToDeleteRows = false;
            this.dataGridViewItem.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewItem.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnKey,
            this.ColumnSubJectNo,
            this.ColumnLevel,
            this.ColumnRowNo,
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
            this.ColumnSum,
            this.ColumnNew,
            this.ColumnUpd,
            this.ColumnDel});
            this.dataGridViewItem.Location = new System.Drawing.Point(6, 18);
            this.dataGridViewItem.MinimumSize = new System.Drawing.Size(610, 100);
            this.dataGridViewItem.MultiSelect = false;
            this.dataGridViewItem.Name = "dataGridViewItem";
            this.dataGridViewItem.RowTemplate.Height = 21;
            this.dataGridViewItem.Size = new System.Drawing.Size(715, 196);
            this.dataGridViewItem.TabIndex = 0;
            this.dataGridViewItem.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dataGridViewItems_CellBeginEdit);
            this.dataGridViewItem.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewItem_CellContentClick);
            this.dataGridViewItem.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewItems_CellEndEdit);
            this.dataGridViewItem.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dataGridViewItems_CellPainting);
            this.dataGridViewItem.CellToolTipTextNeeded += new System.Windows.Forms.DataGridViewCellToolTipTextNeededEventHandler(this.dataGridViewItem_CellToolTipTextNeeded);
            this.dataGridViewItem.CellValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewItem_CellValidated);
            this.dataGridViewItem.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dataGridViewItem_CellValidating);
            this.dataGridViewItem.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(Common2.RefuseUnparsed);
            this.dataGridViewItem.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewItems_CellValueChanged);
            this.dataGridViewItem.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(Common2.LimitInputLength);
            this.dataGridViewItem.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGridViewItems_KeyDown);
            // 
            // ColumnKey
            // 
            this.ColumnKey.HeaderText = "管理No";
            this.ColumnKey.Name = "ColumnKey";
            this.ColumnKey.ToolTipText = "全体の管理Noです";
            this.ColumnKey.Visible = false;
            // 
            // ColumnSubJectNo
            // 
            this.ColumnSubJectNo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ColumnSubJectNo.HeaderText = "項目No";
            this.ColumnSubJectNo.Name = "ColumnSubJectNo";
            this.ColumnSubJectNo.ToolTipText = "明細単位の項目Noです";
            // 
            // ColumnLevel
            // 
            this.ColumnLevel.HeaderText = "階層";
            this.ColumnLevel.Name = "ColumnLevel";
            this.ColumnLevel.ToolTipText = "階層の深さです";
            this.ColumnLevel.Width = 40;
            // 
            // ColumnRowNo
            // 
            this.ColumnRowNo.HeaderText = "行No";
            this.ColumnRowNo.Name = "ColumnRowNo";
            this.ColumnRowNo.ToolTipText = "行番号です";
            this.ColumnRowNo.Visible = false;
            this.ColumnRowNo.Width = 40;
            // 
            // ColumnItem
            // 
            this.ColumnItem.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ColumnItem.HeaderText = "品番";
            this.ColumnItem.Name = "ColumnItem";
            this.ColumnItem.ToolTipText = "品番を直接、または検索ボタンから入力します";
            this.ColumnItem.Width = 80;
            // 
            // ColumnItemQuote
            // 
            this.ColumnItemQuote.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.ColumnItemQuote.HeaderText = "";
            this.ColumnItemQuote.Name = "ColumnItemQuote";
            this.ColumnItemQuote.ToolTipText = "品番を検索します";
            this.ColumnItemQuote.Width = 5;
            // 
            // ColumnPicture
            // 
            this.ColumnPicture.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ColumnPicture.FillWeight = 60F;
            this.ColumnPicture.HeaderText = "図番";
            this.ColumnPicture.Name = "ColumnPicture";
            this.ColumnPicture.ToolTipText = "図番を入力します";
            // 
            // ColumnPictureRev
            // 
            this.ColumnPictureRev.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ColumnPictureRev.FillWeight = 60F;
            this.ColumnPictureRev.HeaderText = "版数";
            this.ColumnPictureRev.Name = "ColumnPictureRev";
            this.ColumnPictureRev.ToolTipText = "図面の版数を入力します";
            // 
            // ColumnFigure
            // 
            this.ColumnFigure.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ColumnFigure.HeaderText = "型名";
            this.ColumnFigure.Name = "ColumnFigure";
            this.ColumnFigure.ToolTipText = "型名を入力します";
            // 
            // ColumnName
            // 
            this.ColumnName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ColumnName.HeaderText = "品名";
            this.ColumnName.Name = "ColumnName";
            this.ColumnName.ToolTipText = "品名を入力します";
            this.ColumnName.Width = 150;
            // 
            // ColumnMakerCD
            // 
            this.ColumnMakerCD.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ColumnMakerCD.HeaderText = "コード";
            this.ColumnMakerCD.Name = "ColumnMakerCD";
            this.ColumnMakerCD.ToolTipText = "メーカーコードを直接、または検索ボタンから入力します";
            this.ColumnMakerCD.Width = 50;
            // 
            // ColumnMakerQuote
            // 
            this.ColumnMakerQuote.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.ColumnMakerQuote.HeaderText = "";
            this.ColumnMakerQuote.Name = "ColumnMakerQuote";
            this.ColumnMakerQuote.ReadOnly = true;
            this.ColumnMakerQuote.ToolTipText = "メーカーを検索します";
            this.ColumnMakerQuote.Width = 5;
            // 
            // ColumnMaker
            // 
            this.ColumnMaker.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ColumnMaker.HeaderText = "メーカー";
            this.ColumnMaker.Name = "ColumnMaker";
            this.ColumnMaker.ReadOnly = true;
            this.ColumnMaker.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColumnMaker.ToolTipText = "メーカーを表示します";
            this.ColumnMaker.Width = 75;
            // 
            // ColumnProductCD
            // 
            this.ColumnProductCD.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ColumnProductCD.HeaderText = "コード";
            this.ColumnProductCD.Name = "ColumnProductCD";
            this.ColumnProductCD.ToolTipText = "製品区分を直接、または検索ボタンから入力します";
            this.ColumnProductCD.Width = 50;
            // 
            // ColumnProductQuote
            // 
            this.ColumnProductQuote.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.ColumnProductQuote.HeaderText = "";
            this.ColumnProductQuote.Name = "ColumnProductQuote";
            this.ColumnProductQuote.ReadOnly = true;
            this.ColumnProductQuote.ToolTipText = "製品区分を検索します";
            this.ColumnProductQuote.Width = 5;
            // 
            // ColumnProduct
            // 
            this.ColumnProduct.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ColumnProduct.HeaderText = "製品区分";
            this.ColumnProduct.Name = "ColumnProduct";
            this.ColumnProduct.ReadOnly = true;
            this.ColumnProduct.ToolTipText = "製品区分を表示します";
            this.ColumnProduct.Width = 75;
            // 
            // ColumnQuantity
            // 
            this.ColumnQuantity.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.ColumnQuantity.DefaultCellStyle = dataGridViewCellStyle1;
            this.ColumnQuantity.HeaderText = "数量";
            this.ColumnQuantity.Name = "ColumnQuantity";
            this.ColumnQuantity.ToolTipText = "数量を入力します";
            this.ColumnQuantity.Width = 45;
            // 
            // ColumnUnitCD
            // 
            this.ColumnUnitCD.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ColumnUnitCD.HeaderText = "コード";
            this.ColumnUnitCD.Name = "ColumnUnitCD";
            this.ColumnUnitCD.ToolTipText = "単位コードを直接、または検索ボタンから入力します";
            // 
            // ColumnUnitQuote
            // 
            this.ColumnUnitQuote.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.ColumnUnitQuote.DefaultCellStyle = dataGridViewCellStyle2;
            this.ColumnUnitQuote.HeaderText = "";
            this.ColumnUnitQuote.Name = "ColumnUnitQuote";
            this.ColumnUnitQuote.ReadOnly = true;
            this.ColumnUnitQuote.Text = "";
            this.ColumnUnitQuote.ToolTipText = "単位を検索します";
            this.ColumnUnitQuote.UseColumnTextForButtonValue = true;
            this.ColumnUnitQuote.Width = 5;
            // 
            // ColumnUnit
            // 
            this.ColumnUnit.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ColumnUnit.HeaderText = "単位";
            this.ColumnUnit.Name = "ColumnUnit";
            this.ColumnUnit.ReadOnly = true;
            this.ColumnUnit.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ColumnUnit.ToolTipText = "単位を表示します";
            this.ColumnUnit.Width = 60;
            // 
            // ColumnPrice
            // 
            this.ColumnPrice.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle3.Format = "C0";
            this.ColumnPrice.DefaultCellStyle = dataGridViewCellStyle3;
            this.ColumnPrice.HeaderText = "単価";
            this.ColumnPrice.Name = "ColumnPrice";
            this.ColumnPrice.ToolTipText = "単価を入力します";
            this.ColumnPrice.Width = 70;
            // 
            // ColumnSum
            // 
            this.ColumnSum.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.Linen;
            dataGridViewCellStyle4.Format = "C0";
            this.ColumnSum.DefaultCellStyle = dataGridViewCellStyle4;
            this.ColumnSum.HeaderText = "合計";
            this.ColumnSum.Name = "ColumnSum";
            this.ColumnSum.ReadOnly = true;
            this.ColumnSum.ToolTipText = "合計を表示します";
            this.ColumnSum.Width = 90;
            // 
            // ColumnNew
            // 
            this.ColumnNew.HeaderText = "New";
            this.ColumnNew.Name = "ColumnNew";
            this.ColumnNew.Visible = false;
            // 
            // ColumnUpd
            // 
            this.ColumnUpd.HeaderText = "Upd";
            this.ColumnUpd.Name = "ColumnUpd";
            this.ColumnUpd.Visible = false;
            // 
            // ColumnDel
            // 
            this.ColumnDel.HeaderText = "Del";
            this.ColumnDel.Name = "ColumnDel";
            this.ColumnDel.Visible = false;
            // 
            // groupBox部品一覧
            // 
            this.groupBox部品一覧.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox部品一覧.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupBox部品一覧.Controls.Add(this.dataGridViewItem);
            this.groupBox部品一覧.Location = new System.Drawing.Point(10, 96);
            this.groupBox部品一覧.Margin = new System.Windows.Forms.Padding(1);
            this.groupBox部品一覧.Name = "groupBox部品一覧";
            this.groupBox部品一覧.Size = new System.Drawing.Size(727, 220);
            this.groupBox部品一覧.TabIndex = 2;
            this.groupBox部品一覧.TabStop = false;
            this.groupBox部品一覧.Text = "項目明細";
            // 
            // groupBox親情報
            // 
            this.groupBox親情報.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox親情報.Controls.Add(this.textBox管理No);
            this.groupBox親情報.Controls.Add(this.label管理No);
            this.groupBox親情報.Controls.Add(this.textBox見積No);
            this.groupBox親情報.Controls.Add(this.textBox品名);
            this.groupBox親情報.Controls.Add(this.label見積No);
            this.groupBox親情報.Controls.Add(this.label品名);
            this.groupBox親情報.Controls.Add(this.label項目No);
            this.groupBox親情報.Controls.Add(this.textBox階層);
            this.groupBox親情報.Controls.Add(this.comboBox項目No);
            this.groupBox親情報.Controls.Add(this.label階層);
            this.groupBox親情報.Location = new System.Drawing.Point(10, 46);
            this.groupBox親情報.Name = "groupBox親情報";
            this.groupBox親情報.Size = new System.Drawing.Size(727, 46);
            this.groupBox親情報.TabIndex = 1;
            this.groupBox親情報.TabStop = false;
            this.groupBox親情報.Text = "親項目情報";
            // 
            // textBox管理No
            // 
            this.textBox管理No.Location = new System.Drawing.Point(185, 18);
            this.textBox管理No.Name = "textBox管理No";
            this.textBox管理No.ReadOnly = true;
            this.textBox管理No.Size = new System.Drawing.Size(75, 19);
            this.textBox管理No.TabIndex = 9;
            // 
            // label管理No
            // 
            this.label管理No.AutoSize = true;
            this.label管理No.Location = new System.Drawing.Point(136, 21);
            this.label管理No.Name = "label管理No";
            this.label管理No.Size = new System.Drawing.Size(43, 12);
            this.label管理No.TabIndex = 8;
            this.label管理No.Text = "管理No";
            // 
            // textBox見積No
            // 
            this.textBox見積No.Location = new System.Drawing.Point(55, 18);
            this.textBox見積No.Name = "textBox見積No";
            this.textBox見積No.ReadOnly = true;
            this.textBox見積No.Size = new System.Drawing.Size(75, 19);
            this.textBox見積No.TabIndex = 1;
            // 
            // textBox品名
            // 
            this.textBox品名.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox品名.Location = new System.Drawing.Point(502, 18);
            this.textBox品名.Name = "textBox品名";
            this.textBox品名.ReadOnly = true;
            this.textBox品名.Size = new System.Drawing.Size(219, 19);
            this.textBox品名.TabIndex = 7;
            // 
            // label見積No
            // 
            this.label見積No.AutoSize = true;
            this.label見積No.Location = new System.Drawing.Point(6, 21);
            this.label見積No.Name = "label見積No";
            this.label見積No.Size = new System.Drawing.Size(43, 12);
            this.label見積No.TabIndex = 0;
            this.label見積No.Text = "見積No";
            // 
            // label品名
            // 
            this.label品名.AutoSize = true;
            this.label品名.Location = new System.Drawing.Point(467, 21);
            this.label品名.Name = "label品名";
            this.label品名.Size = new System.Drawing.Size(29, 12);
            this.label品名.TabIndex = 6;
            this.label品名.Text = "品名";
            // 
            // label項目No
            // 
            this.label項目No.AutoSize = true;
            this.label項目No.Location = new System.Drawing.Point(266, 21);
            this.label項目No.Name = "label項目No";
            this.label項目No.Size = new System.Drawing.Size(43, 12);
            this.label項目No.TabIndex = 2;
            this.label項目No.Text = "項目No";
            // 
            // textBox階層
            // 
            this.textBox階層.Location = new System.Drawing.Point(426, 18);
            this.textBox階層.Name = "textBox階層";
            this.textBox階層.ReadOnly = true;
            this.textBox階層.Size = new System.Drawing.Size(35, 19);
            this.textBox階層.TabIndex = 5;
            this.textBox階層.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // comboBox項目No
            // 
            this.comboBox項目No.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox項目No.FormattingEnabled = true;
            this.comboBox項目No.Location = new System.Drawing.Point(315, 17);
            this.comboBox項目No.Name = "comboBox項目No";
            this.comboBox項目No.Size = new System.Drawing.Size(70, 20);
            this.comboBox項目No.TabIndex = 3;
            // 
            // label階層
            // 
            this.label階層.AutoSize = true;
            this.label階層.Location = new System.Drawing.Point(391, 21);
            this.label階層.Name = "label階層";
            this.label階層.Size = new System.Drawing.Size(29, 12);
            this.label階層.TabIndex = 4;
            this.label階層.Text = "階層";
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
            this.bottomMenu.Location = new System.Drawing.Point(0, 320);
            this.bottomMenu.MenuMode = BottomMenuMode.MenuMode.Master;
            this.bottomMenu.Name = "bottomMenu";
            this.bottomMenu.Size = new System.Drawing.Size(747, 41);
            this.bottomMenu.TabIndex = 3;
            this.bottomMenu.VisibleCopyAll = true;
            this.bottomMenu.VisibleCopyColumn = true;
            this.bottomMenu.VisibleCopyRow = true;
            this.bottomMenu.VisibleDelete = true;
            this.bottomMenu.VisibleInsert = true;
            this.bottomMenu.VisibleMoveDown = true;
            this.bottomMenu.VisibleMoveUp = true;
            this.bottomMenu.VisibleSepareteMove = true;
            this.bottomMenu.VisibleSpec = true;
            this.bottomMenu.ClickInsert += new System.EventHandler<EventArgsBottomMenu>(this.bottomMenu_ClickInsert);
            this.bottomMenu.ClickDelete += new System.EventHandler<EventArgsBottomMenu>(this.bottomMenu_ClickDelete);
            this.bottomMenu.ClickSpec += new System.EventHandler<EventArgsBottomMenu>(this.bottomMenu_ClickSpec);
            this.bottomMenu.ClickCopyAll += new System.EventHandler<EventArgsBottomMenu>(this.bottomMenu_ClickCopyAll);
            this.bottomMenu.ClickCopyColumn += new System.EventHandler<EventArgsBottomMenu>(this.bottomMenu_ClickCopyColumn);
            this.bottomMenu.ClickCopyRow += new System.EventHandler<EventArgsBottomMenu>(this.bottomMenu_ClickCopyRow);
            this.bottomMenu.ClickMoveUp += new System.EventHandler<EventArgsBottomMenu>(this.bottomMenu_ClickMoveUp);
            this.bottomMenu.ClickMoveDown += new System.EventHandler<EventArgsBottomMenu>(this.bottomMenu_ClickMoveDown);
            // 
            // topMenu
            // 
            this.topMenu.AutoSize = true;
            this.topMenu.DisplayType = DisplayTypes.Card;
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
            this.topMenu.EnabledRemove = true;
            this.topMenu.EnabledSearch = true;
            this.topMenu.Location = new System.Drawing.Point(0, 0);
            this.topMenu.Name = "topMenu";
            this.topMenu.Size = new System.Drawing.Size(747, 40);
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
            this.topMenu.VisibleRemove = true;
            this.topMenu.VisibleSearch = false;
            this.topMenu.VisibleSpearate = false;
            this.topMenu.ClickEdit += new System.EventHandler<EventArgsTopMenu>(this.topMenu_ClickEdit);
            this.topMenu.ClickRemove += new System.EventHandler<EventArgsTopMenu>(this.topMenu_ClickRemove);
            this.topMenu.ClickCansel += new System.EventHandler<EventArgsTopMenu>(this.topMenu_ClickCansel);
            this.topMenu.ClickRegist += new System.EventHandler<EventArgsTopMenu>(this.topMenu_ClickRegist);
            this.topMenu.ClickReflesh += new System.EventHandler<EventArgsTopMenu>(this.topMenu_ClickReflesh);
            this.topMenu.ClickPrint += new System.EventHandler<EventArgsTopMenu>(this.topMenu_ClickPrint);
            this.topMenu.EditStatusChanged += new System.EventHandler<EventArgsTopMenu>(this.topMenu_EditStatusChanged);
            // 
            // ItemDetailForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(747, 361);
            this.Controls.Add(this.groupBox親情報);
            this.Controls.Add(this.groupBox部品一覧);
            this.Controls.Add(this.bottomMenu);
            this.Controls.Add(this.topMenu);
            this.Icon = global::ServiceInfoClient.Properties.Resources.sim;
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(720, 400);
            this.Name = "ItemDetailForm";
            this.Text = "項目明細";
            this.Load += new System.EventHandler(this.Form_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewItem)).EndInit();
            this.groupBox部品一覧.ResumeLayout(false);
            this.groupBox親情報.ResumeLayout(false);
            this.groupBox親情報.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataGridView dataGridViewItem;
        private System.Windows.Forms.GroupBox groupBox部品一覧;
        private TopMenu topMenu;
        private BottomMenu bottomMenu;
        private System.Windows.Forms.ComboBox comboBox項目No;
        private System.Windows.Forms.TextBox textBox見積No;
        private System.Windows.Forms.Label label見積No;
        private System.Windows.Forms.Label label項目No;
        private System.Windows.Forms.TextBox textBox階層;
        private System.Windows.Forms.Label label階層;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnKey;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnSubJectNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnLevel;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnRowNo;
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
        private System.Windows.Forms.DataGridViewCheckBoxColumn ColumnNew;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ColumnUpd;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ColumnDel;
        private System.Windows.Forms.TextBox textBox品名;
        private System.Windows.Forms.Label label品名;
        private System.Windows.Forms.GroupBox groupBox親情報;
        private System.Windows.Forms.TextBox textBox管理No;
        private System.Windows.Forms.Label label管理No;
    }
}
