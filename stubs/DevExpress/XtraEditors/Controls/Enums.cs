// Stand-in for DevExpress DevExpress.XtraEditors.Controls (paid control suite, not served by any registry): editor option enums.

namespace DevExpress.XtraEditors.Controls
{
    /// <summary>Border of an editor.</summary>
    public enum BorderStyles
    {
        Default,
        NoBorder,
        Simple,
        HotFlat
    }

    /// <summary>What an editor button shows.</summary>
    public enum ButtonPredefines
    {
        Glyph,
        Ellipsis,
        Combo
    }

    /// <summary>Whether the text part of an editor can be typed in.</summary>
    public enum TextEditStyles
    {
        Standard,
        DisableTextEditor,
        HideTextEditor
    }

    /// <summary>When EditValueChanged fires; the stand-in fires it on every change.</summary>
    public enum EditValueChangedFiringMode
    {
        Default,
        Buffered
    }
}
