// Stand-in for the maker's server (not available): the promotion-bill agent (read, save, find, post, cancel, delete, store-right checks), done in-process on SQLite.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Text;
using Mono.Data.Sqlite;

namespace Torvoza.Fgs.Agent
{
    /// <summary>
    /// Promotion bills: the header SPromoEx and its child tables, all keyed by SPromoID.
    /// </summary>
    public static class SPromoEx
    {
        #region Tables

        /// <summary>Prefix of promotion bill numbers (the forms ask GetNewBillNo for "S").</summary>
        private const string BillPrefix = "S";

        /// <summary>Child tables stored per bill and returned by SelectByID, in that order.</summary>
        private static readonly string[] ChildTables =
        {
            "SPromoExProp", "SPromoExCustomer", "SPromoExGoodsCondition", "SPromoExGoodsContent", "SPromoExVip",
            "SPromoExYear", "SPromoExMonth", "SPromoExDay", "SPromoExWeek", "SPromoExTime", "SPromoExOverlap",
            "SPromoExSpType1", "SPromoExSpType2", "SPromoExSpType3", "SPromoExSpType4", "SPromoExSpType5",
            "SPromoExSpType6", "SPromoExSpType7", "SPromoExSpType8", "SPromoExSpType9", "SPromoExSpType10",
            "SPromoExSpType11", "SPromoExSpType12", "SPromoExSpType13", "SPromoExSpType14", "SPromoExSpType15",
            "SPromoExSpType16", "SPromoExSpType17", "SPromoExSpType19", "SPromoExSpType20", "SPromoExSpType21",
            "SPromoExSpType22", "SPromoExSpType23", "SPromoExSpType24", "SPromoExSpType25", "SPromoExSpType26",
            "SPromoEx24GoodsCondition"
        };

        /// <summary>Header columns only the server writes.</summary>
        private static readonly HashSet<string> ServerColumns = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "SPromoID", "Posted", "Cancel", "Operator", "Input_Date", "ModifyOperator", "ModifyDate",
            "PostUser", "PostedDate", "CancelUser", "CancelDate"
        };

        #endregion

        #region Read

        /// <summary>
        /// Every table of a bill by name, SPromoEx first (39 tables). An empty or unknown id gives
        /// the same tables without rows.
        /// </summary>
        public static DataSet SelectByID(string id)
        {
            id = id ?? "";
            DataSet ds = new DataSet("SPromoEx");
            using (SqliteConnection connection = Database.Open())
            {
                DataTable header = Database.Query(connection, null, "SPromoEx",
                    "SELECT e.*, t.SPromoTypeName, u1.UserName AS OperatorName, u2.UserName AS ModifyOperatorName, "
                    + "u3.UserName AS PostUserName, u4.UserName AS CancelUserName "
                    + "FROM SPromoEx e LEFT JOIN SPromoExType t ON t.SPromoTypeID = e.SPromoTypeID "
                    + "LEFT JOIN Users u1 ON u1.UserID = e.Operator LEFT JOIN Users u2 ON u2.UserID = e.ModifyOperator "
                    + "LEFT JOIN Users u3 ON u3.UserID = e.PostUser LEFT JOIN Users u4 ON u4.UserID = e.CancelUser "
                    + "WHERE e.SPromoID = @id", "@id", id);
                Database.ApplyDefaults(header, Database.Columns(connection, null, "SPromoEx"));
                ds.Tables.Add(header);

                foreach (string name in ChildTables)
                {
                    if (name == "SPromoEx24GoodsCondition")
                    {
                        ds.Tables.Add(SelectTokenCoilList(connection, id));
                    }
                    ds.Tables.Add(SelectChild(connection, name, id));
                }
            }
            return ds;
        }

        private static DataTable SelectChild(SqliteConnection connection, string name, string id)
        {
            List<Database.ColumnInfo> columns = Database.Columns(connection, null, name);
            string sql;
            if (name == "SPromoExOverlap")
            {
                // The other bill's own columns are read from that bill.
                sql = "SELECT s.SPromoID, s.OverlapSPromoID, e.Manual_ID, e.SPromoTypeID, t.SPromoTypeName AS SPromoType, "
                    + "e.Description, e.Remark, e.Priority FROM SPromoExOverlap s "
                    + "LEFT JOIN SPromoEx e ON e.SPromoID = s.OverlapSPromoID "
                    + "LEFT JOIN SPromoExType t ON t.SPromoTypeID = e.SPromoTypeID "
                    + "WHERE s.SPromoID = @id ORDER BY s.rowid";
            }
            else if (name == "SPromoExSpType11" || name == "SPromoExSpType21")
            {
                // PaymentName is joined in after PaymentID (the forms drop it before saving).
                StringBuilder list = new StringBuilder();
                foreach (Database.ColumnInfo column in columns)
                {
                    list.Append(list.Length == 0 ? "" : ", ").Append("s.[" + column.Name + "]");
                    if (column.Name == "PaymentID")
                    {
                        list.Append(", p.PaymentName");
                    }
                }
                sql = "SELECT " + list + " FROM [" + name + "] s LEFT JOIN RetailPayment p ON p.PaymentID = s.PaymentID "
                    + "WHERE s.SPromoID = @id ORDER BY s.rowid";
            }
            else
            {
                sql = "SELECT * FROM [" + name + "] WHERE SPromoID = @id ORDER BY rowid";
            }
            DataTable table = Database.Query(connection, null, name, sql, "@id", id);
            Database.ApplyDefaults(table, columns);
            return table;
        }

        /// <summary>The vouchers a type-14 bill issued, with the card holder's name.</summary>
        private static DataTable SelectTokenCoilList(SqliteConnection connection, string id)
        {
            DataTable table = Database.Query(connection, null, "tokencoilList",
                "SELECT k.SPromoID, k.Vip, v.Name, k.TokenCoilID, k.TakeEffectDt, k.LapseDate, k.Integral, k.Amount, "
                + "k.Operator, k.Input_Date FROM TokenCoil k LEFT JOIN Vip v ON v.Vip = k.Vip "
                + "WHERE k.SPromoID = @id ORDER BY k.TokenCoilID", "@id", id);
            // Columns the form seeds on new grid rows.
            table.Columns.Add("ConditionQuantity", typeof(decimal));
            table.Columns.Add("Surcharge", typeof(decimal));
            table.Columns.Add("Price", typeof(decimal));
            return table;
        }

        #endregion

        #region Save

        /// <summary>
        /// Writes the bill in one transaction and returns the stored id. isModify updates the
        /// bill sPromoID; otherwise a new bill is stored under sPromoID, or under a fresh number
        /// when that id is empty or already stored (a copy).
        /// </summary>
        public static string Save(DataSet ds, bool isModify, string sPromoID, string userID)
        {
            List<DataRow> headerRows = Conditions.LiveRows(ds.Tables["SPromoEx"]);
            if (headerRows.Count == 0)
            {
                throw new ArgumentException("单据表头为空，无法保存", "ds");
            }
            DataRow header = headerRows[0];
            string id = (sPromoID ?? "").Trim();
            if (id.Length == 0 && header.Table.Columns.Contains("SPromoID"))
            {
                id = Convert.ToString(header["SPromoID"], CultureInfo.InvariantCulture).Trim();
            }
            DateTime now = DateTime.Now;

            using (SqliteConnection connection = Database.Open())
            using (SqliteTransaction transaction = connection.BeginTransaction())
            {
                bool stored = id.Length > 0 && Exists(connection, transaction, id);
                if (isModify && stored)
                {
                    UpdateHeader(connection, transaction, header, id, userID, now);
                }
                else
                {
                    // A number from GetNewBillNo that no bill has yet is kept; a copy gets a fresh one.
                    if (stored || id.Length == 0)
                    {
                        id = Generic.NextBillNo(connection, transaction, BillPrefix, "SPromoEx", "SPromoID");
                    }
                    InsertHeader(connection, transaction, header, id, userID, now);
                }

                foreach (string name in ChildTables)
                {
                    if (ds.Tables.Contains(name))
                    {
                        ReplaceRows(connection, transaction, ds.Tables[name], name, id);
                    }
                }
                if (ds.Tables.Contains("TokenCoil"))
                {
                    IssueTokenCoils(connection, transaction, ds, header, id, userID, now);
                }
                transaction.Commit();
            }
            return id;
        }

        private static bool Exists(SqliteConnection connection, SqliteTransaction transaction, string id)
        {
            return Convert.ToInt64(Database.Scalar(connection, transaction,
                "SELECT COUNT(*) FROM SPromoEx WHERE SPromoID = @id", "@id", id)) > 0;
        }

        private static void InsertHeader(SqliteConnection connection, SqliteTransaction transaction, DataRow header, string id, string userID, DateTime now)
        {
            List<string> names = new List<string> { "SPromoID", "Posted", "Cancel", "Operator", "Input_Date" };
            List<object> parameters = new List<object> { "@c0", id, "@c1", false, "@c2", false, "@c3", userID, "@c4", now };
            AddClientColumns(connection, transaction, header, names, parameters);
            StringBuilder values = new StringBuilder();
            for (int i = 0; i < names.Count; i++)
            {
                values.Append(i == 0 ? "@c0" : ", @c" + i);
            }
            Database.Execute(connection, transaction,
                "INSERT INTO SPromoEx ([" + string.Join("], [", names.ToArray()) + "]) VALUES (" + values + ")",
                parameters.ToArray());
        }

        private static void UpdateHeader(SqliteConnection connection, SqliteTransaction transaction, DataRow header, string id, string userID, DateTime now)
        {
            List<string> names = new List<string> { "ModifyOperator", "ModifyDate" };
            List<object> parameters = new List<object> { "@c0", userID, "@c1", now };
            AddClientColumns(connection, transaction, header, names, parameters);
            StringBuilder set = new StringBuilder();
            for (int i = 0; i < names.Count; i++)
            {
                set.Append(i == 0 ? "" : ", ").Append("[" + names[i] + "] = @c" + i);
            }
            parameters.Add("@id");
            parameters.Add(id);
            Database.Execute(connection, transaction, "UPDATE SPromoEx SET " + set + " WHERE SPromoID = @id", parameters.ToArray());
        }

        /// <summary>Adds the header columns the client sends (known to the schema, not server-written).</summary>
        private static void AddClientColumns(SqliteConnection connection, SqliteTransaction transaction, DataRow header, List<string> names, List<object> parameters)
        {
            foreach (Database.ColumnInfo column in Database.Columns(connection, transaction, "SPromoEx"))
            {
                if (ServerColumns.Contains(column.Name) || !header.Table.Columns.Contains(column.Name))
                {
                    continue;
                }
                parameters.Add("@c" + names.Count);
                parameters.Add(Database.ToDbValue(header[column.Name], column.DeclaredType));
                names.Add(column.Name);
            }
        }

        /// <summary>Replaces the stored rows of one child table with the table's live rows, stamped with the id.</summary>
        private static void ReplaceRows(SqliteConnection connection, SqliteTransaction transaction, DataTable table, string name, string id)
        {
            Database.Execute(connection, transaction, "DELETE FROM [" + name + "] WHERE SPromoID = @id", "@id", id);
            List<Database.ColumnInfo> columns = Database.Columns(connection, transaction, name);
            List<Database.ColumnInfo> sent = new List<Database.ColumnInfo>();
            foreach (Database.ColumnInfo column in columns)
            {
                if (column.Name != "SPromoID" && table.Columns.Contains(column.Name))
                {
                    sent.Add(column);
                }
            }
            StringBuilder names = new StringBuilder("SPromoID");
            StringBuilder values = new StringBuilder("@id");
            for (int i = 0; i < sent.Count; i++)
            {
                names.Append(", [" + sent[i].Name + "]");
                values.Append(", @c" + i);
            }
            string sql = "INSERT INTO [" + name + "] (" + names + ") VALUES (" + values + ")";
            foreach (DataRow row in Conditions.LiveRows(table))
            {
                List<object> parameters = new List<object> { "@id", id };
                for (int i = 0; i < sent.Count; i++)
                {
                    parameters.Add("@c" + i);
                    parameters.Add(ToColumnValue(row[sent[i].Name], sent[i]));
                }
                Database.Execute(connection, transaction, sql, parameters.ToArray());
            }
        }

        /// <summary>A client value for a column; a NOT NULL column with a DEFAULT takes the default for NULL.</summary>
        private static object ToColumnValue(object value, Database.ColumnInfo column)
        {
            object result = Database.ToDbValue(value, column.DeclaredType);
            if (result == DBNull.Value && column.DefaultValue != null)
            {
                result = Database.ToDbValue(column.DefaultValue.Trim('\''), column.DeclaredType);
            }
            return result;
        }

        /// <summary>
        /// Type 14: issues Count vouchers to each card in TokenCoilVip, each costing IntegralAmount
        /// points. Vouchers and points of an earlier save of the same bill are taken back first.
        /// </summary>
        private static void IssueTokenCoils(SqliteConnection connection, SqliteTransaction transaction, DataSet ds, DataRow header, string id, string userID, DateTime now)
        {
            HashSet<string> cards = new HashSet<string>(Database.Strings(connection, transaction,
                "SELECT Vip FROM VipIntegral WHERE SPromoID = @id", "@id", id), StringComparer.OrdinalIgnoreCase);
            Database.Execute(connection, transaction, "DELETE FROM TokenCoil WHERE SPromoID = @id", "@id", id);
            Database.Execute(connection, transaction, "DELETE FROM TokenCoilVip WHERE SPromoID = @id", "@id", id);
            Database.Execute(connection, transaction, "DELETE FROM VipIntegral WHERE SPromoID = @id", "@id", id);

            List<DataRow> settings = Conditions.LiveRows(ds.Tables["TokenCoil"]);
            if (settings.Count > 0 && ds.Tables.Contains("TokenCoilVip"))
            {
                DataRow setting = settings[0];
                int count = (int)Number(setting, "Count");
                decimal integral = Number(setting, "IntegralAmount");
                object takeEffect = header.Table.Columns.Contains("TakeEffectDate") ? Database.ToDbValue(header["TakeEffectDate"], "DATETIME") : DBNull.Value;
                object lapse = header.Table.Columns.Contains("LapseDate") ? Database.ToDbValue(header["LapseDate"], "DATETIME") : DBNull.Value;
                int serial = 0;
                foreach (DataRow cardRow in Conditions.LiveRows(ds.Tables["TokenCoilVip"]))
                {
                    string card = Convert.ToString(cardRow["Vip"], CultureInfo.InvariantCulture).Trim();
                    if (card.Length == 0)
                    {
                        continue;
                    }
                    Database.Execute(connection, transaction, "INSERT INTO TokenCoilVip (SPromoID, Vip) VALUES (@id, @vip)", "@id", id, "@vip", card);
                    for (int i = 0; i < count; i++)
                    {
                        serial++;
                        Database.Execute(connection, transaction,
                            "INSERT INTO TokenCoil (TokenCoilID, SPromoID, Vip, TokenCoilType, PaymentID, Amount, Discount, Integral, "
                            + "TakeEffectDt, LapseDate, Operator, Input_Date) VALUES (@no, @id, @vip, @type, @payment, @amount, "
                            + "@discount, @integral, @from, @to, @user, @now)",
                            "@no", id + "-" + serial.ToString("000", CultureInfo.InvariantCulture), "@id", id, "@vip", card,
                            "@type", Text(setting, "TokenCoilType"), "@payment", Text(setting, "PaymentID"),
                            "@amount", Number(setting, "Amount"), "@discount", Number(setting, "Discount"), "@integral", integral,
                            "@from", takeEffect, "@to", lapse, "@user", userID, "@now", now);
                    }
                    if (count > 0 && integral != 0m)
                    {
                        Database.Execute(connection, transaction,
                            "INSERT INTO VipIntegral (Vip, IntegralDate, Integral, SPromoID, Memo) VALUES (@vip, @now, @integral, @id, @memo)",
                            "@vip", card, "@now", now, "@integral", -integral * count, "@id", id, "@memo", "代用券兑换");
                    }
                    cards.Add(card);
                }
            }
            foreach (string card in cards)
            {
                CustomerVipBalance(connection, transaction, card);
            }
        }

        /// <summary>Sets Vip.Integral to the card's ledger total.</summary>
        internal static void CustomerVipBalance(SqliteConnection connection, SqliteTransaction transaction, string card)
        {
            Database.Execute(connection, transaction,
                "UPDATE Vip SET Integral = (SELECT IFNULL(SUM(Integral), 0) FROM VipIntegral WHERE Vip = @vip) WHERE Vip = @vip",
                "@vip", card);
        }

        private static string Text(DataRow row, string column)
        {
            return row.Table.Columns.Contains(column) ? Convert.ToString(row[column], CultureInfo.InvariantCulture).Trim() : "";
        }

        private static decimal Number(DataRow row, string column)
        {
            string text = Text(row, column);
            return text.Length == 0 ? 0m : Database.ParseDecimal(text);
        }

        #endregion

        #region Post, cancel, delete

        /// <summary>Marks the bill posted by the user now.</summary>
        public static void Post(string billID, string userID)
        {
            using (SqliteConnection connection = Database.Open())
            {
                Database.Execute(connection, null,
                    "UPDATE SPromoEx SET Posted = 1, PostUser = @user, PostedDate = @now WHERE SPromoID = @id",
                    "@user", userID, "@now", DateTime.Now, "@id", billID ?? "");
            }
        }

        /// <summary>Marks the bill cancelled by the user now.</summary>
        public static void Cancel(string billID, string userID)
        {
            using (SqliteConnection connection = Database.Open())
            {
                Database.Execute(connection, null,
                    "UPDATE SPromoEx SET Cancel = 1, CancelUser = @user, CancelDate = @now WHERE SPromoID = @id",
                    "@user", userID, "@now", DateTime.Now, "@id", billID ?? "");
            }
        }

        /// <summary>Removes the bill, its child rows and the vouchers (and their points) it issued.</summary>
        public static void DeleteByID(string billID, string userID)
        {
            string id = billID ?? "";
            using (SqliteConnection connection = Database.Open())
            using (SqliteTransaction transaction = connection.BeginTransaction())
            {
                List<string> cards = Database.Strings(connection, transaction, "SELECT DISTINCT Vip FROM VipIntegral WHERE SPromoID = @id", "@id", id);
                foreach (string name in ChildTables)
                {
                    Database.Execute(connection, transaction, "DELETE FROM [" + name + "] WHERE SPromoID = @id", "@id", id);
                }
                Database.Execute(connection, transaction, "DELETE FROM TokenCoil WHERE SPromoID = @id", "@id", id);
                Database.Execute(connection, transaction, "DELETE FROM TokenCoilVip WHERE SPromoID = @id", "@id", id);
                Database.Execute(connection, transaction, "DELETE FROM VipIntegral WHERE SPromoID = @id", "@id", id);
                foreach (string card in cards)
                {
                    CustomerVipBalance(connection, transaction, card);
                }
                Database.Execute(connection, transaction, "DELETE FROM SPromoEx WHERE SPromoID = @id", "@id", id);
                transaction.Commit();
            }
        }

        #endregion

        #region Store rights

        /// <summary>True when every store the SPromoExCustomer rows select (all stores when none) is within the user's rights.</summary>
        public static bool CheckCustomerRight(string userID, DataSet ds)
        {
            DataTable table = ds.Tables.Contains("SPromoExCustomer") ? ds.Tables["SPromoExCustomer"] : ds.Tables[0];
            return IsAllCustInRight(table, userID);
        }

        /// <summary>The same check on a stored bill; an empty or unknown id passes.</summary>
        public static bool CheckCustomerRight(string userID, string billID)
        {
            string id = (billID ?? "").Trim();
            if (id.Length == 0)
            {
                return true;
            }
            using (SqliteConnection connection = Database.Open())
            {
                if (!Exists(connection, null, id))
                {
                    return true;
                }
                DataTable rows = Database.Query(connection, null, "SPromoExCustomer",
                    "SELECT * FROM SPromoExCustomer WHERE SPromoID = @id", "@id", id);
                return Conditions.AllStoresInRight(connection, null, Conditions.LiveRows(rows), userID);
            }
        }

        /// <summary>False when the stores the rows select (all stores when none) exceed the user's rights.</summary>
        public static bool IsAllCustInRight(DataTable SPromoExCustomer, string userID)
        {
            using (SqliteConnection connection = Database.Open())
            {
                return Conditions.AllStoresInRight(connection, null, Conditions.LiveRows(SPromoExCustomer), userID);
            }
        }

        #endregion

        #region Find

        /// <summary>
        /// Bills matching the filter rows (ID, Data) that FindPromo builds, with the header columns
        /// and SPromoTypeName.
        /// </summary>
        public static DataTable Find(DataSet filter)
        {
            StringBuilder sql = new StringBuilder(
                "SELECT e.*, t.SPromoTypeName FROM SPromoEx e LEFT JOIN SPromoExType t ON t.SPromoTypeID = e.SPromoTypeID WHERE 1 = 1");
            List<object> parameters = new List<object>();
            string rightUser = null;
            bool editRight = false;
            List<string> stores = new List<string>();
            List<string> goods = new List<string>();
            string today = Database.DayText(DateTime.Now);

            DataTable filters = filter != null && filter.Tables.Count > 0 ? filter.Tables[0] : new DataTable();
            foreach (DataRow row in Conditions.LiveRows(filters))
            {
                string id = Convert.ToString(row["ID"], CultureInfo.InvariantCulture).Trim();
                string data = Convert.ToString(row["Data"], CultureInfo.CurrentCulture);
                string name = "@f" + parameters.Count / 2;
                switch (id.ToLowerInvariant())
                {
                    case "spromotypeid":
                        sql.Append(" AND e.SPromoTypeID = " + name);
                        parameters.Add(name);
                        parameters.Add(data.Trim());
                        break;
                    case "spromoid":
                    case "manual_id":
                    case "description":
                        sql.Append(" AND e.[" + id + "] LIKE " + name);
                        parameters.Add(name);
                        parameters.Add("%" + data.Trim() + "%");
                        break;
                    case "billdatebegin":
                    case "billdateend":
                    case "posteddatebegin":
                    case "posteddateend":
                        sql.Append(" AND substr(e." + (id.StartsWith("bill", StringComparison.OrdinalIgnoreCase) ? "SPromo_Date" : "PostedDate")
                            + ", 1, 10) " + (id.EndsWith("begin", StringComparison.OrdinalIgnoreCase) ? ">= " : "<= ") + name);
                        parameters.Add(name);
                        parameters.Add(Database.DayText((DateTime)Database.ToDbValue(data, "DATETIME")));
                        break;
                    case "posted":
                    case "cancel":
                        sql.Append(" AND e.[" + id + "] = " + name);
                        parameters.Add(name);
                        parameters.Add(data.Trim() == "1");
                        break;
                    case "istakeeffect":
                        sql.Append((data.Trim() == "1" ? " AND " : " AND NOT ")
                            + "(substr(e.TakeEffectDate, 1, 10) <= " + name + " AND substr(e.LapseDate, 1, 10) >= " + name + ")");
                        parameters.Add(name);
                        parameters.Add(today);
                        break;
                    case "channelid":
                        sql.Append(" AND e.ChannelID = " + name);
                        parameters.Add(name);
                        parameters.Add(data.Trim());
                        break;
                    case "iseditright":
                        editRight = data.Trim() == "1";
                        break;
                    case "rightuserno":
                        rightUser = data.Trim();
                        break;
                    case "m_c_customer_id":
                        stores.AddRange(SplitValues(data));
                        break;
                    case "m_g_goods_no":
                        goods.AddRange(SplitValues(data));
                        break;
                }
            }
            sql.Append(" ORDER BY e.SPromoID");

            using (SqliteConnection connection = Database.Open())
            {
                DataTable result = Database.Query(connection, null, "SPromoEx", sql.ToString(), parameters.ToArray());
                if ((editRight && rightUser != null) || stores.Count > 0 || goods.Count > 0)
                {
                    for (int i = result.Rows.Count - 1; i >= 0; i--)
                    {
                        string billID = Convert.ToString(result.Rows[i]["SPromoID"], CultureInfo.InvariantCulture);
                        if (!Matches(connection, billID, editRight ? rightUser : null, stores, goods))
                        {
                            result.Rows.RemoveAt(i);
                        }
                    }
                    result.AcceptChanges();
                }
                return result;
            }
        }

        private static IEnumerable<string> SplitValues(string data)
        {
            foreach (string part in data.Split(','))
            {
                if (part.Trim().Length > 0)
                {
                    yield return part.Trim();
                }
            }
        }

        /// <summary>Store rights, chosen stores and chosen goods of one stored bill.</summary>
        private static bool Matches(SqliteConnection connection, string billID, string rightUser, List<string> stores, List<string> goods)
        {
            List<DataRow> customerRows = Conditions.LiveRows(Database.Query(connection, null, "SPromoExCustomer",
                "SELECT * FROM SPromoExCustomer WHERE SPromoID = @id", "@id", billID));
            if (rightUser != null && !Conditions.AllStoresInRight(connection, null, customerRows, rightUser))
            {
                return false;
            }
            if (stores.Count > 0 && !Conditions.Stores(connection, null, customerRows).Overlaps(stores))
            {
                return false;
            }
            if (goods.Count > 0)
            {
                HashSet<string> listed = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
                bool conditioned = false;
                foreach (string table in new[] { "SPromoExGoodsCondition", "SPromoExGoodsContent", "SPromoEx24GoodsCondition" })
                {
                    // Each table groups on its own, a bundle's groups within the bundle.
                    string group = table == "SPromoEx24GoodsCondition" ? "ID || '/' || GroupID" : "GroupID";
                    List<DataRow> goodsRows = Conditions.LiveRows(Database.Query(connection, null, table,
                        "SELECT " + group + " AS GroupID, FieldName, Value FROM [" + table + "] WHERE SPromoID = @id", "@id", billID));
                    if (goodsRows.Count > 0)
                    {
                        conditioned = true;
                        listed.UnionWith(Conditions.Goods(connection, null, goodsRows));
                    }
                }
                foreach (string table in new[] { "SPromoExSpType7", "SPromoExSpType12", "SPromoExSpType26" })
                {
                    listed.UnionWith(Database.Strings(connection, null,
                        "SELECT TRIM(Goods_No) FROM [" + table + "] WHERE SPromoID = @id", "@id", billID));
                }
                if ((conditioned || listed.Count > 0) && !listed.Overlaps(goods))
                {
                    return false;
                }
            }
            return true;
        }

        #endregion
    }
}
