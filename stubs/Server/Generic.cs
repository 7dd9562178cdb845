// Stand-in for the maker's server (not available): the generic data agent (bill numbers, table reads, server date), done in-process on SQLite.
using System;
using System.Data;
using System.Globalization;
using Mono.Data.Sqlite;

namespace Torvoza.Fgs.Agent
{
    /// <summary>
    /// Generic reads of the database and bill numbering.
    /// </summary>
    public static class Generic
    {
        /// <summary>
        /// A new bill number: the prefix and an 8-digit count kept per prefix, skipping numbers
        /// already stored in table.keyField.
        /// </summary>
        public static string GetNewBillNo(string prefix, string table, string keyField, string extra)
        {
            using (SqliteConnection connection = Database.Open())
            using (SqliteTransaction transaction = connection.BeginTransaction())
            {
                string number = NextBillNo(connection, transaction, prefix, table, keyField);
                transaction.Commit();
                return number;
            }
        }

        internal static string NextBillNo(SqliteConnection connection, SqliteTransaction transaction, string prefix, string table, string keyField)
        {
            prefix = prefix ?? "";
            object last = Database.Scalar(connection, transaction, "SELECT LastNo FROM BillNo WHERE Prefix = @prefix", "@prefix", prefix);
            if (last == null || last == DBNull.Value)
            {
                Database.Execute(connection, transaction, "INSERT INTO BillNo (Prefix, LastNo) VALUES (@prefix, 0)", "@prefix", prefix);
                last = 0;
            }
            long count = Convert.ToInt64(last, CultureInfo.InvariantCulture);
            string number;
            do
            {
                count++;
                number = prefix + count.ToString("00000000", CultureInfo.InvariantCulture);
            }
            while (Convert.ToInt64(Database.Scalar(connection, transaction,
                "SELECT COUNT(*) FROM [" + table + "] WHERE [" + keyField + "] = @no", "@no", number)) > 0);
            Database.Execute(connection, transaction, "UPDATE BillNo SET LastNo = @count WHERE Prefix = @prefix",
                "@count", count, "@prefix", prefix);
            return number;
        }

        /// <summary>Every row of a table or view.</summary>
        public static DataTable GetTableData(string table)
        {
            using (SqliteConnection connection = Database.Open())
            {
                return Database.Query(connection, null, table, "SELECT * FROM [" + table + "]");
            }
        }

        /// <summary>
        /// SELECT columns FROM table WHERE 1 = 1 followed by the given SQL tail (e.g.
        /// "AND NewOld &lt;&gt; '' GROUP BY NewOld"); the result is Tables[0].
        /// </summary>
        public static DataSet GetTableData(string table, string columns, string whereTail)
        {
            DataSet ds = new DataSet();
            using (SqliteConnection connection = Database.Open())
            {
                ds.Tables.Add(Database.Query(connection, null, table,
                    "SELECT " + columns + " FROM [" + table + "] WHERE 1 = 1 " + whereTail));
            }
            return ds;
        }

        /// <summary>SELECT columns FROM table, limited to keyField = keyValue when a key field is given.</summary>
        public static DataTable SelectTableDataByID(string table, string columns, string keyField, string keyValue)
        {
            using (SqliteConnection connection = Database.Open())
            {
                if (string.IsNullOrEmpty(keyField))
                {
                    return Database.Query(connection, null, table, "SELECT " + columns + " FROM [" + table + "]");
                }
                return Database.Query(connection, null, table,
                    "SELECT " + columns + " FROM [" + table + "] WHERE [" + keyField + "] = @key", "@key", keyValue ?? "");
            }
        }

        /// <summary>The server's clock.</summary>
        public static DateTime GetServerDate()
        {
            return DateTime.Now;
        }
    }

    /// <summary>
    /// Users and their module rights.
    /// </summary>
    public static class UserRight
    {
        /// <summary>The user's row: UserID, UserName, ChannelID, IsAgentMode, LanguageID.</summary>
        public static DataTable SelectByID(string userID)
        {
            using (SqliteConnection connection = Database.Open())
            {
                return Database.Query(connection, null, "Users",
                    "SELECT UserID, UserName, ChannelID, IsAgentMode, LanguageID FROM Users WHERE UserID = @user", "@user", userID ?? "");
            }
        }

        /// <summary>True when the user holds the module (or action) right.</summary>
        public static bool IsHaveModuleRight(string userID, string right)
        {
            using (SqliteConnection connection = Database.Open())
            {
                return Convert.ToInt64(Database.Scalar(connection, null,
                    "SELECT COUNT(*) FROM UserModuleRight WHERE UserID = @user AND ModuleID = @right",
                    "@user", userID ?? "", "@right", right ?? "")) > 0;
            }
        }
    }

    /// <summary>
    /// Kinds of operation-log entries.
    /// </summary>
    public enum OperateType
    {
        /// <summary>Bill operations.</summary>
        Bills = 1
    }

    /// <summary>
    /// The operation log.
    /// </summary>
    public static class FunctionAgent
    {
        /// <summary>Appends one entry to OperateLog.</summary>
        public static void RecordOperateLogData(short type, string dll, string module, string action, string billID, string memo)
        {
            using (SqliteConnection connection = Database.Open())
            {
                Database.Execute(connection, null,
                    "INSERT INTO OperateLog (LogTime, LogType, Dll, Module, Action, BillID, Memo) "
                    + "VALUES (@time, @type, @dll, @module, @action, @bill, @memo)",
                    "@time", DateTime.Now, "@type", (int)type, "@dll", dll, "@module", module, "@action", action,
                    "@bill", billID, "@memo", memo);
            }
        }
    }

    /// <summary>
    /// VIP grades.
    /// </summary>
    public static class VipGrade
    {
        /// <summary>Every grade (VipGrade, VipGradeName, ...).</summary>
        public static DataTable SelectAll()
        {
            using (SqliteConnection connection = Database.Open())
            {
                return Database.Query(connection, null, "VipGrade", "SELECT * FROM VipGrade ORDER BY VipGrade");
            }
        }
    }

    /// <summary>
    /// Offices.
    /// </summary>
    public static class RepOffice
    {
        /// <summary>The offices of the stores the user has rights to.</summary>
        public static DataTable SelectAllByRight(string userID)
        {
            using (SqliteConnection connection = Database.Open())
            {
                return Database.Query(connection, null, "RepOffice",
                    "SELECT * FROM RepOffice WHERE RepOffice_ID IN (SELECT c.RepOffice_ID FROM Customer c "
                    + "JOIN UserCustomerRight r ON r.Customer_ID = c.Customer_ID WHERE r.UserID = @user) ORDER BY RepOffice_ID",
                    "@user", userID ?? "");
            }
        }
    }
}
