// Stand-in for DevExpress XtraGrid (paid control suite, not served by any registry): a grid column bound to a data field, its options and the view's column list.

using System.Collections;
using System.ComponentModel;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid.Columns
{
    /// <summary>A column of a view, bound to the data field named by <see cref="FieldName"/>.</summary>
    public class GridColumn : Component
    {
        private string _fieldName = "";
        private string _caption;
        private RepositoryItem _columnEdit;
        private readonly OptionsColumn _optionsColumn;

        public GridColumn()
        {
            _optionsColumn = new OptionsColumn();
        }

        /// <summary>The view that holds the column.</summary>
        internal GridView View { get; set; }

        /// <summary>The data field the column shows.</summary>
        public string FieldName
        {
            get { return _fieldName; }
            set
            {
                _fieldName = value ?? "";
                Changed(true);
            }
        }

        /// <summary>The header text; the data column's caption until set.</summary>
        public string Caption
        {
            get
            {
                if (_caption != null)
                {
                    return _caption;
                }
                return View != null ? View.GetFieldCaption(_fieldName) : _fieldName;
            }
            set
            {
                _caption = value;
                Changed(false);
            }
        }

        /// <summary>Whether the column is shown.</summary>
        public bool Visible
        {
            get { return View == null || View.IsColumnVisible(this); }
            set
            {
                if (View != null)
                {
                    View.SetColumnVisibleIndex(this, value ? (Visible ? VisibleIndex : int.MaxValue) : -1);
                }
            }
        }

        /// <summary>The position among the shown columns; -1 when hidden. Setting it moves the column there.</summary>
        public int VisibleIndex
        {
            get { return View == null ? -1 : View.GetColumnVisibleIndex(this); }
            set
            {
                if (View != null)
                {
                    View.SetColumnVisibleIndex(this, value);
                }
            }
        }

        /// <summary>The editor the column's cells are shown and edited with.</summary>
        public RepositoryItem ColumnEdit
        {
            get { return _columnEdit; }
            set
            {
                _columnEdit = value;
                Changed(false);
            }
        }

        /// <summary>The column's editing options.</summary>
        public OptionsColumn OptionsColumn
        {
            get { return _optionsColumn; }
        }

        /// <summary>Sizes the column to fit its header and cells.</summary>
        public void BestFit()
        {
            if (View != null)
            {
                View.BestFitColumn(this);
            }
        }

        internal void Changed(bool rebuild)
        {
            if (View != null)
            {
                View.OnColumnChanged(this, rebuild);
            }
        }
    }

    /// <summary>The editing options of a column.</summary>
    public class OptionsColumn
    {
        private bool _allowEdit = true;

        internal OptionsColumn()
        {
        }

        /// <summary>Whether the column's cells can be edited.</summary>
        public bool AllowEdit
        {
            get { return _allowEdit; }
            set { _allowEdit = value; }
        }
    }

    /// <summary>The columns of a view, found by field name.</summary>
    public class GridColumnCollection : CollectionBase
    {
        private readonly GridView _view;

        internal GridColumnCollection(GridView view)
        {
            _view = view;
        }

        /// <summary>The column bound to the field, or null.</summary>
        public GridColumn this[string fieldName]
        {
            get
            {
                foreach (GridColumn column in List)
                {
                    if (string.Equals(column.FieldName, fieldName, System.StringComparison.OrdinalIgnoreCase))
                    {
                        return column;
                    }
                }
                return null;
            }
        }

        internal void Add(GridColumn column)
        {
            column.View = _view;
            List.Add(column);
        }
    }

    /// <summary>A filter on one column, as a filter expression over the data.</summary>
    public class ColumnFilterInfo
    {
        public ColumnFilterInfo(string filterString, string displayText)
        {
            FilterString = filterString;
        }

        internal string FilterString { get; private set; }
    }
}
