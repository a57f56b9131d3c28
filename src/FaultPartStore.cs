/*
 * Reads and writes the fault-part master table mtbl故障部品 in the local SQL Server Compact database,
 * converting between rows and FaultPart objects. Every method uses its own short-lived connection.
 * Inserts, updates and deletes each run a whole list inside one transaction and turn database
 * errors into a logged SimMesException. Selects log errors and return whatever rows were read.
 * Validation methods are separate and must be called before the corresponding write.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlServerCe;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using static ServiceInfoClient.SimMes;

namespace ServiceInfoClient {
	public class FaultPartStore {
		public const int KeyLength = 4;
		/// <summary>
		/// Part names get 50 characters; codes and registrant codes use KeyLength.
		/// </summary>
		public const int ValueLength = 50;

		/// <summary>
		/// Creates the table with a unique code column and defaults for the registrant code, dates
		/// and deletion flag. Errors are logged and raised as SimMesException.
		/// </summary>
		public static void CreateTable() {
			using (var connection = new SqlCeConnection(LocalDbConfig.ConnectionString)) {
				try {
					StringBuilder sb = new StringBuilder();
					sb.Append("create table mtbl故障部品 ");
					sb.Append("(");
					sb.Append(" ID int IDENTITY not null primary key,");
					sb.Append(string.Format("故障部品CD nvarchar({0}) not null unique,", KeyLength));
					sb.Append(string.Format("故障部品 nvarchar({0}) not null,", ValueLength));
					sb.Append(string.Format("登録者CD nvarchar({0}) not null default '9999',", KeyLength));
					sb.Append(" 登録日 datetime not null default getdate(),");
					sb.Append(" 更新日 datetime not null default getdate(),");
					sb.Append(" 削除 bit not null default 0");
					sb.Append(")");
					SqlCeCommand command = new SqlCeCommand(sb.ToString(), connection);
					connection.Open();
					command.ExecuteNonQuery();
				} catch (SqlCeException e) {
					Common2.LoggedMessage(e);
					throw new SimMesException(MesCodes.DBAccessError);
				} finally {
					connection.Close();
				}
			}
		}

		/// <summary>
		/// Passes no filters and leaves the deletion flag unfiltered (-1), so deleted rows are
		/// included, ordered by code.
		/// </summary>
		public static List<FaultPart> SelectRecords() {
			return FaultPartStore.SelectRecords(0, "", "", false);
		}

		public static List<FaultPart> SelectRecords(int ID = 0, string Key = "", string Value = "", bool Strict = true) {
			return FaultPartStore.SelectRecords(ID, Strict, Key, Value, -1);
		}

		/// <summary>
		/// ID filters only when above 0, and text filters only when non-empty. The deletion filter
		/// applies for 0 or 1. Non-strict mode turns "B" into "%B%" for a contains match, while
		/// strict mode removes % and matches the whole value.
		/// </summary>
		public static List<FaultPart> SelectRecords(int ID = 0, bool Strict = false, string 故障部品CD = "", string 故障部品 = "", int 削除 = -1) {
			List<FaultPart> list = new List<FaultPart>();
			using (var connection = new SqlCeConnection(LocalDbConfig.ConnectionString)) {
				try {
					StringBuilder sb = new StringBuilder();
					sb.Append("select m故障部品.ID, 故障部品CD, 故障部品,");
					sb.Append("m故障部品.登録者CD, m担当者.担当者 as 登録者,");
					sb.Append("m故障部品.登録日, m故障部品.更新日, m故障部品.削除 ");
					sb.Append("from mtbl故障部品 m故障部品 ");
					// With a left join, a registrant code missing from mtbl担当者 still returns the
					// row, with 登録者 as DBNull. Formatting with {0} below turns that into an empty
					// string.
					sb.Append("left join mtbl担当者 m担当者 on m故障部品.登録者CD = m担当者.担当者CD ");
					if (ID > 0) {
						sb.Append(LocalDbConfig.ConcatWhereAnd(sb));
						sb.Append(string.Format("m故障部品.ID={0} ", ID));
					}
					if (!string.IsNullOrEmpty(故障部品CD)) {
						sb.Append(LocalDbConfig.ConcatWhereAnd(sb));
						sb.Append("故障部品CD like @code ");
					}
					if (!string.IsNullOrEmpty(故障部品)) {
						sb.Append(LocalDbConfig.ConcatWhereAnd(sb));
						sb.Append("故障部品 like @name ");
					}
					if (削除 > -1) {
						sb.Append(LocalDbConfig.ConcatWhereAnd(sb));
						sb.Append(string.Format("m故障部品.削除={0} ", 削除));
					}
					sb.Append("order by 故障部品CD");
					connection.Open();
					SqlCeCommand command = new SqlCeCommand { Connection = connection };
					command.CommandText = sb.ToString();
					// These parameters mirror the conditions appended above; a placeholder without
					// its parameter would make the command fail.
					if (!string.IsNullOrEmpty(故障部品CD)) {
						command.Parameters.AddWithValue("@code", Strict ? 故障部品CD.Replace("%", "") : "%" + 故障部品CD + "%");
					}
					if (!string.IsNullOrEmpty(故障部品)) {
						command.Parameters.AddWithValue("@name", Strict ? 故障部品.Replace("%", "") : "%" + 故障部品 + "%");
					}

					using (SqlCeDataReader reader = command.ExecuteReader()) {
						while (reader.Read()) {
							FaultPart data = new FaultPart((int)reader["ID"]);
							data.故障部品CD = string.Format("{0}", reader["故障部品CD"]);
							data.故障部品 = string.Format("{0}", reader["故障部品"]);
							data.登録者CD = string.Format("{0}", reader["登録者CD"]);
							data.登録者 = string.Format("{0}", reader["登録者"]);
							data.登録日 = (DateTime)reader["登録日"];
							data.更新日 = (DateTime)reader["更新日"];
							data.削除 = (bool)reader["削除"];
							list.Add(data);
						}
					}
				} catch (SqlCeException e) {
					Common2.LoggedMessage(e);
				} finally {
					connection.Close();
				}
			}
			return list;
		}

		/// <summary>
		/// Records must not be null; an empty list returns true without opening a connection.
		/// Otherwise either all inserts commit or all roll back, and the failure is rethrown as
		/// SimMesException.
		/// </summary>
		public static bool InsertRecords(List<FaultPart> Records) {
			bool status = true;
			if (Records.Count > 0) {
				using (var connection = new SqlCeConnection(LocalDbConfig.ConnectionString)) {
					connection.Open();
					var transaction = connection.BeginTransaction();
					try {
						var command = new SqlCeCommand();
						command.Connection = connection;
						command.Transaction = transaction;
						foreach (FaultPart data in Records) {
							StringBuilder sb = new StringBuilder();
							sb.Append("insert into mtbl故障部品 (故障部品CD,故障部品,登録者CD) values (");
							sb.Append("@code, ");
							sb.Append("@name, ");
							sb.Append("@registrant ");
							sb.Append(") ");
							command.CommandText = sb.ToString();
							// Clearing is required because the same command and parameter names
							// are reused for every record.
							command.Parameters.Clear();
							command.Parameters.AddWithValue("@code", data.故障部品CD ?? string.Empty);
							command.Parameters.AddWithValue("@name", data.故障部品 ?? string.Empty);
							command.Parameters.AddWithValue("@registrant", data.登録者CD ?? string.Empty);
							command.ExecuteNonQuery();
						}
						transaction.Commit();
					} catch (SqlCeException e) {
						transaction.Rollback();
						Common2.LoggedMessage(e);
						status = false;
						throw new SimMesException(MesCodes.DBAccessError);
					} finally {
						connection.Close();
					}
				}
			}
			return status;
		}

		/// <summary>
		/// Rows are matched by ID. Only the name, update date and deletion flag are written; the
		/// code and the registrant code keep their stored values. Null names are stored as empty
		/// strings.
		/// </summary>
		public static bool UpdateRecords(List<FaultPart> Records) {
			bool status = true;
			if (Records.Count > 0) {
				using (var connection = new SqlCeConnection(LocalDbConfig.ConnectionString)) {
					connection.Open();
					var transaction = connection.BeginTransaction();
					try {
						var command = new SqlCeCommand();
						command.Connection = connection;
						command.Transaction = transaction;
						foreach (FaultPart data in Records) {
							StringBuilder sb = new StringBuilder();
							sb.Append("update mtbl故障部品 set ");
							sb.Append("故障部品=@name, ");
							sb.Append("更新日=getdate(), ");
							sb.Append(string.Format("削除={0} ", Common2.BoolToInt(data.削除)));
							sb.Append(string.Format("where ID={0}; ", data.ID));
							command.CommandText = sb.ToString();
							command.Parameters.Clear();
							command.Parameters.AddWithValue("@name", data.故障部品 ?? string.Empty);
							command.ExecuteNonQuery();
						}
						transaction.Commit();
					} catch (SqlCeException e) {
						transaction.Rollback();
						Common2.LoggedMessage(e);
						status = false;
						throw new SimMesException(MesCodes.DBAccessError);
					} finally {
						connection.Close();
					}
				}
			}
			return status;
		}

		/// <summary>
		/// Deletes the rows by ID in one transaction, with rollback and SimMesException on failure.
		/// </summary>
		public static bool DeleteRecords(List<FaultPart> Records) {
			bool status = true;
			if (Records.Count > 0) {
				using (var connection = new SqlCeConnection(LocalDbConfig.ConnectionString)) {
					connection.Open();
					var transaction = connection.BeginTransaction();
					try {
						var command = new SqlCeCommand();
						command.Connection = connection;
						command.Transaction = transaction;
						foreach (FaultPart data in Records) {
							command.CommandText = string.Format("delete from mtbl故障部品 where ID={0};", data.ID);
							command.ExecuteNonQuery();
						}
						transaction.Commit();
					} catch (SqlCeException e) {
						transaction.Rollback();
						Common2.LoggedMessage(e);
						status = false;
						throw new SimMesException(MesCodes.DBAccessError);
					} finally {
						connection.Close();
					}
				}
			}
			return status;
		}

		/// <summary>
		/// A record whose code already exists in the table throws DbcExistCode. An empty code
		/// applies no filter, so it throws whenever any row exists.
		/// </summary>
		public static bool ValidateInsert(List<FaultPart> Records) {
			bool status = true;
			if (Records.Count > 0) {
				foreach (FaultPart data in Records) {
					List<FaultPart> existsThisname = FaultPartStore.SelectRecords(0, data.Key, "", true);
					if (existsThisname.Count > 0) {
						throw new SimMesException(MesCodes.DbcExistCode);
					}
				}
			}
			return status;
		}

		/// <summary>
		/// Each code must match exactly one row, otherwise DbcUnSpecifiedCode is thrown.
		/// </summary>
		public static bool ValidateUpdate(List<FaultPart> Records) {
			bool status = true;
			if (Records.Count > 0) {
				foreach (FaultPart data in Records) {
					List<FaultPart> existsThisname = FaultPartStore.SelectRecords(0, data.Key, "", true);
					if (existsThisname.Count != 1) {
						throw new SimMesException(MesCodes.DbcUnSpecifiedCode);
					}
				}
			}
			return status;
		}

		/// <summary>
		/// Throws RecordDependencyError when ServiceReportTable.SelectRecords returns any row with
		/// this record's code passed as its eleventh argument.
		/// </summary>
		public static bool ValidateDelete(List<FaultPart> Records) {
			bool status = true;
			if (Records.Count > 0) {
				foreach (FaultPart data in Records) {
					var matchList = ServiceReportTable.SelectRecords(0, true, "", "", "", "", "", "", "", "", data.Key, "", "", "", "", "", "", "", "", "", "", -1, 0, null, false);
					if (matchList.Count > 0) {
						throw new SimMesException(MesCodes.RecordDependencyError);
					}
				}
			}
			return status;
		}
	}
}
