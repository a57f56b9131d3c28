/*
 * Keeps a record of local database versions in SQL Server Compact: CreateTable builds
 * stblDBVersion and then seeds it through InsertRecord, and CheckDateRecord reads back a
 * registration date. Each method opens its own connection from LocalDbConfig.ConnectionString and
 * closes it in finally. Each SqlCeException is logged through Common2.LoggedMessage and swallowed,
 * so a failed read shows up to callers only as a null date.
 */
using System;
using System.Linq;
using System.Text;
using System.Data.SqlServerCe;

namespace ServiceInfoClient
{
    public class DbVersionTable
    {
        public static void CreateTable()
        {
            using (SqlCeConnection cn = new SqlCeConnection(LocalDbConfig.ConnectionString))
            {
                try
                {
                    StringBuilder sb = new StringBuilder();
                    sb.Append("create table stblDBVersion ");
                    sb.Append("(");
                    // Version is the primary key, so inserting the same version string twice fails
                    // with a SqlCeException that InsertRecord logs.
                    sb.Append(" Version nvarchar(8) not null primary key,");
                    sb.Append(" 登録日 datetime not null default getdate(),");
                    sb.Append(" 削除 bit not null default 0");
                    sb.Append(")");

                    SqlCeCommand cm = new SqlCeCommand(sb.ToString(), cn);

                    cn.Open();
                    cm.ExecuteNonQuery();

                }
                catch (SqlCeException ex)
                {
                    Common2.LoggedMessage(ex);
                }
                finally
                {
                    cn.Close();
                }

                // Runs after the create attempt whether or not it succeeded; if the table already
                // exists and holds this version, the insert breaks the primary key and the error
                // is only logged.
                InsertRecord("00000001");   //データベースのバージョンチェック用
            }//using
        }

        /// <summary>
        /// 引数で指定されたバージョンを挿入する。(BugNo:0765 対応)
        /// </summary>
        /// <param name="version"></param>
        public static void InsertRecord(string version)
        {
            using (SqlCeConnection cn = new SqlCeConnection(LocalDbConfig.ConnectionString))
            {
                try
                {
                    SqlCeCommand cm = new SqlCeCommand();
                    cm.Connection = cn;
                    cm.CommandText = "insert into stblDBVersion (Version) values (@version)";
                    // A null version is sent as DBNull, which the not-null Version column rejects,
                    // so no row is added and the error is logged.
                    cm.Parameters.AddWithValue("@version", (object)version ?? DBNull.Value);

                    cn.Open();
                    cm.ExecuteNonQuery();
                }
                catch (SqlCeException ex)
                {
                    Common2.LoggedMessage(ex);
                }
                finally
                {
                    cn.Close();
                }


            }//using
        }
        public static DateTime? CheckDateRecord()
        {
            DateTime? Count = null;

            using (SqlCeConnection cn = new SqlCeConnection(LocalDbConfig.ConnectionString))
            {
                try
                {
                    SqlCeCommand cm = new SqlCeCommand();
                    cm.Connection = cn;
                    cm.CommandText = string.Format("select 登録日 from stblDBVersion order by 登録日");

                    cn.Open();
                    // ExecuteScalar returns the first column of the first row, so the ascending
                    // sort yields the earliest 登録日; with no rows it returns null, which becomes an
                    // empty DateTime?.
                    Count = (DateTime?)cm.ExecuteScalar();

                }
                catch (SqlCeException ex)
                {
                    Common2.LoggedMessage(ex);
                }
                finally
                {
                    cn.Close();
                }

            }//using sqlconnection
            return Count;
        }
    }
}
