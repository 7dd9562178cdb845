// Stand-in for DevExpress XtraGrid (paid control suite, not served by any registry): the DataGridView cells and cell editor that show a column through its repository item (text, memo, combo box, look-up).

using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Grid
{
    /// <summary>A DataGridView column whose cells follow the grid column's ColumnEdit.</summary>
    internal class GridEditorColumn : DataGridViewColumn
    {
        public GridEditorColumn()
            : base(new GridEditorCell())
        {
        }
    }

    /// <summary>
    /// A text cell that edits with a text box (multi-line for a memo) or, for a combo box or
    /// look-up repository item, with a drop-down list. A look-up cell shows the display member
    /// of the row whose value member equals the cell's value.
    /// </summary>
    internal class GridEditorCell : DataGridViewTextBoxCell
    {
        private RepositoryItem Editor
        {
            get
            {
                GridColumn column = OwningColumn == null ? null : OwningColumn.Tag as GridColumn;
                return column == null ? null : column.ColumnEdit;
            }
        }

        public override Type EditType
        {
            get
            {
                RepositoryItem editor = Editor;
                if (editor is RepositoryItemComboBox || editor is RepositoryItemLookUpEdit)
                {
                    // In this stub, combo box and look-up columns both edit through a plain
                    // WinForms ComboBox. In DevExpress, a LookUpEdit drops down its own popup,
                    // which can show several columns of the look-up rows.
                    return typeof(GridComboEditingControl);
                }
                return base.EditType;
            }
        }

        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            GridComboEditingControl combo = DataGridView.EditingControl as GridComboEditingControl;
            if (combo != null)
            {
                combo.Setup(Editor, Convert.ToString(initialFormattedValue), dataGridViewCellStyle);
                return;
            }
            base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
        }

        protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle, TypeConverter valueTypeConverter, TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
        {
            RepositoryItemLookUpEdit lookUp = Editor as RepositoryItemLookUpEdit;
            if (lookUp != null)
            {
                return lookUp.GetDisplayText(value);
            }
            if (value == null || value == DBNull.Value)
            {
                return "";
            }
            return Convert.ToString(value);
        }

        public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle, TypeConverter formattedValueTypeConverter, TypeConverter valueTypeConverter)
        {
            object value = EditorValue(formattedValue);
            DataColumn column = DataColumnOf();
            object result;
            if (column != null && GridView.TryConvert(value, column, out result))
            {
                return result;
            }
            return value;
        }

        /// <summary>The editor's value for the text in the cell: the key for a look-up, else the text.</summary>
        internal object EditorValue(object formattedValue)
        {
            RepositoryItemLookUpEdit lookUp = Editor as RepositoryItemLookUpEdit;
            string text = Convert.ToString(formattedValue);
            if (lookUp == null || lookUp.DataSource == null)
            {
                return formattedValue;
            }
            if (text.Length == 0)
            {
                return DBNull.Value;
            }
            foreach (DataRow row in lookUp.DataSource.Rows)
            {
                if (row.RowState != DataRowState.Deleted && Convert.ToString(row[lookUp.DisplayMember]) == text)
                {
                    return row[lookUp.ValueMember];
                }
            }
            return text;
        }

        private DataColumn DataColumnOf()
        {
            GridColumn column = OwningColumn == null ? null : OwningColumn.Tag as GridColumn;
            if (column == null || DataGridView == null)
            {
                return null;
            }
            GridControl grid = DataGridView.Parent as GridControl;
            GridView view = grid == null ? null : grid.MainView as GridView;
            DataTable table = view == null ? null : view.Table;
            return table != null && table.Columns.Contains(column.FieldName) ? table.Columns[column.FieldName] : null;
        }
    }

    /// <summary>The drop-down cell editor of combo box and look-up columns; raises the combo box item's events.</summary>
    internal class GridComboEditingControl : ComboBox, IDataGridViewEditingControl
    {
        private RepositoryItemComboBox _comboItem;
        private bool _listOnly;
        private bool _loading;

        public DataGridView EditingControlDataGridView { get; set; }

        public int EditingControlRowIndex { get; set; }

        public bool EditingControlValueChanged { get; set; }

        public object EditingControlFormattedValue
        {
            get { return Text; }
            set { Text = Convert.ToString(value); }
        }

        public Cursor EditingPanelCursor
        {
            get { return Cursors.Default; }
        }

        public bool RepositionEditingControlOnValueChange
        {
            get { return false; }
        }

        /// <summary>Fills the list from the repository item and shows the cell's text.</summary>
        internal void Setup(RepositoryItem item, string text, DataGridViewCellStyle style)
        {
            _loading = true;
            try
            {
                Font = style.Font;
                DropDownStyle = ComboBoxStyle.DropDown;
                Items.Clear();
                _comboItem = item as RepositoryItemComboBox;
                RepositoryItemLookUpEdit lookUp = item as RepositoryItemLookUpEdit;
                if (_comboItem != null)
                {
                    foreach (object entry in _comboItem.Items)
                    {
                        Items.Add(entry);
                    }
                    _listOnly = _comboItem.TextEditStyle == TextEditStyles.DisableTextEditor || _comboItem.TextEditStyle == TextEditStyles.HideTextEditor;
                }
                else if (lookUp != null)
                {
                    if (lookUp.DataSource != null)
                    {
                        foreach (DataRow row in lookUp.DataSource.Rows)
                        {
                            if (row.RowState != DataRowState.Deleted)
                            {
                                Items.Add(Convert.ToString(row[lookUp.DisplayMember]));
                            }
                        }
                    }
                    _listOnly = lookUp.TextEditStyle == TextEditStyles.DisableTextEditor || lookUp.TextEditStyle == TextEditStyles.HideTextEditor;
                }
                Text = text;
                EditingControlValueChanged = false;
            }
            finally
            {
                _loading = false;
            }
        }

        public void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle)
        {
            Font = dataGridViewCellStyle.Font;
        }

        public bool EditingControlWantsInputKey(Keys keyData, bool dataGridViewWantsInputKey)
        {
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Up:
                case Keys.Down:
                case Keys.Left:
                case Keys.Right:
                case Keys.Home:
                case Keys.End:
                case Keys.PageUp:
                case Keys.PageDown:
                case Keys.F4:
                    return true;
            }
            return !dataGridViewWantsInputKey;
        }

        public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
        {
            return Text;
        }

        public void PrepareEditingControlForEdit(bool selectAll)
        {
            if (selectAll && !_listOnly)
            {
                SelectAll();
            }
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // A list-only editor takes values from its list, not from typing.
            if (_listOnly && !char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }
            base.OnKeyPress(e);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            NotifyChanged();
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (_loading || SelectedIndex < 0)
            {
                return;
            }
            NotifyChanged();
            if (_comboItem != null)
            {
                _comboItem.RaiseSelectedIndexChanged(this, e);
                _comboItem.RaiseSelectedValueChanged(this, e);
            }
        }

        private void NotifyChanged()
        {
            if (_loading || EditingControlDataGridView == null)
            {
                return;
            }
            EditingControlValueChanged = true;
            EditingControlDataGridView.NotifyCurrentCellDirty(true);
        }
    }
}
