/*
 * Loads the fault-location rows from FaultLocationStore into a grid, lets the user edit them
 * locally, and writes the changes back when Regist is clicked. Each grid row has three hidden flag
 * columns. ColumnNew is set by the insert button, ColumnUpd by the value-changed handler, and
 * ColumnDel by the delete button. topMenu_ClickRegist reads these flags to sort rows into insert,
 * update and delete lists. OnShown rebuilds the grid from the store with all flags cleared, so
 * Refresh, Cancel and a successful Regist all use it to throw away pending edits. One shared
 * instance is handed out, and Dispose clears it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ServiceInfoClient
{
    /// <summary>
    /// 故障部位区分マスタ。FaultCauseMasterForm と同じ作りで FaultLocationStore を保守する。
    /// </summary>
    public partial class FaultLocationMasterForm : Form
    {
        /// <summary>
        /// Holds the single open form; Dispose resets it to null so the next GetInstance builds a
        /// fresh form.
        /// </summary>
        private static FaultLocationMasterForm instance;

        public static FaultLocationMasterForm GetInstance()
        {
            if (instance == null)
            {
                instance = new FaultLocationMasterForm();
            }
            return instance;
        }

        #region コンストラクタ
        private FaultLocationMasterForm()
        {
            InitializeComponent();
            // The column input limits follow the store's field lengths, so typed codes and names
            // cannot exceed what the store accepts.
            ColumnKey.MaxInputLength = FaultLocationStore.KeyLength;
            ColumnValue.MaxInputLength = FaultLocationStore.ValueLength;
        }
        #endregion

        protected override void OnShown(EventArgs e)
        {
            // Clears the grid first, because this method is called again after saving, refreshing
            // or cancelling, and the reload would otherwise duplicate rows.
            this.dataGridViewMaster.Rows.Clear();
            foreach (FaultLocation item in FaultLocationStore.SelectRecords())
            {
                var row = new DataGridViewRow();
                row.CreateCells(this.dataGridViewMaster);
                // Stored rows start with the new, updated and deleted flags all false; the ID
                // comes from the store and is kept in the hidden ColumnID.
                row.SetValues(item.ID, item.Key, item.Value, false, false, false);
                this.dataGridViewMaster.Rows.Add(row);
            }
            foreach (DataGridViewRow row in this.dataGridViewMaster.Rows)
            {
                // Codes of stored rows are locked; only rows added through the insert button get
                // an editable code cell.
                row.Cells["ColumnKey"].Style = Common2.ProtectedCellStyle();
                row.Cells["ColumnKey"].ReadOnly = true;
            }

            base.OnShown(e);
        }

        #region EventHandler(Form) 

        private void Form_Load(object sender, EventArgs e)
        {
            // The insert and delete buttons stay disabled until Edit is clicked, and they are
            // disabled again after a save or a confirmed cancel.
            this.topMenu.DisplayTypeChange(DisplayTypes.List);
            this.bottomMenu.EnabledInsert = false;
            this.bottomMenu.EnabledDelete = false;
        }

        #endregion

        #region EventHandler(topMenu) 

        private void topMenu_ClickEdit(object sender, EventArgsTopMenu e)
        {
            this.bottomMenu.EnabledInsert = true;
            this.bottomMenu.EnabledDelete = true;
        }

        // グリッドの1行から登録用のレコードを作る
        private FaultLocation NewRecord(DataGridViewRow row)
        {
            // Inserted rows carry ID -1, so they reach the store with that ID. The code is passed
            // through Common2.AlignRight with KeyLength, string interpolation turns a null name
            // into an empty string, and the login user is recorded as the registrant.
            return new FaultLocation(Common2.ToInt(row.Cells["ColumnID"].Value))
            {
                Key = Common2.AlignRight($"{row.Cells["ColumnKey"].Value}", FaultLocationStore.KeyLength),
                Value = $"{row.Cells["ColumnValue"].Value}",
                登録者CD = Common2.LoginUserCD,
            };
        }

        private void topMenu_ClickRegist(object sender, EventArgsTopMenu e)
        {
            var _insertRecords = new List<FaultLocation>();
            var _updateRecords = new List<FaultLocation>();
            var _deleteRecords = new List<FaultLocation>();

            if (this.dataGridViewMaster.Rows.Count > 0)
            {
                foreach (DataGridViewRow row in this.dataGridViewMaster.Rows)
                {
                    // Rows with no code are skipped entirely, so an inserted row left blank is
                    // never saved.
                    if (string.IsNullOrEmpty($"{row.Cells["ColumnKey"].Value}"))
                    {
                        continue;
                    }
                    // The delete flag is checked first. A deleted row that was never stored is
                    // dropped, and a row that is both new and updated is inserted rather than
                    // updated.
                    if ((bool)row.Cells["ColumnDel"].Value)
                    {
                        if ((bool)row.Cells["ColumnNew"].Value == false)
                        {
                            _deleteRecords.Add(NewRecord(row));
                        }
                    }
                    else if ((bool)row.Cells["ColumnNew"].Value)
                    {
                        _insertRecords.Add(NewRecord(row));
                    }
                    else if ((bool)row.Cells["ColumnUpd"].Value)
                    {
                        _updateRecords.Add(NewRecord(row));
                    }
                }

                try
                {
                    // All three validations run before any write. A SimMesException from
                    // validation therefore stops the save before anything is inserted, updated or
                    // deleted.
                    FaultLocationStore.ValidateDelete(_deleteRecords);
                    FaultLocationStore.ValidateInsert(_insertRecords);
                    FaultLocationStore.ValidateUpdate(_updateRecords);
                    FaultLocationStore.InsertRecords(_insertRecords);
                    FaultLocationStore.UpdateRecords(_updateRecords);
                    FaultLocationStore.DeleteRecords(_deleteRecords);
                    // After writing, the grid is reloaded from the store, which clears every flag
                    // and red mark.
                    OnShown(new EventArgs());
                    this.bottomMenu.EnabledInsert = false;
                    this.bottomMenu.EnabledDelete = false;
                }
                catch (SimMes.SimMesException mesEx)
                {
                    // Setting Cancel in the result hands the failure back to topMenu through the
                    // event arguments, and the error message is then shown by its code.
                    e.Result = DialogResult.Cancel;
                    SimMes.Show(mesEx.Code, this);
                }
            }
        }

        private void topMenu_ClickReflesh(object sender, EventArgsTopMenu e)
        {
            OnShown(new EventArgs());
        }

        private void topMenu_ClickCansel(object sender, EventArgsTopMenu e)
        {
            // The user's answer is stored in e.Result for topMenu; edits are discarded only on OK.
            e.Result = SimMes.Show(SimMes.MesCodes.ConfirmDelete, this);
            if (e.Result == DialogResult.OK)
            {
                this.bottomMenu.EnabledInsert = false;
                this.bottomMenu.EnabledDelete = false;
                OnShown(new EventArgs());
            }
        }

        #endregion
        #region EventHandler(bottomMenu) 

        private void bottomMenu_ClickInsert(object sender, EventArgsBottomMenu e)
        {
            var row = new DataGridViewRow();
            row.CreateCells(this.dataGridViewMaster);
            // An inserted row gets ID -1 and the new flag; its code and name start empty.
            row.SetValues(-1, "", "", true, false, false);
            this.dataGridViewMaster.Rows.Add(row);
            // Fetches the row back from the grid, taking the last visible row, to unlock its code
            // cell.
            row = this.dataGridViewMaster.Rows[this.dataGridViewMaster.Rows.GetLastRow(DataGridViewElementStates.Visible)];
            row.Cells["ColumnKey"].Style = Common2.UnProtectedCellStyle();
            row.Cells["ColumnKey"].ReadOnly = false;
        }

        private void bottomMenu_ClickDelete(object sender, EventArgsBottomMenu e)
        {
            // The handler is detached so that toggling the delete flag does not mark the row as
            // updated or turn its text red.
            this.dataGridViewMaster.CellValueChanged -= this.dataGridViewMaster_CellValueChanged;

            foreach (DataGridViewRow row in this.dataGridViewMaster.SelectedRows)
            {
                // 削除フラグを反転する
                var val = !(bool)row.Cells["ColumnDel"].Value;
                // 新規かつ未更新の行は
                if (val && (bool)row.Cells["ColumnNew"].Value && !(bool)row.Cells["ColumnUpd"].Value)
                {
                    // 削除して終わる
                    this.dataGridViewMaster.Rows.Remove(row);
                }
                else
                {
                    row.Cells["ColumnDel"].Value = val;
                    // Rows marked for deletion show "D" in the row header until the flag is
                    // toggled off again.
                    row.HeaderCell.Value = val ? "D" : "";
                }
            }
            // The handler is reattached so that normal edits are tracked again.
            this.dataGridViewMaster.CellValueChanged += this.dataGridViewMaster_CellValueChanged;
        }

        private void bottomMenu_ClickCopyRow(object sender, EventArgsBottomMenu e)
        {
            // Widens a cell selection to whole rows, so that only complete rows are copied.
            foreach (DataGridViewCell cell in this.dataGridViewMaster.SelectedCells)
            {
                this.dataGridViewMaster.Rows[cell.RowIndex].Selected = true;
            }
            if (this.dataGridViewMaster.Rows.GetRowCount(DataGridViewElementStates.Selected) > 0)
            {
                Clipboard.SetDataObject(this.dataGridViewMaster.GetClipboardContent());
                this.dataGridViewMaster.ClearSelection();
            }
        }

        private void bottomMenu_ClickCopyColumn(object sender, EventArgsBottomMenu e)
        {
            foreach (DataGridViewCell cell in this.dataGridViewMaster.SelectedCells)
            {
                // Every row of each selected cell's column is selected, so the copy holds whole
                // columns.
                for (int i = 0; i < this.dataGridViewMaster.Rows.Count; i++)
                {
                    this.dataGridViewMaster.Rows[i].Cells[cell.ColumnIndex].Selected = true;
                }
            }
            if (this.dataGridViewMaster.SelectedCells.Count > 0)
            {
                Clipboard.SetDataObject(this.dataGridViewMaster.GetClipboardContent());
                this.dataGridViewMaster.ClearSelection();
            }
        }

        private void bottomMenu_ClickCopyAll(object sender, EventArgsBottomMenu e)
        {
            if (this.dataGridViewMaster.Rows.Count > 0)
            {
                this.dataGridViewMaster.SelectAll();
                // Header text is forced into this copy only; the previous mode is restored right
                // after.
                this.dataGridViewMaster.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableAlwaysIncludeHeaderText;
                Clipboard.SetDataObject(this.dataGridViewMaster.GetClipboardContent());
                this.dataGridViewMaster.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableWithAutoHeaderText;
                this.dataGridViewMaster.ClearSelection();
            }
        }
        #endregion
        #region EventHandler(dataGridView)

        private void dataGridViewMaster_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Mono raises CellValueChanged even for an unchanged value, so the ColumnUpd change below
            // is not handled again; otherwise this handler would call itself without end.
            if (e.RowIndex > -1 && e.ColumnIndex > -1 && e.ColumnIndex != this.ColumnUpd.Index)
            {
                // Any real cell edit marks the row as updated and colours the changed cell red,
                // until the next reload.
                this.dataGridViewMaster.Rows[e.RowIndex].Cells["ColumnUpd"].Value = true;
                this.dataGridViewMaster.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.ForeColor = System.Drawing.Color.Red;
            }
        }

        private void dataGridViewMaster_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            DataGridView dataGridView = (DataGridView)sender;
            // In reference (view-only) state every edit is cancelled; editing is allowed only
            // after leaving that state.
            if (this.topMenu.EditState != EditStates.Refference)
            {
                dataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = Common2.EditColor;
            }
            else
            {
                e.Cancel = true;
            }
        }

        private void dataGridViewMaster_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Clearing the back colour to Empty removes the edit highlight, so the column's
            // default style shows again.
            this.dataGridViewMaster.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = System.Drawing.Color.Empty;
        }

        #endregion
    }
}
