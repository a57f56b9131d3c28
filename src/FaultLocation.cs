/*
 * In-memory record for one fault-location entry, holding a code and name plus registrant, dates
 * and a deletion flag. IndexOf and Match find an entry by code in a list, and Keys and Values
 * return the same strings as Key and Value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlServerCe;
namespace ServiceInfoClient
{
	//---------------------------------------------------------------------------------
	public class FaultLocation : IKeyValue
	{
		//======IKeyValueで継承が必要なメソッド（個々に実装が必要。以下の"FaultLocation"に限らない）
		public string Keys() {return Key;}
		/// <summary>
		/// Key and Value are the fault-location code and name, read and written through.
		/// </summary>
		public string Values() {return Value;}
		//======フィールド定義
		public int ID { get; private set; }
		public string 故障部位CD { get; set; }
		public string 故障部位 { get; set; }
		public string 登録者CD { get; set; }
		public string 登録者 { get; set; }
		public DateTime 登録日 { get; set; }
		public DateTime 更新日 { get; set; }
		public bool 削除 { get; set; }
 
		//======IKeyValueのプロパティを実装
		public string Key {
		    get { return 故障部位CD; }
		    set { 故障部位CD = value; }
		}
		public string Value {
		    get { return 故障部位; }
		    set { 故障部位 = value; }
		}

		//---------------------------------------------------
		public FaultLocation(){
			// These defaults mark an entry not yet stored: ID -1, empty strings and the current
			// time. 登録者 is not assigned here, so it stays null until set.
			ID = -1;
			故障部位CD = string.Empty;
			故障部位 = string.Empty;
			登録者CD = string.Empty;
			登録日 = DateTime.Now;
			更新日 = DateTime.Now;
			削除 = false;
		}
		//---------------------------------------------------
		public FaultLocation(int id) : this() {
			ID = id;
		}
		//---------------------------------------------------
		public static int IndexOf(List<FaultLocation> list,string s){
			// Returns the first entry whose Key equals s, compared case-sensitively. For example,
			// keys ["F1","F2"] with s "F2" give 1. A null list, an empty list or no match all end
			// with found equal to the count or 0, which becomes -1.
			int found = 0;
			while(found < list?.Count && list[found].Key!=s)found++;
			if(found == (list?.Count ?? 0))found = -1;
			return found;
		}
		//---------------------------------------------------
		public static FaultLocation Match(List<FaultLocation> list, string s){
			int found = IndexOf(list,s);
			// A negative index means no match and returns null instead of throwing on list[-1].
			return (found <= -1)?null:list[found];
		}
	}
}
