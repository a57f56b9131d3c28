/*
 * Holds one record whose Key and Value read and write 部署CD and 部署, so IKeyValue users see those
 * two fields. The constructors set strings empty, both dates to the current local time and 削除 to
 * false. IndexOf finds a Key in a list, and Match builds on it.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ServiceInfoClient
{
    public class DepartmentRecord : IKeyValue
    {
        /// <summary>
        /// IKeyValue
        /// </summary>
        public string Keys()
        {
            return Key;
        }

        /// <summary>
        /// IKeyValue
        /// </summary>
        public string Values()
        {
            return Value;
        }

        public int ID { get; private set; }

        public string 部署CD { get; set; }

        public string 部署 { get; set; }

        public string 登録者CD { get; set; }

        public string 登録者 { get; set; }

        public DateTime 登録日 { get; set; }

        public DateTime 更新日 { get; set; }

        public bool 削除 { get; set; }

        /// <summary>
        /// IKeyValue
        /// </summary>
        public string Key
        {
            get { return 部署CD; }
            set { 部署CD = value; }
        }

        /// <summary>
        /// IKeyValue
        /// </summary>
        public string Value
        {
            get { return 部署; }
            set { 部署 = value; }
        }

        public DepartmentRecord()
        {
            // ID stays -1 unless the int constructor sets it. The private setter blocks outside
            // changes.
            this.ID = -1;

            this.部署CD = string.Empty;
            this.部署 = string.Empty;

            this.登録者CD = string.Empty;
            this.登録者 = string.Empty;

            this.登録日 = DateTime.Now;
            this.更新日 = DateTime.Now;
            this.削除 = false;
        }

        public DepartmentRecord( int id )
            : this()
        {
            this.ID = id;
        }

        public static int IndexOf( List<DepartmentRecord> list, string s )
        {
            int i;

            // A null list makes the comparison false, so the loop is skipped. With keys A,B and s
            // = "B", it breaks at i = 1. With s = "C", i ends at 2 == Count and becomes -1 below.
            for ( i = 0; i < list?.Count; i++ )
            {
                if ( list[i].Key == s )
                {
                    break;
                }
            }

            if ( list == null || i == list.Count )
            {
                i = -1;
            }

            return i;
        }

        public static DepartmentRecord Match( List<DepartmentRecord> list, string s )
        {
            int i = IndexOf(list, s);

            // A negative index means no match or a null list, so this returns null instead of
            // indexing.
            if ( i <= -1 )
            {
                return null;
            }

            return list[i];
        }
    }
}
