/*
 * Shows a promotion's customer conditions as one grid row per condition group and lets the user
 * add, modify or delete a group. The DataSource setter stores a raw table with one row per
 * GroupID, FieldName and Value, and ShowData rebuilds a merged copy for display from it each time.
 * Only _DataSource is edited; the grid table is thrown away and rebuilt. The add and modify
 * buttons open SelectCustomer, and GetData writes the dialog's DataSet back into _DataSource as
 * rows for one GroupID. ShowData must run after every change to _DataSource, or the grid shows
 * stale groups.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using Regent.Generic;
using Regent.Windows;

namespace RentaNor
{
    public partial class PromoCustomerCondition : UserControlRegent
    {
        /// <summary>
        /// Raw condition rows, edited in place by the buttons and Reset; null until the setter is
        /// called, and the button handlers read it without checking.
        /// </summary>
        private DataTable _DataSource = null;

        public PromoCustomerCondition()
        {
            InitializeComponent();
            GridSeting();
        }

        private void GridSeting()
        {
			// Scroll bars stay visible even when the rows fit.
			gvCustomerCondition.VertScrollVisibility =ScrollVisibility.Always;
			gvCustomerCondition.HorzScrollVisibility =ScrollVisibility.Always;
        }
        /// <summary>
        /// 数据源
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
                ShowData();
                // The grid only gets a bound table when ShowData ran on a non-null value, so a
                // null assignment skips the column setup below.
                if (dgCustomerCondition.DataSource != null)
                {
                    
                    // Memo editors and RowAutoHeight let the newline-joined captions and values
                    // from ShowData show as several lines in one cell.
                    RepositoryItemMemoEdit editCaption = new RepositoryItemMemoEdit();
                    gvCustomerCondition.Columns["FieldCaption"].ColumnEdit = editCaption;
                    RepositoryItemMemoEdit editValue = new RepositoryItemMemoEdit(); 
                    gvCustomerCondition.Columns["Value"].ColumnEdit = editValue;
                    
                    // These columns are kept in the bound table because the handlers read GroupID
                    // from the focused row, but only the caption and value are shown.
                    gvCustomerCondition.Columns["SPromoID"].Visible = false;
                    gvCustomerCondition.Columns["GroupID"].Visible = false;
                    gvCustomerCondition.Columns["FieldName"].Visible = false;
                    gvCustomerCondition.OptionsView.RowAutoHeight = true;
                    gvCustomerCondition.BestFitColumns();
                }
            }
        }

        /// <summary>
        /// 重置
        /// </summary>
        public void Reset()
        {
            if (_DataSource != null)
            {
                // Clears the rows of the same table the caller passed in, keeping its columns,
                // then refreshes the grid to empty.
                _DataSource.Rows.Clear();
                ShowData();
            }
        }

        /// <summary>
        /// 显示数据
        /// </summary>
        private void ShowData()
        {
            if (_DataSource == null)
            {
                return;
            }
            // Clone copies the columns without rows. FieldCaption is added at position 3, which
            // needs at least three columns in the source.
            DataTable dtReturnDataSource = _DataSource.Clone();
            DataRow drReturn = null;            
            dtReturnDataSource.Columns.Add("FieldCaption", typeof(string));
            dtReturnDataSource.Columns["FieldCaption"].SetOrdinal(3);
            ///条件相同的记录，拼接起来
            foreach (DataRow dr in _DataSource.Rows)
            {
                // First pass merges rows with the same GroupID and FieldName, joining their values
                // with commas. For example, group 1 rows City A, City B and Region X become City
                // "A,B" and Region "X".
                string sCondition = string.Format("GroupID = '{0}' and fieldName = '{1}'",
                    dr["GroupID"].ToString(), dr["FieldName"].ToString());
                DataRow drSelectRow = dtReturnDataSource.GetDataRowByDataTableSelect(sCondition);
                if (drSelectRow == null)
                {
                    // ImportRow appends the row at the end, so the last row is the copy that gets
                    // its caption.
                    dtReturnDataSource.ImportRow(dr);
                    drReturn = dtReturnDataSource.Rows[dtReturnDataSource.Rows.Count - 1];
                    drReturn["FieldCaption"] = GetFieldCaption(drReturn["FieldName"].ToString());
                }
                else
                {
                    drReturn = drSelectRow;
                    drReturn["Value"] = drReturn["Value"] + "," + dr["Value"].ToString();
                }
            }

            // Second pass merges each group into one row, joining values and captions with
            // newlines. Continuing the example, group 1 becomes the value "A,B\nX" with the
            // caption "城市\n区域".
            DataTable dtReturnTable = dtReturnDataSource.Clone();
            foreach (DataRow dr in dtReturnDataSource.Rows)
            {

                string sCondition = string.Format("GroupID = '{0}'",
                    dr["GroupID"].ToString());
                DataRow drSelectRow = dtReturnTable.GetDataRowByDataTableSelect(sCondition);
                if (drSelectRow == null)
                {
                    dtReturnTable.ImportRow(dr);                    
                }
                else
                {
                    drReturn = drSelectRow;
                    drReturn["Value"] = drReturn["Value"] + "\n" + dr["Value"].ToString();
                    drReturn["FieldCaption"] = drReturn["FieldCaption"] + "\n" + dr["FieldCaption"].ToString();
                }
            }

            // The merged table is bound in place of the previous one, so the grid never shows
            // _DataSource itself.
            dgCustomerCondition.DataSource = dtReturnTable;

            foreach (GridColumn gc in gvCustomerCondition.Columns)
            {
                gc.BestFit();
            }
        }

        /// <summary>
        /// 获取字段的所属中文解释
        /// </summary>
        /// <param name="fieldName"></param>
        /// <returns></returns>
        private string GetFieldCaption(string fieldName)
        {
            // Field names not listed below get an empty caption, and their values are still shown.
            string fieldCaption = "";
            // 需要按照独立语音全部转为小写
            fieldName = fieldName.ToLower();
            switch (fieldName)
            {
                case "region":
                    fieldCaption = "区域";
                    break;
                case "group":
                    fieldCaption = "组";
                    break;
                case "mathod":
                    fieldCaption = "经营方式";
                    break;
                case "city":
                    fieldCaption = "城市";
                    break;
                case "fictitiousperson":
                    fieldCaption = "法人";
                    break;
                case "sort":
                    fieldCaption = "类别";
                    break;
                case "company_id":
                    fieldCaption = "公司";
                    break;
                case "repoffice_id":
                    fieldCaption = "办事处";
                    break;
                case "vipusegroup":
                    fieldCaption = "会员使用组";
                    break;
                case "customer_id":
                    fieldCaption = "店铺";
                    break;
                case "店铺编号":
                    fieldCaption = "店铺";
                    break;
                default:
                    break;
            }
            return fieldCaption;
        }

        /// <summary>
        /// 增加
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void barItemAdd_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SelectCustomer select = new SelectCustomer();
            select.ReturnValue = null;
            // The new group number is one above the highest in _DataSource and is worked out
            // before the dialog opens; for groups 1 and 3 the new group is 4. If the user cancels,
            // nothing changes.
            int i = _DataSource.Compute("Max(GroupID)", "").ConvertToInt() + 1;
            if (select.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // The group is new, so GetData removes no rows and only adds the dialog's choices.
                GetData(select.ReturnValue, i);
                ShowData();
            }
        }

        /// <summary>
        /// 修改
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void barItemModify_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (gvCustomerCondition.RowCount == 0)
            {
                return;
            }
            // The focused grid row stands for a whole group, so only its GroupID is needed to find
            // the raw rows.
            int iGroupID = gvCustomerCondition.GetFocusedRowCellValue("GroupID").ConvertToInt();
            SelectCustomer select = new SelectCustomer();
            // The dialog starts with the group's current conditions, so the user edits them
            // instead of starting again.
            select.ReturnValue = ConvertDataset(iGroupID);
            if (select.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // Replaces the group's rows, keeping its GroupID, so its place in the grid stays
                // the same.
                GetData(select.ReturnValue, iGroupID);
                ShowData();
            }
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void barItemDelete_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The question comes before the empty-grid check, so it is asked even when there is
            // nothing to delete.
            DialogResult isyes = XtraMessageBox.Show("请确认是否删除", "询问",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            if (isyes == DialogResult.No)
            {
                return;
            }
            if (gvCustomerCondition.RowCount == 0)
            {
                return;
            }
            int iGroupID = gvCustomerCondition.GetFocusedRowCellValue("GroupID").ConvertToInt();
            // Select returns an array, so rows can be removed from the table while looping over
            // it.
            DataRow[] drs = _DataSource.Select(string.Format("GroupID = '{0}'", iGroupID.ToString()));
            foreach (DataRow drSelect in drs)
            {
                _DataSource.Rows.Remove(drSelect);
            }
            ShowData();
        }

        /// <summary>
        /// 转换条件
        /// </summary>
        /// <param name="groupID"></param>
        private DataSet ConvertDataset(int groupID)
        {
            DataSet resultCondition = new DataSet();
            // Each call pairs a column value in _DataSource with a name in the DataSet, for
            // example Company_ID with Company. These pairs match the ones GetData uses to write
            // the choices back.
            Utility.ConvertConditionTable(resultCondition, _DataSource, "Mathod", "Mathod", groupID);
            Utility.ConvertConditionTable(resultCondition, _DataSource, "Region", "Region", groupID);
            Utility.ConvertConditionTable(resultCondition, _DataSource, "Group", "Group", groupID);
            Utility.ConvertConditionTable(resultCondition, _DataSource, "City", "City", groupID);
            Utility.ConvertConditionTable(resultCondition, _DataSource, "FictitiousPerson", "FictitiousPerson", groupID);
            Utility.ConvertConditionTable(resultCondition, _DataSource, "Sort", "Sort", groupID);
            Utility.ConvertConditionTable(resultCondition, _DataSource, "Company_ID", "Company", groupID);
            Utility.ConvertConditionTable(resultCondition, _DataSource, "RepOffice_ID", "RepOffice", groupID);
            Utility.ConvertConditionTable(resultCondition, _DataSource, "Customer_ID", "Customer", groupID);
            Utility.ConvertConditionTable(resultCondition, _DataSource, "VipUseGroup", "VipUseGroup", groupID);
            return resultCondition;
        }

        /// <summary>
        /// 获取数据
        /// </summary>
        private void GetData(DataSet selectData, int groupID)
        {
            // Removing the group's old rows first makes an edit replace the group instead of
            // adding a second copy of it.
            DataRow[] drs = _DataSource.Select("GroupID = " + groupID.ToString());
            foreach (DataRow drSelect in drs)
            {
                _DataSource.Rows.Remove(drSelect);
            }
            // Writes the rows back in the same order and with the same name pairs that
            // ConvertDataset reads, for the ten condition fields.
            Utility.AddConditionRecord(_DataSource, selectData, groupID, "Mathod", "Mathod");
            Utility.AddConditionRecord(_DataSource, selectData, groupID, "Region", "Region");
            Utility.AddConditionRecord(_DataSource, selectData, groupID, "Group", "Group");
            Utility.AddConditionRecord(_DataSource, selectData, groupID, "City", "City");
            Utility.AddConditionRecord(_DataSource, selectData, groupID, "FictitiousPerson", "FictitiousPerson");
            Utility.AddConditionRecord(_DataSource, selectData, groupID, "Sort", "Sort");
            Utility.AddConditionRecord(_DataSource, selectData, groupID, "Company_ID", "Company");
            Utility.AddConditionRecord(_DataSource, selectData, groupID, "RepOffice_ID", "RepOffice");
            Utility.AddConditionRecord(_DataSource, selectData, groupID, "Customer_ID", "Customer");            
            Utility.AddConditionRecord(_DataSource, selectData, groupID, "VipUseGroup", "VipUseGroup");
        }

        public void SetControlStatus(bool enabled)
        {
            // Turns all three toolbar buttons on or off together, for example for a read-only
            // view.
            this.barItemAdd.Enabled = enabled;
            this.barItemModify.Enabled = enabled;
            this.barItemDelete.Enabled = enabled;
        }

        private void gvCustomerCondition_DoubleClick(object sender, EventArgs e)
        {
            // A double-click acts like the Modify button; the handler does not read its event
            // argument, so null is passed.
            barItemModify_ItemClick(sender, null);
        }
    }
}
