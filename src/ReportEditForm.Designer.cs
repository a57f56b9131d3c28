using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlServerCe;

namespace ServiceInfoClient
{
	partial class ReportEditForm
	{
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

		void InitializeComponent()
		{
            this.buttonキャンセル = new System.Windows.Forms.Button();
            this.button更新 = new System.Windows.Forms.Button();
            this.tabControl項目拡大 = new System.Windows.Forms.TabControl();
            this.tabPage不具合 = new System.Windows.Forms.TabPage();
            this.tabPage原因 = new System.Windows.Forms.TabPage();
            this.tabPage処置 = new System.Windows.Forms.TabPage();
            this.textBox状況 = new System.Windows.Forms.TextBox();
            this.textBox原因 = new System.Windows.Forms.TextBox();
            this.textBox処置 = new System.Windows.Forms.TextBox();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.tabControl項目拡大.SuspendLayout();
            this.tabPage不具合.SuspendLayout();
            this.tabPage原因.SuspendLayout();
            this.tabPage処置.SuspendLayout();
            this.panelBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonキャンセル
            // 
            this.buttonキャンセル.Location = new System.Drawing.Point(227, 7);
            this.buttonキャンセル.Name = "buttonキャンセル";
            this.buttonキャンセル.Size = new System.Drawing.Size(64, 24);
            this.buttonキャンセル.TabIndex = 14;
            this.buttonキャンセル.Text = "キャンセル";
            this.buttonキャンセル.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonキャンセル.UseVisualStyleBackColor = true;
            this.buttonキャンセル.Click += new System.EventHandler(this.buttonキャンセル_Click);
            // 
            // button更新
            // 
            this.button更新.Location = new System.Drawing.Point(337, 7);
            this.button更新.Name = "button更新";
            this.button更新.Size = new System.Drawing.Size(55, 24);
            this.button更新.TabIndex = 13;
            this.button更新.Text = "完了";
            this.button更新.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.button更新.UseVisualStyleBackColor = true;
            this.button更新.Click += new System.EventHandler(this.button更新_Click);
            // 
            // tabControl項目拡大
            // 
            this.tabControl項目拡大.Controls.Add(this.tabPage不具合);
            this.tabControl項目拡大.Controls.Add(this.tabPage原因);
            this.tabControl項目拡大.Controls.Add(this.tabPage処置);
            this.tabControl項目拡大.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl項目拡大.Location = new System.Drawing.Point(0, 0);
            this.tabControl項目拡大.Name = "tabControl項目拡大";
            this.tabControl項目拡大.SelectedIndex = 0;
            this.tabControl項目拡大.Size = new System.Drawing.Size(404, 383);
            this.tabControl項目拡大.TabIndex = 15;
            // 
            // tabPage不具合
            // 
            this.tabPage不具合.Controls.Add(this.textBox状況);
            this.tabPage不具合.Location = new System.Drawing.Point(4, 22);
            this.tabPage不具合.Name = "tabPage不具合";
            this.tabPage不具合.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage不具合.Size = new System.Drawing.Size(396, 357);
            this.tabPage不具合.TabIndex = 0;
            this.tabPage不具合.Text = "不具合状況";
            this.tabPage不具合.UseVisualStyleBackColor = true;
            // 
            // tabPage原因
            // 
            this.tabPage原因.Controls.Add(this.textBox原因);
            this.tabPage原因.Location = new System.Drawing.Point(4, 22);
            this.tabPage原因.Name = "tabPage原因";
            this.tabPage原因.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage原因.Size = new System.Drawing.Size(396, 398);
            this.tabPage原因.TabIndex = 1;
            this.tabPage原因.Text = "原因";
            this.tabPage原因.UseVisualStyleBackColor = true;
            // 
            // tabPage処置
            // 
            this.tabPage処置.Controls.Add(this.textBox処置);
            this.tabPage処置.Location = new System.Drawing.Point(4, 22);
            this.tabPage処置.Name = "tabPage処置";
            this.tabPage処置.Size = new System.Drawing.Size(396, 398);
            this.tabPage処置.TabIndex = 2;
            this.tabPage処置.Text = "処置内容";
            this.tabPage処置.UseVisualStyleBackColor = true;
            // 
            // textBox状況
            // 
            this.textBox状況.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox状況.Location = new System.Drawing.Point(3, 3);
            this.textBox状況.Multiline = true;
            this.textBox状況.Name = "textBox状況";
            this.textBox状況.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBox状況.Size = new System.Drawing.Size(390, 351);
            this.textBox状況.TabIndex = 0;
            // 
            // textBox原因
            // 
            this.textBox原因.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox原因.Location = new System.Drawing.Point(3, 3);
            this.textBox原因.Multiline = true;
            this.textBox原因.Name = "textBox原因";
            this.textBox原因.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBox原因.Size = new System.Drawing.Size(390, 392);
            this.textBox原因.TabIndex = 0;
            // 
            // textBox処置
            // 
            this.textBox処置.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox処置.Location = new System.Drawing.Point(0, 0);
            this.textBox処置.Multiline = true;
            this.textBox処置.Name = "textBox処置";
            this.textBox処置.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBox処置.Size = new System.Drawing.Size(396, 398);
            this.textBox処置.TabIndex = 0;
            // 
            // panelBottom
            // 
            this.panelBottom.Controls.Add(this.button更新);
            this.panelBottom.Controls.Add(this.buttonキャンセル);
            this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBottom.Location = new System.Drawing.Point(0, 383);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new System.Drawing.Size(404, 41);
            this.panelBottom.TabIndex = 16;
            // 
            // ReportEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(404, 424);
            this.Controls.Add(this.tabControl項目拡大);
            this.Controls.Add(this.panelBottom);
            this.Icon = global::ServiceInfoClient.Properties.Resources.sim;
            this.Name = "ReportEditForm";
            this.Text = "報告書作成";
            this.Load += new System.EventHandler(this.ReportEditForm_Load);
            this.tabControl項目拡大.ResumeLayout(false);
            this.tabPage不具合.ResumeLayout(false);
            this.tabPage不具合.PerformLayout();
            this.tabPage原因.ResumeLayout(false);
            this.tabPage原因.PerformLayout();
            this.tabPage処置.ResumeLayout(false);
            this.tabPage処置.PerformLayout();
            this.panelBottom.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Button buttonキャンセル;
        private System.Windows.Forms.Button button更新;
        private System.Windows.Forms.TabControl tabControl項目拡大;
        private System.Windows.Forms.TabPage tabPage不具合;
        private System.Windows.Forms.TabPage tabPage原因;
        private System.Windows.Forms.TabPage tabPage処置;
        private System.Windows.Forms.Panel panelBottom;
        private System.Windows.Forms.TextBox textBox状況;
        private System.Windows.Forms.TextBox textBox原因;
        private System.Windows.Forms.TextBox textBox処置;


	}
}
