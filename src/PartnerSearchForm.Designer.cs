namespace ServiceInfoClient
{
    partial class PartnerSearchForm
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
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
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.labelCD = new System.Windows.Forms.Label();
            this.textBoxCD = new System.Windows.Forms.TextBox();
            this.label取引先 = new System.Windows.Forms.Label();
            this.textBox取引先 = new System.Windows.Forms.TextBox();
            this.buttonSearch = new System.Windows.Forms.Button();
            this.dataGridViewPartner = new System.Windows.Forms.DataGridView();
            this.ColumnCD = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column取引先 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column部署 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column住所1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnTEL = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewPartner)).BeginInit();
            this.SuspendLayout();
            // 
            // labelCD
            // 
            this.labelCD.AutoSize = true;
            this.labelCD.Location = new System.Drawing.Point(12, 15);
            this.labelCD.Name = "labelCD";
            this.labelCD.TabIndex = 0;
            this.labelCD.Text = "コード";
            // 
            // textBoxCD
            // 
            this.textBoxCD.Location = new System.Drawing.Point(60, 12);
            this.textBoxCD.MaxLength = 10;
            this.textBoxCD.Name = "textBoxCD";
            this.textBoxCD.Size = new System.Drawing.Size(80, 19);
            this.textBoxCD.TabIndex = 1;
            // 
            // label取引先
            // 
            this.label取引先.AutoSize = true;
            this.label取引先.Location = new System.Drawing.Point(155, 15);
            this.label取引先.Name = "label取引先";
            this.label取引先.TabIndex = 2;
            this.label取引先.Text = "取引先名";
            // 
            // textBox取引先
            // 
            this.textBox取引先.Location = new System.Drawing.Point(215, 12);
            this.textBox取引先.Name = "textBox取引先";
            this.textBox取引先.Size = new System.Drawing.Size(200, 19);
            this.textBox取引先.TabIndex = 3;
            // 
            // buttonSearch
            // 
            this.buttonSearch.Location = new System.Drawing.Point(425, 10);
            this.buttonSearch.Name = "buttonSearch";
            this.buttonSearch.Size = new System.Drawing.Size(60, 23);
            this.buttonSearch.TabIndex = 4;
            this.buttonSearch.Text = "検索";
            this.buttonSearch.UseVisualStyleBackColor = true;
            this.buttonSearch.Click += new System.EventHandler(this.buttonSearch_Click);
            // 
            // dataGridViewPartner
            // 
            this.dataGridViewPartner.AllowUserToAddRows = false;
            this.dataGridViewPartner.AllowUserToDeleteRows = false;
            this.dataGridViewPartner.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewPartner.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnCD,
            this.Column取引先,
            this.Column部署,
            this.Column住所1,
            this.ColumnTEL});
            this.dataGridViewPartner.Location = new System.Drawing.Point(12, 40);
            this.dataGridViewPartner.MultiSelect = false;
            this.dataGridViewPartner.Name = "dataGridViewPartner";
            this.dataGridViewPartner.ReadOnly = true;
            this.dataGridViewPartner.RowHeadersVisible = false;
            this.dataGridViewPartner.RowTemplate.Height = 21;
            this.dataGridViewPartner.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewPartner.Size = new System.Drawing.Size(560, 260);
            this.dataGridViewPartner.TabIndex = 5;
            this.dataGridViewPartner.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewPartner_CellDoubleClick);
            // 
            // ColumnCD
            // 
            this.ColumnCD.DataPropertyName = "取引先CD";
            this.ColumnCD.HeaderText = "コード";
            this.ColumnCD.Name = "ColumnCD";
            this.ColumnCD.Width = 70;
            // 
            // Column取引先
            // 
            this.Column取引先.DataPropertyName = "取引先";
            this.Column取引先.HeaderText = "取引先";
            this.Column取引先.Name = "Column取引先";
            this.Column取引先.Width = 150;
            // 
            // Column部署
            // 
            this.Column部署.DataPropertyName = "取引先部署";
            this.Column部署.HeaderText = "部署";
            this.Column部署.Name = "Column部署";
            this.Column部署.Width = 110;
            // 
            // Column住所1
            // 
            this.Column住所1.DataPropertyName = "取引先住所1";
            this.Column住所1.HeaderText = "住所";
            this.Column住所1.Name = "Column住所1";
            this.Column住所1.Width = 130;
            // 
            // ColumnTEL
            // 
            this.ColumnTEL.DataPropertyName = "取引先TEL";
            this.ColumnTEL.HeaderText = "TEL";
            this.ColumnTEL.Name = "ColumnTEL";
            this.ColumnTEL.Width = 90;
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOK.Location = new System.Drawing.Point(436, 310);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(60, 24);
            this.buttonOK.TabIndex = 6;
            this.buttonOK.Text = "選択";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.Location = new System.Drawing.Point(502, 310);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(70, 24);
            this.buttonCancel.TabIndex = 7;
            this.buttonCancel.Text = "キャンセル";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // PartnerSearchForm
            // 
            this.AcceptButton = this.buttonSearch;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(584, 346);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.dataGridViewPartner);
            this.Controls.Add(this.buttonSearch);
            this.Controls.Add(this.textBox取引先);
            this.Controls.Add(this.label取引先);
            this.Controls.Add(this.textBoxCD);
            this.Controls.Add(this.labelCD);
            this.Icon = global::ServiceInfoClient.Properties.Resources.sim;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PartnerSearchForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "取引先検索";
            this.Load += new System.EventHandler(this.Form_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewPartner)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelCD;
        private System.Windows.Forms.TextBox textBoxCD;
        private System.Windows.Forms.Label label取引先;
        private System.Windows.Forms.TextBox textBox取引先;
        private System.Windows.Forms.Button buttonSearch;
        private System.Windows.Forms.DataGridView dataGridViewPartner;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnCD;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column取引先;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column部署;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column住所1;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnTEL;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
    }
}
