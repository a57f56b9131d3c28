/*
 * Stores part-number master rows in a local SQL Server Compact table, mtbl品番, and maps them to
 * PartNumber objects. CreateTable defines the table, taking column widths from the constants here
 * and from the key lengths of related repositories. Every read goes through the large
 * SelectRecords overload, which builds a filtered, joined query; the smaller overloads and the
 * first/last/next/prev helpers only preset its arguments. InsertRecords, UpdateRecords and
 * DeleteRecords each write a whole list inside one transaction. The Validate methods only read and
 * throw SimMesException, and the write methods do not call them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data.Common;
using System.Data.SqlServerCe;
using System.Windows.Forms;

namespace ServiceInfoClient
{
    /// <summary>
    /// All members are static, and each call opens and closes its own connection from
    /// LocalDbConfig.ConnectionString, so no connection or transaction outlives a single method.
    /// </summary>
    public class PartNumberRepository
    {
        #region 定数

        //////////////////////////
        /// カラムサイズ
        ///
        public const int KeyLength     = 10;
        public const int ValueLength   = 50;
        public const int PictureLength = 20;
        public const int RevisionLength = 10;
        public const int FigureLength = 50;

        #endregion

        #region フィールド

        public static int Offset = 0;

        public static int Records = 0;

        #endregion

        #region 基本メソッド


        /// <summary>
        /// Creates mtbl品番 with an identity ID and a unique 品番. Defaults fill 単価 with 0, 登録者CD with
        /// '9999', both dates with the current time and 削除 with 0. Any SqlCeException, including
        /// one from a table that already exists, is logged and rethrown as SimMesException with
        /// DBAccessError.
        /// </summary>
        public static void CreateTable()
        {
            using (SqlCeConnection conn = new SqlCeConnection(LocalDbConfig.ConnectionString))
            {
                try
                {
                    StringBuilder sb = new StringBuilder();
                    sb.Append($"create table mtbl品番 ");
                    sb.Append($"(");
                    sb.Append($" ID int IDENTITY not null primary key,");
                    sb.Append($"品番 nvarchar({KeyLength}) not null unique,");
                    sb.Append($"図番 nvarchar({PictureLength}) null,");
                    sb.Append($"図面版数 nvarchar({RevisionLength}) null,");
                    sb.Append($"型名 nvarchar({ValueLength}) null,");
                    sb.Append($"品名 nvarchar({ValueLength}) not null,");
                    // Code columns are sized by the KeyLength of the matching repository or table,
                    // which keeps both widths in step.
                    sb.Append($"メーカーCD nvarchar({MakerRepository.KeyLength}) null,");
                    sb.Append($"製品分類CD nvarchar({ProductCategoryTable.KeyLength}) null,");
                    sb.Append($"品番種別CD nvarchar({PartTypeTable.KeyLength}) null,");
                    sb.Append($"単位CD nvarchar({UnitRepository.KeyLength}) null,");
                    sb.Append($" 単価 money null default 0,");
                    sb.Append($"登録者CD nvarchar({StaffTable.KeyLength}) not null default '9999',");
                    sb.Append($" 登録日 datetime not null default getdate(),");
                    sb.Append($" 更新日 datetime not null default getdate(),");
                    sb.Append($" 削除 bit not null default 0");
                    sb.Append($")");

                    conn.Open();
                    new SqlCeCommand(sb.ToString(), conn).ExecuteNonQuery();
                }
                catch (SqlCeException ex)
                {
                    Common2.LoggedMessage(ex);
                    throw new SimMes.SimMesException(SimMes.MesCodes.DBAccessError);
                }
                finally
                {
                    conn.Close();
                }
            }
        }


        /// <summary>
        /// Returns every row, deleted or not, in ascending 品番 order. The positional arguments reach
        /// the four-parameter overload with empty filters, so no condition is passed on to the full
        /// overload.
        /// </summary>
        public static List<PartNumber> SelectRecords()
        {
            return SelectRecords(0, "", "", false);
        }

        /// <summary>
        /// Key filters 品番 and Value filters 品名. With Strict true, the default here, they must match
        /// the whole column; otherwise they may match anywhere inside it. An ID above 0 selects
        /// that one row.
        /// </summary>
        public static List<PartNumber> SelectRecords(int ID = 0, string Key = "", string Value = "", bool Strict = true)
        {
            return SelectRecords(ID: ID, Strict: Strict, 品番: Key, 品名: Value);
        }

        /// <summary>
        /// Builds one select over mtbl品番, left-joined to the maker, unit, product category, part
        /// type and staff tables, so each code comes back with its display name. Each non-empty
        /// string filter adds a LIKE condition, and ID above 0 or 削除 above -1 add equality tests.
        /// Each condition is preceded by whatever LocalDbConfig.ConcatWhereAnd returns for the text
        /// built so far. Top above 0 limits the row count, and Order picks the 品番 direction. On a
        /// SqlCeException the error is logged and the rows read so far are returned.
        /// </summary>
        public static List<PartNumber> SelectRecords(int ID = 0, bool Strict = false, string 品番 = "", string 図番 = "", string 品名 = "", string 型名 = "", string 単位CD = "", string メーカーCD = "", string 製品分類CD = "", string 品番種別CD = "", int 削除 = -1, int Top = 0, bool Order = true, bool? Next = null)
        {
            List<PartNumber> vs = new List<PartNumber>();

            // With Strict, percent signs are removed and LIKE must match the whole value, though
            // an underscore still matches any single character. Without it the value is wrapped,
            // so "12" becomes "%12%" and matches "A123".
            string Pattern(string s) => Strict ? s.Replace("%", "") : $"%{s}%";

            using (SqlCeConnection conn = new SqlCeConnection(LocalDbConfig.ConnectionString))
            {
                try
                {
                    StringBuilder sb = new StringBuilder();
                    List<SqlCeParameter> ps = new List<SqlCeParameter>();

                    //SQLを作成.
                    sb.Append($"select ");
                    if (Top > 0) sb.Append($"top({Top}) ");
                    sb.Append($"m品番.ID, 品番, 図番, 図面版数, 品名, 型名, ");
                    sb.Append($"m品番.メーカーCD, メーカー, m品番.製品分類CD, 製品分類, ");
                    sb.Append($"m品番.単位CD, 単位, 単価, m品番.品番種別CD, 品番種別, ");
                    sb.Append($"m品番.登録者CD, m担当者.担当者 as 登録者, ");
                    sb.Append($"m品番.登録日, m品番.更新日, m品番.削除 ");
                    sb.Append($"from mtbl品番 m品番 ");
                    sb.Append($"left join mtblメーカー mメーカー on m品番.メーカーCD = mメーカー.メーカーCD ");
                    sb.Append($"left join mtbl単位 m単位 on m品番.単位CD = m単位.単位CD ");
                    sb.Append($"left join mtbl製品分類 m製品分類 on m品番.製品分類CD = m製品分類.製品分類CD ");
                    sb.Append($"left join stbl品番種別 s品番種別 on m品番.品番種別CD = s品番種別.品番種別CD ");
                    sb.Append($"left join mtbl担当者 m担当者 on m品番.登録者CD = m担当者.担当者CD ");

                    // ID and 削除 are ints written straight into the SQL text; the string filters go
                    // through parameters.
                    if (ID > 0)
                    {
                        sb.Append(LocalDbConfig.ConcatWhereAnd(sb));
                        sb.Append($"m品番.ID={ID} ");
                    }
                    if (!string.IsNullOrEmpty(品番))
                    {
                        sb.Append(LocalDbConfig.ConcatWhereAnd(sb));
                        // With Next null the usual LIKE pattern is used. With Next true or false,
                        // the raw 品番 is compared with > or <, and together with Top 1 and the sort
                        // order this yields the neighbouring row. Example: with 品番 values A001,
                        // A002 and A005, Next true with A002 gives A005, and Next false with
                        // descending order gives A001.
                        if (Next == null) sb.Append($"品番 like @partNo ");
                        else sb.Append(Next == true ? $"品番 > @partNo " : $"品番 < @partNo ");
                        ps.Add(new SqlCeParameter("@partNo", Next == null ? Pattern(品番) : 品番));
                    }
                    if (!string.IsNullOrEmpty(図番))
                    {
                        sb.Append(LocalDbConfig.ConcatWhereAnd(sb));
                        sb.Append($"図番 like @drawingNo ");
                        ps.Add(new SqlCeParameter("@drawingNo", Pattern(図番)));
                    }
                    if (!string.IsNullOrEmpty(品名))
                    {
                        sb.Append(LocalDbConfig.ConcatWhereAnd(sb));
                        sb.Append($"品名 like @name ");
                        ps.Add(new SqlCeParameter("@name", Pattern(品名)));
                    }
                    if (!string.IsNullOrEmpty(型名))
                    {
                        sb.Append(LocalDbConfig.ConcatWhereAnd(sb));
                        sb.Append($"型名 like @model ");
                        ps.Add(new SqlCeParameter("@model", Pattern(型名)));
                    }
                    if (!string.IsNullOrEmpty(単位CD))
                    {
                        sb.Append(LocalDbConfig.ConcatWhereAnd(sb));
                        sb.Append($"m品番.単位CD like @unitCd ");
                        ps.Add(new SqlCeParameter("@unitCd", Pattern(単位CD)));
                    }
                    if (!string.IsNullOrEmpty(メーカーCD))
                    {
                        sb.Append(LocalDbConfig.ConcatWhereAnd(sb));
                        sb.Append($"m品番.メーカーCD like @makerCd ");
                        ps.Add(new SqlCeParameter("@makerCd", Pattern(メーカーCD)));
                    }
                    if (!string.IsNullOrEmpty(製品分類CD))
                    {
                        sb.Append(LocalDbConfig.ConcatWhereAnd(sb));
                        sb.Append($"m品番.製品分類CD like @categoryCd ");
                        ps.Add(new SqlCeParameter("@categoryCd", Pattern(製品分類CD)));
                    }
                    if (!string.IsNullOrEmpty(品番種別CD))
                    {
                        sb.Append(LocalDbConfig.ConcatWhereAnd(sb));
                        sb.Append($"m品番.品番種別CD like @typeCd ");
                        ps.Add(new SqlCeParameter("@typeCd", Pattern(品番種別CD)));
                    }
                    // A 削除 of -1 means no filter; 0 keeps live rows and 1 keeps only rows flagged
                    // as deleted.
                    if (削除 > -1)
                    {
                        sb.Append(LocalDbConfig.ConcatWhereAnd(sb));
                        sb.Append($"m品番.削除={削除} ");
                    }

                    // Sorting is always by 品番, so the next/previous helpers page in 品番 order, not
                    // ID order.
                    if (Order == true) sb.Append($"order by 品番 asc ");
                    else sb.Append($"order by 品番 desc ");

                    SqlCeCommand cm = new SqlCeCommand
                    {
                        Connection = conn,
                        CommandText = sb.ToString()
                    };
                    cm.Parameters.AddRange(ps.ToArray());

                    conn.Open();

                    SqlCeDataReader dr = cm.ExecuteReader();
                    while (dr.Read())
                    {
                        PartNumber v = new PartNumber((int)dr["ID" ]);

                        // Interpolating each value turns DBNull into an empty string, so null
                        // columns and names from unmatched left joins come back as "" rather than
                        // null.
                        v.品番               = $"{dr["品番"               ]}";
                        v.図番               = $"{dr["図番"               ]}";
                        v.図面版数           = $"{dr["図面版数"           ]}";
                        v.品名               = $"{dr["品名"               ]}";
                        v.型名               = $"{dr["型名"               ]}";
                        v.単位CD             = $"{dr["単位CD"             ]}";
                        v.単位               = $"{dr["単位"               ]}";
                        v.メーカーCD         = $"{dr["メーカーCD"         ]}";
                        v.メーカー           = $"{dr["メーカー"           ]}";
                        v.製品分類CD         = $"{dr["製品分類CD"         ]}";
                        v.製品分類           = $"{dr["製品分類"           ]}";
                        v.品番種別CD         = $"{dr["品番種別CD"         ]}";
                        v.品番種別           = $"{dr["品番種別"           ]}";
                        // 単価 is nullable, so it is parsed from text and falls back to 0 when the
                        // column is NULL or unparsable.
                        v.単価               = decimal.TryParse($"{dr["単価"]}", out decimal price) ? price : 0;
                        v.登録者CD           = $"{dr["登録者CD"           ]}";
                        v.登録者             = $"{dr["登録者"             ]}";
                        // These casts rely on non-null values, which the not null definitions in
                        // CreateTable provide.
                        v.登録日             = (DateTime)dr["登録日"      ];
                        v.更新日             = (DateTime)dr["更新日"      ];
                        v.削除               = (bool)dr["削除"            ];

                        vs.Add(v);
                    }
                    dr.Close();
                }
                catch (SqlCeException ex)
                {
                    Common2.LoggedMessage(ex);
                }
                finally
                {
                    conn.Close();
                }
            }

            return vs;
        }
        

        /// <summary>
        /// Returns a list of at most one row: the lowest 品番, deleted rows included. An empty table
        /// gives an empty list.
        /// </summary>
        public static List<PartNumber> SelectFirstRecord()
        {
            return SelectRecords(Top: 1, Next: null);
        }


        /// <summary>
        /// Works like SelectFirstRecord but sorts descending, so the single row has the highest 品番.
        /// </summary>
        public static List<PartNumber> SelectLastRecord()
        {
            return SelectRecords(Top: 1, Order: false, Next: null);
        }


        /// <summary>
        /// Returns the row with the smallest 品番 greater than the one given. An empty argument drops
        /// the filter and returns the first record; if no larger 品番 exists, the list is empty.
        /// </summary>
        public static List<PartNumber> SelectNextRecord(string 品番 = "")
        {
            return SelectRecords(Top: 1, 品番: 品番, Next: true);
        }


        /// <summary>
        /// Returns the row with the largest 品番 smaller than the one given; an empty argument
        /// returns the last record.
        /// </summary>
        public static List<PartNumber> SelectPrevRecord(string 品番 = "")
        {
            return SelectRecords(Top: 1, 品番: 品番, Order: false, Next: false);
        }


        /// <summary>
        /// Counts by reading every matching row into memory and taking the list size. SelectRecords
        /// logs read errors and returns what it collected, so a failure shows as a low or zero
        /// count.
        /// </summary>
        public static int Count(int 削除 = -1)
        {
            return SelectRecords(削除: 削除).Count;
        }


        /// <summary>
        /// Inserts all records in one transaction, reusing one command whose parameters are cleared
        /// for each row so no name is added twice. ID, both dates and 削除 are left to their column
        /// defaults. A duplicate 品番 or any other SqlCeException rolls back the whole batch, is
        /// logged and is rethrown as DBAccessError. An empty list does nothing and returns true.
        /// </summary>
        public static bool InsertRecords(List<PartNumber> Records)
        {
            bool ret = true;

            if (Records.Count > 0)
            {
                using (SqlCeConnection conn = new SqlCeConnection(LocalDbConfig.ConnectionString))
                {
                    conn.Open();

                    SqlCeTransaction tr = conn.BeginTransaction();

                    try
                    {
                        SqlCeCommand cm = new SqlCeCommand();

                        cm.Connection  = conn;
                        cm.Transaction = tr;

                        foreach (PartNumber v in Records)
                        {
                            StringBuilder sb = new StringBuilder();
                            sb.Append($"insert into mtbl品番 (品番,図番,図面版数,型名,品名,");
                            sb.Append($"メーカーCD,製品分類CD,品番種別CD,単位CD,単価,登録者CD) ");
                            sb.Append($"values (");
                            sb.Append($"@partNo,");
                            sb.Append($"@drawingNo,");
                            sb.Append($"@revision,");
                            sb.Append($"@model,");
                            sb.Append($"@name,");
                            sb.Append($"@makerCd,");
                            sb.Append($"@categoryCd,");
                            sb.Append($"@typeCd,");
                            sb.Append($"@unitCd,");
                            sb.Append($" @price ,");
                            sb.Append($"@registrantCd");
                            sb.Append($")");

                            cm.CommandText = sb.ToString();
                            cm.Parameters.Clear();
                            // Null strings are sent as "", so nullable columns receive empty
                            // strings rather than NULL. Because a value is always supplied, the
                            // '9999' default of 登録者CD does not apply here.
                            cm.Parameters.AddWithValue("@partNo",       v.品番       ?? "");
                            cm.Parameters.AddWithValue("@drawingNo",    v.図番       ?? "");
                            cm.Parameters.AddWithValue("@revision",     v.図面版数   ?? "");
                            cm.Parameters.AddWithValue("@model",        v.型名       ?? "");
                            cm.Parameters.AddWithValue("@name",         v.品名       ?? "");
                            cm.Parameters.AddWithValue("@makerCd",      v.メーカーCD ?? "");
                            cm.Parameters.AddWithValue("@categoryCd",   v.製品分類CD ?? "");
                            cm.Parameters.AddWithValue("@typeCd",       v.品番種別CD ?? "");
                            cm.Parameters.AddWithValue("@unitCd",       v.単位CD     ?? "");
                            cm.Parameters.AddWithValue("@price",        v.単価);
                            cm.Parameters.AddWithValue("@registrantCd", v.登録者CD   ?? "");
                            cm.ExecuteNonQuery();
                        }

                        tr.Commit();
                    }
                    catch (SqlCeException ex)
                    {
                        tr.Rollback();
                        Common2.LoggedMessage(ex);
                        ret = false;
                        throw new SimMes.SimMesException(SimMes.MesCodes.DBAccessError);
                    }
                    finally
                    {
                        conn.Close();
                    }
                }
            }

            return ret;
        }


        /// <summary>
        /// Rewrites each row's editable columns, matched by ID, in one transaction. 品番 and 登録者CD
        /// stay unchanged, 更新日 is set to the database's current time, and 削除 is taken from the
        /// object, so this call also sets or clears the deleted flag. An ID with no row updates
        /// nothing and raises no error. Failures roll back the whole batch and surface as
        /// DBAccessError.
        /// </summary>
        public static bool UpdateRecords(List<PartNumber> Records)
        {
            bool ret = true;

            if (Records.Count > 0)
            {
                using (SqlCeConnection conn = new SqlCeConnection(LocalDbConfig.ConnectionString))
                {
                    conn.Open();

                    SqlCeTransaction tr = conn.BeginTransaction();

                    try
                    {
                        SqlCeCommand cm = new SqlCeCommand();

                        cm.Connection  = conn;
                        cm.Transaction = tr;

                        foreach (PartNumber v in Records)
                        {
                            StringBuilder sb = new StringBuilder();
                            sb.Append($"update mtbl品番 set ");
                            sb.Append($"品名=@name, ");
                            sb.Append($"図番=@drawingNo, ");
                            sb.Append($"図面版数=@revision, ");
                            sb.Append($"型名=@model, ");
                            sb.Append($"メーカーCD=@makerCd, ");
                            sb.Append($"製品分類CD=@categoryCd, ");
                            sb.Append($"品番種別CD=@typeCd, ");
                            sb.Append($"単位CD=@unitCd, ");
                            sb.Append($"単価=@price, ");
                            // The bool flag is converted by Common2.BoolToInt and embedded as a
                            // literal.
                            sb.Append($"削除={Common2.BoolToInt(v.削除)}, ");
                            sb.Append($"更新日=getdate() ");
                            sb.Append($" where ID={v.ID}");

                            cm.CommandText = sb.ToString();
                            cm.Parameters.Clear();
                            cm.Parameters.AddWithValue("@name",       v.品名       ?? "");
                            cm.Parameters.AddWithValue("@drawingNo",  v.図番       ?? "");
                            cm.Parameters.AddWithValue("@revision",   v.図面版数   ?? "");
                            cm.Parameters.AddWithValue("@model",      v.型名       ?? "");
                            cm.Parameters.AddWithValue("@makerCd",    v.メーカーCD ?? "");
                            cm.Parameters.AddWithValue("@categoryCd", v.製品分類CD ?? "");
                            cm.Parameters.AddWithValue("@typeCd",     v.品番種別CD ?? "");
                            cm.Parameters.AddWithValue("@unitCd",     v.単位CD     ?? "");
                            cm.Parameters.AddWithValue("@price",      v.単価);
                            cm.ExecuteNonQuery();
                        }

                        tr.Commit();
                    }
                    catch (SqlCeException ex)
                    {
                        tr.Rollback();
                        Common2.LoggedMessage(ex);
                        ret = false;
                        throw new SimMes.SimMesException(SimMes.MesCodes.DBAccessError);
                    }
                    finally
                    {
                        conn.Close();
                    }
                }
            }

            return ret;
        }


        /// <summary>
        /// Removes rows physically by ID in one transaction, unlike the 削除 flag written by
        /// UpdateRecords. An ID with no row is passed over without error, and a failure rolls back
        /// every delete in the list and throws DBAccessError.
        /// </summary>
        public static bool DeleteRecords(List<PartNumber> Records)
        {
            bool ret = true;

            if (Records.Count > 0)
            {
                using (SqlCeConnection conn = new SqlCeConnection(LocalDbConfig.ConnectionString))
                {
                    conn.Open();

                    SqlCeTransaction tr = conn.BeginTransaction();

                    try
                    {
                        SqlCeCommand cm = new SqlCeCommand();

                        cm.Connection  = conn;
                        cm.Transaction = tr;

                        foreach (PartNumber v in Records)
                        {
                            cm.CommandText = $"delete from mtbl品番 where ID={v.ID}";
                            cm.ExecuteNonQuery();
                        }

                        tr.Commit();
                    }
                    catch (SqlCeException ex)
                    {
                        tr.Rollback();
                        Common2.LoggedMessage(ex);
                        ret = false;
                        throw new SimMes.SimMesException(SimMes.MesCodes.DBAccessError);
                    }
                    finally
                    {
                        conn.Close();
                    }
                }
            }

            return ret;
        }

        #endregion

        #region 入力チェック

        /// <summary>
        /// Throws DbcExistCode as soon as any record's Key matches a stored 品番 exactly, deleted
        /// rows included. Otherwise it returns true, including for an empty list.
        /// </summary>
        public static bool ValidateInsert(List<PartNumber> Records)
        {
            bool ret = true;

            if (Records.Count > 0)
            {
                foreach (PartNumber v in Records)
                {
                    // Key and Strict resolve to the four-parameter overload, so this is a
                    // whole-value LIKE on 品番 with no 削除 filter.
                    if (PartNumberRepository.SelectRecords(Key: v.Key, Strict: true).Count > 0)
                    {
                        throw new SimMes.SimMesException(SimMes.MesCodes.DbcExistCode);
                    }
                }
            }

            return ret;
        }


        /// <summary>
        /// Requires each record's Key to match exactly one stored 品番; any other count throws
        /// DbcUnSpecifiedCode. UpdateRecords itself matches by ID, so this check covers the key
        /// alone.
        /// </summary>
        public static bool ValidateUpdate(List<PartNumber> Records)
        {
            bool ret = true;

            if (Records.Count > 0)
            {
                foreach (PartNumber v in Records)
                {
                    if (PartNumberRepository.SelectRecords(Key: v.Key, Strict: true).Count != 1)
                    {
                        throw new SimMes.SimMesException(SimMes.MesCodes.DbcUnSpecifiedCode);
                    }
                }
            }

            return ret;
        }


        /// <summary>
        /// A part still used in EstimateDetailRepository blocks the whole delete with
        /// RecordDependencyError, and nothing is removed.
        /// </summary>
        public static bool ValidateDelete(List<PartNumber> Records)
        {
            bool ret = true;

            if (Records.Count > 0)
            {
                foreach (PartNumber v in Records)
                {
                    // Strict asks EstimateDetailRepository for whole-value matches of this part's
                    // Key. The first referenced record throws, so later records are not examined.
                    if (EstimateDetailRepository.SelectRecords(品番: v.Key, Strict: true).Count > 0)
                    {
                        throw new SimMes.SimMesException(SimMes.MesCodes.RecordDependencyError);
                    }
                }
            }

            return ret;
        }
        #endregion
    }
}
