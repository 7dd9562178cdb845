// Stand-in for DevExpress XtraGrid (paid control suite, not served by any registry): new-row event data and the selection enum of the grid view.

using System;

namespace DevExpress.XtraGrid.Views.Grid
{
    /// <summary>Raised when a row has been added, so that its cells can be given defaults.</summary>
    public class InitNewRowEventArgs : EventArgs
    {
        public InitNewRowEventArgs(int rowHandle)
        {
            RowHandle = rowHandle;
        }

        /// <summary>The handle of the new row.</summary>
        public int RowHandle { get; private set; }
    }

    public delegate void InitNewRowEventHandler(object sender, InitNewRowEventArgs e);

    /// <summary>What a multiple selection selects.</summary>
    public enum GridMultiSelectMode
    {
        RowSelect,
        CellSelect
    }
}
