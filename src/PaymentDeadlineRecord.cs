/*
 * Holds one payment-deadline entry and exposes its code and label as a key/value pair, with static
 * helpers that find an entry in a list by code.
 */
using System.Collections.Generic;

namespace ServiceInfoClient
{
    public class PaymentDeadlineRecord : IKeyValue
    {
        public string Keys() { return this.Key; }
        public string Values() { return this.Value.ToString(); }
        public int ID { get; private set; }
        public string 支払期限CD { get; set; }
        public string 支払期限 { get; set; }
        public string 登録者CD { get; set; }
        public string 登録者 { get; set; }
        public System.DateTime 登録日 { get; set; }
        public System.DateTime 更新日 { get; set; }
        public bool 削除 { get; set; }

        /// <summary>
        /// Aliases 支払期限CD, so writing either one changes both.
        /// </summary>
        public string Key
        {
            get{ return this.支払期限CD; }
            set{ this.支払期限CD = value; }
        }

        public string Value
        {
            get{ return this.支払期限; }
            set{ this.支払期限 = value; }
        }

        public PaymentDeadlineRecord() : base()
        {
            // -1 marks a record built without an id, because only the int constructor can set ID.
            ID = -1;
            this.支払期限CD = string.Empty;
            this.支払期限 = string.Empty;
            this.登録者CD = string.Empty;
            this.登録者 = string.Empty;
            this.登録日 = System.DateTime.Now;
            this.更新日 = System.DateTime.Now;
            this.削除 = false;
        }

        public PaymentDeadlineRecord(int id) : this()
        {
            ID = id;
        }

        public static int IndexOf(List<PaymentDeadlineRecord> list, string s)
        {
            int i;
            // For a null list, list?.Count gives null, so the comparison is false and the loop
            // never runs.
            for(i = 0; i < list?.Count; i++)
            {
                if (list[i].Key == s) { break; }
            }
            // When nothing matches, i ends at Count (3 items gives i = 3) and becomes -1.
            if(list == null || i == list.Count) 
            {
                i = -1;
            }
            return i;
        }

        public static PaymentDeadlineRecord Match(List<PaymentDeadlineRecord> list, string s)
        {
            int i = IndexOf(list, s);
            // Gives null for a null list or a missing key, or else the first record whose Key
            // equals s.
            if (i <= -1)
            {
                return null;
            }
            return list[i];
        }
    }
}
