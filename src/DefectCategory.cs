/*
 * Holds a defect category record, exposing its code and name as Key and Value, with lookups by
 * code over a list.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ServiceInfoClient
{
	public class DefectCategory : IKeyValue
	{
		public int ID { get; private set; }
		public string 不良区分CD { get; set; }
		public string 不良区分 { get; set; }
		public string 登録者CD { get; set; }
		public string 登録者 { get; set; }
		public DateTime 登録日 { get; set; }
		public DateTime 更新日 { get; set; }
		public Boolean 削除 { get; set; }

		/// <summary>
		/// Key and Value read and write the code and name properties directly.
		/// </summary>
		public string Key { get => 不良区分CD; set { 不良区分CD = value; } }
		public string Value { get => 不良区分; set { 不良区分 = value; } }
		public string Keys() { return Key; }
		public string Values() { return Value; }

		public DefectCategory()
		{
			ID = -1;
			不良区分CD = string.Empty;
			不良区分 = string.Empty;
			登録者CD = string.Empty;
			登録者 = string.Empty;
			登録日 = DateTime.Now;
			更新日 = DateTime.Now;
			削除 = false;
		}

		public DefectCategory(int id)
			: this()
		{
			ID = id;
		}

		public static int IndexOf(List<DefectCategory> list, string s)
		{
			int i = 0;
			while (i < list?.Count && list[i].Key != s) i++;
			// No match leaves i equal to Count, e.g. 3 for three items, which becomes -1.
			if (list == null || i == list.Count) i = -1;
			return i;
		}

		public static DefectCategory Match(List<DefectCategory> list, string s)
		{
			int i = IndexOf(list, s);
			return (i > -1) ? list[i] : null;
		}
	}
}
