/*
 * Stores and reads the rows of the stbl税端数処理 table as TaxRounding objects that double as key/value
 * pairs. TaxRoundingTable.CreateTable defines the table and seeds three rows. SelectRecords
 * queries it, joined to mtbl担当者 for the registrant name, and returns a list sorted by 税端数処理CD.
 * IndexOf and Match take such a list and find one entry by comparing its Key, which is the code,
 * with a given string. The select logs a SqlCeException instead of throwing it, so a missing table
 * shows up only as an empty list.
 */
using System;
using System.Text;
using System.Data.SqlServerCe;
using System.Collections.Generic;


namespace ServiceInfoClient
{
    public class TaxRounding : IKeyValue
    {
        public string 税端数処理CD { get; set; }
        public string 税端数処理 { get; set; }
        public string 登録者CD { get; set; }
        public string 登録者 { get; set; }
        public DateTime 登録日 { get; set; }
        public DateTime 更新日 { get; set; }
        public bool 削除 { get; set; }
        public string Keys()
        {
            return Key;
        }

        public string Values()
        {
            return Value;
        }

        /// <summary>
        /// Key and Value are views onto 税端数処理CD and 税端数処理; they hold no state of their own, so
        /// setting Key changes the code directly.
        /// </summary>
        public string Key
        {
            get { return 税端数処理CD; }
            set { 税端数処理CD = value; }
        }
        public string Value
        {
            get { return 税端数処理; }
            set { 税端数処理 = value; }
        }
        /// <summary>
        /// Fills strings with empty text and both dates with the local time now, so no property is
        /// null on a fresh object.
        /// </summary>
        public TaxRounding()
        {
            税端数処理CD = string.Empty;
            税端数処理 = string.Empty;
            登録者CD = string.Empty;
            登録者 = string.Empty;
            登録日 = DateTime.Now;
            更新日 = DateTime.Now;
            削除 = false;
        }

        /// <summary>
        /// Scans from the start and returns the first index whose Key equals s by ordinal
        /// comparison, or -1 if none does. For keys '00','01','02' and s '02', the loop breaks at
        /// 2, which is below Count 3, so the result is 2. For s '03', i reaches 3, which equals
        /// Count, so the result becomes -1.
        /// </summary>
        public static int IndexOf(List<TaxRounding> list, string s)
        {
            int i = 0;
            // If list is null, i < list?.Count compares against null and is false, so the body is
            // skipped.
            for (; i < list?.Count; i++)
            {
                if (list[i].Key == s)
                {
                    break;
                }
            }

            // Equal to Count means the scan finished without a match. For a null list, ?? 0 turns
            // the bound into 0, which equals the untouched i, giving -1.
            if (i == (list?.Count ?? 0))
            {
                i = -1;
            }

            return i;
        }

        /// <summary>
        /// Hands back the list element found by IndexOf, or null when it returned -1.
        /// </summary>
        public static TaxRounding Match(List<TaxRounding> list, string s)
        {
            int i = IndexOf(list, s);

            if (i <= -1)
            {
                return null;
            }
            else
            {
                return list[i];
            }
        }
    }

    public class TaxRoundingTable
    {
        /// <summary>
        /// Widths for the code and name columns. The seeded codes '00' to '02' fill KeyLength
        /// exactly.
        /// </summary>
        public const int KeyLength = 2;
        public const int ValueLength = 10;
        /// <summary>
        /// Issues the create statement, then the three seed inserts on the same command and open
        /// connection. A SqlCeException at any step, such as the table already existing, is logged
        /// and replaced by a SimMesException with DBAccessError; inserts after the failing step do
        /// not run.
        /// </summary>
        public static void CreateTable()
        {
            StringBuilder definitions_ = new StringBuilder();
            using (SqlCeConnection cn = new SqlCeConnection(LocalDbConfig.ConnectionString))
            {
                SqlCeCommand command_;
                try
                {
                    definitions_.Append("create table stbl税端数処理 ");
                    definitions_.Append("(");
                    definitions_.Append(string.Format("税端数処理CD nvarchar({0}) not null unique,", KeyLength));
                    definitions_.Append(string.Format("税端数処理 nvarchar({0}) not null,", ValueLength));
                    // 登録者CD uses StaffTable.KeyLength so that it lines up with the 担当者CD it is
                    // joined to in SelectRecords.
                    definitions_.Append(string.Format("登録者CD nvarchar({0}) not null default '9999',", StaffTable.KeyLength));
                    definitions_.Append(" 登録日 datetime not null default getdate(),");
                    definitions_.Append(" 更新日 datetime not null default getdate(),");
                    definitions_.Append(" 削除 bit not null default 0");
                    definitions_.Append(")");

                    command_ = new SqlCeCommand(definitions_.ToString(), cn);
                    cn.Open();
                    command_.ExecuteNonQuery();

                    // Only code and name are supplied, so the registrant, both dates and 削除 take
                    // their column defaults.
                    command_.CommandText = "insert into stbl税端数処理 (税端数処理CD,税端数処理) values ('00','四捨五入')";
                    command_.ExecuteNonQuery();

                    command_.CommandText = "insert into stbl税端数処理 (税端数処理CD,税端数処理) values ('01','切り上げ')";
                    command_.ExecuteNonQuery();

                    command_.CommandText = "insert into stbl税端数処理 (税端数処理CD,税端数処理) values ('02','切り下げ')";
                    command_.ExecuteNonQuery();
                }
                catch (SqlCeException exc_)
                {
                    Common2.LoggedMessage(exc_);
                    throw new SimMes.SimMesException(SimMes.MesCodes.DBAccessError);
                }
                finally
                {
                    cn.Close();
                }
            }
        }
        /// <summary>
        /// ("", "", false) resolves to the overload whose first parameter is a string, so this
        /// returns all rows without filtering.
        /// </summary>
        public static List<TaxRounding> SelectRecords()
        {
            return SelectRecords("", "", false);
        }
        /// <summary>
        /// Reorders the arguments for the main overload. Note that Strict defaults to true here and
        /// to false in the main overload.
        /// </summary>
        public static List<TaxRounding> SelectRecords(string Key = "", string Value = "", bool Strict = true)
        {
            return SelectRecords(Strict, Key, Value);
        }
        /// <summary>
        /// Assembles the select, adds a LIKE condition for each non-empty filter, and maps each
        /// result row. Non-strict wraps the value in %, so a name filter of '四' becomes '%四%' and
        /// matches any name containing it. Strict removes % from the value, so the LIKE must match
        /// the whole name. A SqlCeException is logged and the list as filled so far is returned.
        /// </summary>
        public static List<TaxRounding> SelectRecords(bool Strict = false, string 税端数処理CD = "", string 税端数処理 = "")
        {
            List<TaxRounding> rows_ = new List<TaxRounding>();
            using (SqlCeConnection cn = new SqlCeConnection(LocalDbConfig.ConnectionString))
            {
                StringBuilder command_text_ = new StringBuilder();
                SqlCeCommand command_;
                SqlCeDataReader reader_;
                TaxRounding row_;
                try
                {
                    command_text_.Append("select 税端数処理CD, 税端数処理, ");
                    command_text_.Append("s税端数処理.登録者CD, 担当者 as 登録者, s税端数処理.登録日, s税端数処理.更新日, s税端数処理.削除 ");
                    command_text_.Append("from stbl税端数処理 s税端数処理 ");
                    // Left join, so a row with an unknown 登録者CD still appears; its 登録者 is DBNull
                    // and becomes an empty string through ToString.
                    command_text_.Append("left join mtbl担当者 m担当者 on s税端数処理.登録者CD = m担当者.担当者CD ");

                    if (!string.IsNullOrEmpty(税端数処理CD))
                    {
                        // Whatever ConcatWhereAnd returns for the current text is appended before
                        // each condition.
                        command_text_.Append(LocalDbConfig.ConcatWhereAnd(command_text_));
                        command_text_.Append("税端数処理CD like @Key ");
                    }
                    if (!string.IsNullOrEmpty(税端数処理))
                    {
                        command_text_.Append(LocalDbConfig.ConcatWhereAnd(command_text_));
                        command_text_.Append("税端数処理 like @Value ");
                    }

                    command_text_.Append("order by 税端数処理CD");

                    command_ = new SqlCeCommand()
                    {
                        Connection = cn
                    };
                    // Strict also strips % from the whole SQL text, not only from the parameter
                    // values.
                    command_.CommandText = Strict ? command_text_.Replace("%", "").ToString() : command_text_.ToString();
                    if (!string.IsNullOrEmpty(税端数処理CD))
                    {
                        // Parameters mirror the conditions above: each is added only when the same
                        // filter was written into the SQL.
                        command_.Parameters.AddWithValue("@Key", Strict ? 税端数処理CD.Replace("%", "") : "%" + 税端数処理CD + "%");
                    }
                    if (!string.IsNullOrEmpty(税端数処理))
                    {
                        command_.Parameters.AddWithValue("@Value", Strict ? 税端数処理.Replace("%", "") : "%" + 税端数処理 + "%");
                    }
                    cn.Open();
                    using (reader_ = command_.ExecuteReader())
                    {
                        while (reader_.Read())
                        {
                            row_ = new TaxRounding();
                            row_.税端数処理CD = reader_["税端数処理CD"].ToString();
                            row_.税端数処理 = reader_["税端数処理"].ToString();
                            row_.登録者CD = reader_["登録者CD"].ToString();
                            row_.登録者 = reader_["登録者"].ToString();
                            // The unchecked casts depend on 登録日, 更新日 and 削除 being declared not
                            // null.
                            row_.登録日 = (DateTime)reader_["登録日"];
                            row_.更新日 = (DateTime)reader_["更新日"];
                            row_.削除 = (bool)reader_["削除"];
                            rows_.Add(row_);
                        }
                    }
                }
                catch (SqlCeException exc_)
                {
                    Common2.LoggedMessage(exc_);
                }
                finally
                {
                    cn.Close();
                }
            }
            return rows_;
        }
    }
}
