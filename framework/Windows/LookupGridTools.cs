using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Dorvitec.Generic;
using Dorvitec.Pos;

namespace Dorvitec.Windows
{
    /// <summary>
    /// The lookup bar of a work area: a search button and the list of bills found. The search
    /// button raises FocusedRowChanged (the work area searches and refills DataSource); choosing a
    /// bill in the list presses the work area's Display with the bill number.
    /// </summary>
    public class LookupGridTools : UserControl
    {
        private static readonly string[,] ColumnCaptions =
        {
            { "Bill", "单号" },
            { "Posted", "审核" },
            { "Date", "日期" },
            { "Remark", "备注" },
            { "Description", "描述" },
            { "SPromoTypeName", "促销类型" },
            { "Cancel", "取消" },
            { "TakeEffectDate", "生效日期" },
            { "LapseDate", "失效日期" }
        };

        private readonly AreaWorkBase _work;
        private readonly ButtonDorvitec _findButton;
        private readonly DataGridView _grid = new DataGridView();
        private DataTable _table;
        private bool _binding;
        private string _chosen = string.Empty;

        /// <summary>
        /// Creates the lookup bar of a work area; moduleID names the work area's module.
        /// </summary>
        public LookupGridTools(AreaWorkBase work, string moduleID)
        {
            _work = work;

            _findButton = work.CreateToolButton();
            _findButton.ButtonName = "Find";
            _findButton.Name = "btnFind";
            _findButton.Text = "查找";
            _findButton.Dock = DockStyle.Top;
            _findButton.Height = 26;
            _findButton.Click += FindButton_Click;

            _grid.Dock = DockStyle.Fill;
            _grid.ReadOnly = true;
            _grid.AllowUserToAddRows = false;
            _grid.AllowUserToDeleteRows = false;
            _grid.MultiSelect = false;
            _grid.RowHeadersVisible = false;
            _grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            _grid.BackgroundColor = SystemColors.Window;
            _grid.SelectionChanged += Grid_SelectionChanged;
            _grid.DataBindingComplete += Grid_DataBindingComplete;

            Controls.Add(_grid);
            Controls.Add(_findButton);
            Size = new Size(260, 150);

            DataTable table = new DataTable("Lookup");
            for (int i = 0; i < ColumnCaptions.GetLength(0); i++)
            {
                string name = ColumnCaptions[i, 0];
                table.Columns.Add(name, name == "Posted" || name == "Cancel" ? typeof(bool) : typeof(string));
            }
            DataSource = table;
        }

        /// <summary>
        /// The kind of work the bar serves.
        /// </summary>
        public ShopWorkType WorkType { get; set; }

        /// <summary>
        /// The bills listed (columns Bill, Posted, Date, Remark, Description, SPromoTypeName,
        /// Cancel, TakeEffectDate, LapseDate). The list shows the rows as they are when set.
        /// </summary>
        public DataTable DataSource
        {
            get
            {
                return _table;
            }
            set
            {
                _table = value;
                Rebind();
            }
        }

        /// <summary>
        /// Raised by the search button: the work area searches and sets DataSource.
        /// </summary>
        public event EventHandler<ObjectEventArgs> FocusedRowChanged;

        /// <summary>
        /// Raises FocusedRowChanged.
        /// </summary>
        protected virtual void OnFocusedRowChanged(ObjectEventArgs e)
        {
            EventHandler<ObjectEventArgs> handler = FocusedRowChanged;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        private void FindButton_Click(object sender, EventArgs e)
        {
            if (_findButton.Enabled)
            {
                OnFocusedRowChanged(_work.CreateObjectEventArgs(CurrentBill()));
            }
        }

        private void Grid_SelectionChanged(object sender, EventArgs e)
        {
            if (_binding)
            {
                return;
            }
            // The list may report one choice more than once; each bill chosen is shown once.
            string bill = CurrentBill();
            if (bill.Length > 0 && bill != _chosen)
            {
                _chosen = bill;
                Display(bill);
            }
        }

        /// <summary>
        /// Shows the bill chosen in the list, or searches when none is chosen.
        /// </summary>
        internal void ShowCurrentOrSearch()
        {
            string bill = CurrentBill();
            if (bill.Length > 0)
            {
                Display(bill);
            }
            else
            {
                FindButton_Click(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Takes a deleted bill off the list.
        /// </summary>
        internal void RemoveBill(string billID)
        {
            if (_table == null)
            {
                return;
            }
            List<DataRow> gone = new List<DataRow>();
            foreach (DataRow row in _table.Rows)
            {
                if (row.RowState != DataRowState.Deleted && row["Bill"].ConvertToString() == billID)
                {
                    gone.Add(row);
                }
            }
            foreach (DataRow row in gone)
            {
                _table.Rows.Remove(row);
            }
            Rebind();
        }

        /// <summary>
        /// Presses Display on the work area's button bar (or on the work area when it has none).
        /// </summary>
        private void Display(string billID)
        {
            foreach (KeyValuePair<ToolsPosition, Control> slot in _work.Tools)
            {
                ShopButtonTools bar = slot.Value as ShopButtonTools;
                if (bar != null)
                {
                    bar.Display(billID);
                    return;
                }
            }
            ButtonDorvitec button = _work.CreateToolButton();
            button.ButtonName = ShopButtonTools.BillPageButtonNames.Display;
            _work.ButtonsClick(button, _work.CreateObjectEventArgs(billID));
        }

        private string CurrentBill()
        {
            if (_grid.CurrentRow == null || _grid.SelectedRows.Count == 0)
            {
                return string.Empty;
            }
            DataRowView view = _grid.CurrentRow.DataBoundItem as DataRowView;
            return view == null ? string.Empty : view["Bill"].ConvertToString();
        }

        /// <summary>
        /// Shows a copy of the table, so that the work area can refill the table without the list
        /// choosing rows meanwhile; nothing is chosen after a refill.
        /// </summary>
        private void Rebind()
        {
            _binding = true;
            _chosen = string.Empty;
            try
            {
                _grid.DataSource = _table == null ? null : _table.Copy();
                _grid.ClearSelection();
                _grid.CurrentCell = null;
            }
            finally
            {
                _binding = false;
            }
        }

        /// <summary>
        /// Gives the columns their captions once the list is bound; nothing is chosen.
        /// </summary>
        private void Grid_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            bool binding = _binding;
            _binding = true;
            try
            {
                for (int i = 0; i < ColumnCaptions.GetLength(0); i++)
                {
                    DataGridViewColumn column = _grid.Columns[ColumnCaptions[i, 0]];
                    if (column != null)
                    {
                        column.HeaderText = ColumnCaptions[i, 1];
                    }
                }
                _grid.ClearSelection();
                _grid.CurrentCell = null;
            }
            finally
            {
                _binding = binding;
            }
        }

        /// <summary>
        /// A taller list on the top or bottom side, a wider one on the left or right.
        /// </summary>
        protected override void OnDockChanged(EventArgs e)
        {
            base.OnDockChanged(e);
            if (Dock == DockStyle.Left || Dock == DockStyle.Right)
            {
                Width = 260;
            }
            else
            {
                Height = 150;
            }
        }
    }
}
