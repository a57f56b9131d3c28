/*
 * Reads and writes the fault-cause master table in a local SQL Server Compact database, where each
 * row holds a unique code, a name, the registrant code and timestamps. CreateTable builds the
 * table from the KeyLength and ValueLength constants. The three SelectRecords overloads narrow to
 * one query that left-joins the staff table to fill in the registrant name. Insert, update and
 * delete each run a whole list inside one transaction. The Validate methods are meant to run
 * before them, checking code existence or references and throwing a SimMesException instead of
 * returning false.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlServerCe;
using System.Text;

namespace ServiceInfoClient
{
    /// <summary>
    /// 故障原因マスタ（mtbl故障原因）のためのデータベースクラスです。
    /// </summary>
    public class FailureCauseRepository
    {
        /// <summary>
        /// Maximum length of 故障原因CD, used as the nvarchar size when the table is created.
        /// </summary>
        public const int KeyLength = 4;
        /// <summary>
        /// Maximum length of 故障原因, used as the nvarchar size when the table is created.
        /// </summary>
        public const int ValueLength = 50;

        /// <summary>
        /// mtbl故障原因をデータベース上に作成します。
        /// </summary>
        public static void CreateTable()
        {
            // A SqlCeException is logged and rethrown as a DBAccessError SimMesException; any
            // other exception passes through unchanged. The connection is closed in finally and
            // disposed by using.
            using (SqlCeConnection cn = new SqlCeConnection(LocalDbConfig.ConnectionString))
            {
                try
                {
                    StringBuilder strSQL = new StringBuilder();

                    strSQL.Append("create table mtbl故障原因 ");
                    strSQL.Append("(");
                    // ID is an IDENTITY column, so inserts omit it and the database assigns it.
                    strSQL.Append(" ID int IDENTITY not null primary key,");
                    // The unique constraint makes the database reject a second row with the same
                    // code, in addition to the check in ValidateInsert.
                    strSQL.Append(string.Format("故障原因CD nvarchar({0}) not null unique,",
                        FailureCauseRepository.KeyLength));
                    strSQL.Append(string.Format("故障原因 nvarchar({0}) not null,",
                        FailureCauseRepository.ValueLength));
                    strSQL.Append(string.Format("登録者CD nvarchar({0}) not null default '9999',",
                        4));
                    // 登録日 and 更新日 default to getdate(), so InsertRecords never supplies them; only
                    // UpdateRecords sets 更新日 again.
                    strSQL.Append(" 登録日 datetime not null default getdate(),");
                    strSQL.Append(" 更新日 datetime not null default getdate(),");
                    strSQL.Append(" 削除 bit not null default 0");
                    strSQL.Append(")");

                    SqlCeCommand cmd = new SqlCeCommand(strSQL.ToString(), cn);
                    cn.Open();
                    cmd.ExecuteNonQuery();
                }
                catch (SqlCeException er)
                {
                    Common2.LoggedMessage(er);
                    throw new SimMes.SimMesException(SimMes.MesCodes.DBAccessError);
                }
                finally
                {
                    cn.Close();
                }
            }
        }

        /// <summary>
        /// 全件取得（フォーム初期値用）
        /// </summary>
        /// <returns></returns>
        public static List<FaultCause> SelectRecords()
        {
            // Resolves to the (int, string, string, bool) overload with Strict false and no
            // filters, so every row comes back ordered by code.
            return SelectRecords(0, "", "", false);
        }

        /// <summary>
        /// 入力条件の一致する故障原因のリストを返します。
        /// </summary>
        /// <param name="ID"></param>
        /// <param name="Key"></param>
        /// <param name="Value"></param>
        /// <param name="Strict"></param>
        /// <returns></returns>
        public static List<FaultCause> SelectRecords(int ID = 0, string Key = "",
            string Value = "", bool Strict = true)
        {
            // Reorders the arguments into the main overload, leaving 削除 at its default of -1.
            return SelectRecords(ID, Strict, Key, Value);
        }

        /// <summary>
        /// 故障原因マスタから入力条件の一致するレコードのリストを取得します。
        /// </summary>
        /// <param name="ID"></param>
        /// <param name="故障原因CD"></param>
        /// <param name="故障原因"></param>
        /// <param name="Strict"></param>
        /// <param name="削除"></param>
        /// <returns></returns>
        public static List<FaultCause> SelectRecords(int ID = 0, bool Strict = false,
            string 故障原因CD = "", string 故障原因 = "", int 削除 = -1)
        {
            // Builds the select from whichever filters are set. An ID of 0 or less and null or
            // empty strings add no condition. On a SqlCeException the error is logged and whatever
            // rows were read so far are returned instead of throwing, so callers see an empty or
            // partial list.
            List<FaultCause> list = new List<FaultCause>();

            using (SqlCeConnection cn = new SqlCeConnection(LocalDbConfig.ConnectionString))
            {
                try
                {
                    StringBuilder strSQL = new StringBuilder();
                    strSQL.Append("select m故障原因.ID, 故障原因CD, 故障原因,");
                    // The left join keeps fault causes whose 登録者CD has no matching staff row;
                    // their 登録者 column is then null.
                    strSQL.Append("m故障原因.登録者CD, m担当者.担当者 as 登録者,");
                    strSQL.Append("m故障原因.登録日, m故障原因.更新日, m故障原因.削除 ");
                    strSQL.Append("from mtbl故障原因 m故障原因 ");
                    strSQL.Append("left join mtbl担当者 m担当者 on m故障原因.登録者CD = m担当者.担当者CD ");

                    if (ID > 0)
                    {
                        // ConcatWhereAnd is given the SQL built so far before each condition is
                        // appended, and its result goes in front of that condition.
                        strSQL.Append(LocalDbConfig.ConcatWhereAnd(strSQL));
                        // ID is an int and is written straight into the SQL; the two text filters
                        // below go through parameters instead.
                        strSQL.Append(string.Format("m故障原因.ID={0} ", ID));
                    }
                    if (!string.IsNullOrEmpty(故障原因CD))
                    {
                        strSQL.Append(LocalDbConfig.ConcatWhereAnd(strSQL));
                        strSQL.Append("故障原因CD like @cd ");
                    }
                    if (!string.IsNullOrEmpty(故障原因))
                    {
                        strSQL.Append(LocalDbConfig.ConcatWhereAnd(strSQL));
                        strSQL.Append("故障原因 like @name ");
                    }
                    strSQL.Append("order by 故障原因CD");

                    cn.Open();
                    SqlCeCommand cmd = new SqlCeCommand();
                    cmd.Connection = cn;
                    cmd.CommandText = strSQL.ToString();
                    if (!string.IsNullOrEmpty(故障原因CD))
                    {
                        // With Strict, any % in the input is removed and LIKE compares the whole
                        // value; otherwise the input is wrapped in %, so "12" becomes "%12%" and
                        // also matches a code such as "0123".
                        cmd.Parameters.AddWithValue("@cd",
                            (Strict) ? 故障原因CD.Replace("%", "") : "%" + 故障原因CD + "%");
                    }
                    if (!string.IsNullOrEmpty(故障原因))
                    {
                        cmd.Parameters.AddWithValue("@name",
                            (Strict) ? 故障原因.Replace("%", "") : "%" + 故障原因 + "%");
                    }

                    using (SqlCeDataReader dr = cmd.ExecuteReader())
                    {
                        while (dr.Read())
                        {
                            FaultCause record = new FaultCause((int)dr["ID"]);

                            // string.Format("{0}", …) turns a DBNull into an empty string, so the
                            // unmatched left join leaves 登録者 as "" rather than throwing on a cast.
                            record.故障原因CD = string.Format("{0}", dr["故障原因CD"]);
                            record.故障原因 = string.Format("{0}", dr["故障原因"]);
                            record.登録者CD = string.Format("{0}", dr["登録者CD"]);
                            record.登録者 = string.Format("{0}", dr["登録者"]);
                            // Direct casts are used here because the schema declares these columns
                            // not null.
                            record.登録日 = (DateTime)dr["登録日"];
                            record.更新日 = (DateTime)dr["更新日"];
                            record.削除 = (bool)dr["削除"];

                            list.Add(record);
                        }
                    }
                }
                catch (SqlCeException er)
                {
                    Common2.LoggedMessage(er);
                }
                finally
                {
                    cn.Close();
                }
            }
            return list;
        }

        /// <summary>
        /// mtbl故障原因にレコードを挿入します。
        /// </summary>
        /// <param name="Records"></param>
        /// <returns></returns>
        public static bool InsertRecords(List<FaultCause> Records)
        {
            // An empty list returns true without opening a connection. A database error never
            // produces false, because the method throws instead.
            bool status = true;

            if (Records.Count > 0)
            {
                using (SqlCeConnection cn = new SqlCeConnection(LocalDbConfig.ConnectionString))
                {
                    cn.Open();
                    // All rows share one transaction: if any insert fails, every insert in the
                    // list is rolled back.
                    SqlCeTransaction tran = cn.BeginTransaction();

                    try
                    {
                        SqlCeCommand cmd = new SqlCeCommand();
                        cmd.Connection = cn;
                        cmd.Transaction = tran;

                        foreach (FaultCause rec in Records)
                        {
                            StringBuilder strSQL = new StringBuilder();
                            strSQL.Append("insert into mtbl故障原因 (故障原因CD,故障原因,登録者CD) values (");
                            strSQL.Append("@cd, ");
                            strSQL.Append("@name, ");
                            strSQL.Append("@user ");
                            strSQL.Append(") ");
                            cmd.CommandText = strSQL.ToString();
                            // The same command object is reused for each record, so the previous
                            // record's parameters must be cleared before new ones are added.
                            cmd.Parameters.Clear();
                            // Null properties become DBNull. Because the columns are not null, the
                            // database rejects such a row and the whole batch is rolled back.
                            cmd.Parameters.AddWithValue("@cd", (object)rec.故障原因CD ?? DBNull.Value);
                            cmd.Parameters.AddWithValue("@name", (object)rec.故障原因 ?? DBNull.Value);
                            cmd.Parameters.AddWithValue("@user", (object)rec.登録者CD ?? DBNull.Value);
                            cmd.ExecuteNonQuery();
                        }
                        tran.Commit();
                    }
                    catch (SqlCeException er)
                    {
                        tran.Rollback();
                        Common2.LoggedMessage(er);
                        status = false;
                        throw new SimMes.SimMesException(SimMes.MesCodes.DBAccessError);
                    }
                    finally
                    {
                        cn.Close();
                    }
                }
            }
            return status;
        }

        /// <summary>
        /// mtbl故障原因のレコードを更新します。
        /// </summary>
        /// <param name="Records"></param>
        /// <returns></returns>
        public static bool UpdateRecords(List<FaultCause> Records)
        {
            // Same empty-list and transaction rules as InsertRecords.
            bool status = true;

            if (Records.Count > 0)
            {
                using (SqlCeConnection cn = new SqlCeConnection(LocalDbConfig.ConnectionString))
                {
                    cn.Open();
                    SqlCeTransaction tran = cn.BeginTransaction();

                    try
                    {
                        SqlCeCommand cmd = new SqlCeCommand();
                        cmd.Connection = cn;
                        cmd.Transaction = tran;

                        foreach (FaultCause rec in Records)
                        {
                            StringBuilder strSQL = new StringBuilder();
                            strSQL.Append("update mtbl故障原因 set ");
                            strSQL.Append("故障原因=@name, ");
                            strSQL.Append("更新日=getdate() ");
                            // Rows are found by rec.ID, not by code. Only the name and 更新日 change;
                            // the code and registrant stay as stored. An ID that matches no row
                            // updates nothing and raises no error.
                            strSQL.Append(string.Format("where ID={0}", rec.ID));
                            cmd.CommandText = strSQL.ToString();
                            cmd.Parameters.Clear();
                            cmd.Parameters.AddWithValue("@name", (object)rec.故障原因 ?? DBNull.Value);
                            cmd.ExecuteNonQuery();
                        }
                        tran.Commit();
                    }
                    catch (SqlCeException er)
                    {
                        tran.Rollback();
                        Common2.LoggedMessage(er);
                        status = false;
                        throw new SimMes.SimMesException(SimMes.MesCodes.DBAccessError);
                    }
                    finally
                    {
                        cn.Close();
                    }
                }
            }
            return status;
        }

        /// <summary>
        /// mtbl故障原因のレコードを削除します。
        /// </summary>
        /// <param name="Records"></param>
        /// <returns></returns>
        public static bool DeleteRecords(List<FaultCause> Records)
        {
            // Same empty-list and transaction rules as InsertRecords.
            bool status = true;

            if (Records.Count > 0)
            {
                using (SqlCeConnection cn = new SqlCeConnection(LocalDbConfig.ConnectionString))
                {
                    cn.Open();
                    SqlCeTransaction tran = cn.BeginTransaction();

                    try
                    {
                        SqlCeCommand cmd = new SqlCeCommand();
                        cmd.Connection = cn;
                        cmd.Transaction = tran;

                        foreach (FaultCause rec in Records)
                        {
                            // Physically removes the row by ID rather than setting the 削除 flag; an
                            // unknown ID deletes nothing.
                            cmd.CommandText = string.Format("delete from mtbl故障原因 where ID={0} ", rec.ID);
                            cmd.ExecuteNonQuery();
                        }
                        tran.Commit();
                    }
                    catch (SqlCeException er)
                    {
                        tran.Rollback();
                        Common2.LoggedMessage(er);
                        status = false;
                        throw new SimMes.SimMesException(SimMes.MesCodes.DBAccessError);
                    }
                    finally
                    {
                        cn.Close();
                    }
                }
            }
            return status;
        }

        /// <summary>
        /// Records のレコードと'完全'に一致するレコードが無いことを確認してから
        /// true を返します。一致するレコードが存在する場合は DbcExistCode の
        /// SimMesException をスローします。
        /// </summary>
        /// <param name="Records"></param>
        /// <returns></returns>
        public static bool ValidateInsert(List<FaultCause> Records)
        {
            bool stat = true;

            if (Records.Count > 0)
            {
                foreach (FaultCause rec in Records)
                {
                    // Strict lookup on rec.Key with % removed. The first record whose code already
                    // exists stops the loop with DbcExistCode, so an empty list or all-new codes
                    // return true.
                    List<FaultCause> list = SelectRecords(0, rec.Key, "",true);
                    if (list.Count > 0)
                    {
                        throw new SimMes.SimMesException(SimMes.MesCodes.DbcExistCode);
                    }
                }
            }
            return stat;
        }

        /// <summary>
        /// Records のレコードと'完全'に一致するレコードが１件だけあることを確認してから
        /// true を返します。一致するレコードが１件でない場合は DbcUnSpecifiedCode の
        /// SimMesException をスローします。
        /// </summary>
        /// <param name="Records"></param>
        /// <returns></returns>
        public static bool ValidateUpdate(List<FaultCause> Records)
        {
            bool stat = true;

            if (Records.Count > 0)
            {
                foreach (FaultCause rec in Records)
                {
                    // Exactly one strict match is required; zero matches means the code is absent.
                    // The loop throws DbcUnSpecifiedCode at the first record that fails.
                    List<FaultCause> list = SelectRecords(0, rec.Key, "", true);
                    if (list.Count != 1)
                    {
                        throw new SimMes.SimMesException(SimMes.MesCodes.DbcUnSpecifiedCode);
                    }
                }
            }
            return stat;
        }

        /// <summary>
        /// Records の故障原因CDを参照するサービス報告が無いことを確認してから
        /// true を返します。参照するレコードがある場合は RecordDependencyError の
        /// SimMesException をスローします。
        /// </summary>
        /// <param name="Records"></param>
        /// <returns></returns>
        public static bool ValidateDelete(List<FaultCause> Records)
        {
            bool stat = true;

            if (Records.Count > 0)
            {
                foreach (FaultCause rec in Records)
                {
                    // rec.Key is passed in the twelfth argument position of the service report
                    // query. Any row returned for a record throws RecordDependencyError before
                    // later records are checked.
                    var list = ServiceReportTable.SelectRecords(0, true, "", "", "", "", "", "", "", "", "", rec.Key, "", "", "", "", "", "", "", "", "", -1, 0, null, false);
                    if (list.Count > 0)
                    {
                        throw new SimMes.SimMesException(SimMes.MesCodes.RecordDependencyError);
                    }
                }
            }
            return stat;
        }

    }

}
