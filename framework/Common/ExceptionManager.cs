using System.Diagnostics;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Dorvitec.Common
{
    /// <summary>
    /// Shows an error to the user.
    /// </summary>
    public static class ExceptionManager
    {
        /// <summary>
        /// Shows the message in a message box captioned with the title; the detail (the full
        /// exception text) goes to the trace output.
        /// </summary>
        public static void ShowMessage(string message, string title, string detail)
        {
            Trace.WriteLine(detail);
            XtraMessageBox.Show(message, string.IsNullOrEmpty(title) ? "错误" : title, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
