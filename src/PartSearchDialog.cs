/*
 * Loads the records from PartNumberRepository.SelectRecords into the base SearchDialog and returns
 * the chosen record cast to PartNumber.
 */
namespace ServiceInfoClient
{
    /// <summary>
    /// 品番検索ダイアログ（s0202）
    /// </summary>
    public class PartSearchDialog : SearchDialog
    {
        public PartNumber SelectItem
        {
            get { return (PartNumber)SelectRecord; }
        }

        public PartSearchDialog()
        {
            this.Text = "品番検索";
            SetRecords(PartNumberRepository.SelectRecords());
        }
    }
}
