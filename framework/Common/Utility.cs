using System;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using Dorvitec.Generic;

namespace Dorvitec.Common
{
    /// <summary>
    /// Message boxes, grid checks and promotion type names for the work areas.
    /// </summary>
    public static class Utility
    {
        #region 消息框
        /// <summary>
        /// Shows a message captioned "提示".
        /// </summary>
        public static void ShowMessage(string message)
        {
            ShowMessage(message, "提示");
        }

        /// <summary>
        /// Shows a message with the given caption and an OK button.
        /// </summary>
        public static void ShowMessage(string message, string caption)
        {
            XtraMessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Shows a message with the given buttons and icon and returns the answer.
        /// </summary>
        public static DialogResult ShowMessage(string message, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return XtraMessageBox.Show(message, caption, buttons, icon);
        }
        #endregion

        #region 表格重复检查
        /// <summary>
        /// True when the value being entered in the focused cell's column equals the field's value
        /// in another row of the grid. Editing another column is not checked.
        /// </summary>
        public static bool IsExistsSameRecord(GridControl grid, GridView view, string fieldName, string value)
        {
            return IsExistsSameRecord(grid, view, new string[] { fieldName }, value);
        }

        /// <summary>
        /// True when another row of the grid holds the same values in all the fields as the focused
        /// row will hold once the value being entered is in the focused column. Editing a column
        /// outside the fields is not checked.
        /// </summary>
        public static bool IsExistsSameRecord(GridControl grid, GridView view, string[] fieldNames, string value)
        {
            if (view.FocusedColumn == null)
            {
                return false;
            }
            string editedField = view.FocusedColumn.FieldName;
            if (Array.IndexOf(fieldNames, editedField) < 0)
            {
                return false;
            }
            int focused = view.FocusedRowHandle;
            object[] key = new object[fieldNames.Length];
            for (int i = 0; i < fieldNames.Length; i++)
            {
                key[i] = fieldNames[i] == editedField ? value : view.GetRowCellValue(focused, fieldNames[i]);
            }
            for (int row = 0; row < view.RowCount; row++)
            {
                if (row == focused)
                {
                    continue;
                }
                bool same = true;
                for (int i = 0; i < fieldNames.Length && same; i++)
                {
                    same = SameValue(view.GetRowCellValue(row, fieldNames[i]), key[i]);
                }
                if (same)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Compares two cell values as numbers when both read as numbers, else as trimmed text.
        /// </summary>
        private static bool SameValue(object left, object right)
        {
            string a = left.ConvertToString().Trim();
            string b = right.ConvertToString().Trim();
            decimal x;
            decimal y;
            if (decimal.TryParse(a, NumberStyles.Number, CultureInfo.CurrentCulture, out x)
                && decimal.TryParse(b, NumberStyles.Number, CultureInfo.CurrentCulture, out y))
            {
                return x == y;
            }
            return string.Equals(a, b, StringComparison.Ordinal);
        }
        #endregion

        #region 促销类型
        /// <summary>
        /// The display text of a promotion type, such as "3 - 买满赠送(按货品)", from the type table;
        /// "" for an unknown type.
        /// </summary>
        public static string GetSPromoExTypeByID(this string typeID)
        {
            DataTable types = Torvoza.Fgs.Agent.Generic.GetTableData("SPromoExType");
            foreach (DataRow row in types.Rows)
            {
                if (row["SPromoTypeID"].ConvertToString().Trim() == (typeID ?? string.Empty).Trim())
                {
                    return row["SPromoTypeName"].ConvertToString();
                }
            }
            return string.Empty;
        }
        #endregion

        /// <summary>
        /// An empty filter set (filter rows ID, Data) for the search agents.
        /// </summary>
        public static DataSet GetFilterDataSet()
        {
            return Torvoza.Eip.BusinessCommon.GetFilterDataSet();
        }
    }
}
