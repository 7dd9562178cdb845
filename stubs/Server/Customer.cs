// Stand-in for the maker's server (not available): the store agent, done in-process on SQLite.
using System.Collections.Generic;
using System.Data;
using System.Text;
using Mono.Data.Sqlite;
using Torvoza.Fgs.Agent;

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
            using (SqliteConnection connection = Database.Open())
            {
                HashSet<string> known = new HashSet<string>(System.StringComparer.OrdinalIgnoreCase);
                foreach (Database.ColumnInfo column in Database.Columns(connection, null, "Customer"))
                {
                    known.Add(column.Name);
                }
                StringBuilder sql = new StringBuilder("SELECT * FROM Customer WHERE 1 = 1");
                List<object> parameters = new List<object>();
                foreach (KeyValuePair<string, List<string>> pair in Torvoza.Fgs.Agent.Goods.FilterValues(filter, "m_c_", known))
                {
                    sql.Append(" AND [" + pair.Key + "] IN (");
                    for (int i = 0; i < pair.Value.Count; i++)
                    {
                        string name = "@p" + parameters.Count / 2;
                        sql.Append(i == 0 ? name : ", " + name);
                        parameters.Add(name);
                        parameters.Add(pair.Value[i]);
                    }
                    sql.Append(")");
                }
                sql.Append(" ORDER BY Customer_ID");
                return Database.Query(connection, null, "Customer", sql.ToString(), parameters.ToArray());
            }
        }
    }
}
