/*
 * Shows a table in a read-only grid below a text box and returns the one row the user picks. The
 * caller sets FilterTable and the filter properties before the form loads; OnLoad reads them once
 * to caption the box, bind a DataView and apply the starting text. Each change to the text
 * rewrites the view's RowFilter as a prefix match on the filter field. Double-click, Enter or OK
 * close the form with OK, and OnFormClosing then takes the grid's current row as DataRowReturn, or
 * keeps the form open if there is none. FormFilterTableGoods presets this dialog to a three-column
 * goods list filtered on its id.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Torvoza.Eip.BusinessControl
{
    /// <summary>
    /// Dialog that lists a table, filtered by the text typed for one field, and returns the row the
    /// user picks (double-click, Enter or OK) in DataRowReturn.
    /// </summary>
    public class FormFilterTable : Form
    {
        private readonly Label _FilterLabel;
        private readonly TextBox _FilterText;
        private readonly DataGridView _Grid;
        private DataTable _FilterTable;
        /// <summary>
        /// Empty by default; OnLoad replaces it with the first column's name when a table is set.
        /// </summary>
        private string _FilterFieldID = "";
        private string _FilterTagID = "";
        private string _FilterValueID = "";
        private string _FormID = "";
        private string _Language = "";
        /// <summary>
        /// Stays null until the dialog closes with OK on a current row.
        /// </summary>
        private DataRow _DataRowReturn;

        public FormFilterTable()
        {
            PickerDialog.Setup(this, "FormFilterTable", "请选择一行数据");
            Size = new Size(520, 420);

            FlowLayoutPanel top = new FlowLayoutPanel();
            top.Dock = DockStyle.Top;
            top.Height = 32;
            _FilterLabel = new Label();
            _FilterLabel.AutoSize = true;
            _FilterLabel.Margin = new Padding(3, 8, 3, 3);
            _FilterText = new TextBox();
            _FilterText.Name = "txtFilter";
            _FilterText.Width = 200;
            _FilterText.TextChanged += new EventHandler(OnFilterChanged);
            _FilterText.KeyDown += new KeyEventHandler(OnGridKeyDown);
            top.Controls.Add(_FilterLabel);
            top.Controls.Add(_FilterText);

            _Grid = new DataGridView();
            _Grid.Name = "gridFilter";
            _Grid.Dock = DockStyle.Fill;
            _Grid.ReadOnly = true;
            _Grid.AllowUserToAddRows = false;
            _Grid.AllowUserToDeleteRows = false;
            _Grid.RowHeadersVisible = false;
            _Grid.MultiSelect = false;
            _Grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            _Grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            _Grid.CellDoubleClick += new DataGridViewCellEventHandler(OnCellDoubleClick);
            _Grid.KeyDown += new KeyEventHandler(OnGridKeyDown);

            // The grid is added before the top strip, so the docked strip takes its height first
            // and the grid fills the rest.
            Controls.Add(_Grid);
            Controls.Add(top);
            PickerDialog.AddOkCancelPanel(this, false);
        }

        #region 属性

        /// <summary>
        /// Language of the captions.
        /// </summary>
        public string Language
        {
            get { return _Language; }
            set { _Language = value ?? ""; }
        }

        /// <summary>
        /// Which form asks (the caller's tag).
        /// </summary>
        public string FormID
        {
            get { return _FormID; }
            set { _FormID = value ?? ""; }
        }

        /// <summary>
        /// Field that the typed text filters (the table's first column when empty).
        /// </summary>
        public string FilterFieldID
        {
            get { return _FilterFieldID; }
            // Null is stored as "", so the empty-string checks in OnLoad also cover unset values.
            set { _FilterFieldID = value ?? ""; }
        }

        /// <summary>
        /// Caption of the filter box.
        /// </summary>
        public string FilterTagID
        {
            get { return _FilterTagID; }
            set { _FilterTagID = value ?? ""; }
        }

        /// <summary>
        /// Text the filter box starts with.
        /// </summary>
        public string FilterValueID
        {
            get { return _FilterValueID; }
            set { _FilterValueID = value ?? ""; }
        }

        /// <summary>
        /// The rows to pick from.
        /// </summary>
        public DataTable FilterTable
        {
            get { return _FilterTable; }
            set { _FilterTable = value; }
        }

        /// <summary>
        /// After OK: the picked row of FilterTable.
        /// </summary>
        public DataRow DataRowReturn
        {
            get { return _DataRowReturn; }
            set { _DataRowReturn = value; }
        }

        #endregion

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The caption uses the tag, or the field id when no tag is set.
            _FilterLabel.Text = (_FilterTagID == "" ? _FilterFieldID : _FilterTagID) + ":";
            if (_FilterTable != null)
            {
                if (_FilterFieldID == "" && _FilterTable.Columns.Count > 0)
                {
                    _FilterFieldID = _FilterTable.Columns[0].ColumnName;
                }
                // A DataView over the caller's table hides rows without copying them, so the
                // returned row belongs to FilterTable itself.
                _Grid.DataSource = new DataView(_FilterTable);
            }
            // Setting the text fires OnFilterChanged only when the text changes; this explicit
            // call covers the case where it does not.
            _FilterText.Text = _FilterValueID.Trim();
            ApplyFilter();
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (DialogResult == DialogResult.OK)
            {
                // Only the current row counts; if there is none, for example because the filter
                // hid every row, closing is cancelled with a prompt.
                DataRowView view = _Grid.CurrentRow != null ? _Grid.CurrentRow.DataBoundItem as DataRowView : null;
                if (view == null)
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show("请选择一行数据！", "提示");
                    e.Cancel = true;
                    return;
                }
                _DataRowReturn = view.Row;
            }
            base.OnFormClosing(e);
        }

        private void ApplyFilter()
        {
            DataView view = _Grid.DataSource as DataView;
            if (view == null)
            {
                return;
            }
            string text = _FilterText.Text.Trim();
            // Empty text, or a field the table lacks, shows all rows.
            if (text == "" || !view.Table.Columns.Contains(_FilterFieldID))
            {
                view.RowFilter = "";
                return;
            }
            // Prefix match on the field converted to text. Quotes are doubled, and [, * and % are
            // bracketed so that typed characters match literally; typing ab*1 gives LIKE
            // 'ab[*]1%'.
            view.RowFilter = "Convert([" + _FilterFieldID + "], 'System.String') LIKE '"
                + text.Replace("'", "''").Replace("[", "[[]").Replace("*", "[*]").Replace("%", "[%]") + "%'";
        }

        private void OnFilterChanged(object sender, EventArgs e)
        {
            ApplyFilter();
        }

        private void OnCellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex -1 is the header row, so double-clicking a header does not close the
            // dialog.
            if (e.RowIndex >= 0)
            {
                DialogResult = DialogResult.OK;
            }
        }

        private void OnGridKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Enter in the box or the grid closes with OK; the key press is suppressed so it
                // is not handled as a normal key press.
                e.SuppressKeyPress = true;
                DialogResult = DialogResult.OK;
            }
            else if (e.KeyCode == Keys.Down && sender == _FilterText)
            {
                // Down in the text box moves focus to the grid, so the list can be walked with the
                // arrow keys.
                _Grid.Focus();
            }
        }
    }
}

namespace Regent.Fgs.Forms
{
    /// <summary>
    /// Goods picker: FormFilterTable over the server's goods (GoodsID, GoodsName, UnitPrice),
    /// filtered on the goods number.
    /// </summary>
    public class FormFilterTableGoods : Torvoza.Eip.BusinessControl.FormFilterTable
    {
        /// <summary>
        /// Loads the Goods table at construction and keeps only Goods_No, Goods_Name and UnitPrice,
        /// renamed to GoodsID and GoodsName. The returned DataRowReturn carries these names. A null
        /// argument leaves Language empty.
        /// </summary>
        public FormFilterTableGoods(Dorvitec.Generic.GlobalDorvitec globalDorvitec)
        {
            Name = "FormFilterTableGoods";
            Language = globalDorvitec == null ? "" : globalDorvitec.LanguageID;
            DataTable goods = Torvoza.Fgs.Agent.Generic.GetTableData("Goods");
            DataTable list = new DataView(goods).ToTable(false, "Goods_No", "Goods_Name", "UnitPrice");
            list.Columns["Goods_No"].ColumnName = "GoodsID";
            list.Columns["Goods_Name"].ColumnName = "GoodsName";
            FilterTable = list;
            FilterFieldID = "GoodsID";
        }
    }
}
