/*
 * Edits the payment-method master table in a single grid, with one shared form instance. Rows are
 * loaded from PaymentMethodDao each time OnShown runs, which is also the reload step after Regist,
 * Reflesh and a confirmed Cancel. The hidden New/Upd/Del check columns record what the user did to
 * each row. Regist turns those marks into insert, update and delete lists, validates all three,
 * then writes them. Cell editing is blocked while the top menu is in Refference state, and the
 * bottom menu's Insert/Delete are enabled by Edit and disabled on load, after a successful Regist
 * or after a confirmed Cancel.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using ServiceInfoClient.Properties;

namespace ServiceInfoClient
{
    public partial class PaymentMethodMasterForm : Form
    {
        #region "Singleton"

        /// <summary>
        /// シングルトンパターンによるインスタンスを返します
        /// </summary>
        private static PaymentMethodMasterForm instance;
        public static PaymentMethodMasterForm GetInstance()
        {
            // The form is created on first request only; Dispose in the designer half sets
            // instance back to null, so a call after the form is closed and disposed builds a
            // fresh one.
            if (instance == null) instance = new PaymentMethodMasterForm();
            return instance;
        }

        #endregion


        #region "コンストラクタ"

        List<PaymentMethod> Items = new List<PaymentMethod>();

        private PaymentMethodMasterForm()
        {
            InitializeComponent();

            // Typed keys and values are capped at the lengths PaymentMethodDao declares, the same
            // KeyLength that Regist passes to AlignRight.
            this.ColumnKey.MaxInputLength = PaymentMethodDao.KeyLength;
            this.ColumnValue.MaxInputLength = PaymentMethodDao.ValueLength;

        }
        #endregion

        #region "フォームイベント"
        protected override void OnShown(EventArgs e)
        {
            // Clearing first drops every unsaved edit and flag. The value order must match the
            // column order ID, Key, Value, New, Upd, Del, and loaded rows start with all three
            // flags false.
            dataGridViewMaster.Rows.Clear();
            foreach(PaymentMethod value in PaymentMethodDao.SelectRecords())
            {
                DataGridViewRow dgvr = new DataGridViewRow();
                dgvr.CreateCells(dataGridViewMaster);
                dgvr.SetValues(
                    new object[] {value.ID,value.Key,value.Value,false,false,false}
                    );
                dataGridViewMaster.Rows.Add(dgvr);
            }

            foreach (DataGridViewRow row in dataGridViewMaster.Rows)
            {

                // Keys of stored records are locked; only rows created through
                // bottomMenu_ClickInsert get an editable key cell.
                row.Cells["ColumnKey"].Style = Common2.ProtectedCellStyle();
                row.Cells["ColumnKey"].ReadOnly = true;
            }




            base.OnShown(e);
        }

        private void Form_Load(object sender, EventArgs e)
        {

            // Starts in list view with row insert and delete unavailable until Edit is pressed.
            this.topMenu.DisplayTypeChange(DisplayTypes.List);
            this.bottomMenu.EnabledInsert = false;
            this.bottomMenu.EnabledDelete = false;
        }
        #endregion

        #region "メニューイベント"

        private void topMenu_ClickEdit(object sender, EventArgsTopMenu e)
        {

            this.bottomMenu.EnabledInsert = true;
            this.bottomMenu.EnabledDelete = true;

        }
        private void topMenu_ClickRegist(object sender, EventArgsTopMenu e)
        {

            List<PaymentMethod> insertItems = new List<PaymentMethod>();
            List<PaymentMethod> updateItems = new List<PaymentMethod>();
            List<PaymentMethod> deleteItems = new List<PaymentMethod>();


            // With an empty grid nothing is validated or written, and the bottom menu is left as
            // it is.
            if (this.dataGridViewMaster.Rows.Count > 0)
            {
                foreach (DataGridViewRow dgr in dataGridViewMaster.Rows)
                {
                    // Each row lands in at most one list, checked in the order Del, New, Upd. A
                    // row both new and deleted is skipped, since it was never stored. A new row
                    // that was also edited (New and Upd both true) is inserted, not updated. In
                    // every branch a row with an empty key is skipped.
                    if (dgr.Cells["ColumnDel"].Value.Equals(true))
                    {
                        if (!(bool)dgr.Cells["ColumnNew"].Value)
                        {
                            if (!string.IsNullOrEmpty((string)dgr.Cells["ColumnKey"].Value))
                            {
                                var del = new PaymentMethod(Common2.ToInt(dgr.Cells["ColumnID"].Value));

                            // Keys go through Common2.AlignRight with KeyLength and a space fill
                            // in all three lists, so deletes, inserts and updates send the key in
                            // the same form.
                            del.Key = Common2.AlignRight(string.Format("{0}",dgr.Cells["ColumnKey"].Value),PaymentMethodDao.KeyLength,' ');
                            deleteItems.Add(del);
                            }
                        }
                    }
                    else if ((bool)dgr.Cells["ColumnNew"].Value)
                    {
                        if (!string.IsNullOrEmpty(string.Format("{0}", dgr.Cells["ColumnKey"].Value)))
                        {
                            var ins = new PaymentMethod();
                            ins.Key = Common2.AlignRight(string.Format("{0}", dgr.Cells["ColumnKey"].Value),PaymentMethodDao.KeyLength,' ');
                            ins.Value = string.Format("{0}", dgr.Cells["ColumnValue"].Value);
                            // Inserts and updates record the logged-in user's code.
                            ins.登録者CD = Common2.LoginUserCD;
                            insertItems.Add(ins);
                        }
                    }
                    else if ((bool)dgr.Cells["ColumnUpd"].Value)
                    {
                        if (!string.IsNullOrEmpty((string)dgr.Cells["ColumnKey"].Value))
                        {
                            var upd = new PaymentMethod(Common2.ToInt(dgr.Cells["ColumnID"].Value));
                            upd.Key = Common2.AlignRight(string.Format("{0}", dgr.Cells["ColumnKey"].Value),PaymentMethodDao.KeyLength,' ');

                            upd.Value = string.Format("{0}", dgr.Cells["ColumnValue"].Value);
                            upd.登録者CD = Common2.LoginUserCD;
                            updateItems.Add(upd);
                        }
                    }
                }
                // All three lists are validated before any write, so a SimMesException from
                // validation stops the call before the database is touched. Writes then run as
                // insert, update, delete.
                try
                {
                    PaymentMethodDao.ValidateDelete(deleteItems);
                    PaymentMethodDao.ValidateInsert(insertItems);
                    PaymentMethodDao.ValidateUpdate(updateItems);


                    PaymentMethodDao.InsertRecords(insertItems);
                    PaymentMethodDao.UpdateRecords(updateItems);
                    PaymentMethodDao.DeleteRecords(deleteItems);
                    // Reloading after success clears the flags, the red markings and the "D"
                    // headers, and locks the keys again.
                    this.OnShown(new EventArgs());
                    this.bottomMenu.EnabledInsert = false;
                    this.bottomMenu.EnabledDelete = false;

                }
                catch (SimMes.SimMesException ex)
                {
                    // Reports failure to the menu through e.Result and shows the exception's
                    // message code. The grid is not reloaded, so the user's edits stay in place
                    // for correction.
                    e.Result = DialogResult.Cancel;
                    SimMes.Show(ex.Code, this, 0);
                }

            }
        }

        private void topMenu_ClickReflesh(object sender, EventArgsTopMenu e)
        {
            this.OnShown(new EventArgs());
        }

        private void topMenu_ClickCansel(object sender, EventArgsTopMenu e)
        {
            // キャンセルメッセージ
            e.Result = SimMes.Show(SimMes.MesCodes.ConfirmDelete, this, 0);
            // Edits are discarded only when the user answers OK to the confirmation.
            if (e.Result == DialogResult.OK)
            {
                this.bottomMenu.EnabledInsert = false;
                this.bottomMenu.EnabledDelete = false;
                OnShown(new EventArgs());
            }
        }


        private void bottomMenu_ClickInsert(object sender, EventArgsBottomMenu e)
        {

            DataGridViewRow dgvr = new DataGridViewRow();
            dgvr.CreateCells(dataGridViewMaster);
            // A placeholder ID of -1 and New set to true mark the row as not yet stored; Regist
            // never reads the ID of an inserted row.
            dgvr.SetValues(
                new object[] {-1,"","",true,false,false}
                );
            dataGridViewMaster.Rows.Add(dgvr);
            // The added row is fetched back from the grid as the last visible row, and only its
            // key cell is unlocked.
            dgvr = dataGridViewMaster.Rows[dataGridViewMaster.Rows.GetLastRow(DataGridViewElementStates.Visible)];
                dgvr.Cells["ColumnKey"].Style = Common2.UnProtectedCellStyle();
                dgvr.Cells["ColumnKey"].ReadOnly = false;
        }

        private void bottomMenu_ClickDelete(object sender, EventArgsBottomMenu e)
        {

           // The handler is detached while the Del flag changes, so marking a row does not also
           // set ColumnUpd and paint the cell red. It is attached again at the end.
           this.dataGridViewMaster.CellValueChanged -= new DataGridViewCellEventHandler(dataGridViewMaster_CellValueChanged);

            foreach (DataGridViewRow dgr in this.dataGridViewMaster.SelectedRows)
            {
                // Delete toggles, so pressing it on a marked row unmarks it. A new row that was
                // never edited (Upd still false) is removed outright. A new row that was edited is
                // only marked, and Regist then skips it.
                bool delete = !(bool)dgr.Cells["ColumnDel"].Value;

                if (delete
                           && (dgr.Cells["ColumnNew"].Value.Equals(true))
                               && (dgr.Cells["ColumnUpd"].Value.Equals(false)))
                {
                    this.dataGridViewMaster.Rows.Remove(dgr);
                    continue;
                }


                dgr.Cells["ColumnDel"].Value = delete;
                // The Del column is hidden, so the row header shows the mark instead.
                dgr.HeaderCell.Value = delete ? "D" : "";


            }

           this.dataGridViewMaster.CellValueChanged += new DataGridViewCellEventHandler(dataGridViewMaster_CellValueChanged);

        }
        private void bottomMenu_ClickCopyRow(object sender, EventArgsBottomMenu e)
        {
            foreach (DataGridViewCell dgc in this.dataGridViewMaster.SelectedCells)
            {
                // Any selected cell widens the selection to its whole row before copying.
                this.dataGridViewMaster.Rows[dgc.RowIndex].Selected = true;
            }

            if (this.dataGridViewMaster.Rows.GetRowCount(DataGridViewElementStates.Selected) > 0)
            {
                Clipboard.SetDataObject(
                    this.dataGridViewMaster.GetClipboardContent());
                this.dataGridViewMaster.ClearSelection();
            }

        } 
        private void bottomMenu_ClickCopyColumn(object sender, EventArgsBottomMenu e)
        {
            foreach (DataGridViewCell dgc in this.dataGridViewMaster.SelectedCells)
            {
                // For every column that holds a selected cell, every row's cell in that column is
                // selected.
                for (int i = 0; i < this.dataGridViewMaster.Rows.Count; i++)
                {
                    this.dataGridViewMaster.Rows[i].Cells[dgc.ColumnIndex].Selected = true;
                }
               
            }
            if (this.dataGridViewMaster.SelectedCells.Count > 0)
            {
                Clipboard.SetDataObject(
                    this.dataGridViewMaster.GetClipboardContent());
                this.dataGridViewMaster.ClearSelection();
            }
        }

        private void bottomMenu_ClickCopyAll(object sender, EventArgsBottomMenu e)
        {
            if (this.dataGridViewMaster.Rows.Count > 0)
            {
                this.dataGridViewMaster.SelectAll();
                // Header text is forced into the copy only for Copy All; the mode is then set back
                // to EnableWithAutoHeaderText.
                this.dataGridViewMaster.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableAlwaysIncludeHeaderText;
                Clipboard.SetDataObject(
                    this.dataGridViewMaster.GetClipboardContent());
                this.dataGridViewMaster.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableWithAutoHeaderText;
                this.dataGridViewMaster.ClearSelection();
            }

        }

        #endregion
 
        #region "データグリッドビューイベント"
        private void dataGridViewMaster_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {

            // Header cells report an index of -1.
            // Mono raises CellValueChanged even for an unchanged value, so the ColumnUpd change below
            // is not handled again; otherwise this handler would call itself without end.
            if ((e.RowIndex > -1) && (e.ColumnIndex > -1) && e.ColumnIndex != this.ColumnUpd.Index)
            {

                //変更行UP
                DataGridView dgv = sender as DataGridView;

                // Setting Upd is what makes Regist send the row as an update. Inserted rows get it
                // too, which changes how Delete treats them.
                dgv.Rows[e.RowIndex].Cells["ColumnUpd"].Value = true;
                dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.ForeColor = System.Drawing.Color.Red;
            }
        }

 

        private void dataGridViewMaster_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            DataGridView dgv = sender as DataGridView;
            // In Refference state, editing is cancelled.
            if (topMenu.EditState != EditStates.Refference)
            {
                // The edit tint is cleared again in CellEndEdit, so an edited cell keeps only the
                // red text set by CellValueChanged.
                dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = Common2.EditColor;
            }
            else
            {
                e.Cancel = true;
            }
        }

        private void dataGridViewMaster_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            dataGridViewMaster.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = System.Drawing.Color.Empty;
        }
        #endregion
    }
}
