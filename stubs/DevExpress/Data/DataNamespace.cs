// Stand-in for DevExpress DevExpress.Data (paid control suite, not served by any registry): the namespace the callers import.

namespace DevExpress.Data
{
    /// <summary>The callers only import this namespace (a using directive); this type makes it exist.</summary>
    public static class DataNamespace
    {
    }
}
