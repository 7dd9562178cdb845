// Stand-in for DevExpress DevExpress.XtraEditors (paid control suite, not served by any registry): the message box, a small modal form of its own.

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    /// <summary>Asks the user with a modal form (caption, text, icon, buttons) and returns the button pressed.</summary>
    public static class XtraMessageBox
    {
        public static DialogResult Show(string text, string caption)
        {
            return Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons)
        {
            return Show(text, caption, buttons, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return Show(text, caption, buttons, icon, MessageBoxDefaultButton.Button1);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon,
            MessageBoxDefaultButton defaultButton)
        {
            // In this stub the message box is a plain WinForms form, so no skin applies to it; the
            // DevExpress message box is drawn with the application's current look-and-feel skin.
            using (MessageForm form = new MessageForm(text, caption, buttons, icon, defaultButton))
            {
                return form.ShowDialog();
            }
        }

        /// <summary>The form shown: icon and text above a row of buttons whose DialogResult is the answer.</summary>
        private sealed class MessageForm : Form
        {
            public MessageForm(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon,
                MessageBoxDefaultButton defaultButton)
            {
                Text = caption ?? "";
                FormBorderStyle = FormBorderStyle.FixedDialog;
                StartPosition = FormStartPosition.CenterScreen;
                MaximizeBox = false;
                MinimizeBox = false;
                ShowInTaskbar = false;
                KeyPreview = true;

                Icon image = GetIcon(icon);
                int left = 12;
                if (image != null)
                {
                    PictureBox picture = new PictureBox();
                    picture.Image = image.ToBitmap();
                    picture.SizeMode = PictureBoxSizeMode.AutoSize;
                    picture.Location = new Point(12, 12);
                    Controls.Add(picture);
                    left = 12 + picture.Width + 10;
                }

                Label label = new Label();
                label.Text = text ?? "";
                label.AutoSize = true;
                label.MaximumSize = new Size(420, 0);
                label.Location = new Point(left, 16);
                Controls.Add(label);

                List<Button> row = new List<Button>();
                foreach (KeyValuePair<string, DialogResult> answer in GetAnswers(buttons))
                {
                    Button button = new Button();
                    button.Text = answer.Key;
                    button.DialogResult = answer.Value;
                    button.Size = new Size(75, 25);
                    row.Add(button);
                    Controls.Add(button);
                }

                Size textSize = label.GetPreferredSize(new Size(420, 0));
                int contentHeight = Math.Max(textSize.Height + 8, image != null ? 40 : 0);
                int rowWidth = row.Count * 81 - 6;
                int width = Math.Max(left + textSize.Width + 20, rowWidth + 24);
                width = Math.Max(width, 220);
                int buttonTop = 16 + contentHeight + 12;
                int x = (width - rowWidth) / 2;
                foreach (Button button in row)
                {
                    button.Location = new Point(x, buttonTop);
                    x += 81;
                }
                ClientSize = new Size(width, buttonTop + 25 + 12);

                int defaultIndex = defaultButton == MessageBoxDefaultButton.Button3 ? 2
                    : defaultButton == MessageBoxDefaultButton.Button2 ? 1 : 0;
                if (defaultIndex >= row.Count)
                {
                    defaultIndex = 0;
                }
                AcceptButton = row[defaultIndex];
                ActiveControl = row[defaultIndex];
                foreach (Button button in row)
                {
                    if (button.DialogResult == DialogResult.Cancel
                        || (button.DialogResult == DialogResult.No && buttons == MessageBoxButtons.YesNo)
                        || (button.DialogResult == DialogResult.OK && buttons == MessageBoxButtons.OK))
                    {
                        CancelButton = button;
                    }
                }
            }

            private static Icon GetIcon(MessageBoxIcon icon)
            {
                switch (icon)
                {
                    case MessageBoxIcon.Error:
                        return SystemIcons.Error;
                    case MessageBoxIcon.Question:
                        return SystemIcons.Question;
                    case MessageBoxIcon.Warning:
                        return SystemIcons.Warning;
                    case MessageBoxIcon.Information:
                        return SystemIcons.Information;
                    default:
                        return null;
                }
            }

            private static List<KeyValuePair<string, DialogResult>> GetAnswers(MessageBoxButtons buttons)
            {
                // The button captions are fixed Chinese strings in this stub; DevExpress takes
                // them from its localizer, which gives English captions unless the application is
                // localized.
                List<KeyValuePair<string, DialogResult>> answers = new List<KeyValuePair<string, DialogResult>>();
                switch (buttons)
                {
                    case MessageBoxButtons.OKCancel:
                        answers.Add(new KeyValuePair<string, DialogResult>("确定", DialogResult.OK));
                        answers.Add(new KeyValuePair<string, DialogResult>("取消", DialogResult.Cancel));
                        break;
                    case MessageBoxButtons.YesNo:
                        answers.Add(new KeyValuePair<string, DialogResult>("是", DialogResult.Yes));
                        answers.Add(new KeyValuePair<string, DialogResult>("否", DialogResult.No));
                        break;
                    case MessageBoxButtons.YesNoCancel:
                        answers.Add(new KeyValuePair<string, DialogResult>("是", DialogResult.Yes));
                        answers.Add(new KeyValuePair<string, DialogResult>("否", DialogResult.No));
                        answers.Add(new KeyValuePair<string, DialogResult>("取消", DialogResult.Cancel));
                        break;
                    case MessageBoxButtons.RetryCancel:
                        answers.Add(new KeyValuePair<string, DialogResult>("重试", DialogResult.Retry));
                        answers.Add(new KeyValuePair<string, DialogResult>("取消", DialogResult.Cancel));
                        break;
                    case MessageBoxButtons.AbortRetryIgnore:
                        answers.Add(new KeyValuePair<string, DialogResult>("中止", DialogResult.Abort));
                        answers.Add(new KeyValuePair<string, DialogResult>("重试", DialogResult.Retry));
                        answers.Add(new KeyValuePair<string, DialogResult>("忽略", DialogResult.Ignore));
                        break;
                    default:
                        answers.Add(new KeyValuePair<string, DialogResult>("确定", DialogResult.OK));
                        break;
                }
                return answers;
            }
        }
    }
}
