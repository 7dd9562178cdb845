/*
 * Builds the tick list behind the multi-select dialogs. Bind copies a source table, puts a bool
 * Select column first, ticks the rows whose key fields match a row of a given selection, and adds
 * any selection rows that the copy lacks. It then binds the grid to the copy, with a check column
 * followed by read-only text columns. GetTicked later reads that copy back: it commits pending
 * edits first and returns the ticked rows in a new table without Select. Both methods work on the
 * table held in _List, so GetTicked returns an empty table until Bind has run.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace Torvoza.Controls
{
    /// <summary>
    /// The list that the multi-select dialogs show: a copy of the data with a tick column "Select"
    /// in front of the captioned fields.
    /// </summary>
    internal class CheckListGrid : DataGridView
    {
        internal const string SelectColumn = "Select";

        /// <summary>
        /// Working copy built by Bind; the caller's source is copied rather than bound, so ticks
        /// never reach it.
        /// </summary>
        private DataTable _List;

        internal CheckListGrid()
        {
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            AutoGenerateColumns = false;
            RowHeadersVisible = false;
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            Dock = DockStyle.Fill;
            // Without this handler a tick would stay an uncommitted cell edit until the cell lost
            // focus; see OnDirtyStateChanged.
            CurrentCellDirtyStateChanged += new EventHandler(OnDirtyStateChanged);
        }

        /// <summary>
        /// The working table (the data's rows plus the Select column).
        /// </summary>
        internal DataTable List
        {
            get { return _List; }
        }

        /// <summary>
        /// Shows a copy of source (null: an empty list), the fields as (name, caption) pairs (none: every
        /// column), and ticks the rows whose key fields match a row of selected. Selected rows that the
        /// source lacks are added to the list, ticked.
        /// </summary>
        internal void Bind(DataTable source, IList<KeyValuePair<string, string>> fields, string[] keys, DataTable selected)
        {
            // Detaches the old table first, so the column rebuild below acts on an unbound grid.
            DataSource = null;
            Columns.Clear();
            _List = source == null ? new DataTable() : source.Copy();
            // The key is dropped so that added selection rows cannot clash on it, and every column
            // is made writable so Select and the copied values can be set.
            _List.PrimaryKey = null;
            foreach (DataColumn column in _List.Columns)
            {
                column.ReadOnly = false;
            }
            // A source that already has a Select column keeps it, but it is still moved to ordinal
            // 0 and reset to false on every row.
            if (!_List.Columns.Contains(SelectColumn))
            {
                _List.Columns.Add(SelectColumn, typeof(bool));
            }
            _List.Columns[SelectColumn].SetOrdinal(0);
            foreach (DataRow row in _List.Rows)
            {
                row[SelectColumn] = false;
            }
            // Matching needs a selection and at least one key field; otherwise every row stays
            // unticked.
            if (selected != null && keys != null && keys.Length > 0)
            {
                foreach (DataRow selectedRow in selected.Rows)
                {
                    if (selectedRow.RowState == DataRowState.Deleted)
                    {
                        continue;
                    }
                    // FindRow also sees rows added in earlier passes, so two selection rows with
                    // the same key give one list row, ticked once.
                    DataRow row = FindRow(selectedRow, keys);
                    // If either table lacks a key column, FindRow can never match and no row is
                    // added, so that selection row is dropped.
                    if (row == null && HasColumns(_List, keys) && HasColumns(selected, keys))
                    {
                        row = _List.NewRow();
                        // Only columns that both tables have are copied; any other field of the
                        // added row stays DBNull.
                        foreach (DataColumn column in selected.Columns)
                        {
                            if (_List.Columns.Contains(column.ColumnName) && column.ColumnName != SelectColumn)
                            {
                                row[column.ColumnName] = selectedRow[column];
                            }
                        }
                        _List.Rows.Add(row);
                    }
                    if (row != null)
                    {
                        row[SelectColumn] = true;
                    }
                }
            }
            // Leaves every row Unchanged, so the copy is shown with no pending changes.
            _List.AcceptChanges();

            DataGridViewCheckBoxColumn check = new DataGridViewCheckBoxColumn();
            check.Name = SelectColumn;
            check.DataPropertyName = SelectColumn;
            check.HeaderText = "选择";
            check.Width = 50;
            Columns.Add(check);
            // With no captions, every data column is shown under its own name, in table order.
            if (fields == null || fields.Count == 0)
            {
                fields = new List<KeyValuePair<string, string>>();
                foreach (DataColumn column in _List.Columns)
                {
                    if (column.ColumnName != SelectColumn)
                    {
                        fields.Add(new KeyValuePair<string, string>(column.ColumnName, column.ColumnName));
                    }
                }
            }
            foreach (KeyValuePair<string, string> field in fields)
            {
                // A (Select, caption) pair only renames the tick column's header and adds no
                // column.
                if (field.Key == SelectColumn)
                {
                    check.HeaderText = field.Value;
                    continue;
                }
                // Fields the list lacks are skipped rather than shown as empty columns.
                if (!_List.Columns.Contains(field.Key))
                {
                    continue;
                }
                DataGridViewTextBoxColumn text = new DataGridViewTextBoxColumn();
                text.Name = field.Key;
                text.DataPropertyName = _List.Columns[field.Key].ColumnName;
                text.HeaderText = field.Value;
                text.ReadOnly = true;
                text.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                Columns.Add(text);
            }
            // Bound last; because AutoGenerateColumns is off, only the columns added above appear.
            DataSource = _List;
        }

        /// <summary>
        /// The ticked rows, without the Select column.
        /// </summary>
        internal DataTable GetTicked()
        {
            if (_List == null)
            {
                return new DataTable();
            }
            // Grid and row-view edits are ended first, so a tick still being edited has reached
            // _List before the rows are read.
            EndEdit();
            foreach (DataGridViewRow gridRow in Rows)
            {
                DataRowView view = gridRow.DataBoundItem as DataRowView;
                if (view != null)
                {
                    view.EndEdit();
                }
            }
            // Clone copies the schema only; after Select is removed, the data columns keep their
            // list order.
            DataTable result = _List.Clone();
            result.Columns.Remove(SelectColumn);
            foreach (DataRow row in _List.Rows)
            {
                // A Select value that is DBNull or not a bool counts as unticked.
                if (row.RowState != DataRowState.Deleted && row[SelectColumn] is bool && (bool)row[SelectColumn])
                {
                    DataRow copy = result.NewRow();
                    foreach (DataColumn column in result.Columns)
                    {
                        copy[column.ColumnName] = row[column.ColumnName];
                    }
                    result.Rows.Add(copy);
                }
            }
            result.AcceptChanges();
            return result;
        }

        private static bool HasColumns(DataTable table, string[] names)
        {
            foreach (string name in names)
            {
                if (!table.Columns.Contains(name))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Returns the first list row whose every key field, compared as trimmed text, equals the
        /// selection row's. Example: "A01 " matches "A01", and the number 1 matches the string "1".
        /// </summary>
        private DataRow FindRow(DataRow selectedRow, string[] keys)
        {
            foreach (DataRow row in _List.Rows)
            {
                bool same = true;
                foreach (string key in keys)
                {
                    if (!_List.Columns.Contains(key) || !selectedRow.Table.Columns.Contains(key)
                        || Convert.ToString(row[key]).Trim() != Convert.ToString(selectedRow[key]).Trim())
                    {
                        same = false;
                        break;
                    }
                }
                if (same)
                {
                    return row;
                }
            }
            return null;
        }

        /// <summary>
        /// Commits a check-box cell as soon as it becomes dirty, so the bound Select value changes
        /// on the click itself.
        /// </summary>
        private void OnDirtyStateChanged(object sender, EventArgs e)
        {
            if (IsCurrentCellDirty && CurrentCell is DataGridViewCheckBoxCell)
            {
                CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }
    }
}
