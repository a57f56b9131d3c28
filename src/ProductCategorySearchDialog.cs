/*
 * Fills the base SearchDialog with ProductCategoryTable.SelectRecords results when constructed and
 * exposes the selected record cast to ProductCategory.
 */
namespace ServiceInfoClient
{
    /// <summary>
    /// 製品分類検索ダイアログ（s0004）
    /// </summary>
    public class ProductCategorySearchDialog : SearchDialog
    {
        public ProductCategory SelectItem
        {
            get { return (ProductCategory)SelectRecord; }
        }

        public ProductCategorySearchDialog()
        {
            this.Text = "製品分類検索";
            SetRecords(ProductCategoryTable.SelectRecords());
        }
    }
}
