// Stand-in for the maker's server (not available): web-service namespaces the callers only import (one empty marker class each), done in-process on SQLite.
// A namespace exists only when it holds a public type.

namespace Dorvitec.Generic.WsDorvitecPos
{
    /// <summary>Marks the namespace (imported by callers, nothing used from it).</summary>
    public sealed class WsDorvitecPosNamespace
    {
    }
}

namespace Dorvitec.Generic.WsPermission
{
    /// <summary>Marks the namespace (imported by callers, nothing used from it).</summary>
    public sealed class WsPermissionNamespace
    {
    }
}

namespace Dorvitec.Generic.WsPosModule
{
    /// <summary>Marks the namespace (imported by callers, nothing used from it).</summary>
    public sealed class WsPosModuleNamespace
    {
    }
}

namespace Dorvitec.Generic.WsReport
{
    /// <summary>Marks the namespace (imported by callers, nothing used from it).</summary>
    public sealed class WsReportNamespace
    {
    }
}

namespace Dorvitec.Generic.WsRetailFrame
{
    /// <summary>Marks the namespace (imported by callers, nothing used from it).</summary>
    public sealed class WsRetailFrameNamespace
    {
    }
}

namespace Dorvitec.Generic.WsRetailResource
{
    /// <summary>Marks the namespace (imported by callers, nothing used from it).</summary>
    public sealed class WsRetailResourceNamespace
    {
    }
}

namespace Regent.Generic.WsPermission
{
    /// <summary>Marks the namespace (imported by callers, nothing used from it).</summary>
    public sealed class WsPermissionNamespace
    {
    }
}

namespace Regent.Generic.WsPosModule
{
    /// <summary>Marks the namespace (imported by callers, nothing used from it).</summary>
    public sealed class WsPosModuleNamespace
    {
    }
}

namespace Regent.Generic.WsRegentPos
{
    /// <summary>Marks the namespace (imported by callers, nothing used from it).</summary>
    public sealed class WsRegentPosNamespace
    {
    }
}

namespace Regent.Generic.WsReport
{
    /// <summary>Marks the namespace (imported by callers, nothing used from it).</summary>
    public sealed class WsReportNamespace
    {
    }
}

namespace Regent.Generic.WsRetailFrame
{
    /// <summary>Marks the namespace (imported by callers, nothing used from it).</summary>
    public sealed class WsRetailFrameNamespace
    {
    }
}

namespace Regent.Generic.WsRetailResource
{
    /// <summary>Marks the namespace (imported by callers, nothing used from it).</summary>
    public sealed class WsRetailResourceNamespace
    {
    }
}
