/*
 * Collects customer-filter criteria in a dialog and hands them back as a DataSet with one named
 * table per filled-in criterion. A caller may preset ReturnValue before showing the form. On Load,
 * SetData turns those tables back into each button edit's Tag (the selected rows) and Text (their
 * joined key values). Each picker handler fills a Tag and Text pair through the Utility helpers.
 * On OK, GetData rebuilds ReturnValue from every edit whose text is not blank, plus the channel
 * tree's selection, and validates it before closing with OK. In agent mode only the channel picker
 * is shown, and it becomes mandatory.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Dorvitec.Windows;
using DevExpress.XtraEditors;
using Dorvitec.Generic;
using Torvoza.Fgs.Agent;
using Dorvitec.Common;
using Common = Dorvitec.Common;
using WsDorvitecGeneric = Dorvitec.Generic.WsDorvitecGeneric;

namespace RentaNor
{
    /// <summary>
    /// 选择渠道条件
    /// </summary>
    public partial class SelectCustomer : FormDialogDorvitec
    {
        /// <summary>
        /// 公共服务
        /// </summary>
        WebServiceDorvitecModule wsDorvitecModule = new WebServiceDorvitecModule();

        /// <summary>
        /// Shared in both directions: SetData reads it as the preset on Load, and GetData replaces
        /// it with a fresh DataSet on OK. Null means nothing was preset, and SetData then does
        /// nothing. Table names ("Region", "Group", "Mathod", "City", "FictitiousPerson", "Sort",
        /// "Company", "RepOffice", "VipUseGroup", "Customer") are the contract between the two
        /// methods.
        /// </summary>
        private DataSet _ReturnValue = null;
        /// <summary>
        /// 返回值
        /// </summary>
        public DataSet ReturnValue
        {
            get { return _ReturnValue; }
            set { _ReturnValue = value; }
        }

        #region 构造函数

        /// <summary>
        /// 选择渠道条件
        /// </summary>
        public SelectCustomer()
        {
            InitializeComponent();
        }

        #endregion

        #region 事件

        /// <summary>
        /// 区域
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bteRegion_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // The column name "Region" must stay in step with the name SetData uses when it
            // rebuilds this edit's text from a preset table.
            Utility.ButtonEditShowMultiSelectDict(WsDorvitecGeneric.DictType.Region, bteRegion, "Region", "区域"); 
        }

        /// <summary>
        /// 经营方式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bteMathod_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // The operating modes are a fixed in-memory list of five values rather than a service
            // lookup. The single column "Mathod" is the key column that GetData and SetData expect
            // for this table.
            DataTable dtMathods = new DataTable();
            dtMathods.Columns.Add("Mathod", typeof(string));
            DataRow dr = dtMathods.NewRow();
            dtMathods.Rows.Add(dr);
            dr["Mathod"] = "自营";
            dr = dtMathods.NewRow();
            dtMathods.Rows.Add(dr);
            dr["Mathod"] = "专柜";
            dr = dtMathods.NewRow();
            dtMathods.Rows.Add(dr);
            dr["Mathod"] = "加盟";
            dr = dtMathods.NewRow();
            dtMathods.Rows.Add(dr);
            dr["Mathod"] = "代理";
            dr = dtMathods.NewRow();
            dtMathods.Rows.Add(dr);
            dr["Mathod"] = "批发";
            // "Mathod" is passed as both the displayed column and the key column, because the
            // table has no separate code.
            Utility.ButtonEditShowMultiSelect(bteMathod, dtMathods, "Mathod", "经营方式", "Mathod");
        }

        /// <summary>
        /// 组
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bteGroup_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            Utility.ButtonEditShowMultiSelectDict(WsDorvitecGeneric.DictType.Group, bteGroup, "Group", "组");
        }

        /// <summary>
        /// 城市
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bteCity_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            Utility.ButtonEditShowMultiSelectDict(WsDorvitecGeneric.DictType.City, bteCity, "City", "城市");
        }

        /// <summary>
        /// 法人
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bteFictitiousPerson_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            Utility.ButtonEditShowMultiSelectDict(WsDorvitecGeneric.DictType.FictitiousPerson, bteFictitiousPerson, "FictitiousPerson", "法人");
        }

        /// <summary>
        /// 类别
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bteSort_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            Utility.ButtonEditShowMultiSelectDict(WsDorvitecGeneric.DictType.Sort, bteSort, "Sort", "类别");
        }

        /// <summary>
        /// 公司
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bteCompany_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            DataTable dt = GetCompany();
            // The column list names the three columns GetCompany keeps; Company_id is the key that
            // SetData later joins into the text as Company_ID.
            Utility.ButtonEditShowMultiSelect(bteCompany, dt, "Company_id,Company_abv,Company_Na", "公司编号,公司简称,公司名称", "Company_id");
        }

        /// <summary>
        /// 办事处
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bteRepOffice_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            DataTable dt = GetRepOffice();
            // Shows the code and short name that GetRepOffice keeps, keyed by RepOffice_ID, which
            // SetData uses to rebuild the text.
            Utility.ButtonEditShowMultiSelect(bteRepOffice, dt, "RepOffice_ID,RepOffice_Abv", "办事处编号,办事处简称", "RepOffice_ID");
        }

        /// <summary>
        /// 公司
        /// </summary>
        /// <returns></returns>
        private DataTable GetCompany()
        {
            // Companies are fetched for the logged-in user. The module reports failure through
            // ReturnID, where a negative value means failure; in that case its message is shown as
            // a warning and null is returned instead of a table.
            DataSet ds = wsDorvitecModule.GetCompanyListByUser(GlobalDorvitec.StaticUserID);
            if (wsDorvitecModule.ReturnID < 0)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(wsDorvitecModule.ReturnMessage, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return null;
            }
            // The loop walks backwards so that removing a column does not shift the indexes still
            // to be visited. For columns [A, Company_ID, B], i=2 removes B, i=1 keeps Company_ID
            // and i=0 removes A. Names are trimmed and compared without regard to case.
            for (int i = ds.Tables[0].Columns.Count - 1; i >= 0; i--)
            {
                DataColumn dc = ds.Tables[0].Columns[i];
                if (!dc.ColumnName.Trim().Equals("Company_ID", StringComparison.OrdinalIgnoreCase)
                    && !dc.ColumnName.Trim().Equals("Company_Abv", StringComparison.OrdinalIgnoreCase)
                    && !dc.ColumnName.Trim().Equals("Company_Na", StringComparison.OrdinalIgnoreCase))
                {
                    ds.Tables[0].Columns.Remove(dc);
                }
            }
            // The table returned has at most the three kept columns, so the picker shows only
            // code, short name and full name.
            return ds.Tables[0];
        }

        /// <summary>
        /// 办事处
        /// </summary>
        /// <returns></returns>
        private DataTable GetRepOffice()
        {
            // Fetches only the offices the user has rights to, then trims them with the same
            // backward loop, keeping just the ID and short-name columns.
            DataTable dt = RepOffice.SelectAllByRight(GlobalDorvitec.StaticUserID);
            for (int i = dt.Columns.Count - 1; i >= 0; i--)
            {
                DataColumn dc = dt.Columns[i];
                if (!dc.ColumnName.Trim().Equals("RepOffice_ID", StringComparison.OrdinalIgnoreCase)
                     && !dc.ColumnName.Trim().Equals("RepOffice_Abv", StringComparison.OrdinalIgnoreCase))
                {
                    dt.Columns.Remove(dc);
                }
            }
            // The DataColumnCollection indexer finds a column without regard to case when the name
            // is unique. Reassigning the name therefore forces exact casing, for example turning
            // "repoffice_id" into "RepOffice_ID". It throws if either column was absent from the
            // service result.
            dt.Columns["RepOffice_ID"].ColumnName = "RepOffice_ID";
            dt.Columns["RepOffice_Abv"].ColumnName = "RepOffice_Abv";
            return dt;
        }

        /// <summary>
        /// 确定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOk_Click(object sender, EventArgs e)
        {
            // In agent mode the other criteria are hidden, so a channel selection with at least
            // one row is required before the dialog can close.
            if (GlobalDorvitec.IsAgentMode && !GenericObject.IsHasRow(cTreCustomer.SelectData))
            {
                Common.Utility.ShowMessage("店铺必须选择", null);
                return;
            }

            // GetData must run before the next check, because that check counts tables in the
            // newly built ReturnValue.
            GetData();
            // The Customer table counts as one table, so two or more means some other criterion
            // was also filled in. For example, Region plus Customer gives 2 and is rejected, while
            // Customer alone gives 1 and passes.
            if (GenericObject.IsHasRow(cTreCustomer.SelectData) && _ReturnValue.Tables.Count >= 2)
            {
                Common.Utility.ShowMessage("店铺不能和其他条件同时存在", null);
                return;
            }

            // Setting DialogResult on a modal form closes it and makes ShowDialog return OK to the
            // caller.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 取消
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            // The designer also sets this button's DialogResult to Cancel and makes it the form's
            // CancelButton, so Esc and this click both end the dialog with Cancel.
            Close();
        }

        #endregion

        #region 方法

        /// <summary>
        /// 获取数据
        /// </summary>
        private void GetData()
        {
            // A new DataSet is built each time, and tables are appended in a fixed order, one for
            // each non-blank edit.
            ReturnValue = new DataSet();
            DataTable dt;
            if (IsHaveData(bteRegion))
            {
                // A non-blank text means the edit's Tag holds the selected rows as a DataTable.
                // The name is set on that table itself. A copy is then added, because a DataTable
                // can belong to only one DataSet and the Tag may still hold a table that SetData
                // took from the previous ReturnValue.
                dt = (DataTable)bteRegion.Tag;
                dt.TableName = "Region";
                ReturnValue.Tables.Add(dt.Copy());
            }
            if (IsHaveData(bteGroup))
            {
                dt = (DataTable)bteGroup.Tag;
                dt.TableName = "Group";
                ReturnValue.Tables.Add(dt.Copy());
            }
            if (IsHaveData(bteMathod))
            {
                dt = (DataTable)bteMathod.Tag;
                dt.TableName = "Mathod";
                ReturnValue.Tables.Add(dt.Copy());
            }
            if (IsHaveData(bteCity))
            {
                dt = (DataTable)bteCity.Tag;
                dt.TableName = "City";
                ReturnValue.Tables.Add(dt.Copy());
            }
            if (IsHaveData(bteFictitiousPerson))
            {
                dt = (DataTable)bteFictitiousPerson.Tag;
                dt.TableName = "FictitiousPerson";
                ReturnValue.Tables.Add(dt.Copy());
            }
            if (IsHaveData(bteSort))
            {
                dt = (DataTable)bteSort.Tag;
                dt.TableName = "Sort";
                ReturnValue.Tables.Add(dt.Copy());
            }
            if (IsHaveData(bteCompany))
            {
                dt = (DataTable)bteCompany.Tag;
                dt.TableName = "Company";
                ReturnValue.Tables.Add(dt.Copy());
            }
            if (IsHaveData(bteRepOffice))
            {
                dt = (DataTable)bteRepOffice.Tag;
                dt.TableName = "RepOffice";
                ReturnValue.Tables.Add(dt.Copy());
            }
            if (IsHaveData(bteVipGroup))
            {
                dt = (DataTable)bteVipGroup.Tag;
                dt.TableName = "VipUseGroup";
                ReturnValue.Tables.Add(dt.Copy());
            }
            // The channel selection is read from SelectData rather than from the text, and only
            // null is tested. An empty selection table therefore still yields a "Customer" table.
            if(cTreCustomer.SelectData!=null)
            {
                dt = cTreCustomer.SelectData.Copy();
                dt.TableName = "Customer";
                // This reassignment normalises the key column's casing to "Customer_ID", as
                // SetData's row filter expects; it throws if no such column exists.
                dt.Columns["Customer_ID"].ColumnName = "Customer_ID";
                ReturnValue.Tables.Add(dt);
            }
        }

        /// <summary>
        /// 设置数据
        /// </summary>
        private void SetData()
        {
            // Runs on Load. A dialog shown without a preset keeps its designer defaults.
            if (_ReturnValue == null)
            {
                return;
            }
            if (_ReturnValue.Tables.Contains("Region"))
            {
                // The Tag receives the preset DataSet's own table, not a copy, which is why
                // GetData adds copies.
                bteRegion.Tag = _ReturnValue.Tables["Region"];
                bteRegion.Text = Utility.StringConnecter(_ReturnValue.Tables["Region"], "Region", ",");
            }

            if (_ReturnValue.Tables.Contains("Group"))
            {
                bteGroup.Tag = _ReturnValue.Tables["Group"];
                bteGroup.Text = Utility.StringConnecter(_ReturnValue.Tables["Group"], "Group", ",");
            }

            if (_ReturnValue.Tables.Contains("Mathod"))
            {
                bteMathod.Tag = _ReturnValue.Tables["Mathod"];
                bteMathod.Text = Utility.StringConnecter(_ReturnValue.Tables["Mathod"], "Mathod", ",");
            }

            if (_ReturnValue.Tables.Contains("City"))
            {
                bteCity.Tag = _ReturnValue.Tables["City"];
                bteCity.Text = Utility.StringConnecter(_ReturnValue.Tables["City"], "City", ",");
            }

            if (_ReturnValue.Tables.Contains("FictitiousPerson"))
            {
                bteFictitiousPerson.Tag = _ReturnValue.Tables["FictitiousPerson"];
                bteFictitiousPerson.Text = Utility.StringConnecter(_ReturnValue.Tables["FictitiousPerson"], "FictitiousPerson", ",");
            }

            if (_ReturnValue.Tables.Contains("Sort"))
            {
                bteSort.Tag = _ReturnValue.Tables["Sort"];
                bteSort.Text = Utility.StringConnecter(_ReturnValue.Tables["Sort"], "Sort", ",");
            }

            if (_ReturnValue.Tables.Contains("Company"))
            {
                bteCompany.Tag = _ReturnValue.Tables["Company"];
                // Company and office edits show their ID columns, which are the key columns passed
                // to the pickers, rather than a column named after the table.
                bteCompany.Text = Utility.StringConnecter(_ReturnValue.Tables["Company"], "Company_ID", ",");
            }

            if (_ReturnValue.Tables.Contains("RepOffice"))
            {
                bteRepOffice.Tag = _ReturnValue.Tables["RepOffice"];
                bteRepOffice.Text = Utility.StringConnecter(_ReturnValue.Tables["RepOffice"], "RepOffice_ID", ",");
            }

            if (_ReturnValue.Tables.Contains("VipUseGroup"))
            {
                bteVipGroup.Tag = _ReturnValue.Tables["VipUseGroup"];
                bteVipGroup.Text = Utility.StringConnecter(_ReturnValue.Tables["VipUseGroup"], "VipUseGroup", ",");
            }

            if (_ReturnValue.Tables.Contains("Customer"))
            {
                DataTable dtCustomer = _ReturnValue.Tables["Customer"];
                // The IDs are joined with commas, and each comma then becomes "','". For example,
                // "C01,C02" becomes "C01','C02", and wrapping it in quotes below yields
                // IN('C01','C02').
                string customerList = Utility.StringConnecter(dtCustomer, "Customer_ID", ",").Replace(",", "','");
                if (!String.IsNullOrEmpty(customerList))
                {
                    // Full customer rows are reloaded through the shared filter data set and
                    // narrowed with a RowFilter. This gives the tree edit rows shaped like
                    // Customer.Find's output rather than the bare ID table stored in ReturnValue.
                    DataSet filterData = Common.Utility.GetFilterDataSet();
                    DataView DVData = Customer.Find(filterData).DefaultView;
                    DVData.RowFilter = "Customer_ID IN('" + customerList + "')";
                    DataTable dt = DVData.ToTable();
                    dt.TableName = "Customer";
                    // Customer_Na is dropped. AcceptChanges marks the rows as unchanged before
                    // they become the tree edit's selection.
                    dt.Columns.Remove("Customer_Na");
                    dt.AcceptChanges();
                    cTreCustomer.SelectData = dt;
                }
            }
        }

        #endregion

        #region 自定义方法

        /// <summary>
        /// 判断Text是否有值
        /// </summary>
        /// <param name="bte"></param>
        /// <returns></returns>
        private bool IsHaveData(Dorvitec.Windows.ButtonEditDorvitec bte)
        {
            // Whitespace-only text counts as empty, so such an edit contributes no table to
            // GetData.
            return !String.IsNullOrEmpty(bte.Text.Trim());
        }

        #endregion

        private void SelectCustomer_Load(object sender, EventArgs e)
        {
            // Presets are restored before fields are hidden, so a preset channel selection appears
            // in agent mode too.
            SetData();
            if (GlobalDorvitec.IsAgentMode)
            {
                labelDorvitec1.Visible = labelDorvitec2.Visible = labelDorvitec3.Visible = labelDorvitec4.Visible = labelDorvitec5.Visible = labelDorvitec6.Visible = labelDorvitec7.Visible = labelDorvitec8.Visible = bteRegion.Visible = bteGroup.Visible = bteMathod.Visible = bteCity.Visible = bteFictitiousPerson.Visible = bteSort.Visible = bteCompany.Visible = bteRepOffice.Visible = false;
                // With the criteria above hidden, the channel label and picker move up to the top
                // of the form.
                lblCustomer.Top = cTreCustomer.Top = 20;
                this.Height = 150;
            }
        }

        /// <summary>
        /// 选择会员使用组
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bteVipGroup_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            DataTable dtData = Torvoza.Fgs.Agent.Generic.GetTableData("DictVipUseGroup");
            // "VipUseGroup" is the column and table name that GetData and SetData use for this
            // edit.
            Utility.ButtonEditShowMultiSelectDict(WsDorvitecGeneric.DictType.VipUseGroup, bteVipGroup, "VipUseGroup", "会员使用组");
        }
    }
}
