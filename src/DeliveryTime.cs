/*
 * Holds one row of the 納期 (delivery time) master: an int ID, a code with its display text, the
 * registrant's code and name, two timestamps and a deleted flag. Key and Value map onto 納期CD and
 * 納期 for IKeyValue, and the static IndexOf and Match find a row in a list by comparing Key with a
 * code.
 */
using System;
using System.Collections.Generic;

namespace ServiceInfoClient
{
    /// <summary>
    /// 納期 モデルクラス
    /// </summary>
    public class DeliveryTime : IKeyValue
    {
        #region プロパティ

        /// <summary>
        /// Only the constructors set this: -1 from the parameterless one, or the table's ID when
        /// SelectRecords builds a row from a reader.
        /// </summary>
        public int ID { get; private set; }
        public string 納期CD { get; set; }
        public string 納期 { get; set; }
        public string 登録者CD { get; set; }
        public string 登録者 { get; set; }
        public DateTime 登録日 { get; set; }
        public DateTime 更新日 { get; set; }
        public bool 削除 { get; set; }

        #endregion

        #region 実装

        /// <summary>
        /// キー
        /// </summary>
        public string Key { get { return this.納期CD; } set { this.納期CD = value; } }

        /// <summary>
        /// 値
        /// </summary>
        public string Value { get { return this.納期; } set { this.納期 = value; } }

        /// <summary>
        /// キー
        /// </summary>
        public string Keys()
        {
            return this.Key;
        }

        /// <summary>
        /// 値
        /// </summary>
        public string Values()
        {
            return this.Value;
        }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DeliveryTime()
        {
            this.ID = -1;
            this.納期CD = string.Empty;
            this.納期 = string.Empty;
            this.登録者CD = string.Empty;
            this.登録者 = string.Empty;
            // Both timestamps take the local clock at construction; rows read from the table
            // overwrite them with the stored values.
            this.登録日 = DateTime.Now;
            this.更新日 = DateTime.Now;
            this.削除 = false;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DeliveryTime(int id) : this()
        {
            this.ID = id;
        }

        /// <summary>
        /// IndexOf
        /// </summary>
        public static int IndexOf(List<DeliveryTime> list, string s)
        {
            int i = 0;
            // When list is null, list?.Count is null and i < null is false, so the loop body never
            // runs and i stays 0.
            for (; i < list?.Count; i++)
            {
                // Ordinal string equality on Key, and the first match wins: for codes
                // "0001","0002" and s "0002", i stops at 1.
                if (list[i].Key == s)
                    break;
            }

            // A null list counts as empty, so it yields -1 like a list with no match.
            if (i == (list?.Count ?? 0))
                i = -1;

            return i;
        }

        /// <summary>
        /// Match
        /// </summary>
        public static DeliveryTime Match(List<DeliveryTime> list, string s)
        {
            int i = IndexOf(list, s);

            // IndexOf gives -1 for no match or a null list, so null is returned and list is never
            // indexed in that case.
            if (i <= -1)
                return null;

            return list[i];
        }

        #endregion
    }
}
