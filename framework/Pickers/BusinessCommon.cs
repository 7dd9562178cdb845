using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Dorvitec.Windows;
using Torvoza.Controls;

namespace Torvoza.Eip
{
    /// <summary>
    /// Helpers of the business forms: the filter set of a search, the search's from-date, goods
    /// numbers from a file, messages and the operation log.
    /// </summary>
    public static class BusinessCommon
    {
        /// <summary>
        /// Log modules (first argument of RecordOperateLogData, cast to short).
        /// </summary>
        public enum EnLogModuleID : short
        {
            VIP = 4
        }

        private static DateTime? _FindFromDate;

        #region 查询条件

        /// <summary>
        /// An empty filter set: one table "Filter" with text columns ID and Data.
        /// </summary>
        public static DataSet GetFilterDataSet()
        {
            DataSet ds = new DataSet("FilterDataSet");
            DataTable dt = ds.Tables.Add("Filter");
            dt.Columns.Add("ID", typeof(string));
            dt.Columns.Add("Data", typeof(string));
            return ds;
        }

        /// <summary>
        /// Adds one filter row (id, data).
        /// </summary>
        public static void AddFilter(string id, string data, DataTable dtFilter)
        {
            DataRow dr = dtFilter.NewRow();
            dr["ID"] = id;
            dr["Data"] = data;
            dtFilter.Rows.Add(dr);
        }

        /// <summary>
        /// Adds one filter row per chosen row of the edit, with the value of its column.
        /// </summary>
        public static void AddFilterFromButtonEditMultiSelect(DataTable dtFilter, string id, string column, ButtonEditMultiSelect control)
        {
            AddFilterFromDataTable(dtFilter, id, column, control.SelectProperties.GetSelectedDataTable(true));
        }

        /// <summary>
        /// Adds one filter row per row of source that has a value in its column.
        /// </summary>
        public static void AddFilterFromDataTable(DataTable dtFilter, string id, string column, DataTable source)
        {
            if (source == null || !source.Columns.Contains(column))
            {
                return;
            }
            foreach (DataRow row in source.Rows)
            {
                if (row.RowState == DataRowState.Deleted)
                {
                    continue;
                }
                string value = Convert.ToString(row[column]).Trim();
                if (value != "")
                {
                    AddFilter(id, value, dtFilter);
                }
            }
        }

        /// <summary>
        /// Remembers the from-date the user searched with, for the next search.
        /// </summary>
        public static void SetFindFromDateControl(DateEditDorvitec control)
        {
            _FindFromDate = control.DateTime.Date;
        }

        /// <summary>
        /// The from-date a search starts with: the last one searched with in this session, otherwise
        /// one month before the server's date.
        /// </summary>
        public static DateTime GetFromDateByOptions()
        {
            if (_FindFromDate.HasValue)
            {
                return _FindFromDate.Value;
            }
            return Torvoza.Fgs.Agent.Generic.GetServerDate().Date.AddMonths(-1);
        }

        #endregion

        #region 文件

        /// <summary>
        /// Goods numbers from a file the user picks (Excel: first sheet; text: one per line), as a
        /// table whose first column is the goods number: the file's own header (货号/品名 or
        /// Goods_No/Goods_Name) when it has one, otherwise Goods_No and Goods_Name. Repeated and
        /// empty numbers are left out. Cancel gives an empty table.
        /// </summary>
        public static DataTable GetGoodsFromFile()
        {
            DataTable dt = new DataTable("Goods");
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "货号文件 (*.xls;*.xlsx;*.txt;*.csv)|*.xls;*.xlsx;*.txt;*.csv|所有文件 (*.*)|*.*";
            if (dialog.ShowDialog() != DialogResult.OK)
            {
                dt.Columns.Add("Goods_No", typeof(string));
                dt.Columns.Add("Goods_Name", typeof(string));
                return dt;
            }
            List<string[]> rows = ExcelSheetReader.ReadFile(dialog.FileName);
            int first = 0;
            string goodsHeader = "Goods_No";
            string nameHeader = "Goods_Name";
            if (rows.Count > 0 && rows[0].Length > 0)
            {
                string header = rows[0][0];
                if (header == "货号" || header.Equals("Goods_No", StringComparison.OrdinalIgnoreCase))
                {
                    goodsHeader = header;
                    if (rows[0].Length > 1 && rows[0][1] != "")
                    {
                        nameHeader = rows[0][1];
                    }
                    first = 1;
                }
            }
            dt.Columns.Add(goodsHeader, typeof(string));
            dt.Columns.Add(nameHeader, typeof(string));
            HashSet<string> seen = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            for (int i = first; i < rows.Count; i++)
            {
                string goodsNo = rows[i].Length > 0 ? rows[i][0] : "";
                if (goodsNo == "" || !seen.Add(goodsNo))
                {
                    continue;
                }
                dt.Rows.Add(goodsNo, rows[i].Length > 1 ? rows[i][1] : "");
            }
            return dt;
        }

        #endregion

        #region 消息与日志

        /// <summary>
        /// Shows a message with an OK button.
        /// </summary>
        public static void ShowMessage(string message, string caption)
        {
            DevExpress.XtraEditors.XtraMessageBox.Show(message, string.IsNullOrEmpty(caption) ? "提示" : caption);
        }

        /// <summary>
        /// Writes an operation-log entry (type, assembly, module, action, bill, memo) on the server.
        /// </summary>
        public static void RecordOperateLogData(int type, string dll, string module, string action, string billID, string memo)
        {
            Torvoza.Fgs.Agent.FunctionAgent.RecordOperateLogData((short)type, dll, module, action, billID, memo);
        }

        /// <summary>
        /// Writes an operation-log entry, the type given as a short (an exact match, so a constant 0 is not ambiguous).
        /// </summary>
        public static void RecordOperateLogData(short type, string dll, string module, string action, string billID, string memo)
        {
            RecordOperateLogData((int)type, dll, module, action, billID, memo);
        }

        /// <summary>
        /// Writes an operation-log entry of a business type.
        /// </summary>
        public static void RecordOperateLogData(BusinessEnum.BusinessTypeEnum type, string dll, string module, string action, string billID, string memo)
        {
            RecordOperateLogData((int)type, dll, module, action, billID, memo);
        }

        #endregion
    }

    /// <summary>
    /// Business enumerations.
    /// </summary>
    public static class BusinessEnum
    {
        /// <summary>
        /// Business types of the operation log.
        /// </summary>
        public enum BusinessTypeEnum : short
        {
            促销_促销取消 = 21
        }
    }
}
