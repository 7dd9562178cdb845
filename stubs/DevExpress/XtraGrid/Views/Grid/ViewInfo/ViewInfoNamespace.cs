// Stand-in for DevExpress XtraGrid (paid control suite, not served by any registry): the grid view-info namespace, which the callers only import.

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    /// <summary>The callers only import this namespace (a using directive); this type makes it exist.</summary>
    public static class GridViewInfoNamespace
    {
    }
}
