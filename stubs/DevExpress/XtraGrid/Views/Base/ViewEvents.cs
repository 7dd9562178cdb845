// Stand-in for DevExpress XtraGrid (paid control suite, not served by any registry): event data and option enums of the grid's views.

using System;

namespace DevExpress.XtraGrid.Views.Base
{
    /// <summary>Raised after a cell's value has been stored in its row.</summary>
    public class CellValueChangedEventArgs : EventArgs
    {
        public CellValueChangedEventArgs(int rowHandle)
        {
            RowHandle = rowHandle;
        }

        /// <summary>The row whose cell changed.</summary>
        public int RowHandle { get; private set; }
    }

    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);

    /// <summary>Raised when the focused row of a view changes.</summary>
    public class FocusedRowChangedEventArgs : EventArgs
    {
    }

    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);

    /// <summary>Raised when a cell is about to be painted.</summary>
    public class RowCellCustomDrawEventArgs : EventArgs
    {
    }

    public delegate void RowCellCustomDrawEventHandler(object sender, RowCellCustomDrawEventArgs e);

    /// <summary>When a view shows a scroll bar.</summary>
    public enum ScrollVisibility
    {
        Never,
        Always,
        Auto
    }

    /// <summary>When a view shows its filter panel.</summary>
    public enum ShowFilterPanelMode
    {
        Default,
        ShowAlways,
        Never
    }
}
