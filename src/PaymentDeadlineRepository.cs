/*
 * Keeps a local SQL Server Compact table of payment-deadline codes and their texts: it creates and
 * seeds the table, reads rows joined to the staff table for the registrant's name, and writes
 * batches of inserts, updates and deletes. Each method opens its own connection from
 * LocalDbConfig.ConnectionString. A SqlCeException is logged through Common2.LoggedMessage and
 * rethrown as SimMesException(DBAccessError). The Validate methods run one SelectRecords query per
 * record and throw SimMesException instead of returning false, so callers can run them before the
 * matching write method.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data.SqlServerCe;
using System.Data.Common;
using static ServiceInfoClient.SimMes;

namespace ServiceInfoClient
{
    /// <summary>
    /// 支払期限クラス
    /// </summary>
    public class PaymentDeadlineRepository
    {
        /// <summary>
        /// 2
        /// </summary>
        public const int KeyLength = 2;
        /// <summary>
        /// 50
        /// </summary>
        public const int ValueLength = 50;

        /// <summary>
        /// テーブルを作成します。
        /// </summary>
        public static void CreateTable()
        {
            // Opening the connection happens inside the try, so a failure there, or a create on a
            // database that already holds the table, surfaces as DBAccessError.
            using (SqlCeConnection con = new SqlCeConnection(ServiceInfoClient.LocalDbConfig.ConnectionString))
            {
                try
                {
                    StringBuilder sb = new StringBuilder();
                    sb.Append("create table mtbl支払期限 ");
                    sb.Append("(");
                    // ID is an identity column; UpdateRecords and DeleteRecords pick rows by it.
                    sb.Append(" ID int IDENTITY not null primary key,");

                    //支払期限CD
                    sb.Append(string.Format("支払期限CD nvarchar({0}) not null unique,", KeyLength));

                    //支払期限
                    sb.Append(string.Format("支払期限 nvarchar({0}) not null,", ValueLength));

                    //基本項目
                    sb.Append(string.Format("登録者CD nvarchar({0}) not null default '9999',", StaffTable.KeyLength));
                    sb.Append(" 登録日 datetime not null default getdate(),");
                    sb.Append(" 更新日 datetime not null default getdate(),");
                    sb.Append(" 削除 bit not null default 0");

                    sb.Append(")");

                    DbCommand cmd = new SqlCeCommand(sb.ToString(), con);
                    con.Open();
                    // The create and the three seed inserts are not in a transaction, so if a
                    // later insert fails, the table and any earlier seed rows remain.
                    cmd.ExecuteNonQuery();

                    //初期データ設定
                    cmd.CommandText = "insert into mtbl支払期限 (支払期限CD,支払期限) values ('01','納品後1週間')";
                    cmd.ExecuteNonQuery();
                    cmd.CommandText = "insert into mtbl支払期限 (支払期限CD,支払期限) values ('02','動作確認後1週間')";
                    cmd.ExecuteNonQuery();
                    cmd.CommandText = "insert into mtbl支払期限 (支払期限CD,支払期限) values ('03','末締め翌月末日')";
                    cmd.ExecuteNonQuery();

                }
                catch (SqlCeException sqlex)
                {
                    Common2.LoggedMessage(sqlex);
                    throw new SimMesException(MesCodes.DBAccessError);
                }
                finally
                {
                    con.Close();
                }
            }
        }

        /// <summary>
        /// すべてのレコードを取得します。
        /// </summary>
        /// <returns></returns>
        public static List<PaymentDeadlineRecord> SelectRecords()
        {
            // These arguments resolve to the Key/Value overload, which forwards to the query
            // overload with no filters, so every row comes back, including rows whose 削除 flag is
            // set.
            return SelectRecords(0, "", "", false);
        }

        /// <summary>
        /// 引数に基づきレコードを取得します。
        /// </summary>
        /// <param name="ID"></param>
        /// <param name="Key"></param>
        /// <param name="Value"></param>
        /// <returns></returns>
        public static List<PaymentDeadlineRecord> SelectRecords(int ID = 0, string Key = "", string Value = "", bool Strict = true)
        {
            // Reorders the arguments for the overload that builds the query. Strict defaults to
            // true here but to false in the overload below, so the defaults differ depending on
            // which one a caller resolves to.
            return SelectRecords(ID, Strict, Key, Value);
        }

        /// <summary>
        /// 引数に基づきレコードを取得します。
        /// </summary>
        /// <param name="ID"></param>
        /// <param name="支払期限CD"></param>
        /// <param name="支払期限"></param>
        /// <returns></returns>
        public static List<PaymentDeadlineRecord> SelectRecords(int ID = 0, bool Strict = false,
                                    string 支払期限CD = "", string 支払期限 = "")
        {
            List<PaymentDeadlineRecord> ret = null;

            // With ID 0 and both strings empty, no condition is added and the query reads the
            // whole table.
            using (SqlCeConnection con = new SqlCeConnection(ServiceInfoClient.LocalDbConfig.ConnectionString))
            {
                try
                {
                    StringBuilder sb = new StringBuilder();
                    sb.Append("select ");
                    sb.Append("m支払期限.ID, 支払期限CD, 支払期限, ");
                    sb.Append("m支払期限.登録者CD, m担当者.担当者 as 登録者,");
                    sb.Append("m支払期限.登録日, m支払期限.更新日, m支払期限.削除 ");
                    sb.Append("from mtbl支払期限 m支払期限 ");
                    // A left join keeps rows whose registrant code has no staff row; 登録者 is then
                    // null in the result.
                    sb.Append("left join mtbl担当者 m担当者 on m支払期限.登録者CD = m担当者.担当者CD ");

                    // The ID is written into the SQL text, while the code and text go through
                    // parameters. The result of ConcatWhereAnd for the builder so far is appended
                    // before each condition.
                    if (ID > 0)
                    {
                        sb.Append(ServiceInfoClient.LocalDbConfig.ConcatWhereAnd(sb));
                        sb.Append(string.Format("m支払期限.ID={0} ", ID));
                    }
                    if (!string.IsNullOrEmpty(支払期限CD))
                    {
                        sb.Append(ServiceInfoClient.LocalDbConfig.ConcatWhereAnd(sb));
                        sb.Append("支払期限CD like @Key ");
                    }
                    if (!string.IsNullOrEmpty(支払期限))
                    {
                        sb.Append(ServiceInfoClient.LocalDbConfig.ConcatWhereAnd(sb));
                        sb.Append("支払期限 like @Value ");
                    }

                    con.Open();

                    SqlCeCommand cmd = new SqlCeCommand();
                    cmd.Connection = con;
                    cmd.CommandText = sb.ToString();
                    if (!string.IsNullOrEmpty(支払期限CD))
                    {
                        // Strict removes '%' so the LIKE compares against the given text itself.
                        // Otherwise the text is wrapped for a substring match: "1" becomes "%1%"
                        // and matches both "01" and "10".
                        cmd.Parameters.AddWithValue("@Key", Strict ? 支払期限CD.Replace("%", "") : "%" + 支払期限CD + "%");
                    }
                    if (!string.IsNullOrEmpty(支払期限))
                    {
                        // Same Strict rule as the code filter, applied to the deadline text.
                        cmd.Parameters.AddWithValue("@Value", Strict ? 支払期限.Replace("%", "") : "%" + 支払期限 + "%");
                    }

                    using (SqlCeDataReader reader = cmd.ExecuteReader())
                    {
                        // The list is created only after the query runs; a SqlCeException is logged
                        // and raised as DBAccessError, so callers never get null.
                        ret = new List<PaymentDeadlineRecord>();
                        while (reader.Read())
                        {
                            PaymentDeadlineRecord x = new PaymentDeadlineRecord((int)reader["ID"]);
                            // Formatting through string.Format turns a DBNull into an empty
                            // string, so a registrant with no staff row gives 登録者 "" instead of an
                            // exception.
                            x.支払期限CD = string.Format("{0}", reader["支払期限CD"]);
                            x.支払期限 = string.Format("{0}", reader["支払期限"]);
                            x.登録者CD = string.Format("{0}", reader["登録者CD"]);
                            x.登録者 = string.Format("{0}", reader["登録者"]);
                            // The date and flag columns are declared not null, so they are cast
                            // directly.
                            x.登録日 = (DateTime)reader["登録日"];
                            x.更新日 = (DateTime)reader["更新日"];
                            x.削除 = (bool)reader["削除"];
                            ret.Add(x);
                        }
                    }
                }
                catch (SqlCeException sqlex)
                {
                    Common2.LoggedMessage(sqlex);
                    throw new SimMesException(MesCodes.DBAccessError);
                }
                finally
                {
                    con.Close();
                }
            }
            return ret;
        }

        /// <summary>
        /// 支払期限支払期限CDにレコードを挿入します。
        /// </summary>
        /// <param name="list"></param>
        public static void InsertRecords(List<PaymentDeadlineRecord> list)
        {
            // An empty list opens no connection and does nothing.
            if (list.Count > 0)
            {
                using (SqlCeConnection con = new SqlCeConnection(ServiceInfoClient.LocalDbConfig.ConnectionString))
                {
                    // Opening and starting the transaction happen before the try, so a
                    // SqlCeException there reaches the caller without being logged or wrapped.
                    con.Open();
                    SqlCeTransaction sqlTran = con.BeginTransaction();
                    try
                    {
                        SqlCeCommand cmd = new SqlCeCommand();

                        cmd.Transaction = sqlTran;
                        cmd.Connection = con;

                        foreach (PaymentDeadlineRecord x in list)
                        {
                            var sb = new StringBuilder();

                            sb.Append("insert into mtbl支払期限 (支払期限CD,支払期限,登録者CD) ");
                            sb.Append("values (");
                            sb.Append("@Key, ");
                            sb.Append("@Value, ");
                            sb.Append("@UserCD ");
                            sb.Append(")");

                            cmd.CommandText = sb.ToString();
                            // The command object is reused for each record, so earlier parameters
                            // must be cleared before new ones are added.
                            cmd.Parameters.Clear();
                            cmd.Parameters.AddWithValue("@Key", string.Format("{0}", x.支払期限CD));
                            cmd.Parameters.AddWithValue("@Value", string.Format("{0}", x.支払期限));
                            // Every row in the batch is stamped with the current login user's
                            // code. 登録日, 更新日 and 削除 take their column defaults.
                            cmd.Parameters.AddWithValue("@UserCD", string.Format("{0}", Common2.LoginUserCD));
                            cmd.ExecuteNonQuery();
                        }
                        // All inserts commit together. One failing row, for example a duplicate
                        // code, rolls back every row of the batch.
                        sqlTran.Commit();
                    }
                    catch (SqlCeException sqlex)
                    {
                        // Rollback runs before logging, so no partial batch is left behind before
                        // the wrapped exception is thrown.
                        sqlTran.Rollback();
                        Common2.LoggedMessage(sqlex);
                        throw new SimMesException(MesCodes.DBAccessError);
                    }
                    finally
                    {
                        con.Close();
                    }
                }
            }
        }

        /// <summary>
        /// 支払期限支払期限CDのレコードを更新します。
        /// </summary>
        /// <param name="list"></param>
        public static void UpdateRecords(List<PaymentDeadlineRecord> list)
        {
            if (list.Count > 0)
            {
                using (SqlCeConnection con = new SqlCeConnection(ServiceInfoClient.LocalDbConfig.ConnectionString))
                {
                    con.Open();
                    // Like InsertRecords, opening and BeginTransaction sit outside the try.
                    SqlCeTransaction sqlTran = con.BeginTransaction();
                    try
                    {
                        SqlCeCommand cmd = new SqlCeCommand();
                        cmd.Connection = con;
                        cmd.Transaction = sqlTran;

                        foreach (PaymentDeadlineRecord x in list)
                        {
                            var sb = new StringBuilder();

                            sb.Append("update mtbl支払期限 set ");
                            sb.Append("支払期限=@Value, ");
                            // Each update refreshes 更新日 and clears 削除, so saving a row also brings
                            // back one whose flag was set.
                            sb.Append("更新日=getdate(),");
                            sb.Append("削除=0 ");
                            // Rows are matched by ID; an ID with no row updates nothing and raises
                            // no error. The code column is not changed.
                            sb.Append(string.Format("where ID={0}", x.ID));

                            cmd.CommandText = sb.ToString();
                            cmd.Parameters.Clear();
                            // The new text comes from the record's Value property, not from its
                            // 支払期限 property.
                            cmd.Parameters.AddWithValue("@Value", string.Format("{0}", x.Value));
                            cmd.ExecuteNonQuery();
                        }
                        // All updates in the list commit together or, on a SqlCeException, roll
                        // back together.
                        sqlTran.Commit();
                    }
                    catch (SqlCeException sqlex)
                    {
                        sqlTran.Rollback();
                        Common2.LoggedMessage(sqlex);
                        throw new SimMesException(MesCodes.DBAccessError);
                    }
                    finally
                    {
                        con.Close();
                    }
                }
            }
        }

        /// <summary>
        /// 支払期限支払期限CDのレコードを削除します。
        /// </summary>
        /// <param name="list"></param>
        public static void DeleteRecords(List<PaymentDeadlineRecord> list)
        {
            if (list.Count > 0)
            {
                using (SqlCeConnection con = new SqlCeConnection(ServiceInfoClient.LocalDbConfig.ConnectionString))
                {
                    con.Open();
                    SqlCeTransaction sqlTran = con.BeginTransaction();
                    try
                    {
                        SqlCeCommand cmd = new SqlCeCommand();

                        cmd.Transaction = sqlTran;
                        cmd.Connection = con;

                        foreach (PaymentDeadlineRecord x in list)
                        {
                            // Rows are removed physically by ID instead of setting 削除; an unknown
                            // ID deletes nothing.
                            cmd.CommandText = string.Format("delete from mtbl支払期限 where ID={0}", x.ID);
                            cmd.ExecuteNonQuery();
                        }
                        // The whole list is deleted in one transaction.
                        sqlTran.Commit();
                    }
                    catch (SqlCeException sqlex)
                    {
                        sqlTran.Rollback();
                        Common2.LoggedMessage(sqlex);
                        throw new SimMesException(MesCodes.DBAccessError);
                    }
                    finally
                    {
                        con.Close();
                    }
                }
            }
        }

        /// <summary>
        /// 登録検証
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        public static bool ValidateInsert(List<PaymentDeadlineRecord> list)
        {
            if (list.Count > 0)
            {
                foreach (PaymentDeadlineRecord rec in list)
                {
                    // Looks up the code with Strict true, which is an exact match on the code. If
                    // rec.Key is empty, no code filter is added and the count covers the whole
                    // table.
                    if (SelectRecords(0, rec.Key, "", true).Count > 0)
                    {
                        // Throws on the first record whose code is already stored, so the method
                        // returns true or throws; it never returns false.
                        throw new SimMesException(MesCodes.DbcExistCode);
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// 更新検証
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        public static bool ValidateUpdate(List<PaymentDeadlineRecord> list)
        {
            bool isValid = true;
            if (list.Count > 0)
            {
                foreach (PaymentDeadlineRecord rec in list)
                {
                    // The code column is unique, so an exact lookup finds one row or none; none
                    // means the code to update is not stored.
                    if (SelectRecords(0, rec.Key, "", true).Count != 1)
                    {
                        // The check goes by code, while UpdateRecords later picks rows by ID.
                        throw new SimMesException(MesCodes.DbcUnSpecifiedCode);
                    }
                }
            }
            // isValid is never changed, so a list that passes every check, or an empty list,
            // returns true.
            return isValid;
        }

        /// <summary>
        /// 削除検証
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        public static bool ValidateDelete(List<PaymentDeadlineRecord> list)
        {
            if (list.Count > 0)
            {
                foreach (PaymentDeadlineRecord rec in list)
                {
                    // Same exact-code check as ValidateUpdate: each record must match exactly one
                    // stored row, although DeleteRecords removes rows by ID.
                    if (SelectRecords(0, rec.Key, "", true).Count != 1)
                    {
                        throw new SimMesException(MesCodes.DbcUnSpecifiedCode);
                    }
                }
            }
            return true;
        }
    }
}
