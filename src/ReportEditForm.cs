/*
 * Edits three text fields of a ServiceReport in a dialog, one tab each. The constructor copies the
 * fields into private strings, the Load handler moves them into the text boxes, and the finish
 * button builds a new Item from the boxes and closes with OK, while cancel closes without
 * assigning Item.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlServerCe;

namespace ServiceInfoClient
{
	public partial class ReportEditForm : Form
	{
        private string s状況;
        private string s原因;
        private string s処置;
        private int selectTabIndex;

        public ServiceReport Item;

		public ReportEditForm()
		{
			InitializeComponent();
            s状況 = string.Empty;
            s原因 = string.Empty;
            s処置 = string.Empty;
            selectTabIndex = 0;
        }
        public ReportEditForm(ServiceReport item, int select = 0):this()
		{
            s状況 = item.状況;
            s原因 = item.原因;
            s処置 = item.処置;
            // Clamps the requested tab to the last one, so select 5 with three tabs gives index 2.
            selectTabIndex = (tabControl項目拡大.TabCount - 1 < select) ? tabControl項目拡大.TabCount - 1 : select;
        }

		private void ReportEditForm_Load(object sender, EventArgs e)
		{
            textBox状況.MaxLength = ServiceReportTable.SituationLength;
            textBox状況.Text = s状況;
            textBox原因.MaxLength = ServiceReportTable.CauseLength;
            textBox原因.Text = s原因;
            textBox処置.MaxLength = ServiceReportTable.TreatmentLength;
            textBox処置.Text = s処置;
            tabControl項目拡大.SelectedIndex = selectTabIndex;
        }

		private void buttonキャンセル_Click(object sender, EventArgs e)
		{
            DialogResult = DialogResult.Cancel;
			Close();
		}

		private void button更新_Click(object sender, EventArgs e)
		{
			// A fresh object takes only the three box texts; the item passed to the constructor is
			// left unchanged.
			Item = new ServiceReport();
            Item.状況 = textBox状況.Text;
            Item.原因 = textBox原因.Text;
            Item.処置 = textBox処置.Text;
			DialogResult = DialogResult.OK;
			Close();
		}
	}
}
