/*
 * Holds the ForoshImport staging record and a static normalizer that rewrites a DataTable of
 * imported rows in place. Normalize walks the rows one by one. It moves negative ForoshNum and
 * ForoshFee amounts into the Bargasht columns and makes Bargasht values non-negative. When asked,
 * it also rebuilds the Khales columns as Forosh minus Bargasht. Only after that loop does it
 * adjust ForoshDateP on rows that carry only Bargasht amounts. Every cell read goes through one
 * parser that accepts Persian and Arabic-Indic digits and treats a missing column, a null or
 * unparsable text as absent.
 */
using System;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;

namespace Garratix.BusinessLogic.Foroshes
{
    /// <summary>
    /// Staging shape of one imported row; unlike Forosh, its Bargasht and Khales figures are
    /// nullable and it carries ShomarehFaktor and ProductCode_Main.
    /// </summary>
    public class ForoshImport : BaseEntity
    {
        public Int32 ForoshImportStagingID { get; set; }

        public string PakhshMarkazName { get; set; }
        public string Code { get; set; }

        public string ProductCode { get; set; }

        public Nullable<int> ForoshNum { get; set; }

        public Nullable<long> ForoshFee { get; set; }
        public Nullable<int> BargashtNum { get; set; }
        public Nullable<long> BargashtFee { get; set; }
        public Nullable<int> KhalesNum { get; set; }
        public Nullable<long> KhalesFee { get; set; }
        public string Region { get; set; }
        public string ShomarehFaktor { get; set; }
        public string ForoshDateP { get; set; }
        public string Address { get; set; }
        public string Name { get; set; }
        public string ProductCode_Main { get; set; }
    }

    public static class ForoshImportReturnNormalizer
    {
        /// <summary>
        /// A non-zero value in any of these columns, negative included, marks a row as inventory;
        /// names the table lacks are skipped.
        /// </summary>
        private static readonly string[] InventoryColumns = new[]
        {
            "Mojodi",
            "MojoodiNum",
            "Mojodi_DarRah",
            "Mojodi_Zayeat",
            "Mojodi_AzadNashode"
        };

        /// <summary>
        /// A null or empty table is left untouched. With both flags set, ForoshNum -5 and
        /// BargashtNum 2 become ForoshNum 0, BargashtNum 7 and KhalesNum -7. ForoshNum 10 and
        /// BargashtNum -3 become BargashtNum 3 and KhalesNum 7.
        /// </summary>
        public static void Normalize(DataTable table, bool recalculateKhalesNum, bool recalculateKhalesFee)
        {
            if (table == null || table.Rows.Count == 0) return;

            foreach (DataRow row in table.Rows)
            {
                MoveNegativeSaleToReturn(row, table, "ForoshNum", "BargashtNum");
                MoveNegativeSaleToReturn(row, table, "ForoshFee", "BargashtFee");
                // Runs after the move, so a negative Bargasht value is first summed with any moved
                // amount and flipped only if the sum is still negative: BargashtNum -9 with
                // ForoshNum -5 gives -4, then 4.
                AbsIfNegative(row, table, "BargashtNum");
                AbsIfNegative(row, table, "BargashtFee");

                if (recalculateKhalesNum)
                    RecalculateKhales(row, table, "KhalesNum", "ForoshNum", "BargashtNum");

                if (recalculateKhalesFee)
                    RecalculateKhales(row, table, "KhalesFee", "ForoshFee", "BargashtFee");
            }

            // Must follow the row loop, because a row whose sales were negative counts as
            // return-only only after they have been zeroed.
            ClampOutOfRangeReturnDates(table);
        }

        /// <summary>
        /// Adds the absolute sale value to the return cell, with a missing or unparsable return
        /// counting as 0, then writes 0 to the sale cell. The sale cell is zeroed even when the
        /// table has no return column.
        /// </summary>
        private static void MoveNegativeSaleToReturn(DataRow row, DataTable table, string saleColumn, string returnColumn)
        {
            decimal saleValue;
            if (!TryGetDecimal(row, table, saleColumn, out saleValue) || saleValue >= 0) return;

            decimal absValue = Math.Abs(saleValue);
            decimal returnValue;
            returnValue = 0;
            TryGetDecimal(row, table, returnColumn, out returnValue);

            if (table.Columns.Contains(returnColumn)) row[returnColumn] = returnValue + absValue;

            row[saleColumn] = 0;
        }

        private static void AbsIfNegative(DataRow row, DataTable table, string columnName)
        {
            decimal value;
            if (!TryGetDecimal(row, table, columnName, out value) || value >= 0) return;
            row[columnName] = Math.Abs(value);
        }

        /// <summary>
        /// Skipped only when the Khales column is missing; a missing or unparsable sale or return
        /// cell counts as 0.
        /// </summary>
        private static void RecalculateKhales(DataRow row, DataTable table, string khalesColumn, string saleColumn, string returnColumn)
        {
            if (!table.Columns.Contains(khalesColumn)) return;

            decimal sale;
            decimal ret;
            sale = 0;
            ret = 0;
            TryGetDecimal(row, table, saleColumn, out sale);
            TryGetDecimal(row, table, returnColumn, out ret);
            row[khalesColumn] = sale - ret;
        }

        /// <summary>
        /// Return-only rows whose ForoshDateP is missing, unparsable or outside the range spanned
        /// by sale and inventory rows get the smallest such date, written as an int. Sale dates 105
        /// and 120 give the range 105 to 120: a return-only row at 98, or with no date, becomes
        /// 105, and one at 110 stays.
        /// </summary>
        private static void ClampOutOfRangeReturnDates(DataTable table)
        {
            if (!table.Columns.Contains("ForoshDateP")) return;

            int minDate = int.MaxValue;
            int maxDate = int.MinValue;
            bool anyDate = false;

            foreach (DataRow row in table.Rows)
            {
                if (!IsSaleOrInventoryRow(row, table)) continue;
                int d;
                if (!TryGetDateId(row, out d)) continue;
                anyDate = true;
                if (d < minDate) minDate = d;
                if (d > maxDate) maxDate = d;
            }

            // With no dated sale or inventory row there is no range, so return dates stay as they
            // are.
            if (!anyDate) return;

            foreach (DataRow row in table.Rows)
            {
                if (!IsReturnOnlyRow(row, table)) continue;

                int currentDate;
                bool hasDate = TryGetDateId(row, out currentDate);
                if (hasDate && currentDate >= minDate && currentDate <= maxDate) continue;

                row["ForoshDateP"] = minDate;
            }
        }

        private static bool IsSaleOrInventoryRow(DataRow row, DataTable table)
        {
            return HasPositiveAmount(row, table, "ForoshNum")
                || HasPositiveAmount(row, table, "ForoshFee")
                || HasInventoryAmount(row, table);
        }

        /// <summary>
        /// A row with any sale or inventory amount is never return-only, even if it also has
        /// Bargasht values.
        /// </summary>
        private static bool IsReturnOnlyRow(DataRow row, DataTable table)
        {
            if (IsSaleOrInventoryRow(row, table)) return false;
            return HasPositiveAmount(row, table, "BargashtNum")
                || HasPositiveAmount(row, table, "BargashtFee");
        }

        private static bool HasInventoryAmount(DataRow row, DataTable table)
        {
            for (int i = 0; i < InventoryColumns.Length; i++)
            {
                decimal value;
                if (TryGetDecimal(row, table, InventoryColumns[i], out value) && value != 0) return true;
            }
            return false;
        }

        private static bool HasPositiveAmount(DataRow row, DataTable table, string columnName)
        {
            decimal value;
            return TryGetDecimal(row, table, columnName, out value) && value > 0;
        }

        /// <summary>
        /// Reports false, with value 0, when the row, table or column is missing, the cell is null
        /// or DBNull, or the text is blank. NumberStyles.Any accepts signs, thousands separators,
        /// currency symbols and exponents, and the invariant culture is tried before the current
        /// one.
        /// </summary>
        private static bool TryGetDecimal(DataRow row, DataTable table, string columnName, out decimal value)
        {
            value = 0;
            if (row == null || table == null || !table.Columns.Contains(columnName)) return false;
            object cell = row[columnName];
            if (cell == null || cell == DBNull.Value) return false;

            string s = ToEnglishDigits(Convert.ToString(cell, CultureInfo.InvariantCulture)).Trim();
            if (s.Length == 0) return false;

            return decimal.TryParse(s, NumberStyles.Any, CultureInfo.InvariantCulture, out value)
                || decimal.TryParse(s, NumberStyles.Any, CultureInfo.CurrentCulture, out value);
        }

        /// <summary>
        /// Reads ForoshDateP without checking that the column exists, so callers must confirm it
        /// first. Every non-digit is dropped, so "12/3" reads as 123, and a value that is 0 or too
        /// large for int fails.
        /// </summary>
        private static bool TryGetDateId(DataRow row, out int dateId)
        {
            dateId = 0;
            object cell = row["ForoshDateP"];
            if (cell == null || cell == DBNull.Value) return false;

            StringBuilder sb = new StringBuilder(8);
            string s = ToEnglishDigits(Convert.ToString(cell, CultureInfo.InvariantCulture)).Trim();
            for (int i = 0; i < s.Length; i++)
            {
                char c = s[i];
                if (c >= '0' && c <= '9') sb.Append(c);
            }

            return sb.Length > 0 && int.TryParse(sb.ToString(), NumberStyles.Integer, CultureInfo.InvariantCulture, out dateId) && dateId > 0;
        }

        /// <summary>
        /// Maps Extended Arabic-Indic digits (U+06F0 to U+06F9) and Arabic-Indic digits (U+0660 to
        /// U+0669) to ASCII 0 to 9 and leaves all other characters as they are; null or empty input
        /// is returned unchanged.
        /// </summary>
        private static string ToEnglishDigits(string value)
        {
            if (string.IsNullOrEmpty(value)) return value;

            char[] chars = value.ToCharArray();

            for (int i = 0; i < chars.Length; i++)
            {
                if (chars[i] >= '\u06F0' && chars[i] <= '\u06F9') chars[i] = (char)('0' + (chars[i] - '\u06F0'));
                else if (chars[i] >= '\u0660' && chars[i] <= '\u0669') chars[i] = (char)('0' + (chars[i] - '\u0660'));
            }

            return new string(chars);
        }

    }
}
