/*
 * Holds one maker row as a plain object whose Key and Value read and write メーカーCD and メーカー, so
 * IKeyValue code sees the code and name. A new instance has ID -1, empty texts and the current
 * time.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace ServiceInfoClient
{
    public class MakerRecord : IKeyValue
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
        public string メーカーCD { get; set; }
        public string メーカー { get; set; }
        public string 登録者CD { get; set; }
        public string 登録者 { get; set; }
        public System.DateTime 登録日 { get; set; }
        public System.DateTime 更新日 { get; set; }
        public bool 削除 { get; set; }

        public string Key { get => メーカーCD; set => メーカーCD = value; }
        public string Value { get => メーカー; set => メーカー = value; }

        public MakerRecord()
        {
            ID = -1;
            メーカーCD = string.Empty;
            メーカー = string.Empty;
            登録者CD = string.Empty;
            登録者 = string.Empty;
            登録日 = System.DateTime.Now;
            更新日 = System.DateTime.Now;
            削除 = false;
        }
        public MakerRecord(int id) : this()
        {
            ID = id;
        }

        // 指定した要素を検索してListBoxインデックスを返却、見つからない場合は-1
        public static int IndexOf(List<MakerRecord> list, string s)
        {
            // Scans for the first record whose Key equals s by ordinal, case-sensitive comparison.
            // For a null list, list?.Count is null and the loop never runs. A null list, an empty
            // list or no match each return -1: for keys A, B, C, "B" gives 1 and "b" gives -1.
            int i;
            for (i = 0; i < list?.Count; i++)
            {
                if (list[i].Key == s) break;
            }
            if (list == null || i == list.Count) i = -1;
            return i;
        }

        // 指定した要素を検索してListBoxを返却、見つからない場合はnull
        public static MakerRecord Match(List<MakerRecord> list, string s)
        {
            // Returns the listed object itself, or null when IndexOf gives -1.
            int tgt = IndexOf(list, s);
            if (tgt <= -1) return null;
            return list[tgt];
        }
    }
}
