// Stand-in for DevExpress DevExpress.XtraEditors (paid control suite, not served by any registry): the base of the suite's controls.

using System;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraLayout;

namespace DevExpress.XtraEditors
{
    /// <summary>Where an editor button's image sits.</summary>
    public enum ImageLocation
    {
        Default,
        MiddleCenter
    }

    /// <summary>The base of the suite's controls.</summary>
    public class BaseControl : Control
    {
        public BaseControl()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }

        /// <summary>The layout control whose style the control follows (looks only).</summary>
        public LayoutControl StyleController { get; set; }
    }

    /// <summary>A control with an Appearance (colours, font, alignment) applied to itself.</summary>
    public class BaseStyleControl : BaseControl
    {
        private readonly AppearanceObject appearance = new AppearanceObject();

        public BaseStyleControl()
        {
            appearance.Changed += delegate
            {
                appearance.ApplyTo(this);
                Invalidate();
            };
        }

        /// <summary>Colours, font and alignment of the control.</summary>
        public AppearanceObject Appearance
        {
            get { return appearance; }
        }
    }
}
