/*
 * Maps rows of the SQL Server Compact table mtbl見積有効期限 to EstimateValidity objects and back,
 * pairing each four-character code with its display text. EstimateValidityRepository creates the
 * table with seven seeded rows and reads rows through one filtered query that every SelectRecords
 * overload ends in. It writes lists of records inside one transaction per call. Each method opens
 * and closes its own connection from LocalDbConfig.ConnectionString, so calls share no connection
 * state. The Validate methods throw SimMesException on a rule violation, and the write methods do
 * not call them, so a caller that wants the checks must run them first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data.SqlServerCe;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace ServiceInfoClient
{
    /// <summary>
    /// One row of the table. Key and Value expose the code and its text under generic names, and
    /// IndexOf and Match compare on Key.
    /// </summary>
    public class EstimateValidity : ServiceInfoClient.IKeyValue
    {
        /// <summary>
        /// Stays -1 unless the record is built through the int constructor from a database row.
        /// UpdateRecords and DeleteRecords find rows by this value, while InsertRecords ignores it
        /// because the column is an identity.
        /// </summary>
        public int ID { get; private set; }
        public string 見積有効期限CD { get; set; }
        public string 見積有効期限 { get; set; }
        public string 登録者CD { get; set; }
        public string 登録者 { get; set; }
        public DateTime 登録日 { get; set; }
        public DateTime 更新日 { get; set; }
        public bool 削除 { get; set; }

        public string Key { get { return 見積有効期限CD; } set { 見積有効期限CD = value; } }
        public string Value { get { return 見積有効期限; } set { 見積有効期限 = value; } }
        /// <summary>
        /// Both methods return the same strings as the Key and Value properties.
        /// </summary>
        public string Keys() { return this.Key; }
        public string Values() { return this.Value; }

        /// <summary>
        /// Defaults give empty strings and the current time, so a new record carries no null text.
        /// These timestamps are not sent on insert, where the table's getdate() defaults apply
        /// instead.
        /// </summary>
        public EstimateValidity()
        {
            this.ID = -1;
            this.見積有効期限CD = string.Empty;
            this.見積有効期限 = string.Empty;
            this.登録者CD = string.Empty;
            this.登録者 = string.Empty;
            this.登録日 = DateTime.Now;
            this.更新日 = DateTime.Now;
            this.削除 = false;
        }

        public EstimateValidity(int id) : this() { this.ID = id; }

        /// <summary>
        /// Linear search for the first record whose Key equals s, using ordinal string equality;
        /// returns its index or -1. For a null list, list?.Count is null, so the comparison is
        /// false and the loop never runs. The final check then compares i with 0 and yields -1, as
        /// it does for an empty list. Example: with keys 0001 and 0002 and s = 0002, the loop stops
        /// at i = 1.
        /// </summary>
        public static int IndexOf(List<EstimateValidity> list, string s)
        {
            int i = 0;
            while ((i < list?.Count) && (list[i].Key != s)) i++;
            if (i == (list?.Count ?? 0)) i = -1;
            return i;
        }

        /// <summary>
        /// Returns the first record with the given key, or null when IndexOf finds none, including
        /// for a null or empty list.
        /// </summary>
        public static EstimateValidity Match(List<EstimateValidity> list, string s)
        {
            int i = IndexOf(list, s);
            if (i > -1) return list[i]; else return null;
        }
    }

    public class EstimateValidityRepository
    {
        /// <summary>
        /// Column widths used when the table is created. KeyLength also sizes 登録者CD, so codes hold
        /// up to four characters and texts up to fifty.
        /// </summary>
        public const int KeyLength = 4;
        public const int ValueLength = 50;

        //***************************************************************************************
        //
        //      データベースアクセスメソッド
        //
        //***************************************************************************************

        /// <summary>
        /// テーブル見積有効期限を作成する
        /// </summary>
        public static void CreateTable()
        {
            // If the create statement or a seed insert fails (for example because the table
            // already exists), the SqlCeException is logged and a SimMesException with
            // DBAccessError is thrown.
            using (SqlCeConnection cn = new SqlCeConnection(LocalDbConfig.ConnectionString))
            {
                try
                {
                    StringBuilder sb = new StringBuilder();
                    sb.Append("create table mtbl見積有効期限 ");
                    sb.Append("(");
                    sb.Append(" ID int IDENTITY not null primary key,");
                    sb.Append(string.Format("見積有効期限CD nvarchar({0}) not null unique,", KeyLength));
                    sb.Append(string.Format("見積有効期限 nvarchar({0}) not null,", ValueLength));
                    sb.Append(string.Format("登録者CD nvarchar({0}) not null default '9999',", KeyLength));
                    sb.Append(" 登録日 datetime not null default getdate(),");
                    sb.Append(" 更新日 datetime not null default getdate(),");
                    sb.Append(" 削除 bit not null default 0");
                    sb.Append(")");

                    // One command object is reused. After the create statement runs, only
                    // CommandText changes for each of the seven seed rows, which take 登録者CD, dates
                    // and 削除 from the column defaults. Code 9999 is the row that ValidateUpdate
                    // and ValidateDelete refuse to touch.
                    SqlCeCommand cm = new SqlCeCommand(sb.ToString(), cn);
                    cn.Open();
                    cm.ExecuteNonQuery();

                    //システム予約レコード
                    cm.CommandText = "insert into mtbl見積有効期限 (見積有効期限CD,見積有効期限) values ('0001','見積提出後1週間')";
                    cm.ExecuteNonQuery();
                    cm.CommandText = "insert into mtbl見積有効期限 (見積有効期限CD,見積有効期限) values ('0002','見積提出後2週間')";
                    cm.ExecuteNonQuery();
                    cm.CommandText = "insert into mtbl見積有効期限 (見積有効期限CD,見積有効期限) values ('0003','見積提出後3週間')";
                    cm.ExecuteNonQuery();
                    cm.CommandText = "insert into mtbl見積有効期限 (見積有効期限CD,見積有効期限) values ('0004','見積提出後1か月')";
                    cm.ExecuteNonQuery();
                    cm.CommandText = "insert into mtbl見積有効期限 (見積有効期限CD,見積有効期限) values ('0005','見積提出後2か月')";
                    cm.ExecuteNonQuery();
                    cm.CommandText = "insert into mtbl見積有効期限 (見積有効期限CD,見積有効期限) values ('0006','見積提出後3か月')";
                    cm.ExecuteNonQuery();
                    cm.CommandText = "insert into mtbl見積有効期限 (見積有効期限CD,見積有効期限) values ('9999','指定日')";
                    cm.ExecuteNonQuery();


                }
                catch (SqlCeException ex)
                {
                    Common2.LoggedMessage(ex);
                    throw new SimMes.SimMesException(SimMes.MesCodes.DBAccessError);
                }
                finally
                {
                    cn.Close();
                }
            }
        }


        /// <summary>
        /// 見積有効期限レコードをすべて取得する
        /// </summary>
        public static List<EstimateValidity> SelectRecords()
        {
            // The positional arguments (0, "", "", false) resolve to the Key/Value overload. That
            // gives a non-strict query with no filters, which returns every row, deleted ones
            // included.
            return SelectRecords(0, "", "", false);
        }

        /// <summary>
        /// 見積有効期限レコードを取得する
        /// </summary>
        /// <param name="ID"></param>
        /// <param name="Key"></param>
        /// <param name="Value"></param>
        /// <param name="Strict"></param>
        public static List<EstimateValidity> SelectRecords(int ID = 0, string Key = "", string Value = "", bool Strict = true)
        {
            // Maps Key and Value onto the column-named parameters and leaves 削除 at -1. This
            // overload's own Strict default is true, so a call such as SelectRecords(Key: x)
            // matches x exactly, unlike the parameterless overload.
            return SelectRecords(ID: ID, Strict: Strict, 見積有効期限CD: Key, 見積有効期限: Value);
        }


        /// <summary>
        /// 見積有効期限レコードを取得する
        /// </summary>
        /// <param name="ID"></param>
        /// <param name="Strict"></param>
        /// <param name="見積有効期限CD"></param>
        /// <param name="見積有効期限"></param>
        /// <param name="削除"></param>
        public static List<EstimateValidity> SelectRecords(
            int ID = 0,
            bool Strict = false,
            string 見積有効期限CD = "",
            string 見積有効期限 = "",
            int 削除 = -1
            )
        {
            List<EstimateValidity> dest = new List<EstimateValidity>();

            using (SqlCeConnection cn = new SqlCeConnection(LocalDbConfig.ConnectionString))
            {
                try
                {
                    List<SqlCeParameter> prms = new List<SqlCeParameter>();
                    StringBuilder sb = new StringBuilder();
                    sb.Append("select m見積有効期限.ID, 見積有効期限CD, 見積有効期限, ");
                    sb.Append("m見積有効期限.登録者CD, 担当者 as 登録者, ");
                    sb.Append("m見積有効期限.登録日, m見積有効期限.更新日, m見積有効期限.削除 ");
                    sb.Append("from mtbl見積有効期限 m見積有効期限 ");
                    sb.Append("left join mtbl担当者 m担当者 on m見積有効期限.登録者CD = m担当者.担当者CD ");

                    // Each filter is added only when its argument is set: ID above 0, a non-empty
                    // code or text, or 削除 of 0 or 1 (-1 means either). The result of
                    // LocalDbConfig.ConcatWhereAnd is appended before each condition to join it to
                    // the text built so far.
                    if (ID > 0)
                    {
                        sb.Append(LocalDbConfig.ConcatWhereAnd(sb));
                        sb.Append(string.Format("m見積有効期限.ID={0} ", ID));
                    }
                    if (!string.IsNullOrEmpty(見積有効期限CD))
                    {
                        sb.Append(LocalDbConfig.ConcatWhereAnd(sb));
                        sb.Append("見積有効期限CD like @Key ");
                        // Non-strict mode wraps the value in % so LIKE matches any substring: Key
                        // 000 becomes %000% and matches 0001 to 0006 but not 9999. Strict mode
                        // passes the value unchanged, so LIKE acts as equality unless the value
                        // itself holds wildcards.
                        prms.Add(new SqlCeParameter("@Key", Strict ? 見積有効期限CD : "%" + 見積有効期限CD + "%"));
                    }
                    if (!string.IsNullOrEmpty(見積有効期限))
                    {
                        sb.Append(LocalDbConfig.ConcatWhereAnd(sb));
                        sb.Append("見積有効期限 like @Value ");
                        prms.Add(new SqlCeParameter("@Value", Strict ? 見積有効期限 : "%" + 見積有効期限 + "%"));
                    }
                    if (削除 > -1)
                    {
                        sb.Append(LocalDbConfig.ConcatWhereAnd(sb));
                        sb.Append(string.Format("m見積有効期限.削除={0} ", 削除));
                    }
                    sb.Append("order by 見積有効期限CD");

                    SqlCeCommand cm = new SqlCeCommand();
                    cm.Connection = cn;
                    // In strict mode any % in the SQL text is removed. The non-strict wildcards
                    // live only in the parameter values, which this replace does not touch.
                    cm.CommandText = (Strict) ? sb.Replace("%", "").ToString() : sb.ToString();
                    foreach (SqlCeParameter prm in prms)
                    {
                        cm.Parameters.Add(prm);
                    }

                    cn.Open();
                    using (SqlCeDataReader dr = cm.ExecuteReader())
                    {
                        while (dr.Read())
                        {
                            // string.Format turns DBNull into an empty string, so a 登録者CD with no
                            // matching 担当者 row gives an empty 登録者 rather than null. The date and
                            // bit columns are declared not null, so the direct casts expect
                            // values.
                            EstimateValidity rec = new EstimateValidity((int)dr["ID"]);
                            rec.見積有効期限CD = string.Format("{0}", dr["見積有効期限CD"]);
                            rec.見積有効期限 = string.Format("{0}", dr["見積有効期限"]);
                            rec.登録者CD = string.Format("{0}", dr["登録者CD"]);
                            rec.登録者 = string.Format("{0}", dr["登録者"]);
                            rec.登録日 = (DateTime)dr["登録日"];
                            rec.更新日 = (DateTime)dr["更新日"];
                            rec.削除 = (bool)dr["削除"];
                            dest.Add(rec);
                        }
                    }
                }
                catch (SqlCeException ex)
                {
                    // The error is logged and not rethrown, so the caller receives the rows read
                    // before the failure, often an empty list.
                    Common2.LoggedMessage(ex);
                }
                finally
                {
                    cn.Close();
                }
            }
            return dest;
        }

        /// <summary>
        /// 見積有効期限テーブルにレコードをインサートする
        /// </summary>
        /// <param name="Records">インサート対象の見積有効期限レコードのリスト</param>
        public static bool InsertRecords(List<EstimateValidity> Records)
        {
            // An empty list returns true without opening a connection. Otherwise all rows are
            // inserted in one transaction: they all commit, or on a SqlCeException they are all
            // rolled back, the error is logged and SimMesException is thrown. ID, dates and 削除
            // come from column defaults, and 登録者CD is the logged-in user code.
            bool result = true;
            if (Records.Count > 0)
            {
                using (SqlCeConnection cn = new SqlCeConnection(LocalDbConfig.ConnectionString))
                {
                    cn.Open();
                    SqlCeTransaction tx = cn.BeginTransaction();
                    try
                    {
                        SqlCeCommand cm = new SqlCeCommand();
                        cm.Connection = cn;
                        cm.Transaction = tx;
                        foreach (EstimateValidity Rec in Records)
                        {
                            StringBuilder sb = new StringBuilder();
                            sb.Append("insert into mtbl見積有効期限 (");
                            sb.Append("見積有効期限CD,見積有効期限,登録者CD");
                            sb.Append(") values(");

                            sb.Append("@Key, ");
                            sb.Append("@Value, ");
                            sb.Append("@User");
                            sb.Append(") ");
                            cm.CommandText = sb.ToString();
                            // The command is reused, so its parameters are cleared on each pass. A
                            // null code or text is sent as DBNull.
                            cm.Parameters.Clear();
                            cm.Parameters.Add(new SqlCeParameter("@Key", (object)Rec.見積有効期限CD ?? DBNull.Value));
                            cm.Parameters.Add(new SqlCeParameter("@Value", (object)Rec.見積有効期限 ?? DBNull.Value));
                            cm.Parameters.Add(new SqlCeParameter("@User", string.Format("{0}", Common2.LoginUserCD)));
                            cm.ExecuteNonQuery();
                        }
                        tx.Commit();
                    }
                    catch (SqlCeException ex)
                    {
                        tx.Rollback();
                        Common2.LoggedMessage(ex);
                        result = false;
                        throw new SimMes.SimMesException(SimMes.MesCodes.DBAccessError);
                    }
                    finally
                    {
                        cn.Close();
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// 見積有効期限レコードを更新する
        /// </summary>
        /// <param name="Records">更新対象の見積有効期限レコードのリスト</param>
        public static bool UpdateRecords(List<EstimateValidity> Records)
        {
            // Rewrites the code, text and delete flag of each row matched by ID and stamps 更新日
            // with the database time, leaving 登録者CD and 登録日 as they were. A record whose ID
            // matches no row updates nothing and raises no error. Transaction and error handling
            // are the same as in InsertRecords.
            bool result = true;
            if (Records.Count > 0)
            {
                using (SqlCeConnection cn = new SqlCeConnection(LocalDbConfig.ConnectionString))
                {
                    cn.Open();
                    SqlCeTransaction tx = cn.BeginTransaction();
                    try
                    {
                        SqlCeCommand cm = new SqlCeCommand();
                        cm.Connection = cn;
                        cm.Transaction = tx;
                        foreach (EstimateValidity Rec in Records)
                        {
                            StringBuilder sb = new StringBuilder();
                            sb.Append("update mtbl見積有効期限 set ");
                            sb.Append("見積有効期限CD=@Key, ");
                            sb.Append("見積有効期限=@Value, ");
                            sb.Append("更新日=getdate(), ");
                            // The flag comes from Common2.BoolToInt and ID is an int, so both are
                            // formatted into the SQL text rather than passed as parameters.
                            sb.Append(string.Format("削除={0} ", Common2.BoolToInt(Rec.削除)));
                            sb.Append(string.Format("where ID={0}", Rec.ID));

                            cm.CommandText = sb.ToString();
                            cm.Parameters.Clear();
                            cm.Parameters.Add(new SqlCeParameter("@Key", (object)Rec.見積有効期限CD ?? DBNull.Value));
                            cm.Parameters.Add(new SqlCeParameter("@Value", (object)Rec.見積有効期限 ?? DBNull.Value));
                            cm.ExecuteNonQuery();
                        }
                        tx.Commit();
                        result = true;
                    }
                    catch (SqlCeException ex)
                    {
                        tx.Rollback();
                        Common2.LoggedMessage(ex);
                        result = false;
                        throw new SimMes.SimMesException(SimMes.MesCodes.DBAccessError);
                    }
                    finally
                    {
                        cn.Close();
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// 見積有効期限レコードを削除する
        /// </summary>
        /// <param name="Records">削除対象の見積有効期限レコードのリスト</param>
        public static bool DeleteRecords(List<EstimateValidity> Records)
        {
            // Removes rows by ID in one transaction, deleting them outright rather than setting
            // 削除. An ID that matches nothing deletes nothing. Running ValidateDelete first keeps
            // code 9999 and codes still used by estimates.
            bool result = true;
            if (Records.Count > 0)
            {
                using (SqlCeConnection cn = new SqlCeConnection(LocalDbConfig.ConnectionString))
                {
                    cn.Open();
                    SqlCeTransaction tx = cn.BeginTransaction();
                    try
                    {
                        SqlCeCommand cm = new SqlCeCommand();
                        cm.Connection = cn;
                        cm.Transaction = tx;
                        foreach (EstimateValidity Rec in Records)
                        {
                            cm.CommandText = string.Format("delete from mtbl見積有効期限 where ID={0};", Rec.ID);
                            cm.ExecuteNonQuery();
                        }
                        tx.Commit();
                    }
                    catch (SqlCeException ex)
                    {
                        tx.Rollback();
                        Common2.LoggedMessage(ex);
                        result = false;
                        throw new SimMes.SimMesException(SimMes.MesCodes.DBAccessError);
                    }
                    finally
                    {
                        cn.Close();
                    }
                }
            }
            return result;
        }


        //***************************************************************************************
        //
        //      データ検証メソッド
        //
        //***************************************************************************************

        /// <summary>
        /// インサート用レコードセットを検証する
        /// </summary>
        /// <param name="Records"></param>
        public static bool ValidateInsert(List<EstimateValidity> Records)
        {
            // Throws DbcExistCode on the first record whose code is already in the table.
            // SelectRecords(Key: ...) resolves to the strict overload, so only an exact match
            // counts, and deleted rows count too. An empty Key adds no filter, so it fails
            // whenever the table has any row. Each record is checked only against the table, and
            // true is returned otherwise, including for an empty list.
            bool ret = true;
            if (Records.Count > 0)
            {
                foreach (EstimateValidity Rec in Records)
                {
                    if (SelectRecords(Key: Rec.Key).Count > 0)
                    {
                        throw new SimMes.SimMesException(SimMes.MesCodes.DbcExistCode);
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// アップデート用レコードセットを検証する
        /// </summary>
        /// <param name="Records"></param>
        public static bool ValidateUpdate(List<EstimateValidity> Records)
        {
            // Rejects the reserved code 9999 with RecordSystemCodeError, then requires exactly one
            // row with the record's code, otherwise DbcUnSpecifiedCode. The lookup uses the
            // record's new Key, not its ID, so changing a code to one not yet in the table fails
            // this check.
            bool ret = true;
            if (Records.Count > 0)
            {
                foreach (EstimateValidity Rec in Records)
                {
                    if (Rec.Key == "9999")
                    {
                        throw new SimMes.SimMesException(SimMes.MesCodes.RecordSystemCodeError);
                    }
                    if (SelectRecords(Key: Rec.Key).Count != 1)
                    {
                        throw new SimMes.SimMesException(SimMes.MesCodes.DbcUnSpecifiedCode);
                    }
                }
            }
            return ret;
        }


        /// <summary>
        /// デリート用レコードセットを検証する
        /// </summary>
        /// <param name="Records"></param>
        public static bool ValidateDelete(List<EstimateValidity> Records)
        {
            // Rejects 9999, then asks EstimateRepository for estimates with this code using Strict
            // true. It throws RecordDependencyError when any are returned, so only unused codes
            // pass on to DeleteRecords.
            bool ret = true;
            if (Records.Count > 0)
            {
                foreach (EstimateValidity Rec in Records)
                {
                    if (Rec.Key == "9999")
                    {
                        throw new SimMes.SimMesException(SimMes.MesCodes.RecordSystemCodeError);
                    }

                    if (EstimateRepository.SelectRecords(見積有効期限CD: Rec.Key, Strict: true).Count > 0)
                    {
                        throw new SimMes.SimMesException(SimMes.MesCodes.RecordDependencyError);
                    }
                }
            }
            return ret;
        }
    }
}
