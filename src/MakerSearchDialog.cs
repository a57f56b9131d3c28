/*
 * Lists the maker records in a search dialog; after it closes, the chosen row is read back as a
 * MakerRecord through SelectItem.
 */
namespace ServiceInfoClient
{
    /// <summary>
    /// メーカー検索ダイアログ（s0012）
    /// </summary>
    public class MakerSearchDialog : SearchDialog
    {
        public MakerRecord SelectItem
        {
            get { return (MakerRecord)SelectRecord; }
        }

        public MakerSearchDialog()
        {
            this.Text = "メーカー検索";
            SetRecords(MakerRepository.SelectRecords());
        }
    }
}
