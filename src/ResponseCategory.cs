/*
 * Holds one 対応区分 master row as ResponseCategoryRepository reads and writes it, and locates entries
 * in a list by code. Key and Value are aliases of 対応区分CD and 対応区分, and Keys() and Values() return
 * the same pair for IKeyValue users. IndexOf and Match share one search by Key.
 */
using System;
using System.Collections.Generic;

namespace ServiceInfoClient
{
    public class ResponseCategory : IKeyValue
    {
        public string Keys() { return Key; }

        public string Values() { return Value; }

        // 分類情報を取得する為のプロパティ
        public int ID { get; private set; }

        // 対応区分βで追加
        public string 対応区分CD { get; set; }
        public string 対応区分 { get; set; }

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
            get { return 対応区分CD; }
            set { 対応区分CD = value; }
        }
        public string Value
        {
            get { return 対応区分; }
            set { 対応区分 = value; }
        }

        public ResponseCategory()
        {
            // ID stays -1 unless the int constructor is used;
            // ResponseCategoryRepository.UpdateRecords and DeleteRecords select rows by this ID.
            ID        = -1;
            // 対応区分βで追加
            対応区分CD = string.Empty;
            対応区分 = string.Empty;

            // 登録者βで追加
            登録者CD     = string.Empty;
            登録者 = string.Empty;

            // その他共通βで追加
            登録日 = DateTime.Now;
            更新日 = DateTime.Now;
            削除 = false;
        }

        public ResponseCategory(int id) : this()
        {
            ID = id;
        }

        public static int IndexOf(List<ResponseCategory> list, string s)
        {
            int i = 0;
            // A null list makes list?.Count null, the comparison false and the loop empty.
            for (; i < list?.Count; i++)
            {
                // This is exact string equality, so "1" or " 01" does not match "01".
                if (list[i].Key == s) break;
            }
            // Example: Keys "01","02","03" and s "02" break at i = 1, which is returned; s "09"
            // runs i to 3, equal to Count, which becomes -1.
            if (i == (list?.Count ?? 0)) i = -1;

            return i;
        }

        public static ResponseCategory Match(List<ResponseCategory> list, string s)
        {
            int idx = IndexOf(list, s);
            // The first entry with the code wins if the list holds duplicates.
            if (idx <= -1) return null;

            return list[idx];
        }
    }
}
