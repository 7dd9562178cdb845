// Stand-in for DevExpress DevExpress.XtraEditors (paid control suite, not served by any registry): the form and the user control of the suite.

using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
    /// <summary>A form with look-and-feel settings.</summary>
    public class XtraForm : Form
    {
        private readonly UserLookAndFeel lookAndFeel = new UserLookAndFeel();

        /// <summary>The skin settings (looks only).</summary>
        public UserLookAndFeel LookAndFeel
        {
            get { return lookAndFeel; }
        }
    }

    /// <summary>A user control with an Appearance applied to itself.</summary>
    public class XtraUserControl : UserControl
    {
        private readonly AppearanceObject appearance = new AppearanceObject();

        public XtraUserControl()
        {
            appearance.Changed += delegate { appearance.ApplyTo(this); };
        }

        /// <summary>Colours and font of the control (inherited by its children).</summary>
        public AppearanceObject Appearance
        {
            get { return appearance; }
        }
    }
}
