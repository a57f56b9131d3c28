/*
 * Starts the client: it may first create the local database, then alternates the login and main
 * forms until the main form closes with anything other than Retry.
 */
using System;
using System.Windows.Forms;

namespace ServiceInfoClient
{
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            //-- データベースが無い(試用期限切れで削除された)場合は作成する
            if (LocalDb.CheckDB())
            {
                using (DbCreateForm frm = new DbCreateForm())
                {
                    // Closing the creation dialog without OK ends the program before login.
                    if (frm.ShowDialog() != DialogResult.OK) return;
                }
            }

            //-- ログアウト(Retry)の間はログインに戻る。終了(Abort)、ログイン中止で終わる
            DialogResult result;
            do
            {
                string cd, name;
                using (LoginForm login = new LoginForm())
                {
                    if (login.ShowDialog() != DialogResult.OK) return;
                    cd = login.担当CD;
                    name = login.担当者;
                }

                // Set before MainForm opens, because master forms stamp this code onto saved
                // records as 登録者CD.
                Common2.LoginUserCD = cd;
                using (MainForm frm = new MainForm() { 担当CD = cd, 担当者 = name })
                {
                    result = frm.ShowDialog();
                }
            } while (result == DialogResult.Retry);
        }
    }
}
