/*
 * Search dialog filled from UnitRepository.SelectRecords(); SelectItem casts the base class's
 * selected record to Unit, so a non-Unit record throws InvalidCastException.
 */
namespace ServiceInfoClient
{
    /// <summary>
    /// 単位検索ダイアログ（s0011）
    /// </summary>
    public class UnitSearchDialog : SearchDialog
    {
        public Unit SelectItem
        {
            get { return (Unit)SelectRecord; }
        }

        public UnitSearchDialog()
        {
            this.Text = "単位検索";
            SetRecords(UnitRepository.SelectRecords());
        }
    }
}
