// Stand-in for DevExpress XtraGrid (paid control suite, not served by any registry): the base of the grid's views, the column view and the view's column filter.

using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Base
{
    /// <summary>A way of showing a grid control's data.</summary>
    public class BaseView : Component
    {
        private GridControl _gridControl;

        /// <summary>The view's name.</summary>
        public string Name { get; set; }

        /// <summary>
        /// The grid control the view belongs to; setting it makes the view the grid's main view when the
        /// grid has none yet (a further view of the same grid stays unshown, as the designer's MainView says).
        /// </summary>
        public GridControl GridControl
        {
            get { return _gridControl; }
            set
            {
                if (value != null && value.MainView == null)
                {
                    value.MainView = this;
                }
                else if (value != null && value.MainView != this)
                {
                    _gridControl = value;
                }
            }
        }

        internal virtual void Attach(GridControl gridControl)
        {
            _gridControl = gridControl;
        }

        internal virtual void Detach()
        {
            _gridControl = null;
        }

        internal virtual void OnDataSourceChanged()
        {
        }
    }

    /// <summary>A view that shows the data as rows of columns.</summary>
    public abstract class ColumnView : BaseView
    {
        /// <summary>The view's columns, found by field name.</summary>
        public abstract GridColumnCollection Columns { get; }

        /// <summary>The number of rows shown (after filtering).</summary>
        public abstract int RowCount { get; }

        /// <summary>The handle of the focused row; <see cref="DevExpress.XtraGrid.GridControl.InvalidRowHandle"/> when there is none.</summary>
        public abstract int FocusedRowHandle { get; set; }

        /// <summary>Adds a row to the data source, focuses it and raises InitNewRow.</summary>
        public abstract void AddNewRow();

        /// <summary>Stores the value of the open cell editor in its row.</summary>
        public abstract void PostEditor();

        /// <summary>Handles a key pressed in the grid; true when it was handled.</summary>
        internal abstract bool ProcessGridKey(Keys keyData);
    }

    /// <summary>The column filters of a view; each column has at most one.</summary>
    public class ViewFilter
    {
        private readonly Dictionary<GridColumn, string> _filters = new Dictionary<GridColumn, string>();
        private readonly System.Action _changed;

        internal ViewFilter(System.Action changed)
        {
            _changed = changed;
        }

        /// <summary>Sets the column's filter, replacing the one it had.</summary>
        public void Add(GridColumn column, ColumnFilterInfo filter)
        {
            _filters[column] = filter.FilterString;
            _changed();
        }

        /// <summary>The filters as one expression over the data, or "" when there are none.</summary>
        internal string Expression
        {
            get
            {
                List<string> parts = new List<string>();
                foreach (string filter in _filters.Values)
                {
                    if (!string.IsNullOrEmpty(filter) && filter.Trim().Length > 0)
                    {
                        parts.Add("(" + filter + ")");
                    }
                }
                return string.Join(" AND ", parts.ToArray());
            }
        }
    }
}
