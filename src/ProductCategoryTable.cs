/*
 * Reads and writes mtbl製品分類 rows in the local SQL Server Compact database. Each method opens and
 * closes its own connection. The SelectRecords overloads narrow to one query builder that fills
 * ProductCategory objects. Insert, update and delete apply a whole list inside one transaction, so
 * a failure undoes every row. The Validate methods are separate checks that throw SimMesException
 * codes and write nothing, so they must be called before the matching write.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlServerCe;
using System.Text;
namespace ServiceInfoClient
{
	//---------------------------------------------------------------------------------
	public class ProductCategoryTable
	{
		//======Constant value definition======
		public const int KeyLength = 4;
		/// <summary>
		/// In CreateTable, KeyLength (4) sizes the code column and 登録者CD, and ValueLength (20)
		/// sizes the name column.
		/// </summary>
		public const int ValueLength = 20;
        //---------------------------------------------------
        //各コードテーブル共通メソッド
		//---------------------------------------------------
		public static void CreateTable(){
            using (SqlCeConnection cnn = new SqlCeConnection(LocalDbConfig.ConnectionString)) {
                try{
                    // Creating an existing table fails, and that SqlCeException is logged and
                    // rethrown as DBAccessError. The unique code column lets the database reject
                    // duplicate 製品分類CD values. Omitted columns default to '9999', getdate() and 0.
                    System.Text.StringBuilder sb = new System.Text.StringBuilder();
					sb.Append( "create table mtbl製品分類 " );
					sb.Append( "(" );
					sb.Append( " ID int IDENTITY not null primary key," );
					sb.Append( string.Format("製品分類CD nvarchar({0}) not null unique,", KeyLength));
					sb.Append( string.Format("製品分類 nvarchar({0}) not null,", ValueLength));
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
		public static List<ProductCategory> SelectRecords(){
			// Passes no filters, and the chain forwards 削除 -1, so every row returns, deleted ones
			// included.
			return SelectRecords(0,"","",false);
		}
		//---------------------------------------------------
		public static List<ProductCategory> SelectRecords(int ID=0, string Key="", string Value="", bool Strict=true){
			// Strict defaults to true on this path, and 削除 is fixed at -1. The Validate methods
			// call it with (0, code).
			return SelectRecords(ID, Strict, Key, Value, -1);
		}
		//---------------------------------------------------
		public static List<ProductCategory> SelectRecords(int ID=0, bool Strict=false,
												string 製品分類CD="", string 製品分類="", int 削除=-1){
			// Filters are added only for ID above 0, a non-empty code or name, and 削除 of 0 or 1.
			// The SQL and its parameters are built before the connection opens. A SqlCeException
			// is only logged, and the list read so far is returned.
			List<ProductCategory> list = new List<ProductCategory>();
			using(SqlCeConnection cnn = new SqlCeConnection(LocalDbConfig.ConnectionString)){
				try{
					System.Text.StringBuilder sb = new System.Text.StringBuilder();
					sb.Append( "select m製品分類.ID, 製品分類CD, 製品分類, " );
					sb.Append( "m製品分類.登録者CD, 担当者 as 登録者, m製品分類.登録日, m製品分類.更新日, m製品分類.削除 " );
					sb.Append( "from mtbl製品分類 m製品分類 " );
					sb.Append( "left join mtbl担当者 m担当者 on m製品分類.登録者CD = m担当者.担当者CD " );
					if(ID>0){
						sb.Append( LocalDbConfig.ConcatWhereAnd(sb) );
						sb.Append( string.Format("m製品分類.ID={0} ", ID));
					}
					if (!string.IsNullOrEmpty(製品分類CD)) {
						sb.Append( LocalDbConfig.ConcatWhereAnd(sb) );
						sb.Append( "製品分類CD like @cd " );
					}
					if (!string.IsNullOrEmpty(製品分類)) {
						sb.Append( LocalDbConfig.ConcatWhereAnd(sb) );
						sb.Append( "製品分類 like @name " );
					}
					if(削除 > -1){
						sb.Append( LocalDbConfig.ConcatWhereAnd(sb) );
						sb.Append( string.Format("m製品分類.削除={0} ", 削除));
					}
					sb.Append( "order by 製品分類CD" );
				    SqlCeCommand cmd = new SqlCeCommand();
				    cmd.Connection = cnn;
					cmd.CommandText =  sb.ToString();
					// Parameters are added under the same conditions that put @cd and @name into
					// the SQL text above. The two checks must stay in step, or a placeholder will
					// lack its value.
					if (!string.IsNullOrEmpty(製品分類CD)) {
						cmd.Parameters.AddWithValue("@cd", LikePattern(製品分類CD, Strict));
					}
					if (!string.IsNullOrEmpty(製品分類)) {
						cmd.Parameters.AddWithValue("@name", LikePattern(製品分類, Strict));
					}
				    cnn.Open();
				    SqlCeDataReader reader = cmd.ExecuteReader();
				    while (reader.Read()) {
				    	// The casts rely on the not-null columns. 登録者 comes from the left join and
				    	// is DBNull when no 担当者 row matches, which string.Format turns into "".
				    	ProductCategory rs = new ProductCategory((int)reader["ID"]);
						rs.製品分類CD = string.Format("{0}", reader["製品分類CD"]);
						rs.製品分類 = string.Format("{0}", reader["製品分類"]);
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
			// Example: "P1" becomes "%P1%" when not strict. When strict, it stays "P1" with any %
			// removed, so the whole code must match.
			return strict ? value.Replace("%","") : "%" + value + "%";
		}
		//---------------------------------------------------
		public static bool InsertRecords(List<ProductCategory> Records){
			bool bRtn = true;
			// An empty list returns true without touching the database, and Records must not be
			// null. 登録者CD comes from each record. Because ?? turns null into "", a missing value
			// is stored as an empty string, not the column default '9999'.
			if(Records.Count > 0){
				using(SqlCeConnection cnn = new SqlCeConnection(LocalDbConfig.ConnectionString)){
					cnn.Open();
					SqlCeTransaction trn = cnn.BeginTransaction();
					try{
						SqlCeCommand cmd = new SqlCeCommand();
						cmd.Connection = cnn;
						cmd.Transaction = trn;
						foreach(ProductCategory rs in Records){
							cmd.CommandText =  "insert into mtbl製品分類 (製品分類CD,製品分類,登録者CD) values (@cd,@name,@user);";
							// The command is reused for every row, so old parameters are cleared
							// before the new ones are added.
							cmd.Parameters.Clear();
							cmd.Parameters.AddWithValue("@cd", rs.製品分類CD ?? "");
							cmd.Parameters.AddWithValue("@name", rs.製品分類 ?? "");
							cmd.Parameters.AddWithValue("@user", rs.登録者CD ?? "");
							cmd.ExecuteNonQuery();
						}
						trn.Commit();
					}catch(SqlCeException ex){
						// Any SqlCeException rolls back every row of the batch, is logged, and
						// surfaces as SimMesException DBAccessError, so callers see true or an
						// exception.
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
		public static bool UpdateRecords(List<ProductCategory> Records){
			bool bRtn = true;
			// Rows are matched by ID, so records need the identity from SelectRecords; the
			// parameterless constructor leaves -1. 登録日 is kept, and the code may change, subject
			// to the unique constraint.
			if(Records.Count > 0){
				using(SqlCeConnection cnn = new SqlCeConnection(LocalDbConfig.ConnectionString)){
					cnn.Open();
					SqlCeTransaction trn = cnn.BeginTransaction();
					try{
						SqlCeCommand cmd = new SqlCeCommand();
						cmd.Connection = cnn;
						cmd.Transaction = trn;
						foreach(ProductCategory rs in Records){
							System.Text.StringBuilder sb = new System.Text.StringBuilder();
							sb.Append( "update mtbl製品分類 set " );
							sb.Append( "製品分類CD=@cd, " );
							sb.Append( "製品分類=@name, " );
							sb.Append( "登録者CD=@user, " );
							// This update stamps 更新日 and sets 登録者CD from the record.
							sb.Append( "更新日=getdate(), ");
							// The deletion flag is embedded as the value Common2.BoolToInt
							// returns, while the text fields stay parameters.
							sb.Append( string.Format("削除={0} ", Common2.BoolToInt(rs.削除)));
							sb.Append( string.Format("where ID={0}", rs.ID) );
							cmd.CommandText = sb.ToString();
							cmd.Parameters.Clear();
							cmd.Parameters.AddWithValue("@cd", rs.製品分類CD ?? "");
							cmd.Parameters.AddWithValue("@name", rs.製品分類 ?? "");
							cmd.Parameters.AddWithValue("@user", rs.登録者CD ?? "");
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
		public static bool DeleteRecords(List<ProductCategory> Records){
			bool bRtn = true;
			// Each ID is deleted outright inside one transaction. An ID that matches nothing
			// removes no row and raises no error.
			if(Records.Count > 0){
				using(SqlCeConnection cnn = new SqlCeConnection(LocalDbConfig.ConnectionString)){
					cnn.Open();
					SqlCeTransaction trn = cnn.BeginTransaction();
					try{
						SqlCeCommand cmd = new SqlCeCommand();
						cmd.Connection = cnn;
						cmd.Transaction = trn;
						foreach(ProductCategory rs in Records){
							cmd.CommandText =  string.Format("delete from mtbl製品分類 where ID={0};", rs.ID);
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
		public static bool ValidateInsert(List<ProductCategory> Records){
			bool bRtn = true;
			if(Records.Count > 0){
				foreach(ProductCategory rs in Records){
					// A strict lookup per code. Any stored row, deleted or not, throws
					// DbcExistCode. Codes within the list are not checked against each other. An
					// empty code adds no filter, so any stored row makes it throw.
					if(SelectRecords(0, rs.Key).Count > 0){
						throw new SimMes.SimMesException(SimMes.MesCodes.DbcExistCode);
					}
				}
			}
			return bRtn;
		}
		//---------------------------------------------------
		public static bool ValidateUpdate(List<ProductCategory> Records){
			bool bRtn = true;
			if(Records.Count > 0){
				foreach(ProductCategory rs in Records){
					// Requires exactly one stored row for the code; zero or several throw
					// DbcUnSpecifiedCode. For example, a record whose code was changed to an
					// unused one counts 0 and is refused.
					if( (SelectRecords(0, rs.Key)).Count != 1){
						throw new SimMes.SimMesException(SimMes.MesCodes.DbcUnSpecifiedCode);
					}
				}
			}
			return bRtn;
		}
		//---------------------------------------------------
		public static bool ValidateDelete(List<ProductCategory> Records){
			bool bRtn = true;
			if(Records.Count > 0){
				foreach(ProductCategory rs in Records){
					// rs.Key is placed in the string slot that the repository assigns to this
					// code, a different position from DeviceCategoryTable's call. Any matching row
					// throws RecordDependencyError and stops the check at the first hit.
					if(ServiceInfoRepository.SelectRecords(0, true,
											"", "", "", "", "", "", "", "", "", "", "",
											rs.Key,
											"", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "",
											-1, 0, null, false).Count > 0){
						throw new SimMes.SimMesException(SimMes.MesCodes.RecordDependencyError);
					}
				}
			}
			return bRtn;
		}
	}
}
