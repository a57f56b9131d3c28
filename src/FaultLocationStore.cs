/*
 * Reads and writes the fault-location master table mtbl故障部位 in the local SQL Server Compact
 * database, mapping rows to and from FaultLocation objects. Each method opens its own connection
 * from LocalDbConfig.ConnectionString and closes it before returning. Write methods handle a whole
 * list in one transaction, and they log database errors and rethrow them as SimMesException. Reads
 * log errors without throwing. The Validate methods are separate checks that throw on conflict;
 * the write methods do not call them, so they must be run before the matching write.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlServerCe;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using static ServiceInfoClient.SimMes;

namespace ServiceInfoClient {
	class FaultLocationStore {
		/// <summary>
		/// Column sizes that CreateTable uses; the registrant code column also uses KeyLength.
		/// </summary>
		public const int KeyLength = 4;
		public const int ValueLength = 20;

		/// <summary>
		/// Creates the table with an identity ID, a unique code and defaults for the registrant
		/// code, both dates and the deletion flag. Inserts therefore need only code, name and
		/// registrant. Any failure, such as a table that already exists, is logged and raised as
		/// SimMesException.
		/// </summary>
		public static void CreateTable() {
			using (var connection = new SqlCeConnection(LocalDbConfig.ConnectionString)) {
				try {
					StringBuilder sb = new StringBuilder();
					sb.Append("create table mtbl故障部位 ");
					sb.Append("(");
					sb.Append(" ID int IDENTITY not null primary key,");
					sb.Append(string.Format("故障部位CD nvarchar({0}) not null unique,", KeyLength));
					sb.Append(string.Format("故障部位 nvarchar({0}) not null,", ValueLength));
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
		/// Resolves to the four-argument overload with no filters and the deletion flag unfiltered,
		/// so every row comes back, including deleted ones.
		/// </summary>
		public static List<FaultLocation> SelectRecords() {
			return FaultLocationStore.SelectRecords(0, "", "", false);
		}

		public static List<FaultLocation> SelectRecords(int ID = 0, string Key = "", string Value = "", bool Strict = true) {
			return FaultLocationStore.SelectRecords(ID, Strict, Key, Value, -1);
		}

		/// <summary>
		/// Appends one condition for each supplied filter: ID when above 0, code and name when
		/// non-empty, and the deletion flag when 0 or above. In non-strict mode the text is wrapped
		/// in %, so "A1" becomes "%A1%" and matches anywhere. In strict mode % is stripped and the
		/// pattern is compared against the whole value.
		/// </summary>
		public static List<FaultLocation> SelectRecords(int ID = 0, bool Strict = false, string 故障部位CD = "", string 故障部位 = "", int 削除 = -1) {
			List<FaultLocation> list = new List<FaultLocation>();
			using (var connection = new SqlCeConnection(LocalDbConfig.ConnectionString)) {
				try {
					StringBuilder sb = new StringBuilder();
					sb.Append("select m故障部位.ID, 故障部位CD, 故障部位,");
					sb.Append("m故障部位.登録者CD, m担当者.担当者 as 登録者,");
					sb.Append("m故障部位.登録日, m故障部位.更新日, m故障部位.削除 ");
					sb.Append("from mtbl故障部位 m故障部位 ");
					// The left join keeps rows whose registrant has no staff entry; for those rows
					// 登録者 comes back as DBNull.
					sb.Append("left join mtbl担当者 m担当者 on m故障部位.登録者CD = m担当者.担当者CD ");
					if (ID > 0) {
						sb.Append(LocalDbConfig.ConcatWhereAnd(sb));
						sb.Append(string.Format("m故障部位.ID={0} ", ID));
					}
					if (!string.IsNullOrEmpty(故障部位CD)) {
						sb.Append(LocalDbConfig.ConcatWhereAnd(sb));
						sb.Append("故障部位CD like @code ");
					}
					if (!string.IsNullOrEmpty(故障部位)) {
						sb.Append(LocalDbConfig.ConcatWhereAnd(sb));
						sb.Append("故障部位 like @name ");
					}
					if (削除 > -1) {
						sb.Append(LocalDbConfig.ConcatWhereAnd(sb));
						sb.Append(string.Format("m故障部位.削除={0} ", 削除));
					}
					sb.Append("order by 故障部位CD");
					connection.Open();
					SqlCeCommand command = new SqlCeCommand { Connection = connection };
					command.CommandText = sb.ToString();
					// A parameter is added only when its condition was appended, which keeps the
					// placeholders and the parameter list in step.
					if (!string.IsNullOrEmpty(故障部位CD)) {
						command.Parameters.AddWithValue("@code", Strict ? 故障部位CD.Replace("%", "") : "%" + 故障部位CD + "%");
					}
					if (!string.IsNullOrEmpty(故障部位)) {
						command.Parameters.AddWithValue("@name", Strict ? 故障部位.Replace("%", "") : "%" + 故障部位 + "%");
					}

					using (SqlCeDataReader reader = command.ExecuteReader()) {
						while (reader.Read()) {
							FaultLocation data = new FaultLocation((int)reader["ID"]);
							// Formatting through {0} turns DBNull into an empty string.
							data.故障部位CD = string.Format("{0}", reader["故障部位CD"]);
							data.故障部位 = string.Format("{0}", reader["故障部位"]);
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
		/// Inserts all records in one transaction. On a SqlCeException every row is rolled back and
		/// a SimMesException is thrown. Records must not be null, and an empty list returns true
		/// without a connection. ID, dates and the deletion flag take the table defaults.
		/// </summary>
		public static bool InsertRecords(List<FaultLocation> Records) {
			bool status = true;
			if (Records.Count > 0) {
				using (var connection = new SqlCeConnection(LocalDbConfig.ConnectionString)) {
					connection.Open();
					var transaction = connection.BeginTransaction();
					try {
						var command = new SqlCeCommand();
						command.Connection = connection;
						command.Transaction = transaction;
						foreach (FaultLocation data in Records) {
							StringBuilder sb = new StringBuilder();
							sb.Append("insert into mtbl故障部位 (故障部位CD,故障部位,登録者CD) values(");
							sb.Append("@code,");
							sb.Append("@name,");
							sb.Append("@registrant");
							sb.Append(") ");
							command.CommandText = sb.ToString();
							// The single command is reused for each record, so the previous
							// parameters must be cleared before the same names are added again.
							command.Parameters.Clear();
							command.Parameters.AddWithValue("@code", data.故障部位CD ?? string.Empty);
							command.Parameters.AddWithValue("@name", data.故障部位 ?? string.Empty);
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
		/// Matches each row by ID and rewrites the name, registrant code and deletion flag, and
		/// sets 更新日 to the database time. The code is left unchanged. A record that still has the
		/// default ID of -1 matches no row and changes nothing.
		/// </summary>
		public static bool UpdateRecords(List<FaultLocation> Records) {
			bool status = true;
			if (Records.Count > 0) {
				using (var connection = new SqlCeConnection(LocalDbConfig.ConnectionString)) {
					connection.Open();
					var transaction = connection.BeginTransaction();
					try {
						var command = new SqlCeCommand();
						command.Connection = connection;
						command.Transaction = transaction;
						foreach (FaultLocation data in Records) {
							StringBuilder sb = new StringBuilder();
							sb.Append("update mtbl故障部位 set ");
							sb.Append("故障部位=@name, ");
							sb.Append("登録者CD=@registrant, ");
							sb.Append("更新日=getdate(), ");
							sb.Append(string.Format("削除={0} ", Common2.BoolToInt(data.削除)));
							sb.Append(string.Format("where ID={0}", data.ID));
							command.CommandText = sb.ToString();
							command.Parameters.Clear();
							command.Parameters.AddWithValue("@name", data.故障部位 ?? string.Empty);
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
		/// Removes rows physically by ID rather than setting 削除. Service-report references are not
		/// checked here.
		/// </summary>
		public static bool DeleteRecords(List<FaultLocation> Records) {
			bool status = true;
			if (Records.Count > 0) {
				using (var connection = new SqlCeConnection(LocalDbConfig.ConnectionString)) {
					connection.Open();
					var transaction = connection.BeginTransaction();
					try {
						var command = new SqlCeCommand();
						command.Connection = connection;
						command.Transaction = transaction;
						foreach (FaultLocation data in Records) {
							command.CommandText = string.Format("delete from mtbl故障部位 where ID={0}", data.ID);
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
		/// Throws DbcExistCode if any record's code is already stored, using a strict code lookup
		/// for each record. An empty code adds no filter, so the check throws whenever the table
		/// has any row.
		/// </summary>
		public static bool ValidateInsert(List<FaultLocation> Records) {
			bool status = true;
			if (Records.Count > 0) {
				foreach (FaultLocation data in Records) {
					List<FaultLocation> existsThisname = FaultLocationStore.SelectRecords(0, data.Key, "", true);
					if (existsThisname.Count > 0) {
						throw new SimMesException(MesCodes.DbcExistCode);
					}
				}
			}
			return status;
		}

		/// <summary>
		/// Each record's code must match exactly one stored row; zero or several throw
		/// DbcUnSpecifiedCode.
		/// </summary>
		public static bool ValidateUpdate(List<FaultLocation> Records) {
			bool status = true;
			if (Records.Count > 0) {
				foreach (FaultLocation data in Records) {
					List<FaultLocation> existsThisname = FaultLocationStore.SelectRecords(0, data.Key, "", true);
					if (existsThisname.Count != 1) {
						throw new SimMesException(MesCodes.DbcUnSpecifiedCode);
					}
				}
			}
			return status;
		}

		/// <summary>
		/// Throws RecordDependencyError when ServiceReportTable.SelectRecords returns any row with
		/// this record's code passed as its tenth argument.
		/// </summary>
		public static bool ValidateDelete(List<FaultLocation> Records) {
			bool status = true;
			if (Records.Count > 0) {
				foreach (FaultLocation data in Records) {
					var matchListBreakDown = ServiceReportTable.SelectRecords(0, true, "", "", "", "", "", "", "", data.Key, "", "", "", "", "", "", "", "", "", "", "", -1, 0, null, false);
					if (matchListBreakDown.Count > 0) {
						throw new SimMesException(MesCodes.RecordDependencyError);
					}
				}
			}
			return status;
		}
	}
}
