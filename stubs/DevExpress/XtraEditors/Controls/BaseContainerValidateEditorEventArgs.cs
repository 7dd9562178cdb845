// Stand-in for DevExpress DevExpress.XtraEditors.Controls (paid control suite, not served by any registry): data of a container's editor validation.

using System;

namespace DevExpress.XtraEditors.Controls
{
    /// <summary>The value an in-place editor is about to store; handlers may change it or refuse it.</summary>
    public class BaseContainerValidateEditorEventArgs : EventArgs
    {
        public BaseContainerValidateEditorEventArgs(object value)
        {
            Value = value;
            Valid = true;
            ErrorText = "";
        }

        /// <summary>The value being validated; a handler may replace it.</summary>
        public object Value { get; set; }

        /// <summary>False refuses the value.</summary>
        public bool Valid { get; set; }

        /// <summary>The message shown when the value is refused.</summary>
        public string ErrorText { get; set; }
    }

    public delegate void BaseContainerValidateEditorEventHandler(object sender, BaseContainerValidateEditorEventArgs e);
}
