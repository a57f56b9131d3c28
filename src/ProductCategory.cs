/*
 * Holds one product-category master row in memory and finds entries in a list by code. Key and
 * Value are aliases of 製品分類CD and 製品分類, so IKeyValue users that go through Keys() and Values() see
 * the same pair. The static IndexOf and Match search a list by that Key.
 */
using System;
using System.Collections.Generic;

namespace ServiceInfoClient
{
    public class ProductCategory : IKeyValue
    {
        public string Keys() { return Key; }

        public string Values() { return Value; }

        // 分類情報を取得する為のプロパティ
        public int ID { get; private set; }

        // 製品分類βで追加
        public string 製品分類CD { get; set; }
        public string 製品分類 { get; set; }

        // 登録者βで追加
        public string 登録者CD { get; set; }
        public string 登録者 { get; set; }

        // その他共通βで追加
        public System.DateTime 登録日 { get; set; }
        public System.DateTime 更新日 { get; set; }
        public bool 削除 { get; set; }   // ロジカル削除

        // キー、バリュープロパティ
        public string Key
        {
            get { return 製品分類CD; }
            set { 製品分類CD = value; }
        }
        public string Value
        {
            get { return 製品分類; }
            set { 製品分類 = value; }
        }

        public ProductCategory()
        {
            // -1 marks an object that was not read from the database; only the int constructor
            // supplies a real row ID.
            ID        = -1;
            // 製品分類βで追加
            製品分類CD = string.Empty;
            製品分類 = string.Empty;

            // 登録者βで追加
            登録者CD     = string.Empty;
            登録者 = string.Empty;

            // その他共通βで追加
            登録日 = DateTime.Now;
            更新日 = DateTime.Now;
            削除 = false;
        }

        public ProductCategory(int id) : this()
        {
            ID = id;
        }

        public static int IndexOf(List<ProductCategory> list, string s)
        {
            int i = 0;
            // With a null list, list?.Count is null and the lifted comparison is false, so the
            // loop never runs.
            for (; i < list?.Count; i++)
            {
                if (list[i].Key == s) break;
            }
            // Example: Keys "01","02" searched for "05" leave i at 2, equal to Count, so -1 is
            // returned; a null or empty list leaves i at 0 and also gives -1.
            if (i == (list?.Count ?? 0)) i = -1;

            return i;
        }

        public static ProductCategory Match(List<ProductCategory> list, string s)
        {
            int idx = IndexOf(list, s);
            // null tells the caller that no entry has that code, including when list is null.
            if (idx <= -1) return null;

            return list[idx];
        }
    }
}
