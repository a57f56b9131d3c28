/*
 * Stores and reads estimate header rows in the SQL Server Compact table tbl見積. CreateTable builds
 * the table, taking column widths from the key lengths of the service, staff, validity and
 * delivery repositories. The SelectRecords overloads all end in one filter builder, which joins
 * the staff, validity and delivery master tables and maps each row to an Estimate. InsertRecords,
 * UpdateRecords and DeleteRecords each run a whole list inside one transaction, and the first two
 * fill values through SetParameters. The Validate methods look rows up through SelectRecords, and
 * the write methods never call them, so a caller must run them itself.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data.SqlServerCe;

namespace ServiceInfoClient
{
    /// <summary>
    /// 見積（ヘッダ）データ（tbl見積）に対する各種操作を行うクラス
    /// 見積はサービスNO（サービス情報の情報NO）でサービス情報に関連付く
    /// </summary>
    public class EstimateRepository
    {
        #region 定数定義
        /// <summary>
        /// 見積NOの桁数（登録時にこの桁数でゼロ埋め採番）
        /// </summary>
        public const int KeyLength = 10;
        /// <summary>
        /// Width of the 備考 column in CreateTable; values are not trimmed to this length before they
        /// are written.
        /// </summary>
        public const int NoteLength = 1000;
        #endregion

        #region テーブル作成
        /// <summary>
        /// tbl見積テーブルを作成します
        /// </summary>
        public static void CreateTable()
        {
            // The connection lives only for this call, and it is both closed in finally and
            // disposed by using.
            using (var Conn = new SqlCeConnection(LocalDbConfig.ConnectionString))
            {
                try
                {
                    StringBuilder CommandText = new StringBuilder();
                    CommandText.Append("create table tbl見積 ");
                    CommandText.Append("(");
                    CommandText.Append(" ID int IDENTITY not null primary key,");
                    // Each code column takes its width from the owning repository's KeyLength, so
                    // the schema stays in step with those constants only at creation time.
                    CommandText.Append(string.Format("見積NO nvarchar({0}) not null unique,", KeyLength));
                    CommandText.Append(string.Format("サービスNO nvarchar({0}) null,", ServiceInfoRepository.KeyLength));
                    CommandText.Append(string.Format("見積担当者CD nvarchar({0}) null,", StaffTable.KeyLength));
                    CommandText.Append(" 見積日 datetime null,");
                    CommandText.Append(string.Format("見積有効期限CD nvarchar({0}) null,", EstimateValidityRepository.KeyLength));
                    CommandText.Append(" 見積有効期限日 datetime null,");
                    CommandText.Append(string.Format("納期CD nvarchar({0}) null,", DeliveryTimeRepository.KeyLength));
                    CommandText.Append(" 納期日 datetime null,");
                    CommandText.Append(string.Format("備考 nvarchar({0}) null,", NoteLength));
                    // These defaults fill 登録者CD, 登録日, 更新日 and 削除 when an insert leaves them out;
                    // InsertRecords always supplies 登録者CD and relies on the defaults for the other
                    // three.
                    CommandText.Append(" 登録者CD nvarchar(4) not null default '9999',");
                    CommandText.Append(" 登録日 datetime not null default getdate(),");
                    CommandText.Append(" 更新日 datetime not null default getdate(),");
                    CommandText.Append(" 削除 bit not null default 0");
                    CommandText.Append(")");
                    var Command = new SqlCeCommand(CommandText.ToString(), Conn);
                    Conn.Open();
                    Command.ExecuteNonQuery();
                }
                catch (SqlCeException ex)
                {
                    Common2.LoggedMessage(ex);
                    // The SQL error is only logged, and callers receive a generic DBAccessError.
                    // SelectRecords handles errors differently: it swallows them.
                    throw new SimMes.SimMesException(SimMes.MesCodes.DBAccessError);
                }
                finally
                {
                    Conn.Close();
                }
            }
        }
        #endregion
        #region データ処理 -----------------------------------------------------------------
        /// <summary>
        /// tbl見積からレコードを取得します。
        /// </summary>
        public static List<Estimate> SelectRecords()
        {
            // No ID, an empty number and non-strict matching together add no where condition, so
            // this returns every row, deleted ones included.
            return SelectRecords(0, "", false);
        }

        /// <summary>
        /// Keyは見積NO
        /// </summary>
        public static List<Estimate> SelectRecords(int ID = 0, string Key = "", bool Strict = true)
        {
            // Forwards Key as 見積NO. Here Strict defaults to true, while the full overload defaults
            // it to false.
            return SelectRecords(ID, Strict, Key);
        }

        /// <summary>
        /// Every argument left at its default adds no condition, whether that is ID 0, an empty
        /// string or 削除 -1; each supplied value adds one condition, and all conditions must hold
        /// together.
        /// </summary>
        public static List<Estimate> SelectRecords(int ID = 0, bool Strict = false, string 見積NO = "", string サービスNO = "",
            string 見積担当者CD = "", string 見積有効期限CD = "", string 納期CD = "", int 削除 = -1)
        {
            List<Estimate> Recs = new List<Estimate>();
            using (var Conn = new SqlCeConnection(LocalDbConfig.ConnectionString))
            {
                try
                {
                    StringBuilder SQLCmd = new StringBuilder();
                    var Comm = new SqlCeCommand();
                    // Strict removes any % from the value so that like matches the whole string,
                    // while non-strict wraps it for a contains search. For example, "12" becomes
                    // "%12%", which matches both 0000000012 and 0000001200.
                    string Pattern(string v) => Strict ? v.Replace("%", "") : "%" + v + "%";
                    #region SelectレコードSQL文組み立て

                    SQLCmd.Append("select t見積.ID, 見積NO, サービスNO, 見積担当者CD, m見積担当.担当者 as 見積担当者, 見積日, ");
                    SQLCmd.Append("t見積.見積有効期限CD, 見積有効期限, 見積有効期限日, t見積.納期CD, 納期, 納期日, 備考, ");
                    SQLCmd.Append("t見積.登録日, t見積.更新日, t見積.削除 ");
                    SQLCmd.Append("from tbl見積 t見積 ");
                    // Left joins keep estimates whose codes have no master row; the joined names
                    // then come back as DBNull.
                    SQLCmd.Append("left join mtbl担当者 m見積担当 on m見積担当.担当者CD = t見積.見積担当者CD ");
                    SQLCmd.Append("left join mtbl見積有効期限 m見積有効期限 on m見積有効期限.見積有効期限CD = t見積.見積有効期限CD ");
                    SQLCmd.Append("left join mtbl納期 m納期 on m納期.納期CD = t見積.納期CD ");
                    if (ID > 0)
                    {
                        // Before each condition, the code appends whatever
                        // LocalDbConfig.ConcatWhereAnd returns for the SQL built so far.
                        SQLCmd.Append(LocalDbConfig.ConcatWhereAnd(SQLCmd));
                        SQLCmd.Append("t見積.ID=@ID ");
                        Comm.Parameters.AddWithValue("@ID", ID);
                    }
                    if (!string.IsNullOrEmpty(見積NO))
                    {
                        SQLCmd.Append(LocalDbConfig.ConcatWhereAnd(SQLCmd));
                        SQLCmd.Append("見積NO like @No ");
                        Comm.Parameters.AddWithValue("@No", Pattern(見積NO));
                    }
                    if (!string.IsNullOrEmpty(サービスNO))
                    {
                        SQLCmd.Append(LocalDbConfig.ConcatWhereAnd(SQLCmd));
                        SQLCmd.Append("サービスNO like @InfoNo ");
                        Comm.Parameters.AddWithValue("@InfoNo", Pattern(サービスNO));
                    }
                    if (!string.IsNullOrEmpty(見積担当者CD))
                    {
                        SQLCmd.Append(LocalDbConfig.ConcatWhereAnd(SQLCmd));
                        SQLCmd.Append("見積担当者CD like @Staff ");
                        Comm.Parameters.AddWithValue("@Staff", Pattern(見積担当者CD));
                    }
                    if (!string.IsNullOrEmpty(見積有効期限CD))
                    {
                        SQLCmd.Append(LocalDbConfig.ConcatWhereAnd(SQLCmd));
                        SQLCmd.Append("t見積.見積有効期限CD like @Validity ");
                        Comm.Parameters.AddWithValue("@Validity", Pattern(見積有効期限CD));
                    }
                    if (!string.IsNullOrEmpty(納期CD))
                    {
                        SQLCmd.Append(LocalDbConfig.ConcatWhereAnd(SQLCmd));
                        SQLCmd.Append("t見積.納期CD like @Delivery ");
                        Comm.Parameters.AddWithValue("@Delivery", Pattern(納期CD));
                    }
                    // -1 means no filter, while 0 or 1 selects live or flagged rows.
                    if (削除 > -1)
                    {
                        SQLCmd.Append(LocalDbConfig.ConcatWhereAnd(SQLCmd));
                        SQLCmd.Append("t見積.削除=@Del ");
                        Comm.Parameters.AddWithValue("@Del", 削除);
                    }
                    // Numbers are zero-padded to a fixed width, so descending text order is also
                    // descending numeric order, and the newest number comes first.
                    SQLCmd.Append("order by 見積NO desc");
                    #endregion
                    Comm.Connection = Conn;
                    Comm.CommandText = SQLCmd.ToString();
                    Conn.Open();
                    using (SqlCeDataReader Rd = Comm.ExecuteReader())
                    {
                        while (Rd.Read())
                        {
                            Estimate Rec = new Estimate((int)Rd["ID"]);
                            // Formatting with {0} turns DBNull into an empty string, so code and
                            // name fields are never null after a read.
                            Rec.見積NO = string.Format("{0}", Rd["見積NO"]);
                            Rec.情報NO = string.Format("{0}", Rd["サービスNO"]);
                            Rec.見積担当.担当者CD = string.Format("{0}", Rd["見積担当者CD"]);
                            Rec.見積担当.担当者 = string.Format("{0}", Rd["見積担当者"]);
                            // {0:d} gives the current culture's short date, or an empty string
                            // when the column is NULL, so dates go back and forth as text.
                            Rec.見積日 = string.Format("{0:d}", Rd["見積日"]);
                            Rec.見積有効期限CD = string.Format("{0}", Rd["見積有効期限CD"]);
                            Rec.見積有効期限 = string.Format("{0}", Rd["見積有効期限"]);
                            Rec.見積有効期限日 = string.Format("{0:d}", Rd["見積有効期限日"]);
                            Rec.納期CD = string.Format("{0}", Rd["納期CD"]);
                            Rec.納期 = string.Format("{0}", Rd["納期"]);
                            Rec.納期日 = string.Format("{0:d}", Rd["納期日"]);
                            Rec.備考 = string.Format("{0}", Rd["備考"]);
                            // These three columns are declared not null, so a direct cast is used
                            // here and no null handling is needed.
                            Rec.登録日 = (DateTime)Rd["登録日"];
                            Rec.更新日 = (DateTime)Rd["更新日"];
                            Rec.削除 = (bool)Rd["削除"];
                            Recs.Add(Rec);
                        }
                    }
                }
                catch (SqlCeException ex)
                {
                    // The error is logged and swallowed, so the caller gets whatever rows were
                    // read before the failure, possibly none. A failure and an empty result look
                    // the same.
                    Common2.LoggedMessage(ex);
                }
                finally
                {
                    Conn.Close();
                }
            }
            return Recs;
        }

        /// <summary>
        /// 見積の各項目をパラメータにセットします（日付として読めない日付は null）
        /// </summary>
        private static void SetParameters(SqlCeCommand Command, Estimate Rec)
        {
            // Clearing first matters because one command object is reused for every record in the
            // write loops.
            Command.Parameters.Clear();
            // Null strings are stored as empty strings rather than SQL NULL.
            Command.Parameters.AddWithValue("@InfoNo", Rec.情報NO ?? "");
            Command.Parameters.AddWithValue("@Staff", Rec.見積担当.担当者CD ?? "");
            // The cast to object lets ?? choose DBNull.Value when Filter.ToDate gives null, so the
            // column receives SQL NULL.
            Command.Parameters.AddWithValue("@Date", (object)Filter.ToDate(Rec.見積日) ?? DBNull.Value);
            Command.Parameters.AddWithValue("@Validity", Rec.見積有効期限CD ?? "");
            Command.Parameters.AddWithValue("@ValidityDate", (object)Filter.ToDate(Rec.見積有効期限日) ?? DBNull.Value);
            Command.Parameters.AddWithValue("@Delivery", Rec.納期CD ?? "");
            Command.Parameters.AddWithValue("@DeliveryDate", (object)Filter.ToDate(Rec.納期日) ?? DBNull.Value);
            Command.Parameters.AddWithValue("@Note", Rec.備考 ?? "");
        }

        /// <summary>
        /// tbl見積にレコードを追加します。見積NOは採番して呼び出し元のレコードにセットします。
        /// </summary>
        public static bool InsertRecords(List<Estimate> Records)
        {
            bool Result = true;
            // An empty list opens no connection and returns true.
            if (Records.Count > 0)
            {
                using (var Conn = new SqlCeConnection(LocalDbConfig.ConnectionString))
                {
                    Conn.Open();
                    // All records share one transaction, so one failing insert undoes the whole
                    // list.
                    SqlCeTransaction Tran = Conn.BeginTransaction();
                    try
                    {
                        var Command = new SqlCeCommand();
                        Command.Connection = Conn;
                        Command.Transaction = Tran;
                        foreach (Estimate Rec in Records)
                        {
                            // 採番：最大ID+1をKeyLength桁でゼロ埋め
                            Command.Parameters.Clear();
                            // The number comes from the highest ID plus one, and coalesce gives 1
                            // for an empty table. Because this runs inside the transaction after
                            // the earlier inserts, each record in the loop sees a higher maximum.
                            Command.CommandText = "select coalesce(max(ID) + 1, 1) from tbl見積";
                            int no = Int32.Parse(Command.ExecuteScalar().ToString());
                            // For example, a maximum ID of 41 gives 42, which is written as
                            // "0000000042". The number is stored on the caller's object and stays
                            // there even if the transaction is later rolled back.
                            Rec.見積NO = no.ToString(string.Format("d{0}", KeyLength));

                            StringBuilder SQLCmd = new StringBuilder();
                            SQLCmd.Append("insert into tbl見積 (");
                            SQLCmd.Append("見積NO, サービスNO, 見積担当者CD, 見積日, 見積有効期限CD, 見積有効期限日, 納期CD, 納期日, 備考, 登録者CD");
                            SQLCmd.Append(") values (");
                            SQLCmd.Append("@No, @InfoNo, @Staff, @Date, @Validity, @ValidityDate, @Delivery, @DeliveryDate, @Note, @UserCD");
                            SQLCmd.Append(") ");
                            // SetParameters clears the collection, so @No and @UserCD must be
                            // added after it.
                            SetParameters(Command, Rec);
                            Command.Parameters.AddWithValue("@No", Rec.見積NO);
                            // Formatting with {0} turns a null login code into an empty string.
                            // 登録日, 更新日 and 削除 are left to the table defaults.
                            Command.Parameters.AddWithValue("@UserCD", string.Format("{0}", Common2.LoginUserCD));
                            Command.CommandText = SQLCmd.ToString();
                            Command.ExecuteNonQuery();
                        }
                        Tran.Commit();
                    }
                    catch (SqlCeException ex)
                    {
                        // Only SqlCeException is caught here. Other exceptions, such as a failing
                        // Int32.Parse, leave the method without a commit.
                        Tran.Rollback();
                        Common2.LoggedMessage(ex);
                        Result = false;
                        // Because of this throw, a failure never comes back as a false return, and
                        // callers see it as a SimMesException.
                        throw new SimMes.SimMesException(SimMes.MesCodes.DBAccessError);
                    }
                    finally
                    {
                        Conn.Close();
                    }
                }
            }
            return Result;
        }

        /// <summary>
        /// tbl見積のレコードを更新します。見積NOは変更しません。
        /// </summary>
        public static bool UpdateRecords(List<Estimate> Records)
        {
            bool Result = true;
            if (Records.Count > 0)
            {
                using (var Conn = new SqlCeConnection(LocalDbConfig.ConnectionString))
                {
                    Conn.Open();
                    SqlCeTransaction Tran = Conn.BeginTransaction();
                    try
                    {
                        var Command = new SqlCeCommand();
                        Command.Connection = Conn;
                        Command.Transaction = Tran;
                        foreach (Estimate Rec in Records)
                        {
                            StringBuilder SQLCmd = new StringBuilder();
                            SQLCmd.Append("update tbl見積 set ");
                            SQLCmd.Append("サービスNO=@InfoNo, 見積担当者CD=@Staff, 見積日=@Date, 見積有効期限CD=@Validity, ");
                            SQLCmd.Append("見積有効期限日=@ValidityDate, 納期CD=@Delivery, 納期日=@DeliveryDate, 備考=@Note, ");
                            SQLCmd.Append("更新日=getdate(), ");
                            SQLCmd.Append("削除=@Del ");
                            // Rows are matched by ID, not by 見積NO. The number, 登録者CD and 登録日 are
                            // never changed, and 更新日 is always reset to the database's current
                            // time.
                            SQLCmd.Append("where ID=@ID");
                            SetParameters(Command, Rec);
                            // Writing the 削除 flag from the record is how an update marks a row as
                            // deleted or restores it.
                            Command.Parameters.AddWithValue("@Del", Rec.削除);
                            Command.Parameters.AddWithValue("@ID", Rec.ID);
                            Command.CommandText = SQLCmd.ToString();
                            Command.ExecuteNonQuery();
                        }
                        Tran.Commit();
                    }
                    catch (SqlCeException ex)
                    {
                        Tran.Rollback();
                        Common2.LoggedMessage(ex);
                        Result = false;
                        throw new SimMes.SimMesException(SimMes.MesCodes.DBAccessError);
                    }
                    finally
                    {
                        Conn.Close();
                    }
                }
            }
            return Result;
        }

        /// <summary>
        /// tbl見積からレコードを削除します。
        /// </summary>
        public static bool DeleteRecords(List<Estimate> Records)
        {
            bool Result = true;
            if (Records.Count > 0)
            {
                using (var Conn = new SqlCeConnection(LocalDbConfig.ConnectionString))
                {
                    Conn.Open();
                    SqlCeTransaction Tran = Conn.BeginTransaction();
                    try
                    {
                        var Command = new SqlCeCommand();
                        Command.Connection = Conn;
                        Command.Transaction = Tran;
                        foreach (Estimate Rec in Records)
                        {
                            // This removes the row outright, unlike the 削除 flag set through
                            // UpdateRecords, and the deletes for the whole list commit or roll
                            // back together.
                            Command.CommandText = "delete from tbl見積 where ID=@ID";
                            Command.Parameters.Clear();
                            Command.Parameters.AddWithValue("@ID", Rec.ID);
                            Command.ExecuteNonQuery();
                        }
                        Tran.Commit();
                    }
                    catch (SqlCeException ex)
                    {
                        Tran.Rollback();
                        Common2.LoggedMessage(ex);
                        Result = false;
                        throw new SimMes.SimMesException(SimMes.MesCodes.DBAccessError);
                    }
                    finally
                    {
                        Conn.Close();
                    }
                }
            }
            return Result;
        }

        #endregion
        #region チェック処理 -------------------------------------------------------------
        /// <summary>
        ///  Insertチェック（見積NOの指定があり、既に存在する場合はエラー）
        /// </summary>
        public static bool ValidateInsert(List<Estimate> Records)
        {
            bool Result = true;
            if (Records.Count > 0)
            {
                foreach (Estimate Rec in Records)
                {
                    // An empty number skips the check. Otherwise a strict lookup finds any row
                    // with the same 見積NO, including rows flagged as deleted.
                    if (!string.IsNullOrEmpty(Rec.見積NO) && SelectRecords(0, Rec.見積NO, true).Count > 0) throw new SimMes.SimMesException(SimMes.MesCodes.DbcExistCode);
                }
            }
            return Result;
        }

        /// <summary>
        /// Updateチェック
        /// </summary>
        public static bool ValidateUpdate(List<Estimate> Records)
        {
            bool Result = true;
            if (Records.Count > 0)
            {
                foreach (Estimate Rec in Records)
                {
                    // Exactly one strict match is required. An empty 見積NO adds no filter, so the
                    // count becomes the row count of the whole table. A swallowed read error
                    // yields zero rows and also ends in this exception.
                    if (SelectRecords(0, Rec.見積NO, true).Count != 1) throw new SimMes.SimMesException(SimMes.MesCodes.DbcUnSpecifiedCode);
                }
            }
            return Result;
        }

        /// <summary>
        /// Deleteチェック（明細が残る見積は削除不可）
        /// </summary>
        public static bool ValidateDelete(List<Estimate> Records)
        {
            bool Result = true;
            if (Records.Count > 0)
            {
                foreach (Estimate Rec in Records)
                {
                    // Any detail row that EstimateDetailRepository returns for this 見積NO blocks
                    // the delete of the whole list, and no record is checked after the first
                    // failure.
                    if (EstimateDetailRepository.SelectRecords(Strict: true, 見積NO: Rec.見積NO).Count > 0) throw new SimMes.SimMesException(SimMes.MesCodes.RecordDependencyError);
                }
            }
            return Result;
        }
        #endregion
    }
}
