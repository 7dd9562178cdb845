/*
 * Static helpers used by the forms. One group drives a multi-select dialog: it keeps the chosen
 * rows as a DataTable in a ButtonEdit's Tag and shows their key values, comma-joined by
 * StringConnecter, as the editor's text. Another group works on condition rows with GroupID,
 * FieldName and Value columns. ConvertConditionTable splits them into one single-column table per
 * field inside a DataSet, and AddConditionRecord turns such a table back into condition rows. The
 * rest looks up named option values, fills the audit labels of ShowDataControl from a record row,
 * and passes message and duplicate checks to Dorvitec.Common.Utility.
 */
using System;

using Dorvitec.Windows;


using Dorvitec.Common;
using System.Data;
using Dorvitec.Generic;
using Dorvitec.Generic.WsDorvitecGeneric;
using System.Windows.Forms;
using Torvoza.Eip;
using Torvoza.Fgs.Agent;

namespace RentaNor
{
    class Utility
    {
        /// <summary>
        /// A single shared web service client used for every dictionary lookup; it is created when
        /// the class is first used.
        /// </summary>
        static WebServiceDorvitecGeneric WregentGeneric = new WebServiceDorvitecGeneric();
        #region 常用

        /// <summary>
        /// 连接成字符串
        /// 保证已经检查 DataTable是否null
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="fieldName"></param>
        /// <param name="separator"></param>
        /// <returns></returns>
        public static String StringConnecter(DataTable dt, String fieldName, String separator)
        {
            String result = "";
            // A null table gives an empty string instead of throwing; a table with no rows also
            // ends up as "".
            if (dt == null)
            {
                return "";
            }
            String fieldValue;
            foreach (DataRow dataRow in dt.Rows)
            {
                // The fieldName column must exist in dt, or the DataRow indexer throws.
                fieldValue = GenericObject.ConvertToString(dataRow[fieldName]);
                // A comma goes in only when result is already non-empty, so rows "A","B","C" give
                // "A,B,C". A leading empty value is absorbed: "", "A" gives "A".
                result += result == "" ? fieldValue : "," + fieldValue;
            }
            return result;
        }

        /// <summary>
        /// 显式ButtonEdit 多重选择基本资料字典
        /// </summary>
        /// <param name="bte"></param>
        /// <param name="dict"></param>
        /// <param name="dictName"></param>
        /// <example>
        /// Utility.ButtonEditShowMultiSelectDict(buttonEditDorvitec1, DictType.SUPPLIER, "Supplier", "供应商编码");
        /// </example>
        public static void ButtonEditShowMultiSelectDict(DictType dictType, ButtonEditDorvitec bte, String dict, String dictName)
        {
            // Only the first table of the returned DataSet is used; if the service returns null,
            // the dialog gets a null source.
            DataSet ds = WregentGeneric.GetDictList(dictType);
            DataTable dataSource = null;
            if (ds != null)
            {
                dataSource = ds.Tables[0];
            }
            // dict is passed as both the displayed field and the key, so selected rows are
            // identified and joined by that one column.
            ButtonEditShowMultiSelect(bte, dataSource, dict, dictName, dict);
        }

        public static void ButtonEditShowMultiSelectDict(ButtonEditDorvitec bte, String dict, String dictName)
        {
            // The source table is looked up by name, e.g. dict "Supplier" loads "DictSupplier".
            DataTable dataSource = Torvoza.Fgs.Agent.Generic.GetTableData("Dict" + dict);
            ButtonEditShowMultiSelect(bte, dataSource, dict, dictName, dict);
        }
        /// <summary>
        /// 显式ButtonEdit 多重选择
        /// 
        /// </summary>
        /// <param name="bte"></param>
        /// <param name="dataSource"></param>
        /// <param name="field"></param>
        /// <param name="fieldName"></param>
        /// <param name="key"></param>
        public static void ButtonEditShowMultiSelect(ButtonEditDorvitec bte, DataTable dataSource, String field, String fieldName, String key)
        {
            MultiSelectForm dlg = new MultiSelectForm(dataSource);
            dlg.IsCheckSelectRecord = false;
            // The field list and caption list are paired by position: "Select" goes with "选择", and
            // field goes with fieldName.
            dlg.FieldListStrings = "Select," + field;
            dlg.FieldCaptionListStrings = "选择," + fieldName;
            dlg.Text = "选择" + fieldName;
            // Tag must be null or a DataTable, or this cast throws. The previous selection is
            // handed back to the dialog.
            dlg.SelectedRecord = (DataTable)bte.Tag;
            dlg.Key = key;

            if (dlg.ShowDialog() == DialogResult.OK)
            {

                // Text and Tag change only on OK; cancelling leaves the editor's earlier selection
                // untouched.
                bte.Text = StringConnecter(dlg.ReturnValue, key, ",");
                bte.Tag = dlg.ReturnValue;

            }
        }

        /// <summary>
        /// 合并行多重选择
        /// </summary>
        /// <param name="bte"></param>
        /// <param name="dataSource"></param>
        /// <param name="field"></param>
        /// <param name="fieldName"></param>
        /// <param name="key"></param>
        public static void ButtonEditShowMultiSelect2(ButtonEditDorvitec bte, DataTable dataSource, String field, String fieldName, String key)
        {
            MultiSelectForm dlg = new MultiSelectForm(dataSource);
            dlg.IsCheckSelectRecord = false;
            dlg.FieldListStrings = "Select," + field;
            dlg.FieldCaptionListStrings = "选择," + fieldName;
            dlg.Text = "选择" + fieldName;
            // Tag must be null or a DataTable, or this cast throws. The previous selection is
            // handed to the dialog, as in ButtonEditShowMultiSelect.
            dlg.SelectedRecord = (DataTable)bte.Tag;
            dlg.Key = key;

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // Unlike ButtonEditShowMultiSelect, the existing Tag table is refilled in place
                // and not replaced, so its schema and any other references to it stay valid. Tag
                // must already hold a non-null DataTable with a key column.
                DataTable dttemp = (DataTable)bte.Tag;
                dttemp.Rows.Clear();
                foreach (DataRow drReturnValue in dlg.ReturnValue.Rows)
                {
                    DataRow dr = dttemp.NewRow();
                    dttemp.Rows.Add(dr);
                    // Only the key column is copied; every other column of the new row keeps its
                    // default value.
                    dr[key] = drReturnValue[key];
                }
                bte.Text = StringConnecter(dttemp, key, ",");
            }
        }

        public static Object GetPromoOption(DataTable dtPromotion, String optionName)
        {
            // The option name is placed inside quotes in a DataTable filter, e.g. "Name =
            // 'MaxQty'".
            DataRow dataRow = GenericObject.GetDataRowByDataTableSelect(dtPromotion,
                                                                       String.Format("Name = '{0}'", optionName));
            if (dataRow != null)
            {
                // The result is the Value column converted to int and boxed; the caller must unbox
                // it or test it for null.
                return GenericObject.ConvertToInt(dataRow["Value"]);
            }
            return null;
        }

        public static String GetPromoOptionEx(DataTable dtPromotion, String optionName)
        {
            DataRow dataRow = GenericObject.GetDataRowByDataTableSelect(dtPromotion,
                                                                       String.Format("Name = '{0}'", optionName));
            if (dataRow != null)
            {
                return GenericObject.ConvertToString(dataRow["Value"]);
            }
            // Unlike GetPromoOption, a missing option gives an empty string rather than null.
            return "";
        }

       
        #endregion


        #region 条件选择转换
        /// <summary>
        /// 转换条件类型 DataTable
        /// </summary>
        /// <param name="ds"></param>
        /// <param name="source"></param>
        /// <param name="fieldName"></param>
        /// <param name="tableName"></param>
        /// <param name="groupID"></param>
        public static void ConvertConditionTable(DataSet ds, DataTable source, String fieldName, String tableName, int groupID)
        {
            DataRow[] temparray;
            // GroupID is compared as quoted text, e.g. fieldName "Store" and groupID 2 give
            // "FieldName = 'Store' and GroupID = '2'".
            temparray = source.Select(
                               String.Format("FieldName = '{0}' and GroupID = '{1}'", fieldName, groupID));
            DataTable dtSource = new DataTable(tableName);
            // The new table is added to ds even when nothing matches. DataSet.Tables.Add throws if
            // ds already has a table with this name, so call this once per tableName.
            ds.Tables.Add(dtSource);
            dtSource.Columns.Add(fieldName, typeof(String));

            DataRow addRow;
            foreach (DataRow dataRow in temparray)
            {
                addRow = dtSource.NewRow();
                dtSource.Rows.Add(addRow);
                // Each matching condition row becomes one row holding only its Value, under a
                // column named after the field.
                addRow[fieldName] = dataRow["Value"];
            }
        }

        public static void ConvertConditionTable(DataSet ds, DataTable source, String fieldName, String tableName, int groupID, bool isNoRowAdd)
        {
            DataRow[] temparray;
            temparray = source.Select(
                               String.Format("FieldName = '{0}' and GroupID = '{1}'", fieldName, groupID));

            // With isNoRowAdd false and no matches, no table is added. AddConditionRecord then
            // finds no table and adds nothing. With true, this behaves like the five-argument
            // overload.
            if (!isNoRowAdd)//已选择为空时，表无值
            {
                if (temparray.Length == 0)
                {
                    return;
                }
            }

            DataTable dtSource = new DataTable(tableName);
            ds.Tables.Add(dtSource);
            dtSource.Columns.Add(fieldName, typeof(String));

            DataRow addRow;
            foreach (DataRow dataRow in temparray)
            {
                addRow = dtSource.NewRow();
                dtSource.Rows.Add(addRow);
                addRow[fieldName] = dataRow["Value"];
            }
        }

        public static void AddConditionRecord(DataTable dtCondition,DataSet selectData , int groupID, String fieldName, String tableName)
        {
            // A missing table is skipped silently, which matches ConvertConditionTable leaving out
            // empty selections.
            if (selectData.Tables.Contains(tableName))
            {
                DataRow row;
                foreach (DataRow dataRow in selectData.Tables[tableName].Rows)
                {
                    // dtCondition must have GroupID, FieldName and Value columns. Each row of the
                    // selected table adds one condition row, with its value stored as text.
                    row = dtCondition.NewRow();
                    dtCondition.Rows.Add(row);
                    row["GroupID"] = groupID;
                    row["FieldName"] = fieldName;
                    row["Value"] = GenericObject.ConvertToString(dataRow[fieldName]);
                }
            }

        }
        #endregion

        public static void ShowOperator(ShowDataControl showDataControl1, DataRow row)
        {
            // Each actor is shown as "code/name", e.g. Operator "001" and OperatorName "X" give
            // "001/X".
            showDataControl1.lblOperator.Text = GenericObject.ConvertToString(row["Operator"]) + "/" + GenericObject.ConvertToString(row["OperatorName"]);
            // Input_Date is cast without a DBNull check, so it must hold a DateTime. The other
            // dates show "" when null. All dates use the current culture's short date format.
            showDataControl1.lblInput_Date.Text = ((DateTime)row["Input_Date"]).ToShortDateString();
            showDataControl1.lblModifyOperator.Text = GenericObject.ConvertToString(row["ModifyOperator"]) + "/" + GenericObject.ConvertToString(row["ModifyOperatorName"]);
            showDataControl1.lblModifyDate.Text = row["ModifyDate"] == DBNull.Value ? "" : ((DateTime)row["ModifyDate"]).ToShortDateString();
            showDataControl1.lblPostUser.Text = GenericObject.ConvertToString(row["PostUser"]) + "/" + GenericObject.ConvertToString(row["PostUserName"]);
            showDataControl1.lblPostDate.Text = row["PostedDate"] == DBNull.Value ? "" : ((DateTime)row["PostedDate"]).ToShortDateString();
            showDataControl1.lblCancelOperator.Text = GenericObject.ConvertToString(row["CancelUser"]) + "/" + GenericObject.ConvertToString(row["CancelUserName"]);
            showDataControl1.lblCancelDate.Text = row["CancelDate"] == DBNull.Value ? "" : ((DateTime)row["CancelDate"]).ToShortDateString();
        }

        #region 框架 Utility 转接
        // Bare Utility calls inside namespace RentaNor reach this class; these hand on to the framework's.

        public static void ShowMessage(string message)
        {
            Dorvitec.Common.Utility.ShowMessage(message);
        }

        public static void ShowMessage(string message, string caption)
        {
            Dorvitec.Common.Utility.ShowMessage(message, caption);
        }

        public static DialogResult ShowMessage(string message, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return Dorvitec.Common.Utility.ShowMessage(message, caption, buttons, icon);
        }

        public static string GetSPromoExTypeByID(string sPromoTypeID)
        {
            return Dorvitec.Common.Utility.GetSPromoExTypeByID(sPromoTypeID);
        }

        public static bool IsExistsSameRecord(DevExpress.XtraGrid.GridControl grid, DevExpress.XtraGrid.Views.Grid.GridView view, string fieldName, string value)
        {
            // This overload checks one field name; the overload below takes several names for the
            // same value.
            return Dorvitec.Common.Utility.IsExistsSameRecord(grid, view, fieldName, value);
        }

        public static bool IsExistsSameRecord(DevExpress.XtraGrid.GridControl grid, DevExpress.XtraGrid.Views.Grid.GridView view, string[] fieldNames, string value)
        {
            return Dorvitec.Common.Utility.IsExistsSameRecord(grid, view, fieldNames, value);
        }
        #endregion
    }
}
