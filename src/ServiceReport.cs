/*
 * Holds one service report as plain properties. After the default constructor, each string is
 * empty, the reporter is a new StaffRecord and both dates hold the current time. 情報NO holds the
 * number of the card the report belongs to, while Key returns the report's own 報告書NO.
 */
using System;

namespace ServiceInfoClient
{
    /// <summary>
    /// サービス報告（報告書）のレコード
    /// </summary>
    public class ServiceReport
    {
        /// <summary>
        /// -1 from the default constructor; only the int overload sets another value, as there is
        /// no public setter.
        /// </summary>
        public int ID { get; private set; }
        public string 報告書NO { get; set; }
        public string 情報NO { get; set; }
        public StaffRecord 報告担当 { get; set; }
        public string 状況 { get; set; }
        public string 原因 { get; set; }
        public string 処置 { get; set; }
        public string 不良区分CD { get; set; }
        public string 不良区分 { get; set; }
        public string 故障部位CD { get; set; }
        public string 故障部位 { get; set; }
        public string 故障部品CD { get; set; }
        public string 故障部品 { get; set; }
        public string 故障原因CD { get; set; }
        public string 故障原因 { get; set; }
        public string 検査結果CD { get; set; }
        public string 検査結果 { get; set; }
        /// <summary>
        /// Start, completion and shipping dates are kept as strings and stay empty until filled.
        /// </summary>
        public string 着手日 { get; set; }
        public string 完了日 { get; set; }
        public string 出荷日 { get; set; }
        public DateTime 登録日 { get; set; }
        public DateTime 更新日 { get; set; }
        public bool 削除 { get; set; }

        public string Key { get { return 報告書NO; } }

        public ServiceReport()
        {
            ID = -1;
            報告書NO = string.Empty;
            情報NO = string.Empty;
            報告担当 = new StaffRecord();
            状況 = string.Empty;
            原因 = string.Empty;
            処置 = string.Empty;
            不良区分CD = string.Empty;
            不良区分 = string.Empty;
            故障部位CD = string.Empty;
            故障部位 = string.Empty;
            故障部品CD = string.Empty;
            故障部品 = string.Empty;
            故障原因CD = string.Empty;
            故障原因 = string.Empty;
            検査結果CD = string.Empty;
            検査結果 = string.Empty;
            着手日 = string.Empty;
            完了日 = string.Empty;
            出荷日 = string.Empty;
            登録日 = DateTime.Now;
            更新日 = DateTime.Now;
            削除 = false;
        }

        public ServiceReport(int id) : this()
        {
            ID = id;
        }
    }
}
