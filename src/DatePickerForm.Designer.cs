using System.Windows.Forms;
using ServiceInfoClient.Properties;
namespace ServiceInfoClient
{
    partial class DatePickerForm
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private MonthCalendar monthCalendarカレンダー;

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

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.monthCalendarカレンダー = new System.Windows.Forms.MonthCalendar();
            this.SuspendLayout();
            // 
            // monthCalendarカレンダー
            // 
            this.monthCalendarカレンダー.Location = new System.Drawing.Point( 0, 0 );
            this.monthCalendarカレンダー.Name = "monthCalendarカレンダー";
            this.monthCalendarカレンダー.TabIndex = 0;
            this.monthCalendarカレンダー.DateSelected += new System.Windows.Forms.DateRangeEventHandler( this.monthCalendarカレンダー_DateSelected );
            // 
            // f0003V_カレンダー
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 12F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size( 202, 164 );
            this.Controls.Add( this.monthCalendarカレンダー );
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = Resources.sim;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "f0003V_カレンダー";
            this.ShowInTaskbar = false;
            this.Text = "日付選択";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler( this.f0003V_カレンダー_KeyDown );
            this.ResumeLayout( false );
        }
        #endregion
    }
}
