using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using D = Dorvitec.Common;

namespace Regent.Common
{
    /// <summary>
    /// Regent spelling of Dorvitec.Common.Utility (forwards to it).
    /// </summary>
    public static class Utility
    {
        /// <summary>Shows a message with the given caption and an OK button.</summary>
        public static void ShowMessage(string message, string caption)
        {
            D.Utility.ShowMessage(message, caption);
        }

        /// <summary>Shows a message with the given buttons and icon and returns the answer.</summary>
        public static DialogResult ShowMessage(string message, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return D.Utility.ShowMessage(message, caption, buttons, icon);
        }

        /// <summary>True when another grid row holds the value being entered in the field.</summary>
        public static bool IsExistsSameRecord(GridControl grid, GridView view, string fieldName, string value)
        {
            return D.Utility.IsExistsSameRecord(grid, view, fieldName, value);
        }

        /// <summary>True when another grid row holds the same values in the fields.</summary>
        public static bool IsExistsSameRecord(GridControl grid, GridView view, string[] fieldNames, string value)
        {
            return D.Utility.IsExistsSameRecord(grid, view, fieldNames, value);
        }

        /// <summary>The display text of a promotion type, such as "3 - 买满赠送(按货品)".</summary>
        public static string GetSPromoExTypeByID(this string typeID)
        {
            return D.Utility.GetSPromoExTypeByID(typeID);
        }
    }

    /// <summary>
    /// Regent spelling of Dorvitec.Common.ExceptionManager (forwards to it).
    /// </summary>
    public static class ExceptionManager
    {
        /// <summary>Shows an error message captioned with the title.</summary>
        public static void ShowMessage(string message, string title, string detail)
        {
            D.ExceptionManager.ShowMessage(message, title, detail);
        }
    }
}
