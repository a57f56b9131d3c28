/*
 * String extensions that check and clean input by character class, plus date parsing under the
 * current culture. Each character-class check, IsZipTelFax through IsHalfAscii, returns true for
 * null or empty input and otherwise deletes every allowed character, passing only when nothing
 * remains; its matching To method keeps just the allowed characters.
 */
using System;
using Microsoft.VisualBasic;
using System.Text.RegularExpressions;

namespace ServiceInfoClient
{
    public static class Filter
    {
        /// <summary>
        /// StrConv with Narrow turns full-width characters into their half-width forms.
        /// </summary>
        public static string ToNarrow(this string str)
        {
            return Strings.StrConv(str, VbStrConv.Narrow);
        }

        public static bool IsZipTelFax(this string str)
        {
            // Empty input counts as valid, so a required field needs its own check.
            if (string.IsNullOrEmpty(str)) return true;

            Regex lp = new Regex("[0-9\\-+]");

            return string.IsNullOrEmpty(lp.Replace(str, ""));
        }

        public static string ToZipTelFax(this string str)
        {
            Regex lp = new Regex("[^0-9\\-+]");

            return lp.Replace(str, "");
        }

        public static bool IsHalfAlphabet(this string str)
        {
            if (string.IsNullOrEmpty(str)) return true;

            Regex lp = new Regex("[a-zA-Z]");

            return string.IsNullOrEmpty(lp.Replace(str, ""));
        }

        public static string ToHalfAlphabet(this string str)
        {
            Regex lp = new Regex("[^a-zA-Z]");

            return lp.Replace(str, "");
        }

        public static bool IsHalfNumber(this string str)
        {
            if (string.IsNullOrEmpty(str)) return true;

            Regex lp = new Regex("[0-9]");

            return string.IsNullOrEmpty(lp.Replace(str, ""));
        }

        public static string ToHalfNumber(this string str)
        {
            Regex lp = new Regex("[^0-9]");

            return lp.Replace(str, "");
        }

        public static bool IsHalfMoney(this string str)
        {
            if (string.IsNullOrEmpty(str)) return true;

            // The class is built from the characters of 1234567890 formatted as currency under the
            // current culture, so it admits the digits plus that culture's currency symbol, group
            // separator and, where shown, decimal point; en-US, for one, renders
            // "$1,234,567,890.00".
            Regex lp = new Regex(string.Format("[{0:C}]", 1234567890)); 

            return string.IsNullOrEmpty(lp.Replace(str, ""));
        }

        public static string ToHalfMoney(this string str)
        {
            Regex lp = new Regex(string.Format("[^{0:C}]", 1234567890));

            return lp.Replace(str, "");
        }

        public static bool IsHalfAlphaNum(this string str)
        {
            if (string.IsNullOrEmpty(str)) return true;

            // The trailing hyphen inside the class is a literal, so "AB-12" passes.
            Regex lp = new Regex("[a-zA-Z0-9-]");

            return string.IsNullOrEmpty(lp.Replace(str, ""));
        }

        public static string ToHalfAlphaNum(this string str)
        {
            Regex lp = new Regex("[^a-zA-Z0-9-]");

            return lp.Replace(str, "");
        }

        public static bool IsHalfAscii(this string str)
        {
            if (string.IsNullOrEmpty(str)) return true;

            // The range ! to ~ covers printable ASCII without the space, so "A B" fails.
            Regex lp = new Regex("[!-~]");

            return string.IsNullOrEmpty(lp.Replace(str, ""));
        }

        public static string ToHalfAscii(this string str)
        {
            Regex lp = new Regex("[^!-~]");

            return lp.Replace(str, "");
        }

        public static bool IsDateString(this string str)
        {
            DateTime result;

            return DateTime.TryParse(str, out result);
        }

        public static string ToShortDateString(this string str)
        {
            DateTime result;

            // Unparsable text gives an empty string rather than an exception.
            if (!DateTime.TryParse(str, out result)) return "";
            return result.ToShortDateString();
        }

        public static string ToLongDateString(this string str)
        {
            DateTime result;

            if (!DateTime.TryParse(str, out result)) return "";
            return result.ToLongDateString();
        }

        public static DateTime? ToDate(this string str)
        {
            DateTime result;

            // null when parsing fails; PickDate relies on this to decide whether to preselect its
            // calendar.
            if (!DateTime.TryParse(str, out result)) return null;
            return result;
        }
    }
}
