// Stand-in for DevExpress DevExpress.LookAndFeel (paid control suite, not served by any registry): the skin settings of a form.

namespace DevExpress.LookAndFeel
{
    /// <summary>Look-and-feel settings; plain WinForms has no skins, so the flag is only kept.</summary>
    public class UserLookAndFeel
    {
        /// <summary>Whether the application-wide look is used.</summary>
        public bool UseDefaultLookAndFeel { get; set; }

        public UserLookAndFeel()
        {
            UseDefaultLookAndFeel = true;
        }
    }
}
