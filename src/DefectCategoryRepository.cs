/*
 * Reads and writes the defect-category master table mtbl不良区分 in the local SQL Server Compact
 * database, opening a new connection for each call. CreateTable builds the table, and
 * SelectRecords builds a filtered query and maps its rows to DefectCategory objects.
 * InsertRecords, UpdateRecords and DeleteRecords each apply a list of records inside one
 * transaction. The Validate methods check each record through SelectRecords or ServiceReportTable
 * and throw SimMesException at the first record that fails. Create and write failures are logged
 * and rethrown as DBAccessError, while read failures are only logged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data.SqlClient;
using static ServiceInfoClient.SimMes;
using System.Data.SqlServerCe;

namespace ServiceInfoClient
{
	public class DefectCategoryRepository
	{
		/// <summary>
		/// Column width for 不良区分CD and also for 登録者CD in CreateTable.
		/// </summary>
		public const int KeyLength = 4;
		/// <summary>
		/// Column width for the 不良区分 name column.
		/// </summary>
		public const int ValueLength = 20;

		public static void CreateTable()
		{
			using(SqlCeConnection conn = new SqlCeConnection(LocalDbConfig.ConnectionString))
			{
				try
				{
					//テーブルを作成
					StringBuilder sb = new StringBuilder();
					sb.Append("create table mtbl不良区分 ");
					sb.Append("(");
					sb.Append(" ID int IDENTITY not null primary key,");
					// Because of the unique constraint, a duplicate code makes the insert raise
					// SqlCeException, which InsertRecords rethrows as DBAccessError.
					sb.Append(string.Format("不良区分CD nvarchar({0}) not null unique,", KeyLength));
					sb.Append(string.Format("不良区分 nvarchar({0}) not null,", ValueLength));
					// The '9999' default is used only when an insert leaves this column out, and
					// InsertRecords always supplies it, sending "" in place of null.
					sb.Append(string.Format("登録者CD nvarchar({0}) not null default '9999',", KeyLength));
					sb.Append(" 登録日 datetime not null default getdate(),");
					sb.Append(" 更新日 datetime not null default getdate(),");
					sb.Append(" 削除 bit not null default 0");
					sb.Append(")");
					SqlCeCommand cmd = new SqlCeCommand(sb.ToString(), conn);
					conn.Open();
					cmd.ExecuteNonQuery();
				}
				catch (SqlCeException ex)
				{
					Common2.LoggedMessage(ex);
					// The SqlCeException itself is only logged, and callers see just the
					// DBAccessError code.
					throw new SimMesException(MesCodes.DBAccessError);
				}
				finally
				{
					conn.Close();
				}
			}

			return;
		}

		public static List<DefectCategory> SelectRecords()
		{
			// With no filters, Strict false and 削除 left at -1, every row is returned, including
			// rows flagged 削除.
			return SelectRecords(0, "", "", false);
		}

		/// <summary>
		/// Strict defaults to true here, so a call such as SelectRecords(0, code) matches the code
		/// without wildcards being added around it.
		/// </summary>
		public static List<DefectCategory> SelectRecords(int ID = 0, string Key = "", string Value = "", bool Strict = true)
		{
			return SelectRecords(ID, Strict, Key, Value);
		}

		public static List<DefectCategory> SelectRecords(int ID = 0, bool Strict = false, string 不良区分CD = "", string 不良区分 = "", int 削除 = -1)
		{
			List<DefectCategory> reocrds = new List<DefectCategory>();

			using (SqlCeConnection conn = new SqlCeConnection(LocalDbConfig.ConnectionString))
			{
				try
				{
					List<SqlCeParameter> prms = new List<SqlCeParameter>();
					StringBuilder sb = new StringBuilder();
					sb.Append("select m不良区分.ID, 不良区分CD, 不良区分,");
					sb.Append("m不良区分.登録者CD, m担当者.担当者 as 登録者,");
					sb.Append("m不良区分.登録日, m不良区分.更新日, m不良区分.削除 ");
					sb.Append("from mtbl不良区分 m不良区分 ");
					// The left join keeps categories whose 登録者CD has no 担当者 row, and 登録者 is then
					// null, which string.Format turns into "".
					sb.Append("left join mtbl担当者 m担当者 on m不良区分.登録者CD = m担当者.担当者CD ");
					// An ID of 0 or below adds no ID condition, and each condition is preceded by
					// whatever LocalDbConfig.ConcatWhereAnd returns for the builder so far.
					if (ID > 0)
					{
						sb.Append(LocalDbConfig.ConcatWhereAnd(sb));
						sb.Append(string.Format("m不良区分.ID={0} ", ID));
					}
					if (string.IsNullOrEmpty(不良区分CD) != true)
					{
						sb.Append(LocalDbConfig.ConcatWhereAnd(sb));
						sb.Append("不良区分CD like @code ");
						// Example: non-strict "A1" becomes "%A1%" and matches any code containing
						// A1, while strict "A%1" becomes "A1" and matches only that code.
						prms.Add(new SqlCeParameter("@code", Strict ? 不良区分CD.Replace("%", "") : string.Format("%{0}%", 不良区分CD)));
					}
					if (string.IsNullOrEmpty(不良区分) != true)
					{
						sb.Append(LocalDbConfig.ConcatWhereAnd(sb));
						sb.Append("不良区分 like @name ");
						prms.Add(new SqlCeParameter("@name", Strict ? 不良区分.Replace("%", "") : string.Format("%{0}%", 不良区分)));
					}
					// The default of -1 turns this filter off, and 0 or 1 is compared with the bit
					// column.
					if (削除 > -1)
					{
						sb.Append(LocalDbConfig.ConcatWhereAnd(sb));
						sb.Append(string.Format("m不良区分.削除={0} ", 削除));
					}
					sb.Append("order by 不良区分CD");

					SqlCeCommand cmd = new SqlCeCommand()
					{
						Connection = conn,
						CommandText = Strict ? sb.Replace("%", "").ToString() : sb.ToString()
					};
					cmd.Parameters.AddRange(prms.ToArray());

					conn.Open();
					SqlCeDataReader dr = cmd.ExecuteReader();
					while (dr.Read())
					{
						// These casts depend on the not null columns declared in CreateTable.
						DefectCategory rec = new DefectCategory((int)dr["ID"]);
						rec.不良区分CD = string.Format("{0}", dr["不良区分CD"]);
						rec.不良区分 = string.Format("{0}", dr["不良区分"]);
						rec.登録者CD = string.Format("{0}", dr["登録者CD"]);
						rec.登録者 = string.Format("{0}", dr["登録者"]);
						rec.登録日 = (DateTime)dr["登録日"];
						rec.更新日 = (DateTime)dr["更新日"];
						rec.削除 = (bool)dr["削除"];
						reocrds.Add(rec);
					}
					dr.Close();
				}
				catch (SqlCeException ex)
				{
					// The exception is logged but not rethrown, so the caller gets the rows read
					// so far, which may be none.
					Common2.LoggedMessage(ex);
				}
				finally
				{
					conn.Close();
				}
			}

			return reocrds;
		}

		public static bool InsertRecords(List<DefectCategory> Reocrds)
		{
			bool result = true;

			// An empty list opens no connection and returns true.
			if (Reocrds.Count > 0)
			{
				using (SqlCeConnection conn = new SqlCeConnection(LocalDbConfig.ConnectionString))
				{
					conn.Open();
					// Every insert in the batch shares this transaction, so one failure rolls back
					// all of them.
					SqlCeTransaction tran = conn.BeginTransaction();
					try
					{
						SqlCeCommand cmd = new SqlCeCommand();
						cmd.Connection = conn;
						cmd.Transaction = tran;

						foreach (var rec in Reocrds)
						{
							StringBuilder sb = new StringBuilder();
							sb.Append("insert into mtbl不良区分 (不良区分CD,不良区分,登録者CD) values (");
							sb.Append("@code, ");
							sb.Append("@name, ");
							sb.Append("@user ");
							sb.Append(") ");

							cmd.CommandText = sb.ToString();
							// The same command object is reused for each record, so the previous
							// record's parameters are cleared first.
							cmd.Parameters.Clear();
							cmd.Parameters.AddWithValue("@code", rec.不良区分CD ?? "");
							cmd.Parameters.AddWithValue("@name", rec.不良区分 ?? "");
							cmd.Parameters.AddWithValue("@user", rec.登録者CD ?? "");
							cmd.ExecuteNonQuery();
						}
						// コミット
						tran.Commit();
					}
					catch (SqlCeException ex)
					{
						// ロールバック
						tran.Rollback();
						Common2.LoggedMessage(ex);
						// Because the next line throws, the method returns true whenever it
						// returns at all.
						result = false;
						throw new SimMesException(MesCodes.DBAccessError);
					}
					finally
					{
						conn.Close();
					}
				}
			}

			return result;
		}

		public static bool UpdateRecords(List<DefectCategory> Records)
		{
			bool result = true;

			if (Records.Count > 0)
			{
				using (SqlCeConnection conn = new SqlCeConnection(LocalDbConfig.ConnectionString))
				{
					conn.Open();
					SqlCeTransaction tran = conn.BeginTransaction();
					try
					{
						SqlCeCommand cmd = new SqlCeCommand();
						cmd.Connection = conn;
						cmd.Transaction = tran;

						foreach (var rec in Records)
						{
							StringBuilder sb = new StringBuilder();
							sb.Append("update mtbl不良区分 set ");
							sb.Append("不良区分CD=@code, ");
							sb.Append("不良区分=@name, ");
							// 登録者CD and 登録日 are left unchanged, and 更新日 is set to the server time.
							sb.Append("更新日=getdate(), ");
							// The flag is written into the SQL as the number that
							// Common2.BoolToInt returns.
							sb.Append(string.Format("削除={0} ", Common2.BoolToInt(rec.削除)));
							// Rows are matched by ID, so the code column itself can be changed by
							// this update.
							sb.Append(string.Format("where ID={0}", rec.ID));

							cmd.CommandText = sb.ToString();
							cmd.Parameters.Clear();
							cmd.Parameters.AddWithValue("@code", rec.不良区分CD ?? "");
							cmd.Parameters.AddWithValue("@name", rec.不良区分 ?? "");
							cmd.ExecuteNonQuery();
						}
						// コミット
						tran.Commit();
					}
					catch (SqlCeException ex)
					{
						// ロールバック
						tran.Rollback();
						Common2.LoggedMessage(ex);
						result = false;
						throw new SimMesException(MesCodes.DBAccessError);
					}
					finally
					{
						conn.Close();
					}
				}
			}

			return result;
		}

		public static bool DeleteRecords(List<DefectCategory> Records)
		{
			bool result = true;

			if (Records.Count > 0)
			{
				using (SqlCeConnection conn = new SqlCeConnection(LocalDbConfig.ConnectionString))
				{
					conn.Open();
					SqlCeTransaction tran = conn.BeginTransaction();
					try
					{
						SqlCeCommand cmd = new SqlCeCommand();
						cmd.Connection = conn;
						cmd.Transaction = tran;

						foreach (var rec in Records)
						{
							// The row is removed from the table rather than having 削除 set, and
							// ValidateDelete is the dependency check for such rows.
							cmd.CommandText = string.Format("delete from mtbl不良区分 where ID={0}", rec.ID);
							cmd.ExecuteNonQuery();
						}
						// コミット
						tran.Commit();
					}
					catch (SqlCeException ex)
					{
						// ロールバック
						tran.Rollback();
						Common2.LoggedMessage(ex);
						result = false;
						throw new SimMesException(MesCodes.DBAccessError);
					}
					finally
					{
						conn.Close();
					}
				}
			}

			return result;
		}

		public static bool ValidateInsert(List<DefectCategory> Records)
		{
			bool result = true;

			if (Records.Count > 0)
			{
				// SelectRecords(int, string) is used here with Strict true, so rec.Key is matched
				// exactly, and any existing row, even one flagged 削除, raises DbcExistCode.
				foreach (var rec in Records)
				{
					//重複チェック
					if (SelectRecords(0, rec.Key).Count > 0)
					{
						throw new SimMesException(MesCodes.DbcExistCode);
					}
				}
			}

			return result;
		}

		public static bool ValidateUpdate(List<DefectCategory> Records)
		{
			bool result = true;

			if (Records.Count > 0)
			{
				// Exactly one row must match rec.Key exactly, and zero rows or more than one raise
				// DbcUnSpecifiedCode.
				foreach (var rec in Records)
				{
					//コードで指定したデータであること
					if (SelectRecords(0, rec.Key).Count != 1)
					{
						throw new SimMesException(MesCodes.DbcUnSpecifiedCode);
					}
				}
			}

			return result;
		}

		public static bool ValidateDelete(List<DefectCategory> Records)
		{
			bool result = true;

			if (Records.Count > 0)
			{
				// ServiceReportTable is queried in strict mode with rec.Key among its filters, and
				// any matching row blocks the delete with RecordDependencyError.
				foreach (var rec in Records)
				{
					//不良区分実績テーブルにあるか
					if (ServiceReportTable.SelectRecords(0, true, "", "", "", "", "", "", rec.Key, "", "", "", "", "", "", "", "", "", "", "", "", -1, 0, null, false).Count > 0)
					{
						throw new SimMesException(MesCodes.RecordDependencyError);
					}
				}
			}

			return result;
		}
	}
}
