/*
 * Modal date-picker form that opens just below a given screen point or button, moved to stay
 * inside the primary screen's bounds. Picking a date closes it with OK and Escape closes it with
 * Cancel; the caller reads the result through Calendar after ShowDialog returns.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
namespace ServiceInfoClient
{
    public partial class DatePickerForm : Form
    {
        /// <summary>
        /// Exposes the designer's calendar so callers can preset or read the selection around
        /// ShowDialog.
        /// </summary>
        public System.Windows.Forms.MonthCalendar Calendar
        {
            get { return this.monthCalendarカレンダー; }
        }

        public DatePickerForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 指定した座標にカレンダー表示。
        /// </summary>
        public DialogResult ShowDialog( Point pt, Size sz )
        {
            // Moves the top edge to the anchor's bottom edge; an anchor at (100, 200) with height
            // 23 places the form at (100, 223).
            pt.Offset( 0, sz.Height );

            // Keeps the right edge inside the primary screen; on a 1920-wide screen a 210-wide
            // form asked for at X 1800 moves to X 1710.
            if ( pt.X + this.Width > Screen.PrimaryScreen.Bounds.Width )
                pt.X = Screen.PrimaryScreen.Bounds.Width - this.Size.Width;

            if ( pt.Y + this.Height > Screen.PrimaryScreen.Bounds.Height )
                pt.Y = Screen.PrimaryScreen.Bounds.Height - this.Size.Height;

            this.Location = pt;
            // Manual start position is needed for the Location assigned above to be used.
            this.StartPosition = FormStartPosition.Manual;
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.ShowInTaskbar = false;
            return base.ShowDialog();
        }

        public DialogResult ShowDialog( Button bt )
        {
            // Converts the button's top-left corner to screen coordinates so the calendar opens
            // directly under that button.
            return this.ShowDialog( bt.PointToScreen( new Point( 0, 0 ) ), bt.Size );
        }

        /// <summary>
        /// 日付が選択された場合は
        /// OKで抜けている。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void monthCalendarカレンダー_DateSelected( object sender, DateRangeEventArgs e )
        {
            // Setting DialogResult on a modal form closes it, so one date selection ends
            // ShowDialog with OK.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// ESCキー押下時は、
        /// Cancelで抜けている。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void f0003V_カレンダー_KeyDown( object sender, KeyEventArgs e )
        {
            // KeyPreview is set in the designer, so the form sees Escape before the calendar does.
            if ( e.KeyCode.Equals( Keys.Escape ) )
            {
                this.DialogResult = DialogResult.Cancel;
            }
        }


    }
}
