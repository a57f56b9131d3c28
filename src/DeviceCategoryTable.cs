/*
 * Reads and writes mtbl装置分類 rows in the local SQL Server Compact database. Each method opens and
 * closes its own connection from LocalDbConfig.ConnectionString. The SelectRecords overloads all
 * funnel into one query builder, which maps rows to DeviceCategory objects. Insert, update and
 * delete each run a whole list in one transaction, so one failing row undoes the batch. The
 * Validate methods check a list against stored data and throw SimMesException codes. They do not
 * call the writers, so the two must be called in turn.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlServerCe;
using System.Text;
namespace ServiceInfoClient
{
	//---------------------------------------------------------------------------------
	public class DeviceCategoryTable
	{
		//======Constant value definition======
		public const int KeyLength = 4;
		/// <summary>
		/// In CreateTable, KeyLength (4) sizes both the code column and 登録者CD, and ValueLength (20)
		/// sizes the name column.
		/// </summary>
		public const int ValueLength = 20;
        //---------------------------------------------------
        //各コードテーブル共通メソッド
		//---------------------------------------------------
		public static void CreateTable(){
            using (SqlCeConnection cnn = new SqlCeConnection(LocalDbConfig.ConnectionString)) {
                try{
                    // If the table already exists, ExecuteNonQuery fails, and that SqlCeException
                    // is logged and rethrown as DBAccessError. The unique code column makes the
                    // database refuse a second row with the same 装置分類CD. An insert that omits
                    // 登録者CD, the dates or 削除 gets '9999', getdate() and 0.
                    System.Text.StringBuilder sb = new System.Text.StringBuilder();
					sb.Append( "create table mtbl装置分類 " );
					sb.Append( "(" );
					sb.Append( " ID int IDENTITY not null primary key," );
					sb.Append( string.Format("装置分類CD nvarchar({0}) not null unique,", KeyLength));
					sb.Append( string.Format("装置分類 nvarchar({0}) not null,", ValueLength));
					sb.Append( string.Format("登録者CD nvarchar({0}) not null default '9999',", KeyLength));
					sb.Append( " 登録日 datetime not null default getdate()," );
					sb.Append( " 更新日 datetime not null default getdate()," );
					sb.Append( " 削除 bit not null default 0" );
					sb.Append( ")" );
					SqlCeCommand cmd = new SqlCeCommand(sb.ToString(),cnn);
					cnn.Open();
					cmd.ExecuteNonQuery();
                }catch(SqlCeException ex){
                    Common2.LoggedMessage(ex);
                    throw new SimMes.SimMesException(SimMes.MesCodes.DBAccessError);
                }finally{
                    cnn.Close();
                }
            }
		}
		//---------------------------------------------------
		public static List<DeviceCategory> SelectRecords(){
			// Passes ID 0 with empty code and name, so no filter is added, and the chain forwards
			// 削除 -1. Every row comes back, deleted ones included.
			return SelectRecords(0,"","",false);
		}
		//---------------------------------------------------
		public static List<DeviceCategory> SelectRecords(int ID=0, string Key="", string Value="", bool Strict=true){
			// Strict defaults to true here, unlike the main overload, and 削除 is fixed at -1.
			// ValidateInsert and ValidateUpdate reach this overload by calling it with (0, code).
			return SelectRecords(ID, Strict, Key, Value, -1);
		}
		//---------------------------------------------------
		public static List<DeviceCategory> SelectRecords(int ID=0, bool Strict=false, 
												string 装置分類CD="", string 装置分類="", int 削除=-1){
			// Each condition is added only when its argument is set: ID above 0, a non-empty code
			// or name, and 削除 of 0 or 1, where -1 skips it. A SqlCeException is only logged, and
			// the list is returned as it stands, possibly empty.
			List<DeviceCategory> list = new List<DeviceCategory>();
			using(SqlCeConnection cnn = new SqlCeConnection(LocalDbConfig.ConnectionString)){
				try{
		    		cnn.Open();
				    SqlCeCommand cmd = new SqlCeCommand();
				    cmd.Connection = cnn;
					System.Text.StringBuilder sb = new System.Text.StringBuilder();
					sb.Append( "select m装置分類.ID, 装置分類CD, 装置分類, " );
					sb.Append( "m装置分類.登録者CD, 担当者 as 登録者, " );
					sb.Append( "m装置分類.登録日, m装置分類.更新日, m装置分類.削除 " );
					sb.Append( "from mtbl装置分類 m装置分類 " );
					sb.Append( "left join mtbl担当者 m担当者 on m装置分類.登録者CD = m担当者.担当者CD " );
					if(ID>0){
						// ConcatWhereAnd receives the query built so far, and its result is
						// appended ahead of each condition.
						sb.Append( LocalDbConfig.ConcatWhereAnd(sb) );
						sb.Append( string.Format("m装置分類.ID={0} ", ID));
					}
					if (!string.IsNullOrEmpty(装置分類CD)) {
						sb.Append( LocalDbConfig.ConcatWhereAnd(sb) );
						sb.Append( "装置分類CD like @cd " );
						// The code goes in as a parameter, not into the SQL text. LikePattern
						// chooses between an exact pattern and a contains pattern.
						cmd.Parameters.AddWithValue("@cd", LikePattern(装置分類CD, Strict));
					}
					if (!string.IsNullOrEmpty(装置分類)) {
						sb.Append( LocalDbConfig.ConcatWhereAnd(sb) );
						sb.Append( "装置分類 like @name " );
						cmd.Parameters.AddWithValue("@name", LikePattern(装置分類, Strict));
					}
					if(削除 > -1){
						sb.Append( LocalDbConfig.ConcatWhereAnd(sb) );
						sb.Append( string.Format("m装置分類.削除={0} ", 削除));
					}
					sb.Append( "order by 装置分類CD " );
					cmd.CommandText =  sb.ToString();
				    SqlCeDataReader reader = cmd.ExecuteReader();
				    while (reader.Read()) {
				    	// The int, DateTime and bool casts rely on the not-null columns. 登録者 comes
				    	// from the left join and can be DBNull when no 担当者 row matches, and
				    	// string.Format turns that into an empty string instead of throwing.
				    	DeviceCategory rs = new DeviceCategory((int)reader["ID"]);
						rs.装置分類CD = string.Format("{0}", reader["装置分類CD"]);
						rs.装置分類 = string.Format("{0}", reader["装置分類"]);
						rs.登録者CD = string.Format("{0}", reader["登録者CD"]);
						rs.登録者 = string.Format("{0}", reader["登録者"]);
						rs.登録日 = (DateTime)reader["登録日"];
						rs.更新日 = (DateTime)reader["更新日"];
						rs.削除 = (bool)reader["削除"];
						list.Add(rs);
				    }
				    reader.Close();
				}catch(SqlCeException ex){
				    Common2.LoggedMessage(ex);
				}finally{
				    cnn.Close();
				}
			}
			return list;
		}
		//---------------------------------------------------
		private static string LikePattern(string value, bool strict){
			// Example: "A1" becomes "%A1%" (contains) when not strict. When strict, it stays "A1"
			// with any % removed, so the whole code must match.
			return strict ? value.Replace("%","") : "%" + value + "%";
		}
		//---------------------------------------------------
		public static bool InsertRecords(List<DeviceCategory> Records){
			bool bRtn = true;
			// An empty list returns true without opening a connection, and Records must not be
			// null. Only code, name and 登録者CD are written; ID, the dates and 削除 come from the
			// column defaults. 登録者CD is taken from Common2.LoginUserCD, not from the record.
			if(Records.Count > 0){
				using(SqlCeConnection cnn = new SqlCeConnection(LocalDbConfig.ConnectionString)){
					cnn.Open();
					SqlCeTransaction trn = cnn.BeginTransaction();
					try{
						SqlCeCommand cmd = new SqlCeCommand();
						cmd.Connection = cnn;
						cmd.Transaction = trn;
						foreach(DeviceCategory rs in Records){
							System.Text.StringBuilder sb = new System.Text.StringBuilder();
							sb.Append( "insert into mtbl装置分類 (" );
							sb.Append( "装置分類CD, 装置分類, 登録者CD" );
							sb.Append( ") values (" );
							sb.Append( "@cd," );
							sb.Append( "@name," );
							sb.Append( "@user" );
							sb.Append( ") " );
							cmd.CommandText =  sb.ToString();
							// The one command is reused for every row, so it is cleared first;
							// otherwise each row would also carry the previous row's parameters.
							cmd.Parameters.Clear();
							cmd.Parameters.AddWithValue("@cd", rs.装置分類CD ?? "");
							cmd.Parameters.AddWithValue("@name", rs.装置分類 ?? "");
							cmd.Parameters.AddWithValue("@user", string.Format("{0}", Common2.LoginUserCD));
							cmd.ExecuteNonQuery();
						}
						trn.Commit();
					}catch(SqlCeException ex){
						// Commit happens only after every row has succeeded. Any SqlCeException
						// rolls back the whole batch, is logged, and reaches the caller as
						// SimMesException DBAccessError, so callers see true or an exception.
						trn.Rollback();
						Common2.LoggedMessage(ex);
						bRtn = false;
						throw new SimMes.SimMesException(SimMes.MesCodes.DBAccessError);
					}finally{
						cnn.Close();
					}
				}
			}
			return bRtn;
		}
		//---------------------------------------------------
		public static bool UpdateRecords(List<DeviceCategory> Records){
			bool bRtn = true;
			// Rows are matched by ID, so records need the identity read by SelectRecords; one
			// built with the parameterless constructor keeps ID -1. 登録者CD and 登録日 are left
			// untouched and 更新日 takes the database clock. The code itself may change, subject to
			// the unique constraint.
			if(Records.Count > 0){
				using(SqlCeConnection cnn = new SqlCeConnection(LocalDbConfig.ConnectionString)){
					cnn.Open();
					SqlCeTransaction trn = cnn.BeginTransaction();
					try{
						SqlCeCommand cmd = new SqlCeCommand();
						cmd.Connection = cnn;
						cmd.Transaction = trn;
						foreach(DeviceCategory rs in Records){
							System.Text.StringBuilder sb = new System.Text.StringBuilder();
							sb.Append( "update mtbl装置分類 set " );
							sb.Append( "装置分類CD=@cd, " );
							sb.Append( "装置分類=@name, " );
							sb.Append( "更新日=getdate( ), ");
							// The deletion flag goes into the SQL text as the value
							// Common2.BoolToInt returns, while code and name stay parameters.
							sb.Append( string.Format("削除={0} ", Common2.BoolToInt(rs.削除)) );
							sb.Append( string.Format("where ID={0}", rs.ID) );
							cmd.CommandText = sb.ToString();
							cmd.Parameters.Clear();
							cmd.Parameters.AddWithValue("@cd", rs.装置分類CD ?? "");
							cmd.Parameters.AddWithValue("@name", rs.装置分類 ?? "");
							cmd.ExecuteNonQuery();
						}
						trn.Commit();
					}catch(SqlCeException ex){
						trn.Rollback();
						Common2.LoggedMessage(ex);
						bRtn = false;
						throw new SimMes.SimMesException(SimMes.MesCodes.DBAccessError);
					}finally{
						cnn.Close();
					}
				}
			}
			return bRtn;
		}
		//---------------------------------------------------
		public static bool DeleteRecords(List<DeviceCategory> Records){
			// Rows are removed outright by ID in one transaction. An ID that matches no row
			// deletes nothing and raises no error.
			bool bRtn = true;
			if(Records.Count > 0){
				using(SqlCeConnection cnn = new SqlCeConnection(LocalDbConfig.ConnectionString)){
					cnn.Open();
					SqlCeTransaction trn = cnn.BeginTransaction();
					try{
						SqlCeCommand cmd = new SqlCeCommand();
						cmd.Connection = cnn;
						cmd.Transaction = trn;
						foreach(DeviceCategory rs in Records){
							cmd.CommandText =  string.Format("delete from mtbl装置分類 where ID={0};", rs.ID);
							cmd.ExecuteNonQuery();
						}
						trn.Commit();
					}catch(SqlCeException ex){
						trn.Rollback();
						Common2.LoggedMessage(ex);
						bRtn = false;
						throw new SimMes.SimMesException(SimMes.MesCodes.DBAccessError);
					}finally{
						cnn.Close();
					}
				}
			}
			return bRtn;
		}
		//---------------------------------------------------
		public static bool ValidateInsert(List<DeviceCategory> Records){
			// Each code is looked up with strict matching, and any stored row, deleted or not,
			// throws DbcExistCode at the first clash. Codes within the same list are not compared
			// with each other. An empty code adds no filter, so any row in the table makes the
			// check throw.
			bool bRtn = true;
			if(Records.Count > 0){
				foreach(DeviceCategory rs in Records){
					if(SelectRecords(0, rs.Key).Count > 0){
						throw new SimMes.SimMesException(SimMes.MesCodes.DbcExistCode);
					}
				}
			}
			return bRtn;
		}
		//---------------------------------------------------
		public static bool ValidateUpdate(List<DeviceCategory> Records){
			// Passes only when the code matches exactly one row; zero or several throw
			// DbcUnSpecifiedCode. Example: changing a record's code to an unused one gives a count
			// of 0, so the update is refused.
			bool bRtn = true;
			if(Records.Count > 0){
				foreach(DeviceCategory rs in Records){
					if( (SelectRecords(0, rs.Key)).Count != 1){
						throw new SimMes.SimMesException(SimMes.MesCodes.DbcUnSpecifiedCode);
					}
				}
			}
			return bRtn;
		}
		//---------------------------------------------------
		public static bool ValidateDelete(List<DeviceCategory> Records){
			bool bRtn = true;
			if(Records.Count > 0){
				foreach(DeviceCategory rs in Records){
					// Looks for ServiceInfoRepository rows, with rs.Key placed in the string
					// argument that the repository assigns to this code. ProductCategoryTable
					// passes its code at a different position, so each slot must follow the
					// repository's parameter order. The first referencing row throws
					// RecordDependencyError and ends the check.
					if(ServiceInfoRepository.SelectRecords(0, true,
											"", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "",
											rs.Key,
											"", "", "", "", "", "", "",
											-1, 0, null, false).Count > 0){
						throw new SimMes.SimMesException(SimMes.MesCodes.RecordDependencyError);
					}
				}
			}
			return bRtn;
		}
	}
}
