/*
 * Holds one service-info card as plain properties; ServiceCardForm copies it to and from its
 * controls and passes it to ServiceInfoRepository in single-item lists. The default constructor
 * fills every string with an empty string, creates the nested staff and partner objects and stamps
 * both dates with the current time, so a new card can be shown or read without null checks.
 * Classification fields come in pairs of a code and a name, and the form sets only the code.
 */
using System;

namespace ServiceInfoClient
{
    /// <summary>
    /// サービス情報（情報カード）のレコード
    /// </summary>
    public class ServiceInfoRecord
    {
        /// <summary>
        /// Set only by the constructors: -1 from the default one, or the value passed to the int
        /// overload.
        /// </summary>
        public int ID { get; private set; }
        /// <summary>
        /// Empty until the card is saved; ServiceCardForm treats an empty number as a card not in
        /// the database.
        /// </summary>
        public string 情報NO { get; set; }
        public StaffRecord 受付担当 { get; set; }
        public StaffRecord 営業担当 { get; set; }
        public string 修理品受入日 { get; set; }
        public string 修理契約日 { get; set; }
        public string 見積時期区分CD { get; set; }
        public string 見積時期区分 { get; set; }
        public string 費用発生区分CD { get; set; }
        public string 費用発生区分 { get; set; }
        public string 対応区分CD { get; set; }
        public string 対応区分 { get; set; }
        public string 製品分類CD { get; set; }
        public string 製品分類 { get; set; }
        public string 回答区分CD { get; set; }
        public string 回答区分 { get; set; }
        public string 受注NO { get; set; }
        public TradingPartner 得意先 { get; set; }
        public TradingPartner 納品先 { get; set; }
        public TradingPartner 請求先 { get; set; }
        public string 装置分類CD { get; set; }
        public string 装置分類 { get; set; }
        public string ユニット分類CD { get; set; }
        public string ユニット分類 { get; set; }
        public int 台数 { get; set; }
        public string 依頼件名 { get; set; }
        public string 依頼内容 { get; set; }
        public string 依頼備考 { get; set; }
        public string シリアルNO { get; set; }
        public string 付属品 { get; set; }
        public DateTime 登録日 { get; set; }
        public DateTime 更新日 { get; set; }
        public bool 削除 { get; set; }

        /// <summary>
        /// Returns 情報NO, the same number the form uses to reload, page from and delete a card.
        /// </summary>
        public string Key { get { return 情報NO; } }

        public ServiceInfoRecord()
        {
            ID = -1;
            情報NO = string.Empty;
            受付担当 = new StaffRecord();
            営業担当 = new StaffRecord();
            修理品受入日 = string.Empty;
            修理契約日 = string.Empty;
            見積時期区分CD = string.Empty;
            見積時期区分 = string.Empty;
            費用発生区分CD = string.Empty;
            費用発生区分 = string.Empty;
            対応区分CD = string.Empty;
            対応区分 = string.Empty;
            製品分類CD = string.Empty;
            製品分類 = string.Empty;
            回答区分CD = string.Empty;
            回答区分 = string.Empty;
            受注NO = string.Empty;
            得意先 = new TradingPartner();
            納品先 = new TradingPartner();
            請求先 = new TradingPartner();
            装置分類CD = string.Empty;
            装置分類 = string.Empty;
            ユニット分類CD = string.Empty;
            ユニット分類 = string.Empty;
            台数 = 0;
            依頼件名 = string.Empty;
            依頼内容 = string.Empty;
            依頼備考 = string.Empty;
            シリアルNO = string.Empty;
            付属品 = string.Empty;
            登録日 = DateTime.Now;
            更新日 = DateTime.Now;
            削除 = false;
        }

        /// <summary>
        /// Builds a default record and then sets ID, since ID has no public setter.
        /// </summary>
        public ServiceInfoRecord(int id) : this()
        {
            ID = id;
        }
    }
}
