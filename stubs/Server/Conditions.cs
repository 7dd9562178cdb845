// Stand-in for the maker's server (not available): how store and goods conditions resolve to stores and goods, done in-process on SQLite.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Text;
using Mono.Data.Sqlite;

namespace Torvoza.Fgs.Agent
{
    /// <summary>
    /// Condition rows (GroupID, FieldName, Value) select master rows: within a group every field
    /// must match one of its values, and the groups add up. No rows at all select every row.
    /// </summary>
    internal static class Conditions
    {
        /// <summary>The stores the customer-condition rows select (every store when there are none).</summary>
        internal static HashSet<string> Stores(SqliteConnection connection, SqliteTransaction transaction, IEnumerable<DataRow> rows)
        {
            return Select(connection, transaction, "Customer", "Customer_ID", rows);
        }

        /// <summary>The goods the goods-condition rows select (every goods number when there are none).</summary>
        internal static HashSet<string> Goods(SqliteConnection connection, SqliteTransaction transaction, IEnumerable<DataRow> rows)
        {
            return Select(connection, transaction, "Goods", "Goods_No", rows);
        }

        /// <summary>The stores a user has rights to.</summary>
        internal static HashSet<string> UserStores(SqliteConnection connection, SqliteTransaction transaction, string userID)
        {
            return new HashSet<string>(Database.Strings(connection, transaction,
                "SELECT Customer_ID FROM UserCustomerRight WHERE UserID = @user", "@user", userID ?? ""), StringComparer.OrdinalIgnoreCase);
        }

        /// <summary>True when every store the rows select is within the user's store rights.</summary>
        internal static bool AllStoresInRight(SqliteConnection connection, SqliteTransaction transaction, IEnumerable<DataRow> rows, string userID)
        {
            HashSet<string> rights = UserStores(connection, transaction, userID);
            foreach (string store in Stores(connection, transaction, rows))
            {
                if (!rights.Contains(store))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>The rows of a table that are neither deleted nor detached.</summary>
        internal static List<DataRow> LiveRows(DataTable table)
        {
            List<DataRow> rows = new List<DataRow>();
            if (table != null)
            {
                foreach (DataRow row in table.Rows)
                {
                    if (row.RowState != DataRowState.Deleted && row.RowState != DataRowState.Detached)
                    {
                        rows.Add(row);
                    }
                }
            }
            return rows;
        }

        private static HashSet<string> Select(SqliteConnection connection, SqliteTransaction transaction, string table, string key, IEnumerable<DataRow> rows)
        {
            // Field names are checked against the master table's columns before they go into SQL.
            Dictionary<string, string> known = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (Database.ColumnInfo column in Database.Columns(connection, transaction, table))
            {
                known[column.Name] = column.Name;
            }

            // group -> field -> values, groups in first-seen order
            List<string> groupOrder = new List<string>();
            Dictionary<string, Dictionary<string, List<string>>> groups = new Dictionary<string, Dictionary<string, List<string>>>();
            bool anyRow = false;
            foreach (DataRow row in rows)
            {
                anyRow = true;
                string group = Convert.ToString(row["GroupID"], CultureInfo.InvariantCulture).Trim();
                string field = Convert.ToString(row["FieldName"], CultureInfo.InvariantCulture).Trim();
                string value = Convert.ToString(row["Value"], CultureInfo.InvariantCulture).Trim();
                if (!groups.ContainsKey(group))
                {
                    groups[group] = new Dictionary<string, List<string>>(StringComparer.OrdinalIgnoreCase);
                    groupOrder.Add(group);
                }
                string column;
                if (!known.TryGetValue(field, out column))
                {
                    continue;
                }
                if (!groups[group].ContainsKey(column))
                {
                    groups[group][column] = new List<string>();
                }
                groups[group][column].Add(value);
            }

            HashSet<string> result = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            if (!anyRow)
            {
                result.UnionWith(Database.Strings(connection, transaction, "SELECT [" + key + "] FROM [" + table + "]"));
                return result;
            }
            foreach (string group in groupOrder)
            {
                Dictionary<string, List<string>> fields = groups[group];
                if (fields.Count == 0)
                {
                    continue;
                }
                StringBuilder sql = new StringBuilder("SELECT [" + key + "] FROM [" + table + "] WHERE 1 = 1");
                List<object> parameters = new List<object>();
                foreach (KeyValuePair<string, List<string>> field in fields)
                {
                    sql.Append(" AND TRIM([" + field.Key + "]) IN (");
                    for (int i = 0; i < field.Value.Count; i++)
                    {
                        string name = "@p" + parameters.Count / 2;
                        sql.Append(i == 0 ? name : ", " + name);
                        parameters.Add(name);
                        parameters.Add(field.Value[i]);
                    }
                    sql.Append(")");
                }
                result.UnionWith(Database.Strings(connection, transaction, sql.ToString(), parameters.ToArray()));
            }
            return result;
        }
    }
}
