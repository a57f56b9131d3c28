/*
 * Checks a staff code and password against the staff and staff-password tables, and fills 担当CD and
 * 担当者 only when the check passes. The login button calls Login. A first-time password registration
 * is announced before the dialog closes with OK. Any SimMesException shows its message: Cancel
 * there closes the form with Cancel, and any other answer clears the password box for another try.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using static ServiceInfoClient.SimMes;

namespace ServiceInfoClient
{
    /// <summary>
    /// 担当者コードとパスワードでログインする。OK で閉じたときは 担当CD、担当者 が入っている。
    /// </summary>
    public partial class LoginForm : Form
    {
        public string 担当CD { get; private set; }

        public string 担当者 { get; private set; }

        public LoginForm()
        {
            InitializeComponent();
            // Both results start empty, so a caller that reads them after a cancelled login gets
            // empty strings, not null.
            担当CD = string.Empty;
            担当者 = string.Empty;
        }

        /// <summary>
        /// 担当者コードとパスワードを照合する。パスワード未登録の担当者は入力されたパスワードを登録して
        /// LoginPasswordRegist を返し、一致すれば None を返す。照合できなければ SimMesException を投げる。
        /// </summary>
        public MesCodes Login(string code, string password)
        {
            if (string.IsNullOrEmpty(code) || string.IsNullOrEmpty(password))
                throw new SimMesException(MesCodes.NotInputPassword);

            // 担当者マスタと同じく右寄せ4桁 (空白埋め) のコードで照合する
            code = Common2.AlignRight(code, StaffTable.KeyLength, ' ');
            // FindAll keeps only records whose 担当者CD equals the padded code exactly, whatever
            // SelectRecords returns.
            List<StaffRecord> staff = StaffTable.SelectRecords(0, code).FindAll(s => s.担当者CD == code);
            if (staff.Count == 0)
                throw new SimMesException(MesCodes.UserUnregist);

            MesCodes result = MesCodes.None;
            // Only the first stored row is compared. Passwords are stored and compared only as
            // Crypt.MD5String output.
            List<StaffPassword> stored = StaffPasswordTable.SelectRecords(code);
            if (stored.Count == 0)
            {
                var records = new List<StaffPassword>() { new StaffPassword() { 担当者CD = code, Password = Crypt.MD5String(password) } };
                StaffPasswordTable.ValidateInsert(records);
                StaffPasswordTable.InsertRecords(records);
                result = MesCodes.LoginPasswordRegist;
            }
            else if (stored[0].Password != Crypt.MD5String(password))
                throw new SimMesException(MesCodes.ConfirmLoginCancel);

            // These values are set only after every check has passed, so a thrown exception leaves
            // the earlier values unchanged.
            担当CD = code;
            担当者 = staff[0].担当者;
            return result;
        }

        private void buttonログイン_Click(object sender, EventArgs e)
        {
            try
            {
                if (Login(textBox担当者CD.Text, textBoxパスワード.Text) == MesCodes.LoginPasswordRegist)
                    SimMes.Show(MesCodes.LoginPasswordRegist, this);
                this.DialogResult = DialogResult.OK;
            }
            catch (SimMesException ex)
            {
                // ConfirmLoginCancel: 再試行 = 入力し直す、Cancel = 中止
                if (SimMes.Show(ex.Code, this) == DialogResult.Cancel)
                {
                    this.DialogResult = DialogResult.Cancel;
                    return;
                }
                // On retry only the password is cleared, so the staff code stays in place for the
                // next attempt.
                textBoxパスワード.Clear();
                textBoxパスワード.Focus();
            }
        }
    }
}
