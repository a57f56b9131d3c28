using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace ServiceInfoClient.Tests
{
    /// <summary>
    /// Drives the program's screens as a user would: TopMenu, BottomMenu, grid cells and modal dialogs.
    /// </summary>
    static class Ui
    {
        public static T Get<T>(object o, string name) => (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        public static void Click(TopMenu menu, string button) => menu.toolStripMenu.Items["toolStripButton" + button].PerformClick();
        public static void Click(Form f, string button) => Click(Get<TopMenu>(f, "topMenu"), button);
        public static void ClickBottom(Form f, string button) => Get<BottomMenu>(f, "bottomMenu").toolStripRecord.Items["toolStripButton" + button].PerformClick();
        public static EditStates State(Form f) => Get<TopMenu>(f, "topMenu").EditState;

        /// <summary>Regist through TopMenu; the screen is back in Refference.</summary>
        public static void Regist(Form f)
        {
            Click(f, "Regist");
            Assert.Equal(EditStates.Refference, State(f));
        }

        /// <summary>Types text into a cell and leaves it in edit mode, as before Enter is pressed.</summary>
        public static void Typing(DataGridViewCell cell, string text)
        {
            var grid = cell.DataGridView;
            grid.CurrentCell = cell;
            Assert.True(grid.BeginEdit(true));
            grid.EditingControl.Text = text;
        }

        /// <summary>Types text into a cell key by key, as the keyboard does (WM_CHAR), so the editing box's limits apply.</summary>
        public static void KeyIn(DataGridViewCell cell, string text)
        {
            Typing(cell, "");
            var box = cell.DataGridView.EditingControl;
            var wndProc = typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance);
            foreach (char c in text) wndProc.Invoke(box, new object[] { Message.Create(box.Handle, 0x0102, (IntPtr)c, IntPtr.Zero) });
        }

        public static void Type(DataGridViewCell cell, string text)
        {
            Typing(cell, text);
            cell.DataGridView.EndEdit();
        }

        /// <summary>Shows a master screen and puts it in edit mode; returns its grid.</summary>
        public static DataGridView ShowAndEdit(Form f)
        {
            f.Show();
            Click(f, "Edit");
            return Get<DataGridView>(f, "dataGridViewMaster");
        }

        /// <summary>
        /// Shows a master screen, enters edit mode, adds a row through BottomMenu and fills it: text is typed into the cell,
        /// a check box gets its value.
        /// </summary>
        public static DataGridViewRow AddRow(Form f, params (string column, object value)[] cells)
        {
            var grid = ShowAndEdit(f);
            ClickBottom(f, "Insert");
            var row = grid.Rows[grid.Rows.Count - 1];
            foreach (var (column, value) in cells)
                if (value is string text) Type(row.Cells[column], text);
                else row.Cells[column].Value = value;
            return row;
        }

        /// <summary>Clicks the content (a magnifier button) of a grid cell.</summary>
        public static void ContentClick(DataGridViewRow row, string column) =>
            typeof(DataGridView).GetMethod("OnCellContentClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(row.DataGridView, new object[] { new DataGridViewCellEventArgs(row.Cells[column].ColumnIndex, row.Index) });

        /// <summary>
        /// Answers the next message box (SimMes.Show) with the result given; its text is handed to seen. Disposing the timer
        /// returned stops the wait where no box may show.
        /// </summary>
        public static Timer WhenMessage(DialogResult answer, Action<string> seen) =>
            WhenShown<Form>(b => { seen(Get<string>(b, "msgbox_text")); b.DialogResult = answer; }, b => b.GetType().Name == "MessageBoxForm");

        /// <summary>
        /// Acts on the next modal dialog of type T once it shows (and is ready, if asked), from inside its message loop.
        /// </summary>
        public static Timer WhenShown<T>(Action<T> act, Func<T, bool> ready = null) where T : Form
        {
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && (ready == null || ready(f)));
                if (form == null) return;
                timer.Dispose();
                act(form);
            };
            timer.Start();
            return timer;
        }
    }
}
