/*
 * Represents one fault-part master row; Key and Value map onto its code and name for IKeyValue.
 * Defaults are ID -1, empty strings, the current time for both dates and no deletion flag. IndexOf
 * returns the first index with an equal code or -1, including for a null or empty list, and Match
 * turns that result into the entry or null.
 */
using System.Collections.Generic;
using System.Linq;

namespace ServiceInfoClient {
	public class FaultPart : IKeyValue {
		public string Keys() {
			return this.Key;
		}
		public string Values() {
			return this.Value;
		}

		public int ID { get; private set; }
		public string 故障部品CD { get; set; }
		public string 故障部品 { get; set; }
		public string 登録者CD { get; set; }
		public string 登録者 { get; set; }
		public System.DateTime 登録日 { get; set; }
		public System.DateTime 更新日 { get; set; }
		public bool 削除 { get; set; }

		public string Key {
			get {
				return this.故障部品CD;
			}
			set {
				this.故障部品CD = value;
			}
		}
		public string Value {
			get {
				return this.故障部品;
			}
			set {
				this.故障部品 = value;
			}
		}

		public FaultPart() {
			this.ID = -1;
			this.故障部品CD = string.Empty;
			this.故障部品 = string.Empty;
			this.登録者CD = string.Empty;
			this.登録者 = string.Empty;
			this.登録日 = System.DateTime.Now;
			this.更新日 = System.DateTime.Now;
			this.削除 = false;
		}
		public FaultPart(int id)
			: this() {
			this.ID = id;
		}

		public static int IndexOf(List<FaultPart> list, string s) {
			int i = 0;
			while (i < list?.Count) {
				if (list[i].Key == s) {
					break;
				}
				i++;
			}
			if (i == (list?.Count ?? 0)) { i = -1; }
			return i;
		}

		public static FaultPart Match(List<FaultPart> list, string s) {
			int i = IndexOf(list, s);
			if (i <= -1) {
				return null;
			} else {
				return list[i];
			}
		}
	}
}
