/*
 * Represents one fault-cause master row; Key and Value map onto its code and name so it can be
 * handled through IKeyValue. New instances get ID -1, empty strings, the current time for both
 * dates and no deletion flag. IndexOf and Match find an entry by code, returning -1 or null when
 * there is none.
 */
using System.Collections.Generic;
using System.Linq;

namespace ServiceInfoClient {
	public class FaultCause : IKeyValue {
		public string Keys() {
			return this.Key;
		}
		public string Values() {
			return this.Value;
		}

		public int ID { get; private set; }
		public string 故障原因CD { get; set; }
		public string 故障原因 { get; set; }
		public string 登録者CD { get; set; }
		public string 登録者 { get; set; }
		public System.DateTime 登録日 { get; set; }
		public System.DateTime 更新日 { get; set; }
		public bool 削除 { get; set; }

		public string Key {
			get {
				return this.故障原因CD;
			}
			set {
				this.故障原因CD = value;
			}
		}
		public string Value {
			get {
				return this.故障原因;
			}
			set {
				this.故障原因 = value;
			}
		}

		public FaultCause() {
			this.ID = -1;
			this.故障原因CD = string.Empty;
			this.故障原因 = string.Empty;
			this.登録者CD = string.Empty;
			this.登録者 = string.Empty;
			this.登録日 = System.DateTime.Now;
			this.更新日 = System.DateTime.Now;
			this.削除 = false;
		}

		public FaultCause(int id) : this() {
			this.ID = id;
		}

		/// <summary>
		/// Returns the first index whose Key equals s, or -1. A null list makes the comparison
		/// false, so i stays 0 and the result is -1.
		/// </summary>
		public static int IndexOf(List<FaultCause> list, string s) {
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

		public static FaultCause Match(List<FaultCause> list, string s) {
			int i = IndexOf(list, s);
			if (i <= -1) {
				return null;
			} else {
				return list[i];
			}
		}
	}
}
