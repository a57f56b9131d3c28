/*
 * Creates, seeds and queries the stbl品番種別 part-type table in the local SQL Server Compact
 * database. CreateTable builds the table and inserts four fixed rows on one connection. The three
 * SelectRecords overloads all lead to the Strict-first one, which builds the SQL with optional
 * like filters, binds the matching parameters and maps each reader row into a PartTypeRecord.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data.Common;
using System.Data.SqlServerCe;

namespace ServiceInfoClient
{
    public class PartTypeTable
    {
        /// <summary>
        /// These column widths feed the create statement; KeyLength fixes 品番種別CD at two characters,
        /// matching seed codes such as '01'.
        /// </summary>
        public const int KeyLength = 2;
        public const int ValueLength = 10;

        public static void CreateTable()
        {
            using (SqlCeConnection cn = new SqlCeConnection(LocalDbConfig.ConnectionString))
            {
                try
                {
                    StringBuilder sb = new StringBuilder();
                    sb.Append("create table stbl品番種別");
                    sb.Append("(");
                    sb.Append(string.Format("品番種別CD nvarchar({0}) not null unique,", KeyLength));
                    sb.Append(string.Format("品番種別 nvarchar({0}) not null,", ValueLength));
                    // Rows inserted without a registrant get '9999', as the four seed rows below
                    // do.
                    sb.Append(string.Format("登録者CD nvarchar({0}) not null default '9999',", StaffTable.KeyLength));
                    sb.Append(" 登録日 datetime not null default getdate(),");
                    sb.Append(" 更新日 datetime not null default getdate(),");
                    sb.Append(" 削除 bit not null default 0");
                    sb.Append(")");

                    DbCommand cm = new SqlCeCommand(sb.ToString(), cn);

                    cn.Open();
                    cm.ExecuteNonQuery();

                    // The seeds reuse the open connection and command; if the create statement
                    // throws, none are inserted, and a failure midway leaves the earlier seeds in
                    // place.
                    cm.CommandText = "insert into stbl品番種別 (品番種別CD,品番種別) values ('01','製品')";
                    cm.ExecuteNonQuery();
                    cm.CommandText = "insert into stbl品番種別 (品番種別CD,品番種別) values ('02','部品')";
                    cm.ExecuteNonQuery();
                    cm.CommandText = "insert into stbl品番種別 (品番種別CD,品番種別) values ('03','作業')";
                    cm.ExecuteNonQuery();
                    cm.CommandText = "insert into stbl品番種別 (品番種別CD,品番種別) values ('04','経費')";
                    cm.ExecuteNonQuery();

                }
                catch (SqlCeException ex)
                {
                    Common2.LoggedMessage(ex);
                    // Unlike the other methods, a failure here is logged and then raised as a
                    // DBAccessError SimMesException, so callers learn that setup failed.
                    throw new SimMes.SimMesException(SimMes.MesCodes.DBAccessError);
                }
                finally
                {
                    cn.Close();
                }
            }//using sqlconnection
        }

        public static List<PartTypeRecord> SelectRecords()
        {
            // No filters and non-strict, so every row is returned in code order.
            return SelectRecords(Key:"",Value:"",Strict:false);
        }

        /// <summary>
        /// Calls with named Key/Value arguments land here, where Strict defaults to true, unlike
        /// the overload it forwards to.
        /// </summary>
        public static List<PartTypeRecord> SelectRecords(string Key = "", string Value = "",bool Strict = true)
        {
            return SelectRecords(Strict, Key, Value);
        }

        public static List<PartTypeRecord> SelectRecords(bool Strict=false, string 品番種別CD = "", string 品番種別 = "")
        {
            List<PartTypeRecord> records = new List<PartTypeRecord>();

            using (SqlCeConnection cn = new SqlCeConnection(LocalDbConfig.ConnectionString))
            {
                try
                {
                    StringBuilder sb = new StringBuilder();
                    sb.Append("select 品番種別CD, 品番種別, ");
                    // The left join keeps part types whose 登録者CD has no row in mtbl担当者.
                    sb.Append("s品番種別.登録者CD, 担当者 as 登録者, s品番種別.登録日, s品番種別.更新日, s品番種別.削除 ");
                    sb.Append("from stbl品番種別 s品番種別 ");
                    sb.Append("left join mtbl担当者 m担当者 on s品番種別.登録者CD = m担当者.担当者CD ");

                    // A null or empty filter adds no condition and so does not narrow the result.
                    if (!string.IsNullOrEmpty(品番種別CD))
                    {
                        sb.Append(LocalDbConfig.ConcatWhereAnd(sb));
                        sb.Append("品番種別CD like @code ");
                    }
                    if (!string.IsNullOrEmpty(品番種別))
                    {
                        sb.Append(LocalDbConfig.ConcatWhereAnd(sb));
                        sb.Append("品番種別 like @name ");
                    }
                    sb.Append("order by 品番種別CD");

                    cn.Open();
                    SqlCeCommand cm = new SqlCeCommand() { Connection = cn };
                    // Strict指定の場合は"%"を除いて完全一致で検索する
                    cm.CommandText = sb.ToString();
                    if (!string.IsNullOrEmpty(品番種別CD))
                    {
                        // Each parameter is added under the same test that added its placeholder,
                        // so the SQL and the parameter list stay in step.
                        cm.Parameters.AddWithValue("@code", ToLikePattern(品番種別CD, Strict));
                    }
                    if (!string.IsNullOrEmpty(品番種別))
                    {
                        cm.Parameters.AddWithValue("@name", ToLikePattern(品番種別, Strict));
                    }
                    using (SqlCeDataReader dr = cm.ExecuteReader())
                    {
                        while (dr.Read())
                        {
                            PartTypeRecord record = new PartTypeRecord();
                            record.品番種別CD = dr["品番種別CD"].ToString();
                            record.品番種別 = dr["品番種別"].ToString();
                            record.登録者CD = dr["登録者CD"].ToString();
                            record.登録日 = (DateTime)dr["登録日"];
                            record.更新日 = (DateTime)dr["更新日"];
                            record.削除 = (bool)dr["削除"];
                            records.Add(record);
                        }
                    }
                }
                catch (SqlCeException ex)
                {
                    // Errors are logged and swallowed, so the caller gets the rows read before the
                    // failure, possibly an empty list.
                    Common2.LoggedMessage(ex);
                }
                finally
                {
                    cn.Close();
                }

            }//using sqlconnection
            return records;
        }

        private static string ToLikePattern(string s, bool Strict)
        {
            // For "0", non-strict gives "%0%", matching every seed code, while strict gives "0";
            // strict also removes any % the caller typed.
            return Strict ? s.Replace("%", "") : "%" + s + "%";
        }
    }
}
