/*
 * Checks whether a date-ID argument should be skipped and normalizes loose date-ID strings into a
 * sorted, de-duplicated comma list.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace Garratix.BusinessLogic.Cmn
{
    public static class ForoshImportDateIds
    {
        /// <summary>
        /// True for null, blank, "0" or "-1".
        /// </summary>
        public static bool ShouldSkip(string dateIDs)
        {
            return string.IsNullOrWhiteSpace(dateIDs) || dateIDs == "0" || dateIDs == "-1";
        }

        public static string ToCsv(IEnumerable<string> values)
        {
            if (values == null) return string.Empty;

            var set = new SortedSet<int>();
            foreach (var raw in values)
            {
                if (string.IsNullOrWhiteSpace(raw)) continue;

                var sb = new StringBuilder(8);
                // Keeps only digits, mapping Persian (U+06F0–U+06F9) and Arabic-Indic
                // (U+0660–U+0669) digits to ASCII, so "۱۴۰۲-01" becomes 140201.
                foreach (var ch in raw.Trim())
                {
                    if (ch >= '0' && ch <= '9') sb.Append(ch);
                    else if (ch >= '\u06F0' && ch <= '\u06F9') sb.Append((char)('0' + (ch - '\u06F0')));
                    else if (ch >= '\u0660' && ch <= '\u0669') sb.Append((char)('0' + (ch - '\u0660')));
                }

                // Values above int.MaxValue fail TryParse and zero is rejected; both are dropped.
                if (sb.Length > 0 && int.TryParse(sb.ToString(), NumberStyles.Integer, CultureInfo.InvariantCulture, out var number) && number > 0)
                    set.Add(number);
            }

            // SortedSet orders and de-duplicates, so {"12","٣","12","0"} gives "3,12".
            return string.Join(",", set);
        }
    }
}
