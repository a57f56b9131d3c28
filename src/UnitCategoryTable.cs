/*
 * Creates, reads and changes the local SQL Server Compact table mtblユニット分類, whose rows map to
 * UnitCategory objects. Each method opens its own connection from LocalDbConfig.ConnectionString
 * and closes it in finally. The write methods run a whole list in one transaction and turn a
 * SqlCeException into a rollback, a log entry and a SimMesException, while the read method logs
 * the error and returns the rows it had already read. The Validate methods check a list through
 * SelectRecords, or through ServiceInfoRepository for deletes, and throw at the first failing
 * record; they do not call the write methods themselves.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data.SqlServerCe;

namespace ServiceInfoClient
{
    public class UnitCategoryTable
    {
        #region 定数
        /// <summary>
        /// KeyLength
        /// </summary>
        public const int KeyLength = 4;
        /// <summary>
        /// ValueLength
        /// </summary>
        public const int ValueLength = 20;
        #endregion

        /// <summary>
        /// Builds the DDL for the table; if the table already exists or the SQL is rejected, the
        /// SqlCeException is logged and replaced by a DBAccessError SimMesException.
        /// </summary>
        public static void CreateTable()
        {
            using (var connection = new SqlCeConnection(LocalDbConfig.ConnectionString))
            {
                try
                {
                    var sbsql = new StringBuilder();
                    sbsql.Append("create table mtblユニット分類 ");
                    sbsql.Append("(");
                    sbsql.Append(" ID int IDENTITY not null primary key,");
                    // KeyLength sizes both code columns, so a code longer than 4 characters cannot
                    // be stored; 登録者 is not a column and comes only from the join in
                    // SelectRecords.
                    sbsql.Append(string.Format("ユニット分類CD nvarchar({0}) not null unique,", KeyLength));
                    sbsql.Append(string.Format("ユニット分類 nvarchar({0}) not null,", ValueLength));
                    sbsql.Append(string.Format("登録者CD nvarchar({0}) not null default '9999',", KeyLength));
                    // ID, both dates and 削除 have identity or defaults, which is why InsertRecords
                    // can leave them out.
                    sbsql.Append(" 登録日 datetime not null default getdate(),");
                    sbsql.Append(" 更新日 datetime not null default getdate(),");
                    sbsql.Append(" 削除 bit not null default 0");
                    sbsql.Append(")");

                    var command = new SqlCeCommand(sbsql.ToString(), connection);
                    connection.Open();
                    command.ExecuteNonQuery();
                }
                catch (SqlCeException ex)
                {
                    Common2.LoggedMessage(ex);
                    throw new SimMes.SimMesException(SimMes.MesCodes.DBAccessError);
                }
                finally
                {
                    connection.Close();
                }
            }
        }

        public static List<UnitCategory> SelectRecords()
        {
            // Binds to the (int, string, string, bool) overload; with both strings empty and 削除
            // left at -1, no filter is added and every row comes back, soft-deleted ones included,
            // sorted by code.
            return SelectRecords(0, "", "", false);
        }

        /// <summary>
        /// Strict defaults to true here but false in the overload below, so a call with only an ID
        /// and a key, such as SelectRecords(0, code), lands here and matches strictly.
        /// </summary>
        public static List<UnitCategory> SelectRecords(int ID = 0, string Key = "", string Value = "", bool Strict = true)
        {
            return SelectRecords(ID, Strict, Key, Value);
        }

        /// <summary>
        /// Each filter is added only when it carries a value: ID above 0, a non-empty code or name,
        /// and 削除 of 0 or 1; -1 means deleted and live rows alike.
        /// </summary>
        public static List<UnitCategory> SelectRecords(int ID = 0, bool Strict = false, string ユニット分類CD = "", string ユニット分類 = "", int 削除 = -1)
        {
            var list = new List<UnitCategory>();
            using (var connection = new SqlCeConnection(LocalDbConfig.ConnectionString))
            {
                try
                {
                    var sbsql = new StringBuilder();
                    sbsql.Append("select mユニット分類.ID, ユニット分類CD, ユニット分類, ");
                    sbsql.Append("mユニット分類.登録者CD, 担当者 as 登録者, ");
                    sbsql.Append("mユニット分類.登録日, mユニット分類.更新日, mユニット分類.削除 ");
                    sbsql.Append("from mtblユニット分類 mユニット分類 ");
                    // The left join keeps rows whose 登録者CD has no matching 担当者 row; their 登録者
                    // value is then DBNull.
                    sbsql.Append("left join mtbl担当者 m担当者 on mユニット分類.登録者CD = m担当者.担当者CD ");

                    if (ID > 0)
                    {
                        // ConcatWhereAnd receives the text built so far, and its result is placed
                        // before each condition, once per active filter.
                        sbsql.Append(LocalDbConfig.ConcatWhereAnd(sbsql));
                        // Integer filters go straight into the SQL text, while the two string
                        // filters go through parameters.
                        sbsql.Append(string.Format("mユニット分類.ID={0} ", ID));
                    }
                    if (!string.IsNullOrEmpty(ユニット分類CD))
                    {
                        sbsql.Append(LocalDbConfig.ConcatWhereAnd(sbsql));
                        sbsql.Append("ユニット分類CD like @UnitCategoryCD ");
                    }
                    if (!string.IsNullOrEmpty(ユニット分類))
                    {
                        sbsql.Append(LocalDbConfig.ConcatWhereAnd(sbsql));
                        sbsql.Append("ユニット分類 like @UnitCategory ");
                    }
                    if (削除 > -1)
                    {
                        sbsql.Append(LocalDbConfig.ConcatWhereAnd(sbsql));
                        sbsql.Append(string.Format("mユニット分類.削除={0} ", 削除));
                    }
                    sbsql.Append("order by ユニット分類CD");

                    var command = new SqlCeCommand();
                    command.Connection = connection;
                    command.CommandText = sbsql.ToString();

                    //Strict時はワイルドカードを除去して検索
                    if (!string.IsNullOrEmpty(ユニット分類CD))
                        command.Parameters.AddWithValue("@UnitCategoryCD", Strict ? ユニット分類CD.Replace("%", "") : "%" + ユニット分類CD + "%");
                    // Non-strict wraps the value in %, so "12" becomes "%12%" and matches "0120"
                    // and "1200"; strict removes any %, so "%12" becomes "12" and must match the
                    // whole stored value.
                    if (!string.IsNullOrEmpty(ユニット分類))
                        command.Parameters.AddWithValue("@UnitCategory", Strict ? ユニット分類.Replace("%", "") : "%" + ユニット分類 + "%");

                    connection.Open();
                    var reader = command.ExecuteReader();
                    while (reader.Read())
                    {
                        // string.Format("{0}", …) turns DBNull into an empty string, which covers
                        // the unmatched join; the date and bit casts rely on those columns being
                        // not null.
                        var Record = new UnitCategory((int)reader["ID"])
                        {
                            ユニット分類CD = string.Format("{0}", reader["ユニット分類CD"]),
                            ユニット分類 = string.Format("{0}", reader["ユニット分類"]),
                            登録者CD = string.Format("{0}", reader["登録者CD"]),
                            登録者 = string.Format("{0}", reader["登録者"]),

                            登録日 = (DateTime)reader["登録日"],
                            更新日 = (DateTime)reader["更新日"],
                            削除 = (bool)reader["削除"],
                        };
                        list.Add(Record);
                    }
                    reader.Close();
                }
                catch (SqlCeException ex)
                {
                    // The error is not rethrown, so the caller gets an empty or partly filled
                    // list, which the Validate methods then read as "no rows".
                    Common2.LoggedMessage(ex);

                }
                finally
                {
                    connection.Close();
                }
            }
            return list;
        }

        /// <summary>
        /// Inserts each record with only the code, the name and the registrant; the ID, dates and
        /// 削除 held on the objects are ignored.
        /// </summary>
        public static bool InsertRecords(List<UnitCategory> Records)
        {
            bool result = true;
            // An empty list returns true without opening a connection; a null list throws before
            // any database work.
            if (Records.Count > 0)
            {
                using (var connection = new SqlCeConnection(LocalDbConfig.ConnectionString))
                {
                    connection.Open();
                    // One transaction covers the whole list, so a failure on any record leaves
                    // none of them stored.
                    var transaction = connection.BeginTransaction();
                    try
                    {
                        var command = new SqlCeCommand();
                        command.Connection = connection;
                        command.Transaction = transaction;

                        foreach (var Record in Records)
                        {
                            var sbsql = new StringBuilder();
                            sbsql.Append("insert into mtblユニット分類 (");
                            sbsql.Append("ユニット分類CD,ユニット分類,登録者CD");
                            sbsql.Append(") values(");
                            sbsql.Append("@UnitCategoryCD, ");
                            sbsql.Append("@UnitCategory, ");
                            sbsql.Append("@RegistrantCD");
                            sbsql.Append(") ");

                            command.CommandText = sbsql.ToString();
                            // The command is reused for every record, so the previous record's
                            // parameters must be cleared or the names would be added twice.
                            command.Parameters.Clear();
                            command.Parameters.AddWithValue("@UnitCategoryCD", Record.ユニット分類CD ?? string.Empty);
                            command.Parameters.AddWithValue("@UnitCategory", Record.ユニット分類 ?? string.Empty);
                            // The registrant is the logged-in user from Common2.LoginUserCD, not
                            // Record.登録者CD.
                            command.Parameters.AddWithValue("@RegistrantCD", string.Format("{0}", Common2.LoginUserCD));

                            command.ExecuteNonQuery();

                        }
                        transaction.Commit();
                        result = true;
                    }
                    catch (SqlCeException ex)
                    {
                        // result is set to false but the method then throws, so a normal return is
                        // always true and failure shows only as the SimMesException.
                        transaction.Rollback();
                        Common2.LoggedMessage(ex);
                        result = false;
                        throw new SimMes.SimMesException(SimMes.MesCodes.DBAccessError);
                    }
                    finally
                    {
                        connection.Close();
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Rewrites the code, name and 削除 of each row found by ID and stamps 更新日 with the database
        /// clock.
        /// </summary>
        public static bool UpdateRecords(List<UnitCategory> Records)
        {
            bool result = true;
            if (Records.Count > 0)
            {
                using (var connection = new SqlCeConnection(LocalDbConfig.ConnectionString))
                {
                    connection.Open();
                    var transaction = connection.BeginTransaction();
                    try
                    {
                        var command = new SqlCeCommand();
                        command.Connection = connection;
                        command.Transaction = transaction;

                        foreach (var rec in Records)
                        {
                            var sbsql = new StringBuilder();
                            sbsql.Append("update mtblユニット分類 set ");
                            sbsql.Append("ユニット分類CD=@UnitCategoryCD, ");
                            sbsql.Append("ユニット分類=@UnitCategory, ");
                            sbsql.Append("更新日=getdate(), ");
                            // 削除 and ID are written into the SQL text; only the two strings are
                            // parameters.
                            sbsql.Append(string.Format("削除={0} ", Common2.BoolToInt(rec.削除)));
                            sbsql.Append(string.Format("where ID={0}", rec.ID));

                            command.CommandText = sbsql.ToString();
                            command.Parameters.Clear();
                            command.Parameters.AddWithValue("@UnitCategoryCD", rec.ユニット分類CD ?? string.Empty);
                            command.Parameters.AddWithValue("@UnitCategory", rec.ユニット分類 ?? string.Empty);
                            // The affected row count is not checked, so an ID with no row, such as
                            // the -1 from the parameterless constructor, changes nothing and
                            // raises no error.
                            command.ExecuteNonQuery();
                        }
                        transaction.Commit();
                        result = true;
                    }
                    catch (SqlCeException ex)
                    {
                        transaction.Rollback();
                        Common2.LoggedMessage(ex);
                        result = false;
                        throw new SimMes.SimMesException(SimMes.MesCodes.DBAccessError);

                    }
                    finally
                    {
                        connection.Close();
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Removes rows physically by ID, unlike the 削除 flag that UpdateRecords sets.
        /// </summary>
        public static bool DeleteRecords(List<UnitCategory> Records)
        {
            bool result = true;
            if (Records.Count > 0)
            {
                using (var connection = new SqlCeConnection(LocalDbConfig.ConnectionString))
                {
                    connection.Open();
                    var transaction = connection.BeginTransaction();
                    try
                    {
                        var command = new SqlCeCommand();
                        command.Connection = connection;
                        command.Transaction = transaction;

                        foreach (var rec in Records)
                        {
                            // The command text is replaced for each record; no parameters are
                            // used, so nothing needs clearing.
                            command.CommandText = string.Format("delete from mtblユニット分類 where ID={0};", rec.ID);
                            command.ExecuteNonQuery();
                        }
                        transaction.Commit();
                    }
                    catch (SqlCeException ex)
                    {
                        transaction.Rollback();
                        Common2.LoggedMessage(ex);
                        result = false;
                        throw new SimMes.SimMesException(SimMes.MesCodes.DBAccessError);
                    }
                    finally
                    {
                        connection.Close();
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// 挿入処理時の入力チェック
        /// </summary>
        public static bool ValidateInsert(List<UnitCategory> Records)
        {
            bool result = true;
            if (Records.Count > 0)
            {
                // Uses the strict overload and does not filter on 削除, so a soft-deleted code still
                // counts as taken; an empty key adds no filter and any stored row makes it throw.
                // Two records in the same list with one code pass here and are rejected by the
                // unique column, making InsertRecords roll back and throw.
                foreach (var rec in Records)
                {
                    //KEYが重複している場合
                    if (SelectRecords(0, rec.Key).Count > 0)
                        throw new SimMes.SimMesException(SimMes.MesCodes.DbcExistCode);
                }
            }
            return result;
        }

        /// <summary>
        /// 変更処理時の入力チェック
        /// </summary>
        public static bool ValidateUpdate(List<UnitCategory> Records)
        {
            bool result = true;
            if (Records.Count > 0)
            {
                // Checks by code, not ID: renaming row 5 from "0001" to an unstored "0002" finds
                // no row for "0002" and throws DbcUnSpecifiedCode.
                foreach (var rec in Records)
                {
                    //未登録のKEYの場合
                    if (SelectRecords(0, rec.Key).Count == 0)
                        throw new SimMes.SimMesException(SimMes.MesCodes.DbcUnSpecifiedCode);
                }
            }
            return result;
        }

        /// <summary>
        /// 削除処理時の入力チェック
        /// </summary>
        public static bool ValidateDelete(List<UnitCategory> Records)
        {
            bool result = true;
            if (Records.Count > 0)
            {
                // Any ServiceInfoRepository row returned for this code blocks the whole delete
                // with RecordDependencyError.
                foreach (var rec in Records)
                {
                    //使用中の場合

                    if (ServiceInfoRepository.SelectRecords(ユニット分類CD: rec.Key).Count > 0)
                        throw new SimMes.SimMesException(SimMes.MesCodes.RecordDependencyError);
                }
            }
            return result;
        }
    }
}
