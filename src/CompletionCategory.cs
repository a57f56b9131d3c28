using System;
using System.Collections.Generic;
namespace ServiceInfoClient
{
    #region Items

    /// <summary>
    /// A lookup item for completion categories with the same shape as InventoryCategory.
    /// </summary>
    public class CompletionCategory : IKeyValue
    {
        public string Keys()
        {
            return Key;
        }

        public string Values()
        {
            return Value;
        }

        public string 完了区分CD { get; set; }
        public string 完了区分 { get; set; }
        public string 登録者CD { get; set; }
        public DateTime 登録日 { get; set; }
        public bool 削除 { get; set; }

        public string Key
        {
            get { return 完了区分CD; }
            set { 完了区分CD = value; }
        }

        public CompletionCategory()
        {
            完了区分CD = string.Empty;
            完了区分 = string.Empty;
            登録者CD = string.Empty;
            登録日 = DateTime.Now;
            削除 = false;
        }

        public string Value
        {
            get { return 完了区分; }
            set { 完了区分 = value; }
        }

        /// <summary>
        /// Linear search by exact key. Returns -1 for no match or a null list.
        /// </summary>
        public static int IndexOf(List<CompletionCategory> list, string s)
        {
            int index = 0;
            while (index < list?.Count && list[index].Key != s) index++;
            if (index == list?.Count) index = -1;
            return index;
        }

        /// <summary>
        /// Returns null when no item has the key.
        /// </summary>
        public static CompletionCategory Match(List<CompletionCategory> list, string s)
        {
            int index = IndexOf(list, s);
            if (0 <= index)
            {
                return list[index];
            }
            return null;
        }
    }

    #endregion Items
}
