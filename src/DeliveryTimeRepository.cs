/*
 * Reads and writes the 納期 master table in a local SQL Server Compact database, opening a new
 * connection for each call. CreateTable builds the table and seeds seven codes, among them 9999,
 * which ValidateUpdate and ValidateDelete refuse to change or remove. SelectRecords builds a
 * filtered query that left-joins the staff table for the registrant's name, while InsertRecords,
 * UpdateRecords and DeleteRecords each run a whole list in one transaction. The Validate methods
 * check the same lists against the table, since the write methods check nothing beyond the table's
 * own constraints.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data.SqlServerCe;

using static ServiceInfoClient.SimMes;

namespace ServiceInfoClient
{
    /// <summary>
    /// 納期 コントローラクラス
    /// </summary>
    public class DeliveryTimeRepository
    {
        /// <summary>
        /// キー長
        /// </summary>
        public const int KeyLength = 4;

        /// <summary>
        /// Value長
        /// </summary>
        public const int ValueLength = 50;

        /// <summary>
        /// テーブル生成
        /// </summary>
        public static void CreateTable()
        {
            // Any SqlCeException here, such as when the table already exists, is logged and
            // rethrown as SimMesException with DBAccessError.
            using (SqlCeConnection conn = new SqlCeConnection(LocalDbConfig.ConnectionString))
            {
                try
                {
                    System.Text.StringBuilder sb = new StringBuilder();
                    sb.Append("create table mtbl納期 ");
                    sb.Append("(");
                    sb.Append(" ID int IDENTITY not null primary key,");
                    sb.Append(string.Format("納期CD nvarchar({0}) not null unique,", KeyLength));
                    sb.Append(string.Format("納期 nvarchar({0}) not null,", ValueLength));
                    // The registrant column is sized by the staff table's key length and defaults
                    // to '9999', which the seed inserts below rely on because they give only code
                    // and text.
                    sb.Append(string.Format("登録者CD nvarchar({0}) not null default '9999',", StaffTable.KeyLength));
                    // getdate() defaults fill both timestamps for the seed rows and for
                    // InsertRecords, which passes neither.
                    sb.Append(" 登録日 datetime not null default getdate(),");
                    sb.Append(" 更新日 datetime not null default getdate(),");
                    sb.Append(" 削除 bit not null default 0");
                    sb.Append(")");
                    var cmd = new SqlCeCommand(sb.ToString(), conn);
                    conn.Open();
                    cmd.ExecuteNonQuery();

                    // Seed rows; 9999 (指定日) is the code the update and delete checks treat as
                    // reserved.
                    cmd.CommandText = "insert into mtbl納期 (納期CD,納期) values ('0001','受注後1週間')";
                    cmd.ExecuteNonQuery();
                    cmd.CommandText = "insert into mtbl納期 (納期CD,納期) values ('0002','受注後2週間')";
                    cmd.ExecuteNonQuery();
                    cmd.CommandText = "insert into mtbl納期 (納期CD,納期) values ('0003','受注後3週間')";
                    cmd.ExecuteNonQuery();
                    cmd.CommandText = "insert into mtbl納期 (納期CD,納期) values ('0004','受注後1か月')";
                    cmd.ExecuteNonQuery();
                    cmd.CommandText = "insert into mtbl納期 (納期CD,納期) values ('0005','受注後2か月')";
                    cmd.ExecuteNonQuery();
                    cmd.CommandText = "insert into mtbl納期 (納期CD,納期) values ('0006','受注後3か月')";
                    cmd.ExecuteNonQuery();
                    cmd.CommandText = "insert into mtbl納期 (納期CD,納期) values ('9999','指定日')";
                    cmd.ExecuteNonQuery();
                }
                catch (SqlCeException sqlEx)
                {
                    Common2.LoggedMessage(sqlEx);
                    throw new SimMesException(MesCodes.DBAccessError);
                }
                finally
                {
                    conn.Close();
                }
            }
        }

        /// <summary>
        /// レコード一覧取得
        /// </summary>
        public static List<DeliveryTime> SelectRecords()
        {
            // Matches the (int, string, string, bool) overload with empty filters; 削除 stays -1, so
            // every row, deleted or not, comes back ordered by code.
            return SelectRecords(0, "", "", false);
        }

        /// <summary>
        /// レコード一覧取得
        /// </summary>
        public static List<DeliveryTime> SelectRecords(int ID = 0, string Key = "", string Value = "", bool Strict = true)
        {
            // Passes the arguments on to the five-parameter overload in its order; this overload
            // defaults Strict to true, whereas the five-parameter one defaults it to false.
            return SelectRecords(ID, Strict, Key, Value);
        }

        /// <summary>
        /// レコード一覧取得
        /// </summary>
        public static List<DeliveryTime> SelectRecords(int ID = 0, bool Strict = false, string 納期CD = "", string 納期 = "", int 削除 = -1)
        {
            // On a SqlCeException the error is only logged and whatever rows were collected so
            // far, possibly none, are returned, whereas the write methods throw instead.
            List<DeliveryTime> records = new List<DeliveryTime>();

            using (var conn = new SqlCeConnection(LocalDbConfig.ConnectionString))
            {
                try
                {
                    SqlCeCommand cmd = new SqlCeCommand() { Connection = conn };
                    var sb = new StringBuilder();
                    sb.Append("select m納期.ID, 納期CD, 納期, ");
                    sb.Append("m納期.登録者CD, 担当者 as 登録者, ");
                    sb.Append("m納期.登録日, m納期.更新日, m納期.削除 ");
                    sb.Append("from mtbl納期 m納期 ");
                    sb.Append("left join mtbl担当者 m担当者 on m納期.登録者CD = m担当者.担当者CD ");
                    //----- 条件ここから -----
                    if (ID > 0)
                    {
                        sb.Append(LocalDbConfig.ConcatWhereAnd(sb));
                        // The ID is embedded as an integer literal; 0 or any negative value adds
                        // no ID condition.
                        sb.Append(String.Format("m納期.ID={0} ", ID));
                    }
                    if (!string.IsNullOrEmpty(納期CD))
                    {
                        sb.Append(LocalDbConfig.ConcatWhereAnd(sb));
                        sb.Append("納期CD like @code ");
                        // Strict strips % so like compares without wildcards: "0001" finds only
                        // "0001". Non-strict wraps the value in %, so "01" finds both "0001" and
                        // "0010".
                        cmd.Parameters.AddWithValue("@code", Strict ? 納期CD.Replace("%", "") : string.Format("%{0}%", 納期CD));
                    }
                    if (!string.IsNullOrEmpty(納期))
                    {
                        sb.Append(LocalDbConfig.ConcatWhereAnd(sb));
                        sb.Append("納期 like @name ");
                        cmd.Parameters.AddWithValue("@name", Strict ? 納期.Replace("%", "") : string.Format("%{0}%", 納期));
                    }
                    // -1 means no filter on the deleted flag; 0 or 1 is compared with the flag.
                    if (削除 > -1)
                    {
                        sb.Append(LocalDbConfig.ConcatWhereAnd(sb));
                        // 削除 is an int here so that -1 can mean no condition; 0 selects live rows
                        // and 1 deleted ones.
                        sb.Append(String.Format("m納期.削除={0} ", 削除));
                    }
                    //-----  条件ここまで  -----
                    sb.Append("order by 納期CD");
                    cmd.CommandText = sb.ToString();
                    conn.Open();

                    // Columns are read by the aliases in the select list, so 登録者 comes from the
                    // joined staff table's 担当者.
                    SqlCeDataReader sdr = cmd.ExecuteReader();
                    while (sdr.Read())
                    {
                        // string.Format("{0}", …) turns a DBNull, such as 登録者 when no staff row
                        // matches, into an empty string instead of failing a cast.
                        DeliveryTime wk = new DeliveryTime((int)sdr["ID"])
                        {
                            納期CD = string.Format("{0}", sdr["納期CD"]),
                            納期 = string.Format("{0}", sdr["納期"]),
                            登録者CD = string.Format("{0}", sdr["登録者CD"]),
                            登録者 = string.Format("{0}", sdr["登録者"]),
                            登録日 = (DateTime)sdr["登録日"],
                            更新日 = (DateTime)sdr["更新日"],
                            削除 = (bool)sdr["削除"]
                        };
                        records.Add(wk);
                    }
                    sdr.Close();
                }
                catch (SqlCeException sqlEx)
                {
                    Common2.LoggedMessage(sqlEx);
                }
                finally
                {
                    conn.Close();
                }
            }
            return records;
        }

        /// <summary>
        /// 登録
        /// </summary>
        public static bool InsertRecords(List<DeliveryTime> Records)
        {
            // An empty list returns true without opening a connection.
            bool result = true;
            if (Records.Count > 0)
            {
                using (SqlCeConnection conn = new SqlCeConnection(LocalDbConfig.ConnectionString))
                {
                    conn.Open();
                    // The whole list shares one transaction, so a failure on any row also undoes
                    // the rows inserted before it.
                    SqlCeTransaction transaction = conn.BeginTransaction();
                    try
                    {
                        SqlCeCommand cmd = new SqlCeCommand();
                        cmd.Connection = conn;
                        cmd.Transaction = transaction;

                        foreach (var record in Records)
                        {
                            System.Text.StringBuilder sb = new StringBuilder();
                            sb.Append("insert into mtbl納期 (");
                            sb.Append("納期CD,納期,登録者CD");
                            sb.Append(") values(");
                            sb.Append("@code, ");
                            sb.Append("@name, ");
                            sb.Append("@user");
                            sb.Append(") ");

                            cmd.CommandText = sb.ToString();
                            // The command is reused for every row, so the previous row's
                            // parameters must be cleared before adding the new ones.
                            cmd.Parameters.Clear();
                            cmd.Parameters.AddWithValue("@code", record.納期CD ?? string.Empty);
                            cmd.Parameters.AddWithValue("@name", record.納期 ?? string.Empty);
                            // The registrant is the logged-in user; ID, timestamps and the deleted
                            // flag come from the table defaults.
                            cmd.Parameters.AddWithValue("@user", Common2.LoginUserCD ?? string.Empty);
                            cmd.ExecuteNonQuery();
                        }
                        transaction.Commit();
                    }
                    catch (SqlCeException sqlEx)
                    {
                        // Rolls back, logs, and rethrows as SimMesException, so callers receive an
                        // exception rather than a false return.
                        transaction.Rollback();
                        Common2.LoggedMessage(sqlEx);
                        result = false;
                        throw new SimMesException(MesCodes.DBAccessError);
                    }
                    finally
                    {
                        conn.Close();
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// 更新
        /// </summary>
        public static bool UpdateRecords(List<DeliveryTime> Records)
        {
            bool result = true;
            if (Records.Count > 0)
            {
                using (SqlCeConnection conn = new SqlCeConnection(LocalDbConfig.ConnectionString))
                {
                    conn.Open();
                    // As with inserts, one transaction covers the whole list, and a failing row
                    // rolls back all earlier updates.
                    SqlCeTransaction transaction = conn.BeginTransaction();
                    try
                    {
                        SqlCeCommand cmd = new SqlCeCommand();
                        cmd.Connection = conn;
                        cmd.Transaction = transaction;

                        foreach (var record in Records)
                        {
                            System.Text.StringBuilder sb = new StringBuilder();
                            sb.Append("update mtbl納期 set ");
                            sb.Append("納期CD=@code, ");
                            sb.Append("納期=@name, ");
                            sb.Append("更新日=getdate(), ");
                            // The row is found by ID, so this also rewrites its code; the flag
                            // goes in as the int from BoolToInt and 更新日 takes the database clock.
                            sb.Append(string.Format("削除={0} ", Common2.BoolToInt(record.削除)));
                            sb.Append(string.Format("where ID={0}", record.ID));

                            cmd.CommandText = sb.ToString();
                            cmd.Parameters.Clear();
                            cmd.Parameters.AddWithValue("@code", record.納期CD ?? string.Empty);
                            cmd.Parameters.AddWithValue("@name", record.納期 ?? string.Empty);
                            cmd.ExecuteNonQuery();
                        }
                        transaction.Commit();
                    }
                    catch (SqlCeException sqlEx)
                    {
                        transaction.Rollback();
                        Common2.LoggedMessage(sqlEx);
                        result = false;
                        throw new SimMesException(MesCodes.DBAccessError);
                    }
                    finally
                    {
                        conn.Close();
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// 削除
        /// </summary>
        public static bool DeleteRecords(List<DeliveryTime> Records)
        {
            bool result = true;
            if (Records.Count > 0)
            {
                using (SqlCeConnection conn = new SqlCeConnection(LocalDbConfig.ConnectionString))
                {
                    conn.Open();
                    SqlCeTransaction transaction = conn.BeginTransaction();
                    try
                    {
                        SqlCeCommand cmd = new SqlCeCommand();
                        cmd.Connection = conn;
                        cmd.Transaction = transaction;

                        foreach (var record in Records)
                        {
                            // Removes the row physically by ID rather than setting its 削除 flag.
                            cmd.CommandText = String.Format("delete from mtbl納期 where ID={0};", record.ID);
                            cmd.ExecuteNonQuery();
                        }
                        transaction.Commit();
                    }
                    catch (SqlCeException sqlEx)
                    {
                        // Same handling as the other writes: roll back, log, and throw
                        // DBAccessError.
                        transaction.Rollback();
                        result = false;
                        Common2.LoggedMessage(sqlEx);
                        throw new SimMesException(MesCodes.DBAccessError);
                    }
                    finally
                    {
                        conn.Close();
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// 登録データ検証
        /// </summary>
        public static bool ValidateInsert(List<DeliveryTime> Records)
        {
            bool result = true;

            if (Records.Count > 0)
            {
                foreach (var record in Records)
                {
                    // Exact code lookup with no deleted-flag filter, so a matching row that is
                    // flagged deleted still counts as taken and raises DbcExistCode.
                    List<DeliveryTime> records = SelectRecords(0, record.Key, "", Strict: true);

                    if (records.Count > 0)
                        throw new SimMesException(MesCodes.DbcExistCode);
                }
            }

            return result;
        }

        /// <summary>
        /// 更新データ検証
        /// </summary>
        public static bool ValidateUpdate(List<DeliveryTime> Records)
        {
            bool result = true;

            if (Records.Count > 0)
            {
                foreach (var record in Records)
                {
                    // 9999 is the seeded 指定日 code, which may not be updated.
                    if (record.Key == "9999")
                        throw new SimMesException(MesCodes.RecordSystemCodeError);

                    // Exact code lookup including deleted rows; exactly one match is required, so
                    // zero matches raise DbcUnSpecifiedCode.
                    List<DeliveryTime> records = SelectRecords(0, record.Key, "", Strict: true);

                    if (records.Count != 1)
                        throw new SimMesException(MesCodes.DbcUnSpecifiedCode);
                }
            }

            return result;
        }

        /// <summary>
        /// 削除データ検証
        /// </summary>
        public static bool ValidateDelete(List<DeliveryTime> Records)
        {
            bool result = true;

            if (Records.Count > 0)
            {
                foreach (var record in Records)
                {
                    // The reserved 9999 code may not be deleted either.
                    if (record.Key == "9999")
                        throw new SimMesException(MesCodes.RecordSystemCodeError);

                    // Any estimate that refers to this code blocks the delete with
                    // RecordDependencyError, checked before any row is removed.
                    var relatedRecords = EstimateRepository.SelectRecords(納期CD: record.Key);
                    if (relatedRecords.Count > 0)
                        throw new SimMesException(MesCodes.RecordDependencyError);
                }
            }

            return result;
        }
    }
}
