/*
 * Stores service request records in a local SQL Server Compact table and reads them back.
 * CreateTable builds the table. SelectRecords assembles a joined, filtered query and maps each row
 * into a ServiceInfoRecord. The insert, update and delete methods each write a whole list inside
 * one transaction. SQL text is built in a StringBuilder while most values go through AddParameter,
 * which names each parameter from the command's current parameter count, so text and parameters
 * must be built on the same command in step. The Validate methods are separate calls that query
 * existing rows and throw SimMesException, and the first, last, next and previous helpers reuse
 * the full SelectRecords overload with Top 1 to step through records in 情報NO order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data.SqlServerCe;
using static ServiceInfoClient.SimMes;

namespace ServiceInfoClient
{
    // サービス受付票情報
    public class ServiceInfoRepository
    {
        /// <summary>
        /// Width of 情報NO and of the customer, delivery and billing code columns, and also the digit
        /// count InsertRecords pads 情報NO to, so ID 42 becomes "0000000042".
        /// </summary>
        public const int KeyLength = 10;
        /// <summary>
        /// Width of the 依頼件名 column in CreateTable.
        /// </summary>
        public const int ValueLength = 100;
        /// <summary>
        /// Width of the 受注NO column in CreateTable.
        /// </summary>
        public const int OrdertLength = 15;
        /// <summary>
        /// This constant and the three below set the nvarchar widths of 依頼内容, 依頼備考, シリアルNO and 付属品;
        /// they take effect only when CreateTable runs.
        /// </summary>
        public const int ContentLength = 1000;
        public const int NoteLength = 1000;
        public const int SerialLength = 500;
        public const int AccessoriesLength = 500;

        // パラメータ追加
        private static string AddParameter(SqlCeCommand cm, object value)
        {
            // The name comes from how many parameters the command already holds: the first call
            // gives @p0 and the second gives @p1. Because the write loops clear the parameters for
            // each record, numbering restarts at @p0 per record.
            string name = String.Format("@p{0}", cm.Parameters.Count);
            // A null value is stored as an empty string, so a null text field is written to the
            // table as '' and not as SQL NULL.
            cm.Parameters.AddWithValue(name, value ?? String.Empty);
            return name;
        }

        private static string AddLikeParameter(SqlCeCommand cm, string value, Boolean Strict)
        {
            // In strict mode the % signs are removed from the value, so LIKE compares against the
            // text itself. Otherwise the value is wrapped for a contains search: "abc" becomes
            // "%abc%". Callers only pass values they have already checked are non-empty.
            return AddParameter(cm, Strict ? value.Replace("%", "") : String.Format("%{0}%", value));
        }

        // table作成
        public static void CreateTable()
        {
            // Each call opens its own connection, which the using block disposes.
            using (SqlCeConnection cn = new SqlCeConnection(LocalDbConfig.ConnectionString))
            {
                try
                {
                    // Builds the whole create statement as one string. It is executed once, and if
                    // the table already exists the statement fails with a SqlCeException.
                    StringBuilder sb = new StringBuilder();
                    sb.Append("create table tblサービス情報 ");
                    sb.Append("(");
                    // ID is the identity key that UpdateRecords and DeleteRecords target. 情報NO is
                    // a separate unique business number.
                    sb.Append(" ID int IDENTITY not null primary key,");
                    sb.Append(String.Format("情報NO nvarchar({0}) not null unique,", KeyLength));

                    // The code columns take their widths from the KeyLength of the table each code
                    // refers to, so a stored code fits the master table it is joined against in
                    // SelectRecords.
                    sb.Append(String.Format("受付担当者CD nvarchar({0}) null,", StaffTable.KeyLength));
                    sb.Append(String.Format("営業担当者CD nvarchar({0}) null,", StaffTable.KeyLength));

                    sb.Append(" 修理品受入日 datetime null,");
                    sb.Append(" 修理契約日 datetime null,");
                    sb.Append(String.Format("見積時期区分CD nvarchar({0}) null,", EstimateTimingCategoryTable.KeyLength));
                    sb.Append(String.Format("費用発生区分CD nvarchar({0}) null,", ExpenseCategoryTable.KeyLength));
                    sb.Append(String.Format("対応区分CD nvarchar({0}) null,", ResponseCategoryRepository.KeyLength));
                    sb.Append(String.Format("製品分類CD nvarchar({0}) null,", ProductCategoryTable.KeyLength));
                    sb.Append(String.Format("回答区分CD nvarchar({0}) null,", ReplyCategoryTable.KeyLength));
                    sb.Append(String.Format("受注NO nvarchar({0}) null,", OrdertLength));

                    // The customer, delivery and billing blocks repeat the same nine columns.
                    // SelectRecords reads each block into the 取引先-named members of the matching
                    // object.
                    sb.Append(String.Format("得意先CD nvarchar({0}) null,", KeyLength));
                    sb.Append(" 得意先 nvarchar(50) null,");
                    sb.Append(" 得意先部署 nvarchar(100) null,");
                    sb.Append(" 得意先担当者 nvarchar(20) null,");
                    sb.Append(" 得意先ZIP nvarchar(8) null,");
                    sb.Append(" 得意先住所1 nvarchar(50) null,");
                    sb.Append(" 得意先住所2 nvarchar(50) null,");
                    sb.Append(" 得意先TEL nvarchar(16) null,");
                    sb.Append(" 得意先FAX nvarchar(16) null,");

                    sb.Append(String.Format("納品先CD nvarchar({0}) null,", KeyLength));
                    sb.Append(" 納品先 nvarchar(50) null,");
                    sb.Append(" 納品先部署 nvarchar(100) null,");
                    sb.Append(" 納品先担当者 nvarchar(20) null,");
                    sb.Append(" 納品先ZIP nvarchar(8) null,");
                    sb.Append(" 納品先住所1 nvarchar(50) null,");
                    sb.Append(" 納品先住所2 nvarchar(50) null,");
                    sb.Append(" 納品先TEL nvarchar(16) null,");
                    sb.Append(" 納品先FAX nvarchar(16) null,");
                    sb.Append(String.Format("請求先CD nvarchar({0}) null,", KeyLength));
                    sb.Append(" 請求先 nvarchar(50) null,");
                    sb.Append(" 請求先部署 nvarchar(100) null,");
                    sb.Append(" 請求先担当者 nvarchar(20) null,");
                    sb.Append(" 請求先ZIP nvarchar(8) null,");
                    sb.Append(" 請求先住所1 nvarchar(50) null,");
                    sb.Append(" 請求先住所2 nvarchar(50) null,");
                    sb.Append(" 請求先TEL nvarchar(16) null,");
                    sb.Append(" 請求先FAX nvarchar(16) null,");

                    sb.Append(String.Format("装置分類CD nvarchar({0}) null,", DeviceCategoryTable.KeyLength));
                    sb.Append(String.Format("ユニット分類CD nvarchar({0}) null,", UnitCategoryTable.KeyLength));
                    // 台数 defaults to 0, but InsertRecords always writes it explicitly.
                    sb.Append(" 台数 smallint null default 0,");

                    sb.Append(String.Format("依頼件名 nvarchar({0}) null,", ValueLength));
                    sb.Append(String.Format("依頼内容 nvarchar({0}) null,", ContentLength));
                    sb.Append(String.Format("依頼備考 nvarchar({0}) null,", NoteLength));
                    sb.Append(String.Format("シリアルNO nvarchar({0}) null,", SerialLength));
                    sb.Append(String.Format("付属品 nvarchar({0}) null,", AccessoriesLength));
                    // 登録者CD falls back to 9999 only when an insert omits it. InsertRecords always
                    // supplies the logged-in user's code.
                    sb.Append(String.Format("登録者CD nvarchar({0}) null default 9999,", StaffTable.KeyLength));
                    // 登録日 and 更新日 are filled by the database on insert. UpdateRecords later
                    // restamps 更新日 with getdate().
                    sb.Append(" 登録日 datetime not null default getdate(),");
                    sb.Append(" 更新日 datetime not null default getdate(),");
                    // 削除 is a flag column that SelectRecords can filter on. DeleteRecords removes
                    // rows outright and does not use it.
                    sb.Append(" 削除 bit not null default 0");
                    sb.Append(")");
                    // The connection is opened only after the statement text is complete.
                    cn.Open();
                    SqlCeCommand cm = new SqlCeCommand() { Connection = cn, CommandText = sb.ToString() };
                    cm.ExecuteNonQuery();
                }
                catch (SqlCeException sqle)
                {
                    // The database error is logged and then replaced by the application's
                    // DBAccessError code, so callers never see the SqlCeException itself.
                    Common2.LoggedMessage(sqle);
                    throw new SimMesException(MesCodes.DBAccessError);
                }
                finally
                {
                    // Closing in finally runs on both success and failure. The using block then
                    // disposes the connection.
                    cn.Close();
                }
            }
        }

        //Select関数
        public static List<ServiceInfoRecord> SelectRecords()
        {
            // Resolves to the four-argument overload with empty key and value, so no filter is
            // added. It returns every row, including flagged ones, newest 情報NO first.
            return SelectRecords(0, "", "", false);
        }

        /// <summary>
        /// Key is searched as 情報NO and Value as 依頼件名. Strict defaults to true here, so
        /// SelectRecords(0, "0000000042") is an exact number lookup. Every other filter is passed
        /// empty, 削除 as -1, Top as 0 and Order as false, giving descending order.
        /// </summary>
        public static List<ServiceInfoRecord> SelectRecords(int ID = 0, string Key = "", string Value = "", Boolean Strict = true)
        {
            return SelectRecords(ID, Strict, Key, Value, "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", -1, 0, null, false);
        }

        /// <summary>
        /// The main query. Each non-empty text argument adds one AND condition, and each S/E pair
        /// adds a date range. 削除 of -1 means no flag filter, Top above 0 limits the row count, Next
        /// chooses how 情報NO is compared, and Order true sorts ascending. Database errors are logged
        /// and not thrown.
        /// </summary>
        public static List<ServiceInfoRecord> SelectRecords(int ID = 0, Boolean Strict = false, string 情報NO = "",
            string 依頼件名 = "", string 受付担当者CD = "", string 営業担当者CD = "", string 修理品受入日S = "", string 修理品受入日E = "", 
            string 修理契約日S = "", string 修理契約日E = "",
            string 見積時期区分CD = "", string 費用発生区分CD = "", string 対応区分CD = "", 
            string 製品分類CD = "", string 回答区分CD = "", string 受注NO = "", string 見積NO = "", 
            string 得意先CD = "", string 得意先 = "", string 請求先CD = "",  string 請求先 = "", 
            string 納品先CD = "", string 納品先 = "", string 装置分類CD = "", string ユニット分類CD = "", 
            string 依頼内容 = "", string 依頼備考 = "",  string 登録日S = "",string 登録日E = "", string シリアルNO = "", string 付属品 = "",int 削除 = -1,
            int Top = 0, Boolean? Next = null, Boolean Order = false)
        {
            // Created before the query so that the method always returns a list. It may be empty
            // on error, or hold the rows read before a failure.
            List<ServiceInfoRecord> list = new List<ServiceInfoRecord>();
            using (SqlCeConnection cn = new SqlCeConnection(LocalDbConfig.ConnectionString))
            {
                try
                {
                    StringBuilder sb = new StringBuilder();
                    SqlCeCommand cm = new SqlCeCommand() { Connection = cn };
                    sb.Append("select ");
                    // Only a positive Top is written into the text, as a plain integer.
                    if (Top > 0)
                    {
                        sb.Append(String.Format("top({0}) ", Top));
                    }
                    // Both staff names come from mtbl担当者, so they are aliased 受付担当者 and 営業担当者 to
                    // be read separately below.
                    sb.Append(" t情報.ID, 情報NO, 受付担当者CD, m受付担当.担当者 as 受付担当者,");
                    sb.Append(" 営業担当者CD, m営業担当.担当者 as 営業担当者,");
                    sb.Append(" 修理品受入日 ,修理契約日,");
                    sb.Append(" t情報.見積時期区分CD, 見積時期区分,");
                    sb.Append(" t情報.費用発生区分CD, 費用発生区分,");
                    sb.Append(" t情報.対応区分CD, 対応区分,");
                    sb.Append(" t情報.製品分類CD, 製品分類,");
                    sb.Append(" t情報.回答区分CD, 回答区分, 受注NO, ");
                    sb.Append(" 得意先CD, 得意先, 得意先部署, 得意先担当者, 得意先ZIP,");
                    sb.Append(" 得意先住所1, 得意先住所2, 得意先TEL, 得意先FAX,");
                    sb.Append(" 請求先CD,請求先, 請求先部署, 請求先担当者, 請求先ZIP,");
                    sb.Append(" 請求先住所1, 請求先住所2, 請求先TEL, 請求先FAX,");
                    sb.Append(" 納品先CD, 納品先, 納品先部署, 納品先担当者, 納品先ZIP,");
                    sb.Append(" 納品先住所1, 納品先住所2, 納品先TEL, 納品先FAX,");
                    sb.Append(" t情報.装置分類CD, 装置分類,");
                    sb.Append(" t情報.ユニット分類CD, ユニット分類, 台数, 依頼件名, 依頼内容, 依頼備考,");
                    sb.Append(" シリアルNO, 付属品, t情報.登録者CD, t情報.登録日, t情報.更新日, t情報.削除 ");


                    // Every join is a left join, so a service row with a missing or unknown code
                    // is still returned. Its joined name comes back null and is read as an empty
                    // string.
                    sb.Append("from tblサービス情報 t情報 ");
                    sb.Append("left join mtbl担当者 m受付担当 on m受付担当.担当者CD = t情報.受付担当者CD ");
                    sb.Append("left join mtbl担当者 m営業担当 on m営業担当.担当者CD = t情報.営業担当者CD ");
                    sb.Append("left join stbl見積時期区分 s見積時期区分 on s見積時期区分.見積時期区分CD = t情報.見積時期区分CD ");
                    sb.Append("left join stbl費用発生区分 s費用発生区分 on s費用発生区分.費用発生区分CD = t情報.費用発生区分CD ");
                    sb.Append("left join mtbl対応区分 m対応区分 on m対応区分.対応区分CD = t情報.対応区分CD ");
                    sb.Append("left join mtbl製品分類 m製品分類 on m製品分類.製品分類CD = t情報.製品分類CD ");
                    sb.Append("left join stbl回答区分 s回答区分 on s回答区分.回答区分CD = t情報.回答区分CD ");
                    
                    sb.Append("left join mtbl装置分類 m装置分類 on m装置分類.装置分類CD = t情報.装置分類CD ");
                    sb.Append("left join mtblユニット分類 mユニット on mユニット.ユニット分類CD = t情報.ユニット分類CD ");

                    // An ID above 0 is an exact match written into the text as an integer. An ID
                    // of 0 or less adds no condition.
                    if (ID > 0)
                    {
                        // Each condition is preceded by whatever ConcatWhereAnd returns for the
                        // builder's text so far. It must be called before every condition, in the
                        // same way as the ones below.
                        sb.Append(LocalDbConfig.ConcatWhereAnd(sb));
                        sb.Append(String.Format("t情報.ID={0} ", ID));
                    }

                    if (!String.IsNullOrEmpty(情報NO))
                    {
                        sb.Append(LocalDbConfig.ConcatWhereAnd(sb));
                        // With Next null the number is matched with LIKE. With Next true only
                        // numbers greater than the key match, and with false only smaller ones.
                        // Since 情報NO is zero-padded to a fixed width, text order equals numeric
                        // order: "0000000009" sorts before "0000000010".
                        if (Next == null)
                            sb.Append(String.Format("情報NO like {0} ", AddLikeParameter(cm, 情報NO, Strict)));
                        else
                            sb.Append(Next == true ? String.Format("情報NO > {0} ", AddParameter(cm, 情報NO)):String.Format("情報NO < {0} ", AddParameter(cm, 情報NO)));
                    }

                    // Staff codes use the same LIKE rule as the other codes: contains in
                    // non-strict mode, whole value in strict mode.
                    if (!String.IsNullOrEmpty(受付担当者CD))
                    {
                        sb.Append(LocalDbConfig.ConcatWhereAnd(sb));
                        sb.Append(String.Format("受付担当者CD like {0} ", AddLikeParameter(cm, 受付担当者CD, Strict)));

                    }
                    if (!String.IsNullOrEmpty(営業担当者CD))
                    {
                        sb.Append(LocalDbConfig.ConcatWhereAnd(sb));
                        sb.Append(String.Format("営業担当者CD like {0} ", AddLikeParameter(cm, 営業担当者CD, Strict)));

                    }

                    // dt only tests whether each string parses. The original strings, not the
                    // parsed values, are what go into the SQL.
                    DateTime dt;
                    // If both ends parse, an inclusive between is used. If only the start parses,
                    // >= is used, and if only the end parses, <=. If neither parses, including
                    // when both are empty, no date condition is added.
                    if (DateTime.TryParse(修理品受入日S, out dt) && DateTime.TryParse(修理品受入日E, out dt))
                    {
                        sb.Append(LocalDbConfig.ConcatWhereAnd(sb));
                        // ConvertDateQuery is applied to the column name, and the bounds are
                        // written into the text as quoted literals rather than parameters. They
                        // must therefore be in a form the database can read as dates.
                        sb.Append(String.Format("({0} between '{1}'and'{2}') ", LocalDbConfig.ConvertDateQuery("修理品受入日"), 修理品受入日S, 修理品受入日E));
                    }
                    else if (DateTime.TryParse(修理品受入日S, out dt))
                    {
                        sb.Append(LocalDbConfig.ConcatWhereAnd(sb));
                        sb.Append(String.Format("{0} >= '{1}' ", LocalDbConfig.ConvertDateQuery("修理品受入日"), 修理品受入日S));
                    }
                    else if (DateTime.TryParse(修理品受入日E, out dt))
                    {
                        sb.Append(LocalDbConfig.ConcatWhereAnd(sb));
                        sb.Append(String.Format("{0} <= '{1}' ", LocalDbConfig.ConvertDateQuery("修理品受入日"), 修理品受入日E));

                    }

                    // The same three-way date rule as above, applied to 修理契約日.
                    if (DateTime.TryParse(修理契約日S, out dt) && DateTime.TryParse(修理契約日E, out dt))
                    {
                        sb.Append(LocalDbConfig.ConcatWhereAnd(sb));
                        sb.Append(String.Format("({0} between '{1}'and'{2}') ", LocalDbConfig.ConvertDateQuery("修理契約日"), 修理契約日S, 修理契約日E));
                    }
                    else if (DateTime.TryParse(修理契約日S, out dt))
                    {
                        sb.Append(LocalDbConfig.ConcatWhereAnd(sb));
                        sb.Append(String.Format("{0} >= '{1}' ", LocalDbConfig.ConvertDateQuery("修理契約日"), 修理契約日S));
                    }
                    else if (DateTime.TryParse(修理契約日E, out dt))
                    {
                        sb.Append(LocalDbConfig.ConcatWhereAnd(sb));
                        sb.Append(String.Format("{0} <= '{1}' ", LocalDbConfig.ConvertDateQuery("修理契約日"), 修理契約日E));
                    }


                    // These codes are qualified with t情報 because the joined category tables have
                    // columns with the same names, which would otherwise be ambiguous.
                    if (!String.IsNullOrEmpty(見積時期区分CD))
                    {
                        sb.Append(LocalDbConfig.ConcatWhereAnd(sb));
                        sb.Append(String.Format("t情報.見積時期区分CD like {0} ", AddLikeParameter(cm, 見積時期区分CD, Strict)));

                    }
                    if (!String.IsNullOrEmpty(費用発生区分CD))
                    {
                        sb.Append(LocalDbConfig.ConcatWhereAnd(sb));
                        sb.Append(String.Format("t情報.費用発生区分CD like {0} ", AddLikeParameter(cm, 費用発生区分CD, Strict)));

                    }
                    if (!String.IsNullOrEmpty(対応区分CD))
                    {
                        sb.Append(LocalDbConfig.ConcatWhereAnd(sb));
                        sb.Append(String.Format("t情報.対応区分CD like {0} ", AddLikeParameter(cm, 対応区分CD, Strict)));

                    }
                    if (!String.IsNullOrEmpty(製品分類CD))
                    {
                        sb.Append(LocalDbConfig.ConcatWhereAnd(sb));
                        sb.Append(String.Format("t情報.製品分類CD like {0} ", AddLikeParameter(cm, 製品分類CD, Strict)));

                    }
                    if (!String.IsNullOrEmpty(回答区分CD))
                    {
                        sb.Append(LocalDbConfig.ConcatWhereAnd(sb));
                        sb.Append(String.Format("t情報.回答区分CD like {0} ", AddLikeParameter(cm, 回答区分CD, Strict)));

                    }


                    // The order number is a column of this table and needs no prefix.
                    if (!String.IsNullOrEmpty(受注NO))
                    {
                        sb.Append(LocalDbConfig.ConcatWhereAnd(sb));
                        sb.Append(String.Format("受注NO like {0} ", AddLikeParameter(cm, 受注NO, Strict)));

                    }
                    // Matches service rows whose 情報NO appears as サービスNO in any tbl見積 row whose
                    // 見積NO matches, so one estimate-number search can return several service
                    // records.
                    if (!String.IsNullOrEmpty(見積NO))
                    {
                        sb.Append(LocalDbConfig.ConcatWhereAnd(sb));
                        sb.Append(String.Format("情報NO in (select サービスNO from tbl見積 where 見積NO like {0}) ", AddLikeParameter(cm, 見積NO, Strict)));

                    }

                    // The customer, delivery and billing filters search the code columns and name
                    // columns separately. The department, contact, address and phone columns are
                    // not searchable here.
                    if (!String.IsNullOrEmpty(得意先CD))
                    {
                        sb.Append(LocalDbConfig.ConcatWhereAnd(sb));
                        sb.Append(String.Format("得意先CD like {0} ", AddLikeParameter(cm, 得意先CD, Strict)));

                    }
                    if (!String.IsNullOrEmpty(得意先))
                    {
                        sb.Append(LocalDbConfig.ConcatWhereAnd(sb));
                        sb.Append(String.Format("得意先 like {0} ", AddLikeParameter(cm, 得意先, Strict)));

                    }
                    if (!String.IsNullOrEmpty(納品先CD))
                    {
                        sb.Append(LocalDbConfig.ConcatWhereAnd(sb));
                        sb.Append(String.Format("納品先CD like {0} ", AddLikeParameter(cm, 納品先CD, Strict)));

                    }
                    if (!String.IsNullOrEmpty(納品先))
                    {
                        sb.Append(LocalDbConfig.ConcatWhereAnd(sb));
                        sb.Append(String.Format("納品先 like {0} ", AddLikeParameter(cm, 納品先, Strict)));

                    }
                    if (!String.IsNullOrEmpty(請求先CD))
                    {
                        sb.Append(LocalDbConfig.ConcatWhereAnd(sb));
                        sb.Append(String.Format("請求先CD like {0} ", AddLikeParameter(cm, 請求先CD, Strict)));

                    }
                    if (!String.IsNullOrEmpty(請求先))
                    {
                        sb.Append(LocalDbConfig.ConcatWhereAnd(sb));
                        sb.Append(String.Format("請求先 like {0} ", AddLikeParameter(cm, 請求先, Strict)));

                    }

                    // Qualified with t情報 for the same reason as the category codes, since the
                    // device and unit tables are joined on these names.
                    if (!String.IsNullOrEmpty(装置分類CD))
                    {
                        sb.Append(LocalDbConfig.ConcatWhereAnd(sb));
                        sb.Append(String.Format("t情報.装置分類CD like {0} ", AddLikeParameter(cm, 装置分類CD, Strict)));

                    }
                    if (!String.IsNullOrEmpty(ユニット分類CD))
                    {
                        sb.Append(LocalDbConfig.ConcatWhereAnd(sb));
                        sb.Append(String.Format("t情報.ユニット分類CD like {0} ", AddLikeParameter(cm, ユニット分類CD, Strict)));

                    }


                    // The free-text fields use the same LIKE rule, so non-strict mode gives a
                    // contains search over the request subject, content and notes.
                    if (!String.IsNullOrEmpty(依頼件名))
                    {
                        sb.Append(LocalDbConfig.ConcatWhereAnd(sb));
                        sb.Append(String.Format("依頼件名 like {0} ", AddLikeParameter(cm, 依頼件名, Strict)));

                    }
                    if (!String.IsNullOrEmpty(依頼内容))
                    {
                        sb.Append(LocalDbConfig.ConcatWhereAnd(sb));
                        sb.Append(String.Format("依頼内容 like {0} ", AddLikeParameter(cm, 依頼内容, Strict)));

                    }
                    if (!String.IsNullOrEmpty(依頼備考))
                    {
                        sb.Append(LocalDbConfig.ConcatWhereAnd(sb));
                        sb.Append(String.Format("依頼備考 like {0} ", AddLikeParameter(cm, 依頼備考, Strict)));

                    }

                    // The serial number and accessory fields follow the same
                    // contains-or-whole-value rule.
                    if (!String.IsNullOrEmpty(シリアルNO))
                    {
                        sb.Append(LocalDbConfig.ConcatWhereAnd(sb));
                        sb.Append(String.Format("シリアルNO like {0} ", AddLikeParameter(cm, シリアルNO, Strict)));

                    }
                    if (!String.IsNullOrEmpty(付属品))
                    {
                        sb.Append(LocalDbConfig.ConcatWhereAnd(sb));
                        sb.Append(String.Format("付属品 like {0} ", AddLikeParameter(cm, 付属品, Strict)));

                    }

                    // The same three-way date rule, applied to the creation date of the service
                    // row itself.
                    if (DateTime.TryParse(登録日S, out dt) && DateTime.TryParse(登録日E, out dt))
                    {
                        sb.Append(LocalDbConfig.ConcatWhereAnd(sb));
                        sb.Append(String.Format("({0} between '{1}'and'{2}') ", LocalDbConfig.ConvertDateQuery("t情報.登録日"), 登録日S, 登録日E));
                    }
                    else if (DateTime.TryParse(登録日S, out dt))
                    {
                        sb.Append(LocalDbConfig.ConcatWhereAnd(sb));
                        sb.Append(String.Format("{0} >= '{1}' ", LocalDbConfig.ConvertDateQuery("t情報.登録日"), 登録日S));
                    }
                    else if (DateTime.TryParse(登録日E, out dt))
                    {
                        sb.Append(LocalDbConfig.ConcatWhereAnd(sb));
                        sb.Append(String.Format("{0} <= '{1}' ", LocalDbConfig.ConvertDateQuery("t情報.登録日"), 登録日E));

                    }

                    // -1 turns the deleted-flag filter off. 0 or 1 is compared with the flag.
                    if (削除 > -1)
                    {
                        sb.Append(LocalDbConfig.ConcatWhereAnd(sb));
                        sb.Append(String.Format("t情報.削除={0} ", 削除));
                    }

                    // With Top 1, ascending order yields the lowest 情報NO that passes the filters
                    // and descending order yields the highest. The navigation helpers depend on
                    // this.
                    sb.Append(Order ? "order by 情報NO asc " : "order by 情報NO desc ");

                    // In strict mode every % sign in the assembled text is also removed. The
                    // statement text therefore must not rely on a literal % when Strict is true.
                    cm.CommandText = Strict ? sb.Replace("%", "").ToString() : sb.ToString();
                    // The connection is opened only once the command text and all parameters are
                    // in place.
                    cn.Open();
                    using (SqlCeDataReader dr = cm.ExecuteReader())
                    {
                        while (dr.Read())
                        {
                            // The record is constructed with its ID first, and the other fields
                            // are copied onto it afterwards.
                            ServiceInfoRecord obj = new ServiceInfoRecord(Common2.ToInt(dr["ID"]));

                            // String.Format turns a database null into an empty string, so text
                            // fields on the record are never null after a read.
                            obj.情報NO = String.Format("{0}", dr["情報NO"]);
                            obj.受付担当.担当者CD = String.Format("{0}", dr["受付担当者CD"]);
                            obj.受付担当.担当者 = String.Format("{0}", dr["受付担当者"]);
                            obj.営業担当.担当者CD = String.Format("{0}", dr["営業担当者CD"]);
                            obj.営業担当.担当者 = String.Format("{0}", dr["営業担当者"]);
                            // The "d" format gives the short date string of the current culture,
                            // or empty for a null date. InsertRecords and UpdateRecords parse
                            // these strings back with DateTime.TryParse.
                            obj.修理品受入日 = String.Format("{0:d}", dr["修理品受入日"]);
                            obj.修理契約日 = String.Format("{0:d}", dr["修理契約日"]);
                            obj.見積時期区分CD = String.Format("{0}", dr["見積時期区分CD"]);
                            obj.見積時期区分 = String.Format("{0}", dr["見積時期区分"]);
                            obj.費用発生区分CD = String.Format("{0}", dr["費用発生区分CD"]);
                            obj.費用発生区分 = String.Format("{0}", dr["費用発生区分"]);
                            obj.対応区分CD = String.Format("{0}", dr["対応区分CD"]);
                            obj.対応区分 = String.Format("{0}", dr["対応区分"]);
                            obj.製品分類CD = String.Format("{0}", dr["製品分類CD"]);
                            obj.製品分類 = String.Format("{0}", dr["製品分類"]);
                            obj.回答区分CD = String.Format("{0}", dr["回答区分CD"]);
                            obj.回答区分 = String.Format("{0}", dr["回答区分"]);

                            obj.受注NO = String.Format("{0}", dr["受注NO"]);

                            // The customer columns fill the 取引先-named members of the 得意先 object.
                            // 納品先 and 請求先 below follow the same shape.
                            obj.得意先.取引先CD = String.Format("{0}", dr["得意先CD"]);
                            obj.得意先.取引先 = String.Format("{0}", dr["得意先"]);
                            obj.得意先.取引先部署 = String.Format("{0}", dr["得意先部署"]);
                            obj.得意先.取引先担当者 = String.Format("{0}", dr["得意先担当者"]);
                            obj.得意先.取引先ZIP = String.Format("{0}", dr["得意先ZIP"]);
                            obj.得意先.取引先住所1 = String.Format("{0}", dr["得意先住所1"]);
                            obj.得意先.取引先住所2 = String.Format("{0}", dr["得意先住所2"]);
                            obj.得意先.取引先TEL = String.Format("{0}", dr["得意先TEL"]);
                            obj.得意先.取引先FAX = String.Format("{0}", dr["得意先FAX"]);


                            obj.納品先.取引先CD = String.Format("{0}", dr["納品先CD"]);
                            obj.納品先.取引先 = String.Format("{0}", dr["納品先"]);
                            obj.納品先.取引先部署 = String.Format("{0}", dr["納品先部署"]);
                            obj.納品先.取引先担当者 = String.Format("{0}", dr["納品先担当者"]);
                            obj.納品先.取引先ZIP = String.Format("{0}", dr["納品先ZIP"]);
                            obj.納品先.取引先住所1 = String.Format("{0}", dr["納品先住所1"]);
                            obj.納品先.取引先住所2 = String.Format("{0}", dr["納品先住所2"]);
                            obj.納品先.取引先TEL = String.Format("{0}", dr["納品先TEL"]);
                            obj.納品先.取引先FAX = String.Format("{0}", dr["納品先FAX"]);

                            obj.請求先.取引先CD = String.Format("{0}", dr["請求先CD"]);
                            obj.請求先.取引先 = String.Format("{0}", dr["請求先"]);
                            obj.請求先.取引先部署 = String.Format("{0}", dr["請求先部署"]);
                            obj.請求先.取引先担当者 = String.Format("{0}", dr["請求先担当者"]);
                            obj.請求先.取引先ZIP = String.Format("{0}", dr["請求先ZIP"]);
                            obj.請求先.取引先住所1 = String.Format("{0}", dr["請求先住所1"]);
                            obj.請求先.取引先住所2 = String.Format("{0}", dr["請求先住所2"]);
                            obj.請求先.取引先TEL = String.Format("{0}", dr["請求先TEL"]);
                            obj.請求先.取引先FAX = String.Format("{0}", dr["請求先FAX"]);

                            obj.装置分類CD = String.Format("{0}", dr["装置分類CD"]);
                            obj.装置分類 = String.Format("{0}", dr["装置分類"]);
                            obj.ユニット分類CD = String.Format("{0}", dr["ユニット分類CD"]);
                            obj.ユニット分類 = String.Format("{0}", dr["ユニット分類"]);
                            // 台数 is a nullable smallint, so it is converted through Common2.ToInt
                            // rather than cast directly.
                            obj.台数 = Common2.ToInt(dr["台数"]);

                            obj.依頼件名 = String.Format("{0}", dr["依頼件名"]);
                            obj.依頼内容 = String.Format("{0}", dr["依頼内容"]);
                            obj.依頼備考 = String.Format("{0}", dr["依頼備考"]);
                            obj.シリアルNO = String.Format("{0}", dr["シリアルNO"]);
                            obj.付属品 = String.Format("{0}", dr["付属品"]);
                            // These three columns are declared not null in CreateTable, which is
                            // what the direct casts rely on. 削除 is a bit column and reads as
                            // Boolean.
                            obj.登録日 = (DateTime)dr["登録日"];
                            obj.更新日 = (DateTime)dr["更新日"];
                            obj.削除 = (Boolean)dr["削除"];
                            list.Add(obj);
                        }
                    }
                }
                catch (SqlCeException sqle)
                {
                    // The error is logged and swallowed, unlike in the write methods, which throw.
                    // The caller gets back an empty or partial list.
                    Common2.LoggedMessage(sqle);
                }
                finally
                {
                    cn.Close();
                }
            }
            return list;
        }

        public static List<ServiceInfoRecord> SelectFirstRecord()
        {
            // Top 1, ascending, with no filters returns the record with the lowest 情報NO. Because
            // 削除 is -1, flagged rows are included.
            return SelectRecords(0, false, "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", -1, 1, null, true);
        }

        public static List<ServiceInfoRecord> SelectLastRecord()
        {
            // The same as SelectFirstRecord but descending, so it returns the record with the
            // highest 情報NO.
            return SelectRecords(0, false, "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", -1, 1, null, false);
        }

        public static List<ServiceInfoRecord> SelectNextRecord(string Key = "")
        {
            // Next true with ascending order and Top 1 returns the nearest number above Key. An
            // empty Key adds no number filter, so the first record is returned instead.
            return SelectRecords(0, false, Key, "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", -1, 1, true, true);
        }

        public static List<ServiceInfoRecord> SelectPrevRecord(string Key = "")
        {
            // Next false with descending order and Top 1 returns the nearest number below Key. An
            // empty Key returns the last record instead.
            return SelectRecords(0, false, Key, "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", -1, 1, false, false);
        }

        //Insert関数
        public static Boolean InsertRecords(List<ServiceInfoRecord> list)
        {
            // An empty list returns true without opening a connection.
            bool TRes = true;
            if (list.Count > 0)
            {
                using (SqlCeConnection cn = new SqlCeConnection(LocalDbConfig.ConnectionString))
                {
                    cn.Open();
                    // One transaction covers the whole list, so a SqlCeException on any record
                    // rolls back the records already inserted in this call.
                    SqlCeTransaction tra = cn.BeginTransaction();
                    try
                    {
                        // The same command object is reused for the number lookup and the insert
                        // of every record. Its text and parameters are replaced each time.
                        SqlCeCommand cm1 = new SqlCeCommand();
                        cm1.Transaction = tra;
                        cm1.Connection = cn;
                        foreach (ServiceInfoRecord obj in list)
                        {
                            // Clearing the parameters makes names restart at @p0 and stops the
                            // previous record's values from carrying over.
                            cm1.Parameters.Clear();
                            StringBuilder sb = new StringBuilder();
                            // The next number is the current maximum ID plus one, and coalesce
                            // gives 1 for an empty table. It runs inside the transaction after the
                            // previous record's insert, so each record in the list sees an
                            // increased maximum.
                            sb.Append("select coalesce(max(ID) + 1, 1) from tblサービス情報");
                            cm1.CommandText = sb.ToString();
                            // ExecuteScalar returns an object, which is converted through its
                            // string form to an int.
                            int no = Int32.Parse(cm1.ExecuteScalar().ToString());
                            // The "d10" format pads to KeyLength digits, so 42 becomes
                            // "0000000042". The number is written back into the caller's record,
                            // so the caller can read it after the insert.
                            obj.情報NO = no.ToString(String.Format("d{0}",KeyLength));

                            StringBuilder sb2 = new StringBuilder();
                            sb2.Append("insert into tblサービス情報 (情報NO,受付担当者CD,営業担当者CD,修理品受入日,修理契約日,");
                            sb2.Append("見積時期区分CD,費用発生区分CD,対応区分CD,製品分類CD,回答区分CD,受注NO,");
                            sb2.Append("得意先CD,得意先,得意先部署,得意先担当者,得意先ZIP,");
                            sb2.Append("得意先住所1,得意先住所2,得意先TEL,得意先FAX,");
                            sb2.Append("納品先CD,納品先,納品先部署,納品先担当者,納品先ZIP,");
                            sb2.Append("納品先住所1,納品先住所2,納品先TEL,納品先FAX,");
                            sb2.Append("請求先CD,請求先,請求先部署,請求先担当者,請求先ZIP,");
                            sb2.Append("請求先住所1,請求先住所2,請求先TEL,請求先FAX,");
                            sb2.Append("装置分類CD,ユニット分類CD,台数,依頼件名,依頼内容,依頼備考,シリアルNO,付属品,");
                            sb2.Append("登録者CD) ");
                            sb2.Append("values (");
                            // The values must follow the same order as the column list above. Each
                            // AddParameter call registers the value and returns the name that goes
                            // into the text.
                            sb2.Append(String.Format("{0},", AddParameter(cm1, obj.情報NO)));
                            sb2.Append(String.Format("{0},",AddParameter(cm1, obj.受付担当.担当者CD))); 
                            sb2.Append(String.Format("{0},",AddParameter(cm1, obj.営業担当.担当者CD))); 

                            DateTime dt;
                            // A date string that parses is written as a quoted short-date literal.
                            // An empty or unreadable one becomes SQL null, unlike the text fields,
                            // which become ''.
                            sb2.Append(DateTime.TryParse(obj.修理品受入日, out dt) ? String.Format("'{0}',", dt.ToShortDateString()) : "null,");
                            sb2.Append(DateTime.TryParse(obj.修理契約日, out dt) ? String.Format("'{0}',", dt.ToShortDateString()) : "null,");
                            sb2.Append(String.Format("{0},",AddParameter(cm1, obj.見積時期区分CD)));
                            sb2.Append(String.Format("{0},",AddParameter(cm1, obj.費用発生区分CD)));
                            sb2.Append(String.Format("{0},",AddParameter(cm1, obj.対応区分CD))); 
                            sb2.Append(String.Format("{0},",AddParameter(cm1, obj.製品分類CD))); 
                            sb2.Append(String.Format("{0},",AddParameter(cm1, obj.回答区分CD))); 
                            sb2.Append(String.Format("{0},",AddParameter(cm1, obj.受注NO))); 

                            sb2.Append(String.Format("{0},",AddParameter(cm1, obj.得意先.取引先CD))); 
                            sb2.Append(String.Format("{0},",AddParameter(cm1, obj.得意先.取引先))); 
                            sb2.Append(String.Format("{0},",AddParameter(cm1, obj.得意先.取引先部署))); 
                            sb2.Append(String.Format("{0},",AddParameter(cm1, obj.得意先.取引先担当者))); 
                            sb2.Append(String.Format("{0},",AddParameter(cm1, obj.得意先.取引先ZIP))); 
                            sb2.Append(String.Format("{0},",AddParameter(cm1, obj.得意先.取引先住所1))); 
                            sb2.Append(String.Format("{0},",AddParameter(cm1, obj.得意先.取引先住所2))); 
                            sb2.Append(String.Format("{0},",AddParameter(cm1, obj.得意先.取引先TEL))); 
                            sb2.Append(String.Format("{0},",AddParameter(cm1, obj.得意先.取引先FAX))); 
                            sb2.Append(String.Format("{0},",AddParameter(cm1, obj.納品先.取引先CD))); 
                            sb2.Append(String.Format("{0},",AddParameter(cm1, obj.納品先.取引先))); 
                            sb2.Append(String.Format("{0},",AddParameter(cm1, obj.納品先.取引先部署))); 
                            sb2.Append(String.Format("{0},",AddParameter(cm1, obj.納品先.取引先担当者))); 
                            sb2.Append(String.Format("{0},",AddParameter(cm1, obj.納品先.取引先ZIP))); 
                            sb2.Append(String.Format("{0},",AddParameter(cm1, obj.納品先.取引先住所1))); 
                            sb2.Append(String.Format("{0},",AddParameter(cm1, obj.納品先.取引先住所2))); 
                            sb2.Append(String.Format("{0},",AddParameter(cm1, obj.納品先.取引先TEL))); 
                            sb2.Append(String.Format("{0},",AddParameter(cm1, obj.納品先.取引先FAX))); 
                            sb2.Append(String.Format("{0},",AddParameter(cm1, obj.請求先.取引先CD))); 
                            sb2.Append(String.Format("{0},",AddParameter(cm1, obj.請求先.取引先))); 
                            sb2.Append(String.Format("{0},",AddParameter(cm1, obj.請求先.取引先部署))); 
                            sb2.Append(String.Format("{0},",AddParameter(cm1, obj.請求先.取引先担当者))); 
                            sb2.Append(String.Format("{0},",AddParameter(cm1, obj.請求先.取引先ZIP))); 
                            sb2.Append(String.Format("{0},",AddParameter(cm1, obj.請求先.取引先住所1))); 
                            sb2.Append(String.Format("{0},",AddParameter(cm1, obj.請求先.取引先住所2))); 
                            sb2.Append(String.Format("{0},",AddParameter(cm1, obj.請求先.取引先TEL))); 
                            sb2.Append(String.Format("{0},",AddParameter(cm1, obj.請求先.取引先FAX))); 

                            sb2.Append(String.Format("{0},",AddParameter(cm1, obj.装置分類CD))); 
                            sb2.Append(String.Format("{0},",AddParameter(cm1, obj.ユニット分類CD))); 
                            // 台数 is an int and is written straight into the text rather than as a
                            // parameter.
                            sb2.Append(String.Format(" {0},",obj.台数)); 
                            sb2.Append(String.Format("{0},",AddParameter(cm1, obj.依頼件名))); 
                            sb2.Append(String.Format("{0},",AddParameter(cm1, obj.依頼内容))); 
                            sb2.Append(String.Format("{0},",AddParameter(cm1, obj.依頼備考))); 
                            sb2.Append(String.Format("{0},",AddParameter(cm1, obj.シリアルNO))); 
                            sb2.Append(String.Format("{0},",AddParameter(cm1, obj.付属品))); 


                            // 登録者CD is taken from the logged-in user, replacing the column
                            // default. 登録日, 更新日 and 削除 are left out, so the table defaults fill
                            // them.
                            sb2.Append(String.Format("{0} ",AddParameter(cm1, Common2.LoginUserCD))); 
                            sb2.Append(")");
                            cm1.CommandText = sb2.ToString();
                            // Runs within the open transaction. Nothing is permanent until Commit
                            // after the last record.
                            cm1.ExecuteNonQuery();
                        }
                        //Tran Commit;
                        tra.Commit();
                    }
                    catch (SqlCeException sqle)
                    {
                        //Tran Rollback;
                        tra.Rollback();
                        // Rollback has already undone every row of this call. The error is then
                        // logged and rethrown as DBAccessError, so the method exits through the
                        // exception.
                        TRes = false;
                        Common2.LoggedMessage(sqle);
                        throw new SimMesException(MesCodes.DBAccessError);
                    }
                    finally
                    {
                        cn.Close();
                    }
                }
            }
            return TRes;
        }

        //Update関数
        public static Boolean UpdateRecords(List<ServiceInfoRecord> list)
        {
            // As with insert, an empty list returns true without touching the database.
            bool TRes = true;
            if (list.Count > 0)
            {
                using (SqlCeConnection cn = new SqlCeConnection(LocalDbConfig.ConnectionString))
                {
                    cn.Open();
                    // One transaction for the whole list, so a failure on any record undoes every
                    // update made in this call.
                    SqlCeTransaction tra = cn.BeginTransaction();
                    try
                    {
                        SqlCeCommand cm1 = new SqlCeCommand();
                        cm1.Transaction = tra;
                        cm1.Connection = cn;

                        foreach (ServiceInfoRecord obj in list)
                        {
                            // Resets the parameter numbering to @p0 for each record.
                            cm1.Parameters.Clear();
                            StringBuilder sb = new StringBuilder();
                            sb.Clear();
                            sb.Append("update tblサービス情報 set ");
                            sb.Append(String.Format("受付担当者CD = {0},", AddParameter(cm1, obj.受付担当.担当者CD)));
                            sb.Append(String.Format("営業担当者CD = {0},", AddParameter(cm1, obj.営業担当.担当者CD)));


                            DateTime dt;
                            // A date that parses is written as a literal. An empty or unreadable
                            // date sets the column to null, so clearing the field in the record
                            // clears it in the table.
                            sb.Append(DateTime.TryParse(obj.修理品受入日, out dt) ? String.Format("修理品受入日='{0}',", dt.ToShortDateString()) : "修理品受入日=null,");
                            sb.Append(DateTime.TryParse(obj.修理契約日, out dt) ? String.Format("修理契約日='{0}',", dt.ToShortDateString()) : "修理契約日=null,");
                            sb.Append(String.Format("見積時期区分CD = {0},", AddParameter(cm1, obj.見積時期区分CD)));
                            sb.Append(String.Format("費用発生区分CD = {0},", AddParameter(cm1, obj.費用発生区分CD)));
                            sb.Append(String.Format("対応区分CD = {0},", AddParameter(cm1, obj.対応区分CD)));
                            sb.Append(String.Format("製品分類CD = {0},", AddParameter(cm1, obj.製品分類CD)));
                            sb.Append(String.Format("回答区分CD = {0},", AddParameter(cm1, obj.回答区分CD)));
                            sb.Append(String.Format("受注NO = {0},", AddParameter(cm1, obj.受注NO)));

                            sb.Append(String.Format("得意先CD = {0},", AddParameter(cm1, obj.得意先.取引先CD)));
                            sb.Append(String.Format("得意先={0},", AddParameter(cm1, obj.得意先.取引先)));
                            sb.Append(String.Format("得意先部署={0},", AddParameter(cm1, obj.得意先.取引先部署)));
                            sb.Append(String.Format("得意先担当者={0},", AddParameter(cm1, obj.得意先.取引先担当者)));
                            sb.Append(String.Format("得意先ZIP={0},", AddParameter(cm1, obj.得意先.取引先ZIP)));
                            sb.Append(String.Format("得意先住所1={0},", AddParameter(cm1, obj.得意先.取引先住所1)));
                            sb.Append(String.Format("得意先住所2={0},", AddParameter(cm1, obj.得意先.取引先住所2)));
                            sb.Append(String.Format("得意先TEL={0},", AddParameter(cm1, obj.得意先.取引先TEL)));
                            sb.Append(String.Format("得意先FAX={0},", AddParameter(cm1, obj.得意先.取引先FAX)));
                            sb.Append(String.Format("納品先CD = {0},", AddParameter(cm1, obj.納品先.取引先CD)));
                            sb.Append(String.Format("納品先={0},", AddParameter(cm1, obj.納品先.取引先)));
                            sb.Append(String.Format("納品先部署={0},", AddParameter(cm1, obj.納品先.取引先部署)));
                            sb.Append(String.Format("納品先担当者={0},", AddParameter(cm1, obj.納品先.取引先担当者)));
                            sb.Append(String.Format("納品先ZIP={0},", AddParameter(cm1, obj.納品先.取引先ZIP)));
                            sb.Append(String.Format("納品先住所1={0},", AddParameter(cm1, obj.納品先.取引先住所1)));
                            sb.Append(String.Format("納品先住所2={0},", AddParameter(cm1, obj.納品先.取引先住所2)));
                            sb.Append(String.Format("納品先TEL={0},", AddParameter(cm1, obj.納品先.取引先TEL)));
                            sb.Append(String.Format("納品先FAX={0},", AddParameter(cm1, obj.納品先.取引先FAX)));
                            sb.Append(String.Format("請求先CD={0},", AddParameter(cm1, obj.請求先.取引先CD)));
                            sb.Append(String.Format("請求先={0},", AddParameter(cm1, obj.請求先.取引先)));
                            sb.Append(String.Format("請求先部署={0},", AddParameter(cm1, obj.請求先.取引先部署)));
                            sb.Append(String.Format("請求先担当者={0},", AddParameter(cm1, obj.請求先.取引先担当者)));
                            sb.Append(String.Format("請求先ZIP={0},", AddParameter(cm1, obj.請求先.取引先ZIP)));
                            sb.Append(String.Format("請求先住所1={0},", AddParameter(cm1, obj.請求先.取引先住所1)));
                            sb.Append(String.Format("請求先住所2={0},", AddParameter(cm1, obj.請求先.取引先住所2)));
                            sb.Append(String.Format("請求先TEL={0},", AddParameter(cm1, obj.請求先.取引先TEL)));
                            sb.Append(String.Format("請求先FAX={0},", AddParameter(cm1, obj.請求先.取引先FAX)));
                            sb.Append(String.Format("装置分類CD ={0},",AddParameter(cm1, obj.装置分類CD))); 
                            sb.Append(String.Format("ユニット分類CD ={0},",AddParameter(cm1, obj.ユニット分類CD))); 
                            // 台数 is written into the text as an integer, as it is in
                            // InsertRecords.
                            sb.Append(String.Format("台数={0},",obj.台数)); 
                            sb.Append(String.Format("依頼件名 = {0},", AddParameter(cm1, obj.依頼件名)));
                            sb.Append(String.Format("依頼内容={0},",AddParameter(cm1, obj.依頼内容))); 
                            sb.Append(String.Format("依頼備考={0},",AddParameter(cm1, obj.依頼備考))); 
                            sb.Append(String.Format("シリアルNO={0},",AddParameter(cm1, obj.シリアルNO))); 
                            sb.Append(String.Format("付属品={0},",AddParameter(cm1, obj.付属品))); 
                            // 更新日 is stamped by the database. 情報NO, 登録日 and 登録者CD are not in the
                            // set list, so an update cannot change the number or the creation
                            // details.
                            sb.Append("更新日 = getdate(), ");
                            // The Boolean flag is converted to an integer for the bit column, so
                            // update is the path that sets or clears 削除.
                            sb.Append(String.Format("削除={0} ", Common2.BoolToInt(obj.削除)));
                            // The row is chosen by ID alone. An ID that matches no row updates
                            // nothing and raises no error.
                            sb.Append(String.Format(" where ID={0}", obj.ID));
                            cm1.CommandText = sb.ToString();
                            cm1.ExecuteNonQuery();
                        }
                        //Tran Commit;
                        tra.Commit();
                    }
                    catch (SqlCeException sqle)
                    {
                        //Tran Rollback;
                        tra.Rollback();
                        TRes = false;
                        Common2.LoggedMessage(sqle);
                        // The error path is the same as insert: roll back, log, then throw
                        // DBAccessError.
                        throw new SimMesException(MesCodes.DBAccessError);
                    }
                    finally
                    {
                        cn.Close();
                    }
                }
            }
            return TRes;
        }

        //Delete関数
        public static Boolean DeleteRecords(List<ServiceInfoRecord> list)
        {
            // An empty list returns true without opening a connection.
            bool TRes = true;
            if (list.Count > 0)
            {
                using (SqlCeConnection cn = new SqlCeConnection(LocalDbConfig.ConnectionString))
                {
                    cn.Open();
                    // All deletes in the list succeed together or are rolled back together.
                    SqlCeTransaction tra = cn.BeginTransaction();
                    try
                    {
                        SqlCeCommand cm = new SqlCeCommand();
                        cm.Connection = cn;
                        cm.Transaction = tra;
                        foreach (ServiceInfoRecord obj in list)
                        {
                            // Removes the row by ID. A missing ID deletes nothing without error.
                            // Dependent estimates and reports are checked by ValidateDelete, not
                            // here.
                            StringBuilder sb = new StringBuilder();
                            sb.Append("delete from tblサービス情報 ");
                            sb.Append(String.Format("where ID={0}", obj.ID));
                            cm.CommandText = sb.ToString();
                            cm.ExecuteNonQuery();
                        }
                        //Tran Commit;
                        tra.Commit();
                    }
                    catch (SqlCeException sqle)
                    {
                        //Tran Rollback;
                        tra.Rollback();
                        TRes = false;
                        Common2.LoggedMessage(sqle);
                        // Rolls back, logs and throws DBAccessError, as insert and update do.
                        throw new SimMesException(MesCodes.DBAccessError);
                    }
                    finally
                    {
                        cn.Close();
                    }
                }
            }
            return TRes;
        }

        //Validate関数
        public static Boolean ValidateInsert(List<ServiceInfoRecord> list)
        {
            // Returns true whenever no exception is thrown. A failed check is signalled only by
            // SimMesException.
            Boolean ret = true;
            if (list.Count > 0)
            {
                //項目チェック
                foreach (ServiceInfoRecord obj in list)
                {
                    // Only records that already carry a number are checked. Records with an empty
                    // 情報NO pass, since InsertRecords assigns one.
                    if (!String.IsNullOrEmpty(obj.情報NO))
                    {
                        // The named 情報NO argument selects the full overload, giving an exact
                        // lookup. 削除 stays at -1, so a number held by a flagged row still counts
                        // as taken.
                        if (SelectRecords(Strict:true,情報NO: obj.情報NO)?.Count > 0)
                        {
                            throw new SimMesException(MesCodes.DbcExistCode);
                        }
                    }
                }
            }
            return ret;
        }


        public static Boolean ValidateUpdate(List<ServiceInfoRecord> list)
        {
            // Returns true whenever no exception is thrown.
            Boolean ret = true;
            if (list.Count > 0)
            {
                //項目チェック
                foreach (ServiceInfoRecord obj in list)
                {
                    // Resolves to the Key overload with Strict true, so obj.Key is looked up as an
                    // exact 情報NO. Anything other than exactly one row throws. A query failure,
                    // which SelectRecords logs and returns as an empty list, also ends here.
                    if (SelectRecords(0,obj.Key, Strict:true).Count != 1)
                    {
                        throw new SimMesException(MesCodes.DbcUnSpecifiedCode);
                    }
                }
            }
            return ret;
        }

        public static Boolean ValidateDelete(List<ServiceInfoRecord> list)
        {
            // Returns true whenever no exception is thrown. The first record with a dependency
            // stops the check.
            Boolean ret = true;
            if (list.Count > 0)
            {
                //項目チェック
                foreach (ServiceInfoRecord obj in list)
                {
                    // An estimate whose サービスNO equals this record's number blocks the delete.
                    if (EstimateRepository.SelectRecords(Strict:true, サービスNO: obj.情報NO).Count>0)
                    {
                        throw new SimMesException(MesCodes.RecordDependencyError);
                    }
                    // A service report that carries the same 情報NO also blocks the delete. Both
                    // checks must pass for every record before DeleteRecords is called.
                    if (ServiceReportTable.SelectRecords(Strict: true,情報NO: obj.情報NO).Count > 0)
                    {
                        throw new SimMesException(MesCodes.RecordDependencyError);
                    }
                }
            }
            return ret;
        }
    }
}
