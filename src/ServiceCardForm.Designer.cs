namespace ServiceInfoClient
{
    partial class ServiceCardForm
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
            this.groupBox得意先 = new System.Windows.Forms.GroupBox();
            this.groupBox納品先 = new System.Windows.Forms.GroupBox();
            this.groupBox請求先 = new System.Windows.Forms.GroupBox();
            this.label情報NO = new System.Windows.Forms.Label();
            this.textBox情報NO = new System.Windows.Forms.TextBox();
            this.label受付担当 = new System.Windows.Forms.Label();
            this.comboBox受付担当 = new System.Windows.Forms.ComboBox();
            this.label営業担当 = new System.Windows.Forms.Label();
            this.comboBox営業担当 = new System.Windows.Forms.ComboBox();
            this.label修理品受入日 = new System.Windows.Forms.Label();
            this.textBox修理品受入日 = new System.Windows.Forms.TextBox();
            this.button修理品受入日 = new System.Windows.Forms.Button();
            this.label修理契約日 = new System.Windows.Forms.Label();
            this.textBox修理契約日 = new System.Windows.Forms.TextBox();
            this.button修理契約日 = new System.Windows.Forms.Button();
            this.label受注NO = new System.Windows.Forms.Label();
            this.textBox受注NO = new System.Windows.Forms.TextBox();
            this.label見積時期区分 = new System.Windows.Forms.Label();
            this.comboBox見積時期区分 = new System.Windows.Forms.ComboBox();
            this.label費用発生区分 = new System.Windows.Forms.Label();
            this.comboBox費用発生区分 = new System.Windows.Forms.ComboBox();
            this.label対応区分 = new System.Windows.Forms.Label();
            this.comboBox対応区分 = new System.Windows.Forms.ComboBox();
            this.label回答区分 = new System.Windows.Forms.Label();
            this.comboBox回答区分 = new System.Windows.Forms.ComboBox();
            this.label製品分類 = new System.Windows.Forms.Label();
            this.comboBox製品分類 = new System.Windows.Forms.ComboBox();
            this.label台数 = new System.Windows.Forms.Label();
            this.textBox台数 = new System.Windows.Forms.TextBox();
            this.label装置分類 = new System.Windows.Forms.Label();
            this.comboBox装置分類 = new System.Windows.Forms.ComboBox();
            this.labelユニット分類 = new System.Windows.Forms.Label();
            this.comboBoxユニット分類 = new System.Windows.Forms.ComboBox();
            this.label依頼件名 = new System.Windows.Forms.Label();
            this.textBox依頼件名 = new System.Windows.Forms.TextBox();
            this.labelシリアルNO = new System.Windows.Forms.Label();
            this.textBoxシリアルNO = new System.Windows.Forms.TextBox();
            this.label付属品 = new System.Windows.Forms.Label();
            this.textBox付属品 = new System.Windows.Forms.TextBox();
            this.label依頼内容 = new System.Windows.Forms.Label();
            this.textBox依頼内容 = new System.Windows.Forms.TextBox();
            this.label依頼備考 = new System.Windows.Forms.Label();
            this.textBox依頼備考 = new System.Windows.Forms.TextBox();
            this.button顧客情報 = new System.Windows.Forms.Button();
            this.textBox得意先CD = new System.Windows.Forms.TextBox();
            this.textBox得意先 = new System.Windows.Forms.TextBox();
            this.textBox得意先部署 = new System.Windows.Forms.TextBox();
            this.textBox得意先担当者 = new System.Windows.Forms.TextBox();
            this.textBox得意先TEL = new System.Windows.Forms.TextBox();
            this.textBox納品先CD = new System.Windows.Forms.TextBox();
            this.textBox納品先 = new System.Windows.Forms.TextBox();
            this.textBox納品先部署 = new System.Windows.Forms.TextBox();
            this.textBox納品先担当者 = new System.Windows.Forms.TextBox();
            this.textBox納品先TEL = new System.Windows.Forms.TextBox();
            this.textBox請求先CD = new System.Windows.Forms.TextBox();
            this.textBox請求先 = new System.Windows.Forms.TextBox();
            this.textBox請求先部署 = new System.Windows.Forms.TextBox();
            this.textBox請求先担当者 = new System.Windows.Forms.TextBox();
            this.textBox請求先TEL = new System.Windows.Forms.TextBox();
            this.topMenu = new ServiceInfoClient.TopMenu();
            this.groupBox得意先.SuspendLayout();
            this.groupBox納品先.SuspendLayout();
            this.groupBox請求先.SuspendLayout();
            this.SuspendLayout();
            // 
            // label情報NO
            // 
            this.label情報NO.AutoSize = true;
            this.label情報NO.Location = new System.Drawing.Point(12, 53);
            this.label情報NO.Name = "label情報NO";
            this.label情報NO.TabIndex = 1;
            this.label情報NO.Text = "情報NO";
            // 
            // textBox情報NO
            // 
            this.textBox情報NO.Location = new System.Drawing.Point(90, 50);
            this.textBox情報NO.MaxLength = 10;
            this.textBox情報NO.Name = "textBox情報NO";
            this.textBox情報NO.Size = new System.Drawing.Size(100, 19);
            this.textBox情報NO.TabIndex = 2;
            // 
            // label受付担当
            // 
            this.label受付担当.AutoSize = true;
            this.label受付担当.Location = new System.Drawing.Point(222, 53);
            this.label受付担当.Name = "label受付担当";
            this.label受付担当.TabIndex = 3;
            this.label受付担当.Text = "受付担当";
            // 
            // comboBox受付担当
            // 
            this.comboBox受付担当.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox受付担当.Location = new System.Drawing.Point(300, 50);
            this.comboBox受付担当.Name = "comboBox受付担当";
            this.comboBox受付担当.Size = new System.Drawing.Size(140, 20);
            this.comboBox受付担当.TabIndex = 4;
            this.comboBox受付担当.KeyDown += new System.Windows.Forms.KeyEventHandler(this.comboBox_KeyDown);
            // 
            // label営業担当
            // 
            this.label営業担当.AutoSize = true;
            this.label営業担当.Location = new System.Drawing.Point(442, 53);
            this.label営業担当.Name = "label営業担当";
            this.label営業担当.TabIndex = 5;
            this.label営業担当.Text = "営業担当";
            // 
            // comboBox営業担当
            // 
            this.comboBox営業担当.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox営業担当.Location = new System.Drawing.Point(520, 50);
            this.comboBox営業担当.Name = "comboBox営業担当";
            this.comboBox営業担当.Size = new System.Drawing.Size(140, 20);
            this.comboBox営業担当.TabIndex = 6;
            this.comboBox営業担当.KeyDown += new System.Windows.Forms.KeyEventHandler(this.comboBox_KeyDown);
            // 
            // label修理品受入日
            // 
            this.label修理品受入日.AutoSize = true;
            this.label修理品受入日.Location = new System.Drawing.Point(12, 79);
            this.label修理品受入日.Name = "label修理品受入日";
            this.label修理品受入日.TabIndex = 7;
            this.label修理品受入日.Text = "修理品受入日";
            // 
            // textBox修理品受入日
            // 
            this.textBox修理品受入日.Location = new System.Drawing.Point(90, 76);
            this.textBox修理品受入日.Name = "textBox修理品受入日";
            this.textBox修理品受入日.Size = new System.Drawing.Size(80, 19);
            this.textBox修理品受入日.TabIndex = 8;
            // 
            // button修理品受入日
            // 
            this.button修理品受入日.Location = new System.Drawing.Point(172, 75);
            this.button修理品受入日.Name = "button修理品受入日";
            this.button修理品受入日.Size = new System.Drawing.Size(24, 21);
            this.button修理品受入日.TabIndex = 9;
            this.button修理品受入日.Text = "…";
            this.button修理品受入日.UseVisualStyleBackColor = true;
            this.button修理品受入日.Click += new System.EventHandler(this.button修理品受入日_Click);
            // 
            // label修理契約日
            // 
            this.label修理契約日.AutoSize = true;
            this.label修理契約日.Location = new System.Drawing.Point(222, 79);
            this.label修理契約日.Name = "label修理契約日";
            this.label修理契約日.TabIndex = 10;
            this.label修理契約日.Text = "修理契約日";
            // 
            // textBox修理契約日
            // 
            this.textBox修理契約日.Location = new System.Drawing.Point(300, 76);
            this.textBox修理契約日.Name = "textBox修理契約日";
            this.textBox修理契約日.Size = new System.Drawing.Size(80, 19);
            this.textBox修理契約日.TabIndex = 11;
            // 
            // button修理契約日
            // 
            this.button修理契約日.Location = new System.Drawing.Point(382, 75);
            this.button修理契約日.Name = "button修理契約日";
            this.button修理契約日.Size = new System.Drawing.Size(24, 21);
            this.button修理契約日.TabIndex = 12;
            this.button修理契約日.Text = "…";
            this.button修理契約日.UseVisualStyleBackColor = true;
            this.button修理契約日.Click += new System.EventHandler(this.button修理契約日_Click);
            // 
            // label受注NO
            // 
            this.label受注NO.AutoSize = true;
            this.label受注NO.Location = new System.Drawing.Point(442, 79);
            this.label受注NO.Name = "label受注NO";
            this.label受注NO.TabIndex = 13;
            this.label受注NO.Text = "受注NO";
            // 
            // textBox受注NO
            // 
            this.textBox受注NO.Location = new System.Drawing.Point(520, 76);
            this.textBox受注NO.MaxLength = 15;
            this.textBox受注NO.Name = "textBox受注NO";
            this.textBox受注NO.Size = new System.Drawing.Size(140, 19);
            this.textBox受注NO.TabIndex = 14;
            // 
            // label見積時期区分
            // 
            this.label見積時期区分.AutoSize = true;
            this.label見積時期区分.Location = new System.Drawing.Point(12, 105);
            this.label見積時期区分.Name = "label見積時期区分";
            this.label見積時期区分.TabIndex = 15;
            this.label見積時期区分.Text = "見積時期区分";
            // 
            // comboBox見積時期区分
            // 
            this.comboBox見積時期区分.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox見積時期区分.Location = new System.Drawing.Point(90, 102);
            this.comboBox見積時期区分.Name = "comboBox見積時期区分";
            this.comboBox見積時期区分.Size = new System.Drawing.Size(120, 20);
            this.comboBox見積時期区分.TabIndex = 16;
            this.comboBox見積時期区分.KeyDown += new System.Windows.Forms.KeyEventHandler(this.comboBox_KeyDown);
            // 
            // label費用発生区分
            // 
            this.label費用発生区分.AutoSize = true;
            this.label費用発生区分.Location = new System.Drawing.Point(222, 105);
            this.label費用発生区分.Name = "label費用発生区分";
            this.label費用発生区分.TabIndex = 17;
            this.label費用発生区分.Text = "費用発生区分";
            // 
            // comboBox費用発生区分
            // 
            this.comboBox費用発生区分.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox費用発生区分.Location = new System.Drawing.Point(300, 102);
            this.comboBox費用発生区分.Name = "comboBox費用発生区分";
            this.comboBox費用発生区分.Size = new System.Drawing.Size(120, 20);
            this.comboBox費用発生区分.TabIndex = 18;
            this.comboBox費用発生区分.KeyDown += new System.Windows.Forms.KeyEventHandler(this.comboBox_KeyDown);
            // 
            // label対応区分
            // 
            this.label対応区分.AutoSize = true;
            this.label対応区分.Location = new System.Drawing.Point(442, 105);
            this.label対応区分.Name = "label対応区分";
            this.label対応区分.TabIndex = 19;
            this.label対応区分.Text = "対応区分";
            // 
            // comboBox対応区分
            // 
            this.comboBox対応区分.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox対応区分.Location = new System.Drawing.Point(520, 102);
            this.comboBox対応区分.Name = "comboBox対応区分";
            this.comboBox対応区分.Size = new System.Drawing.Size(140, 20);
            this.comboBox対応区分.TabIndex = 20;
            this.comboBox対応区分.KeyDown += new System.Windows.Forms.KeyEventHandler(this.comboBox_KeyDown);
            // 
            // label回答区分
            // 
            this.label回答区分.AutoSize = true;
            this.label回答区分.Location = new System.Drawing.Point(12, 131);
            this.label回答区分.Name = "label回答区分";
            this.label回答区分.TabIndex = 21;
            this.label回答区分.Text = "回答区分";
            // 
            // comboBox回答区分
            // 
            this.comboBox回答区分.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox回答区分.Location = new System.Drawing.Point(90, 128);
            this.comboBox回答区分.Name = "comboBox回答区分";
            this.comboBox回答区分.Size = new System.Drawing.Size(120, 20);
            this.comboBox回答区分.TabIndex = 22;
            this.comboBox回答区分.KeyDown += new System.Windows.Forms.KeyEventHandler(this.comboBox_KeyDown);
            // 
            // label製品分類
            // 
            this.label製品分類.AutoSize = true;
            this.label製品分類.Location = new System.Drawing.Point(222, 131);
            this.label製品分類.Name = "label製品分類";
            this.label製品分類.TabIndex = 23;
            this.label製品分類.Text = "製品分類";
            // 
            // comboBox製品分類
            // 
            this.comboBox製品分類.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox製品分類.Location = new System.Drawing.Point(300, 128);
            this.comboBox製品分類.Name = "comboBox製品分類";
            this.comboBox製品分類.Size = new System.Drawing.Size(120, 20);
            this.comboBox製品分類.TabIndex = 24;
            this.comboBox製品分類.KeyDown += new System.Windows.Forms.KeyEventHandler(this.comboBox_KeyDown);
            // 
            // label台数
            // 
            this.label台数.AutoSize = true;
            this.label台数.Location = new System.Drawing.Point(442, 131);
            this.label台数.Name = "label台数";
            this.label台数.TabIndex = 25;
            this.label台数.Text = "台数";
            // 
            // textBox台数
            // 
            this.textBox台数.Location = new System.Drawing.Point(520, 128);
            this.textBox台数.MaxLength = 4;
            this.textBox台数.Name = "textBox台数";
            this.textBox台数.Size = new System.Drawing.Size(50, 19);
            this.textBox台数.TabIndex = 26;
            // 
            // label装置分類
            // 
            this.label装置分類.AutoSize = true;
            this.label装置分類.Location = new System.Drawing.Point(12, 157);
            this.label装置分類.Name = "label装置分類";
            this.label装置分類.TabIndex = 27;
            this.label装置分類.Text = "装置分類";
            // 
            // comboBox装置分類
            // 
            this.comboBox装置分類.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox装置分類.Location = new System.Drawing.Point(90, 154);
            this.comboBox装置分類.Name = "comboBox装置分類";
            this.comboBox装置分類.Size = new System.Drawing.Size(120, 20);
            this.comboBox装置分類.TabIndex = 28;
            this.comboBox装置分類.KeyDown += new System.Windows.Forms.KeyEventHandler(this.comboBox_KeyDown);
            // 
            // labelユニット分類
            // 
            this.labelユニット分類.AutoSize = true;
            this.labelユニット分類.Location = new System.Drawing.Point(222, 157);
            this.labelユニット分類.Name = "labelユニット分類";
            this.labelユニット分類.TabIndex = 29;
            this.labelユニット分類.Text = "ユニット分類";
            // 
            // comboBoxユニット分類
            // 
            this.comboBoxユニット分類.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxユニット分類.Location = new System.Drawing.Point(300, 154);
            this.comboBoxユニット分類.Name = "comboBoxユニット分類";
            this.comboBoxユニット分類.Size = new System.Drawing.Size(120, 20);
            this.comboBoxユニット分類.TabIndex = 30;
            this.comboBoxユニット分類.KeyDown += new System.Windows.Forms.KeyEventHandler(this.comboBox_KeyDown);
            // 
            // label依頼件名
            // 
            this.label依頼件名.AutoSize = true;
            this.label依頼件名.Location = new System.Drawing.Point(12, 183);
            this.label依頼件名.Name = "label依頼件名";
            this.label依頼件名.TabIndex = 31;
            this.label依頼件名.Text = "依頼件名";
            // 
            // textBox依頼件名
            // 
            this.textBox依頼件名.Location = new System.Drawing.Point(90, 180);
            this.textBox依頼件名.MaxLength = 100;
            this.textBox依頼件名.Name = "textBox依頼件名";
            this.textBox依頼件名.Size = new System.Drawing.Size(570, 19);
            this.textBox依頼件名.TabIndex = 32;
            // 
            // labelシリアルNO
            // 
            this.labelシリアルNO.AutoSize = true;
            this.labelシリアルNO.Location = new System.Drawing.Point(12, 209);
            this.labelシリアルNO.Name = "labelシリアルNO";
            this.labelシリアルNO.TabIndex = 33;
            this.labelシリアルNO.Text = "シリアルNO";
            // 
            // textBoxシリアルNO
            // 
            this.textBoxシリアルNO.Location = new System.Drawing.Point(90, 206);
            this.textBoxシリアルNO.MaxLength = 500;
            this.textBoxシリアルNO.Name = "textBoxシリアルNO";
            this.textBoxシリアルNO.Size = new System.Drawing.Size(250, 19);
            this.textBoxシリアルNO.TabIndex = 34;
            // 
            // label付属品
            // 
            this.label付属品.AutoSize = true;
            this.label付属品.Location = new System.Drawing.Point(360, 209);
            this.label付属品.Name = "label付属品";
            this.label付属品.TabIndex = 35;
            this.label付属品.Text = "付属品";
            // 
            // textBox付属品
            // 
            this.textBox付属品.Location = new System.Drawing.Point(410, 206);
            this.textBox付属品.MaxLength = 500;
            this.textBox付属品.Name = "textBox付属品";
            this.textBox付属品.Size = new System.Drawing.Size(250, 19);
            this.textBox付属品.TabIndex = 36;
            // 
            // label依頼内容
            // 
            this.label依頼内容.AutoSize = true;
            this.label依頼内容.Location = new System.Drawing.Point(12, 235);
            this.label依頼内容.Name = "label依頼内容";
            this.label依頼内容.TabIndex = 37;
            this.label依頼内容.Text = "依頼内容";
            // 
            // textBox依頼内容
            // 
            this.textBox依頼内容.Location = new System.Drawing.Point(90, 232);
            this.textBox依頼内容.MaxLength = 1000;
            this.textBox依頼内容.Multiline = true;
            this.textBox依頼内容.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox依頼内容.Name = "textBox依頼内容";
            this.textBox依頼内容.Size = new System.Drawing.Size(570, 60);
            this.textBox依頼内容.TabIndex = 38;
            // 
            // label依頼備考
            // 
            this.label依頼備考.AutoSize = true;
            this.label依頼備考.Location = new System.Drawing.Point(12, 298);
            this.label依頼備考.Name = "label依頼備考";
            this.label依頼備考.TabIndex = 39;
            this.label依頼備考.Text = "依頼備考";
            // 
            // textBox依頼備考
            // 
            this.textBox依頼備考.Location = new System.Drawing.Point(90, 295);
            this.textBox依頼備考.MaxLength = 1000;
            this.textBox依頼備考.Multiline = true;
            this.textBox依頼備考.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox依頼備考.Name = "textBox依頼備考";
            this.textBox依頼備考.Size = new System.Drawing.Size(570, 45);
            this.textBox依頼備考.TabIndex = 40;
            // 
            // button顧客情報
            // 
            this.button顧客情報.Location = new System.Drawing.Point(560, 348);
            this.button顧客情報.Name = "button顧客情報";
            this.button顧客情報.Size = new System.Drawing.Size(100, 23);
            this.button顧客情報.TabIndex = 41;
            this.button顧客情報.Text = "顧客情報詳細";
            this.button顧客情報.UseVisualStyleBackColor = true;
            this.button顧客情報.Click += new System.EventHandler(this.button顧客情報_Click);
            // 
            // textBox得意先CD
            // 
            this.textBox得意先CD.Location = new System.Drawing.Point(6, 18);
            this.textBox得意先CD.Name = "textBox得意先CD";
            this.textBox得意先CD.ReadOnly = true;
            this.textBox得意先CD.Size = new System.Drawing.Size(60, 19);
            this.textBox得意先CD.TabStop = false;
            // 
            // textBox得意先
            // 
            this.textBox得意先.Location = new System.Drawing.Point(68, 18);
            this.textBox得意先.Name = "textBox得意先";
            this.textBox得意先.ReadOnly = true;
            this.textBox得意先.Size = new System.Drawing.Size(140, 19);
            this.textBox得意先.TabStop = false;
            // 
            // textBox得意先部署
            // 
            this.textBox得意先部署.Location = new System.Drawing.Point(6, 43);
            this.textBox得意先部署.Name = "textBox得意先部署";
            this.textBox得意先部署.ReadOnly = true;
            this.textBox得意先部署.Size = new System.Drawing.Size(202, 19);
            this.textBox得意先部署.TabStop = false;
            // 
            // textBox得意先担当者
            // 
            this.textBox得意先担当者.Location = new System.Drawing.Point(6, 68);
            this.textBox得意先担当者.Name = "textBox得意先担当者";
            this.textBox得意先担当者.ReadOnly = true;
            this.textBox得意先担当者.Size = new System.Drawing.Size(100, 19);
            this.textBox得意先担当者.TabStop = false;
            // 
            // textBox得意先TEL
            // 
            this.textBox得意先TEL.Location = new System.Drawing.Point(108, 68);
            this.textBox得意先TEL.Name = "textBox得意先TEL";
            this.textBox得意先TEL.ReadOnly = true;
            this.textBox得意先TEL.Size = new System.Drawing.Size(100, 19);
            this.textBox得意先TEL.TabStop = false;
            // 
            // textBox納品先CD
            // 
            this.textBox納品先CD.Location = new System.Drawing.Point(6, 18);
            this.textBox納品先CD.Name = "textBox納品先CD";
            this.textBox納品先CD.ReadOnly = true;
            this.textBox納品先CD.Size = new System.Drawing.Size(60, 19);
            this.textBox納品先CD.TabStop = false;
            // 
            // textBox納品先
            // 
            this.textBox納品先.Location = new System.Drawing.Point(68, 18);
            this.textBox納品先.Name = "textBox納品先";
            this.textBox納品先.ReadOnly = true;
            this.textBox納品先.Size = new System.Drawing.Size(140, 19);
            this.textBox納品先.TabStop = false;
            // 
            // textBox納品先部署
            // 
            this.textBox納品先部署.Location = new System.Drawing.Point(6, 43);
            this.textBox納品先部署.Name = "textBox納品先部署";
            this.textBox納品先部署.ReadOnly = true;
            this.textBox納品先部署.Size = new System.Drawing.Size(202, 19);
            this.textBox納品先部署.TabStop = false;
            // 
            // textBox納品先担当者
            // 
            this.textBox納品先担当者.Location = new System.Drawing.Point(6, 68);
            this.textBox納品先担当者.Name = "textBox納品先担当者";
            this.textBox納品先担当者.ReadOnly = true;
            this.textBox納品先担当者.Size = new System.Drawing.Size(100, 19);
            this.textBox納品先担当者.TabStop = false;
            // 
            // textBox納品先TEL
            // 
            this.textBox納品先TEL.Location = new System.Drawing.Point(108, 68);
            this.textBox納品先TEL.Name = "textBox納品先TEL";
            this.textBox納品先TEL.ReadOnly = true;
            this.textBox納品先TEL.Size = new System.Drawing.Size(100, 19);
            this.textBox納品先TEL.TabStop = false;
            // 
            // textBox請求先CD
            // 
            this.textBox請求先CD.Location = new System.Drawing.Point(6, 18);
            this.textBox請求先CD.Name = "textBox請求先CD";
            this.textBox請求先CD.ReadOnly = true;
            this.textBox請求先CD.Size = new System.Drawing.Size(60, 19);
            this.textBox請求先CD.TabStop = false;
            // 
            // textBox請求先
            // 
            this.textBox請求先.Location = new System.Drawing.Point(68, 18);
            this.textBox請求先.Name = "textBox請求先";
            this.textBox請求先.ReadOnly = true;
            this.textBox請求先.Size = new System.Drawing.Size(140, 19);
            this.textBox請求先.TabStop = false;
            // 
            // textBox請求先部署
            // 
            this.textBox請求先部署.Location = new System.Drawing.Point(6, 43);
            this.textBox請求先部署.Name = "textBox請求先部署";
            this.textBox請求先部署.ReadOnly = true;
            this.textBox請求先部署.Size = new System.Drawing.Size(202, 19);
            this.textBox請求先部署.TabStop = false;
            // 
            // textBox請求先担当者
            // 
            this.textBox請求先担当者.Location = new System.Drawing.Point(6, 68);
            this.textBox請求先担当者.Name = "textBox請求先担当者";
            this.textBox請求先担当者.ReadOnly = true;
            this.textBox請求先担当者.Size = new System.Drawing.Size(100, 19);
            this.textBox請求先担当者.TabStop = false;
            // 
            // textBox請求先TEL
            // 
            this.textBox請求先TEL.Location = new System.Drawing.Point(108, 68);
            this.textBox請求先TEL.Name = "textBox請求先TEL";
            this.textBox請求先TEL.ReadOnly = true;
            this.textBox請求先TEL.Size = new System.Drawing.Size(100, 19);
            this.textBox請求先TEL.TabStop = false;
            // 
            // groupBox得意先
            // 
            this.groupBox得意先.Controls.Add(this.textBox得意先CD);
            this.groupBox得意先.Controls.Add(this.textBox得意先);
            this.groupBox得意先.Controls.Add(this.textBox得意先部署);
            this.groupBox得意先.Controls.Add(this.textBox得意先担当者);
            this.groupBox得意先.Controls.Add(this.textBox得意先TEL);
            this.groupBox得意先.Location = new System.Drawing.Point(12, 374);
            this.groupBox得意先.Name = "groupBox得意先";
            this.groupBox得意先.Size = new System.Drawing.Size(214, 98);
            this.groupBox得意先.TabIndex = 42;
            this.groupBox得意先.TabStop = false;
            this.groupBox得意先.Text = "得意先";
            // 
            // groupBox納品先
            // 
            this.groupBox納品先.Controls.Add(this.textBox納品先CD);
            this.groupBox納品先.Controls.Add(this.textBox納品先);
            this.groupBox納品先.Controls.Add(this.textBox納品先部署);
            this.groupBox納品先.Controls.Add(this.textBox納品先担当者);
            this.groupBox納品先.Controls.Add(this.textBox納品先TEL);
            this.groupBox納品先.Location = new System.Drawing.Point(232, 374);
            this.groupBox納品先.Name = "groupBox納品先";
            this.groupBox納品先.Size = new System.Drawing.Size(214, 98);
            this.groupBox納品先.TabIndex = 43;
            this.groupBox納品先.TabStop = false;
            this.groupBox納品先.Text = "納品先";
            // 
            // groupBox請求先
            // 
            this.groupBox請求先.Controls.Add(this.textBox請求先CD);
            this.groupBox請求先.Controls.Add(this.textBox請求先);
            this.groupBox請求先.Controls.Add(this.textBox請求先部署);
            this.groupBox請求先.Controls.Add(this.textBox請求先担当者);
            this.groupBox請求先.Controls.Add(this.textBox請求先TEL);
            this.groupBox請求先.Location = new System.Drawing.Point(452, 374);
            this.groupBox請求先.Name = "groupBox請求先";
            this.groupBox請求先.Size = new System.Drawing.Size(214, 98);
            this.groupBox請求先.TabIndex = 44;
            this.groupBox請求先.TabStop = false;
            this.groupBox請求先.Text = "請求先";
            // 
            // topMenu
            // 
            this.topMenu.AutoSize = true;
            this.topMenu.DisplayType = ServiceInfoClient.DisplayTypes.Card;
            this.topMenu.Dock = System.Windows.Forms.DockStyle.Top;
            this.topMenu.EditState = ServiceInfoClient.EditStates.Refference;
            this.topMenu.EnabledCansel = false;
            this.topMenu.EnabledEdit = true;
            this.topMenu.EnabledFirst = true;
            this.topMenu.EnabledLast = true;
            this.topMenu.EnabledNew = true;
            this.topMenu.EnabledNext = true;
            this.topMenu.EnabledPrev = true;
            this.topMenu.EnabledPrint = false;
            this.topMenu.EnabledReflesh = true;
            this.topMenu.EnabledRegist = false;
            this.topMenu.EnabledRemove = false;
            this.topMenu.EnabledSearch = true;
            this.topMenu.Location = new System.Drawing.Point(0, 0);
            this.topMenu.Name = "topMenu";
            this.topMenu.Size = new System.Drawing.Size(680, 40);
            this.topMenu.TabIndex = 0;
            this.topMenu.VisibleCansel = true;
            this.topMenu.VisibleEdit = true;
            this.topMenu.VisibleFirst = true;
            this.topMenu.VisibleLast = true;
            this.topMenu.VisibleNew = true;
            this.topMenu.VisibleNext = true;
            this.topMenu.VisiblePrev = true;
            this.topMenu.VisiblePrint = false;
            this.topMenu.VisibleReflesh = true;
            this.topMenu.VisibleRegist = true;
            this.topMenu.VisibleRemove = true;
            this.topMenu.VisibleSearch = true;
            this.topMenu.VisibleSpearate = true;
            this.topMenu.ClickNew += new System.EventHandler<ServiceInfoClient.EventArgsTopMenu>(this.topMenu_ClickNew);
            this.topMenu.ClickEdit += new System.EventHandler<ServiceInfoClient.EventArgsTopMenu>(this.topMenu_ClickEdit);
            this.topMenu.ClickRegist += new System.EventHandler<ServiceInfoClient.EventArgsTopMenu>(this.topMenu_ClickRegist);
            this.topMenu.ClickCansel += new System.EventHandler<ServiceInfoClient.EventArgsTopMenu>(this.topMenu_ClickCansel);
            this.topMenu.ClickRemove += new System.EventHandler<ServiceInfoClient.EventArgsTopMenu>(this.topMenu_ClickRemove);
            this.topMenu.ClickReflesh += new System.EventHandler<ServiceInfoClient.EventArgsTopMenu>(this.topMenu_ClickReflesh);
            this.topMenu.ClickSearch += new System.EventHandler<ServiceInfoClient.EventArgsTopMenu>(this.topMenu_ClickSearch);
            this.topMenu.ClickFirst += new System.EventHandler<ServiceInfoClient.EventArgsTopMenu>(this.topMenu_ClickFirst);
            this.topMenu.ClickPrev += new System.EventHandler<ServiceInfoClient.EventArgsTopMenu>(this.topMenu_ClickPrev);
            this.topMenu.ClickNext += new System.EventHandler<ServiceInfoClient.EventArgsTopMenu>(this.topMenu_ClickNext);
            this.topMenu.ClickLast += new System.EventHandler<ServiceInfoClient.EventArgsTopMenu>(this.topMenu_ClickLast);
            this.topMenu.EditStatusChanged += new System.EventHandler<ServiceInfoClient.EventArgsTopMenu>(this.topMenu_EditStatusChanged);
            // 
            // ServiceCardForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(680, 480);
            this.Controls.Add(this.groupBox請求先);
            this.Controls.Add(this.groupBox納品先);
            this.Controls.Add(this.groupBox得意先);
            this.Controls.Add(this.button顧客情報);
            this.Controls.Add(this.textBox依頼備考);
            this.Controls.Add(this.label依頼備考);
            this.Controls.Add(this.textBox依頼内容);
            this.Controls.Add(this.label依頼内容);
            this.Controls.Add(this.textBox付属品);
            this.Controls.Add(this.label付属品);
            this.Controls.Add(this.textBoxシリアルNO);
            this.Controls.Add(this.labelシリアルNO);
            this.Controls.Add(this.textBox依頼件名);
            this.Controls.Add(this.label依頼件名);
            this.Controls.Add(this.comboBoxユニット分類);
            this.Controls.Add(this.labelユニット分類);
            this.Controls.Add(this.comboBox装置分類);
            this.Controls.Add(this.label装置分類);
            this.Controls.Add(this.textBox台数);
            this.Controls.Add(this.label台数);
            this.Controls.Add(this.comboBox製品分類);
            this.Controls.Add(this.label製品分類);
            this.Controls.Add(this.comboBox回答区分);
            this.Controls.Add(this.label回答区分);
            this.Controls.Add(this.comboBox対応区分);
            this.Controls.Add(this.label対応区分);
            this.Controls.Add(this.comboBox費用発生区分);
            this.Controls.Add(this.label費用発生区分);
            this.Controls.Add(this.comboBox見積時期区分);
            this.Controls.Add(this.label見積時期区分);
            this.Controls.Add(this.textBox受注NO);
            this.Controls.Add(this.label受注NO);
            this.Controls.Add(this.button修理契約日);
            this.Controls.Add(this.textBox修理契約日);
            this.Controls.Add(this.label修理契約日);
            this.Controls.Add(this.button修理品受入日);
            this.Controls.Add(this.textBox修理品受入日);
            this.Controls.Add(this.label修理品受入日);
            this.Controls.Add(this.comboBox営業担当);
            this.Controls.Add(this.label営業担当);
            this.Controls.Add(this.comboBox受付担当);
            this.Controls.Add(this.label受付担当);
            this.Controls.Add(this.textBox情報NO);
            this.Controls.Add(this.label情報NO);
            this.Controls.Add(this.topMenu);
            this.Icon = global::ServiceInfoClient.Properties.Resources.sim;
            this.Name = "ServiceCardForm";
            this.Text = "情報カード";
            this.Load += new System.EventHandler(this.Form_Load);
            this.groupBox得意先.ResumeLayout(false);
            this.groupBox得意先.PerformLayout();
            this.groupBox納品先.ResumeLayout(false);
            this.groupBox納品先.PerformLayout();
            this.groupBox請求先.ResumeLayout(false);
            this.groupBox請求先.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox得意先;
        private System.Windows.Forms.GroupBox groupBox納品先;
        private System.Windows.Forms.GroupBox groupBox請求先;
        private System.Windows.Forms.Label label情報NO;
        private System.Windows.Forms.TextBox textBox情報NO;
        private System.Windows.Forms.Label label受付担当;
        private System.Windows.Forms.ComboBox comboBox受付担当;
        private System.Windows.Forms.Label label営業担当;
        private System.Windows.Forms.ComboBox comboBox営業担当;
        private System.Windows.Forms.Label label修理品受入日;
        private System.Windows.Forms.TextBox textBox修理品受入日;
        private System.Windows.Forms.Button button修理品受入日;
        private System.Windows.Forms.Label label修理契約日;
        private System.Windows.Forms.TextBox textBox修理契約日;
        private System.Windows.Forms.Button button修理契約日;
        private System.Windows.Forms.Label label受注NO;
        private System.Windows.Forms.TextBox textBox受注NO;
        private System.Windows.Forms.Label label見積時期区分;
        private System.Windows.Forms.ComboBox comboBox見積時期区分;
        private System.Windows.Forms.Label label費用発生区分;
        private System.Windows.Forms.ComboBox comboBox費用発生区分;
        private System.Windows.Forms.Label label対応区分;
        private System.Windows.Forms.ComboBox comboBox対応区分;
        private System.Windows.Forms.Label label回答区分;
        private System.Windows.Forms.ComboBox comboBox回答区分;
        private System.Windows.Forms.Label label製品分類;
        private System.Windows.Forms.ComboBox comboBox製品分類;
        private System.Windows.Forms.Label label台数;
        private System.Windows.Forms.TextBox textBox台数;
        private System.Windows.Forms.Label label装置分類;
        private System.Windows.Forms.ComboBox comboBox装置分類;
        private System.Windows.Forms.Label labelユニット分類;
        private System.Windows.Forms.ComboBox comboBoxユニット分類;
        private System.Windows.Forms.Label label依頼件名;
        private System.Windows.Forms.TextBox textBox依頼件名;
        private System.Windows.Forms.Label labelシリアルNO;
        private System.Windows.Forms.TextBox textBoxシリアルNO;
        private System.Windows.Forms.Label label付属品;
        private System.Windows.Forms.TextBox textBox付属品;
        private System.Windows.Forms.Label label依頼内容;
        private System.Windows.Forms.TextBox textBox依頼内容;
        private System.Windows.Forms.Label label依頼備考;
        private System.Windows.Forms.TextBox textBox依頼備考;
        private System.Windows.Forms.Button button顧客情報;
        private System.Windows.Forms.TextBox textBox得意先CD;
        private System.Windows.Forms.TextBox textBox得意先;
        private System.Windows.Forms.TextBox textBox得意先部署;
        private System.Windows.Forms.TextBox textBox得意先担当者;
        private System.Windows.Forms.TextBox textBox得意先TEL;
        private System.Windows.Forms.TextBox textBox納品先CD;
        private System.Windows.Forms.TextBox textBox納品先;
        private System.Windows.Forms.TextBox textBox納品先部署;
        private System.Windows.Forms.TextBox textBox納品先担当者;
        private System.Windows.Forms.TextBox textBox納品先TEL;
        private System.Windows.Forms.TextBox textBox請求先CD;
        private System.Windows.Forms.TextBox textBox請求先;
        private System.Windows.Forms.TextBox textBox請求先部署;
        private System.Windows.Forms.TextBox textBox請求先担当者;
        private System.Windows.Forms.TextBox textBox請求先TEL;
        private TopMenu topMenu;
    }
}
