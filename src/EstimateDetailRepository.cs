/*
 * Reads and writes estimate lines in the SQL Server Compact table tbl見積明細, where a line can hang
 * under a parent line through 親作業管理NO. Each method opens its own connection. SelectRecords builds
 * a filtered query joined to the master tables for display names. The three write methods run
 * their whole list in one transaction, which is rolled back on a SqlCeException and reported as
 * SimMesException DBAccessError. The Validate methods throw SimMesException codes before writing,
 * while DeleteRecords itself removes a line's whole subtree.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data.SqlServerCe;

namespace ServiceInfoClient
{
    /// <summary>
    /// 見積明細データ（tbl見積明細）に対する各種操作を行うクラス
    /// 明細は階層を持ち、子の明細は親の作業管理NOを親作業管理NOに持つ
    /// </summary>
    public class EstimateDetailRepository
    {
        #region 定数定義
        /// <summary>
        /// 作業管理NOの桁数（登録時にこの桁数でゼロ埋め採番）
        /// </summary>
        public const int KeyLength = 10;
        #endregion

        #region テーブル作成
        /// <summary>
        /// tbl見積明細テーブルを作成します
        /// </summary>
        public static void CreateTable()
        {
            // Column widths come from the Length constants of this and related repositories, and
            // 階層 stores Level. A SqlCeException is logged and rethrown as DBAccessError.
            using (var Conn = new SqlCeConnection(LocalDbConfig.ConnectionString))
            {
                try
                {
                    StringBuilder CommandText = new StringBuilder();
                    CommandText.Append("create table tbl見積明細 ");
                    CommandText.Append("(");
                    CommandText.Append(" ID int IDENTITY not null primary key,");
                    CommandText.Append(string.Format("作業管理NO nvarchar({0}) not null unique,", KeyLength));
                    CommandText.Append(string.Format("親作業管理NO nvarchar({0}) null,", KeyLength));
                    CommandText.Append(string.Format("見積NO nvarchar({0}) not null,", EstimateRepository.KeyLength));
                    CommandText.Append(" 階層 int not null default 0,");
                    CommandText.Append(" 行NO int not null default 0,");
                    CommandText.Append(" 作業項目NO nvarchar(10) null,");
                    CommandText.Append(string.Format("品番 nvarchar({0}) null,", PartNumberRepository.KeyLength));
                    CommandText.Append(string.Format("図番 nvarchar({0}) null,", PartNumberRepository.PictureLength));
                    CommandText.Append(string.Format("図面版数 nvarchar({0}) null,", PartNumberRepository.RevisionLength));
                    CommandText.Append(string.Format("型名 nvarchar({0}) null,", PartNumberRepository.FigureLength));
                    CommandText.Append(string.Format("品名 nvarchar({0}) null,", PartNumberRepository.ValueLength));
                    CommandText.Append(string.Format("品番種別CD nvarchar({0}) null,", PartTypeTable.KeyLength));
                    CommandText.Append(string.Format("メーカーCD nvarchar({0}) null,", MakerRepository.KeyLength));
                    CommandText.Append(string.Format("製品分類CD nvarchar({0}) null,", ProductCategoryTable.KeyLength));
                    CommandText.Append(" 数量 int null default 0,");
                    CommandText.Append(string.Format("単位CD nvarchar({0}) null,", UnitRepository.KeyLength));
                    CommandText.Append(" 単価 money null default 0,");
                    // An insert that omits them gets 9999 for 登録者CD and the current time for both
                    // dates. InsertRecords sets only 登録者CD explicitly.
                    CommandText.Append(" 登録者CD nvarchar(4) not null default '9999',");
                    CommandText.Append(" 登録日 datetime not null default getdate(),");
                    CommandText.Append(" 更新日 datetime not null default getdate(),");
                    CommandText.Append(" 削除 bit not null default 0");
                    CommandText.Append(")");
                    var Command = new SqlCeCommand(CommandText.ToString(), Conn);
                    Conn.Open();
                    Command.ExecuteNonQuery();
                }
                catch (SqlCeException ex)
                {
                    Common2.LoggedMessage(ex);
                    throw new SimMes.SimMesException(SimMes.MesCodes.DBAccessError);
                }
                finally
                {
                    Conn.Close();
                }
            }
        }
        #endregion
        #region データ処理 -----------------------------------------------------------------
        /// <summary>
        /// Keyは作業管理NO
        /// </summary>
        public static List<EstimateDetail> SelectRecords(int ID = 0, string Key = "", bool Strict = true)
        {
            // Forwards Key as 作業管理NO to the full overload. This overload defaults Strict to true,
            // so the lookup is an exact match instead of a substring search.
            return SelectRecords(ID, Strict, 作業管理NO: Key);
        }

        /// <summary>
        /// Level・行NOは -1 で条件なし
        /// </summary>
        public static List<EstimateDetail> SelectRecords(int ID = 0, bool Strict = false, int Level = -1, int 行NO = -1,
            string 作業管理NO = "", string 作業項目NO = "", string 親作業管理NO = "", string 見積NO = "",
            string 品番 = "", string 図番 = "", string 図面版数 = "", string 型名 = "", string 品名 = "",
            string メーカーCD = "", string 製品分類CD = "", string 品番種別CD = "", string 単位CD = "", int 削除 = -1)
        {
            // Every filter is optional: an ID of zero, -1 numbers and empty strings add no
            // condition. A call with no arguments returns every line, sorted by estimate number,
            // level and row number.
            List<EstimateDetail> Recs = new List<EstimateDetail>();
            using (var Conn = new SqlCeConnection(LocalDbConfig.ConnectionString))
            {
                try
                {
                    StringBuilder SQLCmd = new StringBuilder();
                    var Comm = new SqlCeCommand();
                    // Adds one LIKE condition when a value is given. With Strict, the value is
                    // used as given with any % removed, so 0012% searches for 0012. Otherwise it
                    // is wrapped as %value%, so 12 also finds A120.
                    void Like(string column, string name, string v)
                    {
                        if (string.IsNullOrEmpty(v)) return;
                        SQLCmd.Append(LocalDbConfig.ConcatWhereAnd(SQLCmd));
                        SQLCmd.Append(string.Format("{0} like {1} ", column, name));
                        Comm.Parameters.AddWithValue(name, Strict ? v.Replace("%", "") : "%" + v + "%");
                    }
                    #region SelectレコードSQL文組み立て

                    SQLCmd.Append("select t明細.ID, 作業管理NO, 親作業管理NO, 見積NO, 階層, 行NO, 作業項目NO, ");
                    SQLCmd.Append("品番, 図番, 図面版数, 型名, 品名, t明細.品番種別CD, 品番種別, t明細.メーカーCD, メーカー, ");
                    SQLCmd.Append("t明細.製品分類CD, 製品分類, 数量, t明細.単位CD, 単位, 単価, t明細.削除 ");
                    SQLCmd.Append("from tbl見積明細 t明細 ");
                    // Left joins keep lines whose codes have no master row. The missing names then
                    // come back as null and are read as empty strings.
                    SQLCmd.Append("left join stbl品番種別 s品番種別 on s品番種別.品番種別CD = t明細.品番種別CD ");
                    SQLCmd.Append("left join mtblメーカー mメーカー on mメーカー.メーカーCD = t明細.メーカーCD ");
                    SQLCmd.Append("left join mtbl製品分類 m製品分類 on m製品分類.製品分類CD = t明細.製品分類CD ");
                    SQLCmd.Append("left join mtbl単位 m単位 on m単位.単位CD = t明細.単位CD ");
                    if (ID > 0)
                    {
                        SQLCmd.Append(LocalDbConfig.ConcatWhereAnd(SQLCmd));
                        SQLCmd.Append("t明細.ID=@ID ");
                        Comm.Parameters.AddWithValue("@ID", ID);
                    }
                    if (Level > -1)
                    {
                        SQLCmd.Append(LocalDbConfig.ConcatWhereAnd(SQLCmd));
                        SQLCmd.Append("階層=@Level ");
                        Comm.Parameters.AddWithValue("@Level", Level);
                    }
                    if (行NO > -1)
                    {
                        SQLCmd.Append(LocalDbConfig.ConcatWhereAnd(SQLCmd));
                        SQLCmd.Append("行NO=@RowNo ");
                        Comm.Parameters.AddWithValue("@RowNo", 行NO);
                    }
                    Like("作業管理NO", "@WorkNo", 作業管理NO);
                    Like("作業項目NO", "@ItemNo", 作業項目NO);
                    Like("親作業管理NO", "@ParentNo", 親作業管理NO);
                    Like("見積NO", "@EstimateNo", 見積NO);
                    Like("品番", "@PartNo", 品番);
                    Like("図番", "@DrawingNo", 図番);
                    Like("図面版数", "@Revision", 図面版数);
                    Like("型名", "@Model", 型名);
                    Like("品名", "@Name", 品名);
                    // Code columns exist both in the line table and in the joined masters, so they
                    // are qualified with the t明細 alias, as ID and 削除 are.
                    Like("t明細.メーカーCD", "@MakerCd", メーカーCD);
                    Like("t明細.製品分類CD", "@CategoryCd", 製品分類CD);
                    Like("t明細.品番種別CD", "@TypeCd", 品番種別CD);
                    Like("t明細.単位CD", "@UnitCd", 単位CD);
                    // -1 accepts either value of the delete flag; 0 or 1 selects lines with the
                    // flag off or on.
                    if (削除 > -1)
                    {
                        SQLCmd.Append(LocalDbConfig.ConcatWhereAnd(SQLCmd));
                        SQLCmd.Append("t明細.削除=@Del ");
                        Comm.Parameters.AddWithValue("@Del", 削除);
                    }
                    SQLCmd.Append("order by 見積NO, 階層, 行NO");
                    #endregion
                    Comm.Connection = Conn;
                    Comm.CommandText = SQLCmd.ToString();
                    Conn.Open();
                    using (SqlCeDataReader Rd = Comm.ExecuteReader())
                    {
                        while (Rd.Read())
                        {
                            EstimateDetail Rec = new EstimateDetail((int)Rd["ID"]);
                            // string.Format turns a DBNull from a null column into an empty
                            // string, so no text field is left null.
                            Rec.作業管理NO = string.Format("{0}", Rd["作業管理NO"]);
                            Rec.親作業管理NO = string.Format("{0}", Rd["親作業管理NO"]);
                            Rec.見積NO = string.Format("{0}", Rd["見積NO"]);
                            Rec.Level = (int)Rd["階層"];
                            Rec.行NO = (int)Rd["行NO"];
                            Rec.作業項目NO = string.Format("{0}", Rd["作業項目NO"]);
                            Rec.品番 = string.Format("{0}", Rd["品番"]);
                            Rec.図番 = string.Format("{0}", Rd["図番"]);
                            Rec.図面版数 = string.Format("{0}", Rd["図面版数"]);
                            Rec.型名 = string.Format("{0}", Rd["型名"]);
                            Rec.品名 = string.Format("{0}", Rd["品名"]);
                            Rec.品番種別CD = string.Format("{0}", Rd["品番種別CD"]);
                            Rec.品番種別 = string.Format("{0}", Rd["品番種別"]);
                            Rec.メーカーCD = string.Format("{0}", Rd["メーカーCD"]);
                            Rec.メーカー = string.Format("{0}", Rd["メーカー"]);
                            Rec.製品分類CD = string.Format("{0}", Rd["製品分類CD"]);
                            Rec.製品分類 = string.Format("{0}", Rd["製品分類"]);
                            Rec.数量 = Common2.ToInt(Rd["数量"]);
                            Rec.単位CD = string.Format("{0}", Rd["単位CD"]);
                            Rec.単位 = string.Format("{0}", Rd["単位"]);
                            // The money column is read through its text form, and anything that
                            // fails to parse becomes 0.
                            Rec.単価 = decimal.TryParse(string.Format("{0}", Rd["単価"]), out decimal price) ? price : 0;
                            Rec.削除 = (bool)Rd["削除"];
                            Recs.Add(Rec);
                        }
                    }
                }
                catch (SqlCeException ex)
                {
                    // A database error is only logged. The caller receives the lines read before
                    // the error, possibly none, and no exception.
                    Common2.LoggedMessage(ex);
                }
                finally
                {
                    Conn.Close();
                }
            }
            return Recs;
        }

        /// <summary>
        /// 明細の各項目をパラメータにセットします
        /// </summary>
        private static void SetParameters(SqlCeCommand Command, EstimateDetail Rec)
        {
            // One command object is reused for every record of a batch, so earlier parameters are
            // cleared first. Null text becomes an empty string. Only the columns shared by insert
            // and update are set here; callers add @UserCD, @Del or @ID themselves.
            Command.Parameters.Clear();
            Command.Parameters.AddWithValue("@WorkNo", Rec.作業管理NO ?? "");
            Command.Parameters.AddWithValue("@ParentNo", Rec.親作業管理NO ?? "");
            Command.Parameters.AddWithValue("@EstimateNo", Rec.見積NO ?? "");
            Command.Parameters.AddWithValue("@Level", Rec.Level);
            Command.Parameters.AddWithValue("@RowNo", Rec.行NO);
            Command.Parameters.AddWithValue("@ItemNo", Rec.作業項目NO ?? "");
            Command.Parameters.AddWithValue("@PartNo", Rec.品番 ?? "");
            Command.Parameters.AddWithValue("@DrawingNo", Rec.図番 ?? "");
            Command.Parameters.AddWithValue("@Revision", Rec.図面版数 ?? "");
            Command.Parameters.AddWithValue("@Model", Rec.型名 ?? "");
            Command.Parameters.AddWithValue("@Name", Rec.品名 ?? "");
            Command.Parameters.AddWithValue("@TypeCd", Rec.品番種別CD ?? "");
            Command.Parameters.AddWithValue("@MakerCd", Rec.メーカーCD ?? "");
            Command.Parameters.AddWithValue("@CategoryCd", Rec.製品分類CD ?? "");
            Command.Parameters.AddWithValue("@Quantity", Rec.数量);
            Command.Parameters.AddWithValue("@UnitCd", Rec.単位CD ?? "");
            Command.Parameters.AddWithValue("@Price", Rec.単価);
        }

        /// <summary>
        /// tbl見積明細にレコードを追加します。作業管理NOが空白なら採番して呼び出し元のレコードにセットします。
        /// </summary>
        public static bool InsertRecords(List<EstimateDetail> Records)
        {
            // An empty list returns true without opening a connection. A database error rolls back
            // every record of the list and throws, so the method either returns true or throws.
            bool Result = true;
            if (Records.Count > 0)
            {
                using (var Conn = new SqlCeConnection(LocalDbConfig.ConnectionString))
                {
                    Conn.Open();
                    SqlCeTransaction Tran = Conn.BeginTransaction();
                    try
                    {
                        var Command = new SqlCeCommand();
                        Command.Connection = Conn;
                        Command.Transaction = Tran;
                        foreach (EstimateDetail Rec in Records)
                        {
                            if (string.IsNullOrWhiteSpace(Rec.作業管理NO))
                            {
                                // 採番：最大ID+1をKeyLength桁でゼロ埋め
                                Command.Parameters.Clear();
                                // Runs inside the same transaction, so rows inserted earlier in
                                // this loop are counted. If the highest ID is 41, the next blank
                                // line gets 42, written as 0000000042, and the one after that gets
                                // 43. An empty table gives 1.
                                Command.CommandText = "select coalesce(max(ID) + 1, 1) from tbl見積明細";
                                int no = Int32.Parse(Command.ExecuteScalar().ToString());
                                // The generated number is written back into the caller's record,
                                // so the caller can read it after the call.
                                Rec.作業管理NO = no.ToString(string.Format("d{0}", KeyLength));
                            }

                            StringBuilder SQLCmd = new StringBuilder();
                            SQLCmd.Append("insert into tbl見積明細 (");
                            SQLCmd.Append("作業管理NO, 親作業管理NO, 見積NO, 階層, 行NO, 作業項目NO, 品番, 図番, 図面版数, 型名, 品名, ");
                            SQLCmd.Append("品番種別CD, メーカーCD, 製品分類CD, 数量, 単位CD, 単価, 登録者CD");
                            SQLCmd.Append(") values (");
                            SQLCmd.Append("@WorkNo, @ParentNo, @EstimateNo, @Level, @RowNo, @ItemNo, @PartNo, @DrawingNo, @Revision, @Model, @Name, ");
                            SQLCmd.Append("@TypeCd, @MakerCd, @CategoryCd, @Quantity, @UnitCd, @Price, @UserCD");
                            SQLCmd.Append(") ");
                            SetParameters(Command, Rec);
                            // 登録日, 更新日 and 削除 are left to the column defaults.
                            Command.Parameters.AddWithValue("@UserCD", string.Format("{0}", Common2.LoginUserCD));
                            Command.CommandText = SQLCmd.ToString();
                            Command.ExecuteNonQuery();
                        }
                        Tran.Commit();
                    }
                    catch (SqlCeException ex)
                    {
                        Tran.Rollback();
                        Common2.LoggedMessage(ex);
                        Result = false;
                        throw new SimMes.SimMesException(SimMes.MesCodes.DBAccessError);
                    }
                    finally
                    {
                        Conn.Close();
                    }
                }
            }
            return Result;
        }

        /// <summary>
        /// tbl見積明細のレコードを更新します。
        /// </summary>
        public static bool UpdateRecords(List<EstimateDetail> Records)
        {
            bool Result = true;
            if (Records.Count > 0)
            {
                using (var Conn = new SqlCeConnection(LocalDbConfig.ConnectionString))
                {
                    Conn.Open();
                    SqlCeTransaction Tran = Conn.BeginTransaction();
                    try
                    {
                        var Command = new SqlCeCommand();
                        Command.Connection = Conn;
                        Command.Transaction = Tran;
                        foreach (EstimateDetail Rec in Records)
                        {
                            StringBuilder SQLCmd = new StringBuilder();
                            SQLCmd.Append("update tbl見積明細 set ");
                            SQLCmd.Append("作業管理NO=@WorkNo, 親作業管理NO=@ParentNo, 見積NO=@EstimateNo, 階層=@Level, 行NO=@RowNo, ");
                            SQLCmd.Append("作業項目NO=@ItemNo, 品番=@PartNo, 図番=@DrawingNo, 図面版数=@Revision, 型名=@Model, 品名=@Name, ");
                            SQLCmd.Append("品番種別CD=@TypeCd, メーカーCD=@MakerCd, 製品分類CD=@CategoryCd, 数量=@Quantity, 単位CD=@UnitCd, 単価=@Price, ");
                            // Records are matched by ID, so even 作業管理NO can be rewritten. 更新日
                            // takes the database's current time.
                            SQLCmd.Append("更新日=getdate(), ");
                            SQLCmd.Append("削除=@Del ");
                            SQLCmd.Append("where ID=@ID");
                            SetParameters(Command, Rec);
                            // Here the 削除 flag only marks the row, which stays in the table;
                            // DeleteRecords removes rows for good.
                            Command.Parameters.AddWithValue("@Del", Rec.削除);
                            Command.Parameters.AddWithValue("@ID", Rec.ID);
                            Command.CommandText = SQLCmd.ToString();
                            Command.ExecuteNonQuery();
                        }
                        Tran.Commit();
                    }
                    catch (SqlCeException ex)
                    {
                        Tran.Rollback();
                        Common2.LoggedMessage(ex);
                        Result = false;
                        throw new SimMes.SimMesException(SimMes.MesCodes.DBAccessError);
                    }
                    finally
                    {
                        Conn.Close();
                    }
                }
            }
            return Result;
        }

        /// <summary>
        /// tbl見積明細からレコードを削除します。子孫の明細もあわせて削除します。
        /// </summary>
        public static bool DeleteRecords(List<EstimateDetail> Records)
        {
            bool Result = true;
            if (Records.Count > 0)
            {
                // 子孫の明細を削除対象に加える（呼び出し元のリストは変更しない）
                var Targets = new List<EstimateDetail>(Records);
                // Targets grows while it is walked, so the index loop reaches every generation.
                // For A with child B and grandchild C: i=0 adds B, i=1 adds C, and i=2 finds
                // nothing. These lookups use their own connections and finish before the delete
                // transaction starts.
                for (int i = 0; i < Targets.Count; i++)
                {
                    if (!string.IsNullOrEmpty(Targets[i].作業管理NO)) Targets.AddRange(SelectRecords(Strict: true, 親作業管理NO: Targets[i].作業管理NO));
                }
                using (var Conn = new SqlCeConnection(LocalDbConfig.ConnectionString))
                {
                    Conn.Open();
                    SqlCeTransaction Tran = Conn.BeginTransaction();
                    try
                    {
                        var Command = new SqlCeCommand();
                        Command.Connection = Conn;
                        Command.Transaction = Tran;
                        foreach (EstimateDetail Rec in Targets)
                        {
                            // Rows are removed by ID only. The descendants gathered through
                            // SelectRecords carry their stored IDs, and a record with no matching
                            // ID deletes nothing.
                            Command.CommandText = "delete from tbl見積明細 where ID=@ID";
                            Command.Parameters.Clear();
                            Command.Parameters.AddWithValue("@ID", Rec.ID);
                            Command.ExecuteNonQuery();
                        }
                        Tran.Commit();
                    }
                    catch (SqlCeException ex)
                    {
                        Tran.Rollback();
                        Common2.LoggedMessage(ex);
                        Result = false;
                        throw new SimMes.SimMesException(SimMes.MesCodes.DBAccessError);
                    }
                    finally
                    {
                        Conn.Close();
                    }
                }
            }
            return Result;
        }

        #endregion
        #region チェック処理 -------------------------------------------------------------
        /// <summary>
        ///  Insertチェック（作業管理NOの指定があり、既に存在する場合はエラー）
        /// </summary>
        public static bool ValidateInsert(List<EstimateDetail> Records)
        {
            bool Result = true;
            if (Records.Count > 0)
            {
                foreach (EstimateDetail Rec in Records)
                {
                    // A blank 作業管理NO passes, since InsertRecords numbers it. A given number that
                    // already exists throws DbcExistCode at the first such record, before anything
                    // is written.
                    if (!string.IsNullOrEmpty(Rec.作業管理NO) && SelectRecords(0, Rec.作業管理NO, true).Count > 0) throw new SimMes.SimMesException(SimMes.MesCodes.DbcExistCode);
                }
            }
            return Result;
        }

        /// <summary>
        /// Updateチェック
        /// </summary>
        public static bool ValidateUpdate(List<EstimateDetail> Records)
        {
            bool Result = true;
            if (Records.Count > 0)
            {
                foreach (EstimateDetail Rec in Records)
                {
                    // The lookup uses 作業管理NO rather than ID. Exactly one exact match is required,
                    // and finding none throws DbcUnSpecifiedCode.
                    if (SelectRecords(0, Rec.作業管理NO, true).Count != 1) throw new SimMes.SimMesException(SimMes.MesCodes.DbcUnSpecifiedCode);
                }
            }
            return Result;
        }

        /// <summary>
        /// Deleteチェック（子の明細を持つ明細はエラー、確認の上 DeleteRecords で子孫ごと削除できる）
        /// </summary>
        public static bool ValidateDelete(List<EstimateDetail> Records)
        {
            bool Result = true;
            if (Records.Count > 0)
            {
                foreach (EstimateDetail Rec in Records)
                {
                    // Only direct children are looked up, by exact parent number. A line with an
                    // empty number is not checked.
                    if (!string.IsNullOrEmpty(Rec.作業管理NO) && SelectRecords(Strict: true, 親作業管理NO: Rec.作業管理NO).Count > 0) throw new SimMes.SimMesException(SimMes.MesCodes.RecordDependencyError);
                }
            }
            return Result;
        }
        #endregion
    }
}
