// Stand-in for DevExpress DevExpress.XtraEditors.Controls (paid control suite, not served by any registry): the buttons of a button editor.

using System;
using DevExpress.Utils;

namespace DevExpress.XtraEditors.Controls
{
    /// <summary>A button shown beside the text of a button editor.</summary>
    public class EditorButton
    {
        public EditorButton()
            : this(ButtonPredefines.Ellipsis)
        {
        }

        public EditorButton(ButtonPredefines kind)
        {
            Kind = kind;
            Caption = "";
            Width = -1;
            Enabled = true;
            Visible = true;
        }

        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft,
            ImageLocation imageLocation, object image, KeyShortcut shortcut)
            : this(kind)
        {
            Caption = caption ?? "";
            Width = width;
            Enabled = enabled;
            Visible = visible;
            IsLeft = isLeft;
            Shortcut = shortcut;
        }

        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft,
            ImageLocation imageLocation, object image, KeyShortcut shortcut, SerializableAppearanceObject appearance,
            string toolTip, object tag, object superTip, bool enableImageTransparency)
            : this(kind, caption, width, enabled, visible, isLeft, imageLocation, image, shortcut)
        {
        }

        /// <summary>What the button shows (ellipsis, drop-down arrow or its caption).</summary>
        internal ButtonPredefines Kind { get; private set; }

        internal string Caption { get; private set; }

        internal int Width { get; private set; }

        internal bool Enabled { get; private set; }

        internal bool Visible { get; private set; }

        internal bool IsLeft { get; private set; }

        internal KeyShortcut Shortcut { get; private set; }
    }

    /// <summary>The buttons of a button editor.</summary>
    public class EditorButtonCollection : EditorItemCollection<EditorButton>
    {
    }

    /// <summary>Data of ButtonClick: the button pressed.</summary>
    public class ButtonPressedEventArgs : EventArgs
    {
        public ButtonPressedEventArgs(EditorButton button)
        {
            Button = button;
        }

        public EditorButton Button { get; private set; }
    }

    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);
}
