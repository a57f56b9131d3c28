/*
 * Holds one 単位 master row as UnitRepository reads and writes it, and finds entries in a list by
 * code. Key and Value are aliases of 単位CD and 単位, and Keys() and Values() return the same pair for
 * IKeyValue users. Match builds on IndexOf's search and returns the entry itself.
 */
using System;
using System.Collections.Generic;

namespace ServiceInfoClient
{
    public class Unit : IKeyValue
    {
        public string Keys() { return Key; }

        public string Values() { return Value; }

        // 分類情報を取得する為のプロパティ
        public int ID { get; private set; }

        // 単位βで追加
        public string 単位CD { get; set; }
        public string 単位 { get; set; }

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
            get { return 単位CD; }
            set { 単位CD = value; }
        }
        public string Value
        {
            get { return 単位; }
            set { 単位 = value; }
        }

        public Unit()
        {
            // -1 means not read from the database; UnitRepository's updates and deletes select
            // rows by this ID, and only the int constructor sets it.
            ID        = -1;
            // 単位βで追加
            単位CD = string.Empty;
            単位 = string.Empty;

            // 登録者βで追加
            登録者CD     = string.Empty;
            登録者 = string.Empty;

            // その他共通βで追加
            登録日 = DateTime.Now;
            更新日 = DateTime.Now;
            削除 = false;
        }

        public Unit(int id) : this()
        {
            ID = id;
        }

        /// <summary>
        /// Returns the index of the first exact Key match, or -1 when the list is null, empty or
        /// has no match.
        /// </summary>
        public static int IndexOf(List<Unit> list, string s)
        {
            int i = 0;
            // list?.Count is null for a null list, so the comparison is false and the loop is
            // skipped.
            for (; i < list?.Count; i++)
            {
                // Exact string equality: "1" does not match "01".
                if (list[i].Key == s) break;
            }
            // Example: Keys "01","02" and s "13" end the loop with i = 2, equal to Count, which
            // becomes -1; a null list compares 0 with 0 and gives -1 as well.
            if (i == (list?.Count ?? 0)) i = -1;

            return i;
        }

        public static Unit Match(List<Unit> list, string s)
        {
            int idx = IndexOf(list, s);
            // For an index of 0 or above, list is non-null, so the indexer below is reached only
            // after a match.
            if (idx <= -1) return null;

            return list[idx];
        }
    }
}
