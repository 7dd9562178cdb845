// Stand-in for DevExpress XtraGrid (paid control suite, not served by any registry): the grid's repository namespace, which the callers only import.

namespace DevExpress.XtraGrid.Repository
{
    /// <summary>The callers only import this namespace (a using directive); this type makes it exist.</summary>
    public static class GridRepositoryNamespace
    {
    }
}
