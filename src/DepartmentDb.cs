/*
 * Manages the mtbl部署 department table in a local SQL Server Compact database. It creates the table
 * with a seeded '9999' system-administrator row, reads rows joined to mtbl担当者 to get the
 * registrant's name, and inserts, updates or deletes a list of records inside one transaction per
 * call. The Validate methods are separate: they use SelectRecords (and StaffTable.SelectRecords
 * for deletes) and throw SimMesException, and the caller runs them before the matching write,
 * since the write methods do not call them. Each method opens its own connection from
 * LocalDbConfig.ConnectionString, so no connection is shared between calls. Table creation and
 * writes log a SqlCeException and rethrow it as DBAccessError, while reads only log it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data.SqlServerCe;


namespace ServiceInfoClient
{
    /// <summary>
    /// 部署データに対する各種操作（CRUD）を行うクラス
    /// </summary>
    public class DepartmentDb
    {
        #region 定数定義
        /// <summary>
        /// Key属性の最大桁数
        /// </summary>
        public const int KeyLength = 4;

        /// <summary>
        /// 部署名属性の最大桁数
        /// </summary>
        public const int ValueLength = 100;
        #endregion

        #region テーブル作成
        /// <summary>
        /// mtbl部署テーブルを作成します
        /// </summary>
        public static void CreateTable()
        {
            using (var Conn = new SqlCeConnection(LocalDbConfig.ConnectionString))
            {
                try
                {
                    StringBuilder CommandText = new StringBuilder();
                    CommandText.Append("create table mtbl部署 ");
                    CommandText.Append("(");
                    CommandText.Append(" ID int IDENTITY not null primary key,");
                    // KeyLength sizes both 部署CD and 登録者CD, so changing the constant widens or
                    // narrows both columns.
                    CommandText.Append(string.Format("部署CD nvarchar({0}) not null unique,", KeyLength));
                    CommandText.Append(string.Format("部署 nvarchar({0}) not null,", ValueLength));
                    // The default registrant '9999' is the same code as the seed row inserted
                    // below.
                    CommandText.Append(string.Format("登録者CD nvarchar({0}) not null default '9999',", KeyLength));
                    CommandText.Append(" 登録日 datetime not null default getdate(),");
                    CommandText.Append(" 更新日 datetime not null default getdate(),");
                    CommandText.Append(" 削除 bit not null default 0");
                    CommandText.Append(")");
                    var Command = new SqlCeCommand(CommandText.ToString(), Conn);
                    Conn.Open();
                    Command.ExecuteNonQuery();
                    // The seed row runs on the same open connection right after the create. It
                    // gets 登録者CD '9999' and the current dates from the column defaults.
                    Command.CommandText = "insert into mtbl部署 (部署CD,部署) values ('9999','システム管理者')";
                    Command.ExecuteNonQuery();
                }
                catch (SqlCeException ex)
                {
                    // The original exception detail is kept only in the log. Callers see just the
                    // DBAccessError code, for example when the table already exists.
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
        /// mtbl部署からレコードを取得します。
        /// </summary>
        public static List<DepartmentRecord> SelectRecords()
        {
            // Resolves to the (int, string, string, bool) overload with no filters and Strict
            // false. It returns every row, deleted-flagged ones included, ordered by 部署CD.
            return SelectRecords(0, "", "", false);
        }

        /// <summary>
        /// Maps Key to 部署CD and Value to 部署, and always passes 削除 = -1, so rows are never filtered
        /// by their delete flag through this overload.
        /// </summary>
        public static List<DepartmentRecord> SelectRecords(int ID = 0, string Key = "", string Value = "", bool Strict = true)
        {
            return SelectRecords(ID, Strict, Key, Value, -1);
        }

        /// <summary>
        /// 削除 = -1 means no flag filter, and 0 or 1 keeps only rows with that flag. Strict makes
        /// each text filter an exact LIKE value with '%' removed, while non-strict wraps it for
        /// substring search.
        /// </summary>
        public static List<DepartmentRecord> SelectRecords(int ID = 0, bool Strict = false
                     , string 部署CD = "", string 部署 = "", int 削除 = -1)
        {
            List<DepartmentRecord> Recs = new List<DepartmentRecord>();
            using (var Conn = new SqlCeConnection(LocalDbConfig.ConnectionString))
            {
                try
                {
                    StringBuilder SQLCmd = new StringBuilder();
                    var Comm = new SqlCeCommand();
                    #region SelectレコードSQL文組み立て

                    SQLCmd.Append("select m部署.ID, m部署.部署CD, m部署.部署, ");
                    SQLCmd.Append("m部署.登録者CD, m担当者.担当者 as 登録者, ");
                    SQLCmd.Append("m部署.登録日, m部署.更新日, m部署.削除 ");
                    SQLCmd.Append("from mtbl部署 m部署 ");
                    // A left join keeps departments whose 登録者CD has no staff row. 登録者 is then
                    // DBNull and becomes an empty string when read below.
                    SQLCmd.Append("left join mtbl担当者 m担当者 on m部署.登録者CD = m担当者.担当者CD ");
                    if (ID > 0)
                    {
                        // Each optional condition first appends what ConcatWhereAnd returns for
                        // the text built so far, so the conditions can be added in any
                        // combination.
                        SQLCmd.Append(LocalDbConfig.ConcatWhereAnd(SQLCmd));
                        // ID and 削除 are integers and are formatted straight into the SQL text,
                        // while the string filters go through parameters.
                        SQLCmd.Append(string.Format("m部署.ID={0} ", ID));
                    }
                    if (!string.IsNullOrEmpty(部署CD))
                    {
                        SQLCmd.Append(LocalDbConfig.ConcatWhereAnd(SQLCmd));
                        SQLCmd.Append("m部署.部署CD like @Code ");
                        // Example: 部署CD "01" gives "%01%" when non-strict and matches "0101". When
                        // strict, "0%1" gives "01", which matches only code "01".
                        Comm.Parameters.AddWithValue("@Code", Strict ? 部署CD.Replace("%", "") : "%" + 部署CD + "%");
                    }
                    if (!string.IsNullOrEmpty(部署))
                    {
                        SQLCmd.Append(LocalDbConfig.ConcatWhereAnd(SQLCmd));
                        SQLCmd.Append("m部署.部署 like @Name ");
                        Comm.Parameters.AddWithValue("@Name", Strict ? 部署.Replace("%", "") : "%" + 部署 + "%");
                    }
                    if (削除 > -1)
                    {
                        SQLCmd.Append(LocalDbConfig.ConcatWhereAnd(SQLCmd));
                        SQLCmd.Append(string.Format("m部署.削除={0} ", 削除));
                    }
                    SQLCmd.Append("order by m部署.部署CD");
                    #endregion
                    Comm.Connection = Conn;
                    // In strict mode '%' is also removed from the assembled command text.
                    Comm.CommandText = (Strict) ? SQLCmd.Replace("%", "").ToString() : SQLCmd.ToString();
                    Conn.Open();
                    using (SqlCeDataReader Rd = Comm.ExecuteReader())
                    {
                        while (Rd.Read())
                        {
                            // Every column read here except 登録者 is declared not null, so the
                            // direct DateTime and bool casts succeed. string.Format turns a DBNull
                            // 登録者 into "".
                            DepartmentRecord Rec = new DepartmentRecord((int)Rd["ID"]);
                            Rec.部署CD = string.Format("{0}", Rd["部署CD"]);
                            Rec.部署 = string.Format("{0}", Rd["部署"]);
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
                    // The error is logged but not rethrown. The caller gets the records read so
                    // far, possibly none.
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
        /// mtbl部署にレコードを追加します。
        /// </summary>
        /// <param name="Records">追加するレコード</param>
        public static bool InsertRecords(List<DepartmentRecord> Records)
        {
            // Result is set to false only just before the throw, so a normal return is always
            // true. An empty list returns true without opening a connection.
            bool Result = true;
            if (Records.Count > 0)
            {
                using (var Conn = new SqlCeConnection(LocalDbConfig.ConnectionString))
                {
                    Conn.Open();
                    // One transaction covers the whole list, so a failure on any record undoes the
                    // rows inserted before it.
                    SqlCeTransaction Tran = Conn.BeginTransaction();
                    try
                    {
                        var Command = new SqlCeCommand();
                        Command.Connection = Conn;
                        Command.Transaction = Tran;
                        #region InsertレコードSQL文組み立て
                        foreach (DepartmentRecord Rec in Records)
                        {
                            StringBuilder SQLCmd = new StringBuilder();
                            SQLCmd.Append("insert into mtbl部署 (");
                            SQLCmd.Append("部署CD, 部署, 登録者CD");
                            SQLCmd.Append(") values (");
                            SQLCmd.Append("@Code,");     /* 部署CD: nvarchar(4) */
                            SQLCmd.Append("@Name,");       /* 部署: nvarchar(100) */
                            SQLCmd.Append("@UserCD");     /* 登録者 */
                            SQLCmd.Append(") ");
                            // The command object is reused for every record, so its parameters
                            // must be cleared or AddWithValue would add @Code again.
                            Command.Parameters.Clear();
                            // A null code or name is stored as "". Because 部署CD is unique, a
                            // second empty code in the table fails the whole batch.
                            Command.Parameters.AddWithValue("@Code", Rec.部署CD ?? "");
                            Command.Parameters.AddWithValue("@Name", Rec.部署 ?? "");
                            // The registrant is the logged-in user's code. string.Format yields ""
                            // if it is null.
                            Command.Parameters.AddWithValue("@UserCD", string.Format("{0}", Common2.LoginUserCD));
                            Command.CommandText = SQLCmd.ToString();
                            Command.ExecuteNonQuery();

                        }
                        #endregion
                        // The commit happens only after every record has been inserted.
                        Tran.Commit();
                    }
                    catch (SqlCeException ex)
                    {
                        // The rollback comes before logging and rethrowing, so nothing from this
                        // batch stays in the table.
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
        /// mtbl部署のレコードを更新します。
        /// </summary>
        /// <param name="Records">更新するレコード</param>
        public static bool UpdateRecords(List<DepartmentRecord> Records)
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
                        #region UpdateレコードSQL文組み立て
                        foreach (DepartmentRecord Rec in Records)
                        {
                            StringBuilder SQLCmd = new StringBuilder();
                            SQLCmd.Append("update mtbl部署 set ");
                            SQLCmd.Append("部署CD=@Code, ");    /* 部署CD: nvarchar(4) */
                            SQLCmd.Append("部署=@Name, ");        /* 部署: nvarchar(100) */
                            SQLCmd.Append("更新日=getdate(), ");
                            // The delete flag is written as an integer from Common2.BoolToInt, and
                            // 更新日 takes the database's current time. 登録者CD and 登録日 are left
                            // unchanged.
                            SQLCmd.Append(string.Format("削除={0} ", Common2.BoolToInt(Rec.削除)));
                            // Rows are matched by ID, not by code, so 部署CD itself can be changed.
                            // An ID that matches no row updates nothing and raises no error.
                            SQLCmd.Append(string.Format("where ID={0}", Rec.ID));
                            Command.Parameters.Clear();
                            Command.Parameters.AddWithValue("@Code", Rec.部署CD ?? "");
                            Command.Parameters.AddWithValue("@Name", Rec.部署 ?? "");
                            Command.CommandText = SQLCmd.ToString();
                            Command.ExecuteNonQuery();
                        }
                        #endregion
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
        /// mtbl部署からレコードを削除します。
        /// </summary>
        /// <param name="Records">削除するレコード</param>
        public static bool DeleteRecords(List<DepartmentRecord> Records)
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
                        #region DeleteレコードSQL文組み立て
                        foreach (DepartmentRecord Rec in Records)
                        {
                            // This is a physical delete by ID, unlike the 削除 flag written by
                            // UpdateRecords. A missing ID is silently skipped.
                            Command.CommandText = string.Format("delete from mtbl部署 where ID={0};", Rec.ID);
                            Command.ExecuteNonQuery();
                        }
                        #endregion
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
        public static bool ValidateInsert(List<DepartmentRecord> Records)
        {
            // The method returns true or throws at the first record that fails the check.
            bool Result = true;
            if (Records.Count > 0)
            {
                foreach (DepartmentRecord Rec in Records)
                {
                    // Uses a strict lookup on Rec.Key, so a row with the same code blocks the
                    // insert even if its 削除 flag is set. Records in the same list are not compared
                    // with each other here.
                    if (SelectRecords(0, Rec.Key, "", true).Count > 0) throw new SimMes.SimMesException(SimMes.MesCodes.DbcExistCode);
                }
            }
            return Result;
        }

        /// <summary>
        /// Updateチェック
        /// </summary>
        public static bool ValidateUpdate(List<DepartmentRecord> Records)
        {
            bool Result = true;
            if (Records.Count > 0)
            {
                foreach (DepartmentRecord Rec in Records)
                {
                    // '9999' is the seeded system-administrator department from CreateTable, and
                    // it may not be changed.
                    if (Rec.Key == "9999") throw new SimMes.SimMesException(SimMes.MesCodes.RecordSystemCodeError);
                    // Exactly one row must match the code. A count of zero, including when the
                    // query failed and was only logged, gives DbcUnSpecifiedCode.
                    if (SelectRecords(0, Rec.Key, "", true).Count != 1) throw new SimMes.SimMesException(SimMes.MesCodes.DbcUnSpecifiedCode);
                }
            }
            return Result;
        }

        /// <summary>
        /// Deleteチェック
        /// </summary>
        public static bool ValidateDelete(List<DepartmentRecord> Records)
        {
            bool Result = true;
            if (Records.Count > 0)
            {
                foreach (DepartmentRecord Rec in Records)
                {
                    // Like the update check, this refuses the seeded '9999' department before any
                    // database lookup.
                    if (Rec.Key == "9999") throw new SimMes.SimMesException(SimMes.MesCodes.RecordSystemCodeError);
                    // Passes Rec.部署CD to StaffTable.SelectRecords. Any staff row returned blocks
                    // the deletion with RecordDependencyError.
                    if (StaffTable.SelectRecords(0, true, "", "", Rec.部署CD, "", -1).Count > 0) throw new SimMes.SimMesException(SimMes.MesCodes.RecordDependencyError);
                }
            }
            return Result;
        }


        #endregion
    }
}
