// Stand-in for DevExpress DevExpress.Utils (paid control suite, not served by any registry): a keyboard shortcut.

using System.Windows.Forms;

namespace DevExpress.Utils
{
    /// <summary>A key combination that presses an editor button.</summary>
    public class KeyShortcut
    {
        private readonly Keys key;

        public KeyShortcut(Keys key)
        {
            this.key = key;
        }

        /// <summary>The key combination.</summary>
        internal Keys Key
        {
            get { return key; }
        }
    }
}
