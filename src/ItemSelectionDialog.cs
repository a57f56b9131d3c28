using System;
using System.Windows.Forms;

namespace ServiceInfoClient
{
    /// <summary>
    /// 部署選択
    /// </summary>
    public partial class ItemSelectionDialog : Form
    {
        /// <summary>
        /// 選択された部署。OK で閉じた時だけ設定される。
        /// </summary>
        public DepartmentRecord SelectItem { get; private set; }

        public ItemSelectionDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 部署一覧表示
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            this.dataGridViewItem.Rows.Clear();
            foreach (DepartmentRecord item in DepartmentDb.SelectRecords())
            {
                int index = this.dataGridViewItem.Rows.Add(item.Key, item.Value);
                this.dataGridViewItem.Rows[index].Tag = item;
            }
            base.OnShown(e);
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // With no row chosen the dialog stays open.
            if (this.dataGridViewItem.CurrentRow != null)
            {
                this.SelectItem = (DepartmentRecord)this.dataGridViewItem.CurrentRow.Tag;
                this.DialogResult = DialogResult.OK;
            }
        }

        private void dataGridViewItem_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex > -1)
            {
                this.buttonOK_Click(sender, e);
            }
        }
    }
}
