// Stand-in for DevExpress DevExpress.Utils (paid control suite, not served by any registry): the "please wait" window.

using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    /// <summary>A small window that shows itself on creation with a message, until it is closed or disposed.</summary>
    public class WaitDialogForm : Form
    {
        private readonly Label label;

        public WaitDialogForm(string caption, string title)
        {
            Text = title;
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            ControlBox = false;
            TopMost = true;
            ClientSize = new Size(300, 60);
            label = new Label();
            label.Dock = DockStyle.Fill;
            label.TextAlign = ContentAlignment.MiddleCenter;
            label.Text = caption;
            Controls.Add(label);
            Show();
            Refresh();
        }

        /// <summary>The message shown.</summary>
        public string Caption
        {
            get { return label.Text; }
            set
            {
                label.Text = value;
                Refresh();
            }
        }
    }
}
