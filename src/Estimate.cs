/*
 * Holds one estimate header record, linked to a service information record through 情報NO. The
 * parameterless constructor gives an unstored record: ID is -1, every text field is empty, the
 * person in charge is a new StaffRecord, both timestamps are the current time and the delete flag
 * is off.
 */
using System;

namespace ServiceInfoClient
{
    /// <summary>
    /// 見積（ヘッダ）のレコード　情報NOでサービス情報に関連付く
    /// </summary>
    public class Estimate
    {
        public int ID { get; private set; }
        public string 見積NO { get; set; }
        public string 情報NO { get; set; }
        public StaffRecord 見積担当 { get; set; }
        public string 見積日 { get; set; }
        public string 見積有効期限CD { get; set; }
        public string 見積有効期限 { get; set; }
        public string 見積有効期限日 { get; set; }
        public string 納期CD { get; set; }
        public string 納期 { get; set; }
        public string 納期日 { get; set; }
        public string 備考 { get; set; }
        public DateTime 登録日 { get; set; }
        public DateTime 更新日 { get; set; }
        public bool 削除 { get; set; }

        public Estimate()
        {
            ID = -1;
            見積NO = string.Empty;
            情報NO = string.Empty;
            見積担当 = new StaffRecord();
            見積日 = string.Empty;
            見積有効期限CD = string.Empty;
            見積有効期限 = string.Empty;
            見積有効期限日 = string.Empty;
            納期CD = string.Empty;
            納期 = string.Empty;
            納期日 = string.Empty;
            備考 = string.Empty;
            登録日 = DateTime.Now;
            更新日 = DateTime.Now;
            削除 = false;
        }

        /// <summary>
        /// Used for records already stored. ID has a private setter, so outside the class this
        /// constructor is the only way to give it a real value.
        /// </summary>
        public Estimate(int id) : this()
        {
            ID = id;
        }
    }
}
