/*
 * Holds one row of the stbl品番種別 part-type table and exposes its code and name through the
 * IKeyValue members Key/Value and Keys()/Values(). The static IndexOf and Match search a list of
 * records by code, and Match builds on IndexOf's -1 result for no match.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ServiceInfoClient
{
    public class PartTypeRecord : IKeyValue
    {
        public string 品番種別CD { get; set; }
        public string 品番種別 { get; set; }
        public string 登録者CD { get; set; }
        public string 登録者 { get; set; }
        public DateTime 登録日 { get; set; }
        public DateTime 更新日 { get; set; }
        public bool 削除 { get; set; }

        /// <summary>
        /// The defaults keep every string non-null and set both dates to the local time at
        /// construction.
        /// </summary>
        public PartTypeRecord()
        {
            品番種別CD = string.Empty;
            品番種別 = string.Empty;
            登録者CD = string.Empty;
            登録者 = string.Empty;
            登録日 = DateTime.Now;
            更新日 = DateTime.Now;
            削除 = false;
        }

        /// <summary>KeyValue(品番種別CD)</summary>
        public string Key
        {
            get
            {
                return 品番種別CD;
            }
            set
            {
                品番種別CD = value;
            }
        }
        /// <summary>KeyValue(品番種別)</summary>
        public string Value
        {
            get
            {
                return 品番種別;
            }
            set
            {
                品番種別 = value;
            }
        }
        public string Keys()
        {
            return Key;
        }
        public string Values()
        {
            return Value;
        }

        /// <summary>listから引数Keysに一致するレコードのIndexを返す</summary>
        /// <returns>listのIndex -1=一致なし</returns>
        public static int IndexOf(List<PartTypeRecord> list, string s)
        {
            int i = 0;

            // A null list makes the comparison false, so the loop is skipped; its Count is taken
            // as 0, so -1 is returned.
            while (i < list?.Count)
            {
                // String == compares ordinally and case-sensitively; the loop stops at the first
                // match, so with duplicate codes the earliest index is returned.
                if (list[i].Key == s)
                {
                    break;
                }
                i++;
            }
            // i reaches Count only when nothing matched: for keys "01","02","03", s "02" stops at
            // 1, while s "05" leaves i at 3, equal to Count, giving -1.
            if (i == (list?.Count ?? 0))
            {
                i = -1;
            }
            return i;
        }

        /// <summary>listから引数Keysに一致するレコードを返す</summary>
        /// <returns>PartTypeRecord null=一致なし</returns>
        public static PartTypeRecord Match(List<PartTypeRecord> list, string s)
        {
            int intIndex = IndexOf(list, s);
            if (intIndex <= -1)
            {
                return null;
            }
            return list[intIndex];
        }
    }
}
