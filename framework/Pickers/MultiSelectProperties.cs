using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;

namespace Torvoza.Controls
{
    /// <summary>
    /// What a multi-select button edit offers (DataSource) and what is chosen.
    /// </summary>
    public class MultiSelectProperties
    {
        private object _DataSource;
        private DataTable _Selected;
        private string[] _KeyFields;
        private Dictionary<string, string> _Captions;

        /// <summary>
        /// Raised when DataSource is replaced.
        /// </summary>
        internal event EventHandler DataSourceChanged;

        /// <summary>
        /// Raised when SetSelectData replaces the choice (an open dialog shows it).
        /// </summary>
        internal event EventHandler SelectedChanged;

        /// <summary>
        /// The rows to choose from: a DataTable or a DataView.
        /// </summary>
        public object DataSource
        {
            get { return _DataSource; }
            set
            {
                _DataSource = value;
                if (DataSourceChanged != null)
                {
                    DataSourceChanged(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Fields shown in the list, with their captions (null: every column).
        /// </summary>
        internal Dictionary<string, string> Captions
        {
            get { return _Captions; }
            set { _Captions = value; }
        }

        /// <summary>
        /// The chosen rows (null: none).
        /// </summary>
        internal DataTable Selected
        {
            get { return _Selected; }
            set { _Selected = value; }
        }

        /// <summary>
        /// Fields that identify a row; by default the first column of the data.
        /// </summary>
        internal string[] KeyFields
        {
            get
            {
                if (_KeyFields != null && _KeyFields.Length > 0)
                {
                    return _KeyFields;
                }
                DataTable table = SourceTable;
                if (table == null || table.Columns.Count == 0)
                {
                    table = _Selected;
                }
                if (table != null && table.Columns.Count > 0)
                {
                    return new string[] { table.Columns[0].ColumnName };
                }
                return new string[0];
            }
            set { _KeyFields = value; }
        }

        /// <summary>
        /// DataSource as a table (null when there is none).
        /// </summary>
        internal DataTable SourceTable
        {
            get
            {
                DataView view = _DataSource as DataView;
                if (view != null)
                {
                    return view.ToTable();
                }
                return _DataSource as DataTable;
            }
        }

        /// <summary>
        /// The chosen rows as a new table (empty when none): every column when withAllColumns,
        /// otherwise the key fields only.
        /// </summary>
        public DataTable GetSelectedDataTable(bool withAllColumns)
        {
            DataTable result;
            if (_Selected != null)
            {
                result = _Selected.Copy();
            }
            else
            {
                DataTable source = SourceTable;
                result = source != null ? source.Clone() : new DataTable();
                result.PrimaryKey = null;
                foreach (string key in KeyFields)
                {
                    if (!result.Columns.Contains(key))
                    {
                        result.Columns.Add(key, typeof(string));
                    }
                }
            }
            if (!withAllColumns)
            {
                List<string> keys = new List<string>();
                foreach (string key in KeyFields)
                {
                    if (result.Columns.Contains(key))
                    {
                        keys.Add(result.Columns[key].ColumnName);
                    }
                }
                result = result.DefaultView.ToTable(false, keys.ToArray());
            }
            result.AcceptChanges();
            return result;
        }

        /// <summary>
        /// Replaces the choice with the rows of data, identified by keyFields (a field name or an
        /// array of field names).
        /// </summary>
        public void SetSelectData(DataTable data, object keyFields)
        {
            string[] keys;
            if (keyFields is string)
            {
                keys = new string[] { (string)keyFields };
            }
            else
            {
                List<string> list = new List<string>();
                IEnumerable items = keyFields as IEnumerable;
                if (items != null)
                {
                    foreach (object item in items)
                    {
                        list.Add(Convert.ToString(item));
                    }
                }
                keys = list.ToArray();
            }
            if (keys.Length > 0)
            {
                _KeyFields = keys;
            }
            if (data == null)
            {
                _Selected = null;
            }
            else
            {
                _Selected = data.Copy();
                _Selected.PrimaryKey = null;
                _Selected.AcceptChanges();
            }
            if (SelectedChanged != null)
            {
                SelectedChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Clears the choice.
        /// </summary>
        public void UnSelectAll()
        {
            _Selected = null;
        }

        /// <summary>
        /// The key values of the chosen rows joined with commas (the edit's display text).
        /// </summary>
        internal string GetDisplayText()
        {
            if (_Selected == null)
            {
                return "";
            }
            string[] keys = KeyFields;
            string text = "";
            foreach (DataRow row in _Selected.Rows)
            {
                if (row.RowState == DataRowState.Deleted)
                {
                    continue;
                }
                string value = "";
                foreach (string key in keys)
                {
                    if (_Selected.Columns.Contains(key))
                    {
                        value += (value == "" ? "" : "/") + Convert.ToString(row[key]).Trim();
                    }
                }
                text += (text == "" ? "" : ",") + value;
            }
            return text;
        }
    }

    /// <summary>
    /// What a checked multi-select button edit offers, with the captions of the shown fields.
    /// </summary>
    public class CheckedMultiSelectProperties : MultiSelectProperties
    {
        /// <summary>
        /// Fields to show and their captions (field name -> caption).
        /// </summary>
        public Dictionary<string, string> DataSourceCaptions
        {
            get { return Captions; }
            set { Captions = value; }
        }
    }
}
