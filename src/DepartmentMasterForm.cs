/*
 * Shows department records (hidden ID, code, name) in a grid and keeps each row's pending change
 * as flags in three hidden checkbox columns: new, updated, deleted. A single form object is handed
 * out by GetInstance and reused until Dispose clears it. OnShown reloads the grid from
 * DepartmentDb, and the Register, Refresh and Cancel handlers call it again to drop local changes.
 * Edits are refused while the top menu is in its Refference state. The Insert and Delete buttons
 * are on only between Edit and a successful Register or a confirmed Cancel. Register turns the
 * flagged rows into insert, update and delete lists, validates them and writes them.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;


namespace ServiceInfoClient
{
    public partial class DepartmentMasterForm : Form
    {
        /// <summary>
        /// The one shared form object; the designer's Dispose sets it back to null, so the next
        /// GetInstance call builds a fresh form.
        /// </summary>
        static DepartmentMasterForm instance;
        public static DepartmentMasterForm GetInstance()
        {
            if (instance == null)
            {
                instance = new DepartmentMasterForm();
            }
            return instance;
        }
        #region member

        List<DepartmentRecord> Items = new List<DepartmentRecord>();

        #endregion
        #region constructor

        /// <summary>
        /// Private so that forms are only created through GetInstance; the column limits keep typed
        /// codes and names within the lengths DepartmentDb declares.
        /// </summary>
        private DepartmentMasterForm()
        {
            InitializeComponent();
            ColumnKey.MaxInputLength = DepartmentDb.KeyLength;
            ColumnValue.MaxInputLength = DepartmentDb.ValueLength;
        }
        #endregion
        #region event

        /// <summary>
        /// Reloads the grid from the database, discarding every unsaved flag and edit; the values
        /// follow the column order ID, Key, Value, New, Upd, Del.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            this.dataGridViewMaster.Rows.Clear();
            foreach (DepartmentRecord item in DepartmentDb.SelectRecords())
            {
                DataGridViewRow new_row = new DataGridViewRow();
                new_row.CreateCells(dataGridViewMaster);
                new_row.SetValues(new object[] { item.ID, item.Key, item.Value, false, false, false });
                this.dataGridViewMaster.Rows.Add(new_row);
            }
            // Loaded rows get a read-only, protected code cell, so an existing record's code
            // cannot be changed; only rows added by Insert unlock it.
            foreach (DataGridViewRow item in dataGridViewMaster.Rows)
            {
                item.Cells["ColumnKey"].Style = Common2.ProtectedCellStyle();
                item.Cells["ColumnKey"].ReadOnly = true;
            }
            base.OnShown(e);
        }
        /// <summary>
        /// Insert and Delete stay off until the user presses Edit.
        /// </summary>
        private void Form_Load(object sender, EventArgs e)
        {
            this.topMenu.DisplayTypeChange(DisplayTypes.List);
            this.bottomMenu.EnabledInsert = false;
            this.bottomMenu.EnabledDelete = false;
        }
        private void topMenu_ClickEdit(object sender, EventArgsTopMenu e)
        {
            this.bottomMenu.EnabledInsert = true;
            this.bottomMenu.EnabledDelete = true;
        }
        /// <summary>
        /// Each row falls into at most one list, checked in this order: delete flag, then new, then
        /// updated. A row that is both new and marked for deletion is never saved, and any row
        /// whose code is empty is skipped.
        /// </summary>
        private void topMenu_ClickRegist(object sender, EventArgsTopMenu e)
        {
            List<DepartmentRecord> lstInsert = new List<DepartmentRecord>();
            List<DepartmentRecord> lstUpdate = new List<DepartmentRecord>();
            List<DepartmentRecord> lstDelete = new List<DepartmentRecord>();
            if (this.dataGridViewMaster.Rows.Count > 0)
            {
                foreach (DataGridViewRow row in this.dataGridViewMaster.Rows)
                {
                    if (row.Cells["ColumnDel"].Value.Equals(true))
                    {
                        if (!(bool)row.Cells["ColumnNew"].Value)
                        {
                            if (!(String.IsNullOrEmpty((string)row.Cells["ColumnKey"].Value)))
                            {
                                // Delete and update records take their ID from the hidden column;
                                // insert records use the parameterless constructor and carry no
                                // ID.
                                DepartmentRecord record = new DepartmentRecord(Common2.ToInt(row.Cells["ColumnID"].Value));
                                // The code is normalised by Common2.AlignRight to
                                // DepartmentDb.KeyLength with a space fill before it is sent.
                                record.Key = Common2.AlignRight(String.Format("{0}", row.Cells["ColumnKey"].Value), DepartmentDb.KeyLength, ' ');
                                lstDelete.Add(record);
                            }
                        }
                    }
                    else if ((bool)row.Cells["ColumnNew"].Value)
                    {
                        if (!(String.IsNullOrEmpty(String.Format("{0}", row.Cells["ColumnKey"].Value))))
                        {
                            DepartmentRecord record = new DepartmentRecord();
                            record.Key = Common2.AlignRight(String.Format("{0}", row.Cells["ColumnKey"].Value), DepartmentDb.KeyLength, ' ');
                            record.Value = String.Format("{0}", row.Cells["ColumnValue"].Value);
                            record.登録者CD = Common2.LoginUserCD;
                            lstInsert.Add(record);
                        }
                    }
                    else if ((bool)row.Cells["ColumnUpd"].Value)
                    {
                        if (!(String.IsNullOrEmpty((string)row.Cells["ColumnKey"].Value)))
                        {
                            DepartmentRecord record = new DepartmentRecord(Common2.ToInt(row.Cells["ColumnID"].Value));
                            record.Key = Common2.AlignRight(String.Format("{0}", row.Cells["ColumnKey"].Value), DepartmentDb.KeyLength, ' ');
                            record.Value = String.Format("{0}", row.Cells["ColumnValue"].Value);
                            record.登録者CD = Common2.LoginUserCD;
                            lstUpdate.Add(record);
                        }
                    }
                }
                // All three validations run before any write, so a validation failure stops this
                // call before the database is touched; writes then go insert, update, delete.
                try
                {
                    DepartmentDb.ValidateDelete(lstDelete);
                    DepartmentDb.ValidateInsert(lstInsert);
                    DepartmentDb.ValidateUpdate(lstUpdate);
                    DepartmentDb.InsertRecords(lstInsert);
                    DepartmentDb.UpdateRecords(lstUpdate);
                    DepartmentDb.DeleteRecords(lstDelete);
                    // On success the grid is reloaded from the database, which also clears every
                    // flag and red marking.
                    this.OnShown(new EventArgs());
                    this.bottomMenu.EnabledInsert = false;
                    this.bottomMenu.EnabledDelete = false;
                }
                catch (SimMes.SimMesException ex)
                {
                    e.Result = DialogResult.Cancel;
                    SimMes.Show(ex.Code, this);
                }
            }
        }
        /// <summary>
        /// Reloads from the database, throwing away any pending changes without asking.
        /// </summary>
        private void topMenu_ClickReflesh(object sender, EventArgsTopMenu e)
        {
            this.OnShown(new EventArgs());
        }
        private void topMenu_ClickCansel(object sender, EventArgsTopMenu e)
        {
            // The reload happens only when the user answers OK; any other answer leaves the edits
            // in place.
            e.Result = SimMes.Show(SimMes.MesCodes.ConfirmDelete, this);
            if (e.Result == DialogResult.OK)
            {
                this.bottomMenu.EnabledInsert = false;
                this.bottomMenu.EnabledDelete = false;
                this.OnShown(new EventArgs());
            }
        }
        private void bottomMenu_ClickInsert(object sender, EventArgsBottomMenu e)
        {
            DataGridViewRow new_row = new DataGridViewRow();
            new_row.CreateCells(dataGridViewMaster);
            // Values are ID -1, empty code and name, and New set to true.
            new_row.SetValues(new object[] { -1, "", "", true, false, false });
            this.dataGridViewMaster.Rows.Add(new_row);
            // The added row is fetched back from the grid so its code cell can be unlocked for
            // typing.
            new_row = this.dataGridViewMaster.Rows[this.dataGridViewMaster.Rows.GetLastRow(DataGridViewElementStates.Visible)];
            new_row.Cells["ColumnKey"].Style = Common2.UnProtectedCellStyle();
            new_row.Cells["ColumnKey"].ReadOnly = false;
        }
        private void bottomMenu_ClickDelete(object sender, EventArgsBottomMenu e)
        {
            // Detached so that toggling the delete flag does not trigger the value-changed
            // handler, which would mark the row as updated and colour it red.
            this.dataGridViewMaster.CellValueChanged -= new DataGridViewCellEventHandler(dataGridViewMaster_CellValueChanged);
            foreach (DataGridViewRow row in this.dataGridViewMaster.SelectedRows)
            {
                bool state = !((bool)row.Cells["ColumnDel"].Value);
                // A new row that was never edited is removed outright. An inserted row with typed
                // text already has Upd set by the value-changed handler, so it is flagged "D"
                // instead and later skipped by Register as new-and-deleted.
                if ((state) && (row.Cells["ColumnNew"].Value.Equals(true)) && (row.Cells["ColumnUpd"].Value.Equals(false)))
                {
                    this.dataGridViewMaster.Rows.Remove(row);
                }
                else
                {
                    row.Cells["ColumnDel"].Value = state;
                    row.HeaderCell.Value = state ? "D" : "";
                }
            }
            this.dataGridViewMaster.CellValueChanged += new DataGridViewCellEventHandler(dataGridViewMaster_CellValueChanged);
        }
        private void bottomMenu_ClickCopyRow(object sender, EventArgsBottomMenu e)
        {
            // Widens any cell selection to whole rows before copying.
            foreach (DataGridViewCell cell in dataGridViewMaster.SelectedCells)
            {
                dataGridViewMaster.Rows[cell.RowIndex].Selected = true;
            }
            if (dataGridViewMaster.Rows.GetRowCount(DataGridViewElementStates.Selected) > 0)
            {
                Clipboard.SetDataObject(dataGridViewMaster.GetClipboardContent());
                this.dataGridViewMaster.ClearSelection();
            }
        }
        private void bottomMenu_ClickCopyColumn(object sender, EventArgsBottomMenu e)
        {
            // Selects every cell in each column that holds a selected cell.
            foreach (DataGridViewCell cell in dataGridViewMaster.SelectedCells)
            {
                for (int row = 0; row < dataGridViewMaster.Rows.Count; row++)
                {
                    dataGridViewMaster.Rows[row].Cells[cell.ColumnIndex].Selected = true;
                }
            }
            if(dataGridViewMaster.SelectedCells.Count > 0)
            {
                Clipboard.SetDataObject(dataGridViewMaster.GetClipboardContent());
                this.dataGridViewMaster.ClearSelection();
            }
        }
        private void bottomMenu_ClickCopyAll(object sender, EventArgsBottomMenu e)
        {
            if (dataGridViewMaster.Rows.Count > 0)
            {
                dataGridViewMaster.SelectAll();
                // Header text is forced into this copy only, then the mode is set back.
                dataGridViewMaster.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableAlwaysIncludeHeaderText;
                Clipboard.SetDataObject(dataGridViewMaster.GetClipboardContent());
                dataGridViewMaster.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableWithAutoHeaderText;
                dataGridViewMaster.ClearSelection();
            }
        }
        private void dataGridViewMaster_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Header cells report index -1 and are ignored.
            // Mono raises CellValueChanged even for an unchanged value, so the ColumnUpd change below
            // is not handled again; otherwise this handler would call itself without end.
            if ((e.RowIndex > -1) && (e.ColumnIndex > -1) && e.ColumnIndex != this.ColumnUpd.Index)
            {
                DataGridView dgv = sender as DataGridView;
                // This flag is what Register reads to build the update list; for rows also flagged
                // new, the new flag takes precedence there.
                dgv.Rows[e.RowIndex].Cells["ColumnUpd"].Value = true;
                dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.ForeColor = System.Drawing.Color.Red;
            }
        }
        private void dataGridViewMaster_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            DataGridView dgv = sender as DataGridView;
            // Outside the Refference state the cell being edited gets the edit colour; in
            // Refference the edit is cancelled, so the grid is read-only until Edit is pressed.
            if (this.topMenu.EditState != EditStates.Refference)
            {
                dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = Common2.EditColor;
            }
            else
            {
                e.Cancel = true;
            }
        }
        private void dataGridViewMaster_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Clears the edit background set when editing began.
            this.dataGridViewMaster.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = System.Drawing.Color.Empty;
        }
        #endregion
    }
}
