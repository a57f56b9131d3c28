using System;
using System.Collections.Generic;
using System.Linq;

namespace ServiceInfoClient
{
    /// <summary>
    /// 自社情報マスタ テーブル構造体
    /// </summary>
    public class CompanyInfo : IKeyValue
    {
        /// <summary>
        /// 主キー を取得する
        /// </summary>
        /// <returns>この構造体のキー項目の文字列</returns>
        public string Keys()
        {
            return Key;
        }

        /// <summary>
        /// キーに関連付けられた文字列 を取得する
        /// </summary>
        /// <returns>この構造体のバリュー項目の文字列</returns>
        public string Values()
        {
            return Value;
        }

        /// <summary>
        /// シリアルID 取得
        /// </summary>
        public int ID { get; private set; }

        /// <summary>
        /// 自社CD
        /// </summary>
        public string 自社CD { get; set; }

        /// <summary>
        /// 自社名
        /// </summary>
        public string 自社名 { get; set; }

        /// <summary>
        /// 自社ZIP
        /// </summary>
        public string 自社ZIP { get; set; }

        /// <summary>
        /// 自社住所1
        /// </summary>
        public string 自社住所1 { get; set; }

        /// <summary>
        /// 自社住所2
        /// </summary>
        public string 自社住所2 { get; set; }

        /// <summary>
        /// 自社TEL
        /// </summary>
        public string 自社TEL { get; set; }

        /// <summary>
        /// 自社FAX
        /// </summary>
        public string 自社FAX { get; set; }

        /// <summary>
        /// 銀行名
        /// </summary>
        public string 銀行名 { get; set; }

        /// <summary>
        /// 支店名
        /// </summary>
        public string 支店名 { get; set; }

        /// <summary>
        /// 口座種別CD
        /// </summary>
        public string 口座種別CD { get; set; }

        /// <summary>
        /// 口座種別
        /// </summary>
        public string 口座種別 { get; set; }

        /// <summary>
        /// 口座番号
        /// </summary>
        public string 口座番号 { get; set; }

        /// <summary>
        /// 口座名義
        /// </summary>
        public string 口座名義 { get; set; }

        /// <summary>
        /// 納期CD
        /// </summary>
        public string 納期CD { get; set; }

        /// <summary>
        /// 納期
        /// </summary>
        public string 納期 { get; set; }

        /// <summary>
        /// 支払期限CD
        /// </summary>
        public string 支払期限CD { get; set; }

        /// <summary>
        /// 支払期限
        /// </summary>
        public string 支払期限 { get; set; }

        /// <summary>
        /// 支払方法CD
        /// </summary>
        public string 支払方法CD { get; set; }

        /// <summary>
        /// 支払方法
        /// </summary>
        public string 支払方法 { get; set; }

        /// <summary>
        /// 課税単位CD
        /// </summary>
        public string 課税単位CD { get; set; }

        /// <summary>
        /// 課税単位
        /// </summary>
        public string 課税単位 { get; set; }

        /// <summary>
        /// 税端数処理CD
        /// </summary>
        public string 税端数処理CD { get; set; }

        /// <summary>
        /// 税端数処理
        /// </summary>
        public string 税端数処理 { get; set; }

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

        /// <summary>
        /// 主キー (自社CD)
        /// </summary>
        public string Key
        {
            // Key is an alias of 自社CD, so IndexOf and Match search by company code.
            get { return 自社CD; }
            set { 自社CD = value; }
        }

        /// <summary>
        /// キーに関連付けられた文字列 (自社名)
        /// </summary>
        public string Value
        {
            // Value is an alias of 自社名, so writing either changes the other.
            get { return 自社名; }
            set { 自社名 = value; }
        }


        /// <summary>
        /// 主キーでリストを検索 場所を取得
        /// </summary>
        /// <param name="list">リスト構造体</param>
        /// <param name="s">文字列</param>
        /// <returns></returns>
        static public int IndexOf(List<CompanyInfo> list, string s)
        {
            // Linear search from the front, so the first record whose Key equals s wins when codes
            // repeat. Comparison is ordinal string equality: case and full-width/half-width forms
            // must match exactly.
            int i = 0;

            // When list is null, list?.Count is null and the lifted comparison is false, so the
            // loop is skipped without throwing.
            while (i < list?.Count)
            {
                if (list[i].Key == s) break;
                i++;
            }

            // Reaching the end without a break leaves i equal to Count, which is turned into -1.
            // For a list of 3 with no match, i ends at 3 and -1 is returned; an empty or null list
            // also returns -1.
            if (list == null || i == list.Count) i = -1;
            return i;
        }

        /// <summary>
        /// 主キーでリストを検索 構造体を取得
        /// </summary>
        /// <param name="list">リスト構造体</param>
        /// <param name="s">文字列</param>
        /// <returns></returns>
        static public CompanyInfo Match(List<CompanyInfo> list, string s)
        {
            // Relies on IndexOf returning -1 for a null list, so list is only indexed when it is
            // non-null and i is in range.
            int i = IndexOf(list, s);
            // Returns null rather than throwing when nothing matches; callers must check for null.
            return i > -1 ? list[i] : null;
        }


        /// <summary>
        /// データベース設定に渡す初期値
        /// </summary>
        public CompanyInfo()
        {
            // ID -1 marks a record that has no serial ID yet; the setter is private, so only the
            // constructors assign it.
            ID = -1;
            // Text fields start as empty strings so Key, Value and the others are not null. The
            // code fields 口座種別CD, 納期CD, 納期, 支払期限CD, 支払期限, 支払方法CD and 支払方法 are not set here and
            // stay null.
            this.自社CD = string.Empty;
            this.自社名 = string.Empty;
            this.自社ZIP = string.Empty;
            this.自社住所1 = string.Empty;
            this.自社住所2 = string.Empty;
            this.自社TEL = string.Empty;
            this.自社FAX = string.Empty;
            this.銀行名 = string.Empty;
            this.支店名 = string.Empty;
            this.口座種別 = string.Empty;
            this.口座番号 = string.Empty;
            this.口座名義 = string.Empty;
            this.課税単位CD = string.Empty;
            this.課税単位 = string.Empty;
            this.税端数処理CD = string.Empty;
            this.税端数処理 = string.Empty;
            this.登録者CD = string.Empty;
            this.登録者 = string.Empty;
            // Both dates take the local clock at construction, read separately, so they may differ
            // by a tick.
            this.登録日 = DateTime.Now;
            this.更新日 = DateTime.Now;
            this.削除 = false;
        }

        /// <summary>
        /// リスト一覧のプロパティ表示に渡す初期値
        /// </summary>
        /// <param name="id">シリアルID</param>
        public CompanyInfo(int id) : this()
        {
            // Runs after the parameterless constructor, so every other field keeps its default and
            // only ID is replaced.
            this.ID = id;
        }


    }
}
