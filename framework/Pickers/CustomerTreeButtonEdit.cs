/*
 * Lets the user pick stores from a two-level tree. On a button click the edit fetches the stores
 * through Customer.Find with the shared filter set. FormCustomerTree groups them under one node
 * per Region or Group value and pre-ticks those whose Customer_ID is in the current SelectData.
 * OnAfterCheck keeps group and store ticks in step, and _Checking stops the changes it makes from
 * re-entering it. On OK the form builds a new Customer_ID/Customer_Na table, the edit stores it as
 * SelectData, and the edit's text becomes the comma-joined ids.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace Torvoza.Eip
{
    /// <summary>
    /// Store picker: the button opens a tree of the server's stores grouped by region (or by
    /// customer group) with tick boxes; the ticked stores are SelectData (Customer_ID,
    /// Customer_Na) and the text shows their numbers.
    /// </summary>
    public class CustomerTreeButtonEdit : ButtonEdit
    {
        private DataTable _SelectData;
        private bool _AllControlStauts = true;
        private bool _IsByCustomerGroup;

        /// <summary>
        /// The chosen stores (a Customer_ID column at least); null when none was ever chosen.
        /// </summary>
        public DataTable SelectData
        {
            get { return _SelectData; }
            set
            {
                _SelectData = value;
                // Setting the choice also rewrites the text; null, or a table without Customer_ID,
                // clears it.
                Text = StoreText(value);
            }
        }

        /// <summary>
        /// The picker offers a "全选" box that ticks every store.
        /// </summary>
        public bool AllControlStauts
        {
            get { return _AllControlStauts; }
            set { _AllControlStauts = value; }
        }

        /// <summary>
        /// The tree groups stores by customer group (Group) instead of region (Region).
        /// </summary>
        public bool IsByCustomerGroup
        {
            get { return _IsByCustomerGroup; }
            set { _IsByCustomerGroup = value; }
        }

        /// <summary>
        /// Adds one filter row (id, value of column) per chosen store.
        /// </summary>
        public void AddFilterFromSelectData(string id, string column, DataTable dtFilter)
        {
            // Passes the current choice to BusinessCommon.AddFilterFromDataTable as it is,
            // including when it is null.
            BusinessCommon.AddFilterFromDataTable(dtFilter, id, column, _SelectData);
        }

        /// <summary>
        /// Joins the trimmed ids of the non-deleted rows with commas. Example: rows "S01" and "
        /// S02" give "S01,S02", and an empty table gives "".
        /// </summary>
        private static string StoreText(DataTable stores)
        {
            if (stores == null || !stores.Columns.Contains("Customer_ID"))
            {
                return "";
            }
            List<string> ids = new List<string>();
            foreach (DataRow row in stores.Rows)
            {
                if (row.RowState != DataRowState.Deleted)
                {
                    ids.Add(Convert.ToString(row["Customer_ID"]).Trim());
                }
            }
            return string.Join(",", ids.ToArray());
        }

        protected override void OnButtonClick(ButtonPressedEventArgs e)
        {
            base.OnButtonClick(e);
            // The store list is fetched again on every click, so the tree shows the server's
            // stores as they are at that moment.
            DataTable stores = Dorvitec.Generic.Customer.Find(BusinessCommon.GetFilterDataSet());
            using (FormCustomerTree form = new FormCustomerTree(stores, _IsByCustomerGroup ? "Group" : "Region", _AllControlStauts, _SelectData))
            {
                // Cancel leaves SelectData and the text as they were; OK replaces them, even with
                // an empty table.
                if (form.ShowDialog(FindForm()) == DialogResult.OK)
                {
                    SelectData = form.Result;
                }
            }
        }
    }

    /// <summary>
    /// The store tree of CustomerTreeButtonEdit.
    /// </summary>
    internal class FormCustomerTree : Form
    {
        private readonly DataTable _Stores;
        private readonly TreeView _Tree;
        private DataTable _Result;
        /// <summary>
        /// True while code sets Checked itself, so OnAfterCheck does not cascade from those
        /// changes.
        /// </summary>
        private bool _Checking;

        internal FormCustomerTree(DataTable stores, string groupColumn, bool showAll, DataTable selected)
        {
            _Stores = stores;
            PickerDialog.Setup(this, "FormCustomerTree", "选择店铺");
            Size = new Size(360, 460);

            _Tree = new TreeView();
            _Tree.Name = "treeCustomer";
            _Tree.CheckBoxes = true;
            _Tree.Dock = DockStyle.Fill;
            _Tree.AfterCheck += new TreeViewEventHandler(OnAfterCheck);

            // Ids are trimmed and compared ignoring case, so " s01" in the old choice ticks store
            // "S01".
            HashSet<string> chosen = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            if (selected != null && selected.Columns.Contains("Customer_ID"))
            {
                foreach (DataRow row in selected.Rows)
                {
                    if (row.RowState != DataRowState.Deleted)
                    {
                        chosen.Add(Convert.ToString(row["Customer_ID"]).Trim());
                    }
                }
            }
            Dictionary<string, TreeNode> groups = new Dictionary<string, TreeNode>();
            // Set before building, so the initial ticks below do not trigger the cascade.
            _Checking = true;
            foreach (DataRow row in stores.Rows)
            {
                // Stores with no group column or a blank group all go under one shared placeholder
                // node.
                string group = stores.Columns.Contains(groupColumn) ? Convert.ToString(row[groupColumn]).Trim() : "";
                if (group == "")
                {
                    group = "(未分组)";
                }
                TreeNode groupNode;
                if (!groups.TryGetValue(group, out groupNode))
                {
                    groupNode = _Tree.Nodes.Add(group);
                    groups.Add(group, groupNode);
                }
                string id = Convert.ToString(row["Customer_ID"]).Trim();
                string name = stores.Columns.Contains("Customer_Na") ? Convert.ToString(row["Customer_Na"]).Trim() : "";
                // The node shows the id and name. Name holds the trimmed id used for the result,
                // and Tag keeps the source row so the name can be read back on OK.
                TreeNode node = groupNode.Nodes.Add(id + " " + name);
                node.Name = id;
                node.Tag = row;
                node.Checked = chosen.Contains(id);
            }
            // A group starts ticked only when all its stores are; each group built here has at
            // least one store.
            foreach (TreeNode groupNode in _Tree.Nodes)
            {
                groupNode.Checked = AllChecked(groupNode.Nodes);
            }
            _Checking = false;
            _Tree.ExpandAll();

            Controls.Add(_Tree);
            FlowLayoutPanel buttons = PickerDialog.AddOkCancelPanel(this, false);
            if (showAll)
            {
                CheckBox all = new CheckBox();
                all.Name = "chkAll";
                all.Text = "全选";
                all.AutoSize = true;
                all.Margin = new Padding(3, 8, 3, 3);
                // Ticking a group node runs OnAfterCheck, which ticks that group's stores, so this
                // box ticks or unticks every store.
                all.CheckedChanged += delegate(object sender, EventArgs e)
                {
                    foreach (TreeNode groupNode in _Tree.Nodes)
                    {
                        groupNode.Checked = all.Checked;
                    }
                };
                buttons.Controls.Add(all);
            }
        }

        /// <summary>
        /// After OK: the ticked stores (Customer_ID, Customer_Na).
        /// </summary>
        internal DataTable Result
        {
            get { return _Result; }
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // The result is built only on OK, from the store nodes in tree order; after Cancel,
            // Result stays null.
            if (DialogResult == DialogResult.OK)
            {
                _Result = new DataTable("Customer");
                _Result.Columns.Add("Customer_ID", typeof(string));
                _Result.Columns.Add("Customer_Na", typeof(string));
                foreach (TreeNode groupNode in _Tree.Nodes)
                {
                    foreach (TreeNode node in groupNode.Nodes)
                    {
                        if (node.Checked)
                        {
                            DataRow store = (DataRow)node.Tag;
                            // The name is read again from the source row and trimmed; it is empty
                            // when the source has no Customer_Na column.
                            _Result.Rows.Add(node.Name, _Stores.Columns.Contains("Customer_Na") ? Convert.ToString(store["Customer_Na"]).Trim() : "");
                        }
                    }
                }
                _Result.AcceptChanges();
            }
            base.OnFormClosing(e);
        }

        /// <summary>
        /// Example: children ticked, ticked, unticked give false; no children at all also give
        /// false.
        /// </summary>
        private static bool AllChecked(TreeNodeCollection nodes)
        {
            foreach (TreeNode node in nodes)
            {
                if (!node.Checked)
                {
                    return false;
                }
            }
            return nodes.Count > 0;
        }

        /// <summary>
        /// A group tick pushes its state down to each of its stores, and a store tick recomputes
        /// its group as ticked only when all siblings are. Example: unticking one of three stores
        /// unticks the group, and _Checking keeps that group change from unticking the other two.
        /// </summary>
        private void OnAfterCheck(object sender, TreeViewEventArgs e)
        {
            if (_Checking)
            {
                return;
            }
            _Checking = true;
            if (e.Node.Parent == null)
            {
                foreach (TreeNode node in e.Node.Nodes)
                {
                    node.Checked = e.Node.Checked;
                }
            }
            else
            {
                e.Node.Parent.Checked = AllChecked(e.Node.Parent.Nodes);
            }
            _Checking = false;
        }
    }
}
