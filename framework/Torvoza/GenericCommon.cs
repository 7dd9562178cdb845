using System.Data;
using Dorvitec.Generic;

namespace Torvoza.Common
{
    /// <summary>
    /// Table helpers of the Torvoza libraries.
    /// </summary>
    public static class GenericCommon
    {
        /// <summary>
        /// True when the table exists and holds at least one row.
        /// </summary>
        public static bool IsHasRow(DataTable table)
        {
            return GenericObject.IsHasRow(table);
        }
    }
}
