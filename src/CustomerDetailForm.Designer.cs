namespace ServiceInfoClient
{
    partial class CustomerDetailForm
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomerDetailForm));
            this.groupBox得意先 = new System.Windows.Forms.GroupBox();
            this.label得意先FAX = new System.Windows.Forms.Label();
            this.textBox得意先FAX = new System.Windows.Forms.TextBox();
            this.label得意先TEL = new System.Windows.Forms.Label();
            this.textBox得意先TEL = new System.Windows.Forms.TextBox();
            this.textBox得意先住所2 = new System.Windows.Forms.TextBox();
            this.textBox得意先住所1 = new System.Windows.Forms.TextBox();
            this.label得意先ZIP = new System.Windows.Forms.Label();
            this.textBox得意先ZIP = new System.Windows.Forms.TextBox();
            this.label得意先担当 = new System.Windows.Forms.Label();
            this.label得意先部署 = new System.Windows.Forms.Label();
            this.label得意先CD = new System.Windows.Forms.Label();
            this.textBox得意先CD = new System.Windows.Forms.TextBox();
            this.button得意先 = new System.Windows.Forms.Button();
            this.textBox得意先 = new System.Windows.Forms.TextBox();
            this.textBox得意先部署 = new System.Windows.Forms.TextBox();
            this.textBox得意先担当者 = new System.Windows.Forms.TextBox();
            this.groupBox納品先 = new System.Windows.Forms.GroupBox();
            this.button納品先引用 = new System.Windows.Forms.Button();
            this.label納品先FAX = new System.Windows.Forms.Label();
            this.textBox納品先FAX = new System.Windows.Forms.TextBox();
            this.label納品先TEL = new System.Windows.Forms.Label();
            this.textBox納品先TEL = new System.Windows.Forms.TextBox();
            this.textBox納品先住所2 = new System.Windows.Forms.TextBox();
            this.textBox納品先住所1 = new System.Windows.Forms.TextBox();
            this.label納品先ZIP = new System.Windows.Forms.Label();
            this.textBox納品先ZIP = new System.Windows.Forms.TextBox();
            this.label納品先担当 = new System.Windows.Forms.Label();
            this.label納品先名 = new System.Windows.Forms.Label();
            this.label納品先部署 = new System.Windows.Forms.Label();
            this.textBox納品先CD = new System.Windows.Forms.TextBox();
            this.button納品先 = new System.Windows.Forms.Button();
            this.textBox納品先 = new System.Windows.Forms.TextBox();
            this.textBox納品先部署 = new System.Windows.Forms.TextBox();
            this.textBox納品先担当者 = new System.Windows.Forms.TextBox();
            this.groupBox請求先 = new System.Windows.Forms.GroupBox();
            this.button請求先引用 = new System.Windows.Forms.Button();
            this.label請求先FAX = new System.Windows.Forms.Label();
            this.textBox請求先FAX = new System.Windows.Forms.TextBox();
            this.label請求先TEL = new System.Windows.Forms.Label();
            this.textBox請求先TEL = new System.Windows.Forms.TextBox();
            this.textBox請求先住所2 = new System.Windows.Forms.TextBox();
            this.textBox請求先住所1 = new System.Windows.Forms.TextBox();
            this.label請求先ZIP = new System.Windows.Forms.Label();
            this.textBox請求先ZIP = new System.Windows.Forms.TextBox();
            this.label請求先担当 = new System.Windows.Forms.Label();
            this.label請求先名 = new System.Windows.Forms.Label();
            this.label請求先部署 = new System.Windows.Forms.Label();
            this.textBox請求先CD = new System.Windows.Forms.TextBox();
            this.button請求先 = new System.Windows.Forms.Button();
            this.textBox請求先 = new System.Windows.Forms.TextBox();
            this.textBox請求先部署 = new System.Windows.Forms.TextBox();
            this.textBox請求先担当者 = new System.Windows.Forms.TextBox();
            this.button顧客情報更新 = new System.Windows.Forms.Button();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.buttonキャンセル = new System.Windows.Forms.Button();
            this.groupBox得意先.SuspendLayout();
            this.groupBox納品先.SuspendLayout();
            this.groupBox請求先.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox得意先
            // 
            this.groupBox得意先.Controls.Add(this.label得意先FAX);
            this.groupBox得意先.Controls.Add(this.textBox得意先FAX);
            this.groupBox得意先.Controls.Add(this.label得意先TEL);
            this.groupBox得意先.Controls.Add(this.textBox得意先TEL);
            this.groupBox得意先.Controls.Add(this.textBox得意先住所2);
            this.groupBox得意先.Controls.Add(this.textBox得意先住所1);
            this.groupBox得意先.Controls.Add(this.label得意先ZIP);
            this.groupBox得意先.Controls.Add(this.textBox得意先ZIP);
            this.groupBox得意先.Controls.Add(this.label得意先担当);
            this.groupBox得意先.Controls.Add(this.label得意先部署);
            this.groupBox得意先.Controls.Add(this.label得意先CD);
            this.groupBox得意先.Controls.Add(this.textBox得意先CD);
            this.groupBox得意先.Controls.Add(this.button得意先);
            this.groupBox得意先.Controls.Add(this.textBox得意先);
            this.groupBox得意先.Controls.Add(this.textBox得意先部署);
            this.groupBox得意先.Controls.Add(this.textBox得意先担当者);
            this.groupBox得意先.Location = new System.Drawing.Point(12, 12);
            this.groupBox得意先.Name = "groupBox得意先";
            this.groupBox得意先.Size = new System.Drawing.Size(550, 170);
            this.groupBox得意先.TabIndex = 1;
            this.groupBox得意先.TabStop = false;
            this.groupBox得意先.Text = "得意先";
            // 
            // label得意先FAX
            // 
            this.label得意先FAX.AutoSize = true;
            this.label得意先FAX.Location = new System.Drawing.Point(176, 146);
            this.label得意先FAX.Name = "label得意先FAX";
            this.label得意先FAX.Size = new System.Drawing.Size(27, 12);
            this.label得意先FAX.TabIndex = 8;
            this.label得意先FAX.Text = "FAX";
            // 
            // textBox得意先FAX
            // 
            this.textBox得意先FAX.Location = new System.Drawing.Point(209, 143);
            this.textBox得意先FAX.Name = "textBox得意先FAX";
            this.textBox得意先FAX.Size = new System.Drawing.Size(90, 19);
            this.textBox得意先FAX.TabIndex = 9;
            this.toolTip.SetToolTip(this.textBox得意先FAX, "取引先FAXを入力します");
            this.textBox得意先FAX.Validating += new System.ComponentModel.CancelEventHandler(this.textBox得意先FAX_Validating);
            this.textBox得意先FAX.Validated += new System.EventHandler(this.textBox得意先FAX_Validated);
            // 
            // label得意先TEL
            // 
            this.label得意先TEL.AutoSize = true;
            this.label得意先TEL.Location = new System.Drawing.Point(49, 146);
            this.label得意先TEL.Name = "label得意先TEL";
            this.label得意先TEL.Size = new System.Drawing.Size(25, 12);
            this.label得意先TEL.TabIndex = 51;
            this.label得意先TEL.Text = "TEL";
            // 
            // textBox得意先TEL
            // 
            this.textBox得意先TEL.Location = new System.Drawing.Point(80, 143);
            this.textBox得意先TEL.Name = "textBox得意先TEL";
            this.textBox得意先TEL.Size = new System.Drawing.Size(90, 19);
            this.textBox得意先TEL.TabIndex = 8;
            this.toolTip.SetToolTip(this.textBox得意先TEL, "取引先TELを入力します");
            this.textBox得意先TEL.Validating += new System.ComponentModel.CancelEventHandler(this.textBox得意先TEL_Validating);
            this.textBox得意先TEL.Validated += new System.EventHandler(this.textBox得意先TEL_Validated);
            // 
            // textBox得意先住所2
            // 
            this.textBox得意先住所2.Location = new System.Drawing.Point(146, 118);
            this.textBox得意先住所2.Name = "textBox得意先住所2";
            this.textBox得意先住所2.Size = new System.Drawing.Size(350, 19);
            this.textBox得意先住所2.TabIndex = 7;
            this.toolTip.SetToolTip(this.textBox得意先住所2, "取引先住所2を入力します");
            this.textBox得意先住所2.Validated += new System.EventHandler(this.textBox得意先住所2_Validated);
            // 
            // textBox得意先住所1
            // 
            this.textBox得意先住所1.Location = new System.Drawing.Point(146, 93);
            this.textBox得意先住所1.Name = "textBox得意先住所1";
            this.textBox得意先住所1.Size = new System.Drawing.Size(350, 19);
            this.textBox得意先住所1.TabIndex = 6;
            this.toolTip.SetToolTip(this.textBox得意先住所1, "取引先住所1を入力します");
            this.textBox得意先住所1.Validated += new System.EventHandler(this.textBox得意先住所1_Validated);
            // 
            // label得意先ZIP
            // 
            this.label得意先ZIP.AutoSize = true;
            this.label得意先ZIP.Location = new System.Drawing.Point(21, 96);
            this.label得意先ZIP.Name = "label得意先ZIP";
            this.label得意先ZIP.Size = new System.Drawing.Size(53, 12);
            this.label得意先ZIP.TabIndex = 45;
            this.label得意先ZIP.Text = "郵便番号";
            // 
            // textBox得意先ZIP
            // 
            this.textBox得意先ZIP.Location = new System.Drawing.Point(80, 93);
            this.textBox得意先ZIP.Name = "textBox得意先ZIP";
            this.textBox得意先ZIP.Size = new System.Drawing.Size(60, 19);
            this.textBox得意先ZIP.TabIndex = 5;
            this.toolTip.SetToolTip(this.textBox得意先ZIP, "取引先郵便番号を入力します");
            this.textBox得意先ZIP.Validating += new System.ComponentModel.CancelEventHandler(this.textBox得意先ZIP_Validating);
            this.textBox得意先ZIP.Validated += new System.EventHandler(this.textBox得意先ZIP_Validated);
            // 
            // label得意先担当
            // 
            this.label得意先担当.AutoSize = true;
            this.label得意先担当.Location = new System.Drawing.Point(45, 75);
            this.label得意先担当.Name = "label得意先担当";
            this.label得意先担当.Size = new System.Drawing.Size(29, 12);
            this.label得意先担当.TabIndex = 42;
            this.label得意先担当.Text = "担当";
            // 
            // label得意先部署
            // 
            this.label得意先部署.AutoSize = true;
            this.label得意先部署.Location = new System.Drawing.Point(45, 46);
            this.label得意先部署.Name = "label得意先部署";
            this.label得意先部署.Size = new System.Drawing.Size(29, 12);
            this.label得意先部署.TabIndex = 41;
            this.label得意先部署.Text = "部署";
            // 
            // label得意先CD
            // 
            this.label得意先CD.AutoSize = true;
            this.label得意先CD.Location = new System.Drawing.Point(33, 21);
            this.label得意先CD.Name = "label得意先CD";
            this.label得意先CD.Size = new System.Drawing.Size(41, 12);
            this.label得意先CD.TabIndex = 42;
            this.label得意先CD.Text = "会社名";
            // 
            // textBox得意先CD
            // 
            this.textBox得意先CD.Location = new System.Drawing.Point(80, 18);
            this.textBox得意先CD.Name = "textBox得意先CD";
            this.textBox得意先CD.Size = new System.Drawing.Size(70, 19);
            this.textBox得意先CD.TabIndex = 0;
            this.textBox得意先CD.Tag = "";
            this.toolTip.SetToolTip(this.textBox得意先CD, "取引先コードを直接、または検索ボタンから入力します");
            this.textBox得意先CD.Validating += new System.ComponentModel.CancelEventHandler(this.textBox得意先CD_Validating);
            this.textBox得意先CD.Validated += new System.EventHandler(this.textBox得意先CD_Validated);
            // 
            // button得意先
            // 
            this.button得意先.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.button得意先.Image = ((System.Drawing.Image)(resources.GetObject("button得意先.Image")));
            this.button得意先.Location = new System.Drawing.Point(156, 16);
            this.button得意先.Name = "button得意先";
            this.button得意先.Size = new System.Drawing.Size(24, 24);
            this.button得意先.TabIndex = 1;
            this.toolTip.SetToolTip(this.button得意先, "取引先を検索します");
            this.button得意先.UseVisualStyleBackColor = true;
            this.button得意先.Click += new System.EventHandler(this.button得意先_Click);
            // 
            // textBox得意先
            // 
            this.textBox得意先.Location = new System.Drawing.Point(186, 19);
            this.textBox得意先.Name = "textBox得意先";
            this.textBox得意先.Size = new System.Drawing.Size(294, 19);
            this.textBox得意先.TabIndex = 2;
            this.toolTip.SetToolTip(this.textBox得意先, "取引先名を入力します");
            this.textBox得意先.Validated += new System.EventHandler(this.textBox得意先_Validated);
            // 
            // textBox得意先部署
            // 
            this.textBox得意先部署.Location = new System.Drawing.Point(80, 43);
            this.textBox得意先部署.Name = "textBox得意先部署";
            this.textBox得意先部署.Size = new System.Drawing.Size(400, 19);
            this.textBox得意先部署.TabIndex = 3;
            this.toolTip.SetToolTip(this.textBox得意先部署, "取引先部署を入力します");
            this.textBox得意先部署.Validated += new System.EventHandler(this.textBox得意先部署_Validated);
            // 
            // textBox得意先担当者
            // 
            this.textBox得意先担当者.Location = new System.Drawing.Point(80, 68);
            this.textBox得意先担当者.Name = "textBox得意先担当者";
            this.textBox得意先担当者.Size = new System.Drawing.Size(150, 19);
            this.textBox得意先担当者.TabIndex = 4;
            this.toolTip.SetToolTip(this.textBox得意先担当者, "取引先担当を入力します");
            this.textBox得意先担当者.Validated += new System.EventHandler(this.textBox得意先担当者_Validated);
            // 
            // groupBox納品先
            // 
            this.groupBox納品先.Controls.Add(this.button納品先引用);
            this.groupBox納品先.Controls.Add(this.label納品先FAX);
            this.groupBox納品先.Controls.Add(this.textBox納品先FAX);
            this.groupBox納品先.Controls.Add(this.label納品先TEL);
            this.groupBox納品先.Controls.Add(this.textBox納品先TEL);
            this.groupBox納品先.Controls.Add(this.textBox納品先住所2);
            this.groupBox納品先.Controls.Add(this.textBox納品先住所1);
            this.groupBox納品先.Controls.Add(this.label納品先ZIP);
            this.groupBox納品先.Controls.Add(this.textBox納品先ZIP);
            this.groupBox納品先.Controls.Add(this.label納品先担当);
            this.groupBox納品先.Controls.Add(this.label納品先名);
            this.groupBox納品先.Controls.Add(this.label納品先部署);
            this.groupBox納品先.Controls.Add(this.textBox納品先CD);
            this.groupBox納品先.Controls.Add(this.button納品先);
            this.groupBox納品先.Controls.Add(this.textBox納品先);
            this.groupBox納品先.Controls.Add(this.textBox納品先部署);
            this.groupBox納品先.Controls.Add(this.textBox納品先担当者);
            this.groupBox納品先.Location = new System.Drawing.Point(12, 188);
            this.groupBox納品先.Name = "groupBox納品先";
            this.groupBox納品先.Size = new System.Drawing.Size(550, 175);
            this.groupBox納品先.TabIndex = 1;
            this.groupBox納品先.TabStop = false;
            this.groupBox納品先.Text = "納品先";
            // 
            // button納品先引用
            // 
            this.button納品先引用.AutoSize = true;
            this.button納品先引用.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.button納品先引用.Location = new System.Drawing.Point(433, 143);
            this.button納品先引用.Name = "button納品先引用";
            this.button納品先引用.Size = new System.Drawing.Size(84, 22);
            this.button納品先引用.TabIndex = 10;
            this.button納品先引用.Text = "得意先を複写";
            this.toolTip.SetToolTip(this.button納品先引用, "得意先情報を複写します");
            this.button納品先引用.UseVisualStyleBackColor = true;
            this.button納品先引用.Click += new System.EventHandler(this.button納品先引用_Click);
            // 
            // label納品先FAX
            // 
            this.label納品先FAX.AutoSize = true;
            this.label納品先FAX.Location = new System.Drawing.Point(176, 146);
            this.label納品先FAX.Name = "label納品先FAX";
            this.label納品先FAX.Size = new System.Drawing.Size(27, 12);
            this.label納品先FAX.TabIndex = 9;
            this.label納品先FAX.Text = "FAX";
            // 
            // textBox納品先FAX
            // 
            this.textBox納品先FAX.Location = new System.Drawing.Point(209, 143);
            this.textBox納品先FAX.Name = "textBox納品先FAX";
            this.textBox納品先FAX.Size = new System.Drawing.Size(90, 19);
            this.textBox納品先FAX.TabIndex = 9;
            this.toolTip.SetToolTip(this.textBox納品先FAX, "取引先FAXを入力します");
            this.textBox納品先FAX.Validating += new System.ComponentModel.CancelEventHandler(this.textBox納品先FAX_Validating);
            this.textBox納品先FAX.Validated += new System.EventHandler(this.textBox納品先FAX_Validated);
            // 
            // label納品先TEL
            // 
            this.label納品先TEL.AutoSize = true;
            this.label納品先TEL.Location = new System.Drawing.Point(49, 146);
            this.label納品先TEL.Name = "label納品先TEL";
            this.label納品先TEL.Size = new System.Drawing.Size(25, 12);
            this.label納品先TEL.TabIndex = 51;
            this.label納品先TEL.Text = "TEL";
            // 
            // textBox納品先TEL
            // 
            this.textBox納品先TEL.Location = new System.Drawing.Point(80, 143);
            this.textBox納品先TEL.Name = "textBox納品先TEL";
            this.textBox納品先TEL.Size = new System.Drawing.Size(90, 19);
            this.textBox納品先TEL.TabIndex = 8;
            this.toolTip.SetToolTip(this.textBox納品先TEL, "取引先TELを入力します");
            this.textBox納品先TEL.Validating += new System.ComponentModel.CancelEventHandler(this.textBox納品先TEL_Validating);
            this.textBox納品先TEL.Validated += new System.EventHandler(this.textBox納品先TEL_Validated);
            // 
            // textBox納品先住所2
            // 
            this.textBox納品先住所2.Location = new System.Drawing.Point(146, 118);
            this.textBox納品先住所2.Name = "textBox納品先住所2";
            this.textBox納品先住所2.Size = new System.Drawing.Size(350, 19);
            this.textBox納品先住所2.TabIndex = 7;
            this.toolTip.SetToolTip(this.textBox納品先住所2, "取引先住所2を入力します");
            this.textBox納品先住所2.Validated += new System.EventHandler(this.textBox納品先住所2_Validated);
            // 
            // textBox納品先住所1
            // 
            this.textBox納品先住所1.Location = new System.Drawing.Point(146, 93);
            this.textBox納品先住所1.Name = "textBox納品先住所1";
            this.textBox納品先住所1.Size = new System.Drawing.Size(350, 19);
            this.textBox納品先住所1.TabIndex = 6;
            this.toolTip.SetToolTip(this.textBox納品先住所1, "取引先住所1を入力します");
            this.textBox納品先住所1.Validated += new System.EventHandler(this.textBox納品先住所1_Validated);
            // 
            // label納品先ZIP
            // 
            this.label納品先ZIP.AutoSize = true;
            this.label納品先ZIP.Location = new System.Drawing.Point(21, 96);
            this.label納品先ZIP.Name = "label納品先ZIP";
            this.label納品先ZIP.Size = new System.Drawing.Size(53, 12);
            this.label納品先ZIP.TabIndex = 45;
            this.label納品先ZIP.Text = "郵便番号";
            // 
            // textBox納品先ZIP
            // 
            this.textBox納品先ZIP.Location = new System.Drawing.Point(80, 93);
            this.textBox納品先ZIP.Name = "textBox納品先ZIP";
            this.textBox納品先ZIP.Size = new System.Drawing.Size(60, 19);
            this.textBox納品先ZIP.TabIndex = 5;
            this.toolTip.SetToolTip(this.textBox納品先ZIP, "取引先郵便番号を入力します");
            this.textBox納品先ZIP.Validating += new System.ComponentModel.CancelEventHandler(this.textBox納品先ZIP_Validating);
            this.textBox納品先ZIP.Validated += new System.EventHandler(this.textBox納品先ZIP_Validated);
            // 
            // label納品先担当
            // 
            this.label納品先担当.AutoSize = true;
            this.label納品先担当.Location = new System.Drawing.Point(45, 71);
            this.label納品先担当.Name = "label納品先担当";
            this.label納品先担当.Size = new System.Drawing.Size(29, 12);
            this.label納品先担当.TabIndex = 42;
            this.label納品先担当.Text = "担当";
            // 
            // label納品先名
            // 
            this.label納品先名.AutoSize = true;
            this.label納品先名.Location = new System.Drawing.Point(33, 21);
            this.label納品先名.Name = "label納品先名";
            this.label納品先名.Size = new System.Drawing.Size(41, 12);
            this.label納品先名.TabIndex = 43;
            this.label納品先名.Text = "会社名";
            // 
            // label納品先部署
            // 
            this.label納品先部署.AutoSize = true;
            this.label納品先部署.Location = new System.Drawing.Point(45, 46);
            this.label納品先部署.Name = "label納品先部署";
            this.label納品先部署.Size = new System.Drawing.Size(29, 12);
            this.label納品先部署.TabIndex = 41;
            this.label納品先部署.Text = "部署";
            // 
            // textBox納品先CD
            // 
            this.textBox納品先CD.Location = new System.Drawing.Point(80, 18);
            this.textBox納品先CD.Name = "textBox納品先CD";
            this.textBox納品先CD.Size = new System.Drawing.Size(70, 19);
            this.textBox納品先CD.TabIndex = 0;
            this.textBox納品先CD.Tag = "";
            this.toolTip.SetToolTip(this.textBox納品先CD, "取引先コードを直接、または検索ボタンから入力します");
            this.textBox納品先CD.Validating += new System.ComponentModel.CancelEventHandler(this.textBox納品先CD_Validating);
            this.textBox納品先CD.Validated += new System.EventHandler(this.textBox納品先CD_Validated);
            // 
            // button納品先
            // 
            this.button納品先.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.button納品先.Image = ((System.Drawing.Image)(resources.GetObject("button納品先.Image")));
            this.button納品先.Location = new System.Drawing.Point(156, 16);
            this.button納品先.Name = "button納品先";
            this.button納品先.Size = new System.Drawing.Size(24, 24);
            this.button納品先.TabIndex = 1;
            this.toolTip.SetToolTip(this.button納品先, "取引先を検索します");
            this.button納品先.UseVisualStyleBackColor = true;
            this.button納品先.Click += new System.EventHandler(this.button納品先_Click);
            // 
            // textBox納品先
            // 
            this.textBox納品先.Location = new System.Drawing.Point(186, 18);
            this.textBox納品先.Name = "textBox納品先";
            this.textBox納品先.Size = new System.Drawing.Size(298, 19);
            this.textBox納品先.TabIndex = 2;
            this.toolTip.SetToolTip(this.textBox納品先, "取引先名を入力します");
            this.textBox納品先.Validated += new System.EventHandler(this.textBox納品先_Validated);
            // 
            // textBox納品先部署
            // 
            this.textBox納品先部署.Location = new System.Drawing.Point(80, 43);
            this.textBox納品先部署.Name = "textBox納品先部署";
            this.textBox納品先部署.Size = new System.Drawing.Size(404, 19);
            this.textBox納品先部署.TabIndex = 3;
            this.toolTip.SetToolTip(this.textBox納品先部署, "取引先部署を入力します");
            this.textBox納品先部署.Validated += new System.EventHandler(this.textBox納品先部署_Validated);
            // 
            // textBox納品先担当者
            // 
            this.textBox納品先担当者.Location = new System.Drawing.Point(80, 68);
            this.textBox納品先担当者.Name = "textBox納品先担当者";
            this.textBox納品先担当者.Size = new System.Drawing.Size(150, 19);
            this.textBox納品先担当者.TabIndex = 4;
            this.toolTip.SetToolTip(this.textBox納品先担当者, "取引先担当を入力します");
            this.textBox納品先担当者.Validated += new System.EventHandler(this.textBox納品先担当者_Validated);
            // 
            // groupBox請求先
            // 
            this.groupBox請求先.Controls.Add(this.button請求先引用);
            this.groupBox請求先.Controls.Add(this.label請求先FAX);
            this.groupBox請求先.Controls.Add(this.textBox請求先FAX);
            this.groupBox請求先.Controls.Add(this.label請求先TEL);
            this.groupBox請求先.Controls.Add(this.textBox請求先TEL);
            this.groupBox請求先.Controls.Add(this.textBox請求先住所2);
            this.groupBox請求先.Controls.Add(this.textBox請求先住所1);
            this.groupBox請求先.Controls.Add(this.label請求先ZIP);
            this.groupBox請求先.Controls.Add(this.textBox請求先ZIP);
            this.groupBox請求先.Controls.Add(this.label請求先担当);
            this.groupBox請求先.Controls.Add(this.label請求先名);
            this.groupBox請求先.Controls.Add(this.label請求先部署);
            this.groupBox請求先.Controls.Add(this.textBox請求先CD);
            this.groupBox請求先.Controls.Add(this.button請求先);
            this.groupBox請求先.Controls.Add(this.textBox請求先);
            this.groupBox請求先.Controls.Add(this.textBox請求先部署);
            this.groupBox請求先.Controls.Add(this.textBox請求先担当者);
            this.groupBox請求先.Location = new System.Drawing.Point(12, 369);
            this.groupBox請求先.Name = "groupBox請求先";
            this.groupBox請求先.Size = new System.Drawing.Size(550, 175);
            this.groupBox請求先.TabIndex = 2;
            this.groupBox請求先.TabStop = false;
            this.groupBox請求先.Text = "請求先";
            // 
            // button請求先引用
            // 
            this.button請求先引用.AutoSize = true;
            this.button請求先引用.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.button請求先引用.Location = new System.Drawing.Point(433, 147);
            this.button請求先引用.Name = "button請求先引用";
            this.button請求先引用.Size = new System.Drawing.Size(84, 22);
            this.button請求先引用.TabIndex = 10;
            this.button請求先引用.Text = "得意先を複写";
            this.toolTip.SetToolTip(this.button請求先引用, "得意先情報を複写します");
            this.button請求先引用.UseVisualStyleBackColor = true;
            this.button請求先引用.Click += new System.EventHandler(this.button請求先引用_Click);
            // 
            // label請求先FAX
            // 
            this.label請求先FAX.AutoSize = true;
            this.label請求先FAX.Location = new System.Drawing.Point(176, 147);
            this.label請求先FAX.Name = "label請求先FAX";
            this.label請求先FAX.Size = new System.Drawing.Size(27, 12);
            this.label請求先FAX.TabIndex = 10;
            this.label請求先FAX.Text = "FAX";
            // 
            // textBox請求先FAX
            // 
            this.textBox請求先FAX.Location = new System.Drawing.Point(209, 144);
            this.textBox請求先FAX.Name = "textBox請求先FAX";
            this.textBox請求先FAX.Size = new System.Drawing.Size(90, 19);
            this.textBox請求先FAX.TabIndex = 9;
            this.toolTip.SetToolTip(this.textBox請求先FAX, "取引先FAXを入力します");
            this.textBox請求先FAX.Validating += new System.ComponentModel.CancelEventHandler(this.textBox請求先FAX_Validating);
            this.textBox請求先FAX.Validated += new System.EventHandler(this.textBox請求先FAX_Validated);
            // 
            // label請求先TEL
            // 
            this.label請求先TEL.AutoSize = true;
            this.label請求先TEL.Location = new System.Drawing.Point(49, 147);
            this.label請求先TEL.Name = "label請求先TEL";
            this.label請求先TEL.Size = new System.Drawing.Size(25, 12);
            this.label請求先TEL.TabIndex = 51;
            this.label請求先TEL.Text = "TEL";
            // 
            // textBox請求先TEL
            // 
            this.textBox請求先TEL.Location = new System.Drawing.Point(80, 144);
            this.textBox請求先TEL.Name = "textBox請求先TEL";
            this.textBox請求先TEL.Size = new System.Drawing.Size(90, 19);
            this.textBox請求先TEL.TabIndex = 8;
            this.toolTip.SetToolTip(this.textBox請求先TEL, "取引先TELを入力します");
            this.textBox請求先TEL.Validating += new System.ComponentModel.CancelEventHandler(this.textBox請求先TEL_Validating);
            this.textBox請求先TEL.Validated += new System.EventHandler(this.textBox請求先TEL_Validated);
            // 
            // textBox請求先住所2
            // 
            this.textBox請求先住所2.Location = new System.Drawing.Point(146, 119);
            this.textBox請求先住所2.Name = "textBox請求先住所2";
            this.textBox請求先住所2.Size = new System.Drawing.Size(350, 19);
            this.textBox請求先住所2.TabIndex = 7;
            this.toolTip.SetToolTip(this.textBox請求先住所2, "取引先住所2を入力します");
            this.textBox請求先住所2.Validated += new System.EventHandler(this.textBox請求先住所2_Validated);
            // 
            // textBox請求先住所1
            // 
            this.textBox請求先住所1.Location = new System.Drawing.Point(146, 94);
            this.textBox請求先住所1.Name = "textBox請求先住所1";
            this.textBox請求先住所1.Size = new System.Drawing.Size(350, 19);
            this.textBox請求先住所1.TabIndex = 6;
            this.toolTip.SetToolTip(this.textBox請求先住所1, "取引先住所1を入力します");
            this.textBox請求先住所1.Validated += new System.EventHandler(this.textBox請求先住所1_Validated);
            // 
            // label請求先ZIP
            // 
            this.label請求先ZIP.AutoSize = true;
            this.label請求先ZIP.Location = new System.Drawing.Point(21, 97);
            this.label請求先ZIP.Name = "label請求先ZIP";
            this.label請求先ZIP.Size = new System.Drawing.Size(53, 12);
            this.label請求先ZIP.TabIndex = 45;
            this.label請求先ZIP.Text = "郵便番号";
            // 
            // textBox請求先ZIP
            // 
            this.textBox請求先ZIP.Location = new System.Drawing.Point(80, 94);
            this.textBox請求先ZIP.Name = "textBox請求先ZIP";
            this.textBox請求先ZIP.Size = new System.Drawing.Size(60, 19);
            this.textBox請求先ZIP.TabIndex = 5;
            this.toolTip.SetToolTip(this.textBox請求先ZIP, "取引先郵便番号を入力します");
            this.textBox請求先ZIP.Validating += new System.ComponentModel.CancelEventHandler(this.textBox請求先ZIP_Validating);
            this.textBox請求先ZIP.Validated += new System.EventHandler(this.textBox請求先ZIP_Validated);
            // 
            // label請求先担当
            // 
            this.label請求先担当.AutoSize = true;
            this.label請求先担当.Location = new System.Drawing.Point(45, 72);
            this.label請求先担当.Name = "label請求先担当";
            this.label請求先担当.Size = new System.Drawing.Size(29, 12);
            this.label請求先担当.TabIndex = 42;
            this.label請求先担当.Text = "担当";
            // 
            // label請求先名
            // 
            this.label請求先名.AutoSize = true;
            this.label請求先名.Location = new System.Drawing.Point(33, 21);
            this.label請求先名.Name = "label請求先名";
            this.label請求先名.Size = new System.Drawing.Size(41, 12);
            this.label請求先名.TabIndex = 43;
            this.label請求先名.Text = "会社名";
            // 
            // label請求先部署
            // 
            this.label請求先部署.AutoSize = true;
            this.label請求先部署.Location = new System.Drawing.Point(45, 47);
            this.label請求先部署.Name = "label請求先部署";
            this.label請求先部署.Size = new System.Drawing.Size(29, 12);
            this.label請求先部署.TabIndex = 41;
            this.label請求先部署.Text = "部署";
            // 
            // textBox請求先CD
            // 
            this.textBox請求先CD.Location = new System.Drawing.Point(80, 18);
            this.textBox請求先CD.Name = "textBox請求先CD";
            this.textBox請求先CD.Size = new System.Drawing.Size(70, 19);
            this.textBox請求先CD.TabIndex = 0;
            this.textBox請求先CD.Tag = "";
            this.toolTip.SetToolTip(this.textBox請求先CD, "取引先コードを直接、または検索ボタンから入力します");
            this.textBox請求先CD.Validating += new System.ComponentModel.CancelEventHandler(this.textBox請求先CD_Validating);
            this.textBox請求先CD.Validated += new System.EventHandler(this.textBox請求先CD_Validated);
            // 
            // button請求先
            // 
            this.button請求先.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.button請求先.Image = ((System.Drawing.Image)(resources.GetObject("button請求先.Image")));
            this.button請求先.Location = new System.Drawing.Point(156, 15);
            this.button請求先.Name = "button請求先";
            this.button請求先.Size = new System.Drawing.Size(24, 24);
            this.button請求先.TabIndex = 1;
            this.toolTip.SetToolTip(this.button請求先, "取引先を検索します");
            this.button請求先.UseVisualStyleBackColor = true;
            this.button請求先.Click += new System.EventHandler(this.button請求先_Click);
            // 
            // textBox請求先
            // 
            this.textBox請求先.Location = new System.Drawing.Point(186, 18);
            this.textBox請求先.Name = "textBox請求先";
            this.textBox請求先.Size = new System.Drawing.Size(290, 19);
            this.textBox請求先.TabIndex = 2;
            this.toolTip.SetToolTip(this.textBox請求先, "取引先名を入力します");
            this.textBox請求先.Validated += new System.EventHandler(this.textBox請求先_Validated);
            // 
            // textBox請求先部署
            // 
            this.textBox請求先部署.Location = new System.Drawing.Point(80, 44);
            this.textBox請求先部署.Name = "textBox請求先部署";
            this.textBox請求先部署.Size = new System.Drawing.Size(300, 19);
            this.textBox請求先部署.TabIndex = 3;
            this.toolTip.SetToolTip(this.textBox請求先部署, "取引先部署を入力します");
            this.textBox請求先部署.Validated += new System.EventHandler(this.textBox請求先部署_Validated);
            // 
            // textBox請求先担当者
            // 
            this.textBox請求先担当者.Location = new System.Drawing.Point(80, 69);
            this.textBox請求先担当者.Name = "textBox請求先担当者";
            this.textBox請求先担当者.Size = new System.Drawing.Size(150, 19);
            this.textBox請求先担当者.TabIndex = 4;
            this.toolTip.SetToolTip(this.textBox請求先担当者, "取引先担当を入力します");
            this.textBox請求先担当者.Validated += new System.EventHandler(this.textBox請求先担当者_Validated);
            // 
            // button顧客情報更新
            // 
            this.button顧客情報更新.Location = new System.Drawing.Point(507, 560);
            this.button顧客情報更新.Name = "button顧客情報更新";
            this.button顧客情報更新.Size = new System.Drawing.Size(55, 24);
            this.button顧客情報更新.TabIndex = 11;
            this.button顧客情報更新.Text = "完了";
            this.button顧客情報更新.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip.SetToolTip(this.button顧客情報更新, "顧客情報詳細を情報カードに反映させます");
            this.button顧客情報更新.UseVisualStyleBackColor = true;
            this.button顧客情報更新.Click += new System.EventHandler(this.button顧客情報更新_Click);
            // 
            // buttonキャンセル
            // 
            this.buttonキャンセル.Location = new System.Drawing.Point(397, 560);
            this.buttonキャンセル.Name = "buttonキャンセル";
            this.buttonキャンセル.Size = new System.Drawing.Size(64, 24);
            this.buttonキャンセル.TabIndex = 12;
            this.buttonキャンセル.Text = "キャンセル";
            this.buttonキャンセル.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip.SetToolTip(this.buttonキャンセル, "画面を閉じ、編集内容をキャンセルします");
            this.buttonキャンセル.UseVisualStyleBackColor = true;
            this.buttonキャンセル.Click += new System.EventHandler(this.buttonキャンセル_Click);
            // 
            // CustomerDetailForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(577, 596);
            this.Controls.Add(this.buttonキャンセル);
            this.Controls.Add(this.button顧客情報更新);
            this.Controls.Add(this.groupBox請求先);
            this.Controls.Add(this.groupBox納品先);
            this.Controls.Add(this.groupBox得意先);
            this.Icon = global::ServiceInfoClient.Properties.Resources.sim;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CustomerDetailForm";
            this.Text = "顧客情報詳細";
            this.groupBox得意先.ResumeLayout(false);
            this.groupBox得意先.PerformLayout();
            this.groupBox納品先.ResumeLayout(false);
            this.groupBox納品先.PerformLayout();
            this.groupBox請求先.ResumeLayout(false);
            this.groupBox請求先.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox得意先;
        private System.Windows.Forms.TextBox textBox得意先CD;
        private System.Windows.Forms.Button button得意先;
        private System.Windows.Forms.TextBox textBox得意先;
        private System.Windows.Forms.TextBox textBox得意先部署;
        private System.Windows.Forms.TextBox textBox得意先担当者;
        private System.Windows.Forms.Label label得意先CD;
        private System.Windows.Forms.Label label得意先担当;
        private System.Windows.Forms.Label label得意先部署;
        private System.Windows.Forms.TextBox textBox得意先ZIP;
        private System.Windows.Forms.Label label得意先FAX;
        private System.Windows.Forms.TextBox textBox得意先FAX;
        private System.Windows.Forms.Label label得意先TEL;
        private System.Windows.Forms.TextBox textBox得意先TEL;
        private System.Windows.Forms.TextBox textBox得意先住所2;
        private System.Windows.Forms.TextBox textBox得意先住所1;
        private System.Windows.Forms.Label label得意先ZIP;
        private System.Windows.Forms.GroupBox groupBox納品先;
        private System.Windows.Forms.Label label納品先FAX;
        private System.Windows.Forms.TextBox textBox納品先FAX;
        private System.Windows.Forms.Label label納品先TEL;
        private System.Windows.Forms.TextBox textBox納品先TEL;
        private System.Windows.Forms.TextBox textBox納品先住所2;
        private System.Windows.Forms.TextBox textBox納品先住所1;
        private System.Windows.Forms.Label label納品先ZIP;
        private System.Windows.Forms.TextBox textBox納品先ZIP;
        private System.Windows.Forms.Label label納品先担当;
        private System.Windows.Forms.Label label納品先名;
        private System.Windows.Forms.Label label納品先部署;
        private System.Windows.Forms.TextBox textBox納品先CD;
        private System.Windows.Forms.Button button納品先;
        private System.Windows.Forms.TextBox textBox納品先;
        private System.Windows.Forms.TextBox textBox納品先部署;
        private System.Windows.Forms.TextBox textBox納品先担当者;
        private System.Windows.Forms.GroupBox groupBox請求先;
        private System.Windows.Forms.Label label請求先FAX;
        private System.Windows.Forms.TextBox textBox請求先FAX;
        private System.Windows.Forms.Label label請求先TEL;
        private System.Windows.Forms.TextBox textBox請求先TEL;
        private System.Windows.Forms.TextBox textBox請求先住所2;
        private System.Windows.Forms.TextBox textBox請求先住所1;
        private System.Windows.Forms.Label label請求先ZIP;
        private System.Windows.Forms.TextBox textBox請求先ZIP;
        private System.Windows.Forms.Label label請求先担当;
        private System.Windows.Forms.Label label請求先名;
        private System.Windows.Forms.Label label請求先部署;
        private System.Windows.Forms.TextBox textBox請求先CD;
        private System.Windows.Forms.Button button請求先;
        private System.Windows.Forms.TextBox textBox請求先;
        private System.Windows.Forms.TextBox textBox請求先部署;
        private System.Windows.Forms.TextBox textBox請求先担当者;
        private System.Windows.Forms.Button button納品先引用;
        private System.Windows.Forms.Button button請求先引用;
        private System.Windows.Forms.Button button顧客情報更新;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.Button buttonキャンセル;
    }
}
