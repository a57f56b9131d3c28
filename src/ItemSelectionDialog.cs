/*
 * Shows a department picker: the base search dialog is loaded with DepartmentDb records, and
 * SelectItem returns the base SelectRecord cast to DepartmentRecord.
 */
namespace ServiceInfoClient
{
    /// <summary>
    /// 部署選択
    /// </summary>
    public class ItemSelectionDialog : SearchDialog
    {
        public DepartmentRecord SelectItem
        {
            get { return (DepartmentRecord)SelectRecord; }
        }

        public ItemSelectionDialog()
        {
            this.Text = "部署選択";
            SetRecords(DepartmentDb.SelectRecords());
        }
    }
}
