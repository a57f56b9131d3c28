/*
 * Shows records in a read-only grid by their Key and Value properties and returns the picked row;
 * a derived class calls SetRecords, shows the dialog modally, and reads SelectRecord once the
 * result is OK.
 */
using System;
using System.Windows.Forms;

namespace ServiceInfoClient
{
    /// <summary>
    /// マスタ検索ダイアログ（コード・名称の一覧から1件選択）
    /// </summary>
    public partial class SearchDialog : Form
    {
        /// <summary>
        /// 選択された行のレコード
        /// </summary>
        protected object SelectRecord { get; private set; }

        public SearchDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 一覧の設定（Key／Valueを持つレコードのリスト）
        /// </summary>
        protected void SetRecords(object records)
        {
            this.dataGridViewList.DataSource = records;
        }

        /// <summary>
        /// 選択ボタン押下
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            // CurrentRow is null when the list is empty.
            if (this.dataGridViewList.CurrentRow == null)
            {
                SimMes.Show(SimMes.MesCodes.ConfirmUnSelect, this);
                return;
            }
            this.SelectRecord = this.dataGridViewList.CurrentRow.DataBoundItem;
            // SelectRecord is set first because setting DialogResult closes a modal dialog.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 行ダブルクリック
        /// </summary>
        private void dataGridViewList_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 for the header row, so double-clicking the header selects nothing.
            if (e.RowIndex > -1)
            {
                buttonOK_Click(sender, e);
            }
        }
    }
}
