/*
 * Holds one row of the 作業内容 table as WorkContentItem and provides WorkContentRepository, static
 * methods that create that table in the local SQL Server Compact database, read rows filtered by
 * ID, numbers and flags, and insert, update or physically delete lists of rows. Each database
 * method opens its own connection from LocalDbConfig.ConnectionString and closes it in finally, so
 * no connection state is shared between calls. Writes run every item of a list inside one
 * transaction, and each single-item overload just wraps its item in a one-element list. The
 * Validate methods query through SelectRecords and throw SimMesException, so a caller can run them
 * before the matching write.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlServerCe;
using System.Text;

namespace ServiceInfoClient {

    /// <summary>
    /// 作業内容のマスターフィールドです。
    /// </summary>
    public class WorkContentItem : IKeyValue {

        /// <summary>
        /// Key値を返却するメソッドです。
        /// </summary>
        public string Keys() { return Key; }

        /// <summary>
        /// Value値を返却するメソッドです。
        /// </summary>
        public string Values() { return Value; }

        /// <summary>
        /// IDプロパティです。
        /// </summary>
        public int ID { get; private set; }

        /// <summary>
        /// 作業内容NOプロパティです。
        /// </summary>
        public string 作業内容NO { get; set; }

        /// <summary>
        /// 報告書NOプロパティです。
        /// </summary>
        public string 報告書NO { get; set; }

        /// <summary>
        /// 清掃プロパティです。
        /// </summary>
        public bool 清掃 { get; set; }

        /// <summary>
        /// 診断プロパティです。
        /// </summary>
        public bool 診断 { get; set; }

        /// <summary>
        /// 交換プロパティです。
        /// </summary>
        public bool 交換 { get; set; }

        /// <summary>
        /// 調整プロパティです。
        /// </summary>
        public bool 調整 { get; set; }

        /// <summary>
        /// 確認プロパティです。
        /// </summary>
        public bool 確認 { get; set; }

        /// <summary>
        /// 校正プロパティです。
        /// </summary>
        public bool 校正 { get; set; }

        /// <summary>
        /// エージングプロパティです。
        /// </summary>
        public bool エージング { get; set; }

        /// <summary>
        /// 温度試験プロパティです。
        /// </summary>
        public bool 温度試験 { get; set; }

        /// <summary>
        /// その他プロパティです。
        /// </summary>
        public bool その他 { get; set; }

        /// <summary>
        /// 登録者CDプロパティです。
        /// </summary>
        public string 登録者CD { get; set; }

        /// <summary>
        /// 登録者プロパティです。
        /// </summary>
        public string 登録者 { get; set; }

        /// <summary>
        /// 登録日プロパティです。
        /// </summary>
        public DateTime 登録日 { get; set; }

        /// <summary>
        /// 更新日プロパティです。
        /// </summary>
        public DateTime 更新日 { get; set; }

        /// <summary>
        /// 削除プロパティです。
        /// </summary>
        public bool 削除 { get; set; }

        /// <summary>
        /// Keyプロパティです。
        /// </summary>
        public string Key {
            // Key is an alias for 作業内容NO, so setting Key changes the stored number, and IndexOf
            // and Match compare against this value.
            get { return 作業内容NO; }
            set { 作業内容NO = value; }
        }

        /// <summary>
        /// Valueプロパティです。
        /// </summary>
        public string Value {
            // Value has no setter and returns an empty string for every item, so Values() does
            // too.
            get { return string.Empty; }
        }

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public WorkContentItem() {
            // An ID of -1 marks an item that was not read from the table; UpdateRecords and
            // DeleteRecords put ID straight into their where clause, so such an item is written as
            // "where ID=-1".
            this.ID = -1;
            this.作業内容NO = string.Empty;
            this.報告書NO = string.Empty;
            this.診断 = false;
            this.交換 = false;
            this.調整 = false;
            this.確認 = false;
            this.校正 = false;
            this.エージング = false;
            this.温度試験 = false;
            this.その他 = false;
            this.登録者CD = string.Empty;
            this.登録者 = string.Empty;
            // Both dates start at the local current time, but InsertRecords does not send them, so
            // a newly inserted row gets the table's getdate() defaults instead.
            this.登録日 = DateTime.Now;
            this.更新日 = DateTime.Now;
            this.削除 = false;
        }

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        /// <param name="id">ID</param>
        public WorkContentItem(int id)
            : this() {
            // The chained parameterless constructor runs first, so every other field keeps its
            // default and only ID differs.
            this.ID = id;
        }

        /// <summary>
        /// 引数のリスト内でキーが一致するインデックスを返却します。
        /// </summary>
        /// <param name="list"></param>
        /// <param name="s"></param>
        /// <returns></returns>
        public static int IndexOf(List<WorkContentItem> list, string s) {
            // Linear search from index 0 that stops at the first item whose Key equals s, using
            // the ordinal, case-sensitive string != comparison; with duplicates the first one
            // wins.
            int num = 0;
            // With a null list, list?.Count is null and the lifted comparison is false, so the
            // loop never runs.
            while (num < list?.Count && list[num].Key != s) { num++; }
            // Reaching the end means no match: for keys "A","B" and s "C", num ends at 2, equals
            // Count and becomes -1; a null list gives 0 == 0 and also -1, while s "B" stops at 1
            // and returns 1.
            if (num == (list?.Count ?? 0)) { num = -1; }
            return num;
        }

        /// <summary>
        /// 引数のリスト内でキーが一致する要素を返却します。
        /// </summary>
        /// <param name="list"></param>
        /// <param name="s"></param>
        /// <returns></returns>
        public static WorkContentItem Match(List<WorkContentItem> list, string s) {
            // Returns null both when no key matches and when the list is null, because IndexOf
            // yields -1 in either case.
            int index = IndexOf(list, s);
            return index > -1 ? list[index] : null;
        }
    }

    /// <summary>
    /// 作業内容テーブルの実技クラスです。
    /// </summary>
    public class WorkContentRepository {

        /// <summary>
        /// NO値の文字数を返却します。
        /// </summary>
        public const int KeyLength = 10;

        /// <summary>
        /// Value値の文字数を返却します。
        /// </summary>
        public const int ValueLength = -1;

        /// <summary>
        /// テーブルを作成するメソッドです。
        /// </summary>
        public static void CreateTable() {
            // Creates tbl作業内容; if the table already exists the create fails and takes the
            // SqlCeException path below.
            using (SqlCeConnection conn = new SqlCeConnection(LocalDbConfig.ConnectionString)) {
                try {
                    //テーブル作成用SQLの作成
                    StringBuilder sql = new StringBuilder();
                    sql.Append("create table tbl作業内容 ");
                    sql.Append("(");
                    // ID is an IDENTITY column, so rows never supply it and InsertRecords leaves
                    // it out of its column list.
                    sql.Append(" ID int IDENTITY not null primary key,");
                    // 作業内容NO is sized by KeyLength (10) and declared unique, so inserting or
                    // updating to a number that is already present raises a SqlCeException.
                    sql.Append(string.Format(
                        "作業内容NO nvarchar({0}) not null unique,", KeyLength));
                    sql.Append(string.Format(
                        "報告書NO nvarchar({0}) not null,", KeyLength));
                    sql.Append(" 清掃 bit not null default 0,");
                    sql.Append(" 診断 bit not null default 0,");
                    sql.Append(" 交換 bit not null default 0,");
                    sql.Append(" 調整 bit not null default 0,");
                    sql.Append(" 確認 bit not null default 0,");
                    sql.Append(" 校正 bit not null default 0,");
                    sql.Append(" エージング bit not null default 0,");
                    sql.Append(" 温度試験 bit not null default 0,");
                    sql.Append(" その他 bit not null default 0,");
                    // 登録者CD is sized by StaffTable.KeyLength so it can hold the same code that
                    // SelectRecords joins to mtbl担当者.担当者CD.
                    sql.Append(string.Format(
                        "登録者CD nvarchar({0}) null default 9999,", StaffTable.KeyLength));
                    // The date columns default to the database clock, which is what fills them on
                    // insert.
                    sql.Append(" 登録日 datetime not null default getdate(),");
                    sql.Append(" 更新日 datetime not null default getdate(),");
                    sql.Append(" 削除 bit not null default 0");
                    sql.Append(")");
                    //SQL(CE)の実行
                    SqlCeCommand cmd = new SqlCeCommand(sql.ToString(), conn);
                    // The connection is opened only after the whole statement has been built.
                    conn.Open();
                    cmd.ExecuteNonQuery();
                } catch (SqlCeException e) {
                    // The database error is logged and then replaced by a SimMesException carrying
                    // DBAccessError, so callers see only that code, not the SqlCeException.
                    Common2.LoggedMessage(e);
                    //登録処理エラーの場合
                    throw new SimMes.SimMesException(SimMes.MesCodes.DBAccessError);
                } finally { conn.Close(); }
            }
        }

        /// <summary>
        /// 作業内容テーブルから全てのレコードを取得します。
        /// </summary>
        /// <returns></returns>
        public static List<WorkContentItem> SelectRecords() {
            // ID 0, an empty key and Strict false add no where condition at all; 削除 stays -1
            // further down, so deleted rows are returned as well.
            return SelectRecords(0, "", false);
        }

        /// <summary>
        /// 作業内容テーブルからIDもしくはKeyに一致するレコードを取得します。
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        public static List<WorkContentItem> SelectRecords(int ID = 0, string Key = "", bool Strict = true) {
            // Key is passed as 作業内容NO and every flag as false, so only the ID and number can
            // filter; Strict defaults to true here, making the number an exact match, and 削除 -1
            // keeps deleted rows in the result.
            return SelectRecords(ID, Strict, false, false, false, false, false, false, false, false, false, Key, "", -1);
        }

        /// <summary>
        ///  作業内容テーブルから引数の値に一致するレコードを取得します。
        /// </summary>
        /// <param name="ID">ID</param>
        /// <param name="Strict">厳密チェック</param>
        /// <param name="清掃">清掃</param>
        /// <param name="診断">診断</param>
        /// <param name="交換">交換</param>
        /// <param name="調整">調整</param>
        /// <param name="確認">確認</param>
        /// <param name="校正">校正</param>
        /// <param name="エージング">エージング</param>
        /// <param name="温度試験">温度試験</param>
        /// <param name="その他">その他</param>
        /// <param name="作業内容NO">作業NO</param>
        /// <param name="報告書NO">報告書NO</param>
        /// <returns></returns>
        public static List<WorkContentItem> SelectRecords(int ID = 0, bool Strict = false,
            bool 清掃 = false, bool 診断 = false, bool 交換 = false, bool 調整 = false,
            bool 確認 = false, bool 校正 = false, bool エージング = false,
            bool 温度試験 = false, bool その他 = false, string 作業内容NO = "",
            string 報告書NO = "", int 削除 = -1) {
            // The list is created before the connection, so a database error still returns a list,
            // empty or holding the rows read so far.
            List<WorkContentItem> list = new List<WorkContentItem>();
            using (SqlCeConnection conn = new SqlCeConnection(LocalDbConfig.ConnectionString)) {
                try {
                    List<SqlCeParameter> parameters = new List<SqlCeParameter>();
                    StringBuilder sql = new StringBuilder();
                    sql.Append("select t内容.ID, 作業内容NO, 報告書NO, 清掃, 診断, 交換, 調整, 確認, ");
                    sql.Append("校正, エージング, 温度試験, その他, ");
                    // 登録者 comes from the staff table through the left join, so a row whose 登録者CD
                    // has no match is still returned with 登録者 null.
                    sql.Append("t内容.登録者CD, m担当.担当者 as 登録者, t内容.登録日, t内容.更新日, t内容.削除 ");
                    sql.Append("from tbl作業内容 t内容 ");
                    sql.Append("left join mtbl担当者 m担当 on m担当.担当者CD = t内容.登録者CD ");
                    // Only a positive ID filters; 0 or a negative ID means no ID condition. The
                    // int is formatted straight into the SQL.
                    if (ID > 0) {
                        // ConcatWhereAnd is given the SQL built so far, and its result is appended
                        // ahead of each condition so the conditions join into one where clause.
                        sql.Append(LocalDbConfig.ConcatWhereAnd(sql));
                        sql.Append(string.Format("t内容.ID={0} ", ID));
                    }
                    if (!string.IsNullOrEmpty(作業内容NO)) {
                        sql.Append(LocalDbConfig.ConcatWhereAnd(sql));
                        sql.Append("作業内容NO like @workNo ");
                        // Non-strict search wraps the value in % for a contains match: "12"
                        // becomes "%12%" and finds "0000000120"; strict search removes every % so
                        // "12" matches the whole value "12" only.
                        string pattern = string.Format("%{0}%", 作業内容NO);
                        parameters.Add(new SqlCeParameter("@workNo", Strict ? pattern.Replace("%", "") : pattern));
                    }
                    if (!string.IsNullOrEmpty(報告書NO)) {
                        sql.Append(LocalDbConfig.ConcatWhereAnd(sql));
                        sql.Append("報告書NO like @reportNo ");
                        string pattern = string.Format("%{0}%", 報告書NO);
                        parameters.Add(new SqlCeParameter("@reportNo", Strict ? pattern.Replace("%", "") : pattern));
                    }
                    // A flag adds a condition only when true, so passing false means no filter on
                    // that column, not "column is 0"; true becomes 清掃=1 through BoolToInt.
                    if (清掃) {
                        sql.Append(LocalDbConfig.ConcatWhereAnd(sql));
                        sql.Append(string.Format("清掃={0}", Common2.BoolToInt(清掃)));
                    }
                    if (診断) {
                        sql.Append(LocalDbConfig.ConcatWhereAnd(sql));
                        sql.Append(string.Format("診断={0}", Common2.BoolToInt(診断)));
                    }
                    if (交換) {
                        sql.Append(LocalDbConfig.ConcatWhereAnd(sql));
                        sql.Append(string.Format("交換={0}", Common2.BoolToInt(交換)));
                    }
                    if (調整) {
                        sql.Append(LocalDbConfig.ConcatWhereAnd(sql));
                        sql.Append(string.Format("調整={0}", Common2.BoolToInt(調整)));
                    }
                    if (確認) {
                        sql.Append(LocalDbConfig.ConcatWhereAnd(sql));
                        sql.Append(string.Format("確認={0}", Common2.BoolToInt(確認)));
                    }
                    if (校正) {
                        sql.Append(LocalDbConfig.ConcatWhereAnd(sql));
                        sql.Append(string.Format("校正={0}", Common2.BoolToInt(校正)));
                    }
                    if (エージング) {
                        sql.Append(LocalDbConfig.ConcatWhereAnd(sql));
                        sql.Append(string.Format("エージング={0}", Common2.BoolToInt(エージング)));
                    }
                    if (温度試験) {
                        sql.Append(LocalDbConfig.ConcatWhereAnd(sql));
                        sql.Append(string.Format("温度試験={0}", Common2.BoolToInt(温度試験)));
                    }
                    if (その他) {
                        sql.Append(LocalDbConfig.ConcatWhereAnd(sql));
                        sql.Append(string.Format("その他={0}", Common2.BoolToInt(その他)));
                    }
                    // 削除 -1 leaves deleted and live rows in; 0 or 1 is turned into a bool by
                    // IntToBool and filters on the 削除 column, e.g. 0 returns only rows not flagged
                    // as deleted.
                    if (削除 > -1) {
                        sql.Append(LocalDbConfig.ConcatWhereAnd(sql));
                        sql.Append("t内容.削除=@deleted ");
                        parameters.Add(new SqlCeParameter("@deleted", Common2.IntToBool(削除)));
                    }
                    // Rows come back sorted by 作業内容NO; with zero-padded numbers this text order
                    // matches numeric order.
                    sql.Append("order by 作業内容NO");
                    conn.Open();
                    SqlCeCommand cmd = new SqlCeCommand { Connection = conn };
                    // In strict mode every % is stripped from the whole command text as well as
                    // from the parameter values built above.
                    cmd.CommandText = Strict ? sql.Replace("%", "").ToString() : sql.ToString();
                    cmd.Parameters.AddRange(parameters.ToArray());
                    // Columns are read by name and cast directly, bit to bool and datetime to
                    // DateTime; string.Format turns a DBNull value such as a missing 登録者 into an
                    // empty string.
                    using (SqlCeDataReader reader = cmd.ExecuteReader()) {
                        while (reader.Read()) {
                            WorkContentItem item = new WorkContentItem((int)reader["ID"]);
                            item.作業内容NO = string.Format("{0}", reader["作業内容NO"]);
                            item.報告書NO = string.Format("{0}", reader["報告書NO"]);
                            item.清掃 = (bool)reader["清掃"];
                            item.診断 = (bool)reader["診断"];
                            item.交換 = (bool)reader["交換"];
                            item.調整 = (bool)reader["調整"];
                            item.確認 = (bool)reader["確認"];
                            item.校正 = (bool)reader["校正"];
                            item.エージング = (bool)reader["エージング"];
                            item.温度試験 = (bool)reader["温度試験"];
                            item.その他 = (bool)reader["その他"];
                            item.登録者CD = string.Format("{0}", reader["登録者CD"]);
                            item.登録者 = string.Format("{0}", reader["登録者"]);
                            item.登録日 = (DateTime)reader["登録日"];
                            item.更新日 = (DateTime)reader["更新日"];
                            item.削除 = (bool)reader["削除"];
                            list.Add(item);
                        }
                    }
                } catch (SqlCeException e) {
                    // The error is logged and not rethrown, so the caller receives whatever rows
                    // were read before it and cannot tell a failure from an empty result.
                    Common2.LoggedMessage(e);
                } finally { conn.Close(); }
            }
            return list;
        }

        /// <summary>
        /// 作業内容テーブルにレコードを登録します。
        /// </summary>
        /// <param name="item">登録レコード</param>
        /// <returns>実行結果(true:正常終了, false:異常終了)</returns>
        public static bool InsertRecords(WorkContentItem item) {
            // Wraps the single item so it goes through the same transaction path as a list.
            return InsertRecords(new List<WorkContentItem> { item });
        }

        /// <summary>
        /// 作業内容テーブルにレコードを登録します。
        /// </summary>
        /// <param name="list">登録レコード</param>
        /// <returns>実行結果(true:正常終了, false:異常終了)</returns>
        public static bool InsertRecords(List<WorkContentItem> list) {
            // An empty list returns true without opening the database.
            bool complete = true;
            if (list.Count > 0) {
                using (SqlCeConnection conn = new SqlCeConnection(LocalDbConfig.ConnectionString)) {
                    // The connection is opened outside the try, so a failure to open reaches the
                    // caller as an exception instead of a false result.
                    conn.Open();
                    SqlCeTransaction tran = conn.BeginTransaction();
                    try {
                        SqlCeCommand cmd = new SqlCeCommand();
                        cmd.Transaction = tran;
                        cmd.Connection = conn;
                        foreach (var item in list) {
                            // One command object is reused for every item, so its parameters are
                            // cleared before each one is added again.
                            cmd.Parameters.Clear();
                            if (string.IsNullOrWhiteSpace(item.作業内容NO)) {
                                //作業内容NOが未指定の場合、システム番号として採番
                                StringBuilder sql0 = new StringBuilder();
                                // The next number is max(ID)+1, or 1 on an empty table; this runs
                                // in the same transaction, so it counts rows inserted earlier in
                                // this loop.
                                sql0.Append("select coalesce(max(ID) + 1, 1) from tbl作業内容");
                                cmd.CommandText = sql0.ToString();
                                // The number is zero-padded to KeyLength digits: a max ID of 41
                                // gives 42 and "0000000042". It is written back into the caller's
                                // item even if the transaction later rolls back.
                                int key = int.Parse(cmd.ExecuteScalar().ToString());
                                item.作業内容NO = key.ToString(string.Format("d{0}", KeyLength));
                            }
                            StringBuilder sql = new StringBuilder();
                            sql.Append("insert into tbl作業内容 (");
                            // ID, 登録者, the date columns and 削除 are not inserted, so IDENTITY and
                            // the table defaults supply them.
                            sql.Append("作業内容NO,報告書NO, 清掃, 診断, 交換,調整,  ");
                            sql.Append("確認, 校正,エージング,温度試験,その他,登録者CD");
                            sql.Append(") values ( ");
                            sql.Append("@workNo, ");
                            sql.Append("@reportNo, ");
                            // Flags are written as literal integers via BoolToInt, while the text
                            // values go through parameters.
                            sql.Append(string.Format("{0}, ", Common2.BoolToInt(item.清掃)));
                            sql.Append(string.Format("{0}, ", Common2.BoolToInt(item.診断)));
                            sql.Append(string.Format("{0}, ", Common2.BoolToInt(item.交換)));
                            sql.Append(string.Format("{0}, ", Common2.BoolToInt(item.調整)));
                            sql.Append(string.Format("{0}, ", Common2.BoolToInt(item.確認)));
                            sql.Append(string.Format("{0}, ", Common2.BoolToInt(item.校正)));
                            sql.Append(string.Format("{0}, ", Common2.BoolToInt(item.エージング)));
                            sql.Append(string.Format("{0}, ", Common2.BoolToInt(item.温度試験)));
                            sql.Append(string.Format("{0}, ", Common2.BoolToInt(item.その他)));
                            sql.Append("@userCd");
                            sql.Append(") ");
                            cmd.Parameters.AddWithValue("@workNo", item.作業内容NO ?? string.Empty);
                            cmd.Parameters.AddWithValue("@reportNo", item.報告書NO ?? string.Empty);
                            // The registrant is always the current Common2.LoginUserCD, not the
                            // item's 登録者CD field.
                            cmd.Parameters.AddWithValue("@userCd", string.Format("{0}", Common2.LoginUserCD));
                            cmd.CommandText = sql.ToString();
                            cmd.ExecuteNonQuery();
                        }
                        // Commit happens only after every item has been inserted, so one failing
                        // row, such as a duplicate number, leaves none of the list in the table.
                        tran.Commit();
                    } catch (SqlCeException e) {
                        // On error the whole batch is rolled back, logged and reported as false.
                        tran.Rollback();
                        complete = false;
                        Common2.LoggedMessage(e);
                    } finally { conn.Close(); }
                }
            }
            return complete;
        }

        /// <summary>
        /// 作業内容テーブルのレコードを更新します。
        /// </summary>
        /// <param name="item">更新レコード</param>
        /// <returns>実行結果(true:正常終了, false:異常終了)</returns>
        public static bool UpdateRecords(WorkContentItem item) {
            // Wraps the single item so it shares the list path and its single transaction.
            return UpdateRecords(new List<WorkContentItem> { item });
        }

        /// <summary>
        /// 作業内容テーブルのレコードを更新します。
        /// </summary>
        /// <param name="list">更新レコード</param>
        /// <returns>実行結果(true:正常終了, false:異常終了)</returns>
        public static bool UpdateRecords(List<WorkContentItem> list) {
            // An empty list returns true without touching the database.
            bool complete = true;
            if (list.Count > 0) {
                using (SqlCeConnection conn = new SqlCeConnection(LocalDbConfig.ConnectionString)) {
                    // All updates share one transaction. A failure part way returns false, and
                    // closing the connection rolls back the rows already updated.
                    try {
                        // Here the open is inside the try, so a failure to open is logged and
                        // returns false.
                        conn.Open();
                        SqlCeTransaction tran = conn.BeginTransaction();
                        SqlCeCommand cmd = new SqlCeCommand();
                        cmd.Connection = conn;
                        cmd.Transaction = tran;
                        foreach (WorkContentItem item in list) {
                            cmd.Parameters.Clear();
                            StringBuilder sql = new StringBuilder();
                            sql.Append("update tbl作業内容 set ");
                            // The number itself is overwritten by ID, so an update can renumber a
                            // row; the unique constraint still rejects a number another row holds.
                            sql.Append("作業内容NO=@workNo, ");
                            sql.Append("報告書NO=@reportNo, ");
                            sql.Append(string.Format("清掃={0}, ", Common2.BoolToInt(item.清掃)));
                            sql.Append(string.Format("診断={0}, ", Common2.BoolToInt(item.診断)));
                            sql.Append(string.Format("交換={0}, ", Common2.BoolToInt(item.交換)));
                            sql.Append(string.Format("調整={0}, ", Common2.BoolToInt(item.調整)));
                            sql.Append(string.Format("確認={0}, ", Common2.BoolToInt(item.確認)));
                            sql.Append(string.Format("校正={0}, ", Common2.BoolToInt(item.校正)));
                            sql.Append(string.Format("エージング={0}, ", Common2.BoolToInt(item.エージング)));
                            sql.Append(string.Format("温度試験={0}, ", Common2.BoolToInt(item.温度試験)));
                            sql.Append(string.Format("その他={0}, ", Common2.BoolToInt(item.その他)));
                            // 更新日 takes the database clock, and 登録者CD and 登録日 are left unchanged.
                            sql.Append("更新日=getdate(), ");
                            // 削除 is written from the item, so setting it true and updating marks
                            // the row as deleted without removing it.
                            sql.Append(string.Format("削除={0} ", Common2.BoolToInt(item.削除)));
                            // The row is found by ID alone; an ID with no row updates nothing,
                            // raises no error and still yields true.
                            sql.Append(string.Format("where ID={0}", item.ID));
                            cmd.Parameters.AddWithValue("@workNo", item.作業内容NO ?? string.Empty);
                            cmd.Parameters.AddWithValue("@reportNo", item.報告書NO ?? string.Empty);
                            cmd.CommandText = sql.ToString();
                            cmd.ExecuteNonQuery();
                        }
                        tran.Commit();
                    } catch (SqlCeException e) {
                        Common2.LoggedMessage(e);
                        complete = false;
                    } finally { conn.Close(); }
                }
            }
            return complete;
        }

        /// <summary>
        /// 作業内容テーブルのレコードを物理削除します。
        /// </summary>
        /// <param name="item"></param>
        /// <returns>実行結果(true:正常終了, false:異常終了)</returns>
        public static bool DeleteRecords(WorkContentItem item) {
            // Wraps the single item so it goes through the same transaction path as a list.
            return DeleteRecords(new List<WorkContentItem> { item });
        }

        /// <summary>
        /// 作業内容テーブルのレコードを物理削除します。
        /// </summary>
        /// <param name="list"></param>
        /// <returns>実行結果(true:正常終了, false:異常終了)</returns>
        public static bool DeleteRecords(List<WorkContentItem> list) {
            // An empty list returns true without opening the database.
            bool complete = true;
            if (list.Count > 0) {
                using (SqlCeConnection conn = new SqlCeConnection(LocalDbConfig.ConnectionString)) {
                    // As in InsertRecords, an error while opening happens outside the try and
                    // propagates to the caller.
                    conn.Open();
                    SqlCeTransaction tran = conn.BeginTransaction();
                    try {
                        SqlCeCommand cmd = new SqlCeCommand();
                        cmd.Connection = conn;
                        cmd.Transaction = tran;
                        foreach (WorkContentItem item in list) {
                            StringBuilder sql = new StringBuilder();
                            sql.Append("delete from tbl作業内容 ");
                            // Rows are removed physically by ID; an ID with no row removes nothing
                            // and is not reported.
                            sql.Append(string.Format("where ID={0}", item.ID));
                            cmd.CommandText = sql.ToString();
                            cmd.ExecuteNonQuery();
                        }
                        // Commit happens only after every delete has run, so a failure removes
                        // none of the list.
                        tran.Commit();
                    } catch (SqlCeException e) {
                        // Rolls back all deletes made so far in this call before reporting false.
                        tran.Rollback();
                        Common2.LoggedMessage(e);
                        complete = false;
                    } finally { conn.Close(); }
                }
            }
            return complete;
        }

        /// <summary>
        /// データ登録の検証を行います。
        /// </summary>
        /// <param name="item"></param>
        public static bool ValidateInsert(WorkContentItem item) {
            // Wraps the single item so it is checked through the list path.
            return ValidateInsert(new List<WorkContentItem> { item });
        }

        /// <summary>
        /// データ登録の検証を行います。
        /// </summary>
        /// <param name="list"></param>
        public static bool ValidateInsert(List<WorkContentItem> list) {
            if (list.Count > 0) {
                foreach (var item in list) {
                    // An empty key is skipped because InsertRecords will number it; any other key
                    // is looked up with the strict default, which includes deleted rows, so a
                    // number held by a deleted row also counts as existing and the first such item
                    // throws.
                    if (!string.IsNullOrEmpty(item.Key) && SelectRecords(0, item.Key).Count > 0) {
                        //存在コードエラーの場合
                        throw new SimMes.SimMesException(SimMes.MesCodes.DbcExistCode);
                    }
                }
            }
            // Failure is signalled only by the exception, so the method returns true whenever it
            // returns.
            return true;
        }

        /// <summary>
        /// データ更新の検証を行います。
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public static bool ValidateUpdate(WorkContentItem item) {
            // Wraps the single item so it is checked through the list path.
            return ValidateUpdate(new List<WorkContentItem> { item });
        }

        /// <summary>
        /// データ更新の検証を行います。
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        public static bool ValidateUpdate(List<WorkContentItem> list) {
            if (list.Count > 0) {
                foreach (var item in list) {
                    // The item must match exactly one row by its number, not by ID; a number not
                    // found gives 0 and throws the unspecified-code error.
                    if (SelectRecords(0, item.Key).Count != 1) {
                        //未指定コードエラーの場合
                        throw new SimMes.SimMesException(SimMes.MesCodes.DbcUnSpecifiedCode);
                    }
                }
            }
            // As with ValidateInsert, a failed check throws, so any return is true.
            return true;
        }

        /// <summary>
        /// データ削除の検証を行います。
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public static bool ValidateDelete(WorkContentItem item) {
            // Wraps the single item so it is checked through the list path.
            return ValidateDelete(new List<WorkContentItem> { item });
        }

        /// <summary>
        /// データ削除の検証を行います。
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        public static bool ValidateDelete(List<WorkContentItem> list) {
            // Delete validation does not look at the list and returns true for any input,
            // including an empty list.
            return true;
        }
    }
}
