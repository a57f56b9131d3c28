/*
 * Holds one trading-partner master record in memory: codes, names and contact details, five role
 * flags, several code/name pairs, and registration data. Key and Value alias the partner code and
 * name, and IKeyValue exposes them through Keys() and Values(). The static IndexOf and Match look
 * up a list by that key.
 */
using System;
using System.Collections.Generic;

namespace ServiceInfoClient
{
    /// <summary>
    /// ID has a private setter, so only the constructors can set it.
    /// </summary>
    public class TradingPartner : IKeyValue
    {
        /// <summary>
        /// Return the same values as the Key and Value properties, that is, 取引先CD and 取引先.
        /// </summary>
        public string Keys() { return this.Key; }
        public string Values() { return this.Value; }

        public int ID { get; private set; }
        public string 取引先CD { get; set; }
        public string 取引先 { get; set; }
        public string 取引先部署 { get; set; }
        public string 取引先担当者 { get; set; }
        public string 取引先ZIP { get; set; }
        public string 取引先住所1 { get; set; }
        public string 取引先住所2 { get; set; }
        public string 取引先TEL { get; set; }
        public string 取引先FAX { get; set; }
        public bool 得意先 { get; set; }
        public bool 請求先 { get; set; }
        public bool 納品先 { get; set; }
        public bool 仕入先 { get; set; }
        public bool 支払先 { get; set; }
        public string 納期CD { get; set; }
        public string 納期 { get; set; }
        public string 支払期限CD { get; set; }
        public string 支払期限 { get; set; }
        public string 支払方法CD { get; set; }
        public string 支払方法 { get; set; }
        public string 課税単位CD { get; set; }
        public string 課税単位 { get; set; }
        public string 税端数処理CD { get; set; }
        public string 税端数処理 { get; set; }
        public string 登録者CD { get; set; }
        public string 登録者 { get; set; }
        public DateTime 登録日 { get; set; }
        public DateTime 更新日 { get; set; }
        public bool 削除 { get; set; }

        /// <summary>
        /// 以下なんちゃってプロパティ
        /// </summary>
        public string Key { get { return 取引先CD; } set { 取引先CD = value; } }
        /// <summary>
        /// Key and Value store no data of their own; setting Key writes 取引先CD and setting Value
        /// writes 取引先.
        /// </summary>
        public string Value { get { return 取引先; } set { 取引先 = value; } }

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public TradingPartner()
        {
            // With no ID given, ID stays -1 and every string starts empty rather than null. Both
            // timestamps take the current local time.
            ID = -1;
            取引先CD = string.Empty;
            取引先 = string.Empty;
            取引先部署 = string.Empty;
            取引先担当者 = string.Empty;
            取引先ZIP = string.Empty;
            取引先住所1 = string.Empty;
            取引先住所2 = string.Empty;
            取引先TEL = string.Empty;
            取引先FAX = string.Empty;
            得意先 = false;
            請求先 = false;
            納品先 = false;
            仕入先 = false;
            支払先 = false;
            課税単位CD = string.Empty;
            課税単位 = string.Empty;
            納期CD = string.Empty;
            納期 = string.Empty;
            支払期限CD = string.Empty;
            支払期限 = string.Empty;
            支払方法CD = string.Empty;
            支払方法 = string.Empty;
            税端数処理CD = string.Empty;
            税端数処理 = string.Empty;
            登録者CD = string.Empty;
            登録者 = string.Empty;
            登録日 = System.DateTime.Now;
            更新日 = System.DateTime.Now;
            削除 = false;
        }

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        /// <param name="id"></param>
        public TradingPartner(int id) : this()
        {
            // Runs the parameterless constructor first, so all other fields are defaulted before
            // ID is set.
            this.ID = id;
        }

        /// <summary>
        /// コンストラクタです。引数 item のコピーを作成します。
        /// </summary>
        /// <param name="item"></param>
        public TradingPartner(TradingPartner item)
        {
            // Copies every property one by one without chaining to this(). Strings are immutable,
            // so sharing their references leaves the copy independent of item.
            this.ID = item.ID;
            this.取引先CD = item.取引先CD;
            this.取引先 = item.取引先;
            this.取引先部署 = item.取引先部署;
            this.取引先担当者 = item.取引先担当者;
            this.取引先ZIP = item.取引先ZIP;
            this.取引先住所1 = item.取引先住所1;
            this.取引先住所2 = item.取引先住所2;
            this.取引先TEL = item.取引先TEL;
            this.取引先FAX = item.取引先FAX;
            this.得意先 = item.得意先;
            this.請求先 = item.請求先;
            this.納品先 = item.納品先;
            this.仕入先 = item.仕入先;
            this.支払先 = item.支払先;
            this.課税単位CD = item.課税単位CD;
            this.課税単位 = item.課税単位;
            this.納期CD = item.納期CD;
            this.納期 = item.納期;
            this.支払期限CD = item.支払期限CD;
            this.支払期限 = item.支払期限;
            this.支払方法CD = item.支払方法CD;
            this.支払方法 = item.支払方法;
            this.税端数処理CD = item.税端数処理CD;
            this.税端数処理 = item.税端数処理;
            this.登録者CD = item.登録者CD;
            this.登録者 = item.登録者;
            this.登録日 = item.登録日;
            this.更新日 = item.更新日;
            this.削除 = item.削除;
        }

        /// <summary>
        /// String が一致するデータのリストのインデックス値を返します。指定の String 
        /// が list になかった場合は、-1 を返します。
        /// </summary>
        /// <param name="list"></param>
        /// <param name="s"></param>
        /// <returns></returns>
        public static int IndexOf(List<TradingPartner> list, string s)
        {
            int idx = 0;
            // Compares Key with an ordinal, case-sensitive ==. A null list makes the comparison
            // with a null Count false, so the loop is skipped.
            while (idx < list?.Count)
            {
                if (list[idx].Key == s) break;
                idx++;
            }
            // Reaching the end means no match. For a null or empty list idx is 0 and the count is
            // 0, so -1 is returned. With duplicate keys the first index wins.
            if (idx == (list?.Count ?? 0)) idx = -1;
            return idx;
        }

        /// <summary>
        /// String が一致するデータを返します。指定の String 
        /// が list になかった場合は、null を返します。
        /// </summary>
        /// <param name="list"></param>
        /// <param name="s"></param>
        /// <returns></returns>
        public static TradingPartner Match(List<TradingPartner> list, string s)
        {
            int idx = IndexOf(list, s);
            // Returns null when IndexOf finds nothing, including for a null list; otherwise
            // returns the first element with that key.
            if (idx <= -1) return null;
            return list[idx];
        }

    }
}
