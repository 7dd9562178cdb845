// Stand-in for DevExpress DevExpress.Utils (paid control suite, not served by any registry): shared option enums.

namespace DevExpress.Utils
{
    /// <summary>A three-state boolean option.</summary>
    public enum DefaultBoolean
    {
        Default,
        True,
        False
    }

    /// <summary>When a grid cell opens its editor.</summary>
    public enum EditorShowMode
    {
        Default,
        MouseDown,
        MouseUp,
        Click
    }
}
