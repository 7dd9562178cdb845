// Stand-in for DevExpress DevExpress.XtraEditors (paid control suite, not served by any registry): the bordered panel and the captioned group box.

using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    /// <summary>A panel with a border that hosts controls.</summary>
    public class PanelControl : Panel, ISupportInitialize
    {
        public PanelControl()
        {
            BorderStyle = BorderStyle.FixedSingle;
            SetStyle(ControlStyles.ResizeRedraw, true);
        }

        public void BeginInit()
        {
            SuspendLayout();
        }

        public void EndInit()
        {
            ResumeLayout(true);
        }
    }

    /// <summary>A panel showing its Text as a caption band at the top.</summary>
    public class GroupControl : PanelControl
    {
        private const int CaptionHeight = 20;
        private bool showCaption = true;

        /// <summary>Whether the caption band is shown.</summary>
        public bool ShowCaption
        {
            get { return showCaption; }
            set { showCaption = value; Invalidate(); }
        }

        protected override void OnTextChanged(System.EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!showCaption)
            {
                return;
            }
            Rectangle band = new Rectangle(0, 0, ClientSize.Width, CaptionHeight);
            using (Brush brush = new SolidBrush(SystemColors.ControlLight))
            {
                e.Graphics.FillRectangle(brush, band);
            }
            e.Graphics.DrawLine(SystemPens.ControlDark, 0, CaptionHeight, ClientSize.Width, CaptionHeight);
            TextRenderer.DrawText(e.Graphics, Text, Font, Rectangle.Inflate(band, -4, 0), ForeColor,
                TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
        }
    }
}
