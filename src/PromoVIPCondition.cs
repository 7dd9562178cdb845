/*
 * Edits VIP conditions kept in a caller-supplied DataTable, where rows sharing a GroupID form one
 * condition set and each row holds one FieldName and one Value. Add, Modify, Delete and a
 * double-click each act on a whole group. Add takes the next free GroupID, while Modify and Delete
 * take the group of the focused row. On an OK from the SelectVIP dialog, GetData replaces that
 * group's rows, and ShowData rebuilds a separate display table for the grid. Every handler reads
 * the table set through DataSource.
 */
namespace RentaNor
{
    using DevExpress.XtraBars;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;
    using Dorvitec.Generic;
    using Dorvitec.Windows;
    using Torvoza.Eip.BusinessControl.Vip;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    public class PromoVIPCondition : UserControl
    {
        private BarManager barManager1;
        private Bar bar1;
        private BarButtonItem barItemAdd;
        private BarButtonItem barItemModify;
        private BarButtonItem barItemDelete;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private DataGridViewDorvitec dgVIPCondition;
        private GridView gvVIPCondition;
        /// <summary>
        /// This is the caller's table, which the handlers edit in place. The grid is bound to a
        /// merged copy built by ShowData, not to this table.
        /// </summary>
        private DataTable _DataSource = null;
        private IContainer components = null;

        public PromoVIPCondition()
        {
            this.InitializeComponent();
            // GridSeting must run after InitializeComponent because it configures the view created
            // there.
            this.GridSeting();
        }

        private void barItemAdd_ItemClick(object sender, ItemClickEventArgs e)
        {
            SelectVIP frm = new SelectVIP();
            frm.ReturnValue = null;
            // The new group number is one above the largest GroupID, so groups 1 and 3 give 4. It
            // is worked out before the dialog opens and is simply dropped if the dialog is
            // cancelled.
            int groupID = GenericObject.ConvertToInt(this._DataSource.Compute("Max(GroupID)", "")) + 1;
            if (frm.ShowDialog() == DialogResult.OK)
            {
                this.GetData(frm.ReturnValue, groupID);
                this.ShowData();
            }
        }

        private void barItemDelete_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Only an explicit No cancels the delete. No is the default button, so pressing Enter
            // keeps the rows.
            if (XtraMessageBox.Show("请确认是否删除", "询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.No)
            {
                if (this.gvVIPCondition.RowCount != 0)
                {
                    // The whole group behind the focused display row is removed, since each
                    // display row stands for one GroupID.
                    int groupID = GenericObject.ConvertToInt(this.gvVIPCondition.GetFocusedRowCellValue("GroupID"));
                    foreach (DataRow dr in this._DataSource.Select(string.Format("GroupID = '{0}'", groupID.ToString())))
                    {
                        this._DataSource.Rows.Remove(dr);
                    }
                    this.ShowData();
                }
            }
        }

        private void barItemModify_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (this.gvVIPCondition.RowCount != 0)
            {
                int groupID = GenericObject.ConvertToInt(this.gvVIPCondition.GetFocusedRowCellValue("GroupID"));
                SelectVIP frm = new SelectVIP();
                // The dialog gets the group's current rows as a DataSet. On OK, GetData writes
                // back under the same group number, so the edited set keeps its place.
                frm.ReturnValue = this.ConvertDataset(groupID);
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    this.GetData(frm.ReturnValue, groupID);
                    this.ShowData();
                }
            }
        }

        private DataSet ConvertDataset(int groupID)
        {
            DataSet returnDataSetValue = new DataSet();
            // Each call passes the group and one of the three field names that GetData writes
            // back, so the DataSet covers the same fields the dialog returns.
            Utility.ConvertConditionTable(returnDataSetValue, this._DataSource, "VipGrade", "VipGrade", groupID, false);
            Utility.ConvertConditionTable(returnDataSetValue, this._DataSource, "Sex", "Sex", groupID, false);
            Utility.ConvertConditionTable(returnDataSetValue, this._DataSource, "Vip", "Vip", groupID, false);
            return returnDataSetValue;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The name is lower-cased so that matching ignores case. Any other field name yields an
        /// empty caption.
        /// </summary>
        private string GetFieldCaption(string fieldName)
        {
            string result = "";
            fieldName = fieldName.ToLower();
            string str = fieldName;
            if (str != null)
            {
                if (str == "vipgrade")
                {
                    return "VIP等级";
                }
                if (str == "sex")
                {
                    return "性别";
                }
                if (str == "vip")
                {
                    return "VIP";
                }
            }
            return result;
        }

        private void gvVIPCondition_DoubleClick(object sender, EventArgs e)
        {
            // The event args are passed as null because the Modify handler never reads them.
            this.barItemModify_ItemClick(sender, null);
        }

        private void GetData(DataSet selectData, int groupID)
        {
            // The group's old rows are removed first, so a modified set replaces its values
            // instead of adding to them. For a new group, no rows match.
            foreach (DataRow dr in this._DataSource.Select("GroupID = " + groupID.ToString()))
            {
                this._DataSource.Rows.Remove(dr);
            }
            Utility.AddConditionRecord(this._DataSource, selectData, groupID, "VipGrade", "VipGrade");
            Utility.AddConditionRecord(this._DataSource, selectData, groupID, "Sex", "Sex");
            Utility.AddConditionRecord(this._DataSource, selectData, groupID, "Vip", "Vip");
        }

        private void GridSeting()
        {
            this.gvVIPCondition.VertScrollVisibility = ScrollVisibility.Auto;
            this.gvVIPCondition.HorzScrollVisibility = ScrollVisibility.Auto;
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.barManager1 = new BarManager(this.components);
            this.bar1 = new Bar();
            this.barItemAdd = new BarButtonItem();
            this.barItemModify = new BarButtonItem();
            this.barItemDelete = new BarButtonItem();
            this.barDockControlTop = new BarDockControl();
            this.barDockControlBottom = new BarDockControl();
            this.barDockControlLeft = new BarDockControl();
            this.barDockControlRight = new BarDockControl();
            this.dgVIPCondition = new DataGridViewDorvitec();
            this.gvVIPCondition = new GridView();
            this.barManager1.BeginInit();
            this.dgVIPCondition.BeginInit();
            this.gvVIPCondition.BeginInit();
            base.SuspendLayout();
            this.barManager1.Bars.AddRange(new Bar[] { this.bar1 });
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new BarItem[] { this.barItemAdd, this.barItemModify, this.barItemDelete });
            this.barManager1.MaxItemId = 4;
            this.bar1.BarItemHorzIndent = 8;
            this.bar1.BarName = "Tools";
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 0;
            this.bar1.DockStyle = BarDockStyle.Top;
            this.bar1.LinksPersistInfo.AddRange(new LinkPersistInfo[] { new LinkPersistInfo(this.barItemAdd), new LinkPersistInfo(this.barItemModify), new LinkPersistInfo(this.barItemDelete) });
            this.bar1.OptionsBar.AllowQuickCustomization = false;
            this.bar1.OptionsBar.DrawDragBorder = false;
            this.bar1.Text = "Tools";
            this.barItemAdd.Caption = "新增(&A)";
            this.barItemAdd.Id = 0;
            this.barItemAdd.Name = "barItemAdd";
            this.barItemAdd.ItemClick += new ItemClickEventHandler(this.barItemAdd_ItemClick);
            this.barItemModify.Caption = "修改(&M)";
            this.barItemModify.Id = 1;
            this.barItemModify.Name = "barItemModify";
            this.barItemModify.ItemClick += new ItemClickEventHandler(this.barItemModify_ItemClick);
            this.barItemDelete.Caption = "删除(&D)";
            this.barItemDelete.Id = 2;
            this.barItemDelete.Name = "barItemDelete";
            this.barItemDelete.ItemClick += new ItemClickEventHandler(this.barItemDelete_ItemClick);
            this.dgVIPCondition.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dgVIPCondition.Location = new Point(1, 0x1b);
            this.dgVIPCondition.MainView = this.gvVIPCondition;
            this.dgVIPCondition.Name = "dgVIPCondition";
            this.dgVIPCondition.Size = new Size(0x24f, 0x9e);
            this.dgVIPCondition.TabIndex = 13;
            this.dgVIPCondition.ViewCollection.AddRange(new BaseView[] { this.gvVIPCondition });
            this.gvVIPCondition.GridControl = this.dgVIPCondition;
            this.gvVIPCondition.IndicatorWidth = 5;
            this.gvVIPCondition.Name = "gvVIPCondition";
            this.gvVIPCondition.OptionsBehavior.Editable = false;
            this.gvVIPCondition.OptionsCustomization.AllowFilter = false;
            this.gvVIPCondition.OptionsView.ColumnAutoWidth = false;
            this.gvVIPCondition.OptionsView.ShowColumnHeaders = false;
            this.gvVIPCondition.OptionsView.ShowGroupPanel = false;
            this.gvVIPCondition.DoubleClick += new EventHandler(this.gvVIPCondition_DoubleClick);
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.dgVIPCondition);
            base.Controls.Add(this.barDockControlLeft);
            base.Controls.Add(this.barDockControlRight);
            base.Controls.Add(this.barDockControlBottom);
            base.Controls.Add(this.barDockControlTop);
            base.Name = "PromoVIPCondition";
            base.Size = new Size(0x251, 0xbb);
            this.barManager1.EndInit();
            this.dgVIPCondition.EndInit();
            this.gvVIPCondition.EndInit();
            base.ResumeLayout(false);
        }

        public void Reset()
        {
            if (this._DataSource != null)
            {
                // This clears the rows but keeps the table and its columns, so later adds still
                // work and the grid redraws empty.
                this._DataSource.Rows.Clear();
                this.ShowData();
            }
        }

        public void SetControlStatus(bool enabled)
        {
            this.barItemAdd.Enabled = enabled;
            this.barItemModify.Enabled = enabled;
            this.barItemDelete.Enabled = enabled;
        }

        /// <summary>
        /// Builds one grid row per group in two passes. The first pass merges rows with the same
        /// GroupID and FieldName, joining their values with commas and adding a caption. The second
        /// pass merges rows with the same GroupID, joining values and captions with newlines. For
        /// example, group 1 holding VipGrade A, VipGrade B and Sex M gives "A,B" and "M" after the
        /// first pass, then one row with Value "A,B\nM".
        /// </summary>
        private void ShowData()
        {
            if (this._DataSource != null)
            {
                // Clone copies only the schema, so the display table starts empty and the caller's
                // rows are never changed here.
                DataTable dt = this._DataSource.Clone();
                DataRow drExistRow = null;
                dt.Columns.Add("FieldCaption", typeof(string));
                dt.Columns["FieldCaption"].SetOrdinal(3);
                foreach (DataRow dr in this._DataSource.Rows)
                {
                    string filter = "GroupID = '{0}' and fieldName = '{1}'";
                    filter = string.Format(filter, new string[] { dr["GroupID"].ToString(), dr["FieldName"].ToString() });
                    DataRow matchRow = GenericObject.GetDataRowByDataTableSelect(dt, filter);
                    if (matchRow == null)
                    {
                        dt.ImportRow(dr);
                        drExistRow = dt.Rows[dt.Rows.Count - 1];
                        drExistRow["FieldCaption"] = this.GetFieldCaption(drExistRow["FieldName"].ToString());
                    }
                    else
                    {
                        DataRow drNext = matchRow;
                        drExistRow = drNext;
                        // drExistRow is the same row as matchRow, so this line appends the current
                        // value to the merged row's text.
                        drNext["Value"] = drExistRow["Value"] + "," + dr["Value"].ToString();
                    }
                }
                // Cloned from dt, this table also carries FieldCaption. Groups appear in the order
                // of their first row.
                DataTable objDataSource = dt.Clone();
                foreach (DataRow dr in dt.Rows)
                {
                    string filter = "GroupID = '{0}'";
                    filter = string.Format(filter, new string[] { dr["GroupID"].ToString() });
                    DataRow matchRow = GenericObject.GetDataRowByDataTableSelect(objDataSource, filter);
                    if (matchRow == null)
                    {
                        objDataSource.ImportRow(dr);
                    }
                    else
                    {
                        DataRow drNext = matchRow;
                        drExistRow = drNext;
                        drNext["Value"] = drExistRow["Value"] + "\n" + dr["Value"].ToString();
                        drNext = matchRow;
                        drExistRow = drNext;
                        drNext["FieldCaption"] = drExistRow["FieldCaption"] + "\n" + dr["FieldCaption"].ToString();
                    }
                }
                this.dgVIPCondition.DataSource = objDataSource;
                foreach (GridColumn gc in this.gvVIPCondition.Columns)
                {
                    // ColumnAutoWidth is off, so each column is sized to its content after
                    // binding.
                    gc.BestFit();
                }
            }
        }

        public DataTable DataSource
        {
            get
            {
                return this._DataSource;
            }
            set
            {
                this._DataSource = value;
                this.ShowData();
                // The lookups by name below expect SPromoID, GroupID, FieldName and Value columns,
                // which ShowData copies from the caller's table, plus the added FieldCaption.
                if (this.dgVIPCondition.DataSource != null)
                {
                    // Memo editors together with RowAutoHeight let the newline-joined captions and
                    // values from ShowData show on several lines.
                    RepositoryItemMemoEdit fieldCaptionEdit = new RepositoryItemMemoEdit();
                    this.gvVIPCondition.Columns["FieldCaption"].ColumnEdit = fieldCaptionEdit;
                    RepositoryItemMemoEdit valueEdit = new RepositoryItemMemoEdit();
                    this.gvVIPCondition.Columns["Value"].ColumnEdit = valueEdit;
                    this.gvVIPCondition.Columns["SPromoID"].Visible = false;
                    this.gvVIPCondition.Columns["GroupID"].Visible = false;
                    this.gvVIPCondition.Columns["FieldName"].Visible = false;
                    this.gvVIPCondition.OptionsView.RowAutoHeight = true;
                    this.gvVIPCondition.BestFitColumns();
                }
            }
        }
    }
}
