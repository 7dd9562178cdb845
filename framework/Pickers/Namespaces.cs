// Namespaces the forms only import with `using` (nothing is taken from them); a namespace exists
// only while it holds a public type, so each holds one empty marker class.

namespace Torvoza.Eip.BusinessControl.Vip
{
    /// <summary>Marks the namespace the callers import.</summary>
    public static class TorvozaBusinessControlVipNamespace
    {
    }
}

namespace Regentsoft.Eip.BusinessControl
{
    /// <summary>Marks the namespace the callers import.</summary>
    public static class RegentsoftBusinessControlNamespace
    {
    }
}
