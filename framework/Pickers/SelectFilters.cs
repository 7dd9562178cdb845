using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace Torvoza.Eip
{
    /// <summary>
    /// Search bar shown above a multi-select list: the typed text filters a server table, and the
    /// result becomes the list (DataSource, DatsSourceChanged). It searches once when first shown.
    /// </summary>
    public abstract class DataSelectFilter : UserControl
    {
        private object _DataSource;
        private bool _Searched;
        private readonly TextBox _Text;
        private readonly FlowLayoutPanel _Panel;

        protected DataSelectFilter(string label)
        {
            _Panel = new FlowLayoutPanel();
            _Panel.Dock = DockStyle.Fill;
            _Panel.WrapContents = false;
            Label caption = new Label();
            caption.Text = label;
            caption.AutoSize = true;
            caption.Margin = new Padding(3, 8, 3, 3);
            _Text = new TextBox();
            _Text.Name = "txtFilter";
            _Text.Width = 160;
            _Text.KeyDown += new KeyEventHandler(OnTextKeyDown);
            Button search = new Button();
            search.Name = "btnSearch";
            search.Text = "查询";
            search.Click += new EventHandler(OnSearchClick);
            _Panel.Controls.Add(caption);
            _Panel.Controls.Add(_Text);
            _Panel.Controls.Add(search);
            Controls.Add(_Panel);
            Size = new Size(480, 32);
        }

        /// <summary>
        /// Raised when DataSource changes.
        /// </summary>
        public event EventHandler<EventArgs> DatsSourceChanged;

        /// <summary>
        /// The rows found (a DataTable).
        /// </summary>
        public object DataSource
        {
            get { return _DataSource; }
        }

        /// <summary>
        /// Starts with an empty list shaped like layout.
        /// </summary>
        public void CreateEmptyDataSource(DataTable layout)
        {
            DataTable empty = layout.Clone();
            empty.PrimaryKey = null;
            SetDataSource(empty);
        }

        /// <summary>
        /// The bar's row of controls (subclasses add their buttons).
        /// </summary>
        protected FlowLayoutPanel Panel
        {
            get { return _Panel; }
        }

        /// <summary>
        /// Rows of the server table that match the text (all rows for an empty text).
        /// </summary>
        protected abstract DataTable Search(string text);

        /// <summary>
        /// Runs the search with the typed text.
        /// </summary>
        internal void RunSearch()
        {
            _Searched = true;
            SetDataSource(Search(_Text.Text.Trim()));
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (!_Searched)
            {
                RunSearch();
            }
        }

        /// <summary>
        /// A row filter "field LIKE '%text%'" for any of the fields.
        /// </summary>
        protected static string LikeFilter(string text, params string[] fields)
        {
            StringBuilder escaped = new StringBuilder();
            foreach (char c in text)
            {
                if (c == '[' || c == ']' || c == '*' || c == '%')
                {
                    escaped.Append('[').Append(c).Append(']');
                }
                else if (c == '\'')
                {
                    escaped.Append("''");
                }
                else
                {
                    escaped.Append(c);
                }
            }
            StringBuilder filter = new StringBuilder();
            foreach (string field in fields)
            {
                filter.Append(filter.Length == 0 ? "" : " OR ");
                filter.Append("Convert([").Append(field).Append("], 'System.String') LIKE '%").Append(escaped).Append("%'");
            }
            return filter.ToString();
        }

        /// <summary>
        /// The table's rows matching the text on the search fields, with the given columns only.
        /// </summary>
        protected static DataTable Select(DataTable table, string text, string[] searchFields, string[] columns)
        {
            DataView view = new DataView(table);
            if (text != "")
            {
                view.RowFilter = LikeFilter(text, searchFields);
            }
            return view.ToTable(false, columns);
        }

        private void SetDataSource(object dataSource)
        {
            _DataSource = dataSource;
            if (DatsSourceChanged != null)
            {
                DatsSourceChanged(this, EventArgs.Empty);
            }
        }

        private void OnSearchClick(object sender, EventArgs e)
        {
            RunSearch();
        }

        private void OnTextKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.SuppressKeyPress = true;
                RunSearch();
            }
        }
    }

    /// <summary>
    /// Goods search bar (goods number or name) with an optional import button.
    /// </summary>
    public class GoodsSelectFilter : DataSelectFilter
    {
        private readonly Button _Import;
        private bool _IsVisibleImportGoodsBtn;

        public GoodsSelectFilter()
            : base("货号/品名:")
        {
            _Import = new Button();
            _Import.Name = "btnImportGoods";
            _Import.Text = "导入";
            _Import.Visible = false;
            _Import.Click += new EventHandler(OnImportClick);
            Panel.Controls.Add(_Import);
        }

        /// <summary>
        /// Raised by the import button.
        /// </summary>
        public new event EventHandler<EventArgs> Click;

        /// <summary>
        /// Shows the import button.
        /// </summary>
        public bool IsVisibleImportGoodsBtn
        {
            get { return _IsVisibleImportGoodsBtn; }
            set
            {
                _IsVisibleImportGoodsBtn = value;
                _Import.Visible = value;
            }
        }

        protected override DataTable Search(string text)
        {
            DataTable goods = Torvoza.Fgs.Agent.Generic.GetTableData("Goods");
            return Select(goods, text, new string[] { "Goods_No", "Goods_Name" }, new string[] { "Goods_No", "Goods_Name" });
        }

        private void OnImportClick(object sender, EventArgs e)
        {
            if (Click != null)
            {
                Click(this, EventArgs.Empty);
            }
        }
    }

    /// <summary>
    /// VIP search bar (card number or name).
    /// </summary>
    public class VipSelectFilter : DataSelectFilter
    {
        public VipSelectFilter()
            : base("VIP卡号/姓名:")
        {
        }

        protected override DataTable Search(string text)
        {
            DataTable vips = Torvoza.Fgs.Agent.Generic.GetTableData("Vip");
            return Select(vips, text, new string[] { "Vip", "Name" }, new string[] { "Vip", "Name" });
        }
    }
}
