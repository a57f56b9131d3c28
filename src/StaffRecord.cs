/*
 * Holds one staff row in memory and exposes its staff code and name as the key and value. The
 * static helpers scan a list for the first record whose code equals a given string, and Match
 * returns that record or null.
 */
using static ServiceInfoClient.SimMes;
using System.Linq;
using System;
using System.Collections.Generic;
using System.Data.SqlServerCe;

namespace ServiceInfoClient {
	public class StaffRecord : IKeyValue {
		public string Keys() => Key;
		public string Values() => Value;
		public int ID { get; private set; } // キー(担当者_ID)
		public string 担当者CD { get; set; }
		public string 担当者 { get; set; }
		public string 部署CD { get; set; }
		public string 部署 { get; set; }
		public string 登録者CD { get; set; }
		public string 登録者 { get; set; }
		public DateTime 登録日 { get; set; }
		public DateTime 更新日 { get; set; }
		public bool 削除 { get; set; }

		public string Key { get => 担当者CD; set => 担当者CD = value; }
		public string Value { get => 担当者; set => 担当者 = value; }

		/// <summary>
		/// ID -1 marks a record not yet read from the table, and both dates start at the current
		/// local time.
		/// </summary>
		public StaffRecord() {
			ID = -1;
			担当者CD = string.Empty;
			担当者 = string.Empty;
			部署CD = string.Empty;
			部署 = string.Empty;
			登録者CD = string.Empty;
			登録者 = string.Empty;
			登録日 = DateTime.Now;
			更新日 = DateTime.Now;
			削除 = false;
		}
		public StaffRecord(int id) : this() {
			ID = id;
		}

		/// <summary>
		/// Exact ordinal key match; a null list yields -1, as its Count is taken as 0.
		/// </summary>
		public static int IndexOf(List<StaffRecord> list, string s) {
			int index;
			for(index = 0;index < list?.Count;index++) {
				if(list[index].Key == s) { break; }
			}
			// A loop that ends without a break leaves index at Count, so three items and no hit
			// give 3, which becomes -1.
			if(index == (list?.Count ?? 0)) { index = -1; }
			return index;
		}
		public static StaffRecord Match(List<StaffRecord> list, string s) {
			int index = IndexOf(list, s);
			return index > -1 ? list[index] : null;
		}
	}
}
