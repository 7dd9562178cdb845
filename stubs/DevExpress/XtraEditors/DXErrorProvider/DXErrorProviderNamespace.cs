// Stand-in for DevExpress DevExpress.XtraEditors.DXErrorProvider (paid control suite, not served by any registry): the namespace the callers import.

namespace DevExpress.XtraEditors.DXErrorProvider
{
    /// <summary>The callers only import this namespace (a using directive); this type makes it exist.</summary>
    public static class DXErrorProviderNamespace
    {
    }
}
