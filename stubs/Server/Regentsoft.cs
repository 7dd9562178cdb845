// Stand-in for the maker's server (not available): the agents under their second spelling (Regentsoft), forwarding to the Torvoza ones, done in-process on SQLite.
using System.Data;

namespace Regentsoft.Fgs.Agent
{
    /// <summary>
    /// Forwarder to Torvoza.Fgs.Agent.SPromoEx.
    /// </summary>
    public static class SPromoEx
    {
        public static DataSet SelectByID(string id)
        {
            return Torvoza.Fgs.Agent.SPromoEx.SelectByID(id);
        }

        public static DataTable Find(DataSet filter)
        {
            return Torvoza.Fgs.Agent.SPromoEx.Find(filter);
        }

        public static string Save(DataSet ds, bool isModify, string sPromoID, string userID)
        {
            return Torvoza.Fgs.Agent.SPromoEx.Save(ds, isModify, sPromoID, userID);
        }

        public static bool CheckCustomerRight(string userID, DataSet ds)
        {
            return Torvoza.Fgs.Agent.SPromoEx.CheckCustomerRight(userID, ds);
        }

        public static bool CheckCustomerRight(string userID, string billID)
        {
            return Torvoza.Fgs.Agent.SPromoEx.CheckCustomerRight(userID, billID);
        }

        public static void Post(string billID, string userID)
        {
            Torvoza.Fgs.Agent.SPromoEx.Post(billID, userID);
        }

        public static void Cancel(string billID, string userID)
        {
            Torvoza.Fgs.Agent.SPromoEx.Cancel(billID, userID);
        }

        public static void DeleteByID(string billID, string userID)
        {
            Torvoza.Fgs.Agent.SPromoEx.DeleteByID(billID, userID);
        }
    }

    /// <summary>
    /// Forwarder to Torvoza.Fgs.Agent.Generic.
    /// </summary>
    public static class Generic
    {
        public static string GetNewBillNo(string prefix, string table, string keyField, string extra)
        {
            return Torvoza.Fgs.Agent.Generic.GetNewBillNo(prefix, table, keyField, extra);
        }
    }
}
