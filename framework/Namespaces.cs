// Namespaces the work areas only import with `using` (nothing is taken from them); a namespace
// exists only while it holds a public type, so each holds one empty marker class.

namespace Dorvitec.Common.Database
{
    /// <summary>Marks the namespace the callers import.</summary>
    public static class DorvitecDatabaseNamespace
    {
    }
}

namespace Dorvitec.POS
{
    /// <summary>Marks the namespace the callers import.</summary>
    public static class DorvitecPOSNamespace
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

namespace Regent.Common.Database
{
    /// <summary>Marks the namespace the callers import.</summary>
    public static class RegentDatabaseNamespace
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

namespace Regent.POS
{
    /// <summary>Marks the namespace the callers import.</summary>
    public static class RegentPOSNamespace
    {
    }
}

namespace Regent.Tools
{
    /// <summary>Marks the namespace the callers import.</summary>
    public static class RegentToolsNamespace
    {
    }
}

namespace Regent.Windows.Generic
{
    /// <summary>Marks the namespace the callers import.</summary>
    public static class RegentWindowsGenericNamespace
    {
    }
}

namespace Regentsoft.Eip.Lang
{
    /// <summary>Marks the namespace the callers import.</summary>
    public static class RegentsoftLangNamespace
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
