// Stand-in for DevExpress DevExpress.XtraEditors.Repository (paid control suite, not served by any registry): look-up editor settings (a value picked from a table by its display text).

using System;
using System.Data;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>Settings shared by look-up editors.</summary>
    public class RepositoryItemLookUpEditBase : RepositoryItemPopupBase
    {
    }

    /// <summary>
    /// Settings of a look-up editor: the cell stores the ValueMember column of a row of
    /// DataSource and shows its DisplayMember column.
    /// </summary>
    public class RepositoryItemLookUpEdit : RepositoryItemLookUpEditBase
    {
        private readonly LookUpColumnInfoCollection columns = new LookUpColumnInfoCollection();
        private DataTable dataSource;
        private string displayMember = "";
        private string valueMember = "";

        public RepositoryItemLookUpEdit()
        {
            NullText = "";
        }

        /// <summary>The rows offered.</summary>
        public DataTable DataSource
        {
            get { return dataSource; }
            set { dataSource = value; OnPropertiesChanged(); }
        }

        /// <summary>The column shown.</summary>
        public string DisplayMember
        {
            get { return displayMember; }
            set { displayMember = value ?? ""; OnPropertiesChanged(); }
        }

        /// <summary>The column stored.</summary>
        public string ValueMember
        {
            get { return valueMember; }
            set { valueMember = value ?? ""; OnPropertiesChanged(); }
        }

        /// <summary>Whether the drop-down list shows a footer.</summary>
        public bool ShowFooter { get; set; }

        /// <summary>Whether the drop-down list shows column headers.</summary>
        public bool ShowHeader { get; set; }

        /// <summary>The columns of the drop-down list.</summary>
        public LookUpColumnInfoCollection Columns
        {
            get { return columns; }
        }

        /// <summary>Creates one drop-down column per column of DataSource.</summary>
        public void PopulateColumns()
        {
            columns.Clear();
            if (dataSource == null)
            {
                return;
            }
            foreach (DataColumn column in dataSource.Columns)
            {
                columns.Add(new LookUpColumnInfo(column.ColumnName));
            }
        }

        /// <summary>The display text of the row whose ValueMember equals the value (NullText when none).</summary>
        internal string GetDisplayText(object value)
        {
            DataRow row = FindRow(value);
            if (row == null || displayMember.Length == 0 || !dataSource.Columns.Contains(displayMember))
            {
                return value == null || value == DBNull.Value || row == null ? (NullText ?? "") : Convert.ToString(value);
            }
            return Convert.ToString(row[displayMember]);
        }

        /// <summary>The row whose ValueMember column equals the value, compared as text.</summary>
        internal DataRow FindRow(object value)
        {
            if (dataSource == null || value == null || value == DBNull.Value
                || valueMember.Length == 0 || !dataSource.Columns.Contains(valueMember))
            {
                return null;
            }
            string key = Convert.ToString(value);
            foreach (DataRow row in dataSource.Rows)
            {
                if (row.RowState != DataRowState.Deleted && Convert.ToString(row[valueMember]) == key)
                {
                    return row;
                }
            }
            return null;
        }
    }
}
