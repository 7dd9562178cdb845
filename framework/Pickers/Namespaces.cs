// Namespaces that the forms only import (using directives); a namespace exists only while it holds
// a public type, so each holds this one empty marker.

namespace Torvoza.Eip.BusinessControl.Vip
{
    /// <summary>
    /// Marks the namespace, which callers import.
    /// </summary>
    public static class NamespaceMarker
    {
    }
}

namespace Regentsoft.Eip.BusinessControl
{
    /// <summary>
    /// Marks the namespace, which callers import.
    /// </summary>
    public static class NamespaceMarker
    {
    }
}
