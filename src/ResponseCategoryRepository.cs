/*
 * Creates, seeds, queries and changes the mtbl対応区分 table in the local SQL Server Compact database,
 * and checks lists of ResponseCategory records before they are written. Each method opens its own
 * connection from LocalDbConfig.ConnectionString. Reads join mtbl担当者 to fill the 登録者 name and turn
 * each row into a ResponseCategory. Insert, Update and Delete apply a whole list inside one
 * transaction. The Validate methods throw SimMesException at the first failing record and are
 * separate calls made before the matching write; the write methods do not call them.
 */
using System;
using System.Data.SqlServerCe;
using System.Text;
using System.Collections.Generic;
using static ServiceInfoClient.SimMes;

namespace ServiceInfoClient
{
    public class ResponseCategoryRepository
    {
        /// <summary>
        /// Width of the 対応区分CD column; the seeded codes "01" to "03" use both characters.
        /// </summary>
        public const int KeyLength = 2;
        /// <summary>
        /// Width of the 対応区分 column in characters, so a name longer than ten characters does not
        /// fit.
        /// </summary>
        public const int ValueLength = 10;  // 対応区分のサイズ

        public static void CreateTable()
        {
            using (var conn = new SqlCeConnection(LocalDbConfig.ConnectionString))
            {
                try
                {
                    // Only code and name need values on insert: ID is an identity, 登録者CD defaults
                    // to '9999' with its width taken from StaffTable.KeyLength, matching the staff
                    // code it is joined on in SelectRecords, and the dates and 削除 come from their
                    // defaults.
                    string sql = "create table mtbl対応区分 "
                        + "("
                        // 対応区分βで追加
                        + " ID int IDENTITY not null primary key,"
                        + String.Format("対応区分CD nvarchar({0}) not null unique,", KeyLength)
                        + String.Format("対応区分 nvarchar({0}) not null,", ValueLength)

                        // 登録者βで追加
                        + String.Format("登録者CD nvarchar({0}) not null default '9999',", StaffTable.KeyLength)

                        // その他共通βで追加
                        + " 登録日 datetime not null default getdate(),"
                        + " 更新日 datetime not null default getdate(),"
                        + " 削除 bit not null default 0"   // ロジカル削除
                        + ")";
                    var sqlCmd = new SqlCeCommand(sql, conn);
                    conn.Open();
                    // Creating fails if mtbl対応区分 already exists, which surfaces as
                    // SimMesException(DBAccessError), so a second call on the same database
                    // throws. The create and the three seed inserts below share one command and
                    // run outside any transaction, so a failure part way keeps the table with the
                    // rows already inserted.
                    sqlCmd.ExecuteNonQuery();

                    // 初期値を作成
                    // 対応区分βで追加
                    sqlCmd.CommandText =
                        "insert into mtbl対応区分 (対応区分CD,対応区分) values ('01','引取')";
                    sqlCmd.ExecuteNonQuery();

                    sqlCmd.CommandText =
                        "insert into mtbl対応区分 (対応区分CD,対応区分) values ('02','出張')";
                    sqlCmd.ExecuteNonQuery();

                    sqlCmd.CommandText =
                        "insert into mtbl対応区分 (対応区分CD,対応区分) values ('03','部品送付')";
                    sqlCmd.ExecuteNonQuery();

                }

                catch (SqlCeException e)
                {
                    Common2.LoggedMessage(e);
                    // The SqlCeException is logged and replaced, so callers see only the
                    // DBAccessError message code.
                    throw new SimMesException(MesCodes.DBAccessError);
                }

                finally
                {
                    conn.Close();
                }
            }
        }

        /// <summary>
        /// Passes ID 0 and empty strings to the Key/Value overload, so no ID, code or name
        /// condition is written and rows come back ordered by code.
        /// </summary>
        public static List<ResponseCategory> SelectRecords()
        {
            // 対応区分βで追加
            return SelectRecords(0, "", "", false);
        }
        /// <summary>
        /// Maps Key and Value onto 対応区分CD and 対応区分 and, unlike the main overload, defaults Strict
        /// to true. A call such as SelectRecords(0, "01") binds here because a string cannot bind
        /// to the main overload's bool, so it searches for exactly "01".
        /// </summary>
        public static List<ResponseCategory> SelectRecords(int ID = 0,
                                                   // 対応区分βで追加
                                                   string Key = "", string Value ="", bool Strict = true )
        {

            // 対応区分βで追加
            return SelectRecords(ID, Strict: Strict, 対応区分CD: Key, 対応区分: Value);
        }

        /// <summary>
        /// Each filter is optional: an ID above 0, a non-empty code, a non-empty name and a 削除
        /// above -1 each add one condition. Strict chooses between whole-value and substring
        /// matching for code and name.
        /// </summary>
        public static List<ResponseCategory> SelectRecords(int ID = 0, bool Strict = false,
                                                   // 対応区分βで追加
                                                   string 対応区分CD = "", string 対応区分 = "",
                                                   int 削除 = (int)DBCommon.Selector.NotUsed)
        {
            // result is returned even when the query fails, because the catch below only logs.
            var result = new List<ResponseCategory>();
            using (var conn = new SqlCeConnection(LocalDbConfig.ConnectionString))
            {
                try
                {
                    var sql = new StringBuilder();
                    sql.Append("select m対応区分.ID, 対応区分CD, 対応区分, ");
                    sql.Append("m対応区分.登録者CD, 担当者 as 登録者, m対応区分.登録日, m対応区分.更新日, m対応区分.削除 ");
                    sql.Append("from mtbl対応区分 m対応区分 ");
                    // The left join keeps categories whose 登録者CD has no row in mtbl担当者; their 登録者
                    // comes back as DBNull.
                    sql.Append("left join mtbl担当者 m担当者 on m対応区分.登録者CD = m担当者.担当者CD ");

                    if (ID > 0)
                    {
                        // ConcatWhereAnd is given the SQL built so far, and its result is appended
                        // before each condition.
                        sql.Append(LocalDbConfig.ConcatWhereAnd(sql));
                        // ID is an int and is formatted into the text. Only code and name go
                        // through parameters.
                        sql.Append(String.Format("m対応区分.ID={0} ", ID));
                    }
                    // 対応区分βで追加
                    if (!String.IsNullOrEmpty(対応区分CD))
                    {
                        sql.Append(LocalDbConfig.ConcatWhereAnd(sql));
                        // With Strict the parameter holds no added %, so like compares against the
                        // whole value.
                        sql.Append("対応区分CD like @code ");
                    }
                    if (!String.IsNullOrEmpty(対応区分))
                    {
                        sql.Append(LocalDbConfig.ConcatWhereAnd(sql));
                        sql.Append("対応区分 like @name ");
                    }

                    // その他共通βで追加
                    if (削除 > -1)
                    {
                        sql.Append(LocalDbConfig.ConcatWhereAnd(sql));
                        // 削除 0 returns rows with the flag clear and 1 returns rows with it set.
                        sql.Append(String.Format("m対応区分.削除={0} ", 削除));
                    }
                    //order by
                    // 対応区分βで追加
                    sql.Append("order by 対応区分CD");

                    // Each condition ends with a space, so the order by clause appended just
                    // before this can follow directly.
                    var sqlCommand = new SqlCeCommand() { Connection = conn };
                    sqlCommand.CommandText = sql.ToString();
                    if (!String.IsNullOrEmpty(対応区分CD))
                        sqlCommand.Parameters.AddWithValue("@code", Strict ? 対応区分CD : "%" + 対応区分CD + "%");
                    if (!String.IsNullOrEmpty(対応区分))
                        sqlCommand.Parameters.AddWithValue("@name", Strict ? 対応区分 : "%" + 対応区分 + "%");
                    conn.Open();

                    var reader = sqlCommand.ExecuteReader();
                    while (reader.Read())
                    {
                        // 対応区分βで追加
                        var temp = new ResponseCategory((int)reader["ID"]);
                        temp.対応区分CD = String.Format("{0}", reader["対応区分CD"]);
                        temp.対応区分 = String.Format("{0}", reader["対応区分"]);

                        // 変更者βで追加
                        temp.登録者CD = String.Format("{0}", reader["登録者CD"]);
                        // For a 登録者CD with no staff row this is the empty string from DBNull.
                        temp.登録者 = String.Format("{0}", reader["登録者"]);

                        // その他共通βで追加
                        temp.登録日 = (DateTime)reader["登録日"];
                        // The date and 削除 columns are declared not null, so these direct casts
                        // always have a value to unbox.
                        temp.更新日 = (DateTime)reader["更新日"];
                        temp.削除 = (bool)reader["削除"];

                        result.Add(temp);
                    }

                    reader.Close();
                }

                catch (SqlCeException e)
                {
                    // A read failure is logged and not rethrown, so the caller gets the rows read
                    // before the error, possibly an empty list, and no exception.
                    Common2.LoggedMessage(e);
                }

                finally
                {
                    conn.Close();
                }
            }
            return result;
        }

        public static bool InsertRecords(List<ResponseCategory> Records)
        {
            // Only true is ever returned. The failure path sets false but then throws, so errors
            // reach callers as SimMesException.
            bool result = true;

            // An empty list returns true without opening a connection; a null list throws
            // NullReferenceException here.
            if (Records.Count > 0)
            {
                using (var conn = new SqlCeConnection(LocalDbConfig.ConnectionString))
                {
                    // Open and BeginTransaction are outside the try, so a failure there propagates
                    // as it is, without the logging and DBAccessError conversion below.
                    conn.Open();
                    var trans = conn.BeginTransaction();

                    try
                    {
                        // トランザクション対象のコマンドを作る
                        var com = new SqlCeCommand();
                        com.Connection = conn;
                        com.Transaction = trans;

                        foreach (ResponseCategory record in Records)
                        {
                            // 対応区分βで追加
                            string sql = ("insert into mtbl対応区分 (対応区分CD,対応区分,登録者CD) "
                                + "values (@code,@name,@staff);");

                            // Only code, name and staff code are written; null values become empty
                            // strings for the not-null columns, and ID, dates and 削除 take column
                            // defaults. A code that already exists breaks the unique constraint
                            // and rolls back the whole list.
                            com.CommandText = sql;
                            // The one command is reused for every record, so clearing makes each
                            // execution carry only this record's three parameters.
                            com.Parameters.Clear();
                            com.Parameters.AddWithValue("@code", record.対応区分CD ?? string.Empty);
                            com.Parameters.AddWithValue("@name", record.対応区分 ?? string.Empty);
                            com.Parameters.AddWithValue("@staff", record.登録者CD ?? string.Empty);
                            com.ExecuteNonQuery();
                        }
                        trans.Commit();
                    }

                    catch (SqlCeException e)
                    {
                        // Rolling back undoes the rows already inserted from this list, so either
                        // all records are stored or none.
                        trans.Rollback();
                        Common2.LoggedMessage(e);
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

        public static bool UpdateRecords(List<ResponseCategory> Records)
        {
            bool result = true;
            if (Records.Count > 0)
            {
                using (var conn = new SqlCeConnection(LocalDbConfig.ConnectionString))
                {
                    conn.Open();
                    var trans = conn.BeginTransaction();

                    try
                    {
                        // トランザクション対象のコマンドを作る
                        var com = new SqlCeCommand();
                        com.Connection = conn;
                        com.Transaction = trans;

                        foreach (ResponseCategory record in Records)
                        {
                            // 対応区分βで追加
                            var sql = new StringBuilder();
                            // Rows are found by ID, not by code, so records should come from
                            // SelectRecords. A record built with the parameterless constructor
                            // keeps ID -1 and changes no row, without an error.
                            sql.Append("update mtbl対応区分 set ");
                            // The code is rewritten too, so an update can rename a code. A code
                            // already used by another row breaks the unique constraint and rolls
                            // back the whole list.
                            sql.Append("対応区分CD=@code,");
                            sql.Append("対応区分=@name,");

                            // 変更者βで追加
                            sql.Append("登録者CD=@staff,");

                            // その他共通βで追加
                            sql.Append("更新日=getdate(), ");
                            // 削除 is saved from the record, so saving with 削除 true sets the flag
                            // while keeping the row. Common2.BoolToInt supplies the number. 更新日
                            // takes the database's current time, and 登録日 is left as it was.
                            sql.Append(String.Format("削除={0} ", Common2.BoolToInt(record.削除)));
                            sql.Append(String.Format("where ID={0} ", record.ID));

                            com.CommandText = sql.ToString();
                            com.Parameters.Clear();
                            com.Parameters.AddWithValue("@code", record.対応区分CD ?? string.Empty);
                            com.Parameters.AddWithValue("@name", record.対応区分 ?? string.Empty);
                            com.Parameters.AddWithValue("@staff", record.登録者CD ?? string.Empty);
                            com.ExecuteNonQuery();
                        }
                        trans.Commit();
                    }

                    catch (SqlCeException e)
                    {
                        trans.Rollback();
                        Common2.LoggedMessage(e);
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

        public static bool DeleteRecords(List<ResponseCategory> Records)
        {
            bool result = true;
            if (Records.Count > 0)
            {
                using (var conn = new SqlCeConnection(LocalDbConfig.ConnectionString))
                {
                    conn.Open();
                    var trans = conn.BeginTransaction();

                    try
                    {
                        // トランザクション対象のコマンドを作る
                        var com = new SqlCeCommand();
                        com.Connection = conn;
                        com.Transaction = trans;

                        foreach (ResponseCategory record in Records)
                        {
                            // Rows are removed outright by ID, with no look at 削除. An ID with no
                            // row deletes nothing and raises no error.
                            com.CommandText = String.Format(
                                        "delete from mtbl対応区分 where ID={0};",
                                        record.ID);
                            com.ExecuteNonQuery();
                        }
                        trans.Commit();
                    }

                    catch (SqlCeException e)
                    {
                        trans.Rollback();
                        Common2.LoggedMessage(e);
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
        /// 対応区分マスターの追加時のチェック
        /// 1.指定したコードが既に存在していないか([Error])
        /// </summary>
        public static bool ValidateInsert(List<ResponseCategory> Records)
        {
            bool result = true;

            // データが存在しなければこのルーチンは処理しない
            if (Records.Count > 0)
            {
                // SelectRecords(0, r.Key) binds to the Key/Value overload with Strict true, so it
                // looks for exactly this code. An empty Key writes no condition and returns every
                // row, so it throws whenever the table has rows. Each code is compared only with
                // stored rows, so two records in one list sharing a new code both pass here.
                foreach (ResponseCategory r in Records)
                {
                    // 指定したコードが既に存在していないか([Error])
                    // 対応区分βで追加
                    if (SelectRecords(0, r.Key).Count > 0 )
                        throw new SimMesException(MesCodes.DbcExistCode);
                }
            }
            // Returns true whenever it returns; the first failing record throws instead.
            return result;
        }

        /// <summary>
        /// 対応区分マスターの更新時のチェック
        /// 1.指定したコードが未登録ではないか([Error])
        /// </summary>
        public static bool ValidateUpdate(List<ResponseCategory> Records)
        {
            bool result = true;

            if (Records.Count > 0)
            {
                // The check uses the code, while UpdateRecords targets the ID. Codes are unique,
                // so the exact search returns 0 or 1 rows, and 0 raises DbcUnSpecifiedCode.
                foreach (ResponseCategory r in Records)
                {
                    // 指定したコードが未登録ではないか([Error])
                    // 対応区分βで追加
                    if (SelectRecords(0, r.Key).Count == 0)
                        throw new SimMesException(MesCodes.DbcUnSpecifiedCode);
                }
            }
            return result;
        }

        /// <summary>
        /// 対応区分マスターの削除時のチェック
        /// 1.指定コードがサービス情報で使用されていないか([Error])
        /// </summary>
        /// <returns>true-OK、false-NG</returns>

        public static bool ValidateDelete(List<ResponseCategory> Records)
        {
            bool result = true;
            if (Records.Count > 0)
            {
                // Any service-info row returned for this record's code blocks the delete. The
                // first such record throws RecordDependencyError, and later records are not
                // checked.
                foreach (ResponseCategory r in Records)
                {
                    // 指定コードがサービス情報で使用されていないか([Error])
                    // 対応区分CD
                    if (ServiceInfoRepository.SelectRecords(0, true, "", "", "", "", "", "", "", "", "", "", r.Key, "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", -1, 0, null, false).Count > 0)
                        throw new SimMesException(MesCodes.RecordDependencyError);
                }
            }
            return result;
        }
    }
}
