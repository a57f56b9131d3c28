/*
 * Creates and reads a local SQL Server Compact lookup table of two-character codes and names,
 * seeded with three rows, and represents each row as a ReplyCategory whose Key and Value serve
 * IKeyValue. CreateTable is needed before any select. The main SelectRecords overload assembles a
 * query with optional LIKE filters and parameters, runs it on a fresh connection and maps the rows
 * in code order. IndexOf and Match find an entry by Key in a list it returned.
 */
using System;
using System.Data.SqlServerCe;
using System.Text;
using System.Collections.Generic;
using static ServiceInfoClient.SimMes;

namespace ServiceInfoClient
{
    /// <summary>
    /// The class has only static helpers. KeyLength and ValueLength set the nvarchar column sizes.
    /// </summary>
    internal class ReplyCategoryTable
    {
        // 回答区分CDの桁数
        public const int KeyLength = 2;

        // 回答区分の桁数
        public const int ValueLength = 10;

        /// <summary>
        /// テーブル作成
        /// </summary>
        public static void CreateTable()
        {
            using (var cn = new SqlCeConnection(LocalDbConfig.ConnectionString))
            {
                // A create on an existing table, or any other SqlCeException here, is logged and
                // rethrown as SimMesException with DBAccessError. The finally closes the
                // connection either way.
                try
                {
                    // テーブルのないデータベースもありえるので作成する。
                    StringBuilder sbSql = new StringBuilder();
                    sbSql.Append("create table stbl回答区分");
                    sbSql.Append("(");
                    sbSql.Append($"回答区分CD nvarchar({KeyLength}) not null unique,");
                    sbSql.Append($"回答区分 nvarchar({ValueLength}) not null,");
                    sbSql.Append("登録者CD nvarchar(4) not null default '9999',");
                    sbSql.Append(" 登録日 datetime not null default getdate(),");
                    sbSql.Append(" 更新日 datetime not null default getdate(),");
                    sbSql.Append(" 削除 bit not null default 0");
                    sbSql.Append(")");
                    SqlCeCommand cmd = new SqlCeCommand(sbSql.ToString(), cn);
                    cn.Open();
                    cmd.ExecuteNonQuery();

                    // Three rows are inserted, with codes "00" to "02" in that order. Unlisted
                    // columns use their defaults.
                    cmd.CommandText = "insert into stbl回答区分 (回答区分CD,回答区分) values ('00','着手')";
                    cmd.ExecuteNonQuery();
                    cmd.CommandText = "insert into stbl回答区分 (回答区分CD,回答区分) values ('01','辞退(客先)')";
                    cmd.ExecuteNonQuery();
                    cmd.CommandText = "insert into stbl回答区分 (回答区分CD,回答区分) values ('02','辞退(自社)')";
                    cmd.ExecuteNonQuery();
                }
                catch (SqlCeException exc)
                {
                    Common2.LoggedMessage(exc);
                    throw new SimMesException(MesCodes.DBAccessError);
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
        /// <returns>CD と ValueプロパティでのList</returns>
        public static List<ReplyCategory> SelectRecords()
        {
            // Three positional arguments match the string-first overload exactly, which then calls
            // the query builder with Strict false and no filters.
            return SelectRecords("", "", false);
        }

        /// <summary>
        /// レコードの取得
        /// <param name="Key">IKeyValue.Keys()に格納された値</param>
        /// <param name="Value">IKeyValue.Values()に格納された値</param>
        /// <param name="Strict">値が一致していなくても良い場合はFalse</param>
        /// <returns>CD と ValueプロパティでのList</returns>
        /// </summary>
        public static List<ReplyCategory> SelectRecords(string Key = "", string Value = "", bool Strict = true)
        {
            // This only switches the arguments' order to match the overload that builds the query.
            return SelectRecords(Strict, Key, Value);
        }

        /// <summary>
        /// レコードの取得
        /// </summary>
        /// <param name="Strict">値が一致していなくても良い場合はFalse</param>
        /// <returns>回答区分情報のList</returns>
        public static List<ReplyCategory> SelectRecords(bool Strict = false, string 回答区分CD = "", string 回答区分 = "")
        {
            // This list is returned after the finally, so a logged SqlCeException yields whatever
            // rows were read before it.
            var list = new List<ReplyCategory>();
            var parameters = new List<SqlCeParameter>();

            using (var cn = new SqlCeConnection(LocalDbConfig.ConnectionString))
            {
                try
                {
                    StringBuilder sbSql = new StringBuilder();
                    sbSql.Append($"select 回答区分CD, 回答区分, 登録者CD, 登録日, 削除 ");
                    sbSql.Append($"from stbl回答区分 ");

                    // With Strict false, a code filter "0" becomes "%0%" and matches all three
                    // seed codes. With Strict true it stays "0" and matches none of them, because
                    // LIKE without % must match the whole value.
                    if (string.IsNullOrEmpty(回答区分CD) == false)
                    {
                        sbSql.Append(LocalDbConfig.ConcatWhereAnd(sbSql));
                        sbSql.Append("回答区分CD like @key ");
                        parameters.Add(new SqlCeParameter("@key", Strict ? 回答区分CD.Replace("%", "") : $"%{回答区分CD}%"));
                    }

                    // The name filter follows the same rule, bound as @value after another
                    // ConcatWhereAnd connector.
                    if (string.IsNullOrEmpty(回答区分) == false)
                    {
                        sbSql.Append(LocalDbConfig.ConcatWhereAnd(sbSql));
                        sbSql.Append("回答区分 like @value ");
                        parameters.Add(new SqlCeParameter("@value", Strict ? 回答区分.Replace("%", "") : $"%{回答区分}%"));
                    }

                    sbSql.Append($"order by 回答区分CD");

                    cn.Open();
                    var cmd = new SqlCeCommand { Connection = cn };
                    // Strict mode removes % from the command text as well. The Replace call edits
                    // sbSql in place.
                    cmd.CommandText = Strict ? sbSql.Replace("%", "").ToString() : sbSql.ToString();
                    cmd.Parameters.AddRange(parameters.ToArray());
                    using (SqlCeDataReader reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            var rec = new ReplyCategory();
                            // ToString() gives text for each column, while 登録日 and 削除 use casts
                            // that depend on the not null columns. An InvalidCastException would
                            // not be caught by the SqlCeException handler.
                            rec.回答区分CD = reader["回答区分CD"].ToString();
                            rec.回答区分 = reader["回答区分"].ToString();
                            rec.登録者CD = reader["登録者CD"].ToString();
                            rec.登録日 = (DateTime)reader["登録日"];
                            rec.削除 = (bool)reader["削除"];

                            list.Add(rec);
                        }
                    }
                }
                catch (SqlCeException exc)
                {
                    Common2.LoggedMessage(exc);
                }
                finally
                {
                    cn.Close();
                }
            }
            return list;
        }
    }

    public class ReplyCategory : IKeyValue
    {
        // List中のKeyプロパティを検査して場所を返す。
        public static int IndexOf(List<ReplyCategory> list, string s)
        {
            int rlt = 0;
            // Scans in order and returns the first index whose Key equals s, or -1. A null list
            // gives a null Count, so the loop does not run and ?? 0 makes the test return -1.
            // Example: with keys "00","01","02" and s "03", rlt advances to 3, which equals Count,
            // so the result is -1.
            while ((rlt < list?.Count) && (list[rlt].Key != s)) { rlt++; }
            if (rlt == (list?.Count ?? 0)) { rlt = -1; }
            return rlt;
        }

        //List中のKeyプロパティを検査して一致するものを検索する。
        public static ReplyCategory Match(List<ReplyCategory> list, string s)
        {
            // Returns null for a null list, an empty list or no matching Key. If keys repeat, the
            // first match is returned.
            int rlt = IndexOf(list, s);
            if (rlt > -1)
            {
                return list[rlt];
            }
            return null;
        }


        public string 回答区分CD { get; set; } 
        public string 回答区分 { get; set; } 
        public string 登録者CD { get; set; } 
        public DateTime 登録日 { get; set; } 
        public bool 削除 { get; set; } 

        /// <summary>
        /// それぞれのプロパティをCDとして取得する
        /// </summary>
        public string Keys()
        {
            return Key;
        }

        /// <summary>
        /// それぞれのプロパティを名称として取得する
        /// </summary>
        public string Values()
        {
            return Value;
        }

        public string Key
        {
            get { return this.回答区分CD; }
            set { this.回答区分CD = value; }
        }

        public string Value
        {
            get { return this.回答区分; }
            set { this.回答区分 = value; }
        }

        // インスタンスを初期化する。
        public ReplyCategory()
        {
            // Fields get non-null empty defaults, and 登録日 starts as the local time of
            // construction.
            this.回答区分CD = string.Empty;
            this.回答区分 = string.Empty;
            this.登録者CD = string.Empty;
            this.登録日 = DateTime.Now;
            this.削除 = false;
        }
    }
}
