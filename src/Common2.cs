/*
 * Holds shared helpers for the Windows Forms client: data and install folder paths, grid cell
 * styles, recursive walks over a control tree, conversion and padding extensions, IKeyValue combo
 * box binding, Mono workarounds for ComboBox and DataGridView, a calendar picker and an error log.
 * Each control-tree method handles a container's children before changing the container itself,
 * and never changes the control passed in, only its descendants. LoggedMessage creates the
 * GetApplicationPath folder on demand before writing.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Text;
using System.Text.RegularExpressions;

namespace ServiceInfoClient
{
    public static class Common2
    {
        public static string GetApplicationPath()
        {
            return Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\Contoso Systems";
        }

        public static string GetInstalledPath()
        {
            return Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86) + @"\Contoso Systems\JALTEVIA-SIM";
        }

        public static Color RefferenceColor = Color.Ivory;
        public static Color EditColor = Color.DarkOrange;
        public static Color DeleteColor = Color.CadetBlue;

        /// <summary>
        /// Selection colors equal the normal ones, so a protected cell shows no highlight when
        /// selected; each call returns a new style object.
        /// </summary>
        public static DataGridViewCellStyle ProtectedCellStyle()
        {
            return new DataGridViewCellStyle()
            {
                BackColor = Color.Linen,
                ForeColor = SystemColors.WindowText,
                SelectionBackColor = Color.Linen,
                SelectionForeColor = SystemColors.WindowText
            };
        }

        public static DataGridViewCellStyle UnProtectedCellStyle()
        {
            return new DataGridViewCellStyle()
            {
                BackColor = SystemColors.Window,
                ForeColor = SystemColors.WindowText,
                SelectionBackColor = SystemColors.Highlight,
                SelectionForeColor = SystemColors.HighlightText
            };
        }

        /// <summary>
        /// Matches by exact type, so controls of classes derived from TextBox or CheckBox, and
        /// other kinds such as ComboBox, are left as they are.
        /// </summary>
        public static void ControlValueClear(Control ctl)
        {
            foreach (Control c in ctl.Controls)
            {
                if (c.Controls.Count > 0) ControlValueClear(c);

                if      (c.GetType() == typeof(TextBox))  ((TextBox) c).Text      = string.Empty;
                else if (c.GetType() == typeof(CheckBox)) ((CheckBox)c).Checked = false; 
            }
        }

        /// <summary>
        /// true makes text boxes and grids ReadOnly, stops check boxes toggling through AutoCheck
        /// while they still look enabled, and disables combo boxes and buttons; false reverses
        /// each.
        /// </summary>
        public static void ControlReadOnly(Control ctl, Boolean bl)
        {
            foreach (Control c in ctl.Controls)
            {
                if (c.Controls.Count > 0) ControlReadOnly(c, bl);

                if      (c.GetType() == typeof(TextBox))      ((TextBox)c).ReadOnly    = bl;
                else if (c.GetType() == typeof(CheckBox))     ((CheckBox)c).AutoCheck  = !bl;
                else if (c.GetType() == typeof(ComboBox))     ((ComboBox)c).Enabled    = !bl;
                else if (c.GetType() == typeof(Button))       ((Button)c).Enabled      = !bl;
                else if (c.GetType() == typeof(DataGridView)) ((DataGridView)c).ReadOnly = bl;
            }
        }

        public static void ControlLock(Control ctl)
        {
            foreach (Control c in ctl.Controls)
            {
                if (c.Controls.Count > 0) ControlLock(c);

                c.Enabled = false;
            }
        }

        /// <summary>
        /// Enables every descendant, including any that were disabled before ControlLock; earlier
        /// states are not restored.
        /// </summary>
        public static void ControlUnLock(Control ctl)
        {
            foreach (Control c in ctl.Controls)
            {
                if (c.Controls.Count > 0) ControlUnLock(c);

                c.Enabled = true;
            }
        }

        public static bool IntToBool(this int i)
        {
            if (i != 0) return true;
            return false;
        }

        public static int BoolToInt(this bool b)
        {
            if (b) return 1;
            return 0;
        }

        /// <summary>
        /// Strips every non-digit from the text form of obj, then parses: "12-34" gives 1234 and
        /// "-5" gives 5, while null, "" or "99999999999" (beyond Int32.MaxValue) fail the parse and
        /// give -1.
        /// </summary>
        public static int ToInt(this object obj)
        {
            Regex rgNum = new Regex("[^0-9]");
            Int32 result;

            if (!Int32.TryParse(rgNum.Replace(string.Format("{0}", obj), ""), out result)) return -1;
            return result;
        }

        /// <summary>
        /// Substitutes dst when src is null or DBNull.Value, as read from a data row; any other
        /// value passes through.
        /// </summary>
        public static object ExceptDBNull(this object src, object dst)
        {
            if (src == null)           return dst;
            if (src == DBNull.Value)   return dst;

            return src; 
        }

        /// <summary>
        /// Index of the first item whose IKeyValue key equals s, or -1 when none matches or the
        /// list is empty; each item must implement IKeyValue or the cast throws.
        /// </summary>
        public static int FindValue(this ComboBox cb, string s)
        {
            int i = 0;

            for (; i < cb.Items.Count; i++)
            {
                if (((IKeyValue)cb.Items[i]).Keys() == s) break;
            }

            if (i == cb.Items.Count) i = -1;
            
            return i;
        }

        /// <summary>
        /// Binds list with Key as the value and Value as the display text, then clears the
        /// selection so the combo box starts empty.
        /// </summary>
        public static void SetList(ComboBox cb, object list)
        {
            cb.ValueMember = "Key";
            cb.DisplayMember = "Value";
            cb.DataSource = list;
            cb.SelectedIndex = -1;
            // Mono の ComboBox は -1 を一覧の位置にも渡し、位置 0 に丸めて先頭を選び直すので、位置を 0 にしてから空にする
            cb.SelectedValueChanged += (s, e) =>
            {
                // Setting SelectedIndex here raises SelectedValueChanged again, but by then the
                // index is 0 or the position is 0, so the condition fails and the nesting stops.
                if (cb.SelectedIndex == -1 && cb.BindingContext[cb.DataSource].Position > 0)
                {
                    cb.SelectedIndex = 0;
                    cb.SelectedIndex = -1;
                }
            };
        }

        /// <summary>
        /// 現在のセルが入力で変わったか。Mono は入力中も IsCurrentCellDirty を false のままにし、編集コントロールにだけ変更を残す
        /// </summary>
        public static bool IsCurrentCellEdited(this DataGridView dgv)
        {
            // With no editing control the null-conditional yields null, which is not true, so only
            // the dirty flag counts.
            return dgv.IsCurrentCellDirty || (dgv.EditingControl as IDataGridViewEditingControl)?.EditingControlValueChanged == true;
        }

        /// <summary>
        /// 列の型に変換できない入力 (数字でない数量・単価・税率) を数値の入力確認で拒む。Mono はこれを CellValidating の前に DataError にする
        /// </summary>
        public static void RefuseUnparsed(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Only errors raised while committing a value show the message; the box is owned by
            // the grid's form, or by none when FindForm returns null, and then shows the entry's
            // own title.
            if ((e.Context & DataGridViewDataErrorContexts.Commit) != 0) SimMes.Show(SimMes.MesCodes.ValidateNumber, ((Control)sender).FindForm());
        }

        /// <summary>
        /// 編集中のセルに列の最大入力長を与える。Mono は MaxInputLength を編集コントロールに渡さない
        /// </summary>
        public static void LimitInputLength(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Copies the limit only when the editor is a TextBox in a text box column; other
            // editors are left alone.
            if (e.Control is TextBox tb && ((DataGridView)sender).CurrentCell.OwningColumn is DataGridViewTextBoxColumn column) tb.MaxLength = column.MaxInputLength;
        }

        public static string SelectedKey(ComboBox cb)
        {
            // Empty string when nothing is selected or the selected item is not an IKeyValue.
            return (cb.SelectedItem as IKeyValue)?.Keys() ?? string.Empty;
        }

        /// <summary>
        /// ボタンの下にカレンダーを出し、選んだ日付を短い日付形式で入れる。選べば true
        /// </summary>
        public static bool PickDate(Button bt, TextBox tb)
        {
            using (DatePickerForm form = new DatePickerForm())
            {
                // Text that DateTime.TryParse accepts preselects that day; otherwise the calendar
                // opens on its default date.
                DateTime? dt = tb.Text.ToDate();
                if (dt.HasValue) form.Calendar.SetDate(dt.Value);
                if (form.ShowDialog(bt) != DialogResult.OK) return false;
                tb.Text = form.Calendar.SelectionStart.ToShortDateString();
                return true;
            }
        }

        /// <summary>
        /// Returns str unchanged when it is no longer than length; "ABCDE".Left(3) gives "ABC".
        /// </summary>
        public static string Left(this string str, int length)
        {
            if (str.Length <= length) return str;

            return str.Substring(0, length);
        }

        public static string Right(this string str, int length)
        {
            if (str.Length <= length) return str;

            return str.Substring(str.Length - length, length);
        }

        /// <summary>
        /// Pads with zeros on the right, not the left: "12".PadZero(5) gives "12000".
        /// </summary>
        public static string PadZero(this string str, int length)
        {
            if (str.Length >= length) return str;

            return str.PadRight(length, '0'); 
        }

        /// <summary>
        /// Pads then cuts, so the result is exactly length characters: "AB".AlignLeft(4) gives "AB
        /// " and "ABCDEF".AlignLeft(4) gives "ABCD".
        /// </summary>
        public static string AlignLeft(this string str, int length, char chr = ' ')
        {
            return Left(str.PadRight(length, chr), length);
        }

        public static string AlignRight(this string str, int length, char chr = ' ')
        {
            return Right(str.PadLeft(length, chr), length);
        }

        public static void LoggedMessage(Exception e)
        {
            if (!Directory.Exists(Common2.GetApplicationPath())) Directory.CreateDirectory(Common2.GetApplicationPath());

            DateTime dt = DateTime.Now;
            
            StreamWriter w = new StreamWriter(Common2.GetApplicationPath() + @"\/error.log", true, Encoding.UTF8);

            w.WriteLine("logging start >>>");
            w.Write(dt.ToShortDateString() + " " + dt.ToShortTimeString() + "\r\n"); 
            w.WriteLine(e.Data + "\r\n");
            w.WriteLine(e.Message + "\r\n");
            w.WriteLine(e.StackTrace + "\r\n");
            w.WriteLine("<<< logging end \r\n");
            // The writer is closed before recursing, so the file is free when the inner
            // exception's call opens it again.
            w.Close();

            // Each inner exception gets its own block after the outer one, down the whole chain.
            if (e.InnerException != null) LoggedMessage(e.InnerException);
        }
        public static string LoginUserCD = "9999";

    }
}
