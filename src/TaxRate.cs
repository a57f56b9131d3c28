/*
 * Keeps tax rates in a local SQL Server Compact table `mtbl税率`, mapped to `TaxRate` objects.
 * `TaxRateRepository` creates and seeds the table, reads rows with optional filters, and writes
 * lists of records inside one transaction per call. Every method opens its own connection from
 * `LocalDbConfig.ConnectionString`. The `Validate*` methods call `SelectRecords` for each item's
 * code before an insert, update or delete. Database errors are logged through
 * `Common2.LoggedMessage`: reads then return what they have, and writes turn the error into a
 * `SimMesException`.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlServerCe;
using System.Data.Common;
using System.Text;
using static ServiceInfoClient.SimMes;

namespace ServiceInfoClient {

    /// <summary>
    /// One tax-rate row. `税率` holds the rate as a fraction and `税率I` shows it as a percentage; the
    /// `IKeyValue` members present it as a code/value pair.
    /// </summary>
    public class TaxRate : IKeyValue {

        #region 実装items<
        public int ID { get; private set; }
        public string 税率CD { get; set; }
        public decimal 税率 { get; set; }
        /// <summary>
        /// Percentage view of `税率` that scales by 100 both ways: a `税率` of 0.08m reads as 8.00m,
        /// and setting 8 stores 0.08.
        /// </summary>
        public decimal 税率I {
            get { return 税率 * 100; }
            set { 税率 = value / 100; }
        }

        public DateTime 適用日 { get; set; }
        public string 登録者CD { get; set; }
        public string 登録者 { get; set; }
        public DateTime 登録日 { get; set; }
        public DateTime 更新日 { get; set; }
        public bool 削除 { get; set; }
        #endregion

        #region IKeyValue メンバ
        /// <summary>
        /// `Keys` and `Values` return the code and the percentage as strings, so a rate of 0.08
        /// gives "8.00" from `Values` (digits and separator follow the current culture).
        /// </summary>
        public string Keys() {
            return Key;
        }
        public string Values() {
            return Value.ToString();
        }
        public string Key {
            get { return 税率CD; }
            set { 税率CD = value; }
        }
        /// <summary>
        /// Reads and writes through `税率I`, so `Value` is always the percentage and never the stored
        /// fraction.
        /// </summary>
        public decimal Value {
            get { return 税率I; }
            set { 税率I = value; }
        }
        #endregion

        /// <summary>コンストラクタメソッド</summary>
        public TaxRate() {
            // -1 marks an object not read from the table; only the `int` constructor sets a real
            // ID, which `SelectRecords` uses for each row.
            ID = -1;
            税率CD = string.Empty;
            税率 = 0.0m;
            適用日 = DateTime.Now;
            登録者CD = string.Empty;
            登録者 = string.Empty;
            登録日 = DateTime.Now;
            更新日 = DateTime.Now;
            削除 = false;
        }
        
        /// <summary>データベースレコードを指定してインスタンスを作成します</summary>
        /// <param name="id">データベースレコードID</param>
        public TaxRate(int id) : this() {
            ID = id;
        }

        /// <summary>
        /// Returns the index of the first item whose Key equals s, or -1 when the list is null or
        /// has no match. The comparison is exact and case-sensitive.
        /// </summary>
        public static int IndexOf(List<TaxRate> list, string s) {
            int i = 0;
            while (i < list?.Count) {
                if (list[i].Key == s) {
                    break;
                }
                i++;
            }
            // `list?.Count ?? 0` makes a null list compare against 0. A null list skips the loop
            // (`i < null` is false), leaving `i` at 0 and returning -1. An empty list also gives
            // -1, while a match at position 1 breaks with `i` at 1, which is less than `Count`.
            if (i == (list?.Count ?? 0)) {
                i = -1;
            }
            return i;
        }
        /// <summary>
        /// Returns the item itself, or null when `IndexOf` finds none or the list is null.
        /// </summary>
        public static TaxRate Match(List<TaxRate> list, string s) {
            int i = IndexOf(list, s);
            if (i <= -1) {
                return null;
            }
            else {
                return list[i];
            }
        }
    }


    /// <summary>
    /// All members are static and build SQL for `mtbl税率`. Writes run in one transaction per call;
    /// reads are ordered newest `適用日` first.
    /// </summary>
    public class TaxRateRepository {
        /// <summary>
        /// Width of the `税率CD` column used in the table definition, which fits the two-character
        /// seed codes.
        /// </summary>
        public const int KeyLength = 2;
        public const int ValueLength = 5;
        public const int SubValueLength = 32;

        /// <summary>テーブル作成メソッド</summary>
        public static void CreateTable() {
            // Creates the table and inserts three seed rows on one connection. With no
            // transaction, statements that already ran remain if a later one fails.
            using (SqlCeConnection conn = new SqlCeConnection(LocalDbConfig.ConnectionString)) {
                try {
                    StringBuilder sb = new StringBuilder();
                    sb.Append("create table mtbl税率 ");
                    sb.Append("(");
                    sb.Append(" ID int IDENTITY not null primary key,");
                    sb.Append($"税率CD nvarchar({KeyLength}) not null unique,");
                    // numeric(3,2) holds values up to 9.99, so rates are stored as fractions such
                    // as 0.05 and not as percentages.
                    sb.Append(" 税率 numeric(3,2) not null,");
                    sb.Append(" 適用日 datetime null,");
                    // Rows inserted without a user get code 9999 here, the same code the seed rows
                    // give explicitly.
                    sb.Append("登録者CD nvarchar(4) null default 9999,");
                    sb.Append(" 登録日 datetime not null default getdate(),");
                    sb.Append(" 更新日 datetime not null default getdate(),");
                    sb.Append(" 削除 bit not null default 0");
                    sb.Append(")");

                    DbCommand c = new SqlCeCommand(sb.ToString(), conn);
                    conn.Open();
                    c.ExecuteNonQuery();

                    // The same command object is reused for each seed insert by replacing only its
                    // text.
                    sb.Clear();
                    sb.Append("insert into mtbl税率 (税率CD,税率,適用日,登録者CD) ");
                    sb.Append("values ('01', 0.03, '1989/04/01', '9999')");
                    c.CommandText = sb.ToString();
                    c.ExecuteNonQuery();

                    sb.Clear();
                    sb.Append("insert into mtbl税率 (税率CD,税率,適用日,登録者CD) ");
                    sb.Append("values ('02', 0.05, '1997/04/01', '9999')");
                    c.CommandText = sb.ToString();
                    c.ExecuteNonQuery();

                    sb.Clear();
                    sb.Append("insert into mtbl税率 (税率CD,税率,適用日,登録者CD) ");
                    sb.Append("values ('03', 0.08, '2014/04/01', '9999')");
                    c.CommandText = sb.ToString();
                    c.ExecuteNonQuery();
                }

                catch (SqlCeException sex) {
                    Common2.LoggedMessage(sex);
                    throw new SimMesException(MesCodes.DBAccessError);
                }

                finally {
                    conn.Close();
                }
            }
        }

        /// <summary>データベースレコードの抽出メソッド</summary>
        /// <returns>クラスデータ</returns>
        public static List<TaxRate> SelectRecords() {
            // Binds to the (int, string, bool) overload with a non-strict filter, so every row is
            // returned.
            return SelectRecords(0, "", false);
        }

        /// <summary>データベースレコードの抽出メソッド</summary>
        /// <param name="ID">データベースレコードID</param>
        /// <param name="Key">抽出キー</param>
        /// <param name="Strict">完全一致検索条件</param>
        /// <returns>クラスデータ</returns>
        public static List<TaxRate> SelectRecords(int ID = 0, string Key = "", bool Strict = true) {
            // Passes on to the five-parameter overload with `Key` as `税率CD`. `ValidateInsert`,
            // `ValidateUpdate` and `ValidateDelete` come in through this overload with Strict =
            // true.
            return SelectRecords(ID, Strict, Key);
        }

        /// <summary>データベースレコードの抽出メソッド</summary>
        /// <param name="ID">データベースレコードID</param>
        /// <param name="Strict">完全一致検索条件</param>
        /// <param name="税率CD">税率コード</param>
        /// <param name="適用日S">適用日（開始）</param>
        /// <param name="適用日E">適用日（終了）</param>
        /// <returns>クラスデータ</returns>
        public static List<TaxRate> SelectRecords(
            int ID = 0,
            bool Strict = false, 
            string 税率CD = "",
            string 適用日S = "",
            string 適用日E = ""
            ) {
            List<TaxRate> list = new List<TaxRate>();

            using (SqlCeConnection conn = new SqlCeConnection(LocalDbConfig.ConnectionString)) {
                try {
                    StringBuilder sb = new StringBuilder();
                    sb.Append("select ");
                    sb.Append("m税率.ID, 税率CD, 税率, 適用日,");
                    sb.Append("m税率.登録者CD, m登録担当.担当者 as 登録者, m税率.登録日, m税率.更新日, m税率.削除 ");
                    sb.Append("from mtbl税率 m税率 ");
                    sb.Append("left join mtbl担当者 m登録担当 on m登録担当.担当者CD = m税率.登録者CD ");
                    #region 抽出条件<

                    // Only positive IDs filter, so the default 0 and the -1 of a new object both
                    // mean "any ID".
                    if (ID > 0) {
                        // `ConcatWhereAnd` receives the text built so far, and its result goes
                        // before each condition, so any mix of filters joins up.
                        sb.Append(LocalDbConfig.ConcatWhereAnd(sb));
                        sb.Append($"m税率.ID = {ID} ");
                    }

                    // The code is bound as `@code`; its form (exact or wrapped in %) is chosen
                    // where the parameter is added.
                    if (!string.IsNullOrEmpty(税率CD)) {
                        sb.Append(LocalDbConfig.ConcatWhereAnd(sb));
                        sb.Append("税率CD like @code ");
                    }
                    DateTime d;
                    // Picks one date case. If both strings parse, it filters with between, for
                    // example from the start string to the end string inclusive. If only the start
                    // parses it uses >=, and if only the end parses it uses <=. If neither parses
                    // there is no date filter. The original strings go into the SQL, not the
                    // parsed `d`.
                    if (DateTime.TryParse(適用日S, out d) && DateTime.TryParse(適用日E, out d)) {
                        sb.Append(LocalDbConfig.ConcatWhereAnd(sb));
                        sb.Append($"({LocalDbConfig.ConvertDateQuery("適用日")} between '{適用日S}'and'{適用日E}') ");
                    }
                    else if (DateTime.TryParse(適用日S, out d)) {
                        sb.Append(LocalDbConfig.ConcatWhereAnd(sb));
                        sb.Append($"{LocalDbConfig.ConvertDateQuery("適用日")} >= '{適用日S}' ");
                    }
                    else if (DateTime.TryParse(適用日E, out d)) {
                        sb.Append(LocalDbConfig.ConcatWhereAnd(sb));
                        sb.Append($"{LocalDbConfig.ConvertDateQuery("適用日")} <= '{適用日E}' ");
                    }
                    #endregion
                    // Newest `適用日` first, so index 0 is the latest rate in the result.
                    sb.Append("order by 適用日 desc ");

                    conn.Open();
                    SqlCeCommand c = new SqlCeCommand();
                    c.Connection = conn;
                    // Strict mode removes every % from the built SQL text.
                    c.CommandText = Strict ? sb.Replace("%", "").ToString() : sb.ToString();
                    if (!string.IsNullOrEmpty(税率CD)) {
                        // Non-strict wraps the code as %code% for a substring match: "1" matches
                        // "01". Strict strips % from the code so LIKE compares the whole value.
                        c.Parameters.AddWithValue("@code", Strict ? 税率CD.Replace("%", "") : $"%{税率CD}%");
                    }
                    using (SqlCeDataReader dr = c.ExecuteReader()) {
                        while (dr.Read()) {

                            TaxRate d_ = new TaxRate((int)dr["ID"]);
                            d_.税率CD = $"{dr["税率CD"]}";
                            d_.税率 = (decimal)dr["税率"];
                            d_.適用日 = (DateTime)dr["適用日"];
                            // String interpolation of a null column gives an empty string. This
                            // lets `登録者` be empty when the left join finds no `mtbl担当者` row.
                            d_.登録者CD = $"{dr["登録者CD"]}";
                            d_.登録者 = $"{dr["登録者"]}";
                            d_.登録日 = (DateTime)dr["登録日"];
                            d_.更新日 = (DateTime)dr["更新日"];
                            d_.削除 = (bool)dr["削除"];
                            list.Add(d_);
                        }
                    }
                }
                catch (SqlCeException sex) {
                    Common2.LoggedMessage(sex);
                }
                finally {
                    conn.Close();
                }
            }
            return list;
        }

        /// <summary>データベースレコードの登録メソッド</summary>
        public static void InsertRecords(List<TaxRate> list) {
            // An empty list does nothing and opens no connection; a null list throws on `Count`.
            if (list.Count > 0) {
                using (SqlCeConnection conn = new SqlCeConnection(LocalDbConfig.ConnectionString)) {
                    conn.Open();
                    SqlCeTransaction trans = conn.BeginTransaction();
                    try {
                        SqlCeCommand c = new SqlCeCommand();
                        c.Transaction = trans;
                        c.Connection = conn;
                        foreach (TaxRate d in list) {
                            StringBuilder sb = new StringBuilder();
                            sb.Append("insert into mtbl税率 (税率CD,税率,適用日,登録者CD) ");
                            sb.Append("values (");
                            sb.Append("@code, ");
                            // Only the code and user are parameters. `登録者CD` comes from
                            // `Common2.LoginUserCD`, not from the item. ID, `登録日`, `更新日` and `削除`
                            // are left to the table's identity and defaults.
                            sb.Append($"{d.税率}, ");
                            sb.Append($"'{d.適用日.ToShortDateString()}', ");
                            sb.Append("@user ");
                            sb.Append(")");
                            c.CommandText = sb.ToString();
                            // Parameters are cleared on each pass because the same command is
                            // reused for every item.
                            c.Parameters.Clear();
                            c.Parameters.AddWithValue("@code", $"{d.税率CD}");
                            c.Parameters.AddWithValue("@user", $"{Common2.LoginUserCD}");
                            c.ExecuteNonQuery();
                        }
                        trans.Commit();
                    }
                    catch (SqlCeException sex) {
                        // Rolling back undoes every insert of this call, so the list is stored
                        // whole or not at all before the error is rethrown as `DBAccessError`.
                        trans.Rollback();
                        Common2.LoggedMessage(sex);
                        throw new SimMesException(MesCodes.DBAccessError);
                    }
                    finally {
                        conn.Close();
                    }
                }
            }
        }
        /// <summary>データベースレコードの更新メソッド</summary>
        public static void UpdateRecords(List<TaxRate> list) {
            if (list.Count > 0) {
                using (SqlCeConnection conn = new SqlCeConnection(LocalDbConfig.ConnectionString)) {
                    conn.Open();
                    SqlCeTransaction trans = conn.BeginTransaction();
                    try {
                        SqlCeCommand c = new SqlCeCommand();
                        c.Transaction = trans;
                        c.Connection = conn;
                        // Rows are matched by `ID`, not by code. `税率CD` is never changed, and an
                        // item with ID -1 matches no row.
                        foreach (TaxRate d in list) {
                            StringBuilder sb = new StringBuilder();
                            sb.Append("update mtbl税率 set ");
                            sb.Append($"税率={d.税率}, ");
                            sb.Append($"適用日='{d.適用日.ToShortDateString()}', ");
                            // `更新日` is set by the database clock on every update, whatever the
                            // item holds.
                            sb.Append("更新日=getdate(), ");
                            // The `削除` flag is written as an integer through `Common2.BoolToInt`
                            // for the bit column.
                            sb.Append($"削除={Common2.BoolToInt(d.削除)} ");
                            sb.Append($"where ID={d.ID} ");
                            c.CommandText = sb.ToString();
                            c.ExecuteNonQuery();
                        }
                        trans.Commit();
                    }
                    catch (SqlCeException sex) {
                        trans.Rollback();
                        Common2.LoggedMessage(sex);
                        throw new SimMesException(MesCodes.DBAccessError);
                    }
                    finally {
                        conn.Close();
                    }
                }
            }
        }
        /// <summary>データベースレコードの削除メソッド</summary>
        public static void DeleteRecords(List<TaxRate> list) {
            if (list.Count > 0) {
                using (SqlCeConnection conn = new SqlCeConnection(LocalDbConfig.ConnectionString)) {
                    conn.Open();
                    SqlCeTransaction trans = conn.BeginTransaction();
                    try {
                        SqlCeCommand c = new SqlCeCommand();
                        c.Transaction = trans;
                        c.Connection = conn;
                        foreach (TaxRate d in list) {
                            // Removes the row itself by `ID`; the item's `削除` flag plays no part
                            // here.
                            c.CommandText = $"delete from mtbl税率 where ID={d.ID}";
                            c.ExecuteNonQuery();
                        }
                        trans.Commit();
                    }
                    catch (SqlCeException sex) {
                        trans.Rollback();
                        Common2.LoggedMessage(sex);
                        throw new SimMesException(MesCodes.DBAccessError);
                    }
                    finally {
                        conn.Close();
                    }
                }
            }
        }

        /// <summary>入力データ検証メソッド：追加登録</summary>
        public static bool ValidateInsert(List<TaxRate> list) {
            // Each code is looked up exactly. Any existing row throws `DbcExistCode`, which
            // matches the unique constraint on `税率CD`. The method returns true or throws, never
            // false, and an empty list passes.
            if (list.Count > 0) {
                foreach (TaxRate d in list) {
                    if (SelectRecords(0, d.Key ,true).Count > 0) {
                        throw new SimMesException(MesCodes.DbcExistCode);
                    }
                }
            }
            return true;
        }
        /// <summary>入力データ検証メソッド：変更登録</summary>
        public static bool ValidateUpdate(List<TaxRate> list) {
            if (list.Count > 0) {
                foreach (TaxRate r in list) {
                    // Needs exactly one row with the item's exact code, otherwise it throws
                    // `DbcUnSpecifiedCode`. The check is by code, while `UpdateRecords` then
                    // writes by `ID`.
                    if (SelectRecords(0, r.Key, true).Count != 1) {
                        throw new SimMesException(MesCodes.DbcUnSpecifiedCode);
                    }
                }
            }
            return true;
        }
        /// <summary>入力データ検証メソッド：削除登録</summary>
        public static bool ValidateDelete(List<TaxRate> list) {
            if (list.Count > 0) {
                foreach (TaxRate r in list) {
                    // Uses the same exactly-one-row rule as `ValidateUpdate`, checked by code
                    // before `DeleteRecords` removes rows by `ID`.
                    if (SelectRecords(0, r.Key, true).Count != 1) {
                        throw new SimMesException(MesCodes.DbcUnSpecifiedCode);
                    }
                }
            }
            return true;
        }
    }
}
