/*
 * A user control that edits goods conditions grouped by GroupID. Callers set DetailIDField, ID and
 * DataSource; the table holds one row per condition value. ShowData rebuilds a display copy with
 * one row per group, and the grid binds to that copy. The add, modify and delete buttons change
 * _DataSource directly, then call ShowData to rebuild the view. Quantity edits in the grid are
 * written back to every source row of the edited group. The Click event reports "Add", "Modify" or
 * "Delete" with the grid view as sender.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraBars;
using TorvoZa.EIP.ToolsCode;
using DevExpress.XtraEditors;
using Common = Dorvitec.Common;
using Generic = Dorvitec.Generic;

namespace RentaNor
{
    public partial class PromoGoodsCondition24 : Dorvitec.Windows.UserControlDorvitec
    {
        /// <summary>
        /// Holds one row per condition value, keyed by GroupID and FieldName. It is the only data
        /// the buttons change; the grid shows a merged copy built by ShowData.
        /// </summary>
        private DataTable _DataSource = null;
        /// <summary>
        /// Name of the column that links condition rows to their parent record. AddConditionRecord
        /// fills it from _ID, and the Quantity write-back filters on it.
        /// </summary>
        private string _DetailIDField = "ID";
        /// <summary>
        /// Key of the parent record. Adding a group is refused while it is null, and
        /// AddConditionRecord stamps it on each new row.
        /// </summary>
        private object _ID = null;
        public event EventHandler<Dorvitec.Generic.ObjectEventArgs> Click;

        public PromoGoodsCondition24()
            : base()
        {
            InitializeComponent();
        }

        private void GridSeting()
        {
            gvDetail.VertScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Always;
            gvDetail.HorzScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Always;

        }

        public string DetailIDField {
            set {
                _DetailIDField = value;
            }
        }

        /// <summary>
        /// Stores the key for later inserts. It also filters the grid to rows whose ID column
        /// equals the value, quoted as text.
        /// </summary>
        public object ID {
            set {
                _ID = value;
                this.gvDetail.ActiveFilterString = string.Format("ID = '{0}'", value);
            }
        }

        public int GroupType {
            // Any state other than the first button checked reads as 2, including neither button
            // checked.
            get {
                if (this.rdoGroupType1.Checked) {
                    return 1;
                } else {
                    return 2;
                }
            }
            set {
                // Values other than 1 and 2 leave the current selection unchanged.
                if (value == 1) {
                    this.rdoGroupType1.Checked = true;
                } else if (value == 2) {
                    this.rdoGroupType2.Checked = true;
                }
            }
        }

        public bool GroupVisible {
            // The getter reports whether either button is checked, not whether the buttons are
            // shown; the setter shows or hides both.
            get {
                if (this.rdoGroupType1.Checked || this.rdoGroupType2.Checked) {
                    return true;
                } else {
                    return false;
                }
            }
            set {
                this.rdoGroupType1.Visible = value;
                this.rdoGroupType2.Visible = value;
            }
        }

        /// <summary>
        /// 获取或设置数据来源,数据类型的table
        /// </summary>
        public DataTable DataSource {
            get {
                return _DataSource;
            }
            set {
                // ShowData runs first so the grid columns exist before the lines below look them
                // up. Each of FieldCaption, Value, GroupID, FieldName and the detail ID column
                // must be present, or the indexer lookups fail.
                _DataSource = value;
                this.ShowData();
                if (dgDetail.DataSource != null) {
                    // Memo editors plus RowAutoHeight let the newline-joined values from ShowData
                    // show in full as multi-line cells.
                    DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit ri = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
                    gvDetail.Columns["FieldCaption"].ColumnEdit = ri;
                    ri = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
                    gvDetail.Columns["Value"].ColumnEdit = ri;
                    gvDetail.Columns[_DetailIDField].Visible = false;
                    gvDetail.Columns["GroupID"].Visible = false;
                    gvDetail.Columns["FieldName"].Visible = false;
                    gvDetail.OptionsView.RowAutoHeight = true;
                    gvDetail.BestFitColumns();
                }
            }
        }

        public void Reset()
        {
            // Clears the rows in place, so the caller's table reference stays valid, then rebinds
            // an empty view. A null source does nothing.
            if (_DataSource != null) {
                _DataSource.Rows.Clear();
                this.ShowData();
            }
        }

        public void ShowData()
        {
            DataTable dtData = null;
            DataRow drData = null;
            StringBuilder sbWhereCondition = new StringBuilder();

            if (_DataSource == null) {
                return;
            }

            // Clone copies the schema only. FieldCaption is added at index 3, which needs at least
            // three source columns to exist.
            dtData = _DataSource.Clone();
            if (!dtData.Columns.Contains("FieldCaption")) {
                dtData.Columns.Add("FieldCaption", typeof(String));
                dtData.Columns["FieldCaption"].SetOrdinal(3);
            }
            
            // First pass: merge rows that share GroupID and FieldName, joining their values with
            // commas. The builder restarts at each new pair and appends for repeats, so a merged
            // value holds only the values seen since the last new pair. For example, (1,Brand,A),
            // (1,Brand,B), (1,Season,S) becomes (1,Brand,"A,B") and (1,Season,"S"). The imported
            // row keeps the first row's other columns, such as Quantity.
            foreach (DataRow drGoods in _DataSource.Rows) {
                string filterCondition = string.Format("GroupID = '{0}' and fieldName = '{1}'", drGoods["GroupID"].ToString(), drGoods["FieldName"].ToString());
                DataRow drExsit = Generic.GenericObject.GetDataRowByDataTableSelect(dtData, filterCondition);
                if (drExsit == null) {
                    dtData.ImportRow(drGoods);
                    drData = dtData.Rows[dtData.Rows.Count - 1];
                    drData["FieldCaption"] = this.GetFieldCaption(drData["FieldName"].ToString());
                    sbWhereCondition.Clear();
                    sbWhereCondition.Append(drGoods["Value"].ToString());
                } else {
                    drData = drExsit;
                    sbWhereCondition.Append("," + drGoods["Value"].ToString());
                }
                if (drData != null)
                    drData["Value"] = sbWhereCondition.ToString();
            }

            //格式化
            DataTable formatData = dtData.Clone();
            // Second pass: fold all fields of a group into one row, joining values and captions
            // with newlines. Continuing the example, group 1 shows Value "A,B\nS" and a
            // FieldCaption made of the Brand and Season captions on separate lines.
            foreach (DataRow drGoods in dtData.Rows) {
                string filterCondition = string.Format("GroupID = '{0}'", drGoods["GroupID"].ToString());
                DataRow drExsit = Generic.GenericObject.GetDataRowByDataTableSelect(formatData, filterCondition);
                if (drExsit == null) {
                    formatData.ImportRow(drGoods);
                }
                else {
                    drData = drExsit;
                    drData["Value"] += "\n" + drGoods["Value"].ToString().Trim();
                    drData["FieldCaption"] += "\n" + drGoods["FieldCaption"].ToString().Trim();
                }
            }
            formatData.Columns["FieldCaption"].Caption = " ";
            formatData.Columns["Value"].Caption = "货品";
            formatData.Columns["Quantity"].Caption = "数量";
            // Binding a new table drops the previous focus, so row 0 is focused again when there
            // are rows. Modify restores its own group afterwards.
            dgDetail.DataSource = formatData;
            if (Generic.GenericObject.IsHasRow(formatData)) {
                gvDetail.FocusedRowHandle = 0;
            }

            foreach (DevExpress.XtraGrid.Columns.GridColumn gridColumn in this.gvDetail.Columns) {
                gridColumn.BestFit();
            }

        }

        /// <summary>
        /// Maps a condition field name to the caption shown in the grid. Unknown names return an
        /// empty string, which leaves that caption line blank.
        /// </summary>
        private string GetFieldCaption(string fieldName)
        {
            string str = "";
            switch(fieldName) {
                case "Brand":
                    str = "品牌";
                    break;
                case "Range":
                    str = "系列";
                    break;
                case "Category":
                    str = "类别";
                    break;
                case "Pattern":
                    str = "款型";
                    break;
                case "Item":
                    str = "项目";
                    break;
                case "Authorisation":
                    str = "授权";
                    break;
                case "Material":
                    str = "面料";
                    break;
                case "Season":
                    str = "季节";
                    break;
                case "Year":
                    str = "年份";
                    break;
                case "Sex":
                    str = "性别";
                    break;
                case "Unit":
                    str = "单位";
                    break;
                case "Supply_No":
                    str = "供应商";
                    break;
                case "NewOld":
                    str = "上货日期";
                    break;
                case "Goods_No":
                    str = "货号";
                    break;
                case "货号":
                    str = "货号";
                    break;
                case "Property":
                    str = "属性";
                    break;


            }

            return str;

        }

        private void barItemAdd_ItemClick(object sender, ItemClickEventArgs e)
        {
            // A group cannot be added before the parent key is set, since each new row needs it.
            if (_ID == null) {
                Common.Utility.ShowMessage("必须先增加套餐!", "提示");
                return;
            }

            SelectGoods select = new SelectGoods();
            select.ReturnValue = null;
            // The new group takes the next number after the highest existing GroupID. For example,
            // groups 1 and 2 give 3. The number is computed before the dialog opens.
            int groupNo = Generic.GenericObject.ConvertToInt(_DataSource.Compute("Max(GroupID)", "")) + 1;
            if (select.ShowDialog() == DialogResult.OK) {
                this.GetData(select.ReturnValue, groupNo);
                this.ShowData();
            }
            // The focus move and the "Add" notification happen even when the dialog is cancelled.
            gvDetail.FocusedRowHandle = gvDetail.RowCount - 1;
            EventHandler<Generic.ObjectEventArgs> tmpClick = Click;
            Generic.ObjectEventArgs eventArguments = new Generic.ObjectEventArgs();
            eventArguments.ObjectDorvitec = "Add";
            if (tmpClick != null) tmpClick(gvDetail, eventArguments);
        }

        private void barItemModify_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (gvDetail.RowCount == 0) {
                return;
            }

            // Edits the whole group of the focused display row. ConvertDataset fills the dialog
            // with that group's current values.
            int groupID = Generic.GenericObject.ConvertToInt(gvDetail.GetFocusedRowCellValue("GroupID"));

            SelectGoods select = new SelectGoods();
            select.ReturnValue = this.ConvertDataset(groupID);
            if (select.ShowDialog() == DialogResult.OK) {
                this.GetData(select.ReturnValue, groupID);
                this.ShowData();
                // ShowData reset the focus to row 0, so this finds the first display row of the
                // edited group and focuses it.
                for (int rowHandle = 0; rowHandle < gvDetail.RowCount; rowHandle++) {
                    if (Generic.GenericObject.ConvertToInt(gvDetail.GetRowCellValue(rowHandle, "GroupID")) == groupID) {
                        gvDetail.FocusedRowHandle = rowHandle;
                        break;
                    }
                }
                // Listeners are told only when the dialog returns OK.
                EventHandler<Generic.ObjectEventArgs> tmpClick = Click;
                Generic.ObjectEventArgs eventArguments = new Generic.ObjectEventArgs();
                eventArguments.ObjectDorvitec = "Modify";
                if (tmpClick != null) tmpClick(gvDetail, eventArguments);
            }
        }

        private void barItemDelete_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (gvDetail.RowCount == 0) {
                return;
            }

            // The default button is the second one (No), so pressing Enter does not delete.
            if (XtraMessageBox.Show("请确认是否删除", "询问",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No) {
                return;
            }
            // Listeners run before the rows are removed, so they still see the focused group in
            // the grid and the source.
            EventHandler<Generic.ObjectEventArgs> tmpClick = Click;
            Generic.ObjectEventArgs eventArguments = new Generic.ObjectEventArgs();
            eventArguments.ObjectDorvitec = "Delete";
            if (tmpClick != null) tmpClick(gvDetail, eventArguments);

            // Removes every source row of the focused group, i.e. all the values merged into that
            // one display row.
            int groupID = Generic.GenericObject.ConvertToInt(gvDetail.GetFocusedRowCellValue("GroupID"));
            DataRow[] drExist = _DataSource.Select(string.Format("GroupID = '{0}'", groupID.ToString()));
            foreach (DataRow dr in drExist) {
                _DataSource.Rows.Remove(dr);
            }

            this.ShowData();
        }

        /// <summary>
        /// Builds one table per condition field for the selection dialog. The second argument names
        /// the table: Supply_No maps to Supplier and Goods_No to Goods. These are the same pairs
        /// GetData reads back, so a group survives the round trip through the dialog.
        /// </summary>
        private DataSet ConvertDataset(int groupID)
        {
            DataSet ds = new DataSet();

            Utility.ConvertConditionTable(ds, _DataSource, "Brand", "Brand", groupID);
            Utility.ConvertConditionTable(ds, _DataSource, "Range", "Range", groupID);
            Utility.ConvertConditionTable(ds, _DataSource, "Category", "Category", groupID);
            Utility.ConvertConditionTable(ds, _DataSource, "Pattern", "Pattern", groupID);
            Utility.ConvertConditionTable(ds, _DataSource, "Item", "Item", groupID);
            Utility.ConvertConditionTable(ds, _DataSource, "Authorisation", "Authorisation", groupID);
            Utility.ConvertConditionTable(ds, _DataSource, "Material", "Material", groupID);
            Utility.ConvertConditionTable(ds, _DataSource, "Season", "Season", groupID);
            Utility.ConvertConditionTable(ds, _DataSource, "Year", "Year", groupID);
            Utility.ConvertConditionTable(ds, _DataSource, "Sex", "Sex", groupID);
            Utility.ConvertConditionTable(ds, _DataSource, "Unit", "Unit", groupID);
            Utility.ConvertConditionTable(ds, _DataSource, "Supply_No", "Supplier", groupID);
            Utility.ConvertConditionTable(ds, _DataSource, "NewOld", "NewOld", groupID);
            Utility.ConvertConditionTable(ds, _DataSource, "Goods_No", "Goods", groupID);
            Utility.ConvertConditionTable(ds, _DataSource, "Property", "Property", groupID);

            return ds;
        }

        private void GetData(DataSet selectData, int groupID)
        {
            // Replaces the group instead of merging: its old rows are dropped before the dialog's
            // selections are re-added. An empty selection therefore leaves the group with no rows.
            DataRow[] drExist = _DataSource.Select("GroupID = " + groupID.ToString());
            foreach (DataRow dr in drExist) {
                _DataSource.Rows.Remove(dr);
            }
            AddConditionRecord(_DataSource, selectData, groupID, "Brand", "Brand");
            AddConditionRecord(_DataSource, selectData, groupID, "Range", "Range");
            AddConditionRecord(_DataSource, selectData, groupID, "Category", "Category");
            AddConditionRecord(_DataSource, selectData, groupID, "Pattern", "Pattern");
            AddConditionRecord(_DataSource, selectData, groupID, "Item", "Item");
            AddConditionRecord(_DataSource, selectData, groupID, "Authorisation", "Authorisation");
            AddConditionRecord(_DataSource, selectData, groupID, "Material", "Material");
            AddConditionRecord(_DataSource, selectData, groupID, "Season", "Season");
            AddConditionRecord(_DataSource, selectData, groupID, "Year", "Year");
            AddConditionRecord(_DataSource, selectData, groupID, "Sex", "Sex");
            AddConditionRecord(_DataSource, selectData, groupID, "Unit", "Unit");
            AddConditionRecord(_DataSource, selectData, groupID, "Supply_No", "Supplier");
            AddConditionRecord(_DataSource, selectData, groupID, "NewOld", "NewOld");
            AddConditionRecord(_DataSource, selectData, groupID, "Goods_No", "Goods");
            AddConditionRecord(_DataSource, selectData, groupID, "Property", "Property");
        }

        /// <summary>
        /// Tables missing from the dialog result are skipped. Each selected row becomes one
        /// condition row holding the group number, the field name, the value read from the column
        /// named fieldName, and the parent key. Quantity is left unset.
        /// </summary>
        private void AddConditionRecord(DataTable dtCondition, DataSet selectData, int groupID, string fieldName, string tableName)
        {
            if (selectData.Tables.Contains(tableName)) {
                foreach (DataRow drData in selectData.Tables[tableName].Rows) {
                    DataRow dr = dtCondition.NewRow();
                    dtCondition.Rows.Add(dr);
                    dr["GroupID"] = groupID;
                    dr["FieldName"] = fieldName;
                    dr["Value"] = Generic.GenericObject.ConvertToString(drData[fieldName]);
                    dr[_DetailIDField] = _ID;
                }
            }
        }

        //设置按钮的状态
        public void SetControlStatus(bool enabled)
        {
            // All buttons and both radio buttons follow the flag. Within the grid, only the
            // Quantity column can ever be edited, and only while the grid is editable.
            barItemAdd.Enabled = enabled;
            barItemModify.Enabled = enabled;
            barItemDelete.Enabled = enabled;
            rdoGroupType1.Enabled = enabled;
            rdoGroupType2.Enabled = enabled;
            this.gvDetail.OptionsBehavior.Editable = enabled;
            foreach (DevExpress.XtraGrid.Columns.GridColumn gridColumn in this.gvDetail.Columns) {
                if (gridColumn.FieldName == "Quantity")
                    gridColumn.OptionsColumn.AllowEdit = true;
                else
                    gridColumn.OptionsColumn.AllowEdit = false;
            }
        }

        private void gvDetail_DoubleClick(object sender, EventArgs e)
        {
            // A double-click acts as Modify on the focused row. The event args are not used there,
            // so null is passed.
            this.barItemModify_ItemClick(sender, null);
        }

        private void gvDetail_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            if (this.gvDetail.FocusedColumn.FieldName == "Quantity") {
                // One display row stands for several source rows of the same parent and group. The
                // new quantity is written to all of them, matched on the detail ID and GroupID as
                // quoted values.
                string whereConditon = string.Format("[{0}] = '{1}' and GroupID = '{2}'", _DetailIDField, this.gvDetail.GetFocusedRowCellValue(_DetailIDField), this.gvDetail.GetFocusedRowCellValue("GroupID"));
                DataRow[] drDetail = _DataSource.Select(whereConditon);
                foreach (DataRow dr in drDetail) {
                    dr["Quantity"] = e.Value;
                }
            }
        }
    }
}
