/*
 * Stores work-classification records in a local SQL Server Compact table: it creates the table,
 * reads rows through optional filters, and inserts, updates and deletes lists of items. Each list
 * method opens its own connection and, for writes, one transaction, so a failed batch is not
 * committed. Single-item overloads wrap the item in a one-element list and delegate. The Validate
 * methods are meant to run before writes; they reuse SelectRecords to look up an item's Key and
 * throw SimMesException on a conflict. Database errors are logged: CreateTable rethrows them,
 * SelectRecords returns what it read, and the write methods return false.
 */
using Microsoft.VisualBasic;
using System;
using System.Collections.Generic;
using System.Data.SqlServerCe;
using System.Windows.Forms;
using System.Text;
using static ServiceInfoClient.SimMes;

namespace ServiceInfoClient
{
    /// <summary>
    /// All members are static and every call builds a fresh connection from
    /// LocalDbConfig.ConnectionString, so no state is kept between calls.
    /// </summary>
    public class WorkClassificationStore
    {
        /// <summary>
        /// Sets both the nvarchar width of the two number columns and the zero-padded width of
        /// generated numbers; changing it affects new tables and new numbers but not a table
        /// already created.
        /// </summary>
        public const int KeyLength = 10;
        public const int ValueLength = -1;

        /// テーブルを作成する
        public static void CreateTable()
        {
            // Runs CREATE TABLE once; calling it again when the table already exists makes the
            // engine raise a SqlCeException, which ends up as a DBAccessError.
            using (SqlCeConnection dbCn = new SqlCeConnection(LocalDbConfig.ConnectionString))
            {
                try
                {
                    StringBuilder sb = new StringBuilder();

                    sb.Append("create table tbl作業分類 ");
                    sb.Append("(");
                    sb.Append(" ID int IDENTITY not null primary key,");
                    // 作業分類NO is unique, so inserting a duplicate number fails inside InsertRecords
                    // and rolls back that whole batch.
                    sb.Append(string.Format("作業分類NO nvarchar({0}) not null unique,", KeyLength));
                    sb.Append(string.Format("報告書NO nvarchar({0}) not null,", KeyLength));
                    sb.Append(" 修理 bit not null default 0,");
                    sb.Append(" 調査 bit not null default 0,");
                    sb.Append(" 増設 bit not null default 0,");
                    sb.Append(" 改造 bit not null default 0,");
                    sb.Append(" 校正 bit not null default 0,");
                    sb.Append(" その他 bit not null default 0,");
                    // Sized from StaffTable.KeyLength so the registrant code fits the staff master
                    // key that SelectRecords joins on.
                    sb.Append(string.Format("登録者CD nvarchar({0}) null default 9999,", StaffTable.KeyLength));
                    // Both dates default to the insert time; UpdateRecords later overwrites only
                    // 更新日.
                    sb.Append(" 登録日 datetime not null default getdate(),");
                    sb.Append(" 更新日 datetime not null default getdate(),");
                    // 削除 is a soft-delete flag set by UpdateRecords from the item, while
                    // DeleteRecords removes rows outright.
                    sb.Append(" 削除 bit not null default 0");
                    sb.Append(")");

                    SqlCeCommand cmd = new SqlCeCommand(sb.ToString(), dbCn);

                    dbCn.Open();
                    cmd.ExecuteNonQuery();
                }
                catch (SqlCeException sqlCeEx)
                {
                    Common2.LoggedMessage(sqlCeEx);
                    // Unlike the other methods, failure here is not swallowed: the caller receives
                    // a SimMesException carrying DBAccessError after the original error is logged.
                    throw new SimMesException(MesCodes.DBAccessError);
                }
                finally
                {
                    dbCn.Close();
                }
            }
        }

        /// テーブルからレコードを読み込む
        public static List<WorkClassificationItem> SelectRecords()
        {
            // All filters are off, so every row comes back, soft-deleted ones included.
            return SelectRecords(0, "", false);
        }

        /// テーブルからレコードを読み込む
        public static List<WorkClassificationItem> SelectRecords(int ID = 0, string Key = "", bool Strict = true)
        {
            // Key filters on 作業分類NO. Strict defaults to true in this overload, so a supplied key
            // is matched without added wildcards; all flags stay off and 削除 -1 keeps deleted rows
            // in.
            return SelectRecords(ID, Strict, false, false, false, false, false, false, Key, "", -1);
        }

        /// テーブルからレコードを読み込む
        public static List<WorkClassificationItem> SelectRecords(int ID = 0, bool Strict = false, bool 修理 = false, bool 調査 = false, bool 増設 = false, bool 改造 = false, bool 校正 = false, bool その他 = false, string 作業分類NO = "", string 報告書NO = "", int 削除 = -1)
        {
            // Returned even on failure, holding any rows read before a SqlCeException.
            List<WorkClassificationItem> items = new List<WorkClassificationItem>();

            using (SqlCeConnection dbCn = new SqlCeConnection(LocalDbConfig.ConnectionString))
            {
                try
                {
                    StringBuilder sb = new StringBuilder();

                    sb.Append("select t分類.ID, 作業分類NO, 報告書NO, 修理, 調査, 増設, 改造, 校正, その他, ");
                    sb.Append("t分類.登録者CD, m担当.担当者 as 登録者, t分類.登録日, t分類.更新日, t分類.削除 ");
                    sb.Append("from tbl作業分類 t分類 ");
                    // The left join keeps rows whose 登録者CD has no staff master entry; 登録者 then
                    // reads back as an empty string through string.Format.
                    sb.Append("left join mtbl担当者 m担当 on m担当.担当者CD = t分類.登録者CD ");

                    // ID が指定されている場合
                    if (ID > 0)
                    {
                        // An ID of 0 or less means no ID filter; a positive ID is an int, so it is
                        // formatted straight into the command text.
                        sb.Append(LocalDbConfig.ConcatWhereAnd(sb));
                        sb.Append(string.Format("t分類.ID={0} ", ID));
                    }

                    if (!string.IsNullOrEmpty(作業分類NO))
                    {
                        sb.Append(LocalDbConfig.ConcatWhereAnd(sb));
                        // The number filters use parameters whose values, wildcarded or not, are
                        // added after the text is built.
                        sb.Append("作業分類NO like @workNo ");
                    }

                    if (!string.IsNullOrEmpty(報告書NO))
                    {
                        sb.Append(LocalDbConfig.ConcatWhereAnd(sb));
                        sb.Append("報告書NO like @reportNo ");
                    }

                    // Flag filters only narrow: a true argument requires the column to be 1, while
                    // false adds no condition, so this method cannot select rows where a flag is
                    // 0.
                    if (修理)
                    {
                        sb.Append(LocalDbConfig.ConcatWhereAnd(sb));
                        sb.Append(string.Format("修理={0}", Common2.BoolToInt(修理)));
                    }

                    if (調査)
                    {
                        sb.Append(LocalDbConfig.ConcatWhereAnd(sb));
                        sb.Append(string.Format("調査={0}", Common2.BoolToInt(調査)));
                    }

                    if (増設)
                    {
                        sb.Append(LocalDbConfig.ConcatWhereAnd(sb));
                        sb.Append(string.Format("増設={0}", Common2.BoolToInt(増設)));
                    }

                    if (改造)
                    {
                        sb.Append(LocalDbConfig.ConcatWhereAnd(sb));
                        sb.Append(string.Format("改造={0}", Common2.BoolToInt(改造)));
                    }

                    if (校正)
                    {
                        sb.Append(LocalDbConfig.ConcatWhereAnd(sb));
                        sb.Append(string.Format("校正={0}", Common2.BoolToInt(校正)));
                    }

                    if (その他)
                    {
                        sb.Append(LocalDbConfig.ConcatWhereAnd(sb));
                        sb.Append(string.Format("その他={0}", Common2.BoolToInt(その他)));
                    }

                    // -1 returns live and soft-deleted rows alike; 0 or 1 returns only rows in
                    // that state.
                    if (削除 > -1)
                    {
                        sb.Append(LocalDbConfig.ConcatWhereAnd(sb));
                        sb.Append(string.Format("t分類.削除={0} ", 削除));
                    }

                    // Generated numbers are zero-padded to KeyLength, so text order matches
                    // numeric order for them, for example "0000000009" before "0000000010".
                    sb.Append("order by 作業分類NO");

                    dbCn.Open();

                    SqlCeCommand cmd = new SqlCeCommand();
                    cmd.Connection = dbCn;
                    // In Strict mode any percent sign is stripped from the command text as well as
                    // from the parameter values below.
                    cmd.CommandText = (Strict) ? sb.Replace("%", "").ToString() : sb.ToString();

                    if (!string.IsNullOrEmpty(作業分類NO))
                    {
                        // Non-strict wraps the value as a substring pattern, so "12" becomes
                        // "%12%" and matches both "0000000012" and "0000001234"; Strict removes
                        // percent signs, so "12" matches only "12".
                        cmd.Parameters.AddWithValue("@workNo", (Strict) ? 作業分類NO.Replace("%", "") : string.Format("%{0}%", 作業分類NO));
                    }

                    if (!string.IsNullOrEmpty(報告書NO))
                    {
                        cmd.Parameters.AddWithValue("@reportNo", (Strict) ? 報告書NO.Replace("%", "") : string.Format("%{0}%", 報告書NO));
                    }

                    using (SqlCeDataReader dr = cmd.ExecuteReader())
                    {
                        while (dr.Read())
                        {
                            // Columns are read by name and cast directly; the flag and date
                            // columns are declared not null, so these casts hold for the table's
                            // rows.
                            WorkClassificationItem item = new WorkClassificationItem((int)dr["ID"]);

                            item.作業分類NO = string.Format("{0}", dr["作業分類NO"]);
                            item.報告書NO = string.Format("{0}", dr["報告書NO"]);
                            item.修理 = (bool)dr["修理"];
                            item.調査 = (bool)dr["調査"];
                            item.増設 = (bool)dr["増設"];
                            item.改造 = (bool)dr["改造"];
                            item.校正 = (bool)dr["校正"];
                            item.その他 = (bool)dr["その他"];
                            item.登録者CD = string.Format("{0}", dr["登録者CD"]);
                            item.登録者 = string.Format("{0}", dr["登録者"]);
                            item.登録日 = (DateTime)dr["登録日"];
                            item.更新日 = (DateTime)dr["更新日"];
                            item.削除 = (bool)dr["削除"];

                            items.Add(item);
                        }
                    }
                }
                catch (SqlCeException sqlCeEx)
                {
                    // The error is logged but not rethrown, so a failed read looks the same to
                    // callers as an empty result; ValidateUpdate sees both as zero rows.
                    Common2.LoggedMessage(sqlCeEx);
                }
                finally
                {
                    dbCn.Close();
                }
            }

            return items;
        }

        /// テーブルにレコードを挿入する
        public static bool InsertRecords(WorkClassificationItem item)
        {
            return InsertRecords(new List<WorkClassificationItem> { item });
        }

        /// テーブルにレコードを挿入する
        public static bool InsertRecords(List<WorkClassificationItem> list)
        {

            bool bln = true;

            // An empty list never touches the database and reports success.
            if (list.Count > 0)
            {
                using (SqlCeConnection dbCn = new SqlCeConnection(LocalDbConfig.ConnectionString))
                {
                    dbCn.Open();
                    // One transaction covers the whole list, so a failure on any item undoes the
                    // inserts made earlier in the same call.
                    SqlCeTransaction trun = dbCn.BeginTransaction();

                    try
                    {
                        SqlCeCommand cmd = new SqlCeCommand();
                        cmd.Transaction = trun;
                        cmd.Connection = dbCn;

                        foreach (WorkClassificationItem item in list)
                        {
                            // The same command object is reused for every item and each pass adds
                            // the same parameter names, so the previous item's parameters must be
                            // cleared first.
                            cmd.Parameters.Clear();

                            if (string.IsNullOrWhiteSpace(item.作業分類NO))
                            {
                                StringBuilder sbMax = new StringBuilder();
                                // Yields max(ID)+1, or 1 on an empty table; it runs inside the
                                // same transaction, so rows inserted earlier in this loop are
                                // counted. Example: highest ID 41 gives 42, which d10 formats as
                                // "0000000042".
                                sbMax.Append("select coalesce(max(ID) + 1, 1) from tbl作業分類");
                                cmd.CommandText = sbMax.ToString();

                                int next = int.Parse(cmd.ExecuteScalar().ToString());
                                // The generated number is written back onto the caller's item and
                                // stays there even if the batch is rolled back later.
                                item.作業分類NO = next.ToString(string.Format("d{0}", KeyLength));
                            }


                            StringBuilder sb = new StringBuilder();

                            sb.Append("insert into tbl作業分類 (");
                            sb.Append("作業分類NO,報告書NO, 修理, 調査, 増設, ");
                            sb.Append("改造, 校正, その他, 登録者CD");
                            // 削除 is not inserted and takes its column default of 0. 登録日
                            // and 更新日 take getdate(). The registrant is always the logged-in user,
                            // not a value from the item.
                            sb.Append(") values ( ");
                            sb.Append("@workNo, ");
                            sb.Append("@reportNo, ");
                            // Flags go into the text as integer literals from Common2.BoolToInt
                            // rather than as parameters.
                            sb.Append(string.Format("{0}, ", Common2.BoolToInt(item.修理)));
                            sb.Append(string.Format("{0}, ", Common2.BoolToInt(item.調査)));
                            sb.Append(string.Format("{0}, ", Common2.BoolToInt(item.増設)));
                            sb.Append(string.Format("{0}, ", Common2.BoolToInt(item.改造)));
                            sb.Append(string.Format("{0}, ", Common2.BoolToInt(item.校正)));
                            sb.Append(string.Format("{0}, ", Common2.BoolToInt(item.その他)));
                            sb.Append("@userCd");
                            sb.Append(") ");

                            cmd.CommandText = sb.ToString();
                            cmd.Parameters.AddWithValue("@workNo", string.Format("{0}", item.作業分類NO));
                            cmd.Parameters.AddWithValue("@reportNo", string.Format("{0}", item.報告書NO));
                            cmd.Parameters.AddWithValue("@userCd", string.Format("{0}", Common2.LoginUserCD));
                            cmd.ExecuteNonQuery();
                        }
                        trun.Commit();
                    }
                    catch (SqlCeException sqlCeEx)
                    {
                        // Only SqlCeException is handled here: the rollback undoes every insert of
                        // this call, and the error is logged and reported as false rather than
                        // thrown.
                        trun.Rollback();
                        bln = false;
                        Common2.LoggedMessage(sqlCeEx);
                    }
                    finally
                    {
                        dbCn.Close();
                    }
                }
            }

            return bln;
        }

        /// テーブルにレコードを更新する
        public static bool UpdateRecords(WorkClassificationItem item)
        {
            return UpdateRecords(new List<WorkClassificationItem> { item });
        }

        /// テーブルにレコードを更新する
        public static bool UpdateRecords(List<WorkClassificationItem> list)
        {
            bool bln = true;

            // An empty list skips the database and returns true.
            if (0 < list.Count)
            {
                using (SqlCeConnection dbCn = new SqlCeConnection(LocalDbConfig.ConnectionString))
                {
                    try
                    {
                        // Updates share one transaction. An error stops the loop and returns
                        // false, and closing the connection rolls back the rows already updated.
                        dbCn.Open();
                        SqlCeTransaction trun = dbCn.BeginTransaction();

                        SqlCeCommand cmd = new SqlCeCommand();
                        cmd.Connection = dbCn;
                        cmd.Transaction = trun;

                        foreach (WorkClassificationItem item in list)
                        {
                            // Needed because the command and its parameter names are reused on
                            // every pass.
                            cmd.Parameters.Clear();

                            StringBuilder sb = new StringBuilder();

                            // Every editable column is rewritten from the item, matched by ID;
                            // 登録者CD and 登録日 are never changed by an update.
                            sb.Append("update tbl作業分類 set ");
                            sb.Append("作業分類NO=@workNo, ");
                            sb.Append("報告書NO=@reportNo, ");
                            sb.Append(string.Format("修理={0}, ", Common2.BoolToInt(item.修理)));
                            sb.Append(string.Format("調査={0}, ", Common2.BoolToInt(item.調査)));
                            sb.Append(string.Format("増設={0}, ", Common2.BoolToInt(item.増設)));
                            sb.Append(string.Format("改造={0}, ", Common2.BoolToInt(item.改造)));
                            sb.Append(string.Format("校正={0}, ", Common2.BoolToInt(item.校正)));
                            sb.Append(string.Format("その他={0}, ", Common2.BoolToInt(item.その他)));
                            sb.Append("更新日=getdate(), ");
                            // Setting item.削除 to true and updating marks the row deleted without
                            // removing it.
                            sb.Append(string.Format("削除={0} ", Common2.BoolToInt(item.削除)));
                            // An ID with no matching row updates nothing and raises no error.
                            sb.Append(string.Format("where ID={0}", item.ID));

                            cmd.CommandText = sb.ToString();
                            cmd.Parameters.AddWithValue("@workNo", string.Format("{0}", item.作業分類NO));
                            cmd.Parameters.AddWithValue("@reportNo", string.Format("{0}", item.報告書NO));
                            cmd.ExecuteNonQuery();
                        }
                        trun.Commit();
                    }
                    catch (SqlCeException sqlCeEx)
                    {
                        Common2.LoggedMessage(sqlCeEx);
                        bln = false;
                    }
                    finally
                    {
                        dbCn.Close();
                    }
                }
            }

            return bln;
        }

        /// テーブルからレコードを削除する
        public static bool DeleteRecords(WorkClassificationItem item)
        {
            return DeleteRecords(new List<WorkClassificationItem> { item });
        }

        /// テーブルからレコードを削除する
        public static bool DeleteRecords(List<WorkClassificationItem> list)
        {

            bool bln = true;

            if (list.Count > 0)
            {
                using (SqlCeConnection dbCn = new SqlCeConnection(LocalDbConfig.ConnectionString))
                {
                    dbCn.Open();

                    // All deletes share one transaction; the first SqlCeException rolls back the
                    // earlier deletes of this call.
                    SqlCeTransaction trun = dbCn.BeginTransaction();

                    try
                    {
                        SqlCeCommand cmd = new SqlCeCommand();
                        cmd.Connection = dbCn;
                        cmd.Transaction = trun;

                        foreach (WorkClassificationItem item in list)
                        {
                            StringBuilder sb = new StringBuilder();

                            sb.Append("delete from tbl作業分類 ");
                            // Rows are removed by ID alone, with no parameters to clear; an ID
                            // that no longer exists deletes nothing and is not an error.
                            sb.Append(string.Format("where ID={0}", item.ID));

                            cmd.CommandText = sb.ToString();
                            cmd.ExecuteNonQuery();
                        }

                        trun.Commit();
                    }
                    catch (SqlCeException sqlCeEx)
                    {
                        trun.Rollback();
                        Common2.LoggedMessage(sqlCeEx);
                        bln = false;
                    }
                    finally
                    {
                        dbCn.Close();
                    }
                }
            }

            return bln;
        }

        /// DB登録対象をチェックする
        public static bool ValidateInsert(WorkClassificationItem item)
        {
            return ValidateInsert(new List<WorkClassificationItem> { item });
        }

        /// DB登録対象をチェックする
        public static bool ValidateInsert(List<WorkClassificationItem> list)
        {
            // An empty list passes unchecked.
            if (0 < list.Count)
            {
                // チェック実施
                foreach (WorkClassificationItem item in list)
                {
                    // Items with an empty Key skip the lookup; otherwise any row whose 作業分類NO
                    // matches Key without added wildcards, soft-deleted or not, blocks the insert.
                    if (!string.IsNullOrEmpty(item.Key) && 0 < SelectRecords(0, item.Key).Count)
                    {
                        // Failure is signalled only by throwing DbcExistCode, so this method
                        // either throws or returns true.
                        throw new SimMesException(MesCodes.DbcExistCode);
                    }
                }
            }

            return true;
        }

        /// DB更新対象をチェックする
        public static bool ValidateUpdate(WorkClassificationItem item)
        {
            return ValidateUpdate(new List<WorkClassificationItem> { item });
        }

        /// DB更新対象をチェックする
        public static bool ValidateUpdate(List<WorkClassificationItem> list)
        {
            if (0 < list.Count)
            {
                // チェック実施
                foreach (WorkClassificationItem item in list)
                {
                    // Requires exactly one row with this Key, soft-deleted rows included; no
                    // match, a failed read that SelectRecords reports as empty, or several matches
                    // all throw DbcUnSpecifiedCode.
                    if (1 != SelectRecords(0, item.Key).Count)
                    {
                        throw new SimMesException(MesCodes.DbcUnSpecifiedCode);
                    }
                }
            }

            return true;
        }

        /// DB削除対象をチェックする
        public static bool ValidateDelete(WorkClassificationItem item)
        {
            return ValidateDelete(new List<WorkClassificationItem> { item });
        }

        /// DB削除対象をチェックする
        public static bool ValidateDelete(List<WorkClassificationItem> list)
        {
            // Performs no lookup and accepts every list, including an empty one.
            return true;
        }
    }
}
