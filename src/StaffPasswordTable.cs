/*
 * Stores one password value per staff code in stblパスワード in the local SQL Server Compact database,
 * and checks proposed changes to it. CreateTable builds the table and seeds two accounts.
 * SelectRecords reads the stored value for one exact code. InsertRecords, UpdateRecords and
 * DeleteRecords write lists of StaffPassword items. The Validate methods never write, and the
 * write methods here never call them, so any check before a write rests with the caller. Each
 * method opens and closes its own connection.
 */
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SqlServerCe;
using System.Text;
using static ServiceInfoClient.SimMes;

namespace ServiceInfoClient
{
    #region Items

    /// <summary>
    /// Key aliases 担当者CD, and Value is get-only over Password, so IKeyValue consumers can read the
    /// password through Value but cannot set it there.
    /// </summary>
    public class StaffPassword : IKeyValue
    {
        public string Keys()
        {
            return Key;
        }

        public string Values()
        {
            return Value;
        }

        public string 担当者CD { get; set; }
        public string Password { get; set; }

        public string Key
        {
            get { return 担当者CD; }
            set { 担当者CD = value; }
        }

        public StaffPassword()
        {
            担当者CD = string.Empty;
            Password = string.Empty;
        }

        public string Value
        {
            get { return Password; }
        }
    }

    #endregion Items

    #region Data I/O

    public class StaffPasswordTable
    {
        /// <summary>
        /// 担当者CD is the primary key, so a second CreateTable run or a duplicate seed fails. Such
        /// failures are logged and rethrown as SimMesException with DBAccessError.
        /// </summary>
        public static void CreateTable()
        {
            using (var db = new SqlCeConnection(LocalDbConfig.ConnectionString))
            {
                try
                {
                    StringBuilder sb = new StringBuilder();
                    sb.Append("create table stblパスワード");
                    sb.Append("(");
                    // The width of 4 fits the '9999' and '0000' codes seeded below.
                    sb.Append(" 担当者CD nvarchar(4) not null primary key,");
                    sb.Append(" PSS nvarchar(64) not null,");
                    sb.Append(" 登録日 datetime not null default getdate(),");
                    sb.Append(" 更新日 datetime not null default getdate()");
                    sb.Append(")");

                    DbCommand dbCmd;
                    dbCmd = new SqlCeCommand(sb.ToString(), db);

                    db.Open();
                    dbCmd.ExecuteNonQuery();

                    // Account 9999 is the one ValidateUpdate and ValidateDelete refuse to touch.
                    // Removing this seed row leaves no fixed account.
                    // Both seeds hold Crypt.MD5String("password"), the default password the README gives.
                    dbCmd.CommandText = "insert into stblパスワード (担当者CD,PSS) values ('9999','5f4dcc3b5aa765d61d8327deb882cf99')";
                    dbCmd.ExecuteNonQuery();
                    // Account '0000' gets the same seed value, but ValidateUpdate and
                    // ValidateDelete do not single it out the way they do '9999'.
                    dbCmd.CommandText = "insert into stblパスワード (担当者CD,PSS) values ('0000','5f4dcc3b5aa765d61d8327deb882cf99')";
                    dbCmd.ExecuteNonQuery();
                }
                catch (SqlCeException e)
                {
                    Common2.LoggedMessage(e);
                    throw new SimMesException(MesCodes.DBAccessError);
                }
                finally
                {
                    db.Close();
                }
            }
        }

        public static List<StaffPassword> SelectRecords(string Key = "")
        {
            // A call with only a key always searches in strict mode.
            return SelectRecords(true, Key);
        }

        public static List<StaffPassword> SelectRecords(bool Strict = true, string 担当者CD = "")
        {
            List<StaffPassword> list = new List<StaffPassword>();
            using (var db = new SqlCeConnection(LocalDbConfig.ConnectionString))
            {
                try
                {
                    StringBuilder sb = new StringBuilder();
                    sb.Append("select PSS from stblパスワード ");
                    sb.Append("where 担当者CD=@code");
                    db.Open();

                    SqlCeCommand cmd = new SqlCeCommand
                    {
                        Connection = db,
                        CommandText = sb.ToString()
                    };
                    // In strict mode a null code becomes an empty string, so the parameter always
                    // has a value; matching is exact through =.
                    cmd.Parameters.AddWithValue("@code", Strict ? (担当者CD ?? string.Empty) : "%" + 担当者CD + "%");
                    SqlCeDataReader reader = cmd.ExecuteReader();

                    // Only the first row is read, so the returned list holds at most one item.
                    if (reader.Read())
                    {
                        var r = new StaffPassword()
                        {
                            担当者CD = 担当者CD,
                            Password = (string)reader["PSS"],
                        };
                        list.Add(r);
                    }
                }
                catch (SqlCeException e)
                {
                    // Errors are logged and swallowed, which leaves an empty list. ValidateUpdate
                    // then sees a count of 0 and throws UserUnregist.
                    Common2.LoggedMessage(e);
                }
                finally
                {
                    db.Close();
                }
            }
            return list;
        }

        /// <summary>
        /// Records must not be null. An empty list returns true without opening the database. All
        /// inserts share one transaction, so any failure, such as a code the primary key already
        /// holds, rolls back every row in the list and is rethrown as DBAccessError. Otherwise the
        /// method returns true.
        /// </summary>
        public static bool InsertRecords(List<StaffPassword> Records)
        {
            bool ret = true;
            if (Records.Count > 0)
            {
                using (var db = new SqlCeConnection(LocalDbConfig.ConnectionString))
                {
                    db.Open();
                    var tx = db.BeginTransaction();
                    try
                    {
                        SqlCeCommand cmd = new SqlCeCommand();
                        cmd.Connection = db;
                        cmd.Transaction = tx;

                        foreach (var r in Records)
                        {
                            // One command object is reused for every row, so its parameters are
                            // cleared on each pass before new ones are added.
                            cmd.CommandText = "insert into stblパスワード (担当者CD,PSS) values(@code,@pss);";
                            cmd.Parameters.Clear();
                            // Null codes and passwords are stored as empty strings, since both
                            // columns are not null.
                            cmd.Parameters.AddWithValue("@code", r.担当者CD ?? string.Empty);
                            cmd.Parameters.AddWithValue("@pss", r.Password ?? string.Empty);
                            cmd.ExecuteNonQuery();
                        }
                        tx.Commit();
                    }
                    catch (SqlCeException e)
                    {
                        tx.Rollback();
                        Common2.LoggedMessage(e);
                        ret = false;

                        throw new SimMesException(MesCodes.DBAccessError);
                    }
                    finally
                    {
                        db.Close();
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Unlike insert and delete, these updates run without a transaction, so rows updated
        /// before a failure keep their new values. The failure is logged and rethrown as
        /// DBAccessError. A code with no row updates nothing and raises no error; ValidateUpdate is
        /// the check that the code exists.
        /// </summary>
        public static bool UpdateRecords(List<StaffPassword> Records)
        {
            bool ret = true;
            if (Records.Count > 0)
            {
                using (var db = new SqlCeConnection(LocalDbConfig.ConnectionString))
                {
                    try
                    {
                        db.Open();
                        SqlCeCommand cmd = new SqlCeCommand();
                        cmd.Connection = db;

                        foreach (var r in Records)
                        {
                            StringBuilder sb = new StringBuilder();
                            sb.Append("update stblパスワード set ");
                            sb.Append("PSS =@pss,");
                            // 更新日 is refreshed on every update, while 登録日 keeps its creation time.
                            sb.Append("更新日 = getdate() ");
                            sb.Append("where 担当者CD=@code");
                            cmd.CommandText = sb.ToString();
                            cmd.Parameters.Clear();
                            cmd.Parameters.AddWithValue("@pss", r.Password ?? string.Empty);
                            cmd.Parameters.AddWithValue("@code", r.担当者CD ?? string.Empty);
                            cmd.ExecuteNonQuery();
                        }
                    }
                    catch (SqlCeException e)
                    {
                        Common2.LoggedMessage(e);

                        throw new SimMesException(MesCodes.DBAccessError);
                    }
                    finally
                    {
                        db.Close();
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Deletes every listed code in one transaction; a failure rolls all of them back and is
        /// rethrown as DBAccessError. A code with no row deletes nothing and raises no error. An
        /// empty list returns true without opening the database.
        /// </summary>
        public static bool DeleteRecords(List<StaffPassword> Records)
        {
            bool ret = true;
            if (Records.Count > 0)
            {
                using (var db = new SqlCeConnection(LocalDbConfig.ConnectionString))
                {
                    db.Open();
                    var tx = db.BeginTransaction();
                    try
                    {
                        SqlCeCommand cmd = new SqlCeCommand();
                        cmd.Connection = db;
                        cmd.Transaction = tx;

                        foreach (var r in Records)
                        {
                            cmd.CommandText = "delete from stblパスワード where 担当者CD=@code;";
                            cmd.Parameters.Clear();
                            cmd.Parameters.AddWithValue("@code", r.担当者CD ?? string.Empty);
                            cmd.ExecuteNonQuery();
                        }
                        tx.Commit();
                    }
                    catch (SqlCeException e)
                    {
                        tx.Rollback();
                        Common2.LoggedMessage(e);
                        ret = false;

                        throw new SimMesException(MesCodes.DBAccessError);
                    }
                    finally
                    {
                        db.Close();
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Throws UserRegisted at the first item whose code already has a row, found by exact
        /// lookup; otherwise it returns true. The same code listed twice is not caught here, and
        /// InsertRecords then rejects it through the primary key and rolls back.
        /// </summary>
        public static bool ValidateInsert(List<StaffPassword> Records)
        {
            bool ret = true;
            if (Records.Count > 0)
            {
                foreach (var r in Records)
                {
                    if (SelectRecords(r.Key).Count > 0)
                        throw new SimMesException(MesCodes.UserRegisted);
                }
            }
            return ret;
        }

        public static bool ValidateUpdate(List<StaffPassword> Records)
        {
            bool ret = true;
            if (Records.Count > 0)
            {
                foreach (var r in Records)
                {
                    // '9999' is refused before any lookup. SelectRecords returns at most one item,
                    // so Count != 1 means the code has no row. For example, a list of '0000' and
                    // '0123', with '0123' absent, throws UserUnregist on the second item.
                    if (r.Key == "9999")
                        throw new SimMesException(MesCodes.RecordSystemCodeError);
                    if (SelectRecords(r.Key).Count != 1)
                        throw new SimMesException(MesCodes.UserUnregist);
                }
            }
            return ret;
        }

        public static bool ValidateDelete(List<StaffPassword> Records)
        {
            bool ret = true;
            if (Records.Count > 0)
            {
                foreach (var r in Records)
                {
                    // '9999' is refused first. A code for which StaffTable.SelectRecords with
                    // these arguments returns any row cannot be deleted and throws
                    // RecordDependencyError. Whether a password row exists for the code is not
                    // checked.
                    if (r.Key == "9999")
                        throw new SimMesException(MesCodes.RecordSystemCodeError);
                    if (StaffTable.SelectRecords(0, true, r.Key, "", "", "", -1).Count > 0)
                        throw new SimMesException(MesCodes.RecordDependencyError);
                }
            }
            return ret;
        }
    }

    #endregion Data I/O
}
