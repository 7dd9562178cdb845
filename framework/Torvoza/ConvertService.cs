using Dorvitec.Generic;

namespace Torvoza.Core
{
    /// <summary>
    /// Value conversions of the Torvoza libraries (null gives the empty value).
    /// </summary>
    public static class ConvertService
    {
        /// <summary>
        /// The value as text, such as a spreadsheet cell's shown value.
        /// </summary>
        public static string ConvertToString(object value)
        {
            return GenericObject.ConvertToString(value);
        }

        /// <summary>
        /// The value as a decimal.
        /// </summary>
        public static decimal ConvertToDecimal(object value)
        {
            return GenericObject.ConvertToDecimal(value);
        }
    }
}
