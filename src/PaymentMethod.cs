/*
 * Defines the payment method master record and the static data access for its local SQL Server
 * Compact table. PaymentMethod holds one row, exposing its code and name through Key and Value,
 * and offers list lookups by code. PaymentMethodDao creates the table with one seeded row, queries
 * it with optional filters, and inserts, updates or deletes lists of records, each list in a
 * single transaction. The Validate methods query by code and throw a SimMesException when the
 * codes do not fit the intended operation. Any SqlCeException is logged and rethrown as a
 * SimMesException carrying DBAccessError.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Data.SqlServerCe;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using static ServiceInfoClient.SimMes;

namespace ServiceInfoClient
{
	//--------------------------------------------------------------------------
	/// ClassName  : PaymentMethod
	/// Content    : 支払方法マスタを記述します。
	public class PaymentMethod : IKeyValue
	{
		/// <summary>
		/// 支払方法マスタのキーを返します。
		/// </summary>
		public string Keys()
		{
			return this.Key;
		}
		/// <summary>
		/// 支払方法マスタの文章を返します。
		/// </summary>
		public string Values()
		{
			return this.Value.ToString();
		}
		public int ID { get; private set; }
		public string 支払方法CD { get; set; }
		public string 支払方法 { get; set; }
		public string 登録者CD { get; set; }
		public string 登録者 { get; set; }
		public DateTime 登録日 { get; set; }
		public DateTime 更新日 { get; set; }
		public bool 削除 { get; set; }
		/// <summary>
		/// Key is another name for 支払方法CD, so setting either one changes both.
		/// </summary>
		public string Key
		{
			get
			{
				return 支払方法CD;
			}
			set
			{
				this.支払方法CD = value;
			}
		}
		/// <summary>
		/// Value is another name for 支払方法, and Values() returns the same text.
		/// </summary>
		public string Value
		{
			get
			{
				return 支払方法;
			}
			set
			{
				this.支払方法 = value;
			}
		}
		public PaymentMethod()
		{
			// A new record starts with ID -1 until it is built from a database row; UpdateRecords
			// and DeleteRecords match rows by this ID.
			this.ID = -1;
			this.支払方法CD = string.Empty;
			this.支払方法 = string.Empty;
			this.登録者CD = string.Empty;
			this.登録者 = string.Empty;
			this.登録日 = DateTime.Now;
			this.更新日 = DateTime.Now;
			this.削除 = false;
		}
		public PaymentMethod(int id) : this()
		{
			this.ID = id;
		}
		/// <summary>
		/// 指定したキーを持つ支払方法マスタの位置を返します
		/// </summary>
		public static int IndexOf(List<PaymentMethod> list, string s)
		{
			int i = 0;
			// When list is null, list?.Count is null and the comparison is false, so the loop is
			// skipped and the check below returns -1.
			while (i < list?.Count)
			{
				// The scan stops at the first element whose Key equals s exactly, so with
				// duplicate codes the earliest index wins.
				if (list[i].Key == s) { break; }
				i++;
			}
			if (list == null || i == list.Count) i = -1;
			return i;
		}
		/// <summary>
		/// 指定した支払方法マスタを返します
		/// </summary>
		public static PaymentMethod Match(List<PaymentMethod> list, string s)
		{
			int i = IndexOf(list, s);
			// A code that is missing from the list, or a null list, gives null instead of an
			// element.
			if (i <= -1) return null;
			return list[i];
		}
	}
	//--------------------------------------------------------------------------
	/// ClassName  : PaymentMethodDao
	/// Content    : 支払方法マスタにテーブルを作成、検索、挿入、更新、削除を行います。
	public class PaymentMethodDao
	{
		/// <summary>
		/// These lengths set the nvarchar sizes of the code and name columns in CreateTable.
		/// </summary>
		public const int KeyLength = 2;
		public const int ValueLength = 50;
		/// <summary>
		/// 支払方法マスタテーブルを作成します
		/// </summary>
		public static void CreateTable()
		{
			using (SqlCeConnection cn = new SqlCeConnection(LocalDbConfig.ConnectionString))
			{
				try
				{
					StringBuilder sb = new StringBuilder();
					sb.Append("create table mtbl支払方法 ");
					sb.Append("(");
					sb.Append(" ID int IDENTITY not null primary key,");
					sb.Append(string.Format("支払方法CD nvarchar({0}) not null unique,", KeyLength));
					sb.Append(string.Format("支払方法 nvarchar({0}) not null,", ValueLength));
					// Rows inserted without a registrant get the default '9999', and both dates
					// default to the server time at insert.
					sb.Append(string.Format("登録者CD nvarchar({0}) not null default '9999',", StaffTable.KeyLength));
					sb.Append(" 登録日 datetime not null default getdate(),");
					sb.Append(" 更新日 datetime not null default getdate(),");
					sb.Append(" 削除 bit not null default 0");
					sb.Append(")");
					SqlCeCommand cm = new SqlCeCommand(sb.ToString(), cn);
					cn.Open();
					cm.ExecuteNonQuery();
					// The table is seeded with one row whose code is '01'; ID, registrant, dates
					// and 削除 come from the column defaults.
					cm.CommandText = "insert into mtbl支払方法 (支払方法CD,支払方法) values ('01','銀行振込')";
					cm.ExecuteNonQuery();
				}
				catch (SqlCeException ex)
				{
					Common2.LoggedMessage(ex);
					throw new SimMesException(MesCodes.DBAccessError);
				}
				finally
				{
					cn.Close();
				}
			}
		}
		/// <summary>
		/// 支払方法マスタを検索します。
		/// </summary>
		public static List<PaymentMethod> SelectRecords()
		{
			// No filter is given, so the Strict value has no effect here.
			return SelectRecords(0, "", "", false);
		}
		/// <summary>
		/// 指定された値によって、支払方法マスタを検索します。
		/// </summary>
		public static List<PaymentMethod> SelectRecords(int ID = 0, string Key = "", string Value = "", bool Strict = true)
		{
			// Calls with only an ID and a code, as the Validate methods make, resolve to this
			// overload with Strict true.
			return SelectRecords(ID, Strict, Key, Value);
		}
		/// <summary>
		/// 指定された値によって、支払方法マスタを検索します。
		/// </summary>
		public static List<PaymentMethod> SelectRecords(int ID = 0, bool Strict = false, string 支払方法CD = "", string 支払方法 = "")
		{
			List<PaymentMethod> list = null;
			using (SqlCeConnection cn = new SqlCeConnection(LocalDbConfig.ConnectionString))
			{
				try
				{
					StringBuilder sb = new StringBuilder();
					sb.Append("select ");
					sb.Append("m支払方法.ID, 支払方法CD, 支払方法, ");
					sb.Append("m支払方法.登録者CD, m担当者.担当者 as 登録者,");
					sb.Append("m支払方法.登録日, m支払方法.更新日, m支払方法.削除 ");
					sb.Append("from mtbl支払方法 m支払方法 ");
					// The left join keeps payment methods whose registrant has no staff row; 登録者
					// is then DBNull and formats to an empty string below.
					sb.Append("left join mtbl担当者 m担当者 on m支払方法.登録者CD = m担当者.担当者CD ");
					if (ID > 0)
					{
						// Each condition is prefixed by what ConcatWhereAnd returns for the query
						// text so far, so only the filters actually given are joined into the
						// where clause.
						sb.Append(LocalDbConfig.ConcatWhereAnd(sb));
						sb.Append(string.Format("m支払方法.ID={0} ", ID));
					}
					if (!string.IsNullOrEmpty(支払方法CD))
					{
						sb.Append(LocalDbConfig.ConcatWhereAnd(sb));
						sb.Append("支払方法CD like @code ");
					}
					if (!string.IsNullOrEmpty(支払方法))
					{
						sb.Append(LocalDbConfig.ConcatWhereAnd(sb));
						sb.Append("支払方法 like @name ");
					}
					cn.Open();
					SqlCeCommand cm = new SqlCeCommand() { Connection = cn };
					cm.CommandText = sb.ToString();
					if (!string.IsNullOrEmpty(支払方法CD))
					{
						// Any % in the input is removed first. For example, the code "0%1" becomes
						// "01" when Strict is true and "%01%" when Strict is false, so the second
						// case matches any code containing "01".
						cm.Parameters.AddWithValue("@code", Strict ? 支払方法CD.Replace("%", "") : "%" + 支払方法CD.Replace("%", "") + "%");
					}
					if (!string.IsNullOrEmpty(支払方法))
					{
						cm.Parameters.AddWithValue("@name", Strict ? 支払方法.Replace("%", "") : "%" + 支払方法.Replace("%", "") + "%");
					}
					using (SqlCeDataReader rd = cm.ExecuteReader())
					{
						list = new List<PaymentMethod>();
						while (rd.Read())
						{
							PaymentMethod m = new PaymentMethod((int)rd["ID"]);
							m.支払方法CD = string.Format("{0}", rd["支払方法CD"]);
							m.支払方法 = string.Format("{0}", rd["支払方法"]);
							m.登録者CD = string.Format("{0}", rd["登録者CD"]);
							m.登録者 = string.Format("{0}", rd["登録者"]);
							m.登録日 = (DateTime)rd["登録日"];
							m.更新日 = (DateTime)rd["更新日"];
							m.削除 = (bool)rd["削除"];
							list.Add(m);
						}
					}
				}
				catch (SqlCeException ex)
				{
					Common2.LoggedMessage(ex);
					throw new SimMesException(MesCodes.DBAccessError);
				}
				finally
				{
					cn.Close();
				}
			}
			// The list is empty when nothing matches; a database error throws instead of
			// returning.
			return list;
		}
		/// <summary>
		/// 支払方法マスタに挿入します。
		/// </summary>
		public static void InsertRecords(List<PaymentMethod> list)
		{
			// An empty list does nothing, and the list must not be null because Count is read
			// first.
			if (list.Count > 0)
			{
				using (SqlCeConnection cn = new SqlCeConnection(LocalDbConfig.ConnectionString))
				{
					cn.Open();
					SqlCeTransaction tn = cn.BeginTransaction();
					try
					{
						SqlCeCommand cm = new SqlCeCommand();
						cm.Transaction = tn;
						cm.Connection = cn;
						foreach (PaymentMethod m in list)
						{
							StringBuilder sb = new StringBuilder();
							sb.Append("insert into mtbl支払方法 (支払方法CD,支払方法,登録者CD) ");
							sb.Append("values (");
							sb.Append("@code, ");
							sb.Append("@name, ");
							sb.Append("@user ");
							sb.Append(")");
							cm.CommandText = sb.ToString();
							// The same command is reused for every record, so the previous
							// record's parameters are cleared before new ones are added.
							cm.Parameters.Clear();
							cm.Parameters.AddWithValue("@code", (object)m.支払方法CD ?? DBNull.Value);
							cm.Parameters.AddWithValue("@name", (object)m.支払方法 ?? DBNull.Value);
							// The registrant is always the logged-in user, not the record's 登録者CD;
							// ID, dates and 削除 come from the column defaults.
							cm.Parameters.AddWithValue("@user", (object)Common2.LoginUserCD ?? DBNull.Value);
							cm.ExecuteNonQuery();
						}
						tn.Commit();
					}
					catch (SqlCeException ex)
					{
						// A failure on any record rolls back the whole list, so either every row
						// is inserted or none is.
						tn.Rollback();
						Common2.LoggedMessage(ex);
						throw new SimMesException(MesCodes.DBAccessError);
					}
					finally
					{
						cn.Close();
					}
				}
			}
		}
		/// <summary>
		/// 支払方法マスタを更新します。
		/// </summary>
		public static void UpdateRecords(List<PaymentMethod> list)
		{
			if (list.Count > 0)
			{
				using (SqlCeConnection cn = new SqlCeConnection(LocalDbConfig.ConnectionString))
				{
					cn.Open();
					SqlCeTransaction tn = cn.BeginTransaction();
					try
					{
						SqlCeCommand cm = new SqlCeCommand();
						cm.Connection = cn;
						cm.Transaction = tn;
						foreach (PaymentMethod m in list)
						{
							StringBuilder sb = new StringBuilder();
							sb.Append("update mtbl支払方法 set ");
							// Only the name is rewritten. The code cannot change here because rows
							// are matched by ID.
							sb.Append("支払方法=@name, ");
							sb.Append("更新日=getdate(),");
							// Updating also sets 削除 back to 0, so a row that was marked deleted
							// becomes active again.
							sb.Append("削除=0 ");
							// A record that still has the default ID -1 matches no row, and the
							// update then changes nothing without raising an error.
							sb.Append(string.Format("where ID={0}", m.ID));
							cm.CommandText = sb.ToString();
							cm.Parameters.Clear();
							cm.Parameters.AddWithValue("@name", (object)m.Value ?? DBNull.Value);
							cm.ExecuteNonQuery();
						}
						tn.Commit();
					}
					catch (SqlCeException ex)
					{
						tn.Rollback();
						Common2.LoggedMessage(ex);
						throw new SimMesException(MesCodes.DBAccessError);
					}
					finally
					{
						cn.Close();
					}
				}
			}
		}
		/// <summary>
		/// 支払方法 マスタを削除します。
		/// </summary>
		public static void DeleteRecords(List<PaymentMethod> list)
		{
			if (list.Count > 0)
			{
				using (SqlCeConnection cn = new SqlCeConnection(LocalDbConfig.ConnectionString))
				{
					cn.Open();
					SqlCeTransaction tn = cn.BeginTransaction();
					try
					{
						SqlCeCommand cm = new SqlCeCommand();
						cm.Transaction = tn;
						cm.Connection = cn;
						foreach (PaymentMethod m in list)
						{
							// The row is removed from the table instead of having 削除 set, and the
							// match is by ID, not by code.
							cm.CommandText = string.Format("delete from mtbl支払方法 where ID={0}", m.ID);
							cm.ExecuteNonQuery();
						}
						tn.Commit();
					}
					catch (SqlCeException ex)
					{
						tn.Rollback();
						Common2.LoggedMessage(ex);
						throw new SimMesException(MesCodes.DBAccessError);
					}
					finally
					{
						cn.Close();
					}
				}
			}
		}
		public static bool ValidateInsert(List<PaymentMethod> list)
		{
			if (list.Count > 0)
			{
				foreach (PaymentMethod m in list)
				{
					// Each code is looked up with Strict true, and any existing match stops the
					// whole list with DbcExistCode. The method never returns false: it either
					// returns true or throws.
					if (SelectRecords(0, m.Key).Count > 0) throw new SimMesException(MesCodes.DbcExistCode);
				}
			}
			return true;
		}
		public static bool ValidateUpdate(List<PaymentMethod> list)
		{
			if (list.Count > 0)
			{
				foreach (PaymentMethod m in list)
				{
					// An update must find exactly one row with the code, so both a missing code
					// and a duplicate code throw DbcUnSpecifiedCode.
					if (SelectRecords(0, m.Key).Count != 1) throw new SimMesException(MesCodes.DbcUnSpecifiedCode);
				}
			}
			return true;
		}
		public static bool ValidateDelete(List<PaymentMethod> list)
		{
			if (list.Count > 0)
			{
				foreach (PaymentMethod m in list)
				{
					// As with updates, exactly one row must match the code, yet DeleteRecords then
					// deletes by ID, so Key and ID must refer to the same row.
					if (SelectRecords(0, m.Key).Count != 1) throw new SimMesException(MesCodes.DbcUnSpecifiedCode);
				}
			}
			return true;
		}
	}
}
