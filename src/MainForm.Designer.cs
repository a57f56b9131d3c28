using ServiceInfoClient.Properties;

namespace ServiceInfoClient
{
    partial class MainForm
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースは破棄する場合 true、破棄しない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで書き換えないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.menuStripMain = new System.Windows.Forms.MenuStrip();
            this.ToolStripMenuItemFile = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemImport = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemExport = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparatorFile1 = new System.Windows.Forms.ToolStripSeparator();
            this.ToolStripMenuItemLogOut = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemExit = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemService = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemServiceInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemQuotation = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemReport = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemHistry = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemExtMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemSale = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemStock = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemMaster = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem基本情報マスタ = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem自社マスタ = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem部署マスタ = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem担当者マスタ = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemパスワード一覧 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem支払期限マスタ = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem支払方法マスタ = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem消費税マスタ = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem共通情報マスタ = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem対応区分マスタ = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem取引先マスタ = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemメーカーマスタ = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem単位区分マスタ = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem品番マスタ = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem見積有効期限マスタ = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem納期区分マスタ = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem業務情報マスタ = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem製品分類マスタ = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem装置分類マスタ = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemユニット分類マスタ = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator修理品 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem不良区分マスタ = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem故障部位区分マスタ = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem故障部品区分マスタ = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem故障原因区分マスタ = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem検査結果マスタ = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemWindow = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem重ねて表示 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem垂直に表示 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem水平に表示 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem最小化 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem全て閉じる = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem使用アイコンについて = new System.Windows.Forms.ToolStripMenuItem();
            this.toolTipMain = new System.Windows.Forms.ToolTip(this.components);
            this.statusStripMain = new System.Windows.Forms.StatusStrip();
            this.menuStripMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStripMain
            // 
            this.menuStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItemFile,
            this.ToolStripMenuItemService,
            this.ToolStripMenuItemExtMenu,
            this.ToolStripMenuItemMaster,
            this.ToolStripMenuItemWindow,
            this.ToolStripMenuItemHelp});
            this.menuStripMain.Location = new System.Drawing.Point(0, 0);
            this.menuStripMain.MdiWindowListItem = this.ToolStripMenuItemWindow;
            this.menuStripMain.Name = "menuStripMain";
            this.menuStripMain.Size = new System.Drawing.Size(784, 24);
            this.menuStripMain.TabIndex = 1;
            this.menuStripMain.Text = "メイン";
            // 
            // ToolStripMenuItemFile
            // 
            this.ToolStripMenuItemFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemImport,
            this.toolStripMenuItemExport,
            this.toolStripSeparatorFile1,
            this.ToolStripMenuItemLogOut,
            this.ToolStripMenuItemExit});
            this.ToolStripMenuItemFile.Name = "ToolStripMenuItemFile";
            this.ToolStripMenuItemFile.Size = new System.Drawing.Size(66, 20);
            this.ToolStripMenuItemFile.Text = "ファイル(&F)";
            // 
            // toolStripMenuItemImport
            // 
            this.toolStripMenuItemImport.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItemImport.Image")));
            this.toolStripMenuItemImport.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripMenuItemImport.Name = "toolStripMenuItemImport";
            this.toolStripMenuItemImport.Size = new System.Drawing.Size(132, 22);
            this.toolStripMenuItemImport.Text = "インポート";
            this.toolStripMenuItemImport.Visible = false;
            this.toolStripMenuItemImport.Click += new System.EventHandler(this.toolStripMenuItemImport_Click);
            // 
            // toolStripMenuItemExport
            // 
            this.toolStripMenuItemExport.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItemExport.Image")));
            this.toolStripMenuItemExport.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripMenuItemExport.Name = "toolStripMenuItemExport";
            this.toolStripMenuItemExport.Size = new System.Drawing.Size(132, 22);
            this.toolStripMenuItemExport.Text = "エクスポート";
            this.toolStripMenuItemExport.Visible = false;
            this.toolStripMenuItemExport.Click += new System.EventHandler(this.toolStripMenuItemExport_Click);
            // 
            // toolStripSeparatorFile1
            // 
            this.toolStripSeparatorFile1.Name = "toolStripSeparatorFile1";
            this.toolStripSeparatorFile1.Size = new System.Drawing.Size(129, 6);
            this.toolStripSeparatorFile1.Visible = false;
            // 
            // ToolStripMenuItemLogOut
            // 
            this.ToolStripMenuItemLogOut.Image = ((System.Drawing.Image)(resources.GetObject("ToolStripMenuItemLogOut.Image")));
            this.ToolStripMenuItemLogOut.Name = "ToolStripMenuItemLogOut";
            this.ToolStripMenuItemLogOut.Size = new System.Drawing.Size(132, 22);
            this.ToolStripMenuItemLogOut.Text = "ログアウト(&L)";
            this.ToolStripMenuItemLogOut.Click += new System.EventHandler(this.ToolStripMenuItemログアウト_Click);
            // 
            // ToolStripMenuItemExit
            // 
            this.ToolStripMenuItemExit.Name = "ToolStripMenuItemExit";
            this.ToolStripMenuItemExit.Size = new System.Drawing.Size(132, 22);
            this.ToolStripMenuItemExit.Text = "終了(&E)";
            this.ToolStripMenuItemExit.Click += new System.EventHandler(this.ToolStripMenuItem終了_Click);
            // 
            // ToolStripMenuItemService
            // 
            this.ToolStripMenuItemService.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItemServiceInfo,
            this.ToolStripMenuItemQuotation,
            this.ToolStripMenuItemReport,
            this.ToolStripMenuItemHistry});
            this.ToolStripMenuItemService.Name = "ToolStripMenuItemService";
            this.ToolStripMenuItemService.Size = new System.Drawing.Size(78, 20);
            this.ToolStripMenuItemService.Text = "サービス情報";
            // 
            // ToolStripMenuItemServiceInfo
            // 
            this.ToolStripMenuItemServiceInfo.Image = ((System.Drawing.Image)(resources.GetObject("ToolStripMenuItemServiceInfo.Image")));
            this.ToolStripMenuItemServiceInfo.Name = "ToolStripMenuItemServiceInfo";
            this.ToolStripMenuItemServiceInfo.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F1)));
            this.ToolStripMenuItemServiceInfo.Size = new System.Drawing.Size(168, 22);
            this.ToolStripMenuItemServiceInfo.Text = "情報カード";
            this.ToolStripMenuItemServiceInfo.Click += new System.EventHandler(this.ToolStripMenuItem情報カード_Click);
            // 
            // ToolStripMenuItemQuotation
            // 
            this.ToolStripMenuItemQuotation.Image = ((System.Drawing.Image)(resources.GetObject("ToolStripMenuItemQuotation.Image")));
            this.ToolStripMenuItemQuotation.Name = "ToolStripMenuItemQuotation";
            this.ToolStripMenuItemQuotation.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F2)));
            this.ToolStripMenuItemQuotation.Size = new System.Drawing.Size(168, 22);
            this.ToolStripMenuItemQuotation.Text = "見積";
            this.ToolStripMenuItemQuotation.Click += new System.EventHandler(this.ToolStripMenuItem見積_Click);
            // 
            // ToolStripMenuItemReport
            // 
            this.ToolStripMenuItemReport.Image = ((System.Drawing.Image)(resources.GetObject("ToolStripMenuItemReport.Image")));
            this.ToolStripMenuItemReport.Name = "ToolStripMenuItemReport";
            this.ToolStripMenuItemReport.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F3)));
            this.ToolStripMenuItemReport.Size = new System.Drawing.Size(168, 22);
            this.ToolStripMenuItemReport.Text = "報告書";
            this.ToolStripMenuItemReport.Click += new System.EventHandler(this.ToolStripMenuItem報告書_Click);
            // 
            // ToolStripMenuItemHistry
            // 
            this.ToolStripMenuItemHistry.Image = ((System.Drawing.Image)(resources.GetObject("ToolStripMenuItemHistry.Image")));
            this.ToolStripMenuItemHistry.Name = "ToolStripMenuItemHistry";
            this.ToolStripMenuItemHistry.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F4)));
            this.ToolStripMenuItemHistry.Size = new System.Drawing.Size(168, 22);
            this.ToolStripMenuItemHistry.Text = "履歴";
            this.ToolStripMenuItemHistry.Visible = false;
            this.ToolStripMenuItemHistry.Click += new System.EventHandler(this.ToolStripMenuItem履歴_Click);
            // 
            // ToolStripMenuItemExtMenu
            // 
            this.ToolStripMenuItemExtMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemSale,
            this.ToolStripMenuItemStock});
            this.ToolStripMenuItemExtMenu.Enabled = false;
            this.ToolStripMenuItemExtMenu.Name = "ToolStripMenuItemExtMenu";
            this.ToolStripMenuItemExtMenu.Size = new System.Drawing.Size(76, 20);
            this.ToolStripMenuItemExtMenu.Text = "拡張メニュー";
            this.ToolStripMenuItemExtMenu.Visible = false;
            // 
            // toolStripMenuItemSale
            // 
            this.toolStripMenuItemSale.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItemSale.Image")));
            this.toolStripMenuItemSale.Name = "toolStripMenuItemSale";
            this.toolStripMenuItemSale.Size = new System.Drawing.Size(122, 22);
            this.toolStripMenuItemSale.Text = "販売管理";
            // 
            // ToolStripMenuItemStock
            // 
            this.ToolStripMenuItemStock.Image = ((System.Drawing.Image)(resources.GetObject("ToolStripMenuItemStock.Image")));
            this.ToolStripMenuItemStock.Name = "ToolStripMenuItemStock";
            this.ToolStripMenuItemStock.Size = new System.Drawing.Size(122, 22);
            this.ToolStripMenuItemStock.Text = "在庫管理";
            // 
            // ToolStripMenuItemMaster
            // 
            this.ToolStripMenuItemMaster.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem基本情報マスタ,
            this.ToolStripMenuItem共通情報マスタ,
            this.ToolStripMenuItem業務情報マスタ});
            this.ToolStripMenuItemMaster.Name = "ToolStripMenuItemMaster";
            this.ToolStripMenuItemMaster.Size = new System.Drawing.Size(70, 20);
            this.ToolStripMenuItemMaster.Text = "マスタ保守";
            // 
            // ToolStripMenuItem基本情報マスタ
            // 
            this.ToolStripMenuItem基本情報マスタ.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem自社マスタ,
            this.ToolStripMenuItem部署マスタ,
            this.ToolStripMenuItem担当者マスタ,
            this.ToolStripMenuItemパスワード一覧,
            this.toolStripSeparator1,
            this.toolStripMenuItem支払期限マスタ,
            this.toolStripMenuItem支払方法マスタ,
            this.toolStripMenuItem消費税マスタ});
            this.ToolStripMenuItem基本情報マスタ.Name = "ToolStripMenuItem基本情報マスタ";
            this.ToolStripMenuItem基本情報マスタ.Size = new System.Drawing.Size(149, 22);
            this.ToolStripMenuItem基本情報マスタ.Text = "基本情報マスタ";
            // 
            // toolStripMenuItem自社マスタ
            // 
            this.toolStripMenuItem自社マスタ.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItem自社マスタ.Image")));
            this.toolStripMenuItem自社マスタ.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripMenuItem自社マスタ.Name = "toolStripMenuItem自社マスタ";
            this.toolStripMenuItem自社マスタ.Size = new System.Drawing.Size(149, 22);
            this.toolStripMenuItem自社マスタ.Text = "自社マスタ";
            this.toolStripMenuItem自社マスタ.Click += new System.EventHandler(this.toolStripMenuItem自社マスタ_Click);
            // 
            // ToolStripMenuItem部署マスタ
            // 
            this.ToolStripMenuItem部署マスタ.Image = ((System.Drawing.Image)(resources.GetObject("ToolStripMenuItem部署マスタ.Image")));
            this.ToolStripMenuItem部署マスタ.Name = "ToolStripMenuItem部署マスタ";
            this.ToolStripMenuItem部署マスタ.Size = new System.Drawing.Size(149, 22);
            this.ToolStripMenuItem部署マスタ.Text = "部署マスタ";
            this.ToolStripMenuItem部署マスタ.Click += new System.EventHandler(this.ToolStripMenuItem部署_Click);
            // 
            // ToolStripMenuItem担当者マスタ
            // 
            this.ToolStripMenuItem担当者マスタ.Image = ((System.Drawing.Image)(resources.GetObject("ToolStripMenuItem担当者マスタ.Image")));
            this.ToolStripMenuItem担当者マスタ.Name = "ToolStripMenuItem担当者マスタ";
            this.ToolStripMenuItem担当者マスタ.Size = new System.Drawing.Size(149, 22);
            this.ToolStripMenuItem担当者マスタ.Text = "担当者マスタ";
            this.ToolStripMenuItem担当者マスタ.Click += new System.EventHandler(this.ToolStripMenuItem担当者_Click);
            // 
            // ToolStripMenuItemパスワード一覧
            // 
            this.ToolStripMenuItemパスワード一覧.Image = ((System.Drawing.Image)(resources.GetObject("ToolStripMenuItemパスワード一覧.Image")));
            this.ToolStripMenuItemパスワード一覧.Name = "ToolStripMenuItemパスワード一覧";
            this.ToolStripMenuItemパスワード一覧.Size = new System.Drawing.Size(149, 22);
            this.ToolStripMenuItemパスワード一覧.Text = "パスワード一覧";
            this.ToolStripMenuItemパスワード一覧.Visible = false;
            this.ToolStripMenuItemパスワード一覧.Click += new System.EventHandler(this.ToolStripMenuItemパスワード変更_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(146, 6);
            // 
            // toolStripMenuItem支払期限マスタ
            // 
            this.toolStripMenuItem支払期限マスタ.Name = "toolStripMenuItem支払期限マスタ";
            this.toolStripMenuItem支払期限マスタ.Size = new System.Drawing.Size(149, 22);
            this.toolStripMenuItem支払期限マスタ.Text = "支払期限マスタ";
            this.toolStripMenuItem支払期限マスタ.Click += new System.EventHandler(this.toolStripMenuItem支払期限_Click);
            // 
            // toolStripMenuItem支払方法マスタ
            // 
            this.toolStripMenuItem支払方法マスタ.Name = "toolStripMenuItem支払方法マスタ";
            this.toolStripMenuItem支払方法マスタ.Size = new System.Drawing.Size(149, 22);
            this.toolStripMenuItem支払方法マスタ.Text = "支払方法マスタ";
            this.toolStripMenuItem支払方法マスタ.Click += new System.EventHandler(this.toolStripMenuItem支払方法マスタ_Click);
            // 
            // toolStripMenuItem消費税マスタ
            // 
            this.toolStripMenuItem消費税マスタ.Name = "toolStripMenuItem消費税マスタ";
            this.toolStripMenuItem消費税マスタ.Size = new System.Drawing.Size(149, 22);
            this.toolStripMenuItem消費税マスタ.Text = "消費税マスタ";
            this.toolStripMenuItem消費税マスタ.Click += new System.EventHandler(this.toolStripMenuItem消費税マスタ_Click);
            // 
            // ToolStripMenuItem共通情報マスタ
            // 
            this.ToolStripMenuItem共通情報マスタ.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem対応区分マスタ,
            this.toolStripMenuItem取引先マスタ,
            this.toolStripMenuItemメーカーマスタ,
            this.toolStripMenuItem単位区分マスタ,
            this.toolStripMenuItem品番マスタ,
            this.ToolStripMenuItem見積有効期限マスタ,
            this.ToolStripMenuItem納期区分マスタ});
            this.ToolStripMenuItem共通情報マスタ.Name = "ToolStripMenuItem共通情報マスタ";
            this.ToolStripMenuItem共通情報マスタ.Size = new System.Drawing.Size(149, 22);
            this.ToolStripMenuItem共通情報マスタ.Text = "共通情報マスタ";
            // 
            // toolStripMenuItem対応区分マスタ
            // 
            this.toolStripMenuItem対応区分マスタ.Name = "toolStripMenuItem対応区分マスタ";
            this.toolStripMenuItem対応区分マスタ.Size = new System.Drawing.Size(173, 22);
            this.toolStripMenuItem対応区分マスタ.Text = "対応区分マスタ";
            this.toolStripMenuItem対応区分マスタ.Click += new System.EventHandler(this.toolStripMenuItem対応区分マスタ_Click);
            // 
            // toolStripMenuItem取引先マスタ
            // 
            this.toolStripMenuItem取引先マスタ.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItem取引先マスタ.Image")));
            this.toolStripMenuItem取引先マスタ.Name = "toolStripMenuItem取引先マスタ";
            this.toolStripMenuItem取引先マスタ.Size = new System.Drawing.Size(173, 22);
            this.toolStripMenuItem取引先マスタ.Text = "取引先マスタ";
            this.toolStripMenuItem取引先マスタ.Click += new System.EventHandler(this.toolStripMenuItem取引先マスタ_Click);
            // 
            // toolStripMenuItemメーカーマスタ
            // 
            this.toolStripMenuItemメーカーマスタ.Name = "toolStripMenuItemメーカーマスタ";
            this.toolStripMenuItemメーカーマスタ.Size = new System.Drawing.Size(173, 22);
            this.toolStripMenuItemメーカーマスタ.Text = "メーカーマスタ";
            this.toolStripMenuItemメーカーマスタ.Click += new System.EventHandler(this.toolStripMenuItemメーカーマスタ_Click);
            // 
            // toolStripMenuItem単位区分マスタ
            // 
            this.toolStripMenuItem単位区分マスタ.Name = "toolStripMenuItem単位区分マスタ";
            this.toolStripMenuItem単位区分マスタ.Size = new System.Drawing.Size(173, 22);
            this.toolStripMenuItem単位区分マスタ.Text = "単位区分マスタ";
            this.toolStripMenuItem単位区分マスタ.Click += new System.EventHandler(this.toolStripMenuItem単位区分マスタ_Click);
            // 
            // toolStripMenuItem品番マスタ
            // 
            this.toolStripMenuItem品番マスタ.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItem品番マスタ.Image")));
            this.toolStripMenuItem品番マスタ.Name = "toolStripMenuItem品番マスタ";
            this.toolStripMenuItem品番マスタ.Size = new System.Drawing.Size(173, 22);
            this.toolStripMenuItem品番マスタ.Text = "品番マスタ";
            this.toolStripMenuItem品番マスタ.Click += new System.EventHandler(this.toolStripMenuItem品番マスタ_Click);
            // 
            // ToolStripMenuItem見積有効期限マスタ
            // 
            this.ToolStripMenuItem見積有効期限マスタ.Name = "ToolStripMenuItem見積有効期限マスタ";
            this.ToolStripMenuItem見積有効期限マスタ.Size = new System.Drawing.Size(173, 22);
            this.ToolStripMenuItem見積有効期限マスタ.Text = "見積有効期限マスタ";
            this.ToolStripMenuItem見積有効期限マスタ.Click += new System.EventHandler(this.見積有効期限マスタToolStripMenuItem_Click);
            // 
            // ToolStripMenuItem納期区分マスタ
            // 
            this.ToolStripMenuItem納期区分マスタ.Name = "ToolStripMenuItem納期区分マスタ";
            this.ToolStripMenuItem納期区分マスタ.Size = new System.Drawing.Size(173, 22);
            this.ToolStripMenuItem納期区分マスタ.Text = "納期区分マスタ";
            this.ToolStripMenuItem納期区分マスタ.Click += new System.EventHandler(this.納期マスタToolStripMenuItem_Click);
            // 
            // ToolStripMenuItem業務情報マスタ
            // 
            this.ToolStripMenuItem業務情報マスタ.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem製品分類マスタ,
            this.ToolStripMenuItem装置分類マスタ,
            this.ToolStripMenuItemユニット分類マスタ,
            this.toolStripSeparator修理品,
            this.toolStripMenuItem不良区分マスタ,
            this.ToolStripMenuItem故障部位区分マスタ,
            this.ToolStripMenuItem故障部品区分マスタ,
            this.ToolStripMenuItem故障原因区分マスタ,
            this.toolStripMenuItem検査結果マスタ});
            this.ToolStripMenuItem業務情報マスタ.Name = "ToolStripMenuItem業務情報マスタ";
            this.ToolStripMenuItem業務情報マスタ.Size = new System.Drawing.Size(149, 22);
            this.ToolStripMenuItem業務情報マスタ.Text = "業務情報マスタ";
            // 
            // ToolStripMenuItem製品分類マスタ
            // 
            this.ToolStripMenuItem製品分類マスタ.Name = "ToolStripMenuItem製品分類マスタ";
            this.ToolStripMenuItem製品分類マスタ.Size = new System.Drawing.Size(173, 22);
            this.ToolStripMenuItem製品分類マスタ.Text = "製品分類マスタ";
            this.ToolStripMenuItem製品分類マスタ.Click += new System.EventHandler(this.ToolStripMenuItem製品分類マスタ_Click);
            // 
            // ToolStripMenuItem装置分類マスタ
            // 
            this.ToolStripMenuItem装置分類マスタ.Name = "ToolStripMenuItem装置分類マスタ";
            this.ToolStripMenuItem装置分類マスタ.Size = new System.Drawing.Size(173, 22);
            this.ToolStripMenuItem装置分類マスタ.Text = "装置分類マスタ";
            this.ToolStripMenuItem装置分類マスタ.Click += new System.EventHandler(this.ToolStripMenuItem装置分類マスタ_Click);
            // 
            // ToolStripMenuItemユニット分類マスタ
            // 
            this.ToolStripMenuItemユニット分類マスタ.Name = "ToolStripMenuItemユニット分類マスタ";
            this.ToolStripMenuItemユニット分類マスタ.Size = new System.Drawing.Size(173, 22);
            this.ToolStripMenuItemユニット分類マスタ.Text = "ユニット分類マスタ";
            this.ToolStripMenuItemユニット分類マスタ.Click += new System.EventHandler(this.ToolStripMenuItemユニット区分マスタ_Click);
            // 
            // toolStripSeparator修理品
            // 
            this.toolStripSeparator修理品.Name = "toolStripSeparator修理品";
            this.toolStripSeparator修理品.Size = new System.Drawing.Size(170, 6);
            // 
            // toolStripMenuItem不良区分マスタ
            // 
            this.toolStripMenuItem不良区分マスタ.Name = "toolStripMenuItem不良区分マスタ";
            this.toolStripMenuItem不良区分マスタ.Size = new System.Drawing.Size(173, 22);
            this.toolStripMenuItem不良区分マスタ.Text = "不良区分マスタ";
            this.toolStripMenuItem不良区分マスタ.Click += new System.EventHandler(this.toolStripMenuItem不良区分マスタ_Click);
            // 
            // ToolStripMenuItem故障部位区分マスタ
            // 
            this.ToolStripMenuItem故障部位区分マスタ.Name = "ToolStripMenuItem故障部位区分マスタ";
            this.ToolStripMenuItem故障部位区分マスタ.Size = new System.Drawing.Size(173, 22);
            this.ToolStripMenuItem故障部位区分マスタ.Text = "故障部位区分マスタ";
            this.ToolStripMenuItem故障部位区分マスタ.Click += new System.EventHandler(this.ToolStripMenuItem故障部位区分マスタ_Click);
            // 
            // ToolStripMenuItem故障部品区分マスタ
            // 
            this.ToolStripMenuItem故障部品区分マスタ.Name = "ToolStripMenuItem故障部品区分マスタ";
            this.ToolStripMenuItem故障部品区分マスタ.Size = new System.Drawing.Size(173, 22);
            this.ToolStripMenuItem故障部品区分マスタ.Text = "故障部品区分マスタ";
            this.ToolStripMenuItem故障部品区分マスタ.Click += new System.EventHandler(this.ToolStripMenuItem故障部品区分マスタ_Click);
            // 
            // ToolStripMenuItem故障原因区分マスタ
            // 
            this.ToolStripMenuItem故障原因区分マスタ.Name = "ToolStripMenuItem故障原因区分マスタ";
            this.ToolStripMenuItem故障原因区分マスタ.Size = new System.Drawing.Size(173, 22);
            this.ToolStripMenuItem故障原因区分マスタ.Text = "故障原因区分マスタ";
            this.ToolStripMenuItem故障原因区分マスタ.Click += new System.EventHandler(this.ToolStripMenuItem故障原因区分マスタ_Click);
            // 
            // toolStripMenuItem検査結果マスタ
            // 
            this.toolStripMenuItem検査結果マスタ.Name = "toolStripMenuItem検査結果マスタ";
            this.toolStripMenuItem検査結果マスタ.Size = new System.Drawing.Size(173, 22);
            this.toolStripMenuItem検査結果マスタ.Text = "検査結果マスタ";
            this.toolStripMenuItem検査結果マスタ.Click += new System.EventHandler(this.toolStripMenuItem検査結果マスタ_Click);
            // 
            // ToolStripMenuItemWindow
            // 
            this.ToolStripMenuItemWindow.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem重ねて表示,
            this.toolStripMenuItem垂直に表示,
            this.toolStripMenuItem水平に表示,
            this.toolStripMenuItem最小化,
            this.toolStripMenuItem全て閉じる});
            this.ToolStripMenuItemWindow.Name = "ToolStripMenuItemWindow";
            this.ToolStripMenuItemWindow.Size = new System.Drawing.Size(79, 20);
            this.ToolStripMenuItemWindow.Text = "ウィンドウ(&W)";
            // 
            // toolStripMenuItem重ねて表示
            // 
            this.toolStripMenuItem重ねて表示.Name = "toolStripMenuItem重ねて表示";
            this.toolStripMenuItem重ねて表示.Size = new System.Drawing.Size(131, 22);
            this.toolStripMenuItem重ねて表示.Text = "重ねて表示";
            this.toolStripMenuItem重ねて表示.Click += new System.EventHandler(this.toolStripMenuItem重ねて表示_Click);
            // 
            // toolStripMenuItem垂直に表示
            // 
            this.toolStripMenuItem垂直に表示.Name = "toolStripMenuItem垂直に表示";
            this.toolStripMenuItem垂直に表示.Size = new System.Drawing.Size(131, 22);
            this.toolStripMenuItem垂直に表示.Text = "垂直に表示";
            this.toolStripMenuItem垂直に表示.Click += new System.EventHandler(this.toolStripMenuItem垂直に表示_Click);
            // 
            // toolStripMenuItem水平に表示
            // 
            this.toolStripMenuItem水平に表示.Name = "toolStripMenuItem水平に表示";
            this.toolStripMenuItem水平に表示.Size = new System.Drawing.Size(131, 22);
            this.toolStripMenuItem水平に表示.Text = "水平に表示";
            this.toolStripMenuItem水平に表示.Click += new System.EventHandler(this.toolStripMenuItem水平に表示_Click);
            // 
            // toolStripMenuItem最小化
            // 
            this.toolStripMenuItem最小化.Name = "toolStripMenuItem最小化";
            this.toolStripMenuItem最小化.Size = new System.Drawing.Size(131, 22);
            this.toolStripMenuItem最小化.Text = "全て最小化";
            this.toolStripMenuItem最小化.Click += new System.EventHandler(this.toolStripMenuItem最小化_Click);
            // 
            // toolStripMenuItem全て閉じる
            // 
            this.toolStripMenuItem全て閉じる.Name = "toolStripMenuItem全て閉じる";
            this.toolStripMenuItem全て閉じる.Size = new System.Drawing.Size(131, 22);
            this.toolStripMenuItem全て閉じる.Text = "全て閉じる";
            this.toolStripMenuItem全て閉じる.Click += new System.EventHandler(this.toolStripMenuItem全て閉じる_Click);
            // 
            // ToolStripMenuItemHelp
            // 
            this.ToolStripMenuItemHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItemAbout,
            this.ToolStripMenuItem使用アイコンについて});
            this.ToolStripMenuItemHelp.Name = "ToolStripMenuItemHelp";
            this.ToolStripMenuItemHelp.Size = new System.Drawing.Size(48, 20);
            this.ToolStripMenuItemHelp.Text = "ヘルプ";
            // 
            // ToolStripMenuItemAbout
            // 
            this.ToolStripMenuItemAbout.Image = ((System.Drawing.Image)(resources.GetObject("ToolStripMenuItemAbout.Image")));
            this.ToolStripMenuItemAbout.Name = "ToolStripMenuItemAbout";
            this.ToolStripMenuItemAbout.Size = new System.Drawing.Size(169, 22);
            this.ToolStripMenuItemAbout.Text = "ソフトウェアについて";
            this.ToolStripMenuItemAbout.Click += new System.EventHandler(this.ToolStripMenuItemAbout_Click);
            // 
            // ToolStripMenuItem使用アイコンについて
            // 
            this.ToolStripMenuItem使用アイコンについて.Image = ((System.Drawing.Image)(resources.GetObject("ToolStripMenuItem使用アイコンについて.Image")));
            this.ToolStripMenuItem使用アイコンについて.Name = "ToolStripMenuItem使用アイコンについて";
            this.ToolStripMenuItem使用アイコンについて.Size = new System.Drawing.Size(169, 22);
            this.ToolStripMenuItem使用アイコンについて.Text = "使用アイコンについて";
            this.ToolStripMenuItem使用アイコンについて.Click += new System.EventHandler(this.使用アイコンについてToolStripMenuItem_Click);
            // 
            // statusStripMain
            // 
            this.statusStripMain.Location = new System.Drawing.Point(0, 540);
            this.statusStripMain.Name = "statusStripMain";
            this.statusStripMain.Size = new System.Drawing.Size(784, 22);
            this.statusStripMain.TabIndex = 6;
            this.statusStripMain.Text = "statusStrip1";
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlDark;
            this.ClientSize = new System.Drawing.Size(784, 562);
            this.Controls.Add(this.statusStripMain);
            this.Controls.Add(this.menuStripMain);
            this.Icon = global::ServiceInfoClient.Properties.Resources.sim;
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.menuStripMain;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "JALTEVIA-SIM サービス情報管理システム";
            this.Load += new System.EventHandler(this.Form_Load);
            this.menuStripMain.ResumeLayout(false);
            this.menuStripMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private const int maxWidth = 750;
        private const int maxHeight = 900;
        private System.Windows.Forms.MenuStrip menuStripMain;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemService;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemServiceInfo;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemMaster;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem基本情報マスタ;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem共通情報マスタ;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem担当者マスタ;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem部署マスタ;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem業務情報マスタ;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem製品分類マスタ;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem装置分類マスタ;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemユニット分類マスタ;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem故障部位区分マスタ;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem故障原因区分マスタ;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemExtMenu;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemWindow;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem重ねて表示;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem垂直に表示;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem水平に表示;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem最小化;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem故障部品区分マスタ;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemパスワード一覧;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemQuotation;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemReport;
        private System.Windows.Forms.ToolTip toolTipMain;
        private System.Windows.Forms.StatusStrip statusStripMain;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemFile;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemLogOut;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemExit;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator修理品;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem単位区分マスタ;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem品番マスタ;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem取引先マスタ;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemメーカーマスタ;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem対応区分マスタ;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem不良区分マスタ;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem検査結果マスタ;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem全て閉じる;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemHelp;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemAbout;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemImport;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemExport;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparatorFile1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem自社マスタ;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemSale;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemStock;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemHistry;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem使用アイコンについて;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem見積有効期限マスタ;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem納期区分マスタ;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem支払期限マスタ;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem支払方法マスタ;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem消費税マスタ;
    }
}
