/*
 * In-memory record for one mtbl装置分類 row, holding a code and name plus registrant, dates and a
 * deletion flag; DeviceCategoryTable.SelectRecords fills it from the database. Key and Value read
 * and write the code and name directly, so IKeyValue callers edit the same fields. IndexOf and
 * Match find a record by code in a list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlServerCe;
namespace ServiceInfoClient
{
	//---------------------------------------------------------------------------------
	public class DeviceCategory : IKeyValue
	{
		//======IKeyValueで継承が必要なメソッド（個々に実装が必要。以下の"DeviceCategory"に限らない）
		public string Keys() {return Key;}
		public string Values() {return Value;}
		//======フィールド定義
		public int ID { get; private set; }
		public string 装置分類CD { get; set; }
		public string 装置分類 { get; set; }
		public string 登録者CD { get; set; }
		public string 登録者 { get; set; }
		public DateTime 登録日 { get; set; }
		public DateTime 更新日 { get; set; }
		public bool 削除 { get; set; }

		//======IKeyValueのプロパティを実装
		public string Key {
		    get { return 装置分類CD; }
		    set { 装置分類CD = value; }
		}
		public string Value {
		    get { return 装置分類; }
		    set { 装置分類 = value; }
		}

		//---------------------------------------------------
		public DeviceCategory(){
			// These defaults mark a record that has not been stored yet: ID -1, empty strings and
			// the current time. None of them are ever null.
			ID = -1;
			装置分類CD = string.Empty;
			装置分類 = string.Empty;
			登録者CD = string.Empty;
			登録者 = string.Empty;
			登録日 = DateTime.Now;
			更新日 = DateTime.Now;
			削除 = false;
		}
		//---------------------------------------------------
		public DeviceCategory(int id) : this() {
			ID = id;
		}
		//---------------------------------------------------
		public static int IndexOf(List<DeviceCategory> list,string s){
			// Linear search for the first record whose Key equals s, compared case-sensitively.
			// For example, with keys ["A01","B02"] and s "B02", the loop stops at 1 and returns 1.
			// With s "C03", found reaches 2, which equals Count, so the result is -1. A null list
			// gives a null Count, so the loop stops at once and 0 == (null ?? 0) yields -1.
			int found = 0;
			while(found < list?.Count && list[found].Key!=s)found++;
			if(found == (list?.Count ?? 0))found = -1;
			return found;
		}
		//---------------------------------------------------
		public static DeviceCategory Match(List<DeviceCategory> list, string s){
			int found = IndexOf(list,s);
			// Any negative index means no match and gives null. With duplicate codes, the first
			// one wins.
			return (found <= -1)?null:list[found];
		}
	}
}
