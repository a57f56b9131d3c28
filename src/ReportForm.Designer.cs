namespace ServiceInfoClient
{
    partial class ReportForm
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
            this.label報告書NO = new System.Windows.Forms.Label();
            this.textBox報告書NO = new System.Windows.Forms.TextBox();
            this.label情報NO = new System.Windows.Forms.Label();
            this.textBox情報NO = new System.Windows.Forms.TextBox();
            this.label報告担当 = new System.Windows.Forms.Label();
            this.comboBox報告担当 = new System.Windows.Forms.ComboBox();
            this.label着手日 = new System.Windows.Forms.Label();
            this.textBox着手日 = new System.Windows.Forms.TextBox();
            this.button着手日 = new System.Windows.Forms.Button();
            this.label完了日 = new System.Windows.Forms.Label();
            this.textBox完了日 = new System.Windows.Forms.TextBox();
            this.button完了日 = new System.Windows.Forms.Button();
            this.label出荷日 = new System.Windows.Forms.Label();
            this.textBox出荷日 = new System.Windows.Forms.TextBox();
            this.button出荷日 = new System.Windows.Forms.Button();
            this.label不良区分 = new System.Windows.Forms.Label();
            this.comboBox不良区分 = new System.Windows.Forms.ComboBox();
            this.label故障部位 = new System.Windows.Forms.Label();
            this.comboBox故障部位 = new System.Windows.Forms.ComboBox();
            this.label故障部品 = new System.Windows.Forms.Label();
            this.comboBox故障部品 = new System.Windows.Forms.ComboBox();
            this.label故障原因 = new System.Windows.Forms.Label();
            this.comboBox故障原因 = new System.Windows.Forms.ComboBox();
            this.label検査結果 = new System.Windows.Forms.Label();
            this.comboBox検査結果 = new System.Windows.Forms.ComboBox();
            this.label状況 = new System.Windows.Forms.Label();
            this.textBox状況 = new System.Windows.Forms.TextBox();
            this.button状況 = new System.Windows.Forms.Button();
            this.label原因 = new System.Windows.Forms.Label();
            this.textBox原因 = new System.Windows.Forms.TextBox();
            this.button原因 = new System.Windows.Forms.Button();
            this.label処置 = new System.Windows.Forms.Label();
            this.textBox処置 = new System.Windows.Forms.TextBox();
            this.button処置 = new System.Windows.Forms.Button();
            this.groupBox作業内容 = new System.Windows.Forms.GroupBox();
            this.checkBox清掃 = new System.Windows.Forms.CheckBox();
            this.checkBox診断 = new System.Windows.Forms.CheckBox();
            this.checkBox交換 = new System.Windows.Forms.CheckBox();
            this.checkBox調整 = new System.Windows.Forms.CheckBox();
            this.checkBox確認 = new System.Windows.Forms.CheckBox();
            this.checkBox校正 = new System.Windows.Forms.CheckBox();
            this.checkBoxエージング = new System.Windows.Forms.CheckBox();
            this.checkBox温度試験 = new System.Windows.Forms.CheckBox();
            this.checkBoxその他 = new System.Windows.Forms.CheckBox();
            this.groupBox作業分類 = new System.Windows.Forms.GroupBox();
            this.checkBox修理 = new System.Windows.Forms.CheckBox();
            this.checkBox調査 = new System.Windows.Forms.CheckBox();
            this.checkBox増設 = new System.Windows.Forms.CheckBox();
            this.checkBox改造 = new System.Windows.Forms.CheckBox();
            this.checkBox校正1 = new System.Windows.Forms.CheckBox();
            this.checkBoxその他1 = new System.Windows.Forms.CheckBox();
            this.topMenu = new ServiceInfoClient.TopMenu();
            this.groupBox作業内容.SuspendLayout();
            this.groupBox作業分類.SuspendLayout();
            this.SuspendLayout();
            // 
            // label報告書NO
            // 
            this.label報告書NO.AutoSize = true;
            this.label報告書NO.Location = new System.Drawing.Point(12, 53);
            this.label報告書NO.Name = "label報告書NO";
            this.label報告書NO.Text = "報告書NO";
            this.label報告書NO.TabIndex = 1;
            // 
            // textBox報告書NO
            // 
            this.textBox報告書NO.Location = new System.Drawing.Point(90, 50);
            this.textBox報告書NO.Name = "textBox報告書NO";
            this.textBox報告書NO.MaxLength = 10;
            this.textBox報告書NO.Size = new System.Drawing.Size(100, 19);
            this.textBox報告書NO.TabIndex = 2;
            // 
            // label情報NO
            // 
            this.label情報NO.AutoSize = true;
            this.label情報NO.Location = new System.Drawing.Point(222, 53);
            this.label情報NO.Name = "label情報NO";
            this.label情報NO.Text = "情報NO";
            this.label情報NO.TabIndex = 3;
            // 
            // textBox情報NO
            // 
            this.textBox情報NO.Location = new System.Drawing.Point(300, 50);
            this.textBox情報NO.Name = "textBox情報NO";
            this.textBox情報NO.MaxLength = 10;
            this.textBox情報NO.Size = new System.Drawing.Size(100, 19);
            this.textBox情報NO.TabIndex = 4;
            // 
            // label報告担当
            // 
            this.label報告担当.AutoSize = true;
            this.label報告担当.Location = new System.Drawing.Point(442, 53);
            this.label報告担当.Name = "label報告担当";
            this.label報告担当.Text = "報告担当";
            this.label報告担当.TabIndex = 5;
            // 
            // comboBox報告担当
            // 
            this.comboBox報告担当.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox報告担当.Location = new System.Drawing.Point(520, 50);
            this.comboBox報告担当.Name = "comboBox報告担当";
            this.comboBox報告担当.Size = new System.Drawing.Size(140, 20);
            this.comboBox報告担当.KeyDown += new System.Windows.Forms.KeyEventHandler(this.comboBox_KeyDown);
            this.comboBox報告担当.TabIndex = 6;
            // 
            // label着手日
            // 
            this.label着手日.AutoSize = true;
            this.label着手日.Location = new System.Drawing.Point(12, 79);
            this.label着手日.Name = "label着手日";
            this.label着手日.Text = "着手日";
            this.label着手日.TabIndex = 7;
            // 
            // textBox着手日
            // 
            this.textBox着手日.Location = new System.Drawing.Point(90, 76);
            this.textBox着手日.Name = "textBox着手日";
            this.textBox着手日.Size = new System.Drawing.Size(80, 19);
            this.textBox着手日.TabIndex = 8;
            // 
            // button着手日
            // 
            this.button着手日.Location = new System.Drawing.Point(172, 75);
            this.button着手日.Name = "button着手日";
            this.button着手日.Size = new System.Drawing.Size(24, 21);
            this.button着手日.Text = "…";
            this.button着手日.UseVisualStyleBackColor = true;
            this.button着手日.Click += new System.EventHandler(this.button日付_Click);
            this.button着手日.TabIndex = 9;
            // 
            // label完了日
            // 
            this.label完了日.AutoSize = true;
            this.label完了日.Location = new System.Drawing.Point(222, 79);
            this.label完了日.Name = "label完了日";
            this.label完了日.Text = "完了日";
            this.label完了日.TabIndex = 10;
            // 
            // textBox完了日
            // 
            this.textBox完了日.Location = new System.Drawing.Point(300, 76);
            this.textBox完了日.Name = "textBox完了日";
            this.textBox完了日.Size = new System.Drawing.Size(80, 19);
            this.textBox完了日.TabIndex = 11;
            // 
            // button完了日
            // 
            this.button完了日.Location = new System.Drawing.Point(382, 75);
            this.button完了日.Name = "button完了日";
            this.button完了日.Size = new System.Drawing.Size(24, 21);
            this.button完了日.Text = "…";
            this.button完了日.UseVisualStyleBackColor = true;
            this.button完了日.Click += new System.EventHandler(this.button日付_Click);
            this.button完了日.TabIndex = 12;
            // 
            // label出荷日
            // 
            this.label出荷日.AutoSize = true;
            this.label出荷日.Location = new System.Drawing.Point(442, 79);
            this.label出荷日.Name = "label出荷日";
            this.label出荷日.Text = "出荷日";
            this.label出荷日.TabIndex = 13;
            // 
            // textBox出荷日
            // 
            this.textBox出荷日.Location = new System.Drawing.Point(520, 76);
            this.textBox出荷日.Name = "textBox出荷日";
            this.textBox出荷日.Size = new System.Drawing.Size(80, 19);
            this.textBox出荷日.TabIndex = 14;
            // 
            // button出荷日
            // 
            this.button出荷日.Location = new System.Drawing.Point(602, 75);
            this.button出荷日.Name = "button出荷日";
            this.button出荷日.Size = new System.Drawing.Size(24, 21);
            this.button出荷日.Text = "…";
            this.button出荷日.UseVisualStyleBackColor = true;
            this.button出荷日.Click += new System.EventHandler(this.button日付_Click);
            this.button出荷日.TabIndex = 15;
            // 
            // label不良区分
            // 
            this.label不良区分.AutoSize = true;
            this.label不良区分.Location = new System.Drawing.Point(12, 105);
            this.label不良区分.Name = "label不良区分";
            this.label不良区分.Text = "不良区分";
            this.label不良区分.TabIndex = 16;
            // 
            // comboBox不良区分
            // 
            this.comboBox不良区分.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox不良区分.Location = new System.Drawing.Point(90, 102);
            this.comboBox不良区分.Name = "comboBox不良区分";
            this.comboBox不良区分.Size = new System.Drawing.Size(120, 20);
            this.comboBox不良区分.KeyDown += new System.Windows.Forms.KeyEventHandler(this.comboBox_KeyDown);
            this.comboBox不良区分.TabIndex = 17;
            // 
            // label故障部位
            // 
            this.label故障部位.AutoSize = true;
            this.label故障部位.Location = new System.Drawing.Point(222, 105);
            this.label故障部位.Name = "label故障部位";
            this.label故障部位.Text = "故障部位";
            this.label故障部位.TabIndex = 18;
            // 
            // comboBox故障部位
            // 
            this.comboBox故障部位.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox故障部位.Location = new System.Drawing.Point(300, 102);
            this.comboBox故障部位.Name = "comboBox故障部位";
            this.comboBox故障部位.Size = new System.Drawing.Size(120, 20);
            this.comboBox故障部位.KeyDown += new System.Windows.Forms.KeyEventHandler(this.comboBox_KeyDown);
            this.comboBox故障部位.TabIndex = 19;
            // 
            // label故障部品
            // 
            this.label故障部品.AutoSize = true;
            this.label故障部品.Location = new System.Drawing.Point(442, 105);
            this.label故障部品.Name = "label故障部品";
            this.label故障部品.Text = "故障部品";
            this.label故障部品.TabIndex = 20;
            // 
            // comboBox故障部品
            // 
            this.comboBox故障部品.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox故障部品.Location = new System.Drawing.Point(520, 102);
            this.comboBox故障部品.Name = "comboBox故障部品";
            this.comboBox故障部品.Size = new System.Drawing.Size(140, 20);
            this.comboBox故障部品.KeyDown += new System.Windows.Forms.KeyEventHandler(this.comboBox_KeyDown);
            this.comboBox故障部品.TabIndex = 21;
            // 
            // label故障原因
            // 
            this.label故障原因.AutoSize = true;
            this.label故障原因.Location = new System.Drawing.Point(12, 131);
            this.label故障原因.Name = "label故障原因";
            this.label故障原因.Text = "故障原因";
            this.label故障原因.TabIndex = 22;
            // 
            // comboBox故障原因
            // 
            this.comboBox故障原因.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox故障原因.Location = new System.Drawing.Point(90, 128);
            this.comboBox故障原因.Name = "comboBox故障原因";
            this.comboBox故障原因.Size = new System.Drawing.Size(120, 20);
            this.comboBox故障原因.KeyDown += new System.Windows.Forms.KeyEventHandler(this.comboBox_KeyDown);
            this.comboBox故障原因.TabIndex = 23;
            // 
            // label検査結果
            // 
            this.label検査結果.AutoSize = true;
            this.label検査結果.Location = new System.Drawing.Point(222, 131);
            this.label検査結果.Name = "label検査結果";
            this.label検査結果.Text = "検査結果";
            this.label検査結果.TabIndex = 24;
            // 
            // comboBox検査結果
            // 
            this.comboBox検査結果.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox検査結果.Location = new System.Drawing.Point(300, 128);
            this.comboBox検査結果.Name = "comboBox検査結果";
            this.comboBox検査結果.Size = new System.Drawing.Size(120, 20);
            this.comboBox検査結果.KeyDown += new System.Windows.Forms.KeyEventHandler(this.comboBox_KeyDown);
            this.comboBox検査結果.TabIndex = 25;
            // 
            // label状況
            // 
            this.label状況.AutoSize = true;
            this.label状況.Location = new System.Drawing.Point(12, 159);
            this.label状況.Name = "label状況";
            this.label状況.Text = "状況";
            this.label状況.TabIndex = 26;
            // 
            // textBox状況
            // 
            this.textBox状況.Location = new System.Drawing.Point(90, 156);
            this.textBox状況.Name = "textBox状況";
            this.textBox状況.MaxLength = 2000;
            this.textBox状況.Multiline = true;
            this.textBox状況.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox状況.Size = new System.Drawing.Size(540, 70);
            this.textBox状況.TabIndex = 27;
            // 
            // button状況
            // 
            this.button状況.Location = new System.Drawing.Point(636, 155);
            this.button状況.Name = "button状況";
            this.button状況.Size = new System.Drawing.Size(24, 21);
            this.button状況.Text = "…";
            this.button状況.UseVisualStyleBackColor = true;
            this.button状況.Click += new System.EventHandler(this.button項目拡大_Click);
            this.button状況.TabIndex = 28;
            // 
            // label原因
            // 
            this.label原因.AutoSize = true;
            this.label原因.Location = new System.Drawing.Point(12, 235);
            this.label原因.Name = "label原因";
            this.label原因.Text = "原因";
            this.label原因.TabIndex = 29;
            // 
            // textBox原因
            // 
            this.textBox原因.Location = new System.Drawing.Point(90, 232);
            this.textBox原因.Name = "textBox原因";
            this.textBox原因.MaxLength = 2000;
            this.textBox原因.Multiline = true;
            this.textBox原因.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox原因.Size = new System.Drawing.Size(540, 70);
            this.textBox原因.TabIndex = 30;
            // 
            // button原因
            // 
            this.button原因.Location = new System.Drawing.Point(636, 231);
            this.button原因.Name = "button原因";
            this.button原因.Size = new System.Drawing.Size(24, 21);
            this.button原因.Text = "…";
            this.button原因.UseVisualStyleBackColor = true;
            this.button原因.Click += new System.EventHandler(this.button項目拡大_Click);
            this.button原因.TabIndex = 31;
            // 
            // label処置
            // 
            this.label処置.AutoSize = true;
            this.label処置.Location = new System.Drawing.Point(12, 311);
            this.label処置.Name = "label処置";
            this.label処置.Text = "処置";
            this.label処置.TabIndex = 32;
            // 
            // textBox処置
            // 
            this.textBox処置.Location = new System.Drawing.Point(90, 308);
            this.textBox処置.Name = "textBox処置";
            this.textBox処置.MaxLength = 2000;
            this.textBox処置.Multiline = true;
            this.textBox処置.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox処置.Size = new System.Drawing.Size(540, 70);
            this.textBox処置.TabIndex = 33;
            // 
            // button処置
            // 
            this.button処置.Location = new System.Drawing.Point(636, 307);
            this.button処置.Name = "button処置";
            this.button処置.Size = new System.Drawing.Size(24, 21);
            this.button処置.Text = "…";
            this.button処置.UseVisualStyleBackColor = true;
            this.button処置.Click += new System.EventHandler(this.button項目拡大_Click);
            this.button処置.TabIndex = 34;
            // 
            // groupBox作業内容
            // 
            this.groupBox作業内容.Controls.Add(this.checkBox清掃);
            this.groupBox作業内容.Controls.Add(this.checkBox診断);
            this.groupBox作業内容.Controls.Add(this.checkBox交換);
            this.groupBox作業内容.Controls.Add(this.checkBox調整);
            this.groupBox作業内容.Controls.Add(this.checkBox確認);
            this.groupBox作業内容.Controls.Add(this.checkBox校正);
            this.groupBox作業内容.Controls.Add(this.checkBoxエージング);
            this.groupBox作業内容.Controls.Add(this.checkBox温度試験);
            this.groupBox作業内容.Controls.Add(this.checkBoxその他);
            this.groupBox作業内容.Location = new System.Drawing.Point(12, 384);
            this.groupBox作業内容.Name = "groupBox作業内容";
            this.groupBox作業内容.Size = new System.Drawing.Size(656, 44);
            this.groupBox作業内容.TabStop = false;
            this.groupBox作業内容.Text = "作業内容";
            this.groupBox作業内容.TabIndex = 35;
            // 
            // checkBox清掃
            // 
            this.checkBox清掃.AutoSize = true;
            this.checkBox清掃.Location = new System.Drawing.Point(10, 18);
            this.checkBox清掃.Name = "checkBox清掃";
            this.checkBox清掃.Text = "清掃";
            this.checkBox清掃.UseVisualStyleBackColor = true;
            this.checkBox清掃.TabIndex = 36;
            // 
            // checkBox診断
            // 
            this.checkBox診断.AutoSize = true;
            this.checkBox診断.Location = new System.Drawing.Point(75, 18);
            this.checkBox診断.Name = "checkBox診断";
            this.checkBox診断.Text = "診断";
            this.checkBox診断.UseVisualStyleBackColor = true;
            this.checkBox診断.TabIndex = 37;
            // 
            // checkBox交換
            // 
            this.checkBox交換.AutoSize = true;
            this.checkBox交換.Location = new System.Drawing.Point(140, 18);
            this.checkBox交換.Name = "checkBox交換";
            this.checkBox交換.Text = "交換";
            this.checkBox交換.UseVisualStyleBackColor = true;
            this.checkBox交換.TabIndex = 38;
            // 
            // checkBox調整
            // 
            this.checkBox調整.AutoSize = true;
            this.checkBox調整.Location = new System.Drawing.Point(205, 18);
            this.checkBox調整.Name = "checkBox調整";
            this.checkBox調整.Text = "調整";
            this.checkBox調整.UseVisualStyleBackColor = true;
            this.checkBox調整.TabIndex = 39;
            // 
            // checkBox確認
            // 
            this.checkBox確認.AutoSize = true;
            this.checkBox確認.Location = new System.Drawing.Point(270, 18);
            this.checkBox確認.Name = "checkBox確認";
            this.checkBox確認.Text = "確認";
            this.checkBox確認.UseVisualStyleBackColor = true;
            this.checkBox確認.TabIndex = 40;
            // 
            // checkBox校正
            // 
            this.checkBox校正.AutoSize = true;
            this.checkBox校正.Location = new System.Drawing.Point(335, 18);
            this.checkBox校正.Name = "checkBox校正";
            this.checkBox校正.Text = "校正";
            this.checkBox校正.UseVisualStyleBackColor = true;
            this.checkBox校正.TabIndex = 41;
            // 
            // checkBoxエージング
            // 
            this.checkBoxエージング.AutoSize = true;
            this.checkBoxエージング.Location = new System.Drawing.Point(400, 18);
            this.checkBoxエージング.Name = "checkBoxエージング";
            this.checkBoxエージング.Text = "エージング";
            this.checkBoxエージング.UseVisualStyleBackColor = true;
            this.checkBoxエージング.TabIndex = 42;
            // 
            // checkBox温度試験
            // 
            this.checkBox温度試験.AutoSize = true;
            this.checkBox温度試験.Location = new System.Drawing.Point(498, 18);
            this.checkBox温度試験.Name = "checkBox温度試験";
            this.checkBox温度試験.Text = "温度試験";
            this.checkBox温度試験.UseVisualStyleBackColor = true;
            this.checkBox温度試験.TabIndex = 43;
            // 
            // checkBoxその他
            // 
            this.checkBoxその他.AutoSize = true;
            this.checkBoxその他.Location = new System.Drawing.Point(585, 18);
            this.checkBoxその他.Name = "checkBoxその他";
            this.checkBoxその他.Text = "その他";
            this.checkBoxその他.UseVisualStyleBackColor = true;
            this.checkBoxその他.TabIndex = 44;
            // 
            // groupBox作業分類
            // 
            this.groupBox作業分類.Controls.Add(this.checkBox修理);
            this.groupBox作業分類.Controls.Add(this.checkBox調査);
            this.groupBox作業分類.Controls.Add(this.checkBox増設);
            this.groupBox作業分類.Controls.Add(this.checkBox改造);
            this.groupBox作業分類.Controls.Add(this.checkBox校正1);
            this.groupBox作業分類.Controls.Add(this.checkBoxその他1);
            this.groupBox作業分類.Location = new System.Drawing.Point(12, 434);
            this.groupBox作業分類.Name = "groupBox作業分類";
            this.groupBox作業分類.Size = new System.Drawing.Size(656, 44);
            this.groupBox作業分類.TabStop = false;
            this.groupBox作業分類.Text = "作業分類";
            this.groupBox作業分類.TabIndex = 45;
            // 
            // checkBox修理
            // 
            this.checkBox修理.AutoSize = true;
            this.checkBox修理.Location = new System.Drawing.Point(10, 18);
            this.checkBox修理.Name = "checkBox修理";
            this.checkBox修理.Text = "修理";
            this.checkBox修理.UseVisualStyleBackColor = true;
            this.checkBox修理.TabIndex = 46;
            // 
            // checkBox調査
            // 
            this.checkBox調査.AutoSize = true;
            this.checkBox調査.Location = new System.Drawing.Point(75, 18);
            this.checkBox調査.Name = "checkBox調査";
            this.checkBox調査.Text = "調査";
            this.checkBox調査.UseVisualStyleBackColor = true;
            this.checkBox調査.TabIndex = 47;
            // 
            // checkBox増設
            // 
            this.checkBox増設.AutoSize = true;
            this.checkBox増設.Location = new System.Drawing.Point(140, 18);
            this.checkBox増設.Name = "checkBox増設";
            this.checkBox増設.Text = "増設";
            this.checkBox増設.UseVisualStyleBackColor = true;
            this.checkBox増設.TabIndex = 48;
            // 
            // checkBox改造
            // 
            this.checkBox改造.AutoSize = true;
            this.checkBox改造.Location = new System.Drawing.Point(205, 18);
            this.checkBox改造.Name = "checkBox改造";
            this.checkBox改造.Text = "改造";
            this.checkBox改造.UseVisualStyleBackColor = true;
            this.checkBox改造.TabIndex = 49;
            // 
            // checkBox校正1
            // 
            this.checkBox校正1.AutoSize = true;
            this.checkBox校正1.Location = new System.Drawing.Point(270, 18);
            this.checkBox校正1.Name = "checkBox校正1";
            this.checkBox校正1.Text = "校正";
            this.checkBox校正1.UseVisualStyleBackColor = true;
            this.checkBox校正1.TabIndex = 50;
            // 
            // checkBoxその他1
            // 
            this.checkBoxその他1.AutoSize = true;
            this.checkBoxその他1.Location = new System.Drawing.Point(335, 18);
            this.checkBoxその他1.Name = "checkBoxその他1";
            this.checkBoxその他1.Text = "その他";
            this.checkBoxその他1.UseVisualStyleBackColor = true;
            this.checkBoxその他1.TabIndex = 51;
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
            this.topMenu.EnabledPrint = true;
            this.topMenu.EnabledReflesh = true;
            this.topMenu.EnabledRegist = false;
            this.topMenu.EnabledRemove = true;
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
            this.topMenu.VisiblePrint = true;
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
            this.topMenu.ClickPrint += new System.EventHandler<ServiceInfoClient.EventArgsTopMenu>(this.topMenu_ClickPrint);
            this.topMenu.ClickSearch += new System.EventHandler<ServiceInfoClient.EventArgsTopMenu>(this.topMenu_ClickSearch);
            this.topMenu.ClickFirst += new System.EventHandler<ServiceInfoClient.EventArgsTopMenu>(this.topMenu_ClickFirst);
            this.topMenu.ClickPrev += new System.EventHandler<ServiceInfoClient.EventArgsTopMenu>(this.topMenu_ClickPrev);
            this.topMenu.ClickNext += new System.EventHandler<ServiceInfoClient.EventArgsTopMenu>(this.topMenu_ClickNext);
            this.topMenu.ClickLast += new System.EventHandler<ServiceInfoClient.EventArgsTopMenu>(this.topMenu_ClickLast);
            this.topMenu.EditStatusChanged += new System.EventHandler<ServiceInfoClient.EventArgsTopMenu>(this.topMenu_EditStatusChanged);
            // 
            // ReportForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(680, 490);
            this.Controls.Add(this.groupBox作業分類);
            this.Controls.Add(this.groupBox作業内容);
            this.Controls.Add(this.button処置);
            this.Controls.Add(this.textBox処置);
            this.Controls.Add(this.label処置);
            this.Controls.Add(this.button原因);
            this.Controls.Add(this.textBox原因);
            this.Controls.Add(this.label原因);
            this.Controls.Add(this.button状況);
            this.Controls.Add(this.textBox状況);
            this.Controls.Add(this.label状況);
            this.Controls.Add(this.comboBox検査結果);
            this.Controls.Add(this.label検査結果);
            this.Controls.Add(this.comboBox故障原因);
            this.Controls.Add(this.label故障原因);
            this.Controls.Add(this.comboBox故障部品);
            this.Controls.Add(this.label故障部品);
            this.Controls.Add(this.comboBox故障部位);
            this.Controls.Add(this.label故障部位);
            this.Controls.Add(this.comboBox不良区分);
            this.Controls.Add(this.label不良区分);
            this.Controls.Add(this.button出荷日);
            this.Controls.Add(this.textBox出荷日);
            this.Controls.Add(this.label出荷日);
            this.Controls.Add(this.button完了日);
            this.Controls.Add(this.textBox完了日);
            this.Controls.Add(this.label完了日);
            this.Controls.Add(this.button着手日);
            this.Controls.Add(this.textBox着手日);
            this.Controls.Add(this.label着手日);
            this.Controls.Add(this.comboBox報告担当);
            this.Controls.Add(this.label報告担当);
            this.Controls.Add(this.textBox情報NO);
            this.Controls.Add(this.label情報NO);
            this.Controls.Add(this.textBox報告書NO);
            this.Controls.Add(this.label報告書NO);
            this.Controls.Add(this.topMenu);
            this.Icon = global::ServiceInfoClient.Properties.Resources.sim;
            this.Name = "ReportForm";
            this.Text = "報告書";
            this.Load += new System.EventHandler(this.Form_Load);
            this.groupBox作業内容.ResumeLayout(false);
            this.groupBox作業内容.PerformLayout();
            this.groupBox作業分類.ResumeLayout(false);
            this.groupBox作業分類.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label報告書NO;
        private System.Windows.Forms.TextBox textBox報告書NO;
        private System.Windows.Forms.Label label情報NO;
        private System.Windows.Forms.TextBox textBox情報NO;
        private System.Windows.Forms.Label label報告担当;
        private System.Windows.Forms.ComboBox comboBox報告担当;
        private System.Windows.Forms.Label label着手日;
        private System.Windows.Forms.TextBox textBox着手日;
        private System.Windows.Forms.Button button着手日;
        private System.Windows.Forms.Label label完了日;
        private System.Windows.Forms.TextBox textBox完了日;
        private System.Windows.Forms.Button button完了日;
        private System.Windows.Forms.Label label出荷日;
        private System.Windows.Forms.TextBox textBox出荷日;
        private System.Windows.Forms.Button button出荷日;
        private System.Windows.Forms.Label label不良区分;
        private System.Windows.Forms.ComboBox comboBox不良区分;
        private System.Windows.Forms.Label label故障部位;
        private System.Windows.Forms.ComboBox comboBox故障部位;
        private System.Windows.Forms.Label label故障部品;
        private System.Windows.Forms.ComboBox comboBox故障部品;
        private System.Windows.Forms.Label label故障原因;
        private System.Windows.Forms.ComboBox comboBox故障原因;
        private System.Windows.Forms.Label label検査結果;
        private System.Windows.Forms.ComboBox comboBox検査結果;
        private System.Windows.Forms.Label label状況;
        private System.Windows.Forms.TextBox textBox状況;
        private System.Windows.Forms.Button button状況;
        private System.Windows.Forms.Label label原因;
        private System.Windows.Forms.TextBox textBox原因;
        private System.Windows.Forms.Button button原因;
        private System.Windows.Forms.Label label処置;
        private System.Windows.Forms.TextBox textBox処置;
        private System.Windows.Forms.Button button処置;
        private System.Windows.Forms.GroupBox groupBox作業内容;
        private System.Windows.Forms.CheckBox checkBox清掃;
        private System.Windows.Forms.CheckBox checkBox診断;
        private System.Windows.Forms.CheckBox checkBox交換;
        private System.Windows.Forms.CheckBox checkBox調整;
        private System.Windows.Forms.CheckBox checkBox確認;
        private System.Windows.Forms.CheckBox checkBox校正;
        private System.Windows.Forms.CheckBox checkBoxエージング;
        private System.Windows.Forms.CheckBox checkBox温度試験;
        private System.Windows.Forms.CheckBox checkBoxその他;
        private System.Windows.Forms.GroupBox groupBox作業分類;
        private System.Windows.Forms.CheckBox checkBox修理;
        private System.Windows.Forms.CheckBox checkBox調査;
        private System.Windows.Forms.CheckBox checkBox増設;
        private System.Windows.Forms.CheckBox checkBox改造;
        private System.Windows.Forms.CheckBox checkBox校正1;
        private System.Windows.Forms.CheckBox checkBoxその他1;
        private TopMenu topMenu;
    }
}
