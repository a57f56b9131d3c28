/*
 * Reads, updates and validates rows of the company master table mtbl自社 in a local SQL Server
 * Compact database, and creates that table with one seeded row. Every method is static and opens
 * its own SqlCeConnection from LocalDbConfig.ConnectionString, so no connection or state is shared
 * between calls. SelectRecords left-joins the staff, account type, delivery, payment deadline,
 * payment method, tax unit and tax rounding tables, so each CompanyInfo carries both codes and
 * their names. UpdateRecords writes a list back by ID in one transaction, and ValidateUpdate uses
 * the strict search to confirm each key is registered before an update.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data.Common;
using System.Data.SqlServerCe;
using System.Windows.Forms;
using static ServiceInfoClient.SimMes;

namespace ServiceInfoClient
{
    /// <summary>
    /// Holds no instance state; the two constants size the 自社CD and 自社名 columns when the table is
    /// created.
    /// </summary>
    public class CompanyRecordStore
    {
        /// <summary>
        /// Used as the nvarchar size of 自社CD in CreateTable; the seeded code '9999999999' fills all
        /// 10 characters.
        /// </summary>
        public const int KeyLength = 10;    //自社CDの桁数
        /// <summary>
        /// Used as the nvarchar size of 自社名 in CreateTable.
        /// </summary>
        public const int ValueLength = 50;  //自社名の桁数

        /// <summary>
        /// SQLServerCEに「自社マスタ」テーブルを作成する
        /// </summary>
        public static void CreateTable()
        {
            // The connection is closed in finally and disposed by using; only SqlCeException is
            // caught and translated, so any other exception propagates as is.
            using (SqlCeConnection conn = new SqlCeConnection(LocalDbConfig.ConnectionString))
            {
                try
                {
                    //CREATE文の作成
                    StringBuilder sbSql = new StringBuilder();
                    //テーブル名
                    sbSql.Append("create table mtbl自社 ");
                    sbSql.Append("(");
                    // ID is an IDENTITY primary key assigned by the database; SelectRecords
                    // filters by it and UpdateRecords addresses each row by it.
                    sbSql.Append(" ID int IDENTITY not null primary key,");
                    //自社CD
                    sbSql.Append(string.Format("自社CD nvarchar({0}) not null unique,", KeyLength));
                    sbSql.Append(string.Format("自社名 nvarchar({0}) null,", ValueLength));

                    sbSql.Append("自社ZIP nvarchar(8) null,");
                    sbSql.Append("自社住所1 nvarchar(50) null,");
                    sbSql.Append("自社住所2 nvarchar(50) null,");
                    sbSql.Append("自社TEL nvarchar(16) null,");
                    sbSql.Append("自社FAX nvarchar(16) null,");
                    sbSql.Append("銀行名 nvarchar(50) null,");
                    sbSql.Append("支店名 nvarchar(50) null,");
                    // Each lookup code column is sized by the KeyLength of its own table class and
                    // defaults to '00' when an insert omits it, as the seeded row below does.
                    sbSql.Append(string.Format("口座種別CD nvarchar({0}) null default '00',", AccountTypeTable.KeyLength));
                    sbSql.Append("口座番号 nvarchar(10) null,");
                    sbSql.Append("口座名義 nvarchar(50) null,");
                    sbSql.Append(string.Format("納期CD nvarchar({0}) null default '00',", DeliveryTimeRepository.KeyLength));
                    sbSql.Append(string.Format("支払期限CD nvarchar({0}) null default '00',", PaymentDeadlineRepository.KeyLength));
                    sbSql.Append(string.Format("支払方法CD nvarchar({0}) null default '00',", PaymentMethodDao.KeyLength));
                    sbSql.Append(string.Format("課税単位CD nvarchar({0}) null default '00',", TaxUnitTable.KeyLength));
                    sbSql.Append(string.Format("税端数処理CD nvarchar({0}) null default '00',", TaxRoundingTable.KeyLength));

                    //共通フィールド
                    sbSql.Append(string.Format("登録者CD nvarchar({0}) not null default '9999',", StaffTable.KeyLength));
                    // 登録日 and 更新日 default to the server time at insert and 削除 to 0, so the seeded
                    // row needs no values for them; 登録者CD above likewise defaults to '9999'.
                    sbSql.Append(" 登録日 datetime not null default getdate(),");
                    sbSql.Append(" 更新日 datetime not null default getdate(),");
                    // The last column carries no trailing comma because the closing parenthesis
                    // follows.
                    sbSql.Append(" 削除 bit not null default 0");
                    sbSql.Append(")");

                    //SQLの実行
                    DbCommand cmd = new SqlCeCommand(sbSql.ToString(), conn);
                    // The connection opens only after the SQL text is built; the same command
                    // object is then reused for the seed insert, so both statements run on this
                    // one open connection.
                    conn.Open();
                    cmd.ExecuteNonQuery();

                    //当社の作成
                    cmd.CommandText = "insert into mtbl自社 (自社CD) values ('9999999999')";
                    // Only 自社CD is supplied, so every other column takes its default or null. If
                    // the create statement fails, control jumps to catch and this insert never
                    // runs.
                    cmd.ExecuteNonQuery();
                }
                catch (SqlCeException e)
                {
                    Common2.LoggedMessage(e);
                    // The SqlCeException itself is only logged; callers see just the DBAccessError
                    // code.
                    throw new SimMesException(MesCodes.DBAccessError);
                }
                finally
                {
                    conn.Close();
                }
            }
        }


        #region ■■■■■■■■■■ データ（SqlServerCe）抽出 ■■■■■■■■■■
        /// <summary>
        /// 全件抽出
        /// </summary>
        public static List<CompanyInfo> SelectRecords()
        {
            // ID 0 with an empty code and name adds no filter, so every row is returned, including
            // rows with 削除 set, since the query never filters on 削除.
            return CompanyRecordStore.SelectRecords(0, "", "", false);
        }


        /// <summary>
        /// Positional arguments land here as (ID, Key, Value, Strict) and are reordered into the
        /// (ID, Strict, 自社CD, 自社名) overload that does the work; Strict defaults to true here but
        /// false there.
        /// </summary>
        public static List<CompanyInfo> SelectRecords(int ID = 0, string Key = "", string Value = "", bool Strict = true)
        {
            return CompanyRecordStore.SelectRecords(ID, Strict, Key, Value);
        }

        /// <summary>
        /// 各パラメータに基づいて検索
        /// </summary>
        /// <Param name="ID"></Param>
        /// <Param name="自社CD"></Param>
        /// <Param name="自社名"></Param>
        /// <returns></returns>
        public static List<CompanyInfo> SelectRecords(int ID = 0, bool Strict = false, string 自社CD = "", string 自社名 = "")
        {
            // A query with no matches returns an empty list; the null is only left in place when
            // an exception is thrown, and then the method does not return.
            List<CompanyInfo> list = null;    //返却用
            using (SqlCeConnection conn = new SqlCeConnection(LocalDbConfig.ConnectionString))
            {
                try
                {
                    //検索用SQLを作成する
                    StringBuilder sbSql = new StringBuilder();
                    sbSql.Append("select ");
                    sbSql.Append("m自社.ID, 自社CD, 自社名, ");
                    sbSql.Append("自社ZIP, 自社住所1, 自社住所2 ,自社TEL, 自社FAX, ");
                    sbSql.Append("銀行名, 支店名, m自社.口座種別CD, 口座種別, 口座番号, 口座名義, ");
                    sbSql.Append("m自社.納期CD, 納期, ");
                    sbSql.Append("m自社.支払期限CD, 支払期限, ");
                    sbSql.Append("m自社.支払方法CD, 支払方法, ");
                    sbSql.Append("m自社.課税単位CD, 課税単位, ");
                    sbSql.Append("m自社.税端数処理CD, 税端数処理, ");
                    sbSql.Append("m自社.登録者CD, m担当者.担当者 as 登録者,");
                    sbSql.Append("m自社.登録日, m自社.更新日, m自社.削除 ");
                    sbSql.Append("from mtbl自社 m自社 ");
                    // 登録者 is the staff name taken from mtbl担当者 through 登録者CD; because every lookup
                    // is a left join, a company row is returned even when one of its codes has no
                    // match.
                    sbSql.Append("left join mtbl担当者 m担当者 on m自社.登録者CD = m担当者.担当者CD ");
                    sbSql.Append("left join stbl口座種別 s口座種別 on m自社.口座種別CD = s口座種別.口座種別CD ");
                    sbSql.Append("left join mtbl納期 m納期 on m自社.納期CD = m納期.納期CD ");
                    sbSql.Append("left join mtbl支払期限 m支払期限 on m自社.支払期限CD = m支払期限.支払期限CD ");
                    sbSql.Append("left join mtbl支払方法 m支払方法 on m自社.支払方法CD = m支払方法.支払方法CD ");
                    sbSql.Append("left join stbl課税単位 s課税単位 on m自社.課税単位CD = s課税単位.課税単位CD ");
                    sbSql.Append("left join stbl税端数処理 s税端数処理 on m自社.税端数処理CD = s税端数処理.税端数処理CD ");

                    // Each filter is added only when its argument is set: ID above 0, code or name
                    // non-empty. ConcatWhereAnd receives the SQL built so far and its result is
                    // appended before each condition. ID is an int and is formatted into the text
                    // directly, while the strings go through parameters.
                    if (ID > 0)
                    {
                        sbSql.Append(LocalDbConfig.ConcatWhereAnd(sbSql));
                        sbSql.Append(string.Format("m自社.ID={0} ", ID));
                    }

                    if (!string.IsNullOrEmpty(自社CD))
                    {
                        sbSql.Append(LocalDbConfig.ConcatWhereAnd(sbSql));
                        sbSql.Append("自社CD like @CompanyCode ");
                    }

                    if (!string.IsNullOrEmpty(自社名))
                    {
                        sbSql.Append(LocalDbConfig.ConcatWhereAnd(sbSql));
                        sbSql.Append("自社名 like @CompanyName ");
                    }

                    //検索の実行
                    conn.Open();
                    SqlCeCommand cmd = new SqlCeCommand();
                    cmd.Connection = conn;
                    cmd.CommandText = Strict ? sbSql.Replace("%", "").ToString() : sbSql.ToString();
                    if (!string.IsNullOrEmpty(自社CD))
                    {
                        // Non-strict wraps the value in %, so code 12 becomes %12% and matches
                        // codes such as 0123 or 9912; strict strips any % the caller typed, so 1%2
                        // becomes 12 and LIKE then matches 12 itself rather than any code
                        // containing it.
                        cmd.Parameters.AddWithValue("@CompanyCode", Strict ? 自社CD.Replace("%", "") : "%" + 自社CD + "%");
                    }
                    if (!string.IsNullOrEmpty(自社名))
                    {
                        cmd.Parameters.AddWithValue("@CompanyName", Strict ? 自社名.Replace("%", "") : "%" + 自社名 + "%");
                    }
                    // The reader is disposed at the end of this block, before the finally closes
                    // the connection.
                    using (SqlCeDataReader reader = cmd.ExecuteReader())
                    {
                        //返却用Listを作成
                        list = new List<CompanyInfo>();
                        while (reader.Read())
                        {
                            //値の取得
                            CompanyInfo rh = new CompanyInfo((int)reader["ID"]);
                            // Formatting through {0} turns DBNull into an empty string, so null
                            // columns and names missing from a left join, such as a code with no
                            // row in its lookup table, come back as "" rather than failing.
                            rh.自社CD = string.Format("{0}", reader["自社CD"]);
                            rh.自社名 = string.Format("{0}", reader["自社名"]);
                            rh.自社ZIP = string.Format("{0}", reader["自社ZIP"]);
                            rh.自社住所1 = string.Format("{0}", reader["自社住所1"]);
                            rh.自社住所2 = string.Format("{0}", reader["自社住所2"]);
                            rh.自社TEL = string.Format("{0}", reader["自社TEL"]);
                            rh.自社FAX = string.Format("{0}", reader["自社FAX"]);
                            rh.銀行名 = string.Format("{0}", reader["銀行名"]);
                            rh.支店名 = string.Format("{0}", reader["支店名"]);
                            rh.口座種別CD = string.Format("{0}", reader["口座種別CD"]);
                            rh.口座種別 = string.Format("{0}", reader["口座種別"]);
                            rh.口座番号 = string.Format("{0}", reader["口座番号"]);
                            rh.口座名義 = string.Format("{0}", reader["口座名義"]);
                            rh.納期CD = string.Format("{0}", reader["納期CD"]);
                            rh.納期 = string.Format("{0}", reader["納期"]);
                            rh.支払期限CD = string.Format("{0}", reader["支払期限CD"]);
                            rh.支払期限 = string.Format("{0}", reader["支払期限"]);
                            rh.支払方法CD = string.Format("{0}", reader["支払方法CD"]);
                            rh.支払方法 = string.Format("{0}", reader["支払方法"]);
                            rh.課税単位CD = string.Format("{0}", reader["課税単位CD"]);
                            rh.課税単位 = string.Format("{0}", reader["課税単位"]);
                            rh.税端数処理CD = string.Format("{0}", reader["税端数処理CD"]);
                            rh.税端数処理 = string.Format("{0}", reader["税端数処理"]);
                            rh.登録者CD = string.Format("{0}", reader["登録者CD"]);
                            rh.登録者 = string.Format("{0}", reader["登録者"]);
                            // The date and flag columns are declared not null, so these direct
                            // casts get a value for every row.
                            rh.登録日 = (DateTime)reader["登録日"];
                            rh.更新日 = (DateTime)reader["更新日"];
                            rh.削除 = (bool)reader["削除"];

                            //Listに追加
                            list.Add(rh);
                        }
                    }
                }
                catch (SqlCeException e)
                {
                    Common2.LoggedMessage(e);
                    throw new SimMesException(MesCodes.DBAccessError);
                }
                finally
                {
                    conn.Close();
                }
            }

            return list;
        }

        #endregion


        #region ■■■■■■■■■■ データ（SqlServerCe）作成 ■■■■■■■■■■
        /// <summary>
        /// 新規登録
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        public static bool InsertRecords(List<CompanyInfo> list)
        {
            throw new SimMesException(MesCodes.DBAccessError);
        }
        #endregion


        #region ■■■■■■■■■■ データ（SqlServerCe）更新 ■■■■■■■■■■
        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        public static bool UpdateRecords(List<CompanyInfo> list)
        {
            // An empty list returns true without opening a connection.
            bool result = true;
            if (list.Count > 0)
            {
                using (SqlCeConnection conn = new SqlCeConnection(LocalDbConfig.ConnectionString))
                {
                    conn.Open();
                    // All rows are updated in one transaction: either every update commits or, on
                    // a SqlCeException, all are rolled back.
                    SqlCeTransaction transaction = conn.BeginTransaction();
                    try
                    {
                        SqlCeCommand cmd = new SqlCeCommand();
                        cmd.Connection = conn;
                        cmd.Transaction = transaction;

                        foreach (CompanyInfo value in list)
                        {
                            StringBuilder sbSql = new StringBuilder();
                            // The command object is reused for each item, so the previous item's
                            // parameters are removed before the same names are added again with
                            // this item's values.
                            cmd.Parameters.Clear();
                            sbSql.Append("update mtbl自社 set ");
                            sbSql.Append("自社名=@Name, ");
                            // 自社名 is taken from value.Value, not from the 自社名 property that
                            // SelectRecords fills.
                            cmd.Parameters.AddWithValue("@Name", string.Format("{0}", value.Value));
                            sbSql.Append("自社ZIP=@Zip, ");
                            cmd.Parameters.AddWithValue("@Zip", string.Format("{0}", value.自社ZIP));
                            sbSql.Append("自社住所1=@Address1, ");
                            cmd.Parameters.AddWithValue("@Address1", string.Format("{0}", value.自社住所1));
                            sbSql.Append("自社住所2=@Address2, ");
                            cmd.Parameters.AddWithValue("@Address2", string.Format("{0}", value.自社住所2));
                            sbSql.Append("自社TEL=@Tel, ");
                            cmd.Parameters.AddWithValue("@Tel", string.Format("{0}", value.自社TEL));
                            sbSql.Append("自社FAX=@Fax, ");
                            cmd.Parameters.AddWithValue("@Fax", string.Format("{0}", value.自社FAX));
                            sbSql.Append("銀行名=@BankName, ");
                            cmd.Parameters.AddWithValue("@BankName", string.Format("{0}", value.銀行名));
                            sbSql.Append("支店名=@BranchName, ");
                            cmd.Parameters.AddWithValue("@BranchName", string.Format("{0}", value.支店名));
                            sbSql.Append("口座種別CD=@AccountTypeCode, ");
                            cmd.Parameters.AddWithValue("@AccountTypeCode", string.Format("{0}", value.口座種別CD));
                            sbSql.Append("口座番号=@AccountNumber, ");
                            cmd.Parameters.AddWithValue("@AccountNumber", string.Format("{0}", value.口座番号));
                            sbSql.Append("口座名義=@AccountHolder, ");
                            cmd.Parameters.AddWithValue("@AccountHolder", string.Format("{0}", value.口座名義));
                            sbSql.Append("納期CD=@DeliveryCode, ");
                            cmd.Parameters.AddWithValue("@DeliveryCode", string.Format("{0}", value.納期CD));
                            sbSql.Append("支払期限CD=@PaymentDueCode, ");
                            cmd.Parameters.AddWithValue("@PaymentDueCode", string.Format("{0}", value.支払期限CD));
                            sbSql.Append("支払方法CD=@PaymentMethodCode, ");
                            cmd.Parameters.AddWithValue("@PaymentMethodCode", string.Format("{0}", value.支払方法CD));
                            sbSql.Append("課税単位CD=@TaxUnitCode, ");
                            cmd.Parameters.AddWithValue("@TaxUnitCode", string.Format("{0}", value.課税単位CD));
                            sbSql.Append("税端数処理CD=@TaxRoundingCode, ");
                            cmd.Parameters.AddWithValue("@TaxRoundingCode", string.Format("{0}", value.税端数処理CD));
                            // 自社CD, 登録者CD and 登録日 are not in the set list, so an update leaves
                            // them as stored; 更新日 takes the server time and 削除 is reset to 0 on
                            // every updated row.
                            sbSql.Append("更新日=getdate(),");
                            sbSql.Append("削除=0 ");
                            // The row is found by ID only; an ID with no matching row updates
                            // nothing and raises no error, since the affected count is not
                            // checked.
                            sbSql.Append(string.Format("where ID={0}", value.ID));
                            cmd.CommandText = sbSql.ToString();
                            cmd.ExecuteNonQuery();
                        }
                        // Reached only after every item's update ran without a SqlCeException.
                        transaction.Commit();
                    }
                    catch (SqlCeException e)
                    {
                        // Rollback runs before logging, so no partial update remains; the caller
                        // then receives a SimMesException with DBAccessError.
                        transaction.Rollback();
                        Common2.LoggedMessage(e);
                        result = false;
                        throw new SimMesException(MesCodes.DBAccessError);
                    }
                    finally
                    {
                        conn.Close();
                    }
                }
            }

            return result;
        }
        #endregion


        #region ■■■■■■■■■■ データ（SqlServerCe）削除 ■■■■■■■■■■
        /// <summary>
        /// 削除
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        public static bool DeleteRecords(List<CompanyInfo> list)
        {
            throw new SimMesException(MesCodes.DBAccessError);
        }
        #endregion

        #region ■■■■■■■■■■ バリデート ■■■■■■■■■■
        /// <summary>
        /// 新規登録時のバリデート処理を行います
        /// </summary>
        /// <param name="list">バリデート処理対象のリスト</param>
        /// <returns></returns>
        public static bool ValidateInsert(List<CompanyInfo> list)
        {
            throw new SimMesException(MesCodes.DbcExistCode);
        }

        /// <summary>
        /// 更新時のバリデート処理を行う
        /// </summary>
        /// <param name="list">バリデート処理対象のリスト</param>
        /// <returns></returns>
        public static bool ValidateUpdate(List<CompanyInfo> list)
        {
            // Returns true when every item passes or the list is empty; the first failing item
            // throws DbcUnSpecifiedCode and later items are not checked. Each item runs its own
            // SelectRecords call and so opens its own connection.
            bool result = true;

            if (list.Count > 0)
            {
                //指定されたキーが登録済みであることを確認する
                foreach (var item in list)
                {
                    // Positional call resolves to the (ID, Key, Value, Strict) overload, which
                    // reorders into the strict search; an item passes only when exactly one row
                    // has its key.
                    if (CompanyRecordStore.SelectRecords(0, item.Key, "", true).Count != 1)
                    {
                        throw new SimMesException(MesCodes.DbcUnSpecifiedCode);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// 削除時のバリデート処理を行います
        /// </summary>
        /// <param name="list">バリデート処理対象のリスト</param>
        /// <returns></returns>
        public static bool ValidateDelete(List<CompanyInfo> list)
        {
            throw new SimMesException(MesCodes.RecordDependencyError);
        }
        #endregion
    }
}
