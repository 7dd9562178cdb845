// Stand-in for DevExpress XtraGrid (paid control suite, not served by any registry): the option groups of the grid view.

using System;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Views.Grid
{
    /// <summary>Editing options of a grid view.</summary>
    public class GridOptionsBehavior
    {
        private readonly Action _changed;
        private bool _focusLeaveOnTab;

        internal GridOptionsBehavior(Action changed)
        {
            _changed = changed;
            Editable = true;
        }

        /// <summary>Whether cells can be edited at all.</summary>
        public bool Editable { get; set; }

        /// <summary>When a cell opens its editor (the DataGridView opens it on a key, F2 or a click on the focused cell).</summary>
        public EditorShowMode EditorShowMode { get; set; }

        /// <summary>Whether Tab leaves the grid instead of moving to the next cell.</summary>
        public bool FocusLeaveOnTab
        {
            get { return _focusLeaveOnTab; }
            set
            {
                _focusLeaveOnTab = value;
                _changed();
            }
        }
    }

    /// <summary>What the user may change in a grid view.</summary>
    public class GridOptionsCustomization
    {
        private readonly Action _changed;
        private bool _allowSort = true;

        internal GridOptionsCustomization(Action changed)
        {
            _changed = changed;
            AllowFilter = true;
        }

        /// <summary>Whether the user may filter by column (the stand-in has no filter menu).</summary>
        public bool AllowFilter { get; set; }

        /// <summary>Whether a click on a column header sorts by that column.</summary>
        public bool AllowSort
        {
            get { return _allowSort; }
            set
            {
                _allowSort = value;
                _changed();
            }
        }
    }

    /// <summary>Keyboard navigation options of a grid view.</summary>
    public class GridOptionsNavigation
    {
        internal GridOptionsNavigation()
        {
        }

        /// <summary>Whether Enter moves to the next column (and on to the next row) instead of down.</summary>
        public bool EnterMoveNextColumn { get; set; }
    }

    /// <summary>Selection options of a grid view.</summary>
    public class GridOptionsSelection
    {
        private readonly Action _changed;
        private bool _multiSelect;
        private GridMultiSelectMode _multiSelectMode;

        internal GridOptionsSelection(Action changed)
        {
            _changed = changed;
        }

        /// <summary>Whether more than one row or cell can be selected.</summary>
        public bool MultiSelect
        {
            get { return _multiSelect; }
            set
            {
                _multiSelect = value;
                _changed();
            }
        }

        /// <summary>Whether a multiple selection takes rows or cells.</summary>
        public GridMultiSelectMode MultiSelectMode
        {
            get { return _multiSelectMode; }
            set
            {
                _multiSelectMode = value;
                _changed();
            }
        }
    }

    /// <summary>Display options of a grid view.</summary>
    public class GridOptionsView
    {
        private readonly Action _changed;
        private bool _columnAutoWidth = true;
        private bool _rowAutoHeight;
        private bool _showColumnHeaders = true;

        internal GridOptionsView(Action changed)
        {
            _changed = changed;
            ShowGroupPanel = true;
        }

        /// <summary>Whether the columns are stretched to fill the grid's width.</summary>
        public bool ColumnAutoWidth
        {
            get { return _columnAutoWidth; }
            set
            {
                _columnAutoWidth = value;
                _changed();
            }
        }

        /// <summary>Whether rows grow to show wrapped, multi-line cells.</summary>
        public bool RowAutoHeight
        {
            get { return _rowAutoHeight; }
            set
            {
                _rowAutoHeight = value;
                _changed();
            }
        }

        /// <summary>Whether the column headers are shown.</summary>
        public bool ShowColumnHeaders
        {
            get { return _showColumnHeaders; }
            set
            {
                _showColumnHeaders = value;
                _changed();
            }
        }

        /// <summary>When the filter panel is shown (the stand-in has none).</summary>
        public ShowFilterPanelMode ShowFilterPanelMode { get; set; }

        /// <summary>Whether the group-by panel is shown (the stand-in has none).</summary>
        public bool ShowGroupPanel { get; set; }
    }
}
