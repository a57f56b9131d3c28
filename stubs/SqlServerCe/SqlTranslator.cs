// Stand-in for SQL Server Compact (System.Data.SqlServerCe) over SQLite (Mono.Data.Sqlite),
// written from the callers in src, not from the real product.
// This file: turns the SQL CE (T-SQL) text that src sends into SQLite.
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

namespace System.Data.SqlServerCe
{
    internal static class SqlTranslator
    {
        /// <summary>How datetime values are stored: the text SQLite's datetime('now','localtime') gives.</summary>
        internal const string DateTimeFormat = "yyyy-MM-dd HH:mm:ss";

        private const RegexOptions Options = RegexOptions.IgnoreCase | RegexOptions.CultureInvariant;

        // Rewrites applied outside string literals, in this order.
        private static readonly (Regex Pattern, string Replacement)[] Rewrites =
        {
            // ID int IDENTITY not null primary key → a numbering key column.
            (new Regex(@"\bint\s+identity\b([^,]*?)\bprimary\s+key\b", Options), "integer$1primary key autoincrement"),
            // getdate() in defaults and expressions (a default that is an expression needs parentheses).
            (new Regex(@"\bgetdate\s*\(\s*\)", Options), "(datetime('now','localtime'))"),
            // convert(nvarchar(10), col, 111): the date as yyyy/mm/dd text.
            (new Regex(@"\bconvert\s*\(\s*nvarchar\s*\(\s*10\s*\)\s*,\s*([^,()]+?)\s*,\s*111\s*\)", Options), "strftime('%Y/%m/%d', $1)"),
            // A text column compares without regard to case, as under SQL CE's default collation.
            (new Regex(@"\b(nvarchar\s*\(\s*\d+\s*\))", Options), "$1 collate nocase"),
            // The one view src reads; sqlite_sequence is SQLite's own table for autoincrement.
            (new Regex(@"\binformation_schema\s*\.\s*tables\b", Options),
                "(select name as TABLE_NAME from sqlite_master where type = 'table' and name <> 'sqlite_sequence')"),
            // A number followed at once by a keyword (ID=5and, =1order by), which SQL CE reads as two tokens.
            (new Regex(@"(?<![\w@$#.])(\d+(?:\.\d+)?)(?=[^\W\d])", Options), "$1 "),
        };

        private static readonly Regex Top = new Regex(@"^(\s*select\s+)top\s*(?:\(\s*(\d+)\s*\)|(\d+))", Options);

        // A literal compared with convert(..., 111): "strftime(...) >= " or "strftime(...) between 'x' and ".
        private static readonly Regex ConvertComparison = new Regex(
            @"strftime\('%Y/%m/%d', [^()]*\)\s*(?:between|>=|<=|<>|!=|=|<|>)\s*(?:'[^']*'\s*and\s*)?$", Options);

        // Short-date text as DateTime.ToShortDateString() writes it in the usual cultures (2024/01/05,
        // 1/5/2024, 05.01.2024, 2024-01-05, 2024. 01. 05.), with an optional time.
        private static readonly Regex DateLiteral = new Regex(
            @"^\d{1,4}[./\- ]{1,2}\d{1,2}[./\- ]{1,2}\d{1,4}\.?(?:[ T]\d{1,2}:\d{2}(?::\d{2}(?:\.\d+)?)?)?$", Options);

        private static readonly Regex YearFirst = new Regex(@"^\s*\d{4}\D", Options);

        public static string Translate(string sql)
        {
            var output = new StringBuilder();
            int i = 0;
            sql = sql ?? "";
            while (i < sql.Length)
            {
                if (sql[i] == '\'')
                {
                    // A string literal ('' inside it stands for one quote and is kept as it is).
                    int end = i + 1;
                    while (end < sql.Length && (sql[end] != '\'' || (end + 1 < sql.Length && sql[end + 1] == '\'')))
                        end += sql[end] == '\'' ? 2 : 1;
                    string text = sql.Substring(i + 1, Math.Min(end, sql.Length) - i - 1);
                    text = TranslateLiteral(text, output.ToString());
                    output.Append('\'').Append(text);
                    if (end < sql.Length) output.Append('\''); // an unterminated literal is left so
                    i = end + 1;
                }
                else
                {
                    int next = sql.IndexOf('\'', i);
                    if (next < 0) next = sql.Length;
                    string code = sql.Substring(i, next - i);
                    foreach (var (pattern, replacement) in Rewrites) code = pattern.Replace(code, replacement);
                    output.Append(code);
                    i = next;
                }
            }

            // select top(n) / top n → limit n at the end. A trailing ';' is dropped.
            string result = output.ToString().TrimEnd().TrimEnd(';').TrimEnd();
            var top = Top.Match(result);
            if (top.Success)
                result = top.Groups[1].Value + result.Substring(top.Length) + " limit " + top.Groups[2].Value + top.Groups[3].Value;
            return result;
        }

        /// <summary>
        /// Date literals are stored in one sortable form whatever the culture wrote them in: a
        /// literal compared with convert(nvarchar(10), col, 111) becomes yyyy/MM/dd like the
        /// converted column; any other short-date literal (a value for a datetime column) becomes
        /// yyyy-MM-dd HH:mm:ss, the form datetime columns hold. Other literals are left as they are.
        /// </summary>
        private static string TranslateLiteral(string text, string before)
        {
            DateTime date;
            if (ConvertComparison.IsMatch(before))
                return TryParseDate(text, out date) ? date.ToString("yyyy/MM/dd", CultureInfo.InvariantCulture) : text;
            if (DateLiteral.IsMatch(text.Trim()) && TryParseDate(text, out date))
                return date.ToString(DateTimeFormat, CultureInfo.InvariantCulture);
            return text;
        }

        /// <summary>
        /// Text that starts with a four-digit year (the seed '1989/04/01', yyyy/MM/dd input) is read
        /// as a Gregorian date, as SQL CE reads it; other text in the machine's culture, which is how
        /// DateTime.ToShortDateString() wrote it.
        /// </summary>
        private static bool TryParseDate(string text, out DateTime date) =>
            (YearFirst.IsMatch(text) && DateTime.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
            || DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.None, out date);
    }
}
