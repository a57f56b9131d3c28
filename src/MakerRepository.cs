/*
 * Reads and writes the mtblメーカー table of the local SQL Server Compact database as lists of
 * MakerRecord. Each database call opens its own connection from LocalDbConfig.ConnectionString and
 * closes it before returning. Write methods run a whole list in one transaction and turn a
 * SqlCeException into a SimMesException, while SelectRecords only logs it. The Validate methods
 * look rows up and throw on a conflict; the write methods do not call them themselves.
 */
using System.Collections.Generic;
using System;
using System.Data.SqlServerCe;
using System.Text;


namespace ServiceInfoClient
{
    public class MakerRepository
    {
        /// <summary>
        /// KeyLength sizes both メーカーCD and 登録者CD in CreateTable, and ValueLength sizes メーカー. These
        /// sizes apply only when CreateTable builds the table.
        /// </summary>
        public const int KeyLength = 4;
        public const int ValueLength = 50;


        /// <summary>
        /// データベース作成（テーブル作成）
        /// </summary>
        public static void CreateTable()
        {
            // The table gets an IDENTITY ID, a unique メーカーCD, and defaults for both dates and 削除.
            // InsertRecords relies on those defaults, since it supplies only the code, the name
            // and 登録者CD. Open is inside the try here, so any SqlCeException is logged and rethrown
            // as SimMesException.
            using (SqlCeConnection cn = new SqlCeConnection(LocalDbConfig.ConnectionString))
            {
                try
                {
                    StringBuilder sb = new StringBuilder();
                    sb.Append("create table mtblメーカー ");
                    sb.Append("(");
                    sb.Append(" ID int IDENTITY not null primary key,");
                    sb.Append(string.Format("メーカーCD nvarchar({0}) not null unique,", KeyLength));
                    sb.Append(string.Format("メーカー nvarchar({0}) not null,", ValueLength));
                    sb.Append(string.Format("登録者CD nvarchar({0}) not null default '9999',", KeyLength));
                    sb.Append(" 登録日 datetime not null default getdate(),");
                    sb.Append(" 更新日 datetime not null default getdate(),");
                    sb.Append(" 削除 bit not null default 0");
                    sb.Append(")");

                    SqlCeCommand cm = new SqlCeCommand(sb.ToString(), cn);
                    cn.Open();
                    cm.ExecuteNonQuery();

                }
                catch (SqlCeException sqle)
                {
                    Common2.LoggedMessage(sqle);
                    throw new SimMes.SimMesException(SimMes.MesCodes.DBAccessError);
                }
                finally
                {
                    cn.Close();
                }
            }
        }

        /// <summary>
        /// レコードの取得
        /// </summary>
        public static List<MakerRecord> SelectRecords()
        {
            // Returns every row, deleted or not, ordered by メーカーCD; with no filter text, Strict
            // has no effect. A call with no arguments binds here, because C# prefers the candidate
            // that fills no optional parameters.
            return SelectRecords(0, "", "", false);
        }


        /// <summary>
        /// レコードの取得
        /// </summary>
        public static List<MakerRecord> SelectRecords(int ID = 0, string Key = "", string Value = "", bool Strict = true)
        {
            // Only reorders arguments into the main overload, leaving 削除 at -1 so deleted rows are
            // included. A call such as SelectRecords(0, code, "", true) binds here because its
            // second argument is a string.
            return SelectRecords(ID, Strict, Key, Value);
        }

        /// <summary>
        /// レコードの取得
        /// 煩雑でエラー発生しやすいので、パラメータによる使い分け厳禁
        /// </summary>
        /// <returns>Records</returns>
        public static List<MakerRecord> SelectRecords(int ID = 0, bool Strict = false, string メーカーCD = "", string メーカー = "", int 削除 = -1)
        {
            // Stays empty when nothing matches or when the query fails before any row is read.
            List<MakerRecord> Records = new List<MakerRecord>();

            using (SqlCeConnection cn = new SqlCeConnection(LocalDbConfig.ConnectionString))
            {
                try
                {
                    // 要素数0を許容して以下を実行
                    StringBuilder sb = new StringBuilder();
                    SqlCeCommand cm = new SqlCeCommand();

                    // The left join keeps makers whose 登録者CD has no row in mtbl担当者. For those rows
                    // 登録者 comes back as DBNull.
                    sb.Append("select mメーカー.ID, メーカーCD, メーカー, ");
                    sb.Append("mメーカー.登録者CD, 担当者 as 登録者, ");
                    sb.Append("mメーカー.登録日, mメーカー.更新日, mメーカー.削除 ");
                    sb.Append("from mtblメーカー mメーカー ");
                    sb.Append("left join mtbl担当者 m担当者 on mメーカー.登録者CD = m担当者.担当者CD ");

                    // Each condition is added only when its argument is set: ID 0 or below, empty
                    // text and 削除 -1 each mean no filter. Before each condition, the text
                    // ConcatWhereAnd returns for the statement so far is appended.
                    if (ID > 0)
                    {
                        sb.Append(LocalDbConfig.ConcatWhereAnd(sb));
                        sb.Append(string.Format("mメーカー.ID={0} ", ID));
                    }
                    if (!string.IsNullOrEmpty(メーカーCD))
                    {
                        sb.Append(LocalDbConfig.ConcatWhereAnd(sb));
                        sb.Append(Strict ? "メーカーCD = @MakerCode " : "メーカーCD like @MakerCode ");
                        // When Strict, the code is compared as it is, so a '_' or '%' in it is no
                        // wildcard. Otherwise it is wrapped, so "AB" becomes "%AB%" and matches "XABY".
                        cm.Parameters.AddWithValue("@MakerCode", Strict ? メーカーCD : $"%{メーカーCD}%");
                    }
                    if (!string.IsNullOrEmpty(メーカー))
                    {
                        sb.Append(LocalDbConfig.ConcatWhereAnd(sb));
                        // The name is always compared with like. With Strict it is not wrapped, so
                        // it must match the whole name, but any '%' or '_' in it still acts as a
                        // wildcard. Without Strict, "ABC" becomes "%ABC%".
                        sb.Append("メーカー like @MakerName ");
                        cm.Parameters.AddWithValue("@MakerName", Strict ? メーカー : $"%{メーカー}%");
                    }
                    if (削除 > -1)
                    {
                        sb.Append(LocalDbConfig.ConcatWhereAnd(sb));
                        // 削除 is written into the text as its number, so 0 or 1 selects rows whose
                        // bit equals it.
                        sb.Append(string.Format("mメーカー.削除={0} ", 削除));
                    }
                    sb.Append("order by メーカーCD");

                    cn.Open();
                    cm.Connection = cn;
                    cm.CommandText = sb.ToString();
                    SqlCeDataReader dr = cm.ExecuteReader();

                    while (dr.Read())
                    {
                        // ID, the dates and 削除 are cast directly from non-null columns. The text
                        // columns go through string interpolation, which turns DBNull from the
                        // left join into an empty string.
                        MakerRecord R = new MakerRecord((int)dr["ID"])
                        {
                            メーカーCD = $"{dr["メーカーCD"]}",
                            メーカー = $"{dr["メーカー"]}",
                            登録者CD = $"{dr["登録者CD"]}",
                            登録者 = $"{dr["登録者"]}",
                            登録日 = (DateTime)dr["登録日"],
                            更新日 = (DateTime)dr["更新日"],
                            削除 = (bool)dr["削除"]
                        };

                        Records.Add(R);
                    }
                    dr.Close();
                }
                catch (SqlCeException e)
                {
                    // The error is logged but not rethrown, so the caller receives whatever
                    // records were read before the failure, possibly none.
                    Common2.LoggedMessage(e);
                }
                finally
                {
                    cn.Close();
                }
            }
            return Records;
        }


        /// <summary>
        /// レコードの挿入
        /// </summary>
        public static bool InsertRecords(List<MakerRecord> Records)
        {
            bool ret = true;

            // Records must not be null; an empty list returns true without opening a connection.
            if (Records.Count > 0)
            {
                using (SqlCeConnection cn = new SqlCeConnection(LocalDbConfig.ConnectionString))
                {
                    // Open and BeginTransaction sit outside the try, so a failure there reaches
                    // the caller as the SqlCeException itself, not as a SimMesException.
                    cn.Open();
                    SqlCeTransaction tran = cn.BeginTransaction();
                    try
                    {
                        SqlCeCommand cm = new SqlCeCommand();
                        cm.Connection = cn;
                        cm.Transaction = tran;

                        foreach (var R in Records)
                        {
                            StringBuilder sb = new StringBuilder();
                            sb.Append("insert into mtblメーカー (メーカーCD,メーカー,登録者CD) values (");
                            sb.Append("@MakerCode, ");
                            sb.Append("@MakerName, ");
                            sb.Append("@RegistrantCode ");
                            sb.Append(") ");

                            // The one command is reused for each record, so the previous
                            // parameters are cleared before the same names are added again.
                            cm.Parameters.Clear();
                            // Null texts are sent as empty strings. ID, both dates and 削除 are left
                            // to the table's IDENTITY and defaults, so the object's own values for
                            // them are not stored.
                            cm.Parameters.AddWithValue("@MakerCode", R.メーカーCD ?? string.Empty);
                            cm.Parameters.AddWithValue("@MakerName", R.メーカー ?? string.Empty);
                            cm.Parameters.AddWithValue("@RegistrantCode", R.登録者CD ?? string.Empty);
                            cm.CommandText = sb.ToString();
                            cm.ExecuteNonQuery();
                        }

                        tran.Commit();
                    }
                    catch (SqlCeException sqle)
                    {
                        // The rollback undoes every insert of the batch, so either all records are
                        // stored or none. The throw that follows means the method returns only
                        // true.
                        tran.Rollback();
                        Common2.LoggedMessage(sqle);
                        ret = false;

                        throw new SimMes.SimMesException(SimMes.MesCodes.DBAccessError);
                    }
                    finally
                    {
                        cn.Close();
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// レコードの更新
        /// </summary>
        public static bool UpdateRecords(List<MakerRecord> Records)
        {
            bool ret = true;

            if (Records.Count > 0)
            {
                using (SqlCeConnection cn = new SqlCeConnection(LocalDbConfig.ConnectionString))
                {
                    cn.Open();
                    SqlCeTransaction tran = cn.BeginTransaction();
                    try
                    {
                        SqlCeCommand cm = new SqlCeCommand();
                        cm.Connection = cn;
                        cm.Transaction = tran;

                        foreach (var R in Records)
                        {
                            StringBuilder sb = new StringBuilder();
                            sb.Append("update mtblメーカー set ");
                            sb.Append("メーカーCD=@MakerCode, ");
                            sb.Append("メーカー=@MakerName, ");
                            sb.Append("登録者CD=@RegistrantCode, ");
                            // 更新日 takes the database clock on each update, and the object's own
                            // 更新日 is ignored; 登録日 is never changed.
                            sb.Append($"更新日=getdate(), ");
                            sb.Append($"削除={Common2.BoolToInt(R.削除)} ");
                            // Rows are matched by ID, so メーカーCD itself can change. A record still
                            // holding ID -1 from the parameterless constructor matches no row and
                            // is passed over without error.
                            sb.Append($"where ID={R.ID}");

                            cm.Parameters.Clear();
                            cm.Parameters.AddWithValue("@MakerCode", R.メーカーCD ?? string.Empty);
                            cm.Parameters.AddWithValue("@MakerName", R.メーカー ?? string.Empty);
                            cm.Parameters.AddWithValue("@RegistrantCode", R.登録者CD ?? string.Empty);
                            cm.CommandText = sb.ToString();
                            cm.ExecuteNonQuery();
                        }

                        tran.Commit();
                    }
                    catch (SqlCeException sqle)
                    {
                        // A failing record also undoes the updates already made in this batch.
                        tran.Rollback();
                        Common2.LoggedMessage(sqle);
                        ret = false;

                        throw new SimMes.SimMesException(SimMes.MesCodes.DBAccessError);
                    }
                    finally
                    {
                        cn.Close();
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// レコードの削除
        /// </summary>
        public static bool DeleteRecords(List<MakerRecord> Records)
        {
            bool ret = true;

            if (Records.Count > 0)
            {
                using (SqlCeConnection cn = new SqlCeConnection(LocalDbConfig.ConnectionString))
                {
                    cn.Open();
                    SqlCeTransaction tran = cn.BeginTransaction();
                    try
                    {
                        SqlCeCommand cm = new SqlCeCommand();
                        cm.Connection = cn;
                        cm.Transaction = tran;
                        foreach (var R in Records)
                        {
                            // Rows are removed outright rather than flagged through 削除. An ID with
                            // no row deletes nothing and raises no error.
                            cm.CommandText = $"delete from mtblメーカー where ID={R.ID}";
                            cm.ExecuteNonQuery();
                        }

                        tran.Commit();
                    }
                    catch (SqlCeException sqle)
                    {
                        tran.Rollback();
                        Common2.LoggedMessage(sqle);
                        ret = false;

                        throw new SimMes.SimMesException(SimMes.MesCodes.DBAccessError);
                    }
                    finally
                    {
                        cn.Close();
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// 新規挿入データの検証
        /// </summary>
        public static bool ValidateInsert(List<MakerRecord> Records)
        {
            bool ret = true;
            // Returns true for an empty list; otherwise it throws at the first conflicting record
            // or returns true.
            if (Records.Count > 0)
            {
                foreach (var R in Records)
                {
                    // Strict gives an exact match on メーカーCD, including rows with 削除 set, so a code
                    // held by a deleted row is refused too. Only the table is checked: two new
                    // records sharing a code both pass here, and the unique column then makes
                    // InsertRecords fail.
                    if (MakerRepository.SelectRecords(0, R.Key, "", true).Count > 0)
                    {
                        throw new SimMes.SimMesException(SimMes.MesCodes.DbcExistCode);
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// 更新データの検証
        /// </summary>
        public static bool ValidateUpdate(List<MakerRecord> Records)
        {
            bool ret = true;
            if (Records.Count > 0)
            {
                foreach (var R in Records)
                {
                    // The lookup is by code, not by ID, so exactly one row must already hold
                    // R.Key. An update that changes メーカーCD to a code not yet in the table is
                    // refused with DbcUnSpecifiedCode.
                    if (MakerRepository.SelectRecords(0, R.Key, "", true).Count != 1)
                    {
                        throw new SimMes.SimMesException(SimMes.MesCodes.DbcUnSpecifiedCode);
                    }
                }
            }
            return ret;
        }


        /// <summary>
        /// レコード削除時の外部キー検索
        /// </summary>
        public static bool ValidateDelete(List<MakerRecord> Records)
        {
            bool ret = true;
            if (Records.Count > 0)
            {
                foreach (var R in Records)
                {
                    // R.Key is passed as one of the filters of
                    // EstimateDetailRepository.SelectRecords. If that lookup returns any record,
                    // the method throws RecordDependencyError at the first such maker.
                    if (EstimateDetailRepository.SelectRecords(0, true, -1, -1, "", "", "", "", "", "", "", "", "", R.Key, "", "", "", -1).Count > 0)
                    {
                        throw new SimMes.SimMesException(SimMes.MesCodes.RecordDependencyError);
                    }
                }
            }
            return ret;
        }
    }
}
