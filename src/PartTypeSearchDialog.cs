/*
 * Loads PartTypeTable.SelectRecords results into the base SearchDialog when constructed and
 * returns the chosen record cast to PartTypeRecord.
 */
namespace ServiceInfoClient
{
    /// <summary>
    /// 品番種別検索ダイアログ
    /// </summary>
    public class PartTypeSearchDialog : SearchDialog
    {
        public PartTypeRecord SelectItem
        {
            get { return (PartTypeRecord)SelectRecord; }
        }

        public PartTypeSearchDialog()
        {
            this.Text = "品番種別検索";
            SetRecords(PartTypeTable.SelectRecords());
        }
    }
}
