// Namespaces the work areas only import with `using` (nothing is taken from them); a namespace
// exists only while it holds a public type, so each holds one empty marker class.

namespace Dorvitec.Common.Database
{
    /// <summary>Marks the namespace the callers import.</summary>
    public static class DorvitecDatabaseNamespace
    {
    }
}

namespace Dorvitec.Tools
{
    /// <summary>Marks the namespace the callers import.</summary>
    public static class DorvitecToolsNamespace
    {
    }
}

namespace Dorvitec.Windows.Generic
{
    /// <summary>Marks the namespace the callers import.</summary>
    public static class DorvitecWindowsGenericNamespace
    {
    }
}

namespace Regent.Common.RegentConsole
{
    /// <summary>Marks the namespace the callers import.</summary>
    public static class RegentConsoleNamespace
    {
    }
}

namespace Torvoza.Eip.Lang
{
    /// <summary>Marks the namespace the callers import.</summary>
    public static class TorvozaLangNamespace
    {
    }
}

namespace TorvoZa.EIP.ToolsCode
{
    /// <summary>Marks the namespace the callers import.</summary>
    public static class ToolsCodeNamespace
    {
    }
}

namespace TalviNo.Forms
{
    /// <summary>Marks the namespace the callers import.</summary>
    public static class TalviNoFormsNamespace
    {
    }
}
