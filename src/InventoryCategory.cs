/*
 * Defines the inventory category lookup. InventoryCategory is one row exposing its code and name
 * through IKeyValue, and InventoryCategoryTable creates and reads stbl在庫区分 in a local SQL Server
 * Compact database. CreateTable builds the table and seeds codes '00' and '01'. The SelectRecords
 * overloads reach the (bool, string, string) one, which filters by code and name, orders by code
 * and maps rows into items. IndexOf and Match then look up an item in that list by exact code.
 * Each database call opens and closes its own connection.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SqlServerCe;
using System.Text;
using static ServiceInfoClient.SimMes;

namespace ServiceInfoClient
{
    #region Items

    public class InventoryCategory : IKeyValue
    {
        /// <summary>
        /// Keys and Values forward to Key and Value, which alias 在庫区分CD and 在庫区分, so the IKeyValue
        /// view and the named properties always agree.
        /// </summary>
        public string Keys()
        {
            return Key;
        }

        public string Values()
        {
            return Value;
        }

        public string 在庫区分CD { get; set; }
        public string 在庫区分 { get; set; }
        public string 登録者CD { get; set; }
        public DateTime 登録日 { get; set; }
        public bool 削除 { get; set; }

        public string Key
        {
            get { return 在庫区分CD; }
            set { 在庫区分CD = value; }
        }

        /// <summary>
        /// Starts with empty strings rather than nulls and the local current time; a read from the
        /// table replaces these values.
        /// </summary>
        public InventoryCategory()
        {
            在庫区分CD = string.Empty;
            在庫区分 = string.Empty;
            登録者CD = string.Empty;
            登録日 = DateTime.Now;
            削除 = false;
        }

        public string Value
        {
            get { return 在庫区分; }
            set { 在庫区分 = value; }
        }

        /// <summary>
        /// Linear search by exact key. Returns -1 for no match, an empty list or a null list.
        /// </summary>
        public static int IndexOf(List<InventoryCategory> list, string s)
        {
            // Comparison is ordinal, and the first match wins when codes repeat. For codes
            // '00','01', s '01' stops at index 1.
            int index = 0;
            while (index < list?.Count && list[index].Key != s) index++;
            if (index == (list?.Count ?? 0)) index = -1;
            return index;
        }

        public static InventoryCategory Match(List<InventoryCategory> list, string s)
        {
            int index = IndexOf(list, s);
            // 0 <= index excludes only the -1 that IndexOf returns for no match or a null or empty
            // list, so the list is indexed only when it holds the item.
            if (0 <= index)
            {
                return list[index];
            }
            return null;
        }
    }

    #endregion Items

    #region Data I/O

    internal class InventoryCategoryTable
    {
        public const int KeyLength = 2;
        public const int ValueLength = 10;

        /// <summary>
        /// Any SqlCeException from the create or the two seed inserts is logged and rethrown as
        /// SimMesException with DBAccessError. With no transaction, statements that already
        /// succeeded stay applied.
        /// </summary>
        public static void CreateTable()
        {
            using (var db = new SqlCeConnection(LocalDbConfig.ConnectionString))
            {
                try
                {
                    StringBuilder sb = new StringBuilder();
                    sb.Append("create table stbl在庫区分");
                    sb.Append("(");
                    sb.Append(string.Format("在庫区分CD nvarchar({0}) not null unique,", KeyLength));
                    sb.Append(string.Format("在庫区分 nvarchar({0}) not null,", ValueLength));
                    // The registrant width follows StaffTable.KeyLength. Its default '9999' is the
                    // account that StaffPasswordTable refuses to update or delete.
                    sb.Append(string.Format("登録者CD nvarchar({0}) not null default '9999',", StaffTable.KeyLength));
                    sb.Append(" 登録日 datetime not null default getdate(),");
                    sb.Append(" 更新日 datetime not null default getdate(),");
                    sb.Append(" 削除 bit not null default 0");
                    sb.Append(")");

                    DbCommand dbCmd;
                    dbCmd = new SqlCeCommand(sb.ToString(), db);

                    db.Open();
                    dbCmd.ExecuteNonQuery();

                    // The unique constraint on 在庫区分CD makes a repeat of these seeds fail.
                    dbCmd.CommandText = "insert into stbl在庫区分 (在庫区分CD,在庫区分) values ('00','在庫対象外')";
                    dbCmd.ExecuteNonQuery();
                    dbCmd.CommandText = "insert into stbl在庫区分 (在庫区分CD,在庫区分) values ('01','在庫対象')";
                    dbCmd.ExecuteNonQuery();
                    dbCmd.Dispose();
                }
                catch (SqlCeException e)
                {
                    Common2.LoggedMessage(e);
                    throw new SimMesException(MesCodes.DBAccessError);
                }
                finally
                {
                    db.Close();
                }
            }
        }

        public static List<InventoryCategory> SelectRecords()
        {
            // A call with no arguments lands here. It passes empty filters, so all rows are
            // returned.
            return SelectRecords("", "", false);
        }

        public static List<InventoryCategory> SelectRecords(string Key = "", string Value = "", bool Strict = true)
        {
            return SelectRecords(Strict, Key, Value);
        }

        public static List<InventoryCategory> SelectRecords(bool Strict = false, string 在庫区分CD = "", string 在庫区分 = "")
        {
            List<InventoryCategory> list = new List<InventoryCategory>();
            using (var db = new SqlCeConnection(LocalDbConfig.ConnectionString))
            {
                try
                {
                    SqlCeCommand cmd = new SqlCeCommand
                    {
                        Connection = db
                    };
                    StringBuilder sb = new StringBuilder();
                    sb.Append("select 在庫区分CD, 在庫区分, 登録者CD, 登録日, 削除 ");
                    sb.Append("from stbl在庫区分 ");
                    // Unlike CompletionCategoryTable, strict mode here leaves % in the argument,
                    // so a caller's % still acts as a wildcard. Non-strict wraps the value, so 'a'
                    // becomes '%a%'.
                    if (!string.IsNullOrEmpty(在庫区分CD))
                    {
                        // The text placed before each condition is whatever
                        // LocalDbConfig.ConcatWhereAnd returns for the SQL built so far.
                        sb.Append(LocalDbConfig.ConcatWhereAnd(sb));
                        sb.Append("在庫区分CD like @code ");
                        // Parameters are attached before the command text is set. The names @code
                        // and @name must match the text appended just above.
                        cmd.Parameters.AddWithValue("@code", Strict ? 在庫区分CD : "%" + 在庫区分CD + "%");
                    }
                    if (!string.IsNullOrEmpty(在庫区分))
                    {
                        sb.Append(LocalDbConfig.ConcatWhereAnd(sb));
                        sb.Append("在庫区分 like @name ");
                        cmd.Parameters.AddWithValue("@name", Strict ? 在庫区分 : "%" + 在庫区分 + "%");
                    }
                    sb.Append("order by 在庫区分CD");
                    db.Open();

                    cmd.CommandText = sb.ToString();
                    SqlCeDataReader reader = cmd.ExecuteReader();

                    while (reader.Read())
                    {
                        // The casts for 登録日 and 削除 rely on the not null columns; a DBNull value
                        // would throw InvalidCastException.
                        var r = new InventoryCategory()
                        {
                            在庫区分CD = reader["在庫区分CD"].ToString(),
                            在庫区分 = reader["在庫区分"].ToString(),
                            登録者CD = reader["登録者CD"].ToString(),
                            登録日 = (DateTime)reader["登録日"],
                            削除 = (bool)reader["削除"],
                        };
                        list.Add(r);
                    }
                    reader.Close();
                }
                catch (SqlCeException e)
                {
                    // Errors are logged and not rethrown, so the caller gets the rows read before
                    // the failure, or an empty list.
                    Common2.LoggedMessage(e);
                }
                finally
                {
                    db.Close();
                }
            }
            return list;
        }
    }

    #endregion Data I/O
}
