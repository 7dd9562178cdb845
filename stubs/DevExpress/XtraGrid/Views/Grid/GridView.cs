// Stand-in for DevExpress XtraGrid (paid control suite, not served by any registry): the grid view, which shows and edits a DataTable through the grid control's DataGridView.

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Views.Grid
{
    /// <summary>
    /// Shows the rows of the grid control's DataTable (or DataView) as a table and edits them.
    /// Row handles are the indexes of the rows in the view's current (filtered, sorted) order.
    /// Edited values are stored in the DataRow as soon as the cell editor closes.
    /// </summary>
    public class GridView : ColumnView, ISupportInitialize
    {
        private readonly GridColumnCollection _columns;
        private readonly List<GridColumn> _visibleColumns = new List<GridColumn>();
        private readonly GridOptionsBehavior _optionsBehavior;
        private readonly GridOptionsCustomization _optionsCustomization;
        private readonly GridOptionsNavigation _optionsNavigation;
        private readonly GridOptionsSelection _optionsSelection;
        private readonly GridOptionsView _optionsView;
        private readonly ViewFilter _activeFilter;
        private GridDataGridView _grid;
        private DataTable _table;
        private DataView _sourceView;
        private DataView _view;
        private string _activeFilterString = "";
        private string _sortField;
        private bool _sortDescending;
        private int _focusedRowHandle = GridControl.InvalidRowHandle;
        private int _indicatorWidth = -1;
        private bool _syncing;
        private bool _holdFocus;
        private bool _skipPush;
        private bool _validating;
        private bool _hideRequested;
        private bool _discarding;
        private DataGridViewCell _errorCell;
        private string _editOriginal;

        public GridView()
        {
            _columns = new GridColumnCollection(this);
            _optionsBehavior = new GridOptionsBehavior(ApplyOptions);
            _optionsCustomization = new GridOptionsCustomization(ApplyOptions);
            _optionsNavigation = new GridOptionsNavigation();
            _optionsSelection = new GridOptionsSelection(ApplyOptions);
            _optionsView = new GridOptionsView(ApplyOptions);
            _activeFilter = new ViewFilter(ApplyFilter);
        }

        #region Events

        /// <summary>Raised after a cell's value was stored (by the editor or SetRowCellValue).</summary>
        public event CellValueChangedEventHandler CellValueChanged;

        /// <summary>Raised before a data cell is painted.</summary>
        public event RowCellCustomDrawEventHandler CustomDrawCell;

        /// <summary>Raised on a double click in the grid.</summary>
        public event EventHandler DoubleClick;

        /// <summary>Raised when another row becomes the focused row.</summary>
        public event FocusedRowChangedEventHandler FocusedRowChanged;

        /// <summary>Raised by AddNewRow with the new row's handle.</summary>
        public event InitNewRowEventHandler InitNewRow;

        /// <summary>Raised for keys pressed in the grid, before the grid acts on them.</summary>
        public event KeyEventHandler KeyDown;

        /// <summary>Raised before an edited value is stored; a handler may refuse or replace it.</summary>
        public event BaseContainerValidateEditorEventHandler ValidatingEditor;

        #endregion

        #region Options

        public GridOptionsBehavior OptionsBehavior
        {
            get { return _optionsBehavior; }
        }

        public GridOptionsCustomization OptionsCustomization
        {
            get { return _optionsCustomization; }
        }

        public GridOptionsNavigation OptionsNavigation
        {
            get { return _optionsNavigation; }
        }

        public GridOptionsSelection OptionsSelection
        {
            get { return _optionsSelection; }
        }

        public GridOptionsView OptionsView
        {
            get { return _optionsView; }
        }

        /// <summary>The width of the row indicator (the DataGridView's row headers).</summary>
        public int IndicatorWidth
        {
            get { return _indicatorWidth; }
            set
            {
                _indicatorWidth = value;
                ApplyOptions();
            }
        }

        /// <summary>When the vertical scroll bar shows (the DataGridView shows it when needed).</summary>
        public ScrollVisibility VertScrollVisibility { get; set; }

        /// <summary>When the horizontal scroll bar shows (the DataGridView shows it when needed).</summary>
        public ScrollVisibility HorzScrollVisibility { get; set; }

        /// <summary>
        /// Empty in this stub, unlike DevExpress, where BeginInit holds back layout and data
        /// updates until the matching EndInit. Here every option setter applies its change at once
        /// through ApplyOptions, so nothing is deferred.
        /// </summary>
        public void BeginInit()
        {
        }

        /// <summary>
        /// Also empty, so ending initialization flushes nothing; all changes made since BeginInit
        /// are already on screen.
        /// </summary>
        public void EndInit()
        {
        }

        #endregion

        #region Columns

        public override GridColumnCollection Columns
        {
            get { return _columns; }
        }

        /// <summary>The column of the focused cell.</summary>
        public GridColumn FocusedColumn
        {
            get
            {
                if (_grid != null && _grid.CurrentCell != null)
                {
                    return (GridColumn)_grid.Columns[_grid.CurrentCell.ColumnIndex].Tag;
                }
                return _visibleColumns.Count > 0 ? _visibleColumns[0] : null;
            }
        }

        /// <summary>Sizes every column to fit its header and cells.</summary>
        public void BestFitColumns()
        {
            foreach (GridColumn column in _columns)
            {
                BestFitColumn(column);
            }
        }

        /// <summary>The bound table.</summary>
        internal DataTable Table
        {
            get { return _table; }
        }

        internal string GetFieldCaption(string fieldName)
        {
            if (_table != null && _table.Columns.Contains(fieldName))
            {
                return _table.Columns[fieldName].Caption;
            }
            return fieldName;
        }

        internal bool IsColumnVisible(GridColumn column)
        {
            return _visibleColumns.Contains(column);
        }

        internal int GetColumnVisibleIndex(GridColumn column)
        {
            return _visibleColumns.IndexOf(column);
        }

        internal void SetColumnVisibleIndex(GridColumn column, int index)
        {
            _visibleColumns.Remove(column);
            if (index >= 0)
            {
                _visibleColumns.Insert(Math.Min(index, _visibleColumns.Count), column);
            }
            ApplyColumnLayout();
        }

        internal void OnColumnChanged(GridColumn column, bool rebuild)
        {
            if (rebuild)
            {
                RebuildGridColumns();
            }
            else
            {
                ApplyColumnLayout();
            }
        }

        internal void BestFitColumn(GridColumn column)
        {
            DataGridViewColumn gridColumn = FindGridColumn(column);
            if (gridColumn != null && gridColumn.Visible)
            {
                _grid.AutoResizeColumn(gridColumn.Index, DataGridViewAutoSizeColumnMode.AllCells);
            }
        }

        #endregion

        #region Rows and cells

        public override int RowCount
        {
            get { return _view == null ? 0 : _view.Count; }
        }

        public override int FocusedRowHandle
        {
            get { return _focusedRowHandle; }
            set
            {
                if (value >= 0 && value < RowCount)
                {
                    SetFocusedRow(value, false);
                }
                else if (RowCount == 0)
                {
                    SetFocusedRow(GridControl.InvalidRowHandle, false);
                }
            }
        }

        /// <summary>The row behind the handle, or null.</summary>
        public DataRow GetDataRow(int rowHandle)
        {
            if (rowHandle < 0 || rowHandle >= RowCount)
            {
                return null;
            }
            return _view[rowHandle].Row;
        }

        /// <summary>The index of the row in the data source (the DataTable's Rows, or the given DataView).</summary>
        public int GetDataSourceRowIndex(int rowHandle)
        {
            DataRow row = GetDataRow(rowHandle);
            if (row == null)
            {
                return -1;
            }
            if (_sourceView != null)
            {
                for (int i = 0; i < _sourceView.Count; i++)
                {
                    if (_sourceView[i].Row == row)
                    {
                        return i;
                    }
                }
                return -1;
            }
            return _table.Rows.IndexOf(row);
        }

        public object GetRowCellValue(int rowHandle, string fieldName)
        {
            DataRow row = GetDataRow(rowHandle);
            if (row == null || !_table.Columns.Contains(fieldName))
            {
                return null;
            }
            return row[fieldName];
        }

        public object GetFocusedRowCellValue(string fieldName)
        {
            return GetRowCellValue(_focusedRowHandle, fieldName);
        }

        /// <summary>Stores the value in the row's field and raises CellValueChanged.</summary>
        public void SetRowCellValue(int rowHandle, string fieldName, object value)
        {
            DataRow row = GetDataRow(rowHandle);
            if (row == null || !_table.Columns.Contains(fieldName))
            {
                return;
            }
            DataColumn column = _table.Columns[fieldName];
            object stored;
            if (!TryConvert(value, column, out stored))
            {
                throw new ArgumentException("值无效: " + Convert.ToString(value));
            }
            row[column] = stored;
            if (CellValueChanged != null)
            {
                CellValueChanged(this, new CellValueChangedEventArgs(rowHandle));
            }
        }

        public void SetRowCellValue(int rowHandle, GridColumn column, object value)
        {
            SetRowCellValue(rowHandle, column.FieldName, value);
        }

        public void SetFocusedRowCellValue(string fieldName, object value)
        {
            SetRowCellValue(_focusedRowHandle, fieldName, value);
        }

        public override void AddNewRow()
        {
            if (_view == null || !EndEditor())
            {
                return;
            }
            DataRowView rowView;
            _holdFocus = true;
            try
            {
                rowView = _view.AddNew();
                SyncRowCount();
                if (InitNewRow != null)
                {
                    InitNewRow(this, new InitNewRowEventArgs(_view.Count - 1));
                }
                // Ending the edit here puts the new row into the table before AddNewRow returns.
                // In DevExpress the added row stays pending until UpdateCurrentRow is called or
                // focus leaves it, and CancelUpdateCurrentRow can still drop it; this stub has no
                // pending state to cancel.
                rowView.EndEdit();
            }
            finally
            {
                _holdFocus = false;
            }
            SyncRowCount();
            int handle = IndexOfRow(rowView.Row);
            SetFocusedRow(handle >= 0 ? handle : RowCount - 1, true);
        }

        /// <summary>Deletes the row from the data source (DataRow.Delete).</summary>
        public void DeleteRow(int rowHandle)
        {
            if (rowHandle < 0 || rowHandle >= RowCount)
            {
                return;
            }
            DiscardEditor();
            _holdFocus = true;
            try
            {
                _view[rowHandle].Delete();
                SyncRowCount();
            }
            finally
            {
                _holdFocus = false;
            }
            int handle = _focusedRowHandle;
            if (handle >= RowCount)
            {
                handle = RowCount - 1;
            }
            SetFocusedRow(handle, true);
        }

        /// <summary>Shows only the rows matching the filter expression (DataView.RowFilter syntax).</summary>
        public string ActiveFilterString
        {
            get { return _activeFilterString; }
            set
            {
                // The string goes straight into DataView.RowFilter, so it must use ADO.NET
                // expression syntax. DevExpress parses ActiveFilterString with its own criteria
                // language, whose operators and functions differ in places.
                _activeFilterString = value ?? "";
                ApplyFilter();
            }
        }

        /// <summary>The column filters; each one narrows the shown rows.</summary>
        public ViewFilter ActiveFilter
        {
            get { return _activeFilter; }
        }

        #endregion

        #region Editor

        /// <summary>Whether a cell editor is open.</summary>
        public bool IsEditing
        {
            get { return _grid != null && _grid.IsCurrentCellInEditMode; }
        }

        /// <summary>The value in the open editor (the focused cell's value when none is open).</summary>
        public object EditingValue
        {
            get
            {
                if (IsEditing)
                {
                    DataGridViewCell cell = _grid.CurrentCell;
                    return EditorValue(cell, cell.EditedFormattedValue);
                }
                GridColumn column = FocusedColumn;
                return column == null ? null : GetFocusedRowCellValue(column.FieldName);
            }
            set
            {
                if (!IsEditing)
                {
                    return;
                }
                IDataGridViewEditingControl control = _grid.EditingControl as IDataGridViewEditingControl;
                if (control != null)
                {
                    control.EditingControlFormattedValue = Convert.ToString(value, CultureInfo.CurrentCulture);
                    _grid.NotifyCurrentCellDirty(true);
                }
            }
        }

        /// <summary>Whether the open editor's value was changed.</summary>
        public bool EditingValueModified
        {
            get { return IsEditing && EditorModified(_grid.CurrentCell.EditedFormattedValue); }
        }

        public override void PostEditor()
        {
            EndEditor();
        }

        public void CloseEditor()
        {
            EndEditor();
        }

        /// <summary>Closes the editor without storing its value.</summary>
        public void HideEditor()
        {
            if (_validating)
            {
                _hideRequested = true;
                return;
            }
            DiscardEditor();
        }

        /// <summary>Stores the open editor's value; the row itself is already in the table.</summary>
        public void UpdateCurrentRow()
        {
            EndEditor();
        }

        private bool EndEditor()
        {
            if (!IsEditing)
            {
                return true;
            }
            return _grid.EndEdit();
        }

        private void DiscardEditor()
        {
            if (!IsEditing)
            {
                return;
            }
            _discarding = true;
            try
            {
                _grid.CancelEdit();
                if (IsEditing)
                {
                    _grid.EndEdit();
                }
            }
            finally
            {
                _discarding = false;
                _skipPush = false;
            }
            ShowError(null, null);
        }

        #endregion

        #region Binding

        internal override void Attach(GridControl gridControl)
        {
            base.Attach(gridControl);
            _grid = gridControl.Grid;
            _grid.CellValueNeeded += Grid_CellValueNeeded;
            _grid.CellValuePushed += Grid_CellValuePushed;
            _grid.CellBeginEdit += Grid_CellBeginEdit;
            _grid.CellValidating += Grid_CellValidating;
            _grid.CellEndEdit += Grid_CellEndEdit;
            _grid.CurrentCellChanged += Grid_CurrentCellChanged;
            _grid.CellPainting += Grid_CellPainting;
            _grid.DoubleClick += Grid_DoubleClick;
            _grid.ColumnHeaderMouseClick += Grid_ColumnHeaderMouseClick;
            _grid.DataError += Grid_DataError;
            ApplyOptions();
            OnDataSourceChanged();
        }

        internal override void Detach()
        {
            if (_grid != null)
            {
                _grid.CellValueNeeded -= Grid_CellValueNeeded;
                _grid.CellValuePushed -= Grid_CellValuePushed;
                _grid.CellBeginEdit -= Grid_CellBeginEdit;
                _grid.CellValidating -= Grid_CellValidating;
                _grid.CellEndEdit -= Grid_CellEndEdit;
                _grid.CurrentCellChanged -= Grid_CurrentCellChanged;
                _grid.CellPainting -= Grid_CellPainting;
                _grid.DoubleClick -= Grid_DoubleClick;
                _grid.ColumnHeaderMouseClick -= Grid_ColumnHeaderMouseClick;
                _grid.DataError -= Grid_DataError;
                _grid = null;
            }
            base.Detach();
        }

        /// <summary>Binds to the grid control's data source: adds a column per new data field and focuses the first row.</summary>
        internal override void OnDataSourceChanged()
        {
            if (_view != null)
            {
                _view.ListChanged -= View_ListChanged;
                _view.Dispose();
            }
            object source = GridControl == null ? null : GridControl.DataSource;
            _sourceView = source as DataView;
            _table = _sourceView != null ? _sourceView.Table : source as DataTable;
            _view = null;
            if (_table != null)
            {
                _view = new DataView(_table);
                if (_sourceView != null)
                {
                    _view.RowStateFilter = _sourceView.RowStateFilter;
                    _view.Sort = _sourceView.Sort;
                }
                if (_sortField != null && _table.Columns.Contains(_sortField))
                {
                    _view.Sort = "[" + _sortField + "]" + (_sortDescending ? " DESC" : " ASC");
                }
                foreach (DataColumn dataColumn in _table.Columns)
                {
                    // A field with no matching column gets a new visible column even when the view
                    // already has columns. DevExpress creates columns automatically only when the
                    // view has none when the data source is set, so in this stub fields the caller
                    // never added still appear.
                    if (_columns[dataColumn.ColumnName] == null)
                    {
                        GridColumn column = new GridColumn();
                        column.FieldName = dataColumn.ColumnName;
                        _columns.Add(column);
                        _visibleColumns.Add(column);
                    }
                }
                SetRowFilter();
                _view.ListChanged += View_ListChanged;
            }
            int previous = _focusedRowHandle;
            _focusedRowHandle = RowCount > 0 ? 0 : GridControl.InvalidRowHandle;
            RebuildGridColumns();
            if (RowCount > 0 || previous != _focusedRowHandle)
            {
                RaiseFocusedRowChanged();
            }
        }

        private void ApplyFilter()
        {
            if (_view == null)
            {
                return;
            }
            DataRow focused = GetDataRow(_focusedRowHandle);
            _holdFocus = true;
            try
            {
                SetRowFilter();
                SyncRowCount();
            }
            finally
            {
                _holdFocus = false;
            }
            int handle = focused == null ? -1 : IndexOfRow(focused);
            if (handle < 0)
            {
                handle = RowCount > 0 ? 0 : GridControl.InvalidRowHandle;
            }
            SetFocusedRow(handle, focused != GetDataRow(handle));
        }

        private void SetRowFilter()
        {
            List<string> parts = new List<string>();
            if (_sourceView != null && !string.IsNullOrEmpty(_sourceView.RowFilter))
            {
                parts.Add("(" + _sourceView.RowFilter + ")");
            }
            if (_activeFilterString.Trim().Length > 0)
            {
                parts.Add("(" + _activeFilterString + ")");
            }
            string columnFilters = _activeFilter.Expression;
            if (columnFilters.Length > 0)
            {
                parts.Add(columnFilters);
            }
            string filter = string.Join(" AND ", parts.ToArray());
            try
            {
                _view.RowFilter = filter;
            }
            catch (Exception ex) when (ex is EvaluateException || ex is FormatException)
            {
                // A filter naming a field the data does not have matches no row.
                _view.RowFilter = "1 = 0";
            }
        }

        private void View_ListChanged(object sender, ListChangedEventArgs e)
        {
            SyncRowCount();
            if (_grid != null)
            {
                _grid.Invalidate();
            }
            if (_holdFocus)
            {
                return;
            }
            int handle = _focusedRowHandle;
            if (RowCount == 0)
            {
                handle = GridControl.InvalidRowHandle;
            }
            else if (handle < 0)
            {
                handle = 0;
            }
            else if (handle >= RowCount)
            {
                handle = RowCount - 1;
            }
            SetFocusedRow(handle, false);
        }

        private int IndexOfRow(DataRow row)
        {
            for (int i = 0; i < RowCount; i++)
            {
                if (_view[i].Row == row)
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>Converts an editor or caller value to the field's type; "" stores DBNull in a non-text field.</summary>
        internal static bool TryConvert(object value, DataColumn column, out object result)
        {
            result = value;
            if (value == null || value == DBNull.Value)
            {
                result = DBNull.Value;
                return true;
            }
            Type type = column.DataType;
            if (type.IsInstanceOfType(value))
            {
                return true;
            }
            string text = value as string;
            if (text != null && type != typeof(string) && text.Trim().Length == 0)
            {
                result = DBNull.Value;
                return true;
            }
            try
            {
                if (type == typeof(string))
                {
                    result = Convert.ToString(value, CultureInfo.CurrentCulture);
                }
                else if (type == typeof(Guid))
                {
                    result = new Guid(Convert.ToString(value, CultureInfo.InvariantCulture));
                }
                else if (text != null && type == typeof(bool))
                {
                    result = text.Trim() == "1" || bool.Parse(text.Trim());
                }
                else
                {
                    result = Convert.ChangeType(value, type, CultureInfo.CurrentCulture);
                }
                return true;
            }
            catch (FormatException)
            {
                return false;
            }
            catch (InvalidCastException)
            {
                return false;
            }
            catch (OverflowException)
            {
                return false;
            }
        }

        #endregion

        #region Grid sync

        private DataGridViewColumn FindGridColumn(GridColumn column)
        {
            if (_grid == null)
            {
                return null;
            }
            foreach (DataGridViewColumn gridColumn in _grid.Columns)
            {
                if (gridColumn.Tag == column)
                {
                    return gridColumn;
                }
            }
            return null;
        }

        private void RebuildGridColumns()
        {
            if (_grid == null)
            {
                return;
            }
            DiscardEditor();
            _syncing = true;
            try
            {
                _grid.RowCount = 0;
                _grid.Columns.Clear();
                foreach (GridColumn column in _columns)
                {
                    DataGridViewColumn gridColumn;
                    DataColumn dataColumn = _table != null && _table.Columns.Contains(column.FieldName) ? _table.Columns[column.FieldName] : null;
                    if (dataColumn != null && dataColumn.DataType == typeof(bool) && column.ColumnEdit == null)
                    {
                        gridColumn = new DataGridViewCheckBoxColumn();
                        gridColumn.ValueType = typeof(bool);
                    }
                    else
                    {
                        gridColumn = new GridEditorColumn();
                        gridColumn.ValueType = dataColumn != null ? dataColumn.DataType : typeof(string);
                    }
                    gridColumn.Name = column.FieldName;
                    gridColumn.Tag = column;
                    gridColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
                    _grid.Columns.Add(gridColumn);
                }
            }
            finally
            {
                _syncing = false;
            }
            ApplyColumnLayout();
            SyncRowCount();
            SyncCurrentCell();
        }

        private void ApplyColumnLayout()
        {
            if (_grid == null)
            {
                return;
            }
            _syncing = true;
            try
            {
                int displayIndex = 0;
                foreach (GridColumn column in _visibleColumns)
                {
                    DataGridViewColumn gridColumn = FindGridColumn(column);
                    if (gridColumn != null)
                    {
                        if (!gridColumn.Visible)
                        {
                            gridColumn.Visible = true;
                        }
                        if (gridColumn.DisplayIndex != displayIndex)
                        {
                            gridColumn.DisplayIndex = displayIndex;
                        }
                        displayIndex++;
                    }
                }
                foreach (DataGridViewColumn gridColumn in _grid.Columns)
                {
                    GridColumn column = (GridColumn)gridColumn.Tag;
                    if (!_visibleColumns.Contains(column) && gridColumn.Visible)
                    {
                        gridColumn.Visible = false;
                    }
                    if (gridColumn.HeaderText != column.Caption)
                    {
                        gridColumn.HeaderText = column.Caption;
                    }
                    DataGridViewTriState wrap = column.ColumnEdit is RepositoryItemMemoEdit ? DataGridViewTriState.True : DataGridViewTriState.NotSet;
                    if (gridColumn.DefaultCellStyle.WrapMode != wrap)
                    {
                        gridColumn.DefaultCellStyle.WrapMode = wrap;
                    }
                    DataGridViewColumnSortMode sortMode = _optionsCustomization.AllowSort ? DataGridViewColumnSortMode.Programmatic : DataGridViewColumnSortMode.NotSortable;
                    if (gridColumn.SortMode != sortMode)
                    {
                        gridColumn.SortMode = sortMode;
                    }
                }
            }
            finally
            {
                _syncing = false;
            }
            _grid.Invalidate();
            SyncCurrentCell();
        }

        private void ApplyOptions()
        {
            if (_grid == null)
            {
                return;
            }
            // A width of zero or less leaves the DataGridView's row header width as it is. Setting
            // IndicatorWidth back to -1 after a positive value therefore keeps the last width,
            // whereas in DevExpress -1 restores the automatically calculated indicator width.
            if (_indicatorWidth > 0)
            {
                _grid.RowHeadersWidth = Math.Max(4, _indicatorWidth);
            }
            _grid.ColumnHeadersVisible = _optionsView.ShowColumnHeaders;
            _grid.AutoSizeColumnsMode = _optionsView.ColumnAutoWidth ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
            _grid.AutoSizeRowsMode = _optionsView.RowAutoHeight ? DataGridViewAutoSizeRowsMode.AllCells : DataGridViewAutoSizeRowsMode.None;
            _grid.MultiSelect = _optionsSelection.MultiSelect;
            _grid.SelectionMode = _optionsSelection.MultiSelect && _optionsSelection.MultiSelectMode == GridMultiSelectMode.CellSelect
                ? DataGridViewSelectionMode.CellSelect
                : DataGridViewSelectionMode.FullRowSelect;
            _grid.StandardTab = _optionsBehavior.FocusLeaveOnTab;
            ApplyColumnLayout();
        }

        private void SyncRowCount()
        {
            if (_grid == null || _grid.RowCount == RowCount)
            {
                return;
            }
            bool syncing = _syncing;
            _syncing = true;
            try
            {
                if (_grid.Columns.Count > 0)
                {
                    _grid.RowCount = RowCount;
                }
            }
            finally
            {
                _syncing = syncing;
            }
        }

        private void SetFocusedRow(int handle, bool forceEvent)
        {
            if (RowCount == 0 || handle < 0)
            {
                handle = GridControl.InvalidRowHandle;
            }
            bool changed = handle != _focusedRowHandle;
            _focusedRowHandle = handle;
            SyncCurrentCell();
            if (changed || forceEvent)
            {
                RaiseFocusedRowChanged();
            }
        }

        /// <summary>Moves the DataGridView's current cell to the focused row, keeping its column.</summary>
        private void SyncCurrentCell()
        {
            if (_grid == null)
            {
                return;
            }
            bool syncing = _syncing;
            _syncing = true;
            try
            {
                if (_focusedRowHandle < 0 || _focusedRowHandle >= _grid.RowCount)
                {
                    return;
                }
                DataGridViewCell current = _grid.CurrentCell;
                if (current != null && current.RowIndex == _focusedRowHandle && _grid.Columns[current.ColumnIndex].Visible)
                {
                    return;
                }
                int columnIndex = -1;
                if (current != null && _grid.Columns[current.ColumnIndex].Visible)
                {
                    columnIndex = current.ColumnIndex;
                }
                else
                {
                    columnIndex = FirstVisibleColumnIndex();
                }
                if (columnIndex >= 0)
                {
                    _grid.CurrentCell = _grid[columnIndex, _focusedRowHandle];
                }
            }
            finally
            {
                _syncing = syncing;
            }
        }

        private int FirstVisibleColumnIndex()
        {
            DataGridViewColumn first = null;
            foreach (DataGridViewColumn gridColumn in _grid.Columns)
            {
                if (gridColumn.Visible && (first == null || gridColumn.DisplayIndex < first.DisplayIndex))
                {
                    first = gridColumn;
                }
            }
            return first == null ? -1 : first.Index;
        }

        private void RaiseFocusedRowChanged()
        {
            if (FocusedRowChanged != null)
            {
                FocusedRowChanged(this, new FocusedRowChangedEventArgs());
            }
        }

        #endregion

        #region DataGridView events

        private void Grid_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            GridColumn column = (GridColumn)_grid.Columns[e.ColumnIndex].Tag;
            e.Value = GetRowCellValue(e.RowIndex, column.FieldName);
        }

        private void Grid_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            if (_skipPush)
            {
                _skipPush = false;
                return;
            }
            GridColumn column = (GridColumn)_grid.Columns[e.ColumnIndex].Tag;
            SetRowCellValue(e.RowIndex, column.FieldName, e.Value);
        }

        private void Grid_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            GridColumn column = (GridColumn)_grid.Columns[e.ColumnIndex].Tag;
            bool readOnly = column.ColumnEdit != null && column.ColumnEdit.ReadOnly;
            if (!_optionsBehavior.Editable || !column.OptionsColumn.AllowEdit || readOnly || GetDataRow(e.RowIndex) == null)
            {
                e.Cancel = true;
                return;
            }
            _editOriginal = Convert.ToString(_grid[e.ColumnIndex, e.RowIndex].FormattedValue);
        }

        /// <summary>
        /// The editor closes: ValidatingEditor may refuse the value (the editor stays open and the
        /// cell shows ErrorText) or replace it; an accepted value goes straight into the DataRow.
        /// </summary>
        private void Grid_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            _skipPush = _discarding || IsEditing || _grid.IsCurrentCellDirty;
            if (_discarding || _validating || !(IsEditing || _grid.IsCurrentCellDirty) || !EditorModified(e.FormattedValue))
            {
                return;
            }
            DataGridViewCell cell = _grid[e.ColumnIndex, e.RowIndex];
            GridColumn column = (GridColumn)cell.OwningColumn.Tag;
            BaseContainerValidateEditorEventArgs args = new BaseContainerValidateEditorEventArgs(EditorValue(cell, e.FormattedValue));
            _validating = true;
            _hideRequested = false;
            try
            {
                if (ValidatingEditor != null)
                {
                    ValidatingEditor(this, args);
                }
            }
            finally
            {
                _validating = false;
            }
            if (_hideRequested)
            {
                _skipPush = true;
                ShowError(null, null);
                return;
            }
            object value = null;
            if (args.Valid && _table.Columns.Contains(column.FieldName) && !TryConvert(args.Value, _table.Columns[column.FieldName], out value))
            {
                args.Valid = false;
                args.ErrorText = "值无效";
            }
            if (!args.Valid)
            {
                e.Cancel = true;
                ShowError(cell, string.IsNullOrEmpty(args.ErrorText) ? "值无效" : args.ErrorText);
                return;
            }
            ShowError(null, null);
            _skipPush = true;
            SetRowCellValue(e.RowIndex, column.FieldName, value);
        }

        private void Grid_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            _skipPush = false;
            ShowError(null, null);
            _grid.InvalidateRow(e.RowIndex);
        }

        private void Grid_CurrentCellChanged(object sender, EventArgs e)
        {
            if (_syncing || _grid.CurrentCell == null)
            {
                return;
            }
            int handle = _grid.CurrentCell.RowIndex;
            if (handle != _focusedRowHandle && handle < RowCount)
            {
                _focusedRowHandle = handle;
                RaiseFocusedRowChanged();
            }
        }

        private void Grid_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0 && CustomDrawCell != null)
            {
                // The arguments are built without the cell's row, column, bounds or graphics, and
                // nothing the handler sets is read back. The DataGridView always paints the cell
                // itself, unlike DevExpress, where a handler can draw the cell and mark it
                // handled.
                CustomDrawCell(this, new RowCellCustomDrawEventArgs());
            }
        }

        private void Grid_DoubleClick(object sender, EventArgs e)
        {
            if (DoubleClick != null)
            {
                DoubleClick(this, e);
            }
        }

        private void Grid_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (!_optionsCustomization.AllowSort || _view == null || e.Button != MouseButtons.Left || !EndEditor())
            {
                return;
            }
            GridColumn column = (GridColumn)_grid.Columns[e.ColumnIndex].Tag;
            if (!_table.Columns.Contains(column.FieldName))
            {
                return;
            }
            // Only one sort column is kept. Clicking the sorted column again flips between
            // ascending and descending. Clicking another column starts that column ascending, for
            // example A then A then B gives A ASC, A DESC, B ASC. DevExpress also adds sort
            // columns with Shift+click and clears sorting with Ctrl+click; this stub does neither.
            _sortDescending = column.FieldName == _sortField && !_sortDescending;
            _sortField = column.FieldName;
            DataRow focused = GetDataRow(_focusedRowHandle);
            _holdFocus = true;
            try
            {
                _view.Sort = "[" + _sortField + "]" + (_sortDescending ? " DESC" : " ASC");
            }
            finally
            {
                _holdFocus = false;
            }
            foreach (DataGridViewColumn gridColumn in _grid.Columns)
            {
                gridColumn.HeaderCell.SortGlyphDirection = SortOrder.None;
            }
            _grid.Columns[e.ColumnIndex].HeaderCell.SortGlyphDirection = _sortDescending ? SortOrder.Descending : SortOrder.Ascending;
            SetFocusedRow(focused == null ? _focusedRowHandle : IndexOfRow(focused), false);
        }

        private void Grid_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // A value the cell cannot format (e.g. DBNull in a check box) is shown empty.
            e.ThrowException = false;
        }

        /// <summary>Whether the editor's text differs from the cell's text when the editor opened.</summary>
        private bool EditorModified(object formattedValue)
        {
            return _grid.IsCurrentCellDirty || Convert.ToString(formattedValue) != _editOriginal;
        }

        private void ShowError(DataGridViewCell cell, string text)
        {
            if (_errorCell != null && _errorCell.DataGridView != null)
            {
                _errorCell.ErrorText = "";
            }
            _errorCell = cell;
            if (cell != null)
            {
                cell.ErrorText = text;
            }
        }

        /// <summary>The editor's value from a cell's formatted value: a bool for check boxes, the key for look-ups, else the text.</summary>
        private static object EditorValue(DataGridViewCell cell, object formattedValue)
        {
            if (formattedValue is CheckState)
            {
                return (CheckState)formattedValue == CheckState.Checked;
            }
            GridEditorCell editorCell = cell as GridEditorCell;
            if (editorCell != null)
            {
                return editorCell.EditorValue(formattedValue);
            }
            return formattedValue;
        }

        #endregion

        #region Keys

        /// <summary>
        /// Keys pressed in the grid reach KeyDown first (while a cell editor is open, only the keys
        /// the editor does not use: Enter, Esc, Tab, F-keys, and Up/Down outside a drop-down list).
        /// Enter then moves to the next column when EnterMoveNextColumn is set.
        /// </summary>
        internal override bool ProcessGridKey(Keys keyData)
        {
            Keys code = keyData & Keys.KeyCode;
            if (IsEditing)
            {
                bool listKey = (code == Keys.Up || code == Keys.Down) && _grid.EditingControl is ComboBox;
                bool passes = code == Keys.Enter || code == Keys.Escape || code == Keys.Tab || code == Keys.Up || code == Keys.Down
                    || (code >= Keys.F1 && code <= Keys.F24);
                if (!passes || listKey)
                {
                    return false;
                }
            }
            if (KeyDown != null)
            {
                KeyEventArgs args = new KeyEventArgs(keyData);
                KeyDown(this, args);
                if (args.Handled)
                {
                    return true;
                }
            }
            if (code == Keys.Escape && IsEditing)
            {
                DiscardEditor();
                return true;
            }
            if (code == Keys.Enter && (keyData & Keys.Modifiers) == Keys.None && _optionsNavigation.EnterMoveNextColumn)
            {
                MoveNextColumn();
                return true;
            }
            return false;
        }

        private void MoveNextColumn()
        {
            if (_grid == null || _grid.CurrentCell == null || !EndEditor())
            {
                return;
            }
            DataGridViewCell current = _grid.CurrentCell;
            DataGridViewColumn next = null;
            DataGridViewColumn first = null;
            int currentDisplay = _grid.Columns[current.ColumnIndex].DisplayIndex;
            foreach (DataGridViewColumn gridColumn in _grid.Columns)
            {
                if (!gridColumn.Visible)
                {
                    continue;
                }
                if (first == null || gridColumn.DisplayIndex < first.DisplayIndex)
                {
                    first = gridColumn;
                }
                if (gridColumn.DisplayIndex > currentDisplay && (next == null || gridColumn.DisplayIndex < next.DisplayIndex))
                {
                    next = gridColumn;
                }
            }
            int row = current.RowIndex;
            if (next == null)
            {
                next = first;
                row++;
            }
            if (next != null && row < _grid.RowCount)
            {
                _grid.CurrentCell = _grid[next.Index, row];
            }
        }

        #endregion
    }
}
