/*
 * Reads and writes the partner master table mtbl取引先 in a local SQL Server Compact database,
 * opening a new connection for each call. CreateTable builds the table. The SelectRecords
 * overloads all lead to one query that joins lookup tables for display names and filters by ID,
 * code, name and delete flag. InsertRecords, UpdateRecords and DeleteRecords each run a whole list
 * in one transaction, and roll back and throw a SimMesException on a database error. The Validate
 * methods check a list against existing rows, or against service info rows for deletes, and report
 * a problem by throwing rather than by their return value.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data.SqlServerCe;

namespace ServiceInfoClient
{
    /// <summary>
    /// 取引先データ（mtbl取引先）に対する各種操作（CRUD）を行うクラス
    /// </summary>
    public class TradingPartnerRepository
    {
        #region 定数定義
        /// <summary>
        /// 取引先CDの最大桁数（サービス情報の得意先CD等と同じ）
        /// </summary>
        public const int KeyLength = ServiceInfoRepository.KeyLength;

        /// <summary>
        /// 取引先名の最大桁数
        /// </summary>
        public const int ValueLength = 50;
        #endregion

        #region テーブル作成
        /// <summary>
        /// mtbl取引先テーブルを作成します
        /// </summary>
        public static void CreateTable()
        {
            // CreateTable runs one DDL statement. If it fails, for example because the table
            // already exists, the SqlCeException is logged and replaced by a SimMesException with
            // DBAccessError.
            using (var Conn = new SqlCeConnection(LocalDbConfig.ConnectionString))
            {
                try
                {
                    StringBuilder CommandText = new StringBuilder();
                    CommandText.Append("create table mtbl取引先 ");
                    CommandText.Append("(");
                    CommandText.Append(" ID int IDENTITY not null primary key,");
                    // The code column takes its width from ServiceInfoRepository.KeyLength, so it
                    // is as wide as the codes that repository uses. Because the column is unique,
                    // a second row with the same code fails on insert or update.
                    CommandText.Append(string.Format("取引先CD nvarchar({0}) not null unique,", KeyLength));
                    CommandText.Append(string.Format("取引先 nvarchar({0}) not null,", ValueLength));
                    CommandText.Append(" 取引先部署 nvarchar(100) null,");
                    CommandText.Append(" 取引先担当者 nvarchar(20) null,");
                    CommandText.Append(" 取引先ZIP nvarchar(8) null,");
                    CommandText.Append(" 取引先住所1 nvarchar(50) null,");
                    CommandText.Append(" 取引先住所2 nvarchar(50) null,");
                    CommandText.Append(" 取引先TEL nvarchar(16) null,");
                    CommandText.Append(" 取引先FAX nvarchar(16) null,");
                    CommandText.Append(" 得意先 bit not null default 0,");
                    CommandText.Append(" 請求先 bit not null default 0,");
                    CommandText.Append(" 納品先 bit not null default 0,");
                    CommandText.Append(" 仕入先 bit not null default 0,");
                    CommandText.Append(" 支払先 bit not null default 0,");
                    CommandText.Append(" 納期CD nvarchar(4) null,");
                    CommandText.Append(" 支払期限CD nvarchar(2) null,");
                    CommandText.Append(" 支払方法CD nvarchar(2) null,");
                    CommandText.Append(" 課税単位CD nvarchar(2) null,");
                    CommandText.Append(" 税端数処理CD nvarchar(2) null,");
                    // The role flags, registrar, both dates and the delete flag have column
                    // defaults. InsertRecords leaves 登録日, 更新日 and 削除 out of its column list, so
                    // these defaults fill them.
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
        /// mtbl取引先からレコードを取得します。
        /// </summary>
        public static List<TradingPartner> SelectRecords()
        {
            // The arguments match the (int, string, string, bool) overload exactly. The result is
            // every row, deleted or not, with non-strict matching and no filters.
            return SelectRecords(0, "", "", false);
        }

        /// <summary>
        /// Maps Key to the code filter and Value to the name filter, and passes -1 for the delete
        /// flag so no delete filter is applied. ValidateInsert and ValidateUpdate call this
        /// overload with Strict true to look up a code exactly.
        /// </summary>
        public static List<TradingPartner> SelectRecords(int ID = 0, string Key = "", string Value = "", bool Strict = true)
        {
            return SelectRecords(ID, Strict, Key, Value, -1);
        }

        /// <summary>
        /// Every filter is optional. ID counts only above 0, code and name only when non-empty, and
        /// 削除 only when it is 0 or above, so -1 means either state. Strict true matches the whole
        /// value; false wraps the text in % for a substring search, so 取引先CD "12" matches both
        /// "0012" and "1203".
        /// </summary>
        public static List<TradingPartner> SelectRecords(int ID = 0, bool Strict = false
                     , string 取引先CD = "", string 取引先 = "", int 削除 = -1)
        {
            // Recs is returned even when the query fails, so callers get an empty or partial list
            // rather than an exception.
            List<TradingPartner> Recs = new List<TradingPartner>();
            using (var Conn = new SqlCeConnection(LocalDbConfig.ConnectionString))
            {
                try
                {
                    StringBuilder SQLCmd = new StringBuilder();
                    var Comm = new SqlCeCommand();
                    #region SelectレコードSQL文組み立て

                    // The lookup names (納期, 支払期限 and the rest) and the registrar name come from
                    // the left joins below. A partner whose codes have no match still appears,
                    // with those names empty.
                    SQLCmd.Append("select m取引先.ID, 取引先CD, 取引先, 取引先部署, 取引先担当者, ");
                    SQLCmd.Append("取引先ZIP, 取引先住所1, 取引先住所2, 取引先TEL, 取引先FAX, ");
                    SQLCmd.Append("得意先, 請求先, 納品先, 仕入先, 支払先, ");
                    SQLCmd.Append("m取引先.納期CD, 納期, m取引先.支払期限CD, 支払期限, m取引先.支払方法CD, 支払方法, ");
                    SQLCmd.Append("m取引先.課税単位CD, 課税単位, m取引先.税端数処理CD, 税端数処理, ");
                    SQLCmd.Append("m取引先.登録者CD, m担当者.担当者 as 登録者, ");
                    SQLCmd.Append("m取引先.登録日, m取引先.更新日, m取引先.削除 ");
                    SQLCmd.Append("from mtbl取引先 m取引先 ");
                    SQLCmd.Append("left join mtbl担当者 m担当者 on m取引先.登録者CD = m担当者.担当者CD ");
                    SQLCmd.Append("left join mtbl納期 m納期 on m取引先.納期CD = m納期.納期CD ");
                    SQLCmd.Append("left join mtbl支払期限 m支払期限 on m取引先.支払期限CD = m支払期限.支払期限CD ");
                    SQLCmd.Append("left join mtbl支払方法 m支払方法 on m取引先.支払方法CD = m支払方法.支払方法CD ");
                    SQLCmd.Append("left join stbl課税単位 s課税単位 on m取引先.課税単位CD = s課税単位.課税単位CD ");
                    SQLCmd.Append("left join stbl税端数処理 s税端数処理 on m取引先.税端数処理CD = s税端数処理.税端数処理CD ");
                    // Each condition is prefixed with the text LocalDbConfig.ConcatWhereAnd
                    // returns for the SQL built so far. The values travel as parameters, not in
                    // the SQL text.
                    if (ID > 0)
                    {
                        SQLCmd.Append(LocalDbConfig.ConcatWhereAnd(SQLCmd));
                        SQLCmd.Append("m取引先.ID=@ID ");
                        Comm.Parameters.AddWithValue("@ID", ID);
                    }
                    if (!string.IsNullOrEmpty(取引先CD))
                    {
                        SQLCmd.Append(LocalDbConfig.ConcatWhereAnd(SQLCmd));
                        SQLCmd.Append("取引先CD like @Code ");
                        // In strict mode every % in the input is removed so the pattern cannot
                        // widen the match. Otherwise the input is wrapped in % on both sides.
                        Comm.Parameters.AddWithValue("@Code", Strict ? 取引先CD.Replace("%", "") : "%" + 取引先CD + "%");
                    }
                    if (!string.IsNullOrEmpty(取引先))
                    {
                        SQLCmd.Append(LocalDbConfig.ConcatWhereAnd(SQLCmd));
                        SQLCmd.Append("取引先 like @Name ");
                        Comm.Parameters.AddWithValue("@Name", Strict ? 取引先.Replace("%", "") : "%" + 取引先 + "%");
                    }
                    // 削除 is compared as a number against the bit column: 0 selects live rows and 1
                    // selects deleted rows.
                    if (削除 > -1)
                    {
                        SQLCmd.Append(LocalDbConfig.ConcatWhereAnd(SQLCmd));
                        SQLCmd.Append("m取引先.削除=@Del ");
                        Comm.Parameters.AddWithValue("@Del", 削除);
                    }
                    SQLCmd.Append("order by 取引先CD");
                    #endregion
                    Comm.Connection = Conn;
                    // In strict mode % is also stripped from the assembled SQL text itself. This
                    // replace does not touch the parameter values set above.
                    Comm.CommandText = (Strict) ? SQLCmd.Replace("%", "").ToString() : SQLCmd.ToString();
                    Conn.Open();
                    using (SqlCeDataReader Rd = Comm.ExecuteReader())
                    {
                        while (Rd.Read())
                        {
                            TradingPartner Rec = new TradingPartner((int)Rd["ID"]);
                            // string.Format turns DBNull into an empty string. Nullable text
                            // columns and unmatched lookups therefore come back as "" instead of
                            // failing a cast.
                            Rec.取引先CD = string.Format("{0}", Rd["取引先CD"]);
                            Rec.取引先 = string.Format("{0}", Rd["取引先"]);
                            Rec.取引先部署 = string.Format("{0}", Rd["取引先部署"]);
                            Rec.取引先担当者 = string.Format("{0}", Rd["取引先担当者"]);
                            Rec.取引先ZIP = string.Format("{0}", Rd["取引先ZIP"]);
                            Rec.取引先住所1 = string.Format("{0}", Rd["取引先住所1"]);
                            Rec.取引先住所2 = string.Format("{0}", Rd["取引先住所2"]);
                            Rec.取引先TEL = string.Format("{0}", Rd["取引先TEL"]);
                            Rec.取引先FAX = string.Format("{0}", Rd["取引先FAX"]);
                            // The bit and datetime columns are declared not null with defaults, so
                            // these direct casts hold for rows created by this class.
                            Rec.得意先 = (bool)Rd["得意先"];
                            Rec.請求先 = (bool)Rd["請求先"];
                            Rec.納品先 = (bool)Rd["納品先"];
                            Rec.仕入先 = (bool)Rd["仕入先"];
                            Rec.支払先 = (bool)Rd["支払先"];
                            Rec.納期CD = string.Format("{0}", Rd["納期CD"]);
                            Rec.納期 = string.Format("{0}", Rd["納期"]);
                            Rec.支払期限CD = string.Format("{0}", Rd["支払期限CD"]);
                            Rec.支払期限 = string.Format("{0}", Rd["支払期限"]);
                            Rec.支払方法CD = string.Format("{0}", Rd["支払方法CD"]);
                            Rec.支払方法 = string.Format("{0}", Rd["支払方法"]);
                            Rec.課税単位CD = string.Format("{0}", Rd["課税単位CD"]);
                            Rec.課税単位 = string.Format("{0}", Rd["課税単位"]);
                            Rec.税端数処理CD = string.Format("{0}", Rd["税端数処理CD"]);
                            Rec.税端数処理 = string.Format("{0}", Rd["税端数処理"]);
                            Rec.登録者CD = string.Format("{0}", Rd["登録者CD"]);
                            Rec.登録者 = string.Format("{0}", Rd["登録者"]);
                            Rec.登録日 = (DateTime)Rd["登録日"];
                            Rec.更新日 = (DateTime)Rd["更新日"];
                            Rec.削除 = (bool)Rd["削除"];
                            Recs.Add(Rec);
                        }
                    }
                }
                catch (SqlCeException ex)
                {
                    // Only SqlCeException is caught here, and it is logged, not rethrown.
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
        /// 取引先の各項目をパラメータにセットします
        /// </summary>
        private static void SetParameters(SqlCeCommand Command, TradingPartner Rec)
        {
            // The insert and update loops reuse one command object, so Clear must run first.
            // Callers add their extra parameters (@UserCD, or @Del and @ID) after this call;
            // adding them before would let Clear drop them.
            Command.Parameters.Clear();
            // Null text properties are sent as empty strings, so nullable columns receive ""
            // rather than NULL. The lookup codes are sent the same way.
            Command.Parameters.AddWithValue("@Code", Rec.取引先CD ?? "");
            Command.Parameters.AddWithValue("@Name", Rec.取引先 ?? "");
            Command.Parameters.AddWithValue("@Dept", Rec.取引先部署 ?? "");
            Command.Parameters.AddWithValue("@Person", Rec.取引先担当者 ?? "");
            Command.Parameters.AddWithValue("@Zip", Rec.取引先ZIP ?? "");
            Command.Parameters.AddWithValue("@Addr1", Rec.取引先住所1 ?? "");
            Command.Parameters.AddWithValue("@Addr2", Rec.取引先住所2 ?? "");
            Command.Parameters.AddWithValue("@Tel", Rec.取引先TEL ?? "");
            Command.Parameters.AddWithValue("@Fax", Rec.取引先FAX ?? "");
            Command.Parameters.AddWithValue("@Customer", Rec.得意先);
            Command.Parameters.AddWithValue("@Billing", Rec.請求先);
            Command.Parameters.AddWithValue("@Delivery", Rec.納品先);
            Command.Parameters.AddWithValue("@Supplier", Rec.仕入先);
            Command.Parameters.AddWithValue("@Payee", Rec.支払先);
            Command.Parameters.AddWithValue("@DeliveryTime", Rec.納期CD ?? "");
            Command.Parameters.AddWithValue("@Deadline", Rec.支払期限CD ?? "");
            Command.Parameters.AddWithValue("@Method", Rec.支払方法CD ?? "");
            Command.Parameters.AddWithValue("@TaxUnit", Rec.課税単位CD ?? "");
            Command.Parameters.AddWithValue("@TaxRound", Rec.税端数処理CD ?? "");
        }

        /// <summary>
        /// mtbl取引先にレコードを追加します。
        /// </summary>
        public static bool InsertRecords(List<TradingPartner> Records)
        {
            bool Result = true;
            // An empty list skips the database entirely and returns true.
            if (Records.Count > 0)
            {
                using (var Conn = new SqlCeConnection(LocalDbConfig.ConnectionString))
                {
                    // The connection opens outside the try block. A failure to open therefore
                    // reaches the caller as a SqlCeException, not as DBAccessError.
                    Conn.Open();
                    // All records share one transaction: either every row is inserted, or none are
                    // if any SqlCeException occurs.
                    SqlCeTransaction Tran = Conn.BeginTransaction();
                    try
                    {
                        var Command = new SqlCeCommand();
                        Command.Connection = Conn;
                        Command.Transaction = Tran;
                        foreach (TradingPartner Rec in Records)
                        {
                            StringBuilder SQLCmd = new StringBuilder();
                            // 登録日, 更新日 and 削除 are not listed here, so their column defaults apply.
                            SQLCmd.Append("insert into mtbl取引先 (");
                            SQLCmd.Append("取引先CD, 取引先, 取引先部署, 取引先担当者, 取引先ZIP, 取引先住所1, 取引先住所2, 取引先TEL, 取引先FAX, ");
                            SQLCmd.Append("得意先, 請求先, 納品先, 仕入先, 支払先, 納期CD, 支払期限CD, 支払方法CD, 課税単位CD, 税端数処理CD, 登録者CD");
                            SQLCmd.Append(") values (");
                            SQLCmd.Append("@Code, @Name, @Dept, @Person, @Zip, @Addr1, @Addr2, @Tel, @Fax, ");
                            SQLCmd.Append("@Customer, @Billing, @Delivery, @Supplier, @Payee, @DeliveryTime, @Deadline, @Method, @TaxUnit, @TaxRound, @UserCD");
                            SQLCmd.Append(") ");
                            SetParameters(Command, Rec);
                            // The registrar code comes from the logged-in user, not from the
                            // record. string.Format turns a null value into an empty string.
                            Command.Parameters.AddWithValue("@UserCD", string.Format("{0}", Common2.LoginUserCD));
                            Command.CommandText = SQLCmd.ToString();
                            Command.ExecuteNonQuery();
                        }
                        // Commit runs only after every insert in the list has succeeded.
                        Tran.Commit();
                    }
                    catch (SqlCeException ex)
                    {
                        // Rollback undoes the rows already inserted in this batch, then the error
                        // is logged and rethrown as DBAccessError.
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
            // Returns true on every path that completes normally. A failure is reported through
            // the exception.
            return Result;
        }

        /// <summary>
        /// mtbl取引先のレコードを更新します。
        /// </summary>
        public static bool UpdateRecords(List<TradingPartner> Records)
        {
            bool Result = true;
            // An empty list does nothing and returns true.
            if (Records.Count > 0)
            {
                using (var Conn = new SqlCeConnection(LocalDbConfig.ConnectionString))
                {
                    Conn.Open();
                    // One transaction covers the whole list, so a failing row also undoes the
                    // updates already made in this call.
                    SqlCeTransaction Tran = Conn.BeginTransaction();
                    try
                    {
                        var Command = new SqlCeCommand();
                        Command.Connection = Conn;
                        Command.Transaction = Tran;
                        foreach (TradingPartner Rec in Records)
                        {
                            StringBuilder SQLCmd = new StringBuilder();
                            SQLCmd.Append("update mtbl取引先 set ");
                            // Rows are matched by ID, so this statement can also change 取引先CD
                            // itself.
                            SQLCmd.Append("取引先CD=@Code, 取引先=@Name, 取引先部署=@Dept, 取引先担当者=@Person, ");
                            SQLCmd.Append("取引先ZIP=@Zip, 取引先住所1=@Addr1, 取引先住所2=@Addr2, 取引先TEL=@Tel, 取引先FAX=@Fax, ");
                            SQLCmd.Append("得意先=@Customer, 請求先=@Billing, 納品先=@Delivery, 仕入先=@Supplier, 支払先=@Payee, ");
                            SQLCmd.Append("納期CD=@DeliveryTime, 支払期限CD=@Deadline, 支払方法CD=@Method, 課税単位CD=@TaxUnit, 税端数処理CD=@TaxRound, ");
                            // 更新日 is set from the database clock. 登録者CD and 登録日 keep their stored
                            // values.
                            SQLCmd.Append("更新日=getdate(), ");
                            SQLCmd.Append("削除=@Del ");
                            SQLCmd.Append("where ID=@ID");
                            // SetParameters clears the parameter collection, so @Del and @ID must
                            // be added after it.
                            SetParameters(Command, Rec);
                            Command.Parameters.AddWithValue("@Del", Rec.削除);
                            Command.Parameters.AddWithValue("@ID", Rec.ID);
                            Command.CommandText = SQLCmd.ToString();
                            Command.ExecuteNonQuery();
                        }
                        Tran.Commit();
                    }
                    catch (SqlCeException ex)
                    {
                        // On error the whole batch is rolled back, logged and rethrown as
                        // DBAccessError.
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
        /// mtbl取引先からレコードを削除します。
        /// </summary>
        public static bool DeleteRecords(List<TradingPartner> Records)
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
                        foreach (TradingPartner Rec in Records)
                        {
                            // This removes the row itself by ID; the 削除 flag plays no part in it.
                            Command.CommandText = "delete from mtbl取引先 where ID=@ID";
                            // The parameters are cleared on each pass so @ID is not added twice to
                            // the reused command.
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
        ///  Insertチェック
        /// </summary>
        public static bool ValidateInsert(List<TradingPartner> Records)
        {
            bool Result = true;
            if (Records.Count > 0)
            {
                foreach (TradingPartner Rec in Records)
                {
                    // A record fails if a strict lookup on its Key finds any existing row. The
                    // first such record stops the whole check with DbcExistCode.
                    if (SelectRecords(0, Rec.Key, "", true).Count > 0) throw new SimMes.SimMesException(SimMes.MesCodes.DbcExistCode);
                }
            }
            return Result;
        }

        /// <summary>
        /// Updateチェック
        /// </summary>
        public static bool ValidateUpdate(List<TradingPartner> Records)
        {
            bool Result = true;
            if (Records.Count > 0)
            {
                foreach (TradingPartner Rec in Records)
                {
                    // An update needs exactly one row with the Key. Zero rows (code not found) and
                    // more than one both raise DbcUnSpecifiedCode.
                    if (SelectRecords(0, Rec.Key, "", true).Count != 1) throw new SimMes.SimMesException(SimMes.MesCodes.DbcUnSpecifiedCode);
                }
            }
            return Result;
        }

        /// <summary>
        /// Deleteチェック（サービス情報の得意先・請求先・納品先で利用中の取引先は削除不可）
        /// </summary>
        public static bool ValidateDelete(List<TradingPartner> Records)
        {
            bool Result = true;
            if (Records.Count > 0)
            {
                foreach (TradingPartner Rec in Records)
                {
                    // A partner counts as in use if any service info row names its Key as 得意先CD,
                    // 請求先CD or 納品先CD in a strict lookup. The three queries short-circuit, so a
                    // later one runs only when the earlier ones find nothing.
                    if (ServiceInfoRepository.SelectRecords(Strict: true, 得意先CD: Rec.Key).Count > 0 ||
                        ServiceInfoRepository.SelectRecords(Strict: true, 請求先CD: Rec.Key).Count > 0 ||
                        ServiceInfoRepository.SelectRecords(Strict: true, 納品先CD: Rec.Key).Count > 0) throw new SimMes.SimMesException(SimMes.MesCodes.RecordDependencyError);
                }
            }
            return Result;
        }
        #endregion
    }
}
