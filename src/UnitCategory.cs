using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace ServiceInfoClient
{
    /// <summary>
    /// ユニット分類
    /// </summary>
    public class UnitCategory : IKeyValue
    {
        #region プロパティ

        /// <summary>
        /// ID
        /// </summary>
        public int ID { get; private set; }

        /// <summary>
        /// ユニット分類CD
        /// </summary>
        public string ユニット分類CD { get; set; }

        /// <summary>
        /// ユニット分類
        /// </summary>
        public string ユニット分類 { get; set; }

        /// <summary>
        /// 登録者CD
        /// </summary>
        public string 登録者CD { get; set; }

        /// <summary>
        /// 登録者
        /// </summary>
        public string 登録者 { get; set; }

        /// <summary>
        /// 登録日
        /// </summary>
        public DateTime 登録日 { get; set; }

        /// <summary>
        /// 更新日
        /// </summary>
        public DateTime 更新日 { get; set; }

        /// <summary>
        /// 削除
        /// </summary>
        public bool 削除 { get; set; }

        #endregion

        #region IKeyValue
        public string Keys()
        {
            return Key;
        }

        public string Values()
        {
            return Value;
        }

        /// <summary>
        /// Key is the category code itself, so setting Key changes ユニット分類CD, and IndexOf and Match
        /// search on it.
        /// </summary>
        public string Key
        {
            get
            {
                return ユニット分類CD;
            }
            set
            {
                ユニット分類CD = value;
            }
        }
        public string Value
        {
            get
            {
                return ユニット分類;
            }
            set
            {
                ユニット分類 = value;
            }
        }
        #endregion

        #region コンストラクタ
        public UnitCategory()
        {
            // -1 marks an instance that was not read from the table; rows from SelectRecords get
            // their database ID through the other constructor.
            ID = -1;

            ユニット分類CD = string.Empty;
            ユニット分類 = string.Empty;
            登録者CD = string.Empty;
            登録者 = string.Empty;
            // These dates are only defaults for a new object; InsertRecords does not send them, so
            // the stored dates come from the table.
            登録日 = DateTime.Now;
            更新日 = DateTime.Now;
            削除 = false;
        }

        public UnitCategory(int id)
            : this()
        {
            ID = id;
        }
        #endregion

        #region static関数

        /// <summary>
        /// 要素番号を返す
        /// </summary>
        /// <param name="list">UnitCategoryリスト</param>
        /// <param name="s">検索文字列</param>
        /// <returns>要素番号(負の場合は存在しない)</returns>
        public static int IndexOf(List<UnitCategory> list, string s)
        {
            // Compares Key with ==, an exact ordinal match, and stops at the first hit. Running
            // off the end leaves idx equal to Count, so an empty or null list also gives -1.
            int idx = 0;
            for (; idx < list?.Count; idx++)
                if (list[idx].Key == s)
                    break;
            if (idx == (list?.Count ?? 0))
                idx = -1;
            return idx;
        }

        /// <summary>
        /// 条件に合致したUnitCategoryを返す
        /// </summary>
        /// <param name="list">UnitCategoryリスト</param>
        /// <param name="s">検索文字列</param>
        /// <returns>合致するUnitCategory(存在しなければnull)</returns>
        public static UnitCategory Match(List<UnitCategory> list, string s)
        {
            int idx = IndexOf(list, s);
            if (idx > -1)
                return list[idx];
            else
                return null;
        }
        #endregion
    }
}
