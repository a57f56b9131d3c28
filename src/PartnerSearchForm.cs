/*
 * Lets the user filter trading partners by code and name, lists the matches in a grid, and returns
 * the one picked through SelectItem with DialogResult OK. Loading the form runs one search at
 * once. Each later search replaces Items, and OK reads Items by the grid's current row.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ServiceInfoClient
{
    /// <summary>
    /// 取引先検索 (コード・名称の部分一致)。OK で選んだ取引先を SelectItem に返す
    /// </summary>
    public partial class PartnerSearchForm : Form
    {
        List<TradingPartner> Items = new List<TradingPartner>();

        public TradingPartner SelectItem { get; private set; }

        public PartnerSearchForm()
        {
            InitializeComponent();
            this.dataGridViewPartner.AutoGenerateColumns = false;
        }

        private void Form_Load(object sender, EventArgs e)
        {
            buttonSearch_Click(sender, e);
        }

        private void buttonSearch_Click(object sender, EventArgs e)
        {
            Items = TradingPartnerRepository.SelectRecords(0, textBoxCD.Text, textBox取引先.Text, false);
            dataGridViewPartner.DataSource = new BindingSource(Items, string.Empty);
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            if (dataGridViewPartner.CurrentRow == null)
            {
                SimMes.Show(SimMes.MesCodes.ConfirmUnSelect, this);
                return;
            }
            // The grid row index is used directly as an Items index, because the grid is bound to
            // that same list.
            SelectItem = Items[dataGridViewPartner.CurrentRow.Index];
            DialogResult = DialogResult.OK;
        }

        private void dataGridViewPartner_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks report RowIndex -1, so only a double-click on a data row confirms the
            // selection.
            if (e.RowIndex > -1) buttonOK_Click(sender, e);
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
