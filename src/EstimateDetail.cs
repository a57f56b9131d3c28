/*
 * Holds one estimate line, which can sit under another line: a child carries its parent's 作業管理NO
 * in 親作業管理NO. EstimateDetailRepository sorts lines by estimate number, Level and 行NO. 新規, 更新 and
 * 削除 are pending-change flags. The parameterless constructor makes a new, unstored line, and the
 * id constructor makes a stored one.
 */
namespace ServiceInfoClient
{
    /// <summary>
    /// 見積明細のレコード　子の明細は親の作業管理NOを親作業管理NOに持ち、Levelが一つ下になる
    /// </summary>
    public class EstimateDetail : IKeyValue
    {
        /// <summary>
        /// For IKeyValue, the work management number serves as the key and the item name as the
        /// display value.
        /// </summary>
        public string Keys() { return 作業管理NO; }
        public string Values() { return 品名; }

        public int ID { get; private set; }
        public string 作業管理NO { get; set; }
        public string 親作業管理NO { get; set; }
        public string 見積NO { get; set; }
        public int Level { get; set; }
        public int 行NO { get; set; }
        public string 作業項目NO { get; set; }
        public string 品番 { get; set; }
        public string 図番 { get; set; }
        public string 図面版数 { get; set; }
        public string 型名 { get; set; }
        public string 品名 { get; set; }
        public string 品番種別CD { get; set; }
        public string 品番種別 { get; set; }
        public string メーカーCD { get; set; }
        public string メーカー { get; set; }
        public string 製品分類CD { get; set; }
        public string 製品分類 { get; set; }
        public int 数量 { get; set; }
        public string 単位CD { get; set; }
        public string 単位 { get; set; }
        public decimal 単価 { get; set; }
        /// <summary>
        /// Worked out on each read and never stored. For example, 3 × 1200 gives 3600, and a later
        /// change to 数量 or 単価 shows up at once.
        /// </summary>
        public decimal 金額 { get { return 数量 * 単価; } }
        public bool 新規 { get; set; }
        public bool 更新 { get; set; }
        public bool 削除 { get; set; }

        /// <summary>
        /// 新規の明細（未登録）を作成します
        /// </summary>
        public EstimateDetail()
        {
            ID = -1;
            作業管理NO = string.Empty;
            親作業管理NO = string.Empty;
            見積NO = string.Empty;
            Level = 0;
            行NO = 0;
            作業項目NO = string.Empty;
            品番 = string.Empty;
            図番 = string.Empty;
            図面版数 = string.Empty;
            型名 = string.Empty;
            品名 = string.Empty;
            品番種別CD = string.Empty;
            品番種別 = string.Empty;
            メーカーCD = string.Empty;
            メーカー = string.Empty;
            製品分類CD = string.Empty;
            製品分類 = string.Empty;
            数量 = 0;
            単位CD = string.Empty;
            単位 = string.Empty;
            単価 = 0;
            新規 = true;
            更新 = false;
            削除 = false;
        }

        /// <summary>
        /// 登録済みの明細を作成します
        /// </summary>
        public EstimateDetail(int id) : this()
        {
            ID = id;
            // Clears 新規 so that a loaded line is not treated as one to insert.
            新規 = false;
        }
    }
}
