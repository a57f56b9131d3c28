/*
 * Stores and queries service report rows in a local SQL Server CE table, joining staff and code
 * master tables so each record read back carries both codes and their names. CreateTable builds
 * the table; the large SelectRecords overload assembles a where clause from whichever filters are
 * non-empty, binds text values as @p parameters through AddParameter and AddLikeParameter, and
 * maps each row into a ServiceReport. The first, last, next and previous helpers are fixed calls
 * to that search with Top 1 and a chosen key direction and sort order. Insert, update and delete
 * each write a whole list inside one transaction on their own connection, rolling back and
 * rethrowing as a SimMesException on a database error. The Validate methods call the same search
 * to check for duplicates or existence before those writes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

// 以下のプロジェクト参照を追加して下さい:
// SQL Server CE

using System.Data;
using System.Data.SqlServerCe;

namespace ServiceInfoClient
{
    // ---------------------------------------------------------------------
    //  ServiceReportTable.cs : サービス報告データベースコントローラ
    // ---------------------------------------------------------------------
    public class ServiceReportTable
    {
        // キーレングス
        public const int KeyLength = 10;

        // 値長さ無制限
        public const int ValueLength = -1;

        // 状況欄長さ
        public const int SituationLength = 2000;

        // 原因欄長さ
        public const int CauseLength = 2000;

        // 処置欄長さ
        public const int TreatmentLength = 2000;

        // CreateTable:テーブルを生成します
        public static void CreateTable()
        {
            // DB接続
            using (SqlCeConnection cn = new SqlCeConnection(LocalDbConfig.ConnectionString))
            {
                // A failure here, such as the table already existing, is logged and rethrown as a
                // DBAccessError SimMesException, so the caller cannot carry on as if the table had
                // been created.
                try
                {
                    // SQL生成
                    StringBuilder SQL = new StringBuilder();
                    // The whole definition is one string; each fragment carries its own trailing
                    // comma and spaces, so the last column (削除) must have no comma before the
                    // closing parenthesis.
                    SQL.Append("create table tblサービス報告 ");
                    SQL.Append("(");
                    SQL.Append(" ID int IDENTITY not null primary key,");                          // ID：主キー
                    // 報告書NO is unique, so an insert that repeats an existing number fails at the
                    // database and rolls back the whole batch in InsertRecords.
                    SQL.Append(string.Format("報告書NO nvarchar({0}) not null unique,", KeyLength));   // 報告書NO
                    SQL.Append(string.Format("情報NO nvarchar({0}) null,", KeyLength));   // 情報NO
                    // Staff code columns take their width from StaffTable.KeyLength so they fit
                    // the codes joined against mtbl担当者 in the search; 9999 applies only when an
                    // insert omits the column, and the inserts below always supply one.
                    SQL.Append(string.Format("報告担当者CD nvarchar({0}) null default 9999,", StaffTable.KeyLength));  // 報告担当者CD
                    SQL.Append(string.Format("状況 nvarchar({0}) null,", SituationLength));  // 状況
                    SQL.Append(string.Format("原因 nvarchar({0}) null,", CauseLength));  // 原因
                    SQL.Append(string.Format("処置 nvarchar({0}) null,", TreatmentLength));  // 処置
                    // Each classification code column takes its width from the KeyLength of the
                    // store or repository for that code, keeping the column in step with the
                    // master table it is joined to.
                    SQL.Append(string.Format("不良区分CD nvarchar({0}) null,", DefectCategoryRepository.KeyLength));  // 不良区分CD
                    SQL.Append(string.Format("故障部位CD nvarchar({0}) null,", FaultLocationStore.KeyLength));  // 故障部位CD
                    SQL.Append(string.Format("故障部品CD nvarchar({0}) null,", FaultPartStore.KeyLength));  // 故障部品CD
                    SQL.Append(string.Format("故障原因CD nvarchar({0}) null,", FailureCauseRepository.KeyLength));  // 故障原因CD
                    SQL.Append(string.Format("検査結果CD nvarchar({0}) null,", TestResultRepository.KeyLength));  // 検査結果CD
                    SQL.Append(" 着手日 datetime null,");                                         // 着手日
                    SQL.Append(" 完了日 datetime null,");                                         // 完了日
                    SQL.Append(" 出荷日 datetime null,");                                         // 出荷日
                    SQL.Append(string.Format("登録者CD nvarchar({0}) null default 9999,", StaffTable.KeyLength));  // 登録者CD
                    // 登録日 and 更新日 are not nullable and default to the insert time, which is why
                    // the reader casts them straight to DateTime while the three work dates are
                    // read as possibly empty strings.
                    SQL.Append(" 登録日 datetime not null default getdate(),");                   // 登録日
                    SQL.Append(" 更新日 datetime not null default getdate(),");                   // 更新日
                    // 削除 defaults to 0, so new rows start unflagged; the search filters on it only
                    // when its 削除 argument is 0 or higher.
                    SQL.Append(" 削除 bit not null default 0");                                   // 削除フラグ
                    SQL.Append(")");

                    // コマンド
                    SqlCeCommand cmd = new SqlCeCommand(SQL.ToString(), cn);
                    // The connection is opened only after the command text is complete; the
                    // finally block closes it whether or not the create succeeded.
                    cn.Open();

                    // テーブル作成実行
                    cmd.ExecuteNonQuery();
                }
                catch (SqlCeException dbex)
                {
                    // エラー表示
                    Common2.LoggedMessage(dbex);
                    throw new SimMes.SimMesException(SimMes.MesCodes.DBAccessError);
                }
                finally
                {
                    // 接続クローズ
                    cn.Close();
                }
            }
        }

        // AddParameter:パラメータを追加してその名前を返します
        private static string AddParameter(List<SqlCeParameter> parameters, object value)
        {
            // Names are numbered from the list's current size, so the first is @p0, the next @p1
            // and so on; the placeholders in the SQL text match the bound values only if each is
            // added once, in order, to a list that starts empty for each command.
            string name = string.Format("@p{0}", parameters.Count);
            // A null value is bound as an empty string rather than DBNull, so fields left null on
            // a ServiceReport are stored as '', which is why the 情報NO search treats null and ''
            // alike.
            parameters.Add(new SqlCeParameter(name, value ?? string.Empty));
            return name;
        }

        // AddLikeParameter:あいまい検索用のパラメータを追加してその名前を返します
        private static string AddLikeParameter(List<SqlCeParameter> parameters, string value, bool strict)
        {
            // Strict removes any % from the value so like compares against the whole text;
            // otherwise the value becomes a contains pattern, e.g. "12" turns into "%12%" and also
            // matches 0000000120.
            return AddParameter(parameters, strict ? value.Replace("%", "") : string.Format("%{0}%", value));
        }

        // SelectRecords:サービス報告レコードを返します
        public static List<ServiceReport> SelectRecords()
        {
            // Goes through the (int, string, bool) overload with Strict false and no key, giving
            // every row, flagged or not, with the highest 報告書NO first because Order defaults to
            // false.
            return SelectRecords(0, "", false);
        }
        // SelectRecords:サービス報告レコードを返します
        public static List<ServiceReport> SelectRecords(int ID = 0, string Key = "", bool Strict = true)
        {
            // Passes Key as 報告書NO; with the default Strict true a key such as 0000000042 matches
            // that report number as a whole rather than as a substring. ValidateInsert and
            // ValidateUpdate reach this overload through SelectRecords(0, items.Key).
            return SelectRecords(ID, Strict, Key);
        }

        // SelectRecords:サービス報告レコードを返します
        public static List<ServiceReport> SelectRecords(
            int ID = 0, bool Strict = false, string 報告書NO = "", string 情報NO = "", string 報告担当者CD = "", string 状況 = "", string 原因 = "", string 処置 = "",
            string 不良区分CD = "", string 故障部位CD = "", string 故障部品CD = "", string 故障原因CD = "", string 検査結果CD = "",
            string 着手日S = "", string 着手日E = "", string 完了日S = "", string 完了日E = "", string 出荷日S = "", string 出荷日E = "",
            string 登録日S = "", string 登録日E = "", int 削除 = -1, int Top = 0, bool? Next = null, bool Order = false
        )
        {
            // 戻り値
            var list = new List<ServiceReport>();

            // DB接続
            using (SqlCeConnection cn = new SqlCeConnection(LocalDbConfig.ConnectionString))
            {
                // Any SqlCeException while building or reading is logged and not rethrown, so the
                // caller gets an empty or partly filled list instead of an exception.
                try
                {
                    // パラメータ
                    var parameters = new List<SqlCeParameter>();

                    // クエリ生成
                    StringBuilder SQL = new StringBuilder();
                    // The select list comes first, then the joins, then each where condition, and
                    // the order by is appended only after all filters.
                    SQL.Append("select ");

                    // 返却数定義
                    if (Top > 0)
                    {
                        // Top limits the row count; the navigation helpers pass 1 so only the
                        // single nearest row comes back, and 0 means no limit.
                        SQL.Append(string.Format("top({0}) ", Top));
                    }

                    // クエリ内容
                    SQL.Append("t報告.ID, 報告書NO, 情報NO, 報告担当者CD, m報告担当.担当者 as 報告担当者, 状況, 原因, 処置, ");
                    SQL.Append("t報告.不良区分CD, 不良区分, t報告.故障部位CD, 故障部位, t報告.故障部品CD, 故障部品, ");
                    SQL.Append("t報告.故障原因CD, 故障原因, t報告.検査結果CD, 検査結果,");
                    SQL.Append("着手日, 完了日, 出荷日, ");
                    SQL.Append("t報告.登録者CD, m報告登録.担当者 as 登録者, t報告.登録日, t報告.更新日, t報告.削除 ");
                    // Every join is a left join, so a report whose code has no matching master row
                    // is still returned and the name column for that code reads as empty.
                    SQL.Append(" from tblサービス報告 t報告 ");
                    // mtbl担当者 is joined twice under different aliases, once for the reporting
                    // staff and once for the registering staff, which is why the select list
                    // renames each 担当者 column.
                    SQL.Append(" left join mtbl担当者 m報告担当 on m報告担当.担当者CD = t報告.報告担当者CD ");
                    SQL.Append(" left join mtbl担当者 m報告登録 on m報告登録.担当者CD = t報告.登録者CD ");
                    SQL.Append(" left join mtbl不良区分 m不良区分 on m不良区分.不良区分CD = t報告.不良区分CD ");
                    SQL.Append(" left join mtbl故障部位 m故障部位 on m故障部位.故障部位CD = t報告.故障部位CD ");
                    SQL.Append(" left join mtbl故障部品 m故障部品 on m故障部品.故障部品CD = t報告.故障部品CD ");
                    SQL.Append(" left join mtbl故障原因 m故障原因 on m故障原因.故障原因CD = t報告.故障原因CD ");
                    SQL.Append(" left join mtbl検査結果 m検査結果 on m検査結果.検査結果CD = t報告.検査結果CD ");

                    // whereの生成
                    if (ID > 0)
                    {
                        // ConcatWhereAnd is given the SQL built so far and its result is appended
                        // before every condition, so any combination of filters can be added. ID
                        // is an int and goes into the text directly rather than as a parameter.
                        SQL.Append(LocalDbConfig.ConcatWhereAnd(SQL));
                        SQL.Append(string.Format("t報告.ID={0} ", ID));
                    }
                    if (!string.IsNullOrEmpty(報告書NO))
                    {
                        SQL.Append(LocalDbConfig.ConcatWhereAnd(SQL));
                        // Next decides how 報告書NO is used: null gives a like search, true keeps
                        // keys greater than it and false keeps keys less than it; the navigation
                        // helpers pair this with Top 1 and a matching sort.
                        if (Next == null)
                        {
                            SQL.Append(string.Format("報告書NO like {0} ", AddLikeParameter(parameters, 報告書NO, Strict)));
                        }
                        else
                        {
                            // Here the comparison is plain, with no % pattern. For example
                            // SelectNextRecord("0000000042") produces 報告書NO > @p0 with top(1) and
                            // ascending order, so the row returned is the smallest number after
                            // 42.
                            SQL.Append((bool)Next && Next != null ? string.Format("報告書NO > {0} ", AddParameter(parameters, 報告書NO)) : string.Format("報告書NO < {0} ", AddParameter(parameters, 報告書NO)));
                        }
                    }
                    // 情報NO has three cases: an empty string adds no filter, null asks for rows
                    // with no information number, and any other text is a like search.
                    if (string.IsNullOrEmpty(情報NO))
                    {
                        if (情報NO == null)
                        {
                            SQL.Append(LocalDbConfig.ConcatWhereAnd(SQL));
                            // Both null and '' are tested because inserts store a missing 情報NO as
                            // '' through AddParameter.
                            SQL.Append(string.Format("(情報NO is null or 情報NO = '') "));
                        }
                    }
                    else
                    {
                        SQL.Append(LocalDbConfig.ConcatWhereAnd(SQL));
                        SQL.Append(string.Format("情報NO like {0} ", AddLikeParameter(parameters, 情報NO, Strict)));
                    }
                    if (!string.IsNullOrEmpty(報告担当者CD))
                    {
                        SQL.Append(LocalDbConfig.ConcatWhereAnd(SQL));
                        SQL.Append(string.Format("報告担当者CD like {0} ", AddLikeParameter(parameters, 報告担当者CD, Strict)));
                    }
                    if (!string.IsNullOrEmpty(状況))
                    {
                        SQL.Append(LocalDbConfig.ConcatWhereAnd(SQL));
                        SQL.Append(string.Format("状況 like {0} ", AddLikeParameter(parameters, 状況, Strict)));
                    }
                    if (!string.IsNullOrEmpty(原因))
                    {
                        SQL.Append(LocalDbConfig.ConcatWhereAnd(SQL));
                        SQL.Append(string.Format("原因 like {0} ", AddLikeParameter(parameters, 原因, Strict)));
                    }
                    if (!string.IsNullOrEmpty(処置))
                    {
                        SQL.Append(LocalDbConfig.ConcatWhereAnd(SQL));
                        SQL.Append(string.Format("処置 like {0} ", AddLikeParameter(parameters, 処置, Strict)));
                    }
                    if (!string.IsNullOrEmpty(不良区分CD))
                    {
                        SQL.Append(LocalDbConfig.ConcatWhereAnd(SQL));
                        // The code columns exist in both the report and master tables, so they are
                        // qualified with t報告 to keep the reference unambiguous.
                        SQL.Append(string.Format("t報告.不良区分CD like {0} ", AddLikeParameter(parameters, 不良区分CD, Strict)));
                    }
                    if (!string.IsNullOrEmpty(故障部位CD))
                    {
                        SQL.Append(LocalDbConfig.ConcatWhereAnd(SQL));
                        SQL.Append(string.Format("t報告.故障部位CD like {0} ", AddLikeParameter(parameters, 故障部位CD, Strict)));
                    }
                    if (!string.IsNullOrEmpty(故障部品CD))
                    {
                        SQL.Append(LocalDbConfig.ConcatWhereAnd(SQL));
                        SQL.Append(string.Format("t報告.故障部品CD like {0} ", AddLikeParameter(parameters, 故障部品CD, Strict)));
                    }
                    if (!string.IsNullOrEmpty(故障原因CD))
                    {
                        SQL.Append(LocalDbConfig.ConcatWhereAnd(SQL));
                        SQL.Append(string.Format("t報告.故障原因CD like {0} ", AddLikeParameter(parameters, 故障原因CD, Strict)));
                    }
                    if (!string.IsNullOrEmpty(検査結果CD))
                    {
                        SQL.Append(LocalDbConfig.ConcatWhereAnd(SQL));
                        SQL.Append(string.Format("t報告.検査結果CD like {0} ", AddLikeParameter(parameters, 検査結果CD, Strict)));
                    }
                    DateTime afD;
                    // Each date range has four cases: both bounds parse gives between, only the
                    // start gives >=, only the end gives <=, and neither adds nothing. afD is only
                    // a parse check; the caller's original strings, not the parsed values, are
                    // what go into the SQL as quoted literals.
                    if (DateTime.TryParse(着手日S, out afD) && DateTime.TryParse(着手日E, out afD))
                    {
                        // 着手日S～着手日E間
                        SQL.Append(LocalDbConfig.ConcatWhereAnd(SQL));
                        // between includes both bounds, and the column side is whatever expression
                        // LocalDbConfig.ConvertDateQuery returns for 着手日.
                        SQL.Append(string.Format("({0} between '{1}'and'{2}') ", LocalDbConfig.ConvertDateQuery("着手日"), 着手日S, 着手日E));
                    }
                    else if (DateTime.TryParse(着手日S, out afD))
                    {
                        // 着手日S
                        SQL.Append(LocalDbConfig.ConcatWhereAnd(SQL));
                        SQL.Append(string.Format("{0} >= '{1}' ", LocalDbConfig.ConvertDateQuery("着手日"), 着手日S));
                    }
                    else if (DateTime.TryParse(着手日E, out afD))
                    {
                        // 着手日E
                        SQL.Append(LocalDbConfig.ConcatWhereAnd(SQL));
                        SQL.Append(string.Format("{0} <= '{1}' ", LocalDbConfig.ConvertDateQuery("着手日"), 着手日E));
                    }
                    // The same rule repeats for 完了日, 出荷日 and 登録日; each range is independent, so
                    // several can narrow one query together.
                    if (DateTime.TryParse(完了日S, out afD) && DateTime.TryParse(完了日E, out afD))
                    {
                        // 完了日S～完了日E間
                        SQL.Append(LocalDbConfig.ConcatWhereAnd(SQL));
                        SQL.Append(string.Format("({0} between '{1}'and'{2}') ", LocalDbConfig.ConvertDateQuery("完了日"), 完了日S, 完了日E));
                    }
                    else if (DateTime.TryParse(完了日S, out afD))
                    {
                        // 完了日S
                        SQL.Append(LocalDbConfig.ConcatWhereAnd(SQL));
                        SQL.Append(string.Format("{0} >= '{1}' ", LocalDbConfig.ConvertDateQuery("完了日"), 完了日S));
                    }
                    else if (DateTime.TryParse(完了日E, out afD))
                    {
                        // 完了日E
                        SQL.Append(LocalDbConfig.ConcatWhereAnd(SQL));
                        SQL.Append(string.Format("{0} <= '{1}' ", LocalDbConfig.ConvertDateQuery("完了日"), 完了日E));
                    }
                    if (DateTime.TryParse(出荷日S, out afD) && DateTime.TryParse(出荷日E, out afD))
                    {
                        // 出荷日S～出荷日E間
                        SQL.Append(LocalDbConfig.ConcatWhereAnd(SQL));
                        SQL.Append(string.Format("({0} between '{1}'and'{2}') ", LocalDbConfig.ConvertDateQuery("出荷日"), 出荷日S, 出荷日E));
                    }
                    else if (DateTime.TryParse(出荷日S, out afD))
                    {
                        // 出荷日S
                        SQL.Append(LocalDbConfig.ConcatWhereAnd(SQL));
                        SQL.Append(string.Format("{0} >= '{1}' ", LocalDbConfig.ConvertDateQuery("出荷日"), 出荷日S));
                    }
                    else if (DateTime.TryParse(出荷日E, out afD))
                    {
                        // 出荷日E
                        SQL.Append(LocalDbConfig.ConcatWhereAnd(SQL));
                        SQL.Append(string.Format("{0} <= '{1}' ", LocalDbConfig.ConvertDateQuery("出荷日"), 出荷日E));
                    }
                    if (DateTime.TryParse(登録日S, out afD) && DateTime.TryParse(登録日E, out afD))
                    {
                        // 登録日S～登録日E間
                        SQL.Append(LocalDbConfig.ConcatWhereAnd(SQL));
                        // Qualified with t報告 as in the select list, so the filter applies to the
                        // report's own registration date.
                        SQL.Append(string.Format("({0} between '{1}'and'{2}') ", LocalDbConfig.ConvertDateQuery("t報告.登録日"), 登録日S, 登録日E));
                    }
                    else if (DateTime.TryParse(登録日S, out afD))
                    {
                        // 登録日S
                        SQL.Append(LocalDbConfig.ConcatWhereAnd(SQL));
                        SQL.Append(string.Format("{0} >= '{1}' ", LocalDbConfig.ConvertDateQuery("t報告.登録日"), 登録日S));
                    }
                    else if (DateTime.TryParse(登録日E, out afD))
                    {
                        // 登録日E
                        SQL.Append(LocalDbConfig.ConcatWhereAnd(SQL));
                        SQL.Append(string.Format("{0} <= '{1}' ", LocalDbConfig.ConvertDateQuery("t報告.登録日"), 登録日E));
                    }
                    // -1 means no filter; 0 keeps unflagged rows and 1 keeps flagged rows,
                    // matching the bit column, and the int goes into the text directly.
                    if (削除 > -1)
                    {
                        SQL.Append(LocalDbConfig.ConcatWhereAnd(SQL));
                        SQL.Append(string.Format("t報告.削除={0} ", 削除));
                    }

                    // order
                    SQL.Append(Order ? "order by 報告書NO asc " : "order by 報告書NO desc ");

                    // コマンド
                    cn.Open();
                    // When Strict is set, every % is also removed from the finished command text;
                    // the like patterns live in the parameters, so this touches only literal text
                    // such as the date strings.
                    SqlCeCommand cm = new SqlCeCommand
                    {
                        Connection = cn,
                        CommandText = Strict ? SQL.Replace("%", "").ToString() : SQL.ToString()
                    };
                    // The parameters are attached in the order their names were generated, one per
                    // placeholder.
                    cm.Parameters.AddRange(parameters.ToArray());

                    // 問い合せに基いてレコードを戻り値に格納
                    using (SqlCeDataReader dr = cm.ExecuteReader())
                    {
                        // Rows arrive in the order set by Order: ascending 報告書NO when true,
                        // descending otherwise.
                        while (dr.Read())
                        {
                            // Nullable columns are read through string.Format, which turns DBNull
                            // into an empty string, so the record's text fields hold "" rather
                            // than null after a read.
                            var record = new ServiceReport((int)dr["ID"]);   // ID 設定
                            record.報告書NO = string.Format("{0}", dr["報告書NO"]);  // 報告書NO
                            record.情報NO = string.Format("{0}", dr["情報NO"]);  // 情報NO
                            record.報告担当.担当者CD = string.Format("{0}", dr["報告担当者CD"]);  // 報告担当者CD
                            record.報告担当.担当者 = string.Format("{0}", dr["報告担当者"]);  // 報告担当者
                            record.状況 = string.Format("{0}", dr["状況"]);  // 状況
                            record.原因 = string.Format("{0}", dr["原因"]);  // 原因
                            record.処置 = string.Format("{0}", dr["処置"]);  // 処置
                            record.不良区分CD = string.Format("{0}", dr["不良区分CD"]);  // 不良区分CD
                            record.不良区分 = string.Format("{0}", dr["不良区分"]);  // 不良区分
                            record.故障部位CD = string.Format("{0}", dr["故障部位CD"]);  // 故障部位CD
                            record.故障部位 = string.Format("{0}", dr["故障部位"]);  // 故障部位
                            record.故障部品CD = string.Format("{0}", dr["故障部品CD"]);  // 故障部品CD
                            record.故障部品 = string.Format("{0}", dr["故障部品"]);  // 故障部品
                            record.故障原因CD = string.Format("{0}", dr["故障原因CD"]);  // 故障原因CD
                            record.故障原因 = string.Format("{0}", dr["故障原因"]);  // 故障原因
                            record.検査結果CD = string.Format("{0}", dr["検査結果CD"]);  // 検査結果CD
                            record.検査結果 = string.Format("{0}", dr["検査結果"]);  // 検査結果
                            // The {0:d} format turns a stored datetime into a short date string in
                            // the current culture and a null date into ""; inserts and updates
                            // turn these strings back through Filter.
                            record.着手日 = string.Format("{0:d}", dr["着手日"]);  // 着手日
                            record.完了日 = string.Format("{0:d}", dr["完了日"]);  // 完了日
                            record.出荷日 = string.Format("{0:d}", dr["出荷日"]);  // 出荷日
                            // These three columns are declared not null, so the direct casts never
                            // meet DBNull.
                            record.登録日 = (DateTime)dr["登録日"];  // 登録日
                            record.更新日 = (DateTime)dr["更新日"];  // 更新日
                            record.削除 = (bool)dr["削除"];          // 削除
                            list.Add(record);
                        }
                    }
                }
                catch (SqlCeException dbex)
                {
                    // エラー表示
                    Common2.LoggedMessage(dbex);
                }
                finally
                {
                    // 接続クローズ
                    cn.Close();
                }
            }
            // After a caught database error this holds whatever rows were read before it, possibly
            // none.
            return list;
        }

        // SelectFirstRecord:サービス報告テーブルの先頭レコードを返します
        public static List<ServiceReport> SelectFirstRecord()
        {
            // First record: no filters, Top 1 and ascending 報告書NO, so the smallest number; 削除 -1
            // includes flagged rows.
            return SelectRecords(0, false, "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", -1, 1, null,true);
        }

        // SelectLastRecord:サービス報告テーブルの末尾レコードを返します
        public static List<ServiceReport> SelectLastRecord()
        {
            // Last record: the same call with descending order, giving the largest 報告書NO.
            return SelectRecords(0,false, "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", -1, 1, null, false);
        }

        // SelectNextRecord:指定サービス報告Keyより次のレコードを返します
        public static List<ServiceReport> SelectNextRecord(string Key = "")
        {
            // Next record: 報告書NO > Key, ascending, Top 1. With an empty Key no comparison is
            // added, so this returns the first record instead.
            return SelectRecords(0, false, Key, "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", -1, 1, true, true);
        }

        // SelectPrevRecord:指定サービス報告Keyの前のレコードを返します
        public static List<ServiceReport> SelectPrevRecord(string Key = "")
        {
            // Previous record: 報告書NO < Key, descending, Top 1, so the largest number below Key; an
            // empty Key gives the last record.
            return SelectRecords(0, false, Key, "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", -1, 1, false, false);
        }

        // InsertRecords:サービス報告レコードを挿入します
        public static bool InsertRecords(ServiceReport item)
        {
            // Wrapping one item in a list lets single and batch inserts share the same transaction
            // path.
            var list = new List<ServiceReport> { item };

            return InsertRecords(list);
        }
        // InsertRecords:サービス報告レコードを挿入します
        public static bool InsertRecords(List<ServiceReport> list)
        {
            // 戻り値
            bool result = true;

            // リストが0より大きければ
            if (list.Count > 0)
            {
                // DB接続
                using (SqlCeConnection cn = new SqlCeConnection(LocalDbConfig.ConnectionString))
                {
                    // An empty list skips the connection and returns true. Otherwise every item is
                    // written inside one transaction, so a database error on any item rolls back
                    // the whole batch.
                    cn.Open();
                    SqlCeTransaction tran = cn.BeginTransaction();
                    try
                    {
                        // コマンド
                        SqlCeCommand cm = new SqlCeCommand();
                        // One command object serves every statement in the batch, both the
                        // numbering query and the inserts, all under tran.
                        cm.Connection = cn;
                        cm.Transaction = tran;

                        foreach (var items in list)
                        {
                            // Parameters from the previous item are cleared because names restart
                            // at @p0 for each item and the old ones would clash.
                            cm.Parameters.Clear();

                            // 報告書NOが空白なら採番して登録する
                            if (string.IsNullOrWhiteSpace(items.報告書NO))
                            {
                                // 自動採番SQL生成
                                StringBuilder sb = new StringBuilder();
                                // The new number is the highest ID plus one, or 1 on an empty
                                // table; it is derived from ID, not from existing 報告書NO values.
                                sb.Append("select coalesce(max(ID) + 1, 1) from tblサービス報告");
                                cm.CommandText = sb.ToString();
                                int i = int.Parse(cm.ExecuteScalar().ToString());
                                // The number is zero-padded to KeyLength digits, e.g. max ID 41
                                // gives 42 and "0000000042". It is written back into the caller's
                                // item, and because earlier inserts in this transaction already
                                // raised max(ID), each blank item in a batch gets its own number.
                                items.報告書NO = i.ToString(string.Format("d{0}", KeyLength));
                            }

                            // パラメータ
                            var parameters = new List<SqlCeParameter>();

                            // SQL生成
                            StringBuilder SQL = new StringBuilder();
                            // Column order here must match the order of the values appended below;
                            // 登録日, 更新日 and 削除 are left to their column defaults.
                            SQL.Append("insert into tblサービス報告 (");
                            SQL.Append("報告書NO, 情報NO, 報告担当者CD, 状況, ");
                            SQL.Append("原因, 処置, 不良区分CD, ");
                            SQL.Append("故障部位CD, 故障部品CD, 故障原因CD, 検査結果CD,");
                            SQL.Append("着手日, 完了日, 出荷日, 登録者CD");
                            SQL.Append(") values ( ");
                            // Each text value is bound as a parameter, with null stored as ''.
                            SQL.Append(string.Format("{0}, ", AddParameter(parameters, items.報告書NO)));
                            SQL.Append(string.Format("{0}, ", AddParameter(parameters, items.情報NO)));
                            SQL.Append(string.Format("{0}, ", AddParameter(parameters, items.報告担当.担当者CD)));
                            SQL.Append(string.Format("{0}, ", AddParameter(parameters, items.状況)));
                            SQL.Append(string.Format("{0}, ", AddParameter(parameters, items.原因)));
                            SQL.Append(string.Format("{0}, ", AddParameter(parameters, items.処置)));
                            SQL.Append(string.Format("{0}, ", AddParameter(parameters, items.不良区分CD)));
                            SQL.Append(string.Format("{0}, ", AddParameter(parameters, items.故障部位CD)));
                            SQL.Append(string.Format("{0}, ", AddParameter(parameters, items.故障部品CD)));
                            SQL.Append(string.Format("{0}, ", AddParameter(parameters, items.故障原因CD)));
                            SQL.Append(string.Format("{0}, ", AddParameter(parameters, items.検査結果CD)));
                            // Dates go in as quoted literals only when Filter.IsDateString accepts
                            // the text, using Filter.ToShortDateString; anything else, including
                            // the "" a read produces for a null date, becomes SQL null.
                            SQL.Append(Filter.IsDateString(items.着手日) ? string.Format("'{0}', ", Filter.ToShortDateString(items.着手日)) : "null, ");
                            SQL.Append(Filter.IsDateString(items.完了日) ? string.Format("'{0}', ", Filter.ToShortDateString(items.完了日)) : "null, ");
                            SQL.Append(Filter.IsDateString(items.出荷日) ? string.Format("'{0}', ", Filter.ToShortDateString(items.出荷日)) : "null, ");
                            // 登録者CD comes from the logged-in user in Common2, not from the item,
                            // and is written as a quoted literal.
                            SQL.Append(string.Format("'{0}'", Common2.LoginUserCD));
                            SQL.Append(") ");

                            cm.CommandText = SQL.ToString();
                            cm.Parameters.AddRange(parameters.ToArray());
                            cm.ExecuteNonQuery();
                        }
                        // Commit runs only after every item has been inserted.
                        tran.Commit();
                    }
                    catch (SqlCeException dbex)
                    {
                        // ロールバック処理
                        tran.Rollback();

                        // エラー表示
                        Common2.LoggedMessage(dbex);
                        result = false;
                        // The exception is rethrown after rollback, so callers see a
                        // SimMesException rather than a false return; every normal exit returns
                        // true, including for an empty list.
                        throw new SimMes.SimMesException(SimMes.MesCodes.DBAccessError);
                    }
                    finally
                    {
                        // 接続クローズ
                        cn.Close();
                    }
                }
            }
            return result;
        }

        // UpdateRecords:サービス報告レコードを更新します
        public static bool UpdateRecords(ServiceReport item)
        {
            var list = new List<ServiceReport> { item };

            return UpdateRecords(list);
        }
        // UpdateRecords:サービス報告レコードを更新します
        public static bool UpdateRecords(List<ServiceReport> list)
        {
            // 戻り値
            bool result = true;

            // リストが0より大きければ
            if (list.Count > 0)
            {
                // DB接続
                using (SqlCeConnection cn = new SqlCeConnection(LocalDbConfig.ConnectionString))
                {
                    // Same batch pattern as InsertRecords: an empty list returns true without
                    // opening a connection, and one database error rolls back every item.
                    cn.Open();
                    SqlCeTransaction tran = cn.BeginTransaction();
                    try
                    {
                        // コマンド
                        SqlCeCommand cm = new SqlCeCommand();
                        cm.Connection = cn;
                        cm.Transaction = tran;

                        foreach (var items in list)
                        {
                            // パラメータ
                            var parameters = new List<SqlCeParameter>();

                            // SQL
                            StringBuilder SQL = new StringBuilder();
                            // Only the listed columns change; 報告書NO, 登録者CD and 登録日 keep their
                            // inserted values.
                            SQL.Append("update tblサービス報告 set ");
                            // The reporting staff code comes from 報告担当.Key here, whereas
                            // InsertRecords writes 報告担当.担当者CD.
                            SQL.Append(string.Format("報告担当者CD={0}, ", AddParameter(parameters, items.報告担当.Key)));
                            SQL.Append(string.Format("情報NO={0}, ", AddParameter(parameters, items.情報NO)));
                            SQL.Append(string.Format("状況={0}, ", AddParameter(parameters, items.状況)));
                            SQL.Append(string.Format("原因={0}, ", AddParameter(parameters, items.原因)));
                            SQL.Append(string.Format("処置={0}, ", AddParameter(parameters, items.処置)));
                            SQL.Append(string.Format("不良区分CD={0}, ", AddParameter(parameters, items.不良区分CD)));
                            SQL.Append(string.Format("故障部位CD={0}, ", AddParameter(parameters, items.故障部位CD)));
                            SQL.Append(string.Format("故障部品CD={0}, ", AddParameter(parameters, items.故障部品CD)));
                            SQL.Append(string.Format("故障原因CD={0}, ", AddParameter(parameters, items.故障原因CD)));
                            SQL.Append(string.Format("検査結果CD={0}, ", AddParameter(parameters, items.検査結果CD)));
                            // A date that fails Filter.IsDateString clears its column to null, so
                            // an update always rewrites all three dates.
                            SQL.Append(Filter.IsDateString(items.着手日) ? string.Format("着手日='{0}', ", Filter.ToShortDateString(items.着手日)) : "着手日=null,");
                            SQL.Append(Filter.IsDateString(items.完了日) ? string.Format("完了日='{0}', ", Filter.ToShortDateString(items.完了日)) : "完了日=null,");
                            SQL.Append(Filter.IsDateString(items.出荷日) ? string.Format("出荷日='{0}', ", Filter.ToShortDateString(items.出荷日)) : "出荷日=null,");
                            // 更新日 is stamped with the database time on every update.
                            SQL.Append("更新日=getdate(), ");
                            // 削除 is converted by Common2.BoolToInt and written into the text, so
                            // an update can set or clear the deletion flag.
                            SQL.Append(string.Format("削除={0} ", Common2.BoolToInt(items.削除)));
                            // Rows are matched by the item's ID alone; an ID not in the table
                            // updates nothing and raises no error.
                            SQL.Append(string.Format("where ID={0}", items.ID));

                            // クエリ実行
                            cm.CommandText = SQL.ToString();
                            // Cleared before adding because the same command is reused for every
                            // item and its parameter names restart at @p0.
                            cm.Parameters.Clear();
                            cm.Parameters.AddRange(parameters.ToArray());
                            cm.ExecuteNonQuery();
                        }
                        tran.Commit();
                    }
                    catch (SqlCeException dbex)
                    {
                        // ロールバック処理
                        tran.Rollback();

                        // エラー表示
                        Common2.LoggedMessage(dbex);
                        result = false;
                        throw new SimMes.SimMesException(SimMes.MesCodes.DBAccessError);
                    }
                    finally
                    {
                        // 接続クローズ
                        cn.Close();
                    }
                }
            }
            return result;
        }
        // DeleteRecords:サービス報告レコードを削除します
        public static bool DeleteRecords(ServiceReport item)
        {
            var list = new List<ServiceReport> { item };

            return DeleteRecords(list);
        }
        // DeleteRecords:サービス報告レコードを削除します
        public static bool DeleteRecords(List<ServiceReport> list)
        {
            // 戻り値
            bool result = true;

            // リストが0より大きければ
            if (list.Count > 0)
            {
                // DB接続
                using (SqlCeConnection cn = new SqlCeConnection(LocalDbConfig.ConnectionString))
                {
                    // Same batch pattern again: an empty list returns true, and a database error
                    // rolls back and rethrows.
                    cn.Open();
                    SqlCeTransaction tran = cn.BeginTransaction();
                    try
                    {
                        // コマンド
                        SqlCeCommand cm = new SqlCeCommand();
                        cm.Connection = cn;
                        cm.Transaction = tran;

                        // For each item, the work content and work classification records selected
                        // by its 報告書NO are deleted first through their own repositories, then the
                        // report row is deleted by ID; those calls are not given this connection
                        // or transaction.
                        foreach (var items in list)
                        {
                            // 関連レコード削除
                            WorkContentRepository.DeleteRecords(WorkContentRepository.SelectRecords(0, true, false, false, false, false, false, false, false, false, false, "", items.報告書NO, -1));
                            WorkClassificationStore.DeleteRecords(WorkClassificationStore.SelectRecords(0, true, false, false, false, false, false, false, "", items.報告書NO, -1));

                            // SQL
                            cm.CommandText = string.Format("delete from tblサービス報告 where ID={0}", items.ID);

                            // クエリ実行
                            cm.ExecuteNonQuery();
                        }
                        // Commit runs only after every report row in the list has been deleted.
                        tran.Commit();
                    }
                    catch (SqlCeException dbex)
                    {
                        // ロールバック処理
                        tran.Rollback();

                        // エラー表示
                        Common2.LoggedMessage(dbex);
                        result = false;
                        throw new SimMes.SimMesException(SimMes.MesCodes.DBAccessError);
                    }
                    finally
                    {
                        // 接続クローズ
                        cn.Close();
                    }
                }
            }
            return result;
        }

        // ValidateInsert : 挿入前のデータ確認
        public static bool ValidateInsert(ServiceReport item)
        {
            var list = new List<ServiceReport> { item };

            return ValidateInsert(list);
        }
        // ValidateInsert : 挿入前のデータ確認
        public static bool ValidateInsert(List<ServiceReport> list)
        {
            // An empty list passes; otherwise the first failing item throws, so a true result
            // means every item passed.
            if (list.Count > 0)
            {
                foreach (var items in list)
                {
                    // 指定情報NOが存在した場合は例外
                    if (!string.IsNullOrEmpty(items.情報NO))
                    {
                        // Searches 情報NO strictly through the (ID, Strict, 報告書NO, 情報NO) overload;
                        // rows with the same Key as the item are ignored, so only another report
                        // already using this 情報NO raises DbcDuplicateCode.
                        if (SelectRecords(0, true, "", items.情報NO).Where(itm => itm.Key != items.Key)?.Count() > 0)
                        {
                            throw new SimMes.SimMesException(SimMes.MesCodes.DbcDuplicateCode);
                        }
                    }

                    // 指定キー要問合せの場合
                    if (!string.IsNullOrEmpty(items.Key))
                    {
                        // SelectRecords(0, items.Key) binds to the (int, string, bool) overload,
                        // so Key is matched as a whole against 報告書NO; any hit means the number is
                        // taken and DbcExistCode is thrown. A blank Key skips this, leaving
                        // InsertRecords to assign a number.
                        if (SelectRecords(0, items.Key).Count > 0)
                        {
                            throw new SimMes.SimMesException(SimMes.MesCodes.DbcExistCode);
                        }
                    }
                }
            }

            return true;
        }

        // ValidateUpdate : 更新前のデータ確認
        public static bool ValidateUpdate(ServiceReport item)
        {
            var list = new List<ServiceReport> { item };

            return ValidateUpdate(list);
        }
        // ValidateUpdate : 更新前のデータ確認
        public static bool ValidateUpdate(List<ServiceReport> list)
        {
            if (list.Count > 0)
            {
                foreach (var items in list)
                {
                    // 指定情報NOが存在した場合は例外
                    if (!string.IsNullOrEmpty(items.情報NO))
                    {
                        // The same duplicate 情報NO rule as ValidateInsert, ignoring rows that share
                        // the item's Key.
                        if (SelectRecords(0, true, "", items.情報NO).Where(itm => itm.Key != items.Key)?.Count() > 0)
                        {
                            throw new SimMes.SimMesException(SimMes.MesCodes.DbcDuplicateCode);
                        }
                    }

                    // 対象の報告書NOが存在しない場合、空白の場合は例外
                    if (SelectRecords(0, items.Key).Count != 1)
                    {
                        // The item's Key must match exactly one 報告書NO through the strict key
                        // search, otherwise DbcUnSpecifiedCode is thrown.
                        throw new SimMes.SimMesException(SimMes.MesCodes.DbcUnSpecifiedCode);
                    }
                }
            }

            return true;
        }

        // ValidateDelete : 削除前のデータ確認
        public static bool ValidateDelete(ServiceReport item)
        {
            var list = new List<ServiceReport> { item };

            return ValidateDelete(list);
        }
        // ValidateDelete : 削除前のデータ確認
        public static bool ValidateDelete(List<ServiceReport> list)
        {
            // No checks are made; any list, including an empty one, is accepted.
            return true;
        }
    }
}
