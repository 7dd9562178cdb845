using System.Windows.Forms;

namespace Torvoza.Eip
{
    /// <summary>
    /// What the picker dialogs share: their window options and their OK and Cancel buttons.
    /// </summary>
    internal static class PickerDialog
    {
        /// <summary>
        /// Names the dialog and gives it the options of a picker: centred on its owner, no minimise
        /// or maximise box, not in the task bar.
        /// </summary>
        internal static void Setup(Form form, string name, string text)
        {
            form.Name = name;
            form.Text = text;
            form.StartPosition = FormStartPosition.CenterParent;
            form.MinimizeBox = false;
            form.MaximizeBox = false;
            form.ShowInTaskbar = false;
        }

        /// <summary>
        /// The OK ("确定", btnOK) and Cancel ("取消", btnCancel) buttons, closing the dialog with their result.
        /// </summary>
        internal static void CreateOkCancel(out Button ok, out Button cancel)
        {
            ok = new Button();
            ok.Name = "btnOK";
            ok.Text = "确定";
            ok.DialogResult = DialogResult.OK;
            cancel = new Button();
            cancel.Name = "btnCancel";
            cancel.Text = "取消";
            cancel.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Adds OK and Cancel on a panel docked at the bottom (added after the form's other controls)
        /// and makes Cancel the form's CancelButton, and OK its AcceptButton when acceptOnEnter.
        /// </summary>
        internal static FlowLayoutPanel AddOkCancelPanel(Form form, bool acceptOnEnter)
        {
            Button ok;
            Button cancel;
            CreateOkCancel(out ok, out cancel);
            FlowLayoutPanel buttons = new FlowLayoutPanel();
            buttons.FlowDirection = FlowDirection.RightToLeft;
            buttons.Dock = DockStyle.Bottom;
            buttons.Height = 36;
            buttons.Controls.Add(cancel);
            buttons.Controls.Add(ok);
            form.Controls.Add(buttons);
            if (acceptOnEnter)
            {
                form.AcceptButton = ok;
            }
            form.CancelButton = cancel;
            return buttons;
        }
    }
}
