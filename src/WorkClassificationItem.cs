using System;
using System.Collections.Generic;

namespace ServiceInfoClient {

    /// <summary>
    /// 作業分類のマスターフィールドです。
    /// </summary>
    public class WorkClassificationItem : IKeyValue {

        /// <summary>
        /// Key値を返却するメソッドです。
        /// </summary>
        public string Keys() { return Key; }

        /// <summary>
        /// Value値を返却するメソッドです。
        /// </summary>
        public string Values() { return Value; }

        /// <summary>
        /// IDプロパティです。
        /// </summary>
        public int ID { get; private set; }

        /// <summary>
        /// 作業分類NOプロパティです。
        /// </summary>
        public string 作業分類NO { get; set; }

        /// <summary>
        /// 報告書NOプロパティです。
        /// </summary>
        public string 報告書NO { get; set; }

        /// <summary>
        /// 修理プロパティです。
        /// </summary>
        public bool 修理 { get; set; }

        /// <summary>
        /// 調査プロパティです。
        /// </summary>
        public bool 調査 { get; set; }

        /// <summary>
        /// 増設プロパティです。
        /// </summary>
        public bool 増設 { get; set; }

        /// <summary>
        /// 改造プロパティです。
        /// </summary>
        public bool 改造 { get; set; }

        /// <summary>
        /// 校正プロパティです。
        /// </summary>
        public bool 校正 { get; set; }

        /// <summary>
        /// その他プロパティです。
        /// </summary>
        public bool その他 { get; set; }

        /// <summary>
        /// 登録者CDプロパティです。
        /// </summary>
        public string 登録者CD { get; set; }

        /// <summary>
        /// 登録者プロパティです。
        /// </summary>
        public string 登録者 { get; set; }

        /// <summary>
        /// 登録日プロパティです。
        /// </summary>
        public DateTime 登録日 { get; set; }

        /// <summary>
        /// 更新日プロパティです。
        /// </summary>
        public DateTime 更新日 { get; set; }

        /// <summary>
        /// 削除プロパティです。
        /// </summary>
        public bool 削除 { get; set; }

        /// <summary>
        /// Keyプロパティです。
        /// </summary>
        public string Key {
            // The work-classification number acts as the key for IKeyValue lookups, IndexOf and
            // Match.
            get { return 作業分類NO; }
            set { 作業分類NO = value; }
        }

        /// <summary>
        /// Valueプロパティです。
        /// </summary>
        public string Value {
            // There is no value column, so Value is always an empty string.
            get { return string.Empty; }
        }

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public WorkClassificationItem() {
            // -1 marks an item that has no database row yet.
            this.ID = -1;
            this.作業分類NO = string.Empty;
            this.報告書NO = string.Empty;
            this.修理 = false;
            this.調査 = false;
            this.増設 = false;
            this.改造 = false;
            this.校正 = false;
            this.その他 = false;
            this.登録者CD = string.Empty;
            this.登録者 = string.Empty;
            // Both dates start as the local time on the client. They stay so until they are
            // overwritten from a stored row.
            this.登録日 = DateTime.Now;
            this.更新日 = DateTime.Now;
            this.削除 = false;
        }

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        /// <param name="id">ID</param>
        public WorkClassificationItem(int id)
            : this() {
            this.ID = id;
        }

        /// <summary>
        /// 引数のリスト内でキーが一致するインデックスを返却します。
        /// </summary>
        /// <param name="list"></param>
        /// <param name="s"></param>
        /// <returns></returns>
        public static int IndexOf(List<WorkClassificationItem> list, string s) {
            int num = 0;
            // The search is a linear scan with an ordinal string comparison, and the first match
            // wins when keys repeat.
            while (num < list?.Count && list[num].Key != s) { num++; }
            // If no element matches, the scan runs to the end of the list and -1 is returned.
            if (num == (list?.Count ?? 0)) { num = -1; }
            return num;
        }

        /// <summary>
        /// 引数のリスト内でキーが一致する要素を返却します。
        /// </summary>
        /// <param name="list"></param>
        /// <param name="s"></param>
        /// <returns></returns>
        public static WorkClassificationItem Match(List<WorkClassificationItem> list, string s) {
            int index = IndexOf(list, s);
            // Returns null when no element has a matching key.
            return index > -1 ? list[index] : null;
        }
    }
}
