using System;
using System.Data;
using System.Globalization;

namespace Dorvitec.Generic
{
    /// <summary>
    /// Value conversions and table helpers; called both as statics and as extensions.
    /// Null and DBNull give the empty value of the target type.
    /// </summary>
    public static class GenericObject
    {
        /// <summary>
        /// The value as text; null and DBNull give "".
        /// </summary>
        public static string ConvertToString(this object value)
        {
            if (IsEmpty(value))
            {
                return string.Empty;
            }
            return Convert.ToString(value, CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// The value as a whole number; empty or unreadable values give 0.
        /// </summary>
        public static int ConvertToInt(this object value)
        {
            if (IsEmpty(value))
            {
                return 0;
            }
            if (value is bool)
            {
                return (bool)value ? 1 : 0;
            }
            decimal number;
            if (TryDecimal(value, out number))
            {
                return (int)Math.Round(number, MidpointRounding.AwayFromZero);
            }
            return 0;
        }

        /// <summary>
        /// The value as a decimal; empty or unreadable values give 0.
        /// </summary>
        public static decimal ConvertToDecimal(this object value)
        {
            if (IsEmpty(value))
            {
                return 0m;
            }
            if (value is bool)
            {
                return (bool)value ? 1m : 0m;
            }
            decimal number;
            if (TryDecimal(value, out number))
            {
                return number;
            }
            return 0m;
        }

        /// <summary>
        /// The value as a boolean: true/false and "1"/"0" (options are stored as text), any
        /// other number is true when not zero; empty or unreadable values give false.
        /// </summary>
        public static bool ConvertToBoolean(this object value)
        {
            if (IsEmpty(value))
            {
                return false;
            }
            if (value is bool)
            {
                return (bool)value;
            }
            string text = value.ToString().Trim();
            bool flag;
            if (bool.TryParse(text, out flag))
            {
                return flag;
            }
            decimal number;
            if (TryDecimal(value, out number))
            {
                return number != 0m;
            }
            return false;
        }

        /// <summary>
        /// True when the table exists and holds at least one row.
        /// </summary>
        public static bool IsHasRow(this DataTable table)
        {
            return table != null && table.Rows.Count > 0;
        }

        /// <summary>
        /// The first row matching the filter expression, or null.
        /// </summary>
        public static DataRow GetDataRowByDataTableSelect(this DataTable table, string filter)
        {
            if (table == null)
            {
                return null;
            }
            DataRow[] rows = table.Select(filter);
            return rows.Length > 0 ? rows[0] : null;
        }

        private static bool IsEmpty(object value)
        {
            return value == null || value is DBNull;
        }

        private static bool TryDecimal(object value, out decimal number)
        {
            if (value is IConvertible && !(value is string) && !(value is char) && !(value is DateTime))
            {
                try
                {
                    number = Convert.ToDecimal(value, CultureInfo.InvariantCulture);
                    return true;
                }
                catch (OverflowException)
                {
                    number = 0m;
                    return false;
                }
            }
            string text = value.ToString().Trim();
            return decimal.TryParse(text, NumberStyles.Number, CultureInfo.InvariantCulture, out number)
                || decimal.TryParse(text, NumberStyles.Number, CultureInfo.CurrentCulture, out number);
        }
    }
}
