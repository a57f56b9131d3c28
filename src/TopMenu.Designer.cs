using System.Windows.Forms;
using ServiceInfoClient.Properties;
namespace ServiceInfoClient
{
    partial class TopMenu
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ToolStripButton toolStripButtonNew;
        private System.Windows.Forms.ToolStripButton toolStripButtonEdit;
        private System.Windows.Forms.ToolStripButton toolStripButtonRemove;
        private System.Windows.Forms.ToolStripButton toolStripButtonRegist;
        private System.Windows.Forms.ToolStripButton toolStripButtonCansel;
        private System.Windows.Forms.ToolStripButton toolStripButtonReflesh;
        private System.Windows.Forms.ToolStripButton toolStripButtonPrint;
        private System.Windows.Forms.ToolStripButton toolStripButtonSearch;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparatorSpearate;
        private System.Windows.Forms.ToolStripButton toolStripButtonFirst;
        private System.Windows.Forms.ToolStripButton toolStripButtonPrev;
        private System.Windows.Forms.ToolStripButton toolStripButtonNext;
        private System.Windows.Forms.ToolStripButton toolStripButtonLast;
        public System.Windows.Forms.ToolStrip toolStripMenu;
        /// <summary>
        /// 使用されているリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose( bool disposing )
        {
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }
        #region コンポーネント デザイナーで生成されたコード
        /// <summary> 
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TopMenu));
            this.toolStripMenu = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonNew = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonEdit = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonRemove = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonRegist = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonCansel = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonReflesh = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonPrint = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonSearch = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparatorSpearate = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonFirst = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonPrev = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonNext = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonLast = new System.Windows.Forms.ToolStripButton();
            this.toolStripMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripMenu
            // 
            this.toolStripMenu.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.toolStripMenu.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonNew,
            this.toolStripButtonEdit,
            this.toolStripButtonRemove,
            this.toolStripButtonRegist,
            this.toolStripButtonCansel,
            this.toolStripButtonReflesh,
            this.toolStripButtonPrint,
            this.toolStripButtonSearch,
            this.toolStripSeparatorSpearate,
            this.toolStripButtonFirst,
            this.toolStripButtonPrev,
            this.toolStripButtonNext,
            this.toolStripButtonLast});
            this.toolStripMenu.Location = new System.Drawing.Point(0, 0);
            this.toolStripMenu.Name = "toolStripMenu";
            this.toolStripMenu.Padding = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.toolStripMenu.Size = new System.Drawing.Size(620, 41);
            this.toolStripMenu.TabIndex = 0;
            // 
            // toolStripButtonNew
            // 
            this.toolStripButtonNew.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonNew.Image")));
            this.toolStripButtonNew.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonNew.Margin = new System.Windows.Forms.Padding(5, 1, 5, 2);
            this.toolStripButtonNew.Name = "toolStripButtonNew";
            this.toolStripButtonNew.Size = new System.Drawing.Size(33, 32);
            this.toolStripButtonNew.Text = "新規";
            this.toolStripButtonNew.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // toolStripButtonEdit
            // 
            this.toolStripButtonEdit.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonEdit.Image")));
            this.toolStripButtonEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonEdit.Margin = new System.Windows.Forms.Padding(5, 1, 5, 2);
            this.toolStripButtonEdit.Name = "toolStripButtonEdit";
            this.toolStripButtonEdit.Size = new System.Drawing.Size(33, 32);
            this.toolStripButtonEdit.Text = "編集";
            this.toolStripButtonEdit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButtonEdit.Click += new System.EventHandler(this.toolStripButtonEdit_Click);
            // 
            // toolStripButtonRemove
            // 
            this.toolStripButtonRemove.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonRemove.Image")));
            this.toolStripButtonRemove.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonRemove.Margin = new System.Windows.Forms.Padding(5, 1, 5, 2);
            this.toolStripButtonRemove.Name = "toolStripButtonRemove";
            this.toolStripButtonRemove.Size = new System.Drawing.Size(33, 32);
            this.toolStripButtonRemove.Text = "削除";
            this.toolStripButtonRemove.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButtonRemove.Click += new System.EventHandler(this.toolStripButtonRemove_Click);
            // 
            // toolStripButtonRegist
            // 
            this.toolStripButtonRegist.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonRegist.Image")));
            this.toolStripButtonRegist.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonRegist.Margin = new System.Windows.Forms.Padding(5, 1, 5, 2);
            this.toolStripButtonRegist.Name = "toolStripButtonRegist";
            this.toolStripButtonRegist.Size = new System.Drawing.Size(33, 32);
            this.toolStripButtonRegist.Text = "登録";
            this.toolStripButtonRegist.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButtonRegist.Click += new System.EventHandler(this.toolStripButtonRegist_Click);
            // 
            // toolStripButtonCansel
            // 
            this.toolStripButtonCansel.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonCansel.Image")));
            this.toolStripButtonCansel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonCansel.Margin = new System.Windows.Forms.Padding(5, 1, 5, 2);
            this.toolStripButtonCansel.Name = "toolStripButtonCansel";
            this.toolStripButtonCansel.Size = new System.Drawing.Size(33, 32);
            this.toolStripButtonCansel.Text = "取消";
            this.toolStripButtonCansel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButtonCansel.Click += new System.EventHandler(this.toolStripButtonCansel_Click);
            // 
            // toolStripButtonReflesh
            // 
            this.toolStripButtonReflesh.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonReflesh.Image")));
            this.toolStripButtonReflesh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonReflesh.Margin = new System.Windows.Forms.Padding(5, 1, 5, 2);
            this.toolStripButtonReflesh.Name = "toolStripButtonReflesh";
            this.toolStripButtonReflesh.Size = new System.Drawing.Size(45, 32);
            this.toolStripButtonReflesh.Text = "再表示";
            this.toolStripButtonReflesh.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButtonReflesh.Click += new System.EventHandler(this.toolStripButtonReflesh_Click);
            // 
            // toolStripButtonPrint
            // 
            this.toolStripButtonPrint.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonPrint.Image")));
            this.toolStripButtonPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonPrint.Margin = new System.Windows.Forms.Padding(5, 1, 5, 2);
            this.toolStripButtonPrint.Name = "toolStripButtonPrint";
            this.toolStripButtonPrint.Size = new System.Drawing.Size(33, 32);
            this.toolStripButtonPrint.Text = "印刷";
            this.toolStripButtonPrint.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButtonPrint.Click += new System.EventHandler(this.toolStripButtonPrint_Click);
            // 
            // toolStripButtonSearch
            // 
            this.toolStripButtonSearch.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonSearch.Image")));
            this.toolStripButtonSearch.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonSearch.Margin = new System.Windows.Forms.Padding(5, 1, 5, 2);
            this.toolStripButtonSearch.Name = "toolStripButtonSearch";
            this.toolStripButtonSearch.Size = new System.Drawing.Size(33, 32);
            this.toolStripButtonSearch.Text = "検索";
            this.toolStripButtonSearch.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // toolStripSeparatorSpearate
            // 
            this.toolStripSeparatorSpearate.Name = "toolStripSeparatorSpearate";
            this.toolStripSeparatorSpearate.Size = new System.Drawing.Size(6, 35);
            // 
            // toolStripButtonFirst
            // 
            this.toolStripButtonFirst.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonFirst.Image")));
            this.toolStripButtonFirst.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonFirst.Margin = new System.Windows.Forms.Padding(5, 1, 5, 2);
            this.toolStripButtonFirst.Name = "toolStripButtonFirst";
            this.toolStripButtonFirst.Size = new System.Drawing.Size(33, 32);
            this.toolStripButtonFirst.Text = "先頭";
            this.toolStripButtonFirst.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // toolStripButtonPrev
            // 
            this.toolStripButtonPrev.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonPrev.Image")));
            this.toolStripButtonPrev.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonPrev.Margin = new System.Windows.Forms.Padding(5, 1, 5, 2);
            this.toolStripButtonPrev.Name = "toolStripButtonPrev";
            this.toolStripButtonPrev.Size = new System.Drawing.Size(33, 32);
            this.toolStripButtonPrev.Text = "前へ";
            this.toolStripButtonPrev.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // toolStripButtonNext
            // 
            this.toolStripButtonNext.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonNext.Image")));
            this.toolStripButtonNext.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonNext.Margin = new System.Windows.Forms.Padding(5, 1, 5, 2);
            this.toolStripButtonNext.Name = "toolStripButtonNext";
            this.toolStripButtonNext.Size = new System.Drawing.Size(33, 32);
            this.toolStripButtonNext.Text = "次へ";
            this.toolStripButtonNext.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // toolStripButtonLast
            // 
            this.toolStripButtonLast.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonLast.Image")));
            this.toolStripButtonLast.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonLast.Margin = new System.Windows.Forms.Padding(5, 1, 5, 2);
            this.toolStripButtonLast.Name = "toolStripButtonLast";
            this.toolStripButtonLast.Size = new System.Drawing.Size(33, 32);
            this.toolStripButtonLast.Text = "最後";
            this.toolStripButtonLast.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // TopMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.toolStripMenu);
            this.Name = "TopMenu";
            this.Size = new System.Drawing.Size(620, 41);
            this.toolStripMenu.ResumeLayout(false);
            this.toolStripMenu.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    } 
}
