// Stand-in for the maker's server (not available): the store agent, done in-process on SQLite.
using System.Data;

namespace Dorvitec.Generic
{
    /// <summary>
    /// Stores (the Customer table).
    /// </summary>
    public static class Customer
    {
        /// <summary>
        /// Every store, limited by the filter rows (ID, Data) whose ID, less an "m_c_" prefix,
        /// names a Customer column; an empty filter set gives all stores.
        /// </summary>
        public static DataTable Find(DataSet filter)
        {
            return Torvoza.Fgs.Agent.Goods.SelectFiltered("Customer", "*", filter, "m_c_", "Customer_ID");
        }
    }
}
