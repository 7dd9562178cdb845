using System;
using System.Drawing;
using System.Windows.Forms;

namespace Torvoza.Controls
{
    /// <summary>
    /// Small progress window shown (not modal) while a long job runs.
    /// </summary>
    public class FormWaiting : Form
    {
        private readonly ProgressBar _Progress;

        public FormWaiting()
        {
            Name = "FormWaiting";
            Text = "请稍候";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            ControlBox = false;
            ShowInTaskbar = false;
            TopMost = true;
            ClientSize = new Size(320, 70);

            Label label = new Label();
            label.Text = "正在处理，请稍候...";
            label.Location = new Point(12, 10);
            label.AutoSize = true;
            _Progress = new ProgressBar();
            _Progress.Name = "progressBar";
            _Progress.Location = new Point(12, 36);
            _Progress.Size = new Size(296, 20);
            _Progress.Minimum = 0;
            _Progress.Maximum = 100;
            _Progress.Step = 1;
            Controls.Add(label);
            Controls.Add(_Progress);
        }

        /// <summary>
        /// Number of steps of the job; resets the bar.
        /// </summary>
        public int ProgressBarLength
        {
            get { return _Progress.Maximum; }
            set
            {
                _Progress.Value = 0;
                _Progress.Maximum = Math.Max(value, 1);
            }
        }

        /// <summary>
        /// One step done.
        /// </summary>
        public void SetProgressValue()
        {
            if (_Progress.Value < _Progress.Maximum)
            {
                _Progress.PerformStep();
            }
            _Progress.Refresh();
        }
    }
}
