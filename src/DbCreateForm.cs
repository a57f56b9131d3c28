using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace ServiceInfoClient
{
    /// <summary>
    /// データベース作成の進捗を表示し、作成が終わると OK、失敗すると Abort で閉じる。
    /// </summary>
    public partial class DbCreateForm : Form
    {
        public DbCreateForm()
        {
            InitializeComponent();
        }

        private void Form_Shown(object sender, EventArgs e)
        {
            backgroundWorker.RunWorkerAsync();
        }

        private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // CreateDB reports progress through the worker it is given as sender.
            LocalDb.CreateDB(sender);
        }

        private void backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            progressBar.Value = e.ProgressPercentage;
        }

        private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // CreateDB logs and swallows SqlCeException, so a run that stops short of 100 % failed too.
            if (e.Error != null || progressBar.Value < progressBar.Maximum)
            {
                if (e.Error != null) Common2.LoggedMessage(e.Error);
                SimMes.Show(SimMes.MesCodes.DBCreateError, null);
                this.DialogResult = DialogResult.Abort;
                return;
            }
            this.DialogResult = DialogResult.OK;
        }
    }
}
