/*
 * Holds one row of the mtbl検査結果 table in TestResult, which also exposes its code and text as Key
 * and Value through IKeyValue and offers lookup by code over an in-memory list.
 * TestResultRepository reads and writes that table in a SQL Server Compact database, opening a new
 * connection from LocalDbConfig.ConnectionString on each call. Reads go through one filtered
 * SELECT that joins the staff table to get the registrant name. Inserts, updates and deletes each
 * run a whole list in one transaction; on any SqlCeException they roll back and throw a
 * SimMesException. The Validate methods make read-only checks per record and throw on the first
 * record that fails, without writing anything.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data.SqlServerCe;
using static ServiceInfoClient.SimMes;

namespace ServiceInfoClient
{
    /// <summary>
    /// メンテテーブル：M0034（検査結果）クラス
    /// </summary>
    public class TestResult : IKeyValue
    {
        /// <summary>
        /// Set to -1 until the record is read from the table, where it is an IDENTITY value;
        /// UpdateRecords and DeleteRecords find rows by it.
        /// </summary>
        public int ID { get; private set; }

        public string 検査結果CD { get; set; }

        public string 検査結果 { get; set; }

        public string 登録者CD { get; set; }

        /// <summary>
        /// Not a column of mtbl検査結果: SelectRecords fills it from the joined mtbl担当者 name for 登録者CD,
        /// and none of the save methods write it.
        /// </summary>
        public string 登録者 { get; set; }

        public DateTime 登録日 { get; set; }

        public DateTime 更新日 { get; set; }

        /// <summary>
        /// Stored as a bit column; none of the save methods write it, and DeleteRecords removes
        /// rows outright instead of setting it.
        /// </summary>
        public bool 削除 { get; set; }

        #region IKeyValue メンバ

        /// <summary>
        /// ValueItemのキー値
        /// </summary>
        public string Key
        {
            // Key and 検査結果CD share one storage, so setting either changes both; IndexOf and the
            // validation lookups match on Key.
            get { return this.検査結果CD; }
            set { this.検査結果CD = value; }
        }

        /// <summary>
        /// ValueItemの表示値
        /// </summary>
        public string Value
        {
            // Value is the same storage as 検査結果, so it is what UpdateRecords writes back.
            get { return this.検査結果; }
            set { this.検査結果 = value; }
        }

        /// <summary>
        /// ValueItemのキー値（複数キー時）：カンマ区切り
        /// </summary>
        public string Keys() { return this.Key; }

        /// <summary>
        /// ValueItemの表示値（複数キー時）：スペース区切り
        /// </summary>
        public string Values() { return this.Value; }

        #endregion

        /// <summary>
        /// レコードの初期化
        /// </summary>
        public TestResult()
            : base()
        {
            // Strings start empty rather than null, so Key comparisons and parameter formatting
            // always see text.
            this.ID = -1;
            this.検査結果CD = string.Empty;
            this.検査結果 = string.Empty;
            this.登録者CD = string.Empty;

            this.登録者 = string.Empty;
            // These DateTime.Now values are local defaults only; InsertRecords does not send the
            // dates, so the table's getdate() defaults set the stored values.
            this.登録日 = DateTime.Now;
            this.更新日 = DateTime.Now;
            this.削除 = false;
        }

        /// <summary>
        /// レコードの初期化
        /// </summary>
        /// <param name="id">ID値指定</param>
        public TestResult(int id)
            : this()
        {
            // this() runs first, so every other field keeps its default and only ID is replaced.
            this.ID = id;
        }

        #region リスト共通メソッド

        /// <summary>
        /// コードから対象データナンバー（ Index ）を戻す
        /// </summary>
        /// <param name="list">リスト</param>
        /// <param name="s">コード</param>
        /// <returns>対象データナンバー（ Index ）</returns>
        public static int IndexOf(List<TestResult> list, string s)
        {
            // Linear scan with an ordinal, case-sensitive string comparison, where the first match
            // wins. For a null list, list?.Count is null and the lifted comparison i < null is
            // false, so the loop never runs.
            int i = 0;
            while ((i < list?.Count) && (list[i].Key != s))
                i++;

            // Reaching the end means no match. ?? 0 turns a null list into 0, so i, still 0,
            // becomes -1. Example: Keys "A" and "B" searched for "C" stop at i = 2, which equals
            // Count, giving -1.
            if (i == (list?.Count ?? 0))
                i = -1;

            return i;
        }

        /// <summary>
        /// コードと項目名を比較して、同じレコードがあればそのレコードを戻す
        /// </summary>
        /// <param name="list">リスト</param>
        /// <param name="s">コード</param>
        /// <returns>条件に合致したレコード</returns>
        public static TestResult Match(List<TestResult> list, string s)
        {
            // Returns the list element itself, so changes to the result also change the list
            // entry; returns null when IndexOf finds nothing.
            int i = IndexOf(list, s);
            if (i > -1)
                return list[i];
            else
                return null;
        }

        #endregion
    }

    /// <summary>
    /// Dbコントロールクラス
    /// </summary>
    public class TestResultRepository
    {
        /// <summary>
        /// キーストリングの長さ
        /// </summary>
        public const int KeyLength = 4;

        /// <summary>
        /// バリューストリングの長さ
        /// </summary>
        public const int ValueLength = 20;

        /// <summary>
        /// テーブルモデルの定義
        /// </summary>
        public static void CreateTable()
        {
            using (SqlCeConnection conn = new SqlCeConnection(LocalDbConfig.ConnectionString))
            {
                try
                {
                    StringBuilder sb = new StringBuilder();
                    // The code and 登録者CD columns are sized by KeyLength and the text by
                    // ValueLength, so changing those constants only affects tables created later.
                    // The unique constraint on 検査結果CD makes a duplicate insert fail in the
                    // database.
                    sb.Append("create table mtbl検査結果 ");
                    sb.Append("(");
                    sb.Append(" ID int IDENTITY not null primary key,");
                    sb.Append(string.Format("検査結果CD nvarchar({0}) not null unique,", KeyLength));
                    sb.Append(string.Format("検査結果 nvarchar({0}) not null,", ValueLength));
                    sb.Append(string.Format("登録者CD nvarchar({0}) not null default '9999',", KeyLength));
                    sb.Append(" 登録日 datetime not null default getdate(),");
                    sb.Append(" 更新日 datetime not null default getdate(),");
                    sb.Append(" 削除 bit not null default 0");
                    sb.Append(")");

                    SqlCeCommand cmd = new SqlCeCommand(sb.ToString(), conn);
                    conn.Open();
                    cmd.ExecuteNonQuery();
                }
                catch (SqlCeException e)
                {
                    // Any SqlCeException, such as the table already existing, is logged and
                    // replaced by a SimMesException carrying DBAccessError.
                    Common2.LoggedMessage(e);
                    throw new SimMesException(MesCodes.DBAccessError);
                }
                finally
                {
                    conn.Close();
                }
            }
        }

        #region 検索条件ビルダ

        /// <summary>
        /// レコード取得
        /// </summary>
        public static List<TestResult> SelectRecords()
        {
            // Lists every row. ID 0 and empty strings add no condition, and the overload it
            // reaches passes 削除 -1, so rows flagged deleted are included.
            return SelectRecords(ID: 0, Key: string.Empty, Value: string.Empty, Strict: false);
        }

        /// <summary>
        /// 指定レコード取得
        /// <param name="ID">検索項目：ID</param>
        /// <param name="Key">検索項目：キーストリング</param>
        /// <param name="Value">検索項目：バリューストリング</param>
        /// </summary>
        public static List<TestResult> SelectRecords(
              int ID = 0
            , string Key = ""
            , string Value = ""
            , bool Strict = true)
        {
            // Forwards with 削除 -1, so the deleted flag never filters here. Strict defaults to true
            // in this overload but false in the next, so Key and Value get no added wildcards
            // unless the caller passes Strict: false.
            return TestResultRepository.SelectRecords(ID, Strict, 検査結果CD: Key, 検査結果: Value, 削除: -1);
        }

        /// <summary>
        /// 指定レコード取得
        /// <param name="ID">検索項目：ID</param>
        /// <param name="Key">検索項目：キーストリング</param>
        /// <param name="Value">検索項目：バリューストリング</param>
        /// <param name="Deleted">検査条件オプション：削除項目（ -1 = ALL , 1 = TRUE , 0 = FALSE ）</param>
        /// </summary>
        public static List<TestResult> SelectRecords(
              int ID = 0
            , bool Strict = false
            , string 検査結果CD = ""
            , string 検査結果 = ""
            , int 削除 = -1)
        {
            List<TestResult> Records = new List<TestResult>();

            using (SqlCeConnection conn = new SqlCeConnection(LocalDbConfig.ConnectionString))
            {
                try
                {
                    StringBuilder sql = new StringBuilder();
                    sql.Append("select m検査結果.ID, 検査結果CD, 検査結果,");
                    sql.Append("m検査結果.登録者CD, m担当者.担当者 as 登録者,");
                    sql.Append("m検査結果.登録日, m検査結果.更新日, m検査結果.削除 ");
                    sql.Append("from mtbl検査結果 as m検査結果 ");
                    // The left join keeps rows whose 登録者CD has no 担当者 entry; their 登録者 comes back
                    // as DBNull, and string.Format turns that into an empty string.
                    sql.Append("left join mtbl担当者 m担当者 on m検査結果.登録者CD = m担当者.担当者CD ");

                    // 検索条件ビルダ
                    if (ID > 0)
                    {
                        // ConcatWhereAnd is given the SQL built so far and supplies the connector
                        // before each condition. ID is an int and is written straight into the
                        // text; only values above 0 filter.
                        sql.Append(LocalDbConfig.ConcatWhereAnd(sql));
                        sql.Append(string.Format("m検査結果.ID={0} ", ID));
                    }
                    // The code and text conditions use placeholders whose values are added after
                    // the SQL is complete. The IsNullOrEmpty tests used there must match these, or
                    // a placeholder would have no parameter.
                    if (!string.IsNullOrEmpty(検査結果CD))
                    {
                        sql.Append(LocalDbConfig.ConcatWhereAnd(sql));
                        sql.Append("検査結果CD like @code ");
                    }
                    if(!string.IsNullOrEmpty(検査結果))
                    {
                        sql.Append(LocalDbConfig.ConcatWhereAnd(sql));
                        sql.Append("検査結果 like @name ");
                    }
                    // 削除 -1 means no filter; 0 or 1 is written into the text and compared with the
                    // bit column.
                    if (削除 > -1)
                    {
                        sql.Append(LocalDbConfig.ConcatWhereAnd(sql));
                        sql.Append(string.Format("m検査結果.削除={0} ", 削除));
                    }
                    sql.Append("order by 検査結果CD");

                    conn.Open();
                    SqlCeCommand cmd = new SqlCeCommand { Connection = conn };
                    cmd.CommandText = (Strict) ? sql.Replace("%", "").ToString() : sql.ToString();
                    // Strict removes % from the value, so LIKE compares the whole value; otherwise
                    // the value is wrapped in % for a contains match. Example: non-strict "01"
                    // becomes "%01%" and matches "0012"; strict "01%" becomes "01" and matches
                    // "01" only.
                    if (!string.IsNullOrEmpty(検査結果CD))
                        cmd.Parameters.AddWithValue("@code", (Strict) ? 検査結果CD.Replace("%", "") : "%" + 検査結果CD + "%");
                    if (!string.IsNullOrEmpty(検査結果))
                        cmd.Parameters.AddWithValue("@name", (Strict) ? 検査結果.Replace("%", "") : "%" + 検査結果 + "%");
                    using (SqlCeDataReader reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            // ID, the dates and 削除 are cast directly because the table declares
                            // them not null. The text columns go through string.Format, so a
                            // DBNull gives an empty string.
                            TestResult r = new TestResult((int)reader["ID"]);
                            r.検査結果CD = string.Format("{0}", reader["検査結果CD"]);
                            r.検査結果 = string.Format("{0}", reader["検査結果"]);
                            r.登録者CD = string.Format("{0}", reader["登録者CD"]);
                            r.登録者 = string.Format("{0}", reader["登録者"]);
                            r.登録日 = (DateTime)reader["登録日"];
                            r.更新日 = (DateTime)reader["更新日"];
                            r.削除 = (bool)reader["削除"];

                            Records.Add(r);
                        }
                    }
                }
                catch (SqlCeException e)
                {
                    // The error is logged but not rethrown, so the caller gets only the rows read
                    // before the failure, often an empty list, and cannot tell this from no match.
                    Common2.LoggedMessage(e);
                }
                finally
                {
                    conn.Close();
                }
            }

            return Records;
        }

        #endregion

        #region 保存メソッド

        /// <summary>
        /// レコードリストの追加確定保存
        /// </summary>
        public static bool InsertRecords(List<TestResult> Records)
        {
            bool rslt = true;

            // An empty list returns true without opening a connection; a null list throws at
            // Records.Count.
            if (Records.Count > 0)                               // レコードが存在
            {
                using (SqlCeConnection conn = new SqlCeConnection(LocalDbConfig.ConnectionString))
                {
                    conn.Open();
                    // One transaction covers the whole list, so the inserts are either all kept or
                    // all rolled back.
                    SqlCeTransaction trns = conn.BeginTransaction();

                    try
                    {
                        SqlCeCommand cmd = new SqlCeCommand();
                        cmd.Connection = conn; cmd.Transaction = trns;
                        foreach (TestResult r in Records)
                        {
                            StringBuilder sb = new StringBuilder();
                            // Only code, text and registrant code are sent. ID, both dates and 削除
                            // take the table defaults, so the ID and dates held on r are not
                            // stored.
                            sb.Append("insert into mtbl検査結果 (検査結果CD,検査結果,登録者CD) values (");
                            sb.Append("@code, ");
                            sb.Append("@name, ");
                            sb.Append("@user ");
                            sb.Append("); ");
                            cmd.CommandText = sb.ToString();
                            // The command is reused for every record, so the previous row's
                            // parameters are cleared before this row's are added.
                            cmd.Parameters.Clear();
                            cmd.Parameters.AddWithValue("@code", string.Format("{0}", r.検査結果CD));
                            cmd.Parameters.AddWithValue("@name", string.Format("{0}", r.検査結果));
                            cmd.Parameters.AddWithValue("@user", string.Format("{0}", r.登録者CD));
                            cmd.ExecuteNonQuery();
                        }

                        trns.Commit();
                    }
                    catch (SqlCeException e)
                    {
                        // Rollback undoes rows inserted earlier in the loop, for example when a
                        // duplicate 検査結果CD breaks the unique constraint. Callers then get a
                        // SimMesException with DBAccessError, not a false return.
                        trns.Rollback();
                        Common2.LoggedMessage(e);
                        rslt = false;
                        throw (new SimMesException(MesCodes.DBAccessError));
                    }
                    finally
                    {
                        conn.Close();
                    }
                }
            }

            return rslt;
        }

        /// <summary>
        /// リストの更新確定保存
        /// </summary>
        public static bool UpdateRecords(List<TestResult> Records)
        {
            bool rslt = true;

            if (Records.Count > 0)                               // レコードが存在
            {
                using (SqlCeConnection conn = new SqlCeConnection(LocalDbConfig.ConnectionString))
                {
                    // As with inserts, the connection opens only for a non-empty list, and one
                    // transaction covers every update.
                    conn.Open();
                    SqlCeTransaction trns = conn.BeginTransaction();

                    try
                    {
                        SqlCeCommand cmd = new SqlCeCommand();
                        cmd.Connection = conn; cmd.Transaction = trns;
                        foreach (TestResult r in Records)
                        {
                            StringBuilder sb = new StringBuilder();
                            // Only 検査結果 and 更新日 change; the code, registrant and 削除 keep their
                            // stored values. Rows are found by r.ID, so a record still holding -1
                            // updates nothing and raises no error.
                            sb.Append("update mtbl検査結果 set ");
                            sb.Append("検査結果=@name, ");
                            sb.Append("更新日=getdate() ");
                            sb.Append(string.Format("where ID={0}; ", r.ID));
                            cmd.CommandText = sb.ToString();
                            cmd.Parameters.Clear();
                            cmd.Parameters.AddWithValue("@name", string.Format("{0}", r.検査結果));
                            cmd.ExecuteNonQuery();
                        }

                        trns.Commit();
                    }
                    catch (SqlCeException e)
                    {
                        // Any failure undoes the updates already made for this list and reaches
                        // callers as a SimMesException with DBAccessError.
                        trns.Rollback();
                        Common2.LoggedMessage(e);
                        rslt = false;
                        throw (new SimMesException(MesCodes.DBAccessError));
                    }
                    finally
                    {
                        conn.Close();
                    }
                }
            }

            return rslt;
        }

        /// <summary>
        /// レコードリストの削除確定保存
        /// </summary>
        public static bool DeleteRecords(List<TestResult> Records)
        {
            bool rslt = true;

            if (Records.Count > 0)                               // レコードが存在
            {
                using (SqlCeConnection conn = new SqlCeConnection(LocalDbConfig.ConnectionString))
                {
                    conn.Open();
                    SqlCeTransaction trns = conn.BeginTransaction();

                    try
                    {
                        SqlCeCommand cmd = new SqlCeCommand();
                        cmd.Connection = conn; cmd.Transaction = trns;
                        foreach (TestResult r in Records)
                        {
                            // Each row is removed by ID, and the deleted flag is not used. An ID
                            // that matches no row deletes nothing and raises no error.
                            cmd.CommandText = string.Format("delete from mtbl検査結果 where ID={0};", r.ID);
                            cmd.ExecuteNonQuery();
                        }

                        trns.Commit();
                    }
                    catch (SqlCeException e)
                    {
                        // A failure rolls back every delete in this list, so either all the listed
                        // rows are removed or none are.
                        trns.Rollback();
                        Common2.LoggedMessage(e);
                        rslt = false;
                        throw (new SimMesException(MesCodes.DBAccessError));
                    }
                    finally
                    {
                        conn.Close();
                    }
                }
            }

            return rslt;
        }

        #endregion

        #region 保存条件チェック

        /// <summary>
        /// 追加レコードの保存前条件チェック
        /// </summary>
        public static bool ValidateInsert(List<TestResult> Records)
        {
            // キー情報重複チェック
            bool rslt = true;

            if (Records.Count > 0)                               // レコードが存在
            {
                foreach (TestResult r in Records)
                {
                    // Strict lookup by code with 削除 -1, so a code held by a row flagged deleted
                    // also counts as taken. The first clash throws DbcExistCode, and later records
                    // are not checked.
                    if (TestResultRepository.SelectRecords(ID: 0, Key: r.Key, Value: "", Strict: true).Count > 0) // キー情報が重複時
                    {
                        throw (new SimMesException(MesCodes.DbcExistCode));
                    }
                }
            }

            // True whenever no exception was thrown, including for an empty list.
            return rslt;
        }

        /// <summary>
        /// 更新レコードの保存前条件チェック
        /// </summary>
        public static bool ValidateUpdate(List<TestResult> Records)
        {
            // キー情報存在チェック
            bool rslt = true;

            if (Records.Count > 0)                               // レコードが存在
            {
                foreach (TestResult r in Records)
                {
                    // Exactly one row must hold the code, and zero throws DbcUnSpecifiedCode. The
                    // check goes by Key, while UpdateRecords finds rows by ID.
                    if (TestResultRepository.SelectRecords(ID: 0, Key: r.Key, Value: "", Strict: true).Count != 1) // キー情報が不正指定時
                    {
                        throw (new SimMesException(MesCodes.DbcUnSpecifiedCode));
                    }
                }
            }

            return rslt;
        }

        /// <summary>
        /// 削除レコードの保存前条件チェック
        /// </summary>
        public static bool ValidateDelete(List<TestResult> Records)
        {
            // キー情報依存チェック
            bool rslt = true;

            if (Records.Count > 0)                               // レコードが存在
            {
                foreach (TestResult r in Records)
                {
                    // Asks ServiceReportTable for rows that use this code, passing 削除 -1. If any
                    // are returned, RecordDependencyError is thrown before any delete is
                    // attempted.
                    var rs = ServiceReportTable.SelectRecords(
                          検査結果CD: r.Key
                        , 削除: -1);

                    if (rs.Count > 0)                            // キー情報がデータ参照時
                    {
                        throw (new SimMesException(MesCodes.RecordDependencyError));
                    }
                }
            }

            return rslt;
        }

        #endregion
    }
}
