/*
 * Maps rows of the stbl口座種別 table to AccountType objects that also act as key/value pairs.
 * AccountTypeTable.CreateTable builds the table and seeds two rows. SelectRecords reads rows,
 * left-joined to mtbl担当者 for the 登録者 name, into a list ordered by code. The static IndexOf and
 * Match helpers then find an entry in such a list by its 口座種別CD through the Key property.
 * CreateTable has to have run before any select, since SelectRecords only logs a SqlCeException
 * and returns what it has read.
 */
using System;
using System.Text;
using System.Data.SqlServerCe;
using System.Collections.Generic;


namespace ServiceInfoClient
{
    public class AccountType : IKeyValue
    {
        public string 口座種別CD { get; set; }
        public string 口座種別 { get; set; }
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
        /// Key and Value expose 口座種別CD and 口座種別 under the names that the lookup helpers and
        /// Keys/Values use; setting either writes straight through to that property.
        /// </summary>
        public string Key
        {
            get { return 口座種別CD; }
            set { 口座種別CD = value; }
        }
        public string Value
        {
            get { return 口座種別; }
            set { 口座種別 = value; }
        }
        /// <summary>
        /// Every string starts empty rather than null and both dates start at the current local
        /// time, so a new instance can be read before it is filled in.
        /// </summary>
        public AccountType()
        {
            口座種別CD = string.Empty;
            口座種別 = string.Empty;
            登録者CD = string.Empty;
            登録者 = string.Empty;
            登録日 = DateTime.Now;
            更新日 = DateTime.Now;
            削除 = false;
        }

        /// <summary>
        /// Returns the index of the first entry whose Key equals s by ordinal string comparison, or
        /// -1. With keys '00','01' and s '01', the loop breaks at 1, which differs from Count 2, so
        /// 1 is returned. With s '05', the loop ends at 2, which equals Count, so the result is -1.
        /// </summary>
        public static int IndexOf(List<AccountType> list, string s)
        {
            int i = 0;
            // For a null list, list?.Count is null and the lifted comparison is false, so the loop
            // never runs and i stays 0.
            for (; i < list?.Count; i++)
            {
                if (list[i].Key == s)
                {
                    break;
                }
            }

            // Reaching Count means no break happened. The ?? 0 makes a null list compare 0 with 0,
            // so a null list and an empty list both give -1.
            if (i == (list?.Count ?? 0))
            {
                i = -1;
            }

            return i;
        }

        /// <summary>
        /// Returns the matching entry itself, or null whenever IndexOf reports -1, including for a
        /// null list.
        /// </summary>
        public static AccountType Match(List<AccountType> list, string s)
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

    public class AccountTypeTable
    {
        /// <summary>
        /// Column widths used in the table definition; the seeded codes are two characters, which
        /// fits KeyLength.
        /// </summary>
        public const int KeyLength = 2;
        public const int ValueLength = 10;
        /// <summary>
        /// Creates the table and inserts its seed rows over one open connection, reusing one
        /// command by swapping its text. If the table already exists, the create fails, no rows are
        /// inserted, and the SqlCeException is logged and rethrown as a SimMesException with
        /// DBAccessError.
        /// </summary>
        public static void CreateTable()
        {
            StringBuilder definitions_ = new StringBuilder();
            using (SqlCeConnection cn = new SqlCeConnection(LocalDbConfig.ConnectionString))
            {
                SqlCeCommand command_;
                try
                {
                    definitions_.Append("create table stbl口座種別 ");
                    definitions_.Append("(");
                    definitions_.Append(string.Format("口座種別CD nvarchar({0}) not null unique,", KeyLength));
                    definitions_.Append(string.Format("口座種別 nvarchar({0}) not null,", ValueLength));
                    // The 登録者CD column is sized from StaffTable.KeyLength because SelectRecords
                    // joins it to the staff table's 担当者CD.
                    definitions_.Append(string.Format("登録者CD nvarchar({0}) not null default '9999',", StaffTable.KeyLength));
                    definitions_.Append(" 登録日 datetime not null default getdate(),");
                    definitions_.Append(" 更新日 datetime not null default getdate(),");
                    definitions_.Append(" 削除 bit not null default 0");
                    definitions_.Append(")");

                    command_ = new SqlCeCommand(definitions_.ToString(), cn);
                    cn.Open();
                    command_.ExecuteNonQuery();

                    // The inserts give only code and name, so the registrant, both dates and 削除
                    // come from the column defaults.
                    command_.CommandText = "insert into stbl口座種別 (口座種別CD,口座種別) values ('00','普通')";
                    command_.ExecuteNonQuery();

                    command_.CommandText = "insert into stbl口座種別 (口座種別CD,口座種別) values ('01','当座')";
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
        /// The arguments ("", "", false) bind to the string-first overload, so this reads every row
        /// with no filter.
        /// </summary>
        public static List<AccountType> SelectRecords()
        {
            return SelectRecords("", "", false);
        }
        /// <summary>
        /// Moves Strict to the front for the main overload. Strict defaults to true here but to
        /// false there.
        /// </summary>
        public static List<AccountType> SelectRecords(string Key = "", string Value = "", bool Strict = true)
        {
            return SelectRecords(Strict, Key, Value);
        }
        /// <summary>
        /// Builds a select with optional LIKE filters on code and name, runs it, and maps each row.
        /// In non-strict mode the value is wrapped in %, so a code of '0' becomes '%0%' and returns
        /// both '00' and '01'. In strict mode every % is stripped, so the value must cover the
        /// whole column and '0' returns neither row. On a SqlCeException the error is logged and
        /// the rows read so far, possibly none, are returned.
        /// </summary>
        public static List<AccountType> SelectRecords(bool Strict = false, string 口座種別CD = "", string 口座種別 = "")
        {
            List<AccountType> rows_ = new List<AccountType>();
            using (SqlCeConnection cn = new SqlCeConnection(LocalDbConfig.ConnectionString))
            {
                StringBuilder command_text_ = new StringBuilder();
                SqlCeCommand command_;
                SqlCeDataReader reader_;
                AccountType row_;
                try
                {
                    command_text_.Append("select 口座種別CD, 口座種別, ");
                    command_text_.Append("s口座種別.登録者CD, 担当者 as 登録者, s口座種別.登録日, s口座種別.更新日, s口座種別.削除 ");
                    command_text_.Append("from stbl口座種別 s口座種別 ");
                    // The left join keeps rows whose 登録者CD has no staff match; 登録者 then reads as
                    // DBNull, whose ToString gives an empty string.
                    command_text_.Append("left join mtbl担当者 m担当者 on s口座種別.登録者CD = m担当者.担当者CD ");

                    if (!string.IsNullOrEmpty(口座種別CD))
                    {
                        // Each condition is preceded by whatever ConcatWhereAnd returns for the
                        // text built so far.
                        command_text_.Append(LocalDbConfig.ConcatWhereAnd(command_text_));
                        command_text_.Append("口座種別CD like @Key ");
                    }
                    if (!string.IsNullOrEmpty(口座種別))
                    {
                        command_text_.Append(LocalDbConfig.ConcatWhereAnd(command_text_));
                        command_text_.Append("口座種別 like @Value ");
                    }

                    command_text_.Append("order by 口座種別CD");

                    command_ = new SqlCeCommand()
                    {
                        Connection = cn
                    };
                    // In strict mode every % is also removed from the SQL text itself, not only
                    // from the parameter values.
                    command_.CommandText = Strict ? command_text_.Replace("%", "").ToString() : command_text_.ToString();
                    if (!string.IsNullOrEmpty(口座種別CD))
                    {
                        // A parameter is added only when its filter was written into the SQL, so
                        // the parameters always match the placeholders present.
                        command_.Parameters.AddWithValue("@Key", Strict ? 口座種別CD.Replace("%", "") : "%" + 口座種別CD + "%");
                    }
                    if (!string.IsNullOrEmpty(口座種別))
                    {
                        command_.Parameters.AddWithValue("@Value", Strict ? 口座種別.Replace("%", "") : "%" + 口座種別 + "%");
                    }
                    cn.Open();
                    using (reader_ = command_.ExecuteReader())
                    {
                        while (reader_.Read())
                        {
                            row_ = new AccountType();
                            row_.口座種別CD = reader_["口座種別CD"].ToString();
                            row_.口座種別 = reader_["口座種別"].ToString();
                            row_.登録者CD = reader_["登録者CD"].ToString();
                            row_.登録者 = reader_["登録者"].ToString();
                            // These direct casts rely on the not null columns declared in
                            // CreateTable.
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
