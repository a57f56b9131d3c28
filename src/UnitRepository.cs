/*
 * Creates, seeds with thirteen units, queries and changes the mtbl単位 table in the local SQL Server
 * Compact database, and checks lists of Unit records before they are written. Every method opens
 * its own connection from LocalDbConfig.ConnectionString. Reads join mtbl担当者 for the 登録者 name.
 * Insert, Update and Delete apply a whole list in one transaction. The Validate methods throw
 * SimMesException at the first failing record and are separate calls made before the matching
 * write. ValidateDelete blocks removing a code that estimate details or part numbers still return.
 */
using System;
using System.Data.SqlServerCe;
using System.Text;
using System.Collections.Generic;
using static ServiceInfoClient.SimMes;

namespace ServiceInfoClient
{
    public class UnitRepository
    {
        /// <summary>
        /// Width of 単位CD; the seeded codes "01" to "13" use both characters.
        /// </summary>
        public const int KeyLength = 2;
        /// <summary>
        /// Width of 単位 in characters; seeded names such as "時間" or "km" stay within it.
        /// </summary>
        public const int ValueLength = 4;  // 単位のサイズ

        public static void CreateTable()
        {
            using (var conn = new SqlCeConnection(LocalDbConfig.ConnectionString))
            {
                try
                {
                    // Only code and name need values on insert. ID is an identity, 登録者CD defaults
                    // to '9999' with the staff code width from StaffTable.KeyLength, and the dates
                    // and 削除 come from their defaults.
                    string sql = "create table mtbl単位 "
                        + "("
                        // 単位アナライザβで追加
                        + " ID int IDENTITY not null primary key,"
                        + String.Format("単位CD nvarchar({0}) not null unique,", KeyLength)
                        + String.Format("単位 nvarchar({0}) not null,", ValueLength)

                        // 登録者アナライザβで追加
                        + String.Format("登録者CD nvarchar({0}) not null default '9999',", StaffTable.KeyLength)

                        // その他共通アナライザβで追加
                        + " 登録日 datetime not null default getdate(),"
                        + " 更新日 datetime not null default getdate(),"
                        + " 削除 bit not null default 0"   // ロジカル削除
                        + ")";
                    var sqlCmd = new SqlCeCommand(sql, conn);
                    conn.Open();
                    // Creating fails when mtbl単位 already exists and is rethrown as DBAccessError.
                    // The thirteen seed inserts below reuse this command outside any transaction,
                    // so a failure part way leaves the table with the rows inserted so far.
                    sqlCmd.ExecuteNonQuery();

                    // 初期値を作成

                    // 単位アナライザβで追加
                    sqlCmd.CommandText =
                        "insert into mtbl単位 (単位CD,単位) values ('01','件')";
                    sqlCmd.ExecuteNonQuery();

                    sqlCmd.CommandText =
                        "insert into mtbl単位 (単位CD,単位) values ('02','泊')";
                    sqlCmd.ExecuteNonQuery();

                    sqlCmd.CommandText =
                        "insert into mtbl単位 (単位CD,単位) values ('03','回')";
                    sqlCmd.ExecuteNonQuery();

                    sqlCmd.CommandText =
                        "insert into mtbl単位 (単位CD,単位) values ('04','日')";
                    sqlCmd.ExecuteNonQuery();

                    sqlCmd.CommandText =
                        "insert into mtbl単位 (単位CD,単位) values ('05','時間')";
                    sqlCmd.ExecuteNonQuery();

                    sqlCmd.CommandText =
                        "insert into mtbl単位 (単位CD,単位) values ('06','分')";
                    sqlCmd.ExecuteNonQuery();

                    sqlCmd.CommandText =
                        "insert into mtbl単位 (単位CD,単位) values ('07','km')";
                    sqlCmd.ExecuteNonQuery();

                    sqlCmd.CommandText =
                        "insert into mtbl単位 (単位CD,単位) values ('08','m')";
                    sqlCmd.ExecuteNonQuery();

                    sqlCmd.CommandText =
                        "insert into mtbl単位 (単位CD,単位) values ('09','kg')";
                    sqlCmd.ExecuteNonQuery();

                    sqlCmd.CommandText =
                        "insert into mtbl単位 (単位CD,単位) values ('10','g')";
                    sqlCmd.ExecuteNonQuery();

                    sqlCmd.CommandText =
                        "insert into mtbl単位 (単位CD,単位) values ('11','式')";
                    sqlCmd.ExecuteNonQuery();

                    sqlCmd.CommandText =
                        "insert into mtbl単位 (単位CD,単位) values ('12','個')";
                    sqlCmd.ExecuteNonQuery();

                    sqlCmd.CommandText =
                        "insert into mtbl単位 (単位CD,単位) values ('13','本')";
                    sqlCmd.ExecuteNonQuery();

                }

                catch (SqlCeException e)
                {
                    Common2.LoggedMessage(e);
                    // The original SqlCeException is only logged; callers receive the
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
        /// ID 0 and empty strings write no ID, code or name condition, so every row is returned
        /// ordered by code.
        /// </summary>
        public static List<Unit> SelectRecords()
        {
            // 単位アナライザβで追加
            return SelectRecords(0, "", "", false);
        }
        /// <summary>
        /// Maps Key and Value onto 単位CD and 単位 with Strict defaulting to true. SelectRecords(0,
        /// "05") binds here, because a string cannot bind to the main overload's bool, and looks
        /// for exactly "05".
        /// </summary>
        public static List<Unit> SelectRecords(int ID = 0,
                                                   // 単位アナライザβで追加
                                                   string Key = "", string Value ="", bool Strict = true )
        {

            // 単位アナライザβで追加
            return SelectRecords(ID, Strict: Strict, 単位CD: Key, 単位: Value);
        }

        /// <summary>
        /// An ID above 0, a non-empty code and a non-empty name each add one condition. Strict
        /// picks whole-value or substring matching. The query has no 削除 condition, so rows come
        /// back whatever their 削除 value.
        /// </summary>
        public static List<Unit> SelectRecords(int ID = 0, bool Strict = false,
                                                   // 単位アナライザβで追加
                                                   string 単位CD = "", string 単位 = "",
                                                   int 削除 = (int)DBCommon.Selector.NotUsed)
        {
            // Returned even after a failed query, since the catch only logs.
            var result = new List<Unit>();
            using (var conn = new SqlCeConnection(LocalDbConfig.ConnectionString))
            {
                try
                {
                    var sql = new StringBuilder();
                    sql.Append("select m単位.ID, 単位CD, 単位,");
                    sql.Append("m単位.登録者CD, m担当者.担当者 as 登録者, ");
                    sql.Append("m単位.登録日, m単位.更新日, m単位.削除 ");
                    sql.Append("from mtbl単位 m単位 ");
                    // The left join keeps units whose 登録者CD has no staff row; their 登録者 is DBNull.
                    sql.Append("left join mtbl担当者 m担当者 on m単位.登録者CD = m担当者.担当者CD ");

                    if (ID > 0)
                    {
                        // ConcatWhereAnd receives the SQL built so far, and its result goes before
                        // each condition.
                        sql.Append(LocalDbConfig.ConcatWhereAnd(sql));
                        // ID is an int formatted into the text; code and name are passed as
                        // parameters.
                        sql.Append(String.Format("m単位.ID={0} ", ID));
                    }
                    // 単位アナライザβで追加
                    if (!String.IsNullOrEmpty(単位CD))
                    {
                        sql.Append(LocalDbConfig.ConcatWhereAnd(sql));
                        // With Strict no % is added, so like compares against the whole code.
                        sql.Append("単位CD like @code ");
                    }
                    if (!String.IsNullOrEmpty(単位))
                    {
                        sql.Append(LocalDbConfig.ConcatWhereAnd(sql));
                        sql.Append("単位 like @name ");
                    }

                    //order by
                    // 単位アナライザβで追加
                    sql.Append("order by 単位CD");

                    // Each condition ends in a space, so the order by clause appended just before
                    // this follows without one.
                    var sqlCommand = new SqlCeCommand() { Connection = conn };
                    sqlCommand.CommandText = sql.ToString();
                    if (!String.IsNullOrEmpty(単位CD))
                        sqlCommand.Parameters.AddWithValue("@code", Strict ? 単位CD : "%" + 単位CD + "%");
                    if (!String.IsNullOrEmpty(単位))
                        sqlCommand.Parameters.AddWithValue("@name", Strict ? 単位 : "%" + 単位 + "%");
                    conn.Open();

                    // The using disposes the reader even when a row fails to convert.
                    using (var reader = sqlCommand.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            // 単位アナライザβで追加
                            var temp = new Unit((int)reader["ID"]);
                            // DBNull.ToString() is the empty string, so a missing staff name ends
                            // up as "".
                            temp.単位CD = reader["単位CD"].ToString();
                            temp.単位 = reader["単位"].ToString();

                            // 変更者アナライザβで追加
                            temp.登録者CD = reader["登録者CD"].ToString();
                            temp.登録者 = reader["登録者"].ToString();

                            // その他共通アナライザβで追加
                            temp.登録日 = (DateTime)reader["登録日"];
                            // These columns are not null, so the casts always find a value.
                            temp.更新日 = (DateTime)reader["更新日"];
                            temp.削除 = (bool)reader["削除"];

                            result.Add(temp);
                        }
                    }
                }

                catch (SqlCeException e)
                {
                    // Errors are logged and swallowed; the caller receives the rows read so far,
                    // possibly none, and no exception.
                    Common2.LoggedMessage(e);
                }

                finally
                {
                    conn.Close();
                }
            }
            return result;
        }

        public static bool InsertRecords(List<Unit> Records)
        {
            // Only true is ever returned; the failure path sets false and then throws.
            bool result = true;

            // An empty list returns true without touching the database; a null list throws
            // NullReferenceException here.
            if (Records.Count > 0)
            {
                using (var conn = new SqlCeConnection(LocalDbConfig.ConnectionString))
                {
                    // Open and BeginTransaction are outside the try, so their exceptions are not
                    // logged or converted to DBAccessError.
                    conn.Open();
                    var trans = conn.BeginTransaction();

                    try
                    {
                        // トランザクション対象のコマンドを作る
                        var com = new SqlCeCommand();
                        com.Connection = conn;
                        com.Transaction = trans;

                        foreach (Unit record in Records)
                        {
                            // 単位アナライザβで追加
                            var sql = new StringBuilder();
                            // Only code, name and staff code are written. ID, dates and 削除 take
                            // column defaults, and a duplicate code fails the unique constraint
                            // and rolls back every record of the list.
                            sql.Append("insert into mtbl単位 (単位CD,単位,登録者CD) values(");
                            sql.Append("@code,");
                            sql.Append("@name,");
                            sql.Append("@staff");
                            sql.Append(")");
                            com.CommandText = sql.ToString();
                            // Cleared on each pass because the command is reused; each execution
                            // then carries only this record's values.
                            com.Parameters.Clear();
                            com.Parameters.AddWithValue("@code", record.単位CD ?? string.Empty);
                            com.Parameters.AddWithValue("@name", record.単位 ?? string.Empty);
                            com.Parameters.AddWithValue("@staff", record.登録者CD ?? string.Empty);
                            com.ExecuteNonQuery();
                        }
                        trans.Commit();
                    }

                    catch (SqlCeException e)
                    {
                        // Undoes the rows already inserted from this list, so the list is stored
                        // entirely or not at all.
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

        public static bool UpdateRecords(List<Unit> Records)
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

                        foreach (Unit record in Records)
                        {
                            // 単位アナライザβで追加
                            var sql = new StringBuilder();
                            // Unlike the code, staff code and 削除, which are not written, only the
                            // name and 更新日 change here. Setting 削除 on a Unit and saving it through
                            // this method leaves the stored flag as it was.
                            sql.Append("update mtbl単位 set ");
                            sql.Append("単位=@name, ");

                            // その他共通アナライザβで追加
                            sql.Append("更新日=getdate() ");
                            // Rows are matched by ID; a record from the parameterless constructor
                            // keeps ID -1 and updates nothing, without an error.
                            sql.Append(String.Format("where ID={0}", record.ID));

                            com.CommandText = sql.ToString();
                            com.Parameters.Clear();
                            com.Parameters.AddWithValue("@name", record.単位 ?? string.Empty);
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

        public static bool DeleteRecords(List<Unit> Records)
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

                        foreach (Unit record in Records)
                        {
                            // Rows are removed outright by ID regardless of 削除. An ID with no row
                            // deletes nothing.
                            com.CommandText = String.Format("delete from mtbl単位 where ID={0};", record.ID);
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
        /// 単位マスターの追加時のチェック
        /// 1.指定したコードが既に存在していないか([Error])
        /// </summary>
        public static bool ValidateInsert(List<Unit> Records)
        {
            bool result = true;
            // データが存在しなければこのルーチンは処理しない
            if (Records.Count > 0)
            {
                // SelectRecords(0, r.Key) uses the Key/Value overload with Strict true, an exact
                // code search. An empty Key writes no condition and returns all rows, so it throws
                // once the table has any. Codes are compared only with stored rows, not with each
                // other in the list.
                foreach (Unit r in Records)
                {
                    // 指定したコードが既に存在していないか([Error])
                    // 単位アナライザβで追加
                    if (SelectRecords(0, r.Key).Count > 0 )
                        throw new SimMesException(MesCodes.DbcExistCode);
                }
            }
            // Returns true whenever it returns; a failing record ends the check with an exception.
            return result;
        }

        /// <summary>
        /// 単位マスターの更新時のチェック
        /// 1.指定したコードが未登録ではないか([Error])
        /// </summary>
        public static bool ValidateUpdate(List<Unit> Records)
        {
            bool result = true;
            if (Records.Count > 0)
            {
                // Exactly one row must match the code. Example: an empty Key returns all thirteen
                // seeded rows, 13 is not 1, so DbcUnSpecifiedCode is thrown. The check uses the
                // code, while UpdateRecords matches by ID.
                foreach (Unit r in Records)
                {
                    // 指定したコードが未登録ではないか([Error])
                    // 単位アナライザβで追加
                    if (SelectRecords(0, r.Key).Count != 1)
                        throw new SimMesException(MesCodes.DbcUnSpecifiedCode);
                }
            }
            return result;
        }

        /// <summary>
        /// 単位マスターの削除時のチェック
        /// 1.指定コードが部品使用記録・品番で使用されていないか([Error])
        /// </summary>
        /// <returns>true-OK、false-NG</returns>

        public static bool ValidateDelete(List<Unit> Records)
        {
            bool result = true;
            if (Records.Count > 0)
            {
                foreach (Unit r in Records)
                {
                    // 指定コードが部品使用記録・品番で使用されていないか([Error])
                    // 単位アナライザβで追加
                    if (
                        EstimateDetailRepository.SelectRecords(0, true, -1, -1, "", "", "", "", "", "", "", "", "", "", "", "", r.Key, -1).Count > 0) throw new SimMesException(MesCodes.RecordDependencyError);
                    // A code still returned by either the estimate-detail or the part-number query
                    // throws RecordDependencyError. The first such record stops the check before
                    // any row is deleted.
                    if (
                        PartNumberRepository.SelectRecords(0, false, "", "", "", "", r.Key, "", "", "", -1, 0, true, null).Count > 0) throw new SimMesException(MesCodes.RecordDependencyError);
                }
            }
            return result;
        }
    }
}
