/*
 * Defines TaxUnit records held in the stbl課税単位 table, each usable as a key/value pair through its
 * code and name. TaxUnitTable.CreateTable creates the table and seeds two rows. SelectRecords
 * reads the rows, with the registrant name taken from mtbl担当者, into a list ordered by code.
 * IndexOf and Match look up one entry in that list by its 課税単位CD. Database errors are thrown from
 * CreateTable but only logged by SelectRecords, which then returns whatever it has collected.
 */
using System;
using System.Text;
using System.Data.SqlServerCe;
using System.Collections.Generic;


namespace ServiceInfoClient
{
    public class TaxUnit : IKeyValue
    {
        public string 課税単位CD { get; set; }
        public string 課税単位 { get; set; }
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
        /// Key and Value read and write 課税単位CD and 課税単位 directly; the lookup helpers compare
        /// against Key.
        /// </summary>
        public string Key
        {
            get { return 課税単位CD; }
            set { 課税単位CD = value; }
        }
        public string Value
        {
            get { return 課税単位; }
            set { 課税単位 = value; }
        }
        /// <summary>
        /// Initialises strings to empty and dates to the current local time, so a new object has no
        /// null strings.
        /// </summary>
        public TaxUnit()
        {
            課税単位CD = string.Empty;
            課税単位 = string.Empty;
            登録者CD = string.Empty;
            登録者 = string.Empty;
            登録日 = DateTime.Now;
            更新日 = DateTime.Now;
            削除 = false;
        }

        /// <summary>
        /// Yields the position of the first entry whose Key equals s by ordinal comparison, else
        /// -1. For keys '00','01' and s '00', the loop breaks at once with i 0, which is not Count
        /// 2, so 0 is returned. For s 'x', i runs to 2 and is replaced by -1.
        /// </summary>
        public static int IndexOf(List<TaxUnit> list, string s)
        {
            int i = 0;
            // A null list makes list?.Count null; comparing i with null is false, so no iteration
            // happens.
            for (; i < list?.Count; i++)
            {
                if (list[i].Key == s)
                {
                    break;
                }
            }

            // i equal to Count signals no match. With a null list, ?? 0 supplies 0, matching i's
            // starting value, so the result is again -1.
            if (i == (list?.Count ?? 0))
            {
                i = -1;
            }

            return i;
        }

        /// <summary>
        /// Gives the found element, or null for -1, which also covers null and empty lists.
        /// </summary>
        public static TaxUnit Match(List<TaxUnit> list, string s)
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

    public class TaxUnitTable
    {
        /// <summary>
        /// Sizes for the code and name columns; the two-character seed codes fit KeyLength.
        /// </summary>
        public const int KeyLength = 2;
        public const int ValueLength = 10;
        /// <summary>
        /// Runs the create statement and then two seed inserts through one command on one
        /// connection. Any SqlCeException, including one from the table already existing, is logged
        /// and rethrown as a SimMesException with DBAccessError, and later statements are skipped.
        /// </summary>
        public static void CreateTable()
        {
            StringBuilder definitions_ = new StringBuilder();
            using (SqlCeConnection cn = new SqlCeConnection(LocalDbConfig.ConnectionString))
            {
                SqlCeCommand command_;
                try
                {
                    definitions_.Append("create table stbl課税単位");
                    definitions_.Append("(");
                    definitions_.Append(string.Format("課税単位CD nvarchar({0}) not null unique,", KeyLength));
                    definitions_.Append(string.Format("課税単位 nvarchar({0}) not null,", ValueLength));
                    // Sized by StaffTable.KeyLength to match 担当者CD, which this column is joined to
                    // when reading.
                    definitions_.Append(string.Format("登録者CD nvarchar({0}) not null default '9999',", StaffTable.KeyLength));
                    definitions_.Append(" 登録日 datetime not null default getdate(),");
                    definitions_.Append(" 更新日 datetime not null default getdate(),");
                    definitions_.Append(" 削除 bit not null default 0");
                    definitions_.Append(")");

                    command_ = new SqlCeCommand(definitions_.ToString(), cn);
                    cn.Open();
                    command_.ExecuteNonQuery();

                    // Only code and name are inserted; the other columns fall back to their
                    // defaults.
                    command_.CommandText = "insert into stbl課税単位 (課税単位CD,課税単位) values ('00','明細単位')";
                    command_.ExecuteNonQuery();

                    command_.CommandText = "insert into stbl課税単位 (課税単位CD,課税単位) values ('01','伝票単位')";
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
        /// Passing ("", "", false) selects the overload that takes strings first, so all rows come
        /// back unfiltered.
        /// </summary>
        public static List<TaxUnit> SelectRecords()
        {
            return SelectRecords("", "", false);
        }
        /// <summary>
        /// Forwards to the main overload with Strict moved first; here Strict defaults to true, but
        /// there it defaults to false.
        /// </summary>
        public static List<TaxUnit> SelectRecords(string Key = "", string Value = "", bool Strict = true)
        {
            return SelectRecords(Strict, Key, Value);
        }
        /// <summary>
        /// Composes the query, adds a LIKE condition for each non-empty filter, and copies each row
        /// into a TaxUnit. Non-strict wraps the filter in %, so a code of '1' becomes '%1%' and
        /// returns '01'. Strict drops % from the filter, so '1' no longer matches the two-character
        /// code. After a SqlCeException is logged, the rows gathered up to that point are returned.
        /// </summary>
        public static List<TaxUnit> SelectRecords(bool Strict = false, string 課税単位CD = "", string 課税単位 = "")
        {
            List<TaxUnit> rows_ = new List<TaxUnit>();
            using (SqlCeConnection cn = new SqlCeConnection(LocalDbConfig.ConnectionString))
            {
                StringBuilder command_text_ = new StringBuilder();
                SqlCeCommand command_;
                SqlCeDataReader reader_;
                TaxUnit row_;
                try
                {
                    command_text_.Append("select 課税単位CD, 課税単位, ");
                    command_text_.Append("s課税単位.登録者CD, 担当者 as 登録者, s課税単位.登録日, s課税単位.更新日, s課税単位.削除 ");
                    command_text_.Append("from stbl課税単位 s課税単位 ");
                    // Because this is a left join, rows with no staff match are kept, and their
                    // 登録者 becomes an empty string from DBNull.ToString.
                    command_text_.Append("left join mtbl担当者 m担当者 on s課税単位.登録者CD = m担当者.担当者CD ");

                    if (!string.IsNullOrEmpty(課税単位CD))
                    {
                        // The fragment returned by ConcatWhereAnd for the text so far is placed
                        // before each condition.
                        command_text_.Append(LocalDbConfig.ConcatWhereAnd(command_text_));
                        command_text_.Append("課税単位CD like @Key ");
                    }
                    if (!string.IsNullOrEmpty(課税単位))
                    {
                        command_text_.Append(LocalDbConfig.ConcatWhereAnd(command_text_));
                        command_text_.Append("課税単位 like @Value ");
                    }

                    command_text_.Append("order by 課税単位CD");

                    command_ = new SqlCeCommand()
                    {
                        Connection = cn
                    };
                    // In strict mode, % characters are removed from the full SQL text as well as
                    // from the values.
                    command_.CommandText = Strict ? command_text_.Replace("%", "").ToString() : command_text_.ToString();
                    if (!string.IsNullOrEmpty(課税単位CD))
                    {
                        // Each parameter is bound only when its condition was added, keeping
                        // parameters and placeholders in step.
                        command_.Parameters.AddWithValue("@Key", Strict ? 課税単位CD.Replace("%", "") : "%" + 課税単位CD + "%");
                    }
                    if (!string.IsNullOrEmpty(課税単位))
                    {
                        command_.Parameters.AddWithValue("@Value", Strict ? 課税単位.Replace("%", "") : "%" + 課税単位 + "%");
                    }
                    cn.Open();
                    using (reader_ = command_.ExecuteReader())
                    {
                        while (reader_.Read())
                        {
                            row_ = new TaxUnit();
                            row_.課税単位CD = reader_["課税単位CD"].ToString();
                            row_.課税単位 = reader_["課税単位"].ToString();
                            row_.登録者CD = reader_["登録者CD"].ToString();
                            row_.登録者 = reader_["登録者"].ToString();
                            // Direct casts are used because these columns are created not null.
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
