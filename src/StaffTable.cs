/*
 * Creates and reads the local SQL Server Compact staff table, and writes lists of StaffRecord to
 * it. SelectRecords builds a query from whichever filters are set and joins the department table
 * to get the department name. Insert, update and delete each wrap a whole list in one transaction,
 * so the list is stored entirely or not at all. The Validate methods query this table and others,
 * and throw SimMesException to stop a write that would duplicate a code, touch the administrator
 * code '9999' or leave dependent rows behind.
 */
using static ServiceInfoClient.SimMes;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SqlServerCe;
using System.Text;
using System.Linq;

namespace ServiceInfoClient {
	public class StaffTable {
		#region テーブル定義
		/// <summary>
		/// The seeded codes '9999' and '0000' fill the four-character code width exactly.
		/// </summary>
		public const int KeyLength = 4;
		public const int ValueLength = 20;
		/// <summary>
		/// Creates the table and seeds the administrator ('9999') and demo ('0000') staff rows. Any
		/// database error is logged and rethrown as DBAccessError, so calling this when the table
		/// already exists throws.
		/// </summary>
		public static void CreateTable() {
			using(SqlCeConnection conn = new SqlCeConnection(LocalDbConfig.ConnectionString)) {
				try {
					StringBuilder sb = new StringBuilder();
					sb.Append($"create table mtbl担当者 ");
					sb.Append($"(");
					sb.Append($" ID int IDENTITY not null primary key,");
					sb.Append($"担当者CD nvarchar({KeyLength}) not null unique,");
					sb.Append($"担当者 nvarchar({ValueLength}) not null,");
					sb.Append($"部署CD nvarchar({KeyLength}) not null default 9999,");
					sb.Append($"登録者CD nvarchar({KeyLength}) not null default '9999',");
					sb.Append($" 登録日 datetime not null default getdate(),");
					sb.Append($" 更新日 datetime not null default getdate(),");
					sb.Append($" 削除 bit not null default 0");
					sb.Append($")");
					DbCommand cmnd = new SqlCeCommand(sb.ToString(), conn);
					conn.Open();
					cmnd.ExecuteNonQuery();
					cmnd.CommandText =
						$"insert into mtbl担当者 (担当者CD,担当者) values ('9999','Administrator')";
					cmnd.ExecuteNonQuery();
					cmnd.CommandText =
						$"insert into mtbl担当者 (担当者CD,担当者) values ('0000','demo')";
					cmnd.ExecuteNonQuery();
				} catch(SqlCeException e) {
					Common2.LoggedMessage(e);
					throw new SimMesException(MesCodes.DBAccessError);
				} finally { conn.Close(); }
			}
		}
		#endregion

		#region データ操作
		/// <summary>
		/// No filters are set, so every row is returned ordered by code, including rows flagged as
		/// deleted.
		/// </summary>
		public static List<StaffRecord> SelectRecords() => SelectRecords(0, "", "", false);
		/// <summary>
		/// Key maps to the staff code and Value to the name. Strict defaults to true here, so a
		/// code lookup matches the whole value rather than a substring, and the deletion flag is
		/// not filtered.
		/// </summary>
		public static List<StaffRecord> SelectRecords(int ID = 0, string Key = "", string Value = "",
			bool Strict = true) => SelectRecords(ID, Strict, Key, Value, "", "", -1);

		/// <summary>
		/// Each non-empty text filter adds a LIKE condition bound as a parameter. With Strict, any
		/// % is removed from the value; otherwise the value is wrapped in %, so code "12" becomes
		/// "%12%". ID filters only when above 0, and 削除 filters only when it is 0 or more, so -1
		/// means either state.
		/// </summary>
		public static List<StaffRecord> SelectRecords(int ID = 0, bool Strict = false, string 担当者CD = "",
			string 担当者 = "", string 部署CD = "", string 部署 = "", int 削除 = -1) {
			List<StaffRecord> Records = new List<StaffRecord>();
			List<SqlCeParameter> parameters = new List<SqlCeParameter>();
			string pattern(string v) => Strict ? v.Replace("%", "") : $"%{v}%";

			using(SqlCeConnection conn = new SqlCeConnection(LocalDbConfig.ConnectionString)) {
				try {
					StringBuilder sb = new StringBuilder();
					sb.Append("select m担当者.ID, m担当者.担当者CD, 担当者, m担当者.部署CD, 部署, ");
					sb.Append("m担当者.登録日, m担当者.更新日, m担当者.削除 ");
					sb.Append("from mtbl担当者 m担当者 ");
					sb.Append("left join mtbl部署 m部署 on m担当者.部署CD = m部署.部署CD ");
					if(ID > 0) {
						// The ConcatWhereAnd result goes before every condition, whichever filters
						// are set.
						sb.Append(LocalDbConfig.ConcatWhereAnd(sb));
						sb.Append($"m担当者.ID={ID} ");
					}
					if(!string.IsNullOrEmpty(担当者CD)) {
						sb.Append(LocalDbConfig.ConcatWhereAnd(sb));
						sb.Append("m担当者.担当者CD like @cd ");
						parameters.Add(new SqlCeParameter("@cd", pattern(担当者CD)));
					}
					if(!string.IsNullOrEmpty(担当者)) {
						sb.Append(LocalDbConfig.ConcatWhereAnd(sb));
						sb.Append("m担当者.担当者 like @name ");
						parameters.Add(new SqlCeParameter("@name", pattern(担当者)));
					}
					if(!string.IsNullOrEmpty(部署CD)) {
						sb.Append(LocalDbConfig.ConcatWhereAnd(sb));
						sb.Append("m担当者.部署CD like @deptcd ");
						parameters.Add(new SqlCeParameter("@deptcd", pattern(部署CD)));
					}
					if(!string.IsNullOrEmpty(部署)) {
						sb.Append(LocalDbConfig.ConcatWhereAnd(sb));
						sb.Append("m部署.部署 like @dept ");
						parameters.Add(new SqlCeParameter("@dept", pattern(部署)));
					}
					if(削除 > -1) {
						sb.Append(LocalDbConfig.ConcatWhereAnd(sb));
						sb.Append($"m担当者.削除={削除} ");
					}
					sb.Append("order by m担当者.担当者CD");
					SqlCeCommand cmnd = new SqlCeCommand { Connection = conn, CommandText = Strict ? sb.Replace("%", "").ToString() : sb.ToString() };
					foreach(var parameter in parameters) {
						cmnd.Parameters.Add(parameter);
					}
					conn.Open();
					using(SqlCeDataReader reader = cmnd.ExecuteReader()) {
						while(reader.Read()) {
							StaffRecord record = new StaffRecord((int)reader["ID"]);
							record.担当者CD = $"{reader["担当者CD"]}";
							record.担当者 = $"{reader["担当者"]}";
							record.部署CD = $"{reader["部署CD"]}";
							// The left join leaves 部署 null when no department row matches, and
							// formatting DBNull gives an empty string.
							record.部署 = $"{reader["部署"]}";
							record.登録日 = (DateTime)reader["登録日"];
							record.更新日 = (DateTime)reader["更新日"];
							record.削除 = (bool)reader["削除"];
							Records.Add(record);
						}
					}
				} catch(SqlCeException e) {
					// Read errors are only logged, so the caller gets the rows read so far,
					// possibly none, instead of an exception.
					Common2.LoggedMessage(e);
				} finally { conn.Close(); }
			}
			return Records;
		}
		/// <summary>
		/// Inserts every record in one transaction, and the registration and update dates come from
		/// the column defaults. An empty list returns true without opening a connection. Any
		/// database error rolls back the whole list and is rethrown as DBAccessError, so a normal
		/// return is always true.
		/// </summary>
		public static bool InsertRecords(List<StaffRecord> Records) {
			bool result = true;
			if(Records.Count > 0) {
				using(SqlCeConnection conn = new SqlCeConnection(LocalDbConfig.ConnectionString)) {
					conn.Open();
					SqlCeTransaction trans = conn.BeginTransaction();
					try {
						SqlCeCommand cmnd = new SqlCeCommand();
						cmnd.Connection = conn;
						cmnd.Transaction = trans;
						foreach(var record in Records) {
							cmnd.CommandText = "insert into mtbl担当者 (担当者CD,担当者,部署CD,登録者CD) values (@cd,@name,@deptcd,@regcd);";
							cmnd.Parameters.Clear();
							// Null fields are sent as empty strings so the not-null columns
							// receive a value.
							cmnd.Parameters.AddWithValue("@cd", record.担当者CD ?? "");
							cmnd.Parameters.AddWithValue("@name", record.担当者 ?? "");
							cmnd.Parameters.AddWithValue("@deptcd", record.部署CD ?? "");
							cmnd.Parameters.AddWithValue("@regcd", record.登録者CD ?? "");
							cmnd.ExecuteNonQuery();
						}
						trans.Commit();
					} catch(SqlCeException e) {
						trans.Rollback();
						Common2.LoggedMessage(e);
						result = false;
						throw new SimMesException(MesCodes.DBAccessError);
					} finally { conn.Close(); }
				}
			}
			return result;
		}
		/// <summary>
		/// Rewrites the code, name, department and deletion flag of the row with the same ID, and
		/// stamps 更新日 with the database time. The registrant and registration date keep their
		/// stored values. Errors roll back all records and throw, as in InsertRecords.
		/// </summary>
		public static bool UpdateRecords(List<StaffRecord> Records) {
			bool result = true;
			if(Records.Count > 0) {
				using(SqlCeConnection conn = new SqlCeConnection(LocalDbConfig.ConnectionString)) {
					conn.Open();
					SqlCeTransaction trans = conn.BeginTransaction();
					try {
						SqlCeCommand cmnd = new SqlCeCommand();
						cmnd.Connection = conn;
						cmnd.Transaction = trans;
						foreach(var record in Records) {
							StringBuilder sb = new StringBuilder();
							sb.Append("update mtbl担当者 set ");
							sb.Append("担当者CD=@cd, ");
							sb.Append("担当者=@name, ");
							sb.Append("部署CD=@deptcd, ");
							sb.Append($"更新日=getdate(), ");
							sb.Append($"削除={Common2.BoolToInt(record.削除)} ");
							sb.Append($"where ID={record.ID}");
							cmnd.CommandText = sb.ToString();
							cmnd.Parameters.Clear();
							cmnd.Parameters.AddWithValue("@cd", record.担当者CD ?? "");
							cmnd.Parameters.AddWithValue("@name", record.担当者 ?? "");
							cmnd.Parameters.AddWithValue("@deptcd", record.部署CD ?? "");
							cmnd.ExecuteNonQuery();
						}
						trans.Commit();
					} catch(SqlCeException e) {
						trans.Rollback();
						Common2.LoggedMessage(e);
						result = false;
						throw new SimMesException(MesCodes.DBAccessError);
					} finally { conn.Close(); }
				}
			}
			return result;
		}
		/// <summary>
		/// Removes each row by ID inside one transaction, rather than setting the 削除 flag.
		/// </summary>
		public static bool DeleteRecords(List<StaffRecord> Records) {
			bool result = true;
			if(Records.Count > 0) {
				using(SqlCeConnection conn = new SqlCeConnection(LocalDbConfig.ConnectionString)) {
					conn.Open();
					SqlCeTransaction trans = conn.BeginTransaction();
					try {
						SqlCeCommand cmnd = new SqlCeCommand();
						cmnd.Connection = conn;
						cmnd.Transaction = trans;
						foreach(var record in Records) {
							cmnd.CommandText = $"delete from mtbl担当者 where ID={record.ID};";
							cmnd.ExecuteNonQuery();
						}
						trans.Commit();
					} catch(SqlCeException e) {
						trans.Rollback();
						Common2.LoggedMessage(e);
						result = false;
						throw new SimMesException(MesCodes.DBAccessError);
					} finally { conn.Close(); }
				}
			}
			return result;
		}
		#endregion

		#region 検証
		/// <summary>
		/// Throws DbcExistCode if any record's code is already stored. The two-argument call
		/// resolves to the Key/Value overload with Strict true, so it is a whole-value match that
		/// also counts rows flagged as deleted.
		/// </summary>
		public static bool ValidateInsert(List<StaffRecord> Records) {
			bool result = true;
			if(Records.Count > 0) {
				foreach(StaffRecord record in Records) {
					var hits = SelectRecords(0, record.Key);
					if(hits.Count > 0) {
						throw new SimMesException(MesCodes.DbcExistCode);
					}
				}
			}
			return result;
		}
		/// <summary>
		/// Rejects the administrator code '9999' before any query runs. Each code must then match
		/// exactly one stored row, otherwise DbcUnSpecifiedCode is thrown.
		/// </summary>
		public static bool ValidateUpdate(List<StaffRecord> Records) {
			bool result = true;
			if(Records.Count > 0) {
				foreach(StaffRecord record in Records) {
					if(record.Key == "9999") {
						throw new SimMesException(MesCodes.RecordSystemCodeError);
					}
					var hits = SelectRecords(0, record.Key);
					if(hits.Count != 1) {
						throw new SimMesException(MesCodes.DbcUnSpecifiedCode);
					}
				}
			}
			return result;
		}
		/// <summary>
		/// Besides refusing '9999', blocks the delete while any service info, estimate or service
		/// report row is returned for the staff code, and throws RecordDependencyError on the first
		/// such hit.
		/// </summary>
		public static bool ValidateDelete(List<StaffRecord> Records) {
			bool result = true;
			if(Records.Count > 0) {
				foreach(StaffRecord record in Records) {
					if(record.Key == "9999") {
						throw new SimMesException(MesCodes.RecordSystemCodeError);
					}
					var hits1 = ServiceInfoRepository.SelectRecords(0, true, "", "", record.Key);
					if(hits1.Count > 0) {
						throw new SimMesException(MesCodes.RecordDependencyError);
					}
					var hits2 = EstimateRepository.SelectRecords(0, true, "", "", record.Key);
					if(hits2.Count > 0) {
						throw new SimMesException(MesCodes.RecordDependencyError);
					}
					var hits3 = ServiceReportTable.SelectRecords(0, true, "", "", record.Key);
					if(hits3.Count > 0) {
						throw new SimMesException(MesCodes.RecordDependencyError);
					}
				}
			}
			return result;
		}
		#endregion
	}
}
