// Stand-in for the maker's server (not available): the VIP points agent, done in-process on SQLite.
using System;
using System.Data;
using System.Globalization;
using Mono.Data.Sqlite;
using Torvoza.Fgs.Agent;

namespace Torvoza.Vip.Agent
{
    /// <summary>
    /// VIP cards' points.
    /// </summary>
    public static class CustomerVip
    {
        /// <summary>
        /// The points each card of vips (column Vip) gained less spent from the day of from to the
        /// day of to: columns Vip (string) and Integral (decimal).
        /// </summary>
        public static DataTable GetIntegral(DataTable vips, DateTime from, DateTime to)
        {
            DataTable result = new DataTable("VipIntegral");
            result.Columns.Add("Vip", typeof(string));
            result.Columns.Add("Integral", typeof(decimal));
            using (SqliteConnection connection = Database.Open())
            {
                foreach (DataRow row in Conditions.LiveRows(vips))
                {
                    string card = Convert.ToString(vips.Columns.Contains("Vip") ? row["Vip"] : row[0], CultureInfo.InvariantCulture).Trim();
                    object sum = Database.Scalar(connection, null,
                        "SELECT IFNULL(SUM(Integral), 0) FROM VipIntegral WHERE Vip = @vip "
                        + "AND substr(IntegralDate, 1, 10) >= @from AND substr(IntegralDate, 1, 10) <= @to",
                        "@vip", card, "@from", Database.DayText(from), "@to", Database.DayText(to));
                    result.Rows.Add(card, Convert.ToDecimal(sum, CultureInfo.InvariantCulture));
                }
            }
            return result;
        }
    }
}
