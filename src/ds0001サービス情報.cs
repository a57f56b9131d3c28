/*
 * Builds a DataSet holding four empty tables, 見積固定, 見積詳細, 自社 and 報告書. Each is a DataTable subclass
 * whose constructor sets the table name and adds typed columns through the shared AddColumns
 * helper.
 */
using System;
using System.Data;

namespace ServiceInfoClient
{
    /// <summary>
    /// 帳票 (見積書・報告書) のデータセット。各テーブルの列は Rows.Add に渡す順に並ぶ
    /// </summary>
    public class ds0001サービス情報 : DataSet
    {
        public ds0001サービス情報()
        {
            DataSetName = nameof(ds0001サービス情報);
            Tables.Add(new 見積固定DataTable());
            Tables.Add(new 見積詳細DataTable());
            Tables.Add(new 自社DataTable());
            Tables.Add(new 報告書DataTable());
        }

        /// <summary>
        /// Adds one column of the given type per name, in argument order, so the order of the calls
        /// sets each column's index and thus which positional Rows.Add value lands in it; repeating
        /// a name within one table makes Columns.Add throw DuplicateNameException.
        /// </summary>
        static void AddColumns(DataTable table, Type type, params string[] names)
        {
            foreach (var name in names) table.Columns.Add(name, type);
        }

        public class 見積固定DataTable : DataTable
        {
            public 見積固定DataTable() : base("見積固定")
            {
                AddColumns(this, typeof(string), "得意先", "部署", "担当者", "ZIP", "住所1", "住所2", "TEL", "FAX");
                AddColumns(this, typeof(decimal), "小計", "消費税", "合計");
                AddColumns(this, typeof(DateTime), "見積日");
                // Validity, delivery and payment terms are free-text strings, unlike 見積日, which is
                // a DateTime column.
                AddColumns(this, typeof(string), "見積NO", "件名", "有効期限", "納期", "支払期限", "支払方法", "備考");
            }
        }

        public class 見積詳細DataTable : DataTable
        {
            public 見積詳細DataTable() : base("見積詳細")
            {
                AddColumns(this, typeof(int), "行NO");
                AddColumns(this, typeof(string), "品番", "図番", "型名", "品名");
                AddColumns(this, typeof(decimal), "数量");
                AddColumns(this, typeof(string), "単位");
                AddColumns(this, typeof(decimal), "単価", "金額");
            }
        }

        public class 自社DataTable : DataTable
        {
            public 自社DataTable() : base("自社")
            {
                AddColumns(this, typeof(string), "自社名", "担当者", "ZIP", "住所1", "住所2", "TEL", "FAX");
                AddColumns(this, typeof(byte[]), "画像");
            }
        }

        public class 報告書DataTable : DataTable
        {
            public 報告書DataTable() : base("報告書")
            {
                AddColumns(this, typeof(string), "報告書NO", "納品先", "納品先部署", "納品先担当者", "依頼件名", "状況", "原因", "処置",
                    "不良区分", "故障部位", "故障部品", "故障原因", "検査結果");
                AddColumns(this, typeof(DateTime), "完了日");
                // The second 校正 and その他 flags need the 1 suffix because one table cannot hold two
                // columns with the same name.
                AddColumns(this, typeof(bool), "清掃", "診断", "交換", "調整", "確認", "校正", "エージング", "温度試験", "その他",
                    "修理", "調査", "増設", "改造", "校正1", "その他1");
            }
        }
    }
}
