/*
 * Shows promotion goods conditions, kept as rows keyed by GroupID and FieldName in a table the
 * caller supplies, as one grid row per GroupID, and lets the user add, edit and delete whole
 * groups. Setting DataSource keeps a reference to that table and calls ShowData, which builds a
 * separate display table and binds it. The toolbar handlers change the referenced table in place,
 * through GetData or row removal, and then call ShowData again. Editing goes through the
 * SelectGoods dialog: ConvertDataset turns one group into the DataSet it receives, and GetData
 * writes the dialog's result back.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Windows.Forms;
using Regent.Generic;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
namespace RentaNor
{
    public partial class PromoGoodsCondition : Regent.Windows.UserControlRegent
    {
        #region 事件
        /// <summary>
        /// Raised after a toolbar action, with gvDetail as sender and ObjectRegent set to "Add",
        /// "Modify" or "Delete".
        /// </summary>
        public event EventHandler<ObjectEventArgs> Click;
        #endregion

        #region 变量
        /// <summary>
        /// Reference to the caller's table, not a copy: Reset, GetData and delete change the
        /// caller's rows directly. The grid is bound to a table derived from it, not to this one.
        /// </summary>
        private DataTable _DataSource = null;
        /// <summary>
        /// Name of the column hidden in the grid when DataSource is set; it must be a column of the
        /// bound table.
        /// </summary>
        private string _DetailIDField = "SPromoID";
        #endregion

        #region 构造函数
        public PromoGoodsCondition()
        {
            InitializeComponent();
        }
        #endregion
        #region 内部方法
        private void GridSeting()
        {
            gvDetail.VertScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Always;
            gvDetail.HorzScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Always;
        }
        #endregion

        #region 属性
        /// <summary>
        /// 设置明细ID字段名
        /// </summary>
        public string DetailIDField
        {
            set
            {
                _DetailIDField = value;
            }
        }

        /// <summary>
        /// 取得或设置分组类型
        /// </summary>
        public int GroupType
        {
            // Any state other than the first radio being checked reads as 2.
            get
            {
                if (rdoGroupType1.Checked == true)
                {
                    return 1;
                }
                else
                    return 2;
            }
            set
            {
                // Only 1 and 2 change the selection; any other value leaves it as it was.
                if (value == 1)
                {
                    rdoGroupType1.Checked = true;
                }
                else if (value == 2)
                {
                    rdoGroupType2.Checked = true;
                }
                
            }
        }

        /// <summary>
        /// 取得或设置分组类型是否可见
        /// </summary>
        public bool GroupVisible
        {
            get
            {
                // The getter reports whether either radio is checked, while the setter shows or
                // hides both radios.
                if (rdoGroupType1.Checked == true || rdoGroupType2.Checked == true)
                {
                    return true;
                }
                else
                    return false;
            }
            set
            {
                rdoGroupType1.Visible = value;
                rdoGroupType2.Visible = value;
            }
        }

        /// <summary>
        /// 取得或设置数据源
        /// </summary>
        public DataTable DataSource
        {
            get
            {
                return _DataSource;
            }
            set
            {
                _DataSource = value;
                // ShowData must run before the column setup below, because the columns come from
                // the table it binds.
                ShowData();
                // Skipped when nothing has been bound yet, for example when a null table is
                // assigned first.
                if (dgDetail.DataSource != null)
                {
                    // Memo editors together with RowAutoHeight let the "\n"-joined captions and
                    // values built in ShowData show on several lines.
                    RepositoryItemMemoEdit ri = new RepositoryItemMemoEdit();
                    gvDetail.Columns["FieldCaption"].ColumnEdit = ri;
                    RepositoryItemMemoEdit ri1 = new RepositoryItemMemoEdit();
                    gvDetail.Columns["Value"].ColumnEdit = ri1;
                    gvDetail.Columns[_DetailIDField].Visible = false;
                    gvDetail.Columns["GroupID"].Visible = false;
                    gvDetail.Columns["FieldName"].Visible = false;
                    gvDetail.OptionsView.RowAutoHeight = true;
                    gvDetail.BestFitColumns();
                }

            }
        }

        #endregion

        #region 成员方法
        /// <summary>
        /// 重置
        /// </summary>
        public void Reset()
        {
            // Clears the caller's own table, not only the display, and then refreshes the grid to
            // an empty display table.
            if (_DataSource != null)
            {
                _DataSource.Rows.Clear();
                ShowData();
            }
        }

        /// <summary>
        /// 显示数据
        /// </summary>
        public void ShowData()
        {

            if (_DataSource == null)
            {
                return;
            }
            // Clone copies only the schema, so dt starts empty and gets one row per distinct
            // (GroupID, FieldName) pair.
            DataTable dt = _DataSource.Clone();
            DataRow drDest = null;
            StringBuilder s = new StringBuilder();
            // FieldCaption is a display-only column. It is inserted at position 3 so that it
            // precedes the columns that follow it in the grid.
            if (!dt.Columns.Contains("FieldCaption"))
            {
                dt.Columns.Add("FieldCaption", typeof(string));
                dt.Columns["FieldCaption"].SetOrdinal(3);
            }
            // First pass: rows sharing GroupID and FieldName are merged into one row whose Value
            // is joined with commas. For example, (1, Brand, A) and (1, Brand, B) become (1,
            // Brand, "A,B").
            foreach (DataRow drSource in _DataSource.Rows)
            {
                string strFilter = string.Format("GroupID = '{0}' and fieldName = '{1}'", drSource["GroupID"].ToString(), drSource["FieldName"].ToString());
                DataRow dr = GenericObject.GetDataRowByDataTableSelect(dt, strFilter);
                if (dr == null)
                {
                    dt.ImportRow(drSource);
                    drDest = dt.Rows[dt.Rows.Count - 1];
                    drDest["FieldCaption"] =GetFieldCaption(drDest["FieldName"].ToString());
                    // The builder is cleared only when a new pair is imported. Each write below
                    // therefore stores the running text begun at the most recently imported pair.
                    s.Clear();
                    s.Append(drSource["Value"].ToString());
                }
                else
                {
                    drDest = dr;
                    s.Append("," + drSource["Value"].ToString());
                }
                if (drDest != null)
                    drDest["Value"] = s.ToString();
            }

            // Second pass: all field rows of one GroupID are folded into the first of them,
            // joining with "\n". For example, Brand "A,B" and Season "S1" in group 1 give Value
            // "A,B\nS1" and FieldCaption "品牌\n季节".
            DataTable dtDest = dt.Clone();
            foreach (DataRow drSource in dt.Rows)
            {
                string strFilter = string.Format("GroupID = '{0}'", drSource["GroupID"].ToString());
                DataRow dr = GenericObject.GetDataRowByDataTableSelect(dtDest, strFilter);
                if (dr == null)
                {
                    dtDest.ImportRow(drSource);
                }
                else
                {
                    drDest = dr;
                    drDest["Value"] = drDest["Value"] + "\n" + drSource["Value"].ToString().Trim();
                    drDest["FieldCaption"] = drDest["FieldCaption"] + "\n" + drSource["FieldCaption"].ToString().Trim();
                   
                }
            }
            // The grid shows dtDest, a new table on each call, so _DataSource is never bound
            // directly.
            dgDetail.DataSource = dtDest;
            // Focus is reset to the first row on every refresh; the modify handler moves it back
            // to the edited group afterwards.
            if(GenericObject.IsHasRow(dtDest))
                gvDetail.FocusedRowHandle = 0;
            foreach (DevExpress.XtraGrid.Columns.GridColumn column in gvDetail.Columns)
            {
                column.BestFit();
            }
        }

        /// <summary>
        /// Maps a stored field name to the caption shown in the grid; an unknown name yields an
        /// empty caption.
        /// </summary>
        private string GetFieldCaption(string fieldName)
        {
            string strFieldCaption = "";
            switch (fieldName)
            {
                case "Brand":
                    strFieldCaption = "品牌";
                    break;
                case "Range":
                    strFieldCaption = "系列";
                    break;
                case "Category":
                    strFieldCaption = "类别";
                    break;
                case "Pattern":
                    strFieldCaption = "款型";
                    break;
                case "Item":
                    strFieldCaption = "项目";
                    break;
                case "Authorisation":
                    strFieldCaption = "授权";
                    break;
                case "Material":
                    strFieldCaption = "面料";
                    break;
                case "Season":
                    strFieldCaption = "季节";
                    break;
                case "Year":
                    strFieldCaption = "年份";
                    break;
                case "Sex":
                    strFieldCaption = "性别";
                    break;
                case "Unit":
                    strFieldCaption = "单位";
                    break;
                case "Supply_No":
                    strFieldCaption = "供应商";
                    break;
                case "NewOld":
                    strFieldCaption = "上货日期";
                    break;
                case "Goods_No":
                    strFieldCaption = "货号";
                    break;
                case "货号":
                    strFieldCaption = "货号";
                    break;
                case "Property":
                    strFieldCaption = "属性";
                    break;
                default:
                    break;
            }
            return strFieldCaption;
        }

        private void barItemAdd_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SelectGoods frm = new SelectGoods();
            frm.ReturnValue = null;
            // The new group number is the current highest GroupID plus one, so groups 1 and 3 give
            // 4. It is computed before the dialog opens and is used only if the user confirms.
            int i = GenericObject.ConvertToInt(_DataSource.Compute("Max(GroupID)", "")) +1;
            if (frm.ShowDialog() == DialogResult.OK)
            {
                GetData(frm.ReturnValue, i);
                this.ShowData();
            }
            // Focus moves to the last row, and Click is raised with "Add", whether or not the
            // dialog returned OK.
            gvDetail.FocusedRowHandle = gvDetail.RowCount - 1;
            EventHandler<ObjectEventArgs> onClick = Click;
            ObjectEventArgs args = new ObjectEventArgs();
            args.ObjectRegent = "Add";
            if (onClick != null) onClick(gvDetail, args);

        }

        private void barItemModify_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (gvDetail.RowCount == 0)
            {
                return;
            }
            // The edited group is the one shown in the focused row, since each grid row stands for
            // exactly one GroupID.
            int groupID = GenericObject.ConvertToInt(gvDetail.GetFocusedRowCellValue("GroupID"));
            SelectGoods frm = new SelectGoods();
            // The dialog is pre-filled with the group's current conditions, one table per field.
            frm.ReturnValue = ConvertDataset(groupID);
            if (frm.ShowDialog() == DialogResult.OK)
            {
                GetData(frm.ReturnValue, groupID);
                this.ShowData();
                // ShowData moved focus to row 0, so this looks up the row of the edited group and
                // refocuses it. Click is raised only after a confirmed edit.
                for (int i = 0; i < gvDetail.RowCount; i++)
                {
                    if (GenericObject.ConvertToInt(gvDetail.GetRowCellValue(i, "GroupID")) == groupID)
                    {
                        gvDetail.FocusedRowHandle = i;
                        break;
                    }

                }
                EventHandler<ObjectEventArgs> onClick = Click;
                ObjectEventArgs args = new ObjectEventArgs();
                args.ObjectRegent = "Modify";
                if (onClick != null) onClick(gvDetail, args);
            }

        }

        private void barItemDelete_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (gvDetail.RowCount == 0)
            {
                return;
            }
            // No is the default button, so pressing Enter does not delete.
            if (XtraMessageBox.Show("请确认是否删除", "询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
            {
                return;
            }
            // Click is raised before any rows are removed, so handlers still see the group in the
            // focused row.
            EventHandler<ObjectEventArgs> onClick = Click;
            ObjectEventArgs args = new ObjectEventArgs();
            args.ObjectRegent = "Delete";
            if (onClick != null) onClick(gvDetail, args);
            int groupID = GenericObject.ConvertToInt(gvDetail.GetFocusedRowCellValue("GroupID"));
            // Removes every stored row of the group, across all of its fields, from the caller's
            // table.
            DataRow[] drs = _DataSource.Select(string.Format("GroupID = '{0}'", groupID.ToString()));
            foreach (DataRow dr in drs)
            {
                _DataSource.Rows.Remove(dr);
            }
            ShowData();
        }

        /// <summary>
        /// Builds one table per condition field for the chosen group. The second name differs from
        /// the stored field name only for Supply_No (Supplier) and Goods_No (Goods), and it uses
        /// the same pairs as GetData.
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

        private void GetData(DataSet selectData,int groupID)
        {
            // The group's old rows are removed before the selection is written back. Otherwise old
            // and new values would be merged into the same display row by ShowData. For a new
            // group, nothing matches and nothing is removed.
            DataRow[] drs = _DataSource.Select("GroupID = " + groupID.ToString());
            foreach (DataRow dr in drs)
            {
                _DataSource.Rows.Remove(dr);
            }
            // Field names and table names here must match the pairs in ConvertDataset, or an
            // edited group would lose or misplace its values.
            Utility.AddConditionRecord(_DataSource, selectData, groupID, "Brand", "Brand");
            Utility.AddConditionRecord(_DataSource, selectData, groupID, "Range", "Range");
            Utility.AddConditionRecord(_DataSource, selectData, groupID, "Category", "Category");
            Utility.AddConditionRecord(_DataSource, selectData, groupID, "Pattern", "Pattern");
            Utility.AddConditionRecord(_DataSource, selectData, groupID, "Item", "Item");
            Utility.AddConditionRecord(_DataSource, selectData, groupID, "Authorisation", "Authorisation");
            Utility.AddConditionRecord(_DataSource, selectData, groupID, "Material", "Material");
            Utility.AddConditionRecord(_DataSource, selectData, groupID, "Season", "Season");
            Utility.AddConditionRecord(_DataSource, selectData, groupID, "Year", "Year");
            Utility.AddConditionRecord(_DataSource, selectData, groupID, "Sex", "Sex");
            Utility.AddConditionRecord(_DataSource, selectData, groupID, "Unit", "Unit");
            Utility.AddConditionRecord(_DataSource, selectData, groupID, "Supply_No", "Supplier");
            Utility.AddConditionRecord(_DataSource, selectData, groupID, "NewOld", "NewOld");
            Utility.AddConditionRecord(_DataSource, selectData, groupID, "Goods_No", "Goods");
            Utility.AddConditionRecord(_DataSource, selectData, groupID, "Property", "Property");
        }

        /// <summary>
        /// 设置控件可用状态
        /// </summary>
        /// <param name="enabled"></param>
        public void SetControlStatus(bool enabled)
        {
            // Turns the toolbar buttons and radios on or off; the grid and its double-click
            // handler are not touched.
            barItemAdd.Enabled = enabled;
            barItemModify.Enabled = enabled;
            barItemDelete.Enabled = enabled;
            rdoGroupType1.Enabled = enabled;
            rdoGroupType2.Enabled = enabled;
        }

        #endregion

        private void gvDetail_DoubleClick(object sender, EventArgs e)
        {
            // Double-click reuses the modify handler, which does not read its event arguments, so
            // null is passed.
            barItemModify_ItemClick(sender, null);
        }
    }
}
