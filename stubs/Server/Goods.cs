// Stand-in for the maker's server (not available): the goods agent (goods reads, brand-right checks), done in-process on SQLite.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using Mono.Data.Sqlite;

namespace Torvoza.Fgs.Agent
{
    /// <summary>
    /// Goods reads; "by right" means the goods' brand is among the user's brand rights.
    /// </summary>
    public static class Goods
    {
        private const string BrandRight = "Goods.Brand IN (SELECT Brand FROM UserBrandRight WHERE UserID = @user)";

        /// <summary>
        /// The given columns (e.g. "Goods_No,Goods.UnitPrice", or with vGoodsColor columns, one row
        /// per colour) of the goods goodsNo or of the Goods_No values of goodsList; all goods when
        /// neither is given. customerID is not used (callers pass "").
        /// </summary>
        public static DataTable Select(string goodsNo, string customerID, DataTable goodsList, string columns)
        {
            string from = columns.IndexOf("vGoodsColor", StringComparison.OrdinalIgnoreCase) >= 0
                ? " FROM Goods LEFT JOIN vGoodsColor USING (Goods_No)"
                : " FROM Goods";
            string sql = "SELECT " + columns + from;
            using (SqliteConnection connection = Database.Open())
            {
                if (!string.IsNullOrEmpty(goodsNo))
                {
                    return Database.Query(connection, null, "Goods", sql + " WHERE Goods.Goods_No = @no", "@no", goodsNo.Trim());
                }
                if (goodsList == null)
                {
                    return Database.Query(connection, null, "Goods", sql + " ORDER BY Goods.Goods_No");
                }
                DataTable result = Database.Query(connection, null, "Goods", sql + " WHERE 1 = 0");
                HashSet<string> seen = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
                foreach (DataRow row in Conditions.LiveRows(goodsList))
                {
                    string number = Convert.ToString(row["Goods_No"], CultureInfo.InvariantCulture).Trim();
                    if (number.Length > 0 && seen.Add(number))
                    {
                        Database.Fill(result, connection, null, sql + " WHERE Goods.Goods_No = @no COLLATE NOCASE", "@no", number);
                    }
                }
                return result;
            }
        }

        /// <summary>Table "Goods" with the goods' row (none when it does not exist).</summary>
        public static DataSet SelectByID(string goodsNo)
        {
            DataSet ds = new DataSet();
            using (SqliteConnection connection = Database.Open())
            {
                ds.Tables.Add(Database.Query(connection, null, "Goods",
                    "SELECT * FROM Goods WHERE Goods_No = @no", "@no", (goodsNo ?? "").Trim()));
            }
            return ds;
        }

        /// <summary>Table "Goods" with the goods' row when it exists and its brand is within the user's rights.</summary>
        public static DataSet SelectDataByRight(string userID, string goodsNo)
        {
            DataSet ds = new DataSet();
            using (SqliteConnection connection = Database.Open())
            {
                ds.Tables.Add(Database.Query(connection, null, "Goods",
                    "SELECT * FROM Goods WHERE Goods_No = @no AND " + BrandRight, "@no", (goodsNo ?? "").Trim(), "@user", userID ?? ""));
            }
            return ds;
        }

        /// <summary>True when the goods exists and its brand is within the user's rights. customerID is not used.</summary>
        public static bool IsExistByCustBrand(string customerID, string userID, string goodsNo)
        {
            using (SqliteConnection connection = Database.Open())
            {
                return IsInRight(connection, userID, (goodsNo ?? "").Trim()) != null;
            }
        }

        private static string IsInRight(SqliteConnection connection, string userID, string goodsNo)
        {
            object name = Database.Scalar(connection, null,
                "SELECT IFNULL(Goods_Name, '') FROM Goods WHERE Goods_No = @no AND " + BrandRight, "@no", goodsNo, "@user", userID ?? "");
            return name == null || name == DBNull.Value ? null : (string)name;
        }

        /// <summary>
        /// Tables[0] of ds checked row by row: the goods number is Goods_No (or Value when that is
        /// blank); the result has the same columns as text, Goods_Name, and Status (int: 1 when the
        /// goods exists within the user's brands, 0 otherwise). customerID is not used.
        /// </summary>
        public static DataSet SelectByCustBrand(string customerID, string userID, DataSet ds)
        {
            DataTable source = ds.Tables[0];
            DataTable result = new DataTable(source.TableName);
            foreach (DataColumn column in source.Columns)
            {
                if (column.ColumnName != "Status")
                {
                    result.Columns.Add(column.ColumnName, typeof(string));
                }
            }
            if (!result.Columns.Contains("Goods_Name"))
            {
                result.Columns.Add("Goods_Name", typeof(string));
            }
            result.Columns.Add("Status", typeof(int));

            using (SqliteConnection connection = Database.Open())
            {
                foreach (DataRow row in Conditions.LiveRows(source))
                {
                    DataRow copy = result.NewRow();
                    foreach (DataColumn column in source.Columns)
                    {
                        if (column.ColumnName != "Status" && row[column] != DBNull.Value)
                        {
                            copy[column.ColumnName] = Convert.ToString(row[column], CultureInfo.InvariantCulture);
                        }
                    }
                    string number = source.Columns.Contains("Goods_No") ? Convert.ToString(row["Goods_No"], CultureInfo.InvariantCulture).Trim() : "";
                    if (number.Length == 0 && source.Columns.Contains("Value"))
                    {
                        number = Convert.ToString(row["Value"], CultureInfo.InvariantCulture).Trim();
                    }
                    string name = number.Length == 0 ? null : IsInRight(connection, userID, number);
                    if (name != null)
                    {
                        copy["Goods_Name"] = name;
                    }
                    copy["Status"] = name != null ? 1 : 0;
                    result.Rows.Add(copy);
                }
            }
            DataSet output = new DataSet();
            output.Tables.Add(result);
            return output;
        }

        /// <summary>
        /// The given columns of the goods that the filter rows (ID, Data) name: an ID "m_goods_no"
        /// (or "m_" and any Goods column) limits that column to the Data values. The flag is not used.
        /// </summary>
        public static DataSet SearchData(DataSet filter, string columns, bool flag)
        {
            DataSet ds = new DataSet();
            ds.Tables.Add(SelectFiltered("Goods", columns, filter, "m_", "Goods_No"));
            return ds;
        }

        /// <summary>
        /// The given columns of the table's rows, limited by the filter rows (ID, Data) whose ID, less
        /// the prefix, names a column of the table, in the order of orderBy.
        /// </summary>
        internal static DataTable SelectFiltered(string table, string columns, DataSet filter, string prefix, string orderBy)
        {
            using (SqliteConnection connection = Database.Open())
            {
                HashSet<string> known = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
                foreach (Database.ColumnInfo column in Database.Columns(connection, null, table))
                {
                    known.Add(column.Name);
                }
                System.Text.StringBuilder sql = new System.Text.StringBuilder("SELECT " + columns + " FROM " + table + " WHERE 1 = 1");
                List<object> parameters = new List<object>();
                foreach (KeyValuePair<string, List<string>> pair in FilterValues(filter, prefix, known))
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
                sql.Append(" ORDER BY " + orderBy);
                return Database.Query(connection, null, table, sql.ToString(), parameters.ToArray());
            }
        }

        /// <summary>
        /// Filter rows (ID, Data) whose ID, less the prefix, names a known column: column -> values
        /// (a Data of several comma-separated values counts as each).
        /// </summary>
        private static Dictionary<string, List<string>> FilterValues(DataSet filter, string prefix, HashSet<string> known)
        {
            Dictionary<string, List<string>> values = new Dictionary<string, List<string>>(StringComparer.OrdinalIgnoreCase);
            if (filter == null || filter.Tables.Count == 0)
            {
                return values;
            }
            foreach (DataRow row in Conditions.LiveRows(filter.Tables[0]))
            {
                string id = Convert.ToString(row["ID"], CultureInfo.InvariantCulture).Trim();
                if (id.StartsWith(prefix, StringComparison.OrdinalIgnoreCase))
                {
                    id = id.Substring(prefix.Length);
                }
                if (!known.Contains(id))
                {
                    continue;
                }
                if (!values.ContainsKey(id))
                {
                    values[id] = new List<string>();
                }
                foreach (string part in Convert.ToString(row["Data"], CultureInfo.InvariantCulture).Split(','))
                {
                    if (part.Trim().Length > 0)
                    {
                        values[id].Add(part.Trim());
                    }
                }
            }
            return values;
        }
    }
}
