using ServiceInfoClient.Properties;

namespace ServiceInfoClient
{
    partial class LoginForm
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.label担当者CD = new System.Windows.Forms.Label();
            this.textBox担当者CD = new System.Windows.Forms.TextBox();
            this.labelパスワード = new System.Windows.Forms.Label();
            this.textBoxパスワード = new System.Windows.Forms.TextBox();
            this.buttonログイン = new System.Windows.Forms.Button();
            this.buttonキャンセル = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label担当者CD
            // 
            this.label担当者CD.AutoSize = true;
            this.label担当者CD.Location = new System.Drawing.Point(12, 18);
            this.label担当者CD.Name = "label担当者CD";
            this.label担当者CD.Size = new System.Drawing.Size(77, 12);
            this.label担当者CD.TabIndex = 0;
            this.label担当者CD.Text = "担当者コード";
            // 
            // textBox担当者CD
            // 
            this.textBox担当者CD.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.textBox担当者CD.Location = new System.Drawing.Point(100, 15);
            this.textBox担当者CD.MaxLength = 4;
            this.textBox担当者CD.Name = "textBox担当者CD";
            this.textBox担当者CD.Size = new System.Drawing.Size(60, 19);
            this.textBox担当者CD.TabIndex = 1;
            // 
            // labelパスワード
            // 
            this.labelパスワード.AutoSize = true;
            this.labelパスワード.Location = new System.Drawing.Point(12, 48);
            this.labelパスワード.Name = "labelパスワード";
            this.labelパスワード.Size = new System.Drawing.Size(52, 12);
            this.labelパスワード.TabIndex = 2;
            this.labelパスワード.Text = "パスワード";
            // 
            // textBoxパスワード
            // 
            this.textBoxパスワード.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.textBoxパスワード.Location = new System.Drawing.Point(100, 45);
            this.textBoxパスワード.Name = "textBoxパスワード";
            this.textBoxパスワード.PasswordChar = '*';
            this.textBoxパスワード.Size = new System.Drawing.Size(160, 19);
            this.textBoxパスワード.TabIndex = 3;
            // 
            // buttonログイン
            // 
            this.buttonログイン.Location = new System.Drawing.Point(104, 80);
            this.buttonログイン.Name = "buttonログイン";
            this.buttonログイン.Size = new System.Drawing.Size(75, 24);
            this.buttonログイン.TabIndex = 4;
            this.buttonログイン.Text = "ログイン";
            this.buttonログイン.UseVisualStyleBackColor = true;
            this.buttonログイン.Click += new System.EventHandler(this.buttonログイン_Click);
            // 
            // buttonキャンセル
            // 
            this.buttonキャンセル.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonキャンセル.Location = new System.Drawing.Point(185, 80);
            this.buttonキャンセル.Name = "buttonキャンセル";
            this.buttonキャンセル.Size = new System.Drawing.Size(75, 24);
            this.buttonキャンセル.TabIndex = 5;
            this.buttonキャンセル.Text = "キャンセル";
            this.buttonキャンセル.UseVisualStyleBackColor = true;
            // 
            // LoginForm
            // 
            this.AcceptButton = this.buttonログイン;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonキャンセル;
            this.ClientSize = new System.Drawing.Size(276, 118);
            this.Controls.Add(this.label担当者CD);
            this.Controls.Add(this.textBox担当者CD);
            this.Controls.Add(this.labelパスワード);
            this.Controls.Add(this.textBoxパスワード);
            this.Controls.Add(this.buttonログイン);
            this.Controls.Add(this.buttonキャンセル);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = Resources.sim;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LoginForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ログイン";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label担当者CD;
        private System.Windows.Forms.TextBox textBox担当者CD;
        private System.Windows.Forms.Label labelパスワード;
        private System.Windows.Forms.TextBox textBoxパスワード;
        private System.Windows.Forms.Button buttonログイン;
        private System.Windows.Forms.Button buttonキャンセル;
    }
}
