using System.Windows.Forms;
using ServiceInfoClient.Properties;
namespace ServiceInfoClient
{
    partial class BottomMenu
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ToolStripButton toolStripButtonInsert;
        private System.Windows.Forms.ToolStripButton toolStripButtonDelete;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparatorRecord;
        private ToolStripButton toolStripButtonSpec;
        private ToolStripButton toolStripButtonCopyAll;
        private ToolStripButton toolStripButtonCopyColumn;
        private ToolStripButton toolStripButtonCopyRow;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparatorMove;
        private ToolStripButton toolStripButtonMoveUp;
        private ToolStripButton toolStripButtonMoveDown;
        public System.Windows.Forms.ToolStrip toolStripRecord;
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BottomMenu));
            this.toolStripRecord = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonInsert = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonDelete = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonSpec = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparatorRecord = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonCopyAll = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonCopyColumn = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonCopyRow = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparatorMove = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonMoveUp = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonMoveDown = new System.Windows.Forms.ToolStripButton();
            this.toolStripRecord.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripRecord
            // 
            this.toolStripRecord.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.toolStripRecord.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripRecord.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonInsert,
            this.toolStripButtonDelete,
            this.toolStripButtonSpec,
            this.toolStripSeparatorRecord,
            this.toolStripButtonCopyAll,
            this.toolStripButtonCopyColumn,
            this.toolStripButtonCopyRow,
            this.toolStripSeparatorMove,
            this.toolStripButtonMoveUp,
            this.toolStripButtonMoveDown});
            this.toolStripRecord.Location = new System.Drawing.Point(0, 0);
            this.toolStripRecord.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.toolStripRecord.Name = "toolStripRecord";
            this.toolStripRecord.Padding = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.toolStripRecord.Size = new System.Drawing.Size(443, 41);
            this.toolStripRecord.TabIndex = 48;
            // 
            // toolStripButtonInsert
            // 
            this.toolStripButtonInsert.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonInsert.Image")));
            this.toolStripButtonInsert.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonInsert.Margin = new System.Windows.Forms.Padding(5, 1, 5, 2);
            this.toolStripButtonInsert.Name = "toolStripButtonInsert";
            this.toolStripButtonInsert.Size = new System.Drawing.Size(33, 32);
            this.toolStripButtonInsert.Text = "追加";
            this.toolStripButtonInsert.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButtonInsert.ToolTipText = "行を挿入します";
            this.toolStripButtonInsert.Click += new System.EventHandler(this.toolStripButtonInsert_Click);
            // 
            // toolStripButtonDelete
            // 
            this.toolStripButtonDelete.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonDelete.Image")));
            this.toolStripButtonDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonDelete.Margin = new System.Windows.Forms.Padding(5, 1, 5, 2);
            this.toolStripButtonDelete.Name = "toolStripButtonDelete";
            this.toolStripButtonDelete.Size = new System.Drawing.Size(33, 32);
            this.toolStripButtonDelete.Text = "削除";
            this.toolStripButtonDelete.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButtonDelete.ToolTipText = "行を削除します";
            this.toolStripButtonDelete.Click += new System.EventHandler(this.toolStripButtonDelete_Click);
            // 
            // toolStripButtonSpec
            // 
            this.toolStripButtonSpec.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonSpec.Image")));
            this.toolStripButtonSpec.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonSpec.Margin = new System.Windows.Forms.Padding(5, 1, 5, 2);
            this.toolStripButtonSpec.Name = "toolStripButtonSpec";
            this.toolStripButtonSpec.Size = new System.Drawing.Size(33, 32);
            this.toolStripButtonSpec.Text = "明細";
            this.toolStripButtonSpec.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButtonSpec.ToolTipText = "明細";
            this.toolStripButtonSpec.Click += new System.EventHandler(this.toolStripButtonSpec_Click);
            // 
            // toolStripSeparatorRecord
            // 
            this.toolStripSeparatorRecord.Name = "toolStripSeparatorRecord";
            this.toolStripSeparatorRecord.Size = new System.Drawing.Size(6, 35);
            // 
            // toolStripButtonCopyAll
            // 
            this.toolStripButtonCopyAll.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonCopyAll.Image")));
            this.toolStripButtonCopyAll.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButtonCopyAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonCopyAll.Margin = new System.Windows.Forms.Padding(5, 1, 5, 2);
            this.toolStripButtonCopyAll.Name = "toolStripButtonCopyAll";
            this.toolStripButtonCopyAll.Size = new System.Drawing.Size(57, 32);
            this.toolStripButtonCopyAll.Text = "全てコピー";
            this.toolStripButtonCopyAll.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButtonCopyAll.Click += new System.EventHandler(this.toolStripButtonCopyAll_Click);
            // 
            // toolStripButtonCopyColumn
            // 
            this.toolStripButtonCopyColumn.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonCopyColumn.Image")));
            this.toolStripButtonCopyColumn.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButtonCopyColumn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonCopyColumn.Margin = new System.Windows.Forms.Padding(5, 1, 5, 2);
            this.toolStripButtonCopyColumn.Name = "toolStripButtonCopyColumn";
            this.toolStripButtonCopyColumn.Size = new System.Drawing.Size(48, 32);
            this.toolStripButtonCopyColumn.Text = "列コピー";
            this.toolStripButtonCopyColumn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButtonCopyColumn.Click += new System.EventHandler(this.toolStripButtonCopyColumn_Click);
            // 
            // toolStripButtonCopyRow
            // 
            this.toolStripButtonCopyRow.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonCopyRow.Image")));
            this.toolStripButtonCopyRow.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButtonCopyRow.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonCopyRow.Margin = new System.Windows.Forms.Padding(5, 1, 5, 2);
            this.toolStripButtonCopyRow.Name = "toolStripButtonCopyRow";
            this.toolStripButtonCopyRow.Size = new System.Drawing.Size(48, 32);
            this.toolStripButtonCopyRow.Text = "行コピー";
            this.toolStripButtonCopyRow.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButtonCopyRow.Click += new System.EventHandler(this.toolStripButtonCopyRow_Click);
            // 
            // toolStripSeparatorMove
            // 
            this.toolStripSeparatorMove.Name = "toolStripSeparatorMove";
            this.toolStripSeparatorMove.Size = new System.Drawing.Size(6, 35);
            // 
            // toolStripButtonMoveUp
            // 
            this.toolStripButtonMoveUp.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonMoveUp.Image")));
            this.toolStripButtonMoveUp.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButtonMoveUp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonMoveUp.Margin = new System.Windows.Forms.Padding(5, 1, 5, 2);
            this.toolStripButtonMoveUp.Name = "toolStripButtonMoveUp";
            this.toolStripButtonMoveUp.Size = new System.Drawing.Size(31, 32);
            this.toolStripButtonMoveUp.Text = "上へ";
            this.toolStripButtonMoveUp.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButtonMoveUp.Click += new System.EventHandler(this.toolStripButtonMoveUp_Click);
            // 
            // toolStripButtonMoveDown
            // 
            this.toolStripButtonMoveDown.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonMoveDown.Image")));
            this.toolStripButtonMoveDown.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButtonMoveDown.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonMoveDown.Margin = new System.Windows.Forms.Padding(5, 1, 5, 2);
            this.toolStripButtonMoveDown.Name = "toolStripButtonMoveDown";
            this.toolStripButtonMoveDown.Size = new System.Drawing.Size(31, 32);
            this.toolStripButtonMoveDown.Text = "下へ";
            this.toolStripButtonMoveDown.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButtonMoveDown.Click += new System.EventHandler(this.toolStripButtonMoveDown_Click);
            // 
            // BottomMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.toolStripRecord);
            this.Name = "BottomMenu";
            this.Size = new System.Drawing.Size(443, 41);
            this.toolStripRecord.ResumeLayout(false);
            this.toolStripRecord.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    } 
}
