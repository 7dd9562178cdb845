// Stand-in for the maker's server (not available): the web-service proxies (dictionaries, payments, goods, companies, suppliers, server clock), done in-process on SQLite.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using Mono.Data.Sqlite;
using Torvoza.Fgs.Agent;

namespace Dorvitec.Generic
{
    /// <summary>
    /// The server's clock.
    /// </summary>
    public class DorvitecServer
    {
        public DateTime GetServerDateTime()
        {
            return DateTime.Now;
        }
    }

    /// <summary>
    /// What the web-service proxies share: after each call ReturnID is 1 on success and negative
    /// on failure (with ReturnMessage).
    /// </summary>
    public abstract class WebServiceProxy
    {
        internal WebServiceProxy()
        {
        }

        public int ReturnID { get; protected set; }

        public string ReturnMessage { get; protected set; }

        /// <summary>Runs a call and sets ReturnID and ReturnMessage.</summary>
        protected T Call<T>(Func<T> call)
        {
            try
            {
                T result = call();
                ReturnID = 1;
                ReturnMessage = "";
                return result;
            }
            catch (Exception ex)
            {
                ReturnID = -1;
                ReturnMessage = ex.Message;
                return default(T);
            }
        }
    }

    /// <summary>
    /// Proxy of the generic web service.
    /// </summary>
    public class WebServiceDorvitecGeneric : WebServiceProxy
    {
        /// <summary>Tables[0] = the dictionary table "Dict" + type (e.g. DictRegion with column Region).</summary>
        public DataSet GetDictList(WsDorvitecGeneric.DictType dictType)
        {
            return Call(delegate
            {
                DataSet ds = new DataSet();
                ds.Tables.Add(Torvoza.Fgs.Agent.Generic.GetTableData("Dict" + dictType));
                return ds;
            });
        }

        /// <summary>The user's brands: Brand, BrandCode.</summary>
        public DataTable GetDictBrandList(string userID)
        {
            return Call(delegate
            {
                using (SqliteConnection connection = Database.Open())
                {
                    return Database.Query(connection, null, "Brand",
                        "SELECT Brand, BrandCode FROM Brand WHERE Brand IN (SELECT Brand FROM UserBrandRight WHERE UserID = @user) ORDER BY BrandCode",
                        "@user", userID ?? "");
                }
            });
        }

        /// <summary>Every payment method.</summary>
        public WsDorvitecGeneric.RetailPayment[] GetRetailPaymentList()
        {
            return ReadRetailPayments<WsDorvitecGeneric.RetailPayment>();
        }

        /// <summary>The goods (null with ReturnID -1 when it does not exist).</summary>
        public WsDorvitecGeneric.Goods GetGoods(string goodsNo)
        {
            return ReadGoods<WsDorvitecGeneric.Goods>(goodsNo);
        }

        protected T[] ReadRetailPayments<T>() where T : WsDorvitecGeneric.RetailPayment, new()
        {
            return Call(delegate
            {
                List<T> list = new List<T>();
                foreach (DataRow row in Torvoza.Fgs.Agent.Generic.GetTableData("RetailPayment").Rows)
                {
                    T payment = new T();
                    payment.PaymentId = Convert.ToString(row["PaymentID"], CultureInfo.InvariantCulture);
                    payment.PaymentName = Convert.ToString(row["PaymentName"], CultureInfo.InvariantCulture);
                    list.Add(payment);
                }
                return list.ToArray();
            });
        }

        protected T ReadGoods<T>(string goodsNo) where T : WsDorvitecGeneric.Goods, new()
        {
            T goods = Call(delegate
            {
                DataTable table = Torvoza.Fgs.Agent.Goods.SelectByID(goodsNo).Tables[0];
                if (table.Rows.Count == 0)
                {
                    return null;
                }
                T found = new T();
                found.GoodsName = Convert.ToString(table.Rows[0]["Goods_Name"], CultureInfo.InvariantCulture);
                found.UnitPrice = table.Rows[0]["UnitPrice"] == DBNull.Value ? 0m : (decimal)table.Rows[0]["UnitPrice"];
                return found;
            });
            if (goods == null && ReturnID > 0)
            {
                ReturnID = -1;
                ReturnMessage = "货品不存在: " + goodsNo;
            }
            return goods;
        }
    }

    /// <summary>
    /// Proxy of the module web service.
    /// </summary>
    public class WebServiceDorvitecModule : WebServiceProxy
    {
        /// <summary>Tables[0] = the companies of the stores the user has rights to.</summary>
        public DataSet GetCompanyListByUser(string userID)
        {
            return Call(delegate
            {
                DataSet ds = new DataSet();
                using (SqliteConnection connection = Database.Open())
                {
                    ds.Tables.Add(Database.Query(connection, null, "Company",
                        "SELECT * FROM Company WHERE Company_ID IN (SELECT c.Company_ID FROM Customer c "
                        + "JOIN UserCustomerRight r ON r.Customer_ID = c.Customer_ID WHERE r.UserID = @user) ORDER BY Company_ID",
                        "@user", userID ?? ""));
                }
                return ds;
            });
        }

        /// <summary>The suppliers of the goods of the user's brands (Supply_No, Supply_Na, Supply_Abv).</summary>
        protected DataTable ReadSuppliesByUser(string userID)
        {
            using (SqliteConnection connection = Database.Open())
            {
                return Database.Query(connection, null, "Supply",
                    "SELECT * FROM Supply WHERE Supply_No IN (SELECT Supply_No FROM Goods WHERE Brand IN "
                    + "(SELECT Brand FROM UserBrandRight WHERE UserID = @user)) ORDER BY Supply_No", "@user", userID ?? "");
            }
        }
    }
}

namespace Regent.Generic
{
    /// <summary>
    /// The generic web-service proxy under the second spelling: the same calls, handing over the
    /// Regent data objects.
    /// </summary>
    public class WebServiceRegentGeneric : Dorvitec.Generic.WebServiceDorvitecGeneric
    {
        public new WsRegentGeneric.RetailPayment[] GetRetailPaymentList()
        {
            return ReadRetailPayments<WsRegentGeneric.RetailPayment>();
        }

        public new WsRegentGeneric.Goods GetGoods(string goodsNo)
        {
            return ReadGoods<WsRegentGeneric.Goods>(goodsNo);
        }
    }

    /// <summary>
    /// The module web-service proxy under the second spelling.
    /// </summary>
    public class WebServiceRegentModule : Dorvitec.Generic.WebServiceDorvitecModule
    {
        /// <summary>The suppliers of the goods of the user's brands.</summary>
        public WsRegentModule.Supply[] GetSupplyListByUser(string userID)
        {
            return Call(delegate
            {
                List<WsRegentModule.Supply> list = new List<WsRegentModule.Supply>();
                foreach (DataRow row in ReadSuppliesByUser(userID).Rows)
                {
                    WsRegentModule.Supply supply = new WsRegentModule.Supply();
                    supply.Supply_No = Convert.ToString(row["Supply_No"], CultureInfo.InvariantCulture);
                    supply.Supply_Na = Convert.ToString(row["Supply_Na"], CultureInfo.InvariantCulture);
                    supply.Supply_Abv = Convert.ToString(row["Supply_Abv"], CultureInfo.InvariantCulture);
                    list.Add(supply);
                }
                return list.ToArray();
            });
        }
    }
}
