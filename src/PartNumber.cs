/*
 * Holds one part row as a plain object whose Key and Value read and write 品番 and 品名 for IKeyValue.
 * Beside its own texts it carries paired CD and text fields, such as メーカーCD with メーカー, plus a
 * decimal 単価.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace ServiceInfoClient
{
    public class PartNumber : IKeyValue
    {
        public string Keys()
        {
            return Key;
        }

        public string Values()
        {
            return Value;
        }

        public int ID { get; private set; }
        public string 品番 { get; set; }
        public string 図番 { get; set; }
        public string 図面版数 { get; set; }
        public string 品名 { get; set; }
        public string 型名 { get; set; }
        public string メーカーCD { get; set; }
        public string メーカー { get; set; }
        public string 製品分類CD { get; set; }
        public string 製品分類 { get; set; }
        public string 単位CD { get; set; }
        public string 単位 { get; set; }
        public string 品番種別CD { get; set; }
        public string 品番種別 { get; set; }
        public decimal 単価 { get; set; }
        public string 登録者CD { get; set; }
        public string 登録者 { get; set; }
        public System.DateTime 登録日 { get; set; }
        public System.DateTime 更新日 { get; set; }
        public bool 削除 { get; set; }

        public string Key { get => 品番; set => 品番 = value; }
        public string Value { get => 品名; set => 品名 = value; }

        public PartNumber()
        {
            // A new part has ID -1, no null texts, 単価 zero and both dates at the current local
            // time.
            ID = -1;
            品番 = string.Empty;
            図番 = string.Empty;
            図面版数 = string.Empty;
            品名 = string.Empty;
            型名 = string.Empty;
            メーカーCD = string.Empty;
            メーカー = string.Empty;
            製品分類CD = string.Empty;
            製品分類 = string.Empty;
            単位CD = string.Empty;
            単位 = string.Empty;
            品番種別CD = string.Empty;
            品番種別 = string.Empty;
            単価 = 0.00M;
            登録者CD = string.Empty;
            登録者 = string.Empty;
            登録日 = System.DateTime.Now;
            更新日 = System.DateTime.Now;
            削除 = false;
        }
        public PartNumber(int id) : this()
        {
            ID = id;
        }

        // 指定した要素を検索してListBoxインデックスを返却、見つからない場合は-1
        public static int IndexOf(List<PartNumber> list, string s)
        {
            // Finds the first part whose Key equals s by ordinal, case-sensitive comparison. A
            // null list makes list?.Count null, so the loop never runs, and the next line returns
            // -1, as it does for an empty list or no match. For keys A, B, C, "C" gives 2.
            int i;
            for (i = 0; i < list?.Count; i++)
            {
                if (list[i].Key == s) break;
            }
            if (list == null || i == list.Count) i = -1;
            return i;
        }

        // 指定した要素を検索してListBoxを返却、見つからない場合はnull
        public static PartNumber Match(List<PartNumber> list, string s)
        {
            // Returns the listed object itself, or null when IndexOf gives -1.
            int tgt = IndexOf(list, s);
            if (tgt <= -1) return null;
            return list[tgt];
        }
    }
}
