/*
 * Shows the other promotions that can stack with this one and writes the user's choice into the
 * overlap table the caller passes in. LoadPromotions builds a checklist from the stored SPromoEx
 * rows, leaving out this promotion and any cancelled one. Rows already present in the overlap
 * table start checked. When OK is pressed, ApplySelection adds a row for each newly checked
 * promotion and deletes the row of each unchecked one. The caller's table is changed in place, so
 * the choice is stored only when that table is saved; Cancel leaves it untouched.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Dorvitec.Generic;

namespace RentaNor
{
    /// <summary>
    /// 选择可叠加的促销：列出其他未取消的促销单，勾选的写入本单的 SPromoExOverlap（就地修改，随下次保存）
    /// </summary>
    public class FormGetOverlap : Dorvitec.Windows.FormDialogDorvitec
    {
        #region 变量

        private string _SPromoID;
        /// <summary>
        /// The caller's overlap rows; this dialog adds rows to it and deletes rows from it
        /// directly.
        /// </summary>
        private DataTable _Overlap;
        /// <summary>
        /// The grid's working list: a Select flag followed by string copies of each listed
        /// promotion's fields.
        /// </summary>
        private DataTable _Promotions;

        #endregion

        #region 类构造

        public FormGetOverlap(string sPromoID, DataTable overlap)
        {
            InitializeComponent();
            _SPromoID = sPromoID;
            _Overlap = overlap;
            // This must run after InitializeComponent, because it binds to the grid and sets
            // captions on grid columns created there.
            LoadPromotions();
        }

        #endregion

        #region 数据

        /// <summary>
        /// 其他未取消的促销单，已叠加的打勾
        /// </summary>
        private void LoadPromotions()
        {
            _Promotions = new DataTable("Promotions");
            _Promotions.Columns.Add("Select", typeof(bool));
            // These are kept apart from Select so they can all be typed as strings and then made
            // read-only below.
            string[] fields = { "OverlapSPromoID", "Manual_ID", "SPromoTypeID", "SPromoType", "Description", "Remark", "Priority" };
            foreach (string field in fields)
            {
                _Promotions.Columns.Add(field, typeof(string));
            }

            DataTable stored = Torvoza.Fgs.Agent.Generic.GetTableData("SPromoEx");
            foreach (DataRow dr in stored.Rows)
            {
                string id = GenericObject.ConvertToString(dr["SPromoID"]);
                // A promotion is never offered as stacking with itself.
                if (id == _SPromoID || GenericObject.ConvertToBoolean(dr["Cancel"]))
                {
                    continue;
                }
                string typeID = GenericObject.ConvertToString(dr["SPromoTypeID"]);
                DataRow row = _Promotions.NewRow();
                // The checkbox starts from the overlap table's current rows, deleted ones
                // excluded.
                row["Select"] = FindOverlapRow(id) != null;
                row["OverlapSPromoID"] = id;
                row["Manual_ID"] = GenericObject.ConvertToString(dr["Manual_ID"]);
                row["SPromoTypeID"] = typeID;
                row["SPromoType"] = Utility.GetSPromoExTypeByID(typeID);
                row["Description"] = GenericObject.ConvertToString(dr["Description"]);
                row["Remark"] = GenericObject.ConvertToString(dr["Remark"]);
                row["Priority"] = GenericObject.ConvertToString(dr["Priority"]);
                _Promotions.Rows.Add(row);
            }

            dgPromotions.DataSource = _Promotions;
            gvPromotions.Columns["Select"].Caption = "选择";
            gvPromotions.Columns["OverlapSPromoID"].Caption = "促销单号";
            gvPromotions.Columns["Manual_ID"].Caption = "手工单号";
            gvPromotions.Columns["SPromoTypeID"].Visible = false;
            gvPromotions.Columns["SPromoType"].Caption = "促销类型";
            gvPromotions.Columns["Description"].Caption = "促销描述";
            gvPromotions.Columns["Remark"].Caption = "促销备注";
            gvPromotions.Columns["Priority"].Caption = "优先级";
            foreach (string field in fields)
            {
                // This leaves Select as the only column the user can edit.
                gvPromotions.Columns[field].OptionsColumn.AllowEdit = false;
            }
        }

        private DataRow FindOverlapRow(string overlapID)
        {
            foreach (DataRow dr in _Overlap.Rows)
            {
                // Deleted rows are skipped because their fields can't be read through the current
                // version. This also lets a promotion that was unchecked and then checked again
                // get a new row.
                if (dr.RowState != DataRowState.Deleted && GenericObject.ConvertToString(dr["OverlapSPromoID"]) == overlapID)
                {
                    return dr;
                }
            }
            return null;
        }

        /// <summary>
        /// 勾选的加入叠加表，取消勾选的从叠加表删除
        /// </summary>
        private void ApplySelection()
        {
            // For example, if A is checked and has no overlap row, a row is added. If B is
            // unchecked and has a row, that row is deleted. A row that is checked and already
            // present is left as it is, so it is never duplicated.
            foreach (DataRow dr in _Promotions.Rows)
            {
                string id = GenericObject.ConvertToString(dr["OverlapSPromoID"]);
                DataRow overlapRow = FindOverlapRow(id);
                if (GenericObject.ConvertToBoolean(dr["Select"]))
                {
                    if (overlapRow == null)
                    {
                        overlapRow = _Overlap.NewRow();
                        overlapRow["SPromoID"] = _SPromoID;
                        overlapRow["OverlapSPromoID"] = id;
                        overlapRow["Manual_ID"] = dr["Manual_ID"];
                        overlapRow["SPromoTypeID"] = dr["SPromoTypeID"];
                        overlapRow["SPromoType"] = dr["SPromoType"];
                        overlapRow["Description"] = dr["Description"];
                        overlapRow["Remark"] = dr["Remark"];
                        overlapRow["Priority"] = dr["Priority"];
                        _Overlap.Rows.Add(overlapRow);
                    }
                }
                else if (overlapRow != null)
                {
                    // Delete marks a saved row for removal on the next save; a row added since the
                    // last save is dropped outright.
                    overlapRow.Delete();
                }
            }
        }

        #endregion

        #region 按钮

        private void btnOK_Click(object sender, EventArgs e)
        {
            // This commits a checkbox that is still being edited, so the last click counts.
            gvPromotions.PostEditor();
            ApplySelection();
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        #endregion

        #region 设计器生成的代码

        private DevExpress.XtraGrid.GridControl dgPromotions;
        private DevExpress.XtraGrid.Views.Grid.GridView gvPromotions;
        private Dorvitec.Windows.ButtonDorvitec btnOK;
        private Dorvitec.Windows.ButtonDorvitec btnCancel;

        /// <summary>
        /// The grid is anchored on all four sides so it grows with the dialog, and the buttons are
        /// anchored to stay at the bottom right.
        /// </summary>
        private void InitializeComponent()
        {
            this.dgPromotions = new DevExpress.XtraGrid.GridControl();
            this.gvPromotions = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.btnOK = new Dorvitec.Windows.ButtonDorvitec();
            this.btnCancel = new Dorvitec.Windows.ButtonDorvitec();
            ((System.ComponentModel.ISupportInitialize)(this.dgPromotions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPromotions)).BeginInit();
            this.SuspendLayout();
            // 
            // dgPromotions
            // 
            this.dgPromotions.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dgPromotions.Location = new System.Drawing.Point(8, 8);
            this.dgPromotions.MainView = this.gvPromotions;
            this.dgPromotions.Name = "dgPromotions";
            this.dgPromotions.Size = new System.Drawing.Size(620, 330);
            this.dgPromotions.TabIndex = 0;
            this.dgPromotions.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvPromotions});
            // 
            // gvPromotions
            // 
            this.gvPromotions.GridControl = this.dgPromotions;
            this.gvPromotions.Name = "gvPromotions";
            this.gvPromotions.OptionsView.ShowGroupPanel = false;
            this.gvPromotions.OptionsCustomization.AllowFilter = false;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.ButtonName = "OK";
            this.btnOK.Location = new System.Drawing.Point(472, 346);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "确定";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.ButtonName = "Cancel";
            this.btnCancel.Location = new System.Drawing.Point(553, 346);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FormGetOverlap
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(636, 377);
            this.Controls.Add(this.dgPromotions);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Name = "FormGetOverlap";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "选择叠加促销";
            ((System.ComponentModel.ISupportInitialize)(this.dgPromotions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPromotions)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
