// Stand-in for the maker's server (not available): the database behind every agent and proxy, done in-process on SQLite.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Globalization;
using System.IO;
using Mono.Data.Sqlite;

namespace Torvoza.Fgs.Agent
{
    /// <summary>
    /// Opens the SQLite file named by appSettings "Database" (default RentaNor.db, relative to the
    /// application folder), creating it from Data/schema.sql and Data/seed.sql when it is missing.
    /// </summary>
    internal static class Database
    {
        #region Connection

        /// <summary>Full path of the database file.</summary>
        internal static string FilePath
        {
            get
            {
                string name = ConfigurationManager.AppSettings["Database"];
                if (string.IsNullOrEmpty(name))
                {
                    name = "RentaNor.db";
                }
                return Path.IsPathRooted(name) ? name : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, name);
            }
        }

        /// <summary>Opens a new connection; the caller disposes it.</summary>
        internal static SqliteConnection Open()
        {
            string path = FilePath;
            if (!File.Exists(path))
            {
                Create(path);
            }
            SqliteConnection connection = new SqliteConnection("Data Source=" + path + ";Version=3;");
            connection.Open();
            return connection;
        }

        private static void Create(string path)
        {
            string dataFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data");
            string schema = File.ReadAllText(Path.Combine(dataFolder, "schema.sql"));
            string seed = File.ReadAllText(Path.Combine(dataFolder, "seed.sql"));
            try
            {
                using (SqliteConnection connection = new SqliteConnection("Data Source=" + path + ";Version=3;"))
                {
                    connection.Open();
                    using (SqliteTransaction transaction = connection.BeginTransaction())
                    {
                        Execute(connection, transaction, schema);
                        Execute(connection, transaction, seed);
                        transaction.Commit();
                    }
                }
            }
            catch
            {
                // A half-made file would be taken as a database by the next call.
                SqliteConnection.ClearAllPools();
                File.Delete(path);
                throw;
            }
        }

        #endregion

        #region Commands

        /// <summary>Makes a command with parameters given as name, value pairs.</summary>
        internal static SqliteCommand Command(SqliteConnection connection, SqliteTransaction transaction, string sql, params object[] parameters)
        {
            SqliteCommand command = connection.CreateCommand();
            command.CommandText = sql;
            command.Transaction = transaction;
            for (int i = 0; i + 1 < parameters.Length; i += 2)
            {
                command.Parameters.AddWithValue((string)parameters[i], parameters[i + 1] ?? DBNull.Value);
            }
            return command;
        }

        internal static int Execute(SqliteConnection connection, SqliteTransaction transaction, string sql, params object[] parameters)
        {
            using (SqliteCommand command = Command(connection, transaction, sql, parameters))
            {
                return command.ExecuteNonQuery();
            }
        }

        internal static object Scalar(SqliteConnection connection, SqliteTransaction transaction, string sql, params object[] parameters)
        {
            using (SqliteCommand command = Command(connection, transaction, sql, parameters))
            {
                return command.ExecuteScalar();
            }
        }

        /// <summary>Runs a query into a new table of the given name.</summary>
        internal static DataTable Query(SqliteConnection connection, SqliteTransaction transaction, string tableName, string sql, params object[] parameters)
        {
            DataTable table = new DataTable(tableName);
            Fill(table, connection, transaction, sql, parameters);
            return table;
        }

        /// <summary>Appends the rows of a query to a table (its columns are added when missing).</summary>
        internal static void Fill(DataTable table, SqliteConnection connection, SqliteTransaction transaction, string sql, params object[] parameters)
        {
            using (SqliteCommand command = Command(connection, transaction, sql, parameters))
            using (SqliteDataAdapter adapter = new SqliteDataAdapter(command))
            {
                adapter.Fill(table);
            }
        }

        /// <summary>One string per row from the first column of a query.</summary>
        internal static List<string> Strings(SqliteConnection connection, SqliteTransaction transaction, string sql, params object[] parameters)
        {
            List<string> result = new List<string>();
            using (SqliteCommand command = Command(connection, transaction, sql, parameters))
            using (SqliteDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    if (!reader.IsDBNull(0))
                    {
                        result.Add(Convert.ToString(reader.GetValue(0), CultureInfo.InvariantCulture));
                    }
                }
            }
            return result;
        }

        #endregion

        #region Schema

        /// <summary>A column of a table as the schema declares it.</summary>
        internal sealed class ColumnInfo
        {
            internal string Name;
            internal string DeclaredType;
            internal string DefaultValue;
        }

        /// <summary>The columns of a table or view in declared order (empty when there is no such table).</summary>
        internal static List<ColumnInfo> Columns(SqliteConnection connection, SqliteTransaction transaction, string table)
        {
            List<ColumnInfo> result = new List<ColumnInfo>();
            using (SqliteCommand command = Command(connection, transaction, "PRAGMA table_info([" + table.Replace("]", "") + "])"))
            using (SqliteDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    ColumnInfo column = new ColumnInfo();
                    column.Name = reader.GetString(1);
                    column.DeclaredType = reader.IsDBNull(2) ? "" : reader.GetString(2).ToUpperInvariant();
                    column.DefaultValue = reader.IsDBNull(4) ? null : Convert.ToString(reader.GetValue(4), CultureInfo.InvariantCulture);
                    result.Add(column);
                }
            }
            return result;
        }

        /// <summary>Sets each schema DEFAULT as the DefaultValue of the same-named column of a result table.</summary>
        internal static void ApplyDefaults(DataTable table, List<ColumnInfo> columns)
        {
            foreach (ColumnInfo column in columns)
            {
                if (column.DefaultValue == null || !table.Columns.Contains(column.Name))
                {
                    continue;
                }
                DataColumn dataColumn = table.Columns[column.Name];
                object value = ToDbValue(column.DefaultValue.Trim('\''), column.DeclaredType);
                if (value != DBNull.Value && dataColumn.DataType != typeof(object))
                {
                    dataColumn.DefaultValue = Convert.ChangeType(value, dataColumn.DataType, CultureInfo.InvariantCulture);
                }
            }
        }

        /// <summary>
        /// Converts a value from a client table to what a column of the declared type stores:
        /// blank text in a number, flag or date column is NULL, numbers and flags given as text are parsed.
        /// </summary>
        internal static object ToDbValue(object value, string declaredType)
        {
            if (value == null || value == DBNull.Value)
            {
                return DBNull.Value;
            }
            string text = value as string;
            if (declaredType.StartsWith("BIT", StringComparison.Ordinal))
            {
                if (value is bool)
                {
                    return value;
                }
                if (text != null)
                {
                    text = text.Trim();
                    if (text.Length == 0)
                    {
                        return DBNull.Value;
                    }
                    bool flag;
                    if (bool.TryParse(text, out flag))
                    {
                        return flag;
                    }
                    return ParseDecimal(text) != 0m;
                }
                return Convert.ToDecimal(value, CultureInfo.InvariantCulture) != 0m;
            }
            if (declaredType.StartsWith("DECIMAL", StringComparison.Ordinal) || declaredType.StartsWith("INT", StringComparison.Ordinal))
            {
                decimal number;
                if (text != null)
                {
                    text = text.Trim();
                    if (text.Length == 0)
                    {
                        return DBNull.Value;
                    }
                    number = ParseDecimal(text);
                }
                else if (value is bool)
                {
                    number = (bool)value ? 1m : 0m;
                }
                else
                {
                    number = Convert.ToDecimal(value, CultureInfo.InvariantCulture);
                }
                if (declaredType.StartsWith("INT", StringComparison.Ordinal))
                {
                    return (long)number;
                }
                return number;
            }
            if (declaredType.StartsWith("DATETIME", StringComparison.Ordinal))
            {
                if (value is DateTime)
                {
                    return value;
                }
                text = Convert.ToString(value, CultureInfo.CurrentCulture).Trim();
                if (text.Length == 0)
                {
                    return DBNull.Value;
                }
                DateTime date;
                if (DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.None, out date)
                    || DateTime.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
                {
                    return date;
                }
                throw new FormatException("日期格式不正确: " + text);
            }
            if (value is bool)
            {
                return (bool)value ? "1" : "0";
            }
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        /// <summary>Reads a number written either way (invariant or the current culture).</summary>
        internal static decimal ParseDecimal(string text)
        {
            decimal number;
            if (decimal.TryParse(text, NumberStyles.Any, CultureInfo.InvariantCulture, out number)
                || decimal.TryParse(text, NumberStyles.Any, CultureInfo.CurrentCulture, out number))
            {
                return number;
            }
            throw new FormatException("数值格式不正确: " + text);
        }

        /// <summary>A date as the yyyy-MM-dd prefix that stored dates start with.</summary>
        internal static string DayText(DateTime date)
        {
            return date.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
        }

        #endregion
    }
}
