/*
 * Shows a dialog where the user picks VIP query conditions (grades, sexes and specific VIPs) and
 * returns them as a DataSet with one table for each non-empty choice. On Load, InitData gives the
 * pickers their data sources and captions, then SetData restores any selection from a ReturnValue
 * set before the dialog was shown. This lets a caller reopen the dialog with its earlier
 * conditions. Pressing OK rebuilds ReturnValue through GetData and ends with DialogResult.OK,
 * unless specific VIPs are combined with another condition.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Dorvitec.Common;
using Dorvitec.Generic;
using Dorvitec.Windows;
using Torvoza.Controls;
using Torvoza.Eip;
using static Torvoza.Eip.LanguageManager;
using Torvoza.Fgs.Agent;

namespace RentaNor
{/// <summary>
    /// 选择VIP条件
    /// </summary>
    public class SelectVIP : FormDialogDorvitec
    {
        #region 控件
        private Torvoza.Controls.ButtonEditCheckedMultiSelect bcmVipGrade;
        private LabelDorvitec labelDorvitec2;
        private Torvoza.Controls.ButtonEditCheckedMultiSelect bcmSex;
        private LabelDorvitec labelDorvitec1;
        private Torvoza.Controls.ButtonEditMultiSelect bmsVip;
        private LabelDorvitec labelDorvitec3;
        private SimpleButton btnOk;
        private SimpleButton btnCancel;
        /// <summary>
        /// GetData adds tables named "VipGrade", "Sex" and "Vip", and SetData reads them back, so
        /// those names must match in both places.
        /// </summary>
        private DataSet _ReturnValue = null;
        #endregion
        #region 属性
        /// <summary>
        /// Set this before showing the dialog to preselect earlier conditions, and read it after
        /// OK.
        /// </summary>
        public DataSet ReturnValue
        {
            get { return _ReturnValue; }
            set { _ReturnValue = value; }
        }
        private System.ComponentModel.IContainer components = null;

        #endregion
        #region 构造

        public SelectVIP()
        {
            InitializeComponent();
        }

        #endregion
        #region 事件
        /// <summary>
        /// InitData must run first, because selections can only be applied once the controls have
        /// their data sources.
        /// </summary>
        private void SelectVIP_Load(object sender, System.EventArgs e)
        {
            this.InitData();
            this.SetData();
        }
        #region InitData 加载数据

        private void InitData()
        {
            ///VIP等级
            this.bcmVipGrade.NewMultiFrom();
            //性别
            this.bcmSex.NewMultiFrom();

            ///VIP级别
            DataTable dtVipGrade = Torvoza.Fgs.Agent.Generic.GetTableData("VipGrade");

            // Keeps only the code and name columns, in that order, so the picker shows just these
            // two under the captions below.
            dtVipGrade = dtVipGrade.DefaultView.ToTable(false, new string[] { "VipGrade", "VipGradeName" });
            Dictionary<string, string> dictVipGrade = new Dictionary<string, string>();
            dictVipGrade["VipGrade"] = "VIP等级";
            dictVipGrade["VipGradeName"] = "等级名称";


            this.bcmVipGrade.SelectProperties.DataSourceCaptions = dictVipGrade;
            this.bcmVipGrade.SelectProperties.DataSource = dtVipGrade;


            ///性别
            this.InitMutiSelectControl(this.bcmSex, "Sex", LanguageManager.GetLanguage("", "", "性别"));

            /// VIP
            BusinessControlComm.InitVipMultiSelectControl(this.bmsVip,
       null, true, true);//设置过滤选项



        }

        /// <summary>
        /// 初始化多选控件
        /// </summary>
        /// <param name="crl">多选控件</param>
        /// <param name="type">Type表中的类型</param>
        /// <param name="caption">上面显示的标题</param>
        private void InitMutiSelectControl(ButtonEditCheckedMultiSelect crl, String type, String caption)
        {

            // The table name is "Dict" plus type and the column is type in brackets, so type "Sex"
            // reads column [Sex] from DictSex; the same name keys the caption.
            DataTable dtTemp = Torvoza.Fgs.Agent.Generic.SelectTableDataByID("Dict" + type, "[" + type + "]", "", "");

            Dictionary<string, string> dictTemp = new Dictionary<string, string>();
            dictTemp[type] = caption;
            crl.SelectProperties.DataSourceCaptions = dictTemp;
            crl.SelectProperties.DataSource = dtTemp;

        }

        #endregion

        #region 保存数据
        private void btnOk_Click(object sender, EventArgs e)
        {
            GetData();
            // Reads the selection again from the control, so the check sees what is on screen now.
            DataTable dtVip = bmsVip.SelectProperties.GetSelectedDataTable(true);

            // Each non-empty condition adds one table, so a chosen VIP plus two or more tables
            // means a grade or sex was also chosen. The dialog then stays open, but ReturnValue
            // has already been replaced.
            if (dtVip.IsHasRow() && _ReturnValue.Tables.Count >= 2)
            {
                Utility.ShowMessage("VIP不能和其他条件同时存在");
                return;
            }
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // InitializeComponent also gives this button DialogResult.Cancel, and ReturnValue is
            // left as it was because GetData is not called.
            this.Close();
        }


        /// <summary>
        /// 组合查询条件
        /// </summary>
        private void GetData()
        {
            // Starts from a new DataSet so conditions from an earlier call do not linger; an empty
            // selection adds no table.
            _ReturnValue = new DataSet();

            ///VIP级别
            DataTable dtVipGradeSelected = this.bcmVipGrade.SelectProperties.GetSelectedDataTable(true);
            if (IsHaveData(dtVipGradeSelected))
            {
                dtVipGradeSelected.TableName = "VipGrade";
                // Adds a copy, so the returned table is separate from the one the control handed
                // back.
                this._ReturnValue.Tables.Add(dtVipGradeSelected.Copy());

            }

            ///性别
            DataTable dtSexSelected = this.bcmSex.SelectProperties.GetSelectedDataTable(true);
            if (IsHaveData(dtSexSelected))
            {
                dtSexSelected.TableName = "Sex";
                this._ReturnValue.Tables.Add(dtSexSelected.Copy());

            }
            /// VIP
            DataTable dtVipSelected = this.bmsVip.SelectProperties.GetSelectedDataTable(true);
            if (IsHaveData(dtVipSelected))
            {
                dtVipSelected.TableName = "Vip";
                this._ReturnValue.Tables.Add(dtVipSelected.Copy());

            }


        }

        #endregion
        #endregion
        #region 方法
        private bool IsHaveData(ButtonEditDorvitec bte)
        {
            // Text made only of whitespace counts as empty.
            return !String.IsNullOrEmpty(bte.Text.Trim());
        }
        private bool IsHaveData(DataTable dt)
        {
            // Null tables and zero-row tables both count as no selection.
            if (dt != null)
            {
                if (dt.Rows.Count > 0)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// 所有数据的显示赋值
        /// </summary>
        private void SetData()
        {
            // Null when the caller set no earlier conditions; the pickers are then left empty.
            if (this._ReturnValue == null)
            {
                return;
            }
            ///VIP 等级赋值
            if (this._ReturnValue.Tables.Contains("VipGrade"))
            {
                this.bcmVipGrade.SelectProperties.SetSelectData(this._ReturnValue.Tables["VipGrade"], "VipGrade");
                this.bcmVipGrade.ResetDisplayText();
            }

            ///性别 赋值
            if (this._ReturnValue.Tables.Contains("Sex"))
            {
                this.bcmSex.SelectProperties.SetSelectData(this._ReturnValue.Tables["Sex"], "Sex");
                this.bcmSex.ResetDisplayText();

            }

            /// VIP 赋值
            if (this._ReturnValue.Tables.Contains("Vip"))
            {
                // Works on a copy with its changes accepted, so the stored table is not altered
                // and every row is in the Unchanged state.
                DataTable dtVip = this._ReturnValue.Tables["Vip"].Copy();
                dtVip.AcceptChanges();
                dtVip.Columns["VIP"].ColumnName = "VIP";
                dtVip.PrimaryKey = new DataColumn[] { dtVip.Columns[0] };

                // When the VIP picker has no data source yet, the saved table is passed to the
                // first filter control before the selection is set.
                if (this.bmsVip.SelectProperties.DataSource == null)
                {
                    // The first filter control must be a DorvitecControl wrapping a
                    // VipSelectFilter, or these casts throw InvalidCastException.
                    DorvitecControl rController = (DorvitecControl)this.bmsVip.FormMultiSelect.FilterProperties.AlFilterControls[0];
                    VipSelectFilter vFilter = (VipSelectFilter)rController.Control;
                    vFilter.CreateEmptyDataSource(dtVip);
                }
                // Selection is matched on the "VIP" column.
                this.bmsVip.SelectProperties.SetSelectData(dtVip, "VIP");
                this.bmsVip.ResetDisplayText();
            }
        }

        #endregion


        #region 指定控件属性显示
        /// <summary>
        /// Releases the designer container only on explicit disposal, then lets the base form
        /// dispose its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Lays out three pickers with labels and the OK and Cancel buttons anchored bottom right,
        /// and wires Load and the two button clicks.
        /// </summary>
        private void InitializeComponent()
        {
            this.bcmVipGrade = new Torvoza.Controls.ButtonEditCheckedMultiSelect();
            this.labelDorvitec2 = new LabelDorvitec();
            this.bcmSex = new Torvoza.Controls.ButtonEditCheckedMultiSelect();
            this.labelDorvitec1 = new LabelDorvitec();
            this.bmsVip = new Torvoza.Controls.ButtonEditMultiSelect();
            this.labelDorvitec3 = new LabelDorvitec();
            this.btnOk = new SimpleButton();
            this.btnCancel = new SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.bcmVipGrade.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bcmSex.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bmsVip.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // bcmVipGrade
            // 
            this.bcmVipGrade.Caption = "";
            this.bcmVipGrade.EnterMoveNextControl = true;
            this.bcmVipGrade.Location = new System.Drawing.Point(85, 23);
            this.bcmVipGrade.Name = "bcmVipGrade";
            this.bcmVipGrade.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.bcmVipGrade.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.bcmVipGrade.Size = new System.Drawing.Size(231, 21);
            this.bcmVipGrade.TabIndex = 12;
            // 
            // labelDorvitec2
            // 
            this.labelDorvitec2.AutoSize = true;
            this.labelDorvitec2.BackColor = System.Drawing.Color.Transparent;
            this.labelDorvitec2.Location = new System.Drawing.Point(25, 26);
            this.labelDorvitec2.Name = "labelDorvitec2";
            this.labelDorvitec2.Size = new System.Drawing.Size(54, 14);
            this.labelDorvitec2.TabIndex = 13;
            this.labelDorvitec2.Text = "VIP等级:";
            // 
            // bcmSex
            // 
            this.bcmSex.Caption = "";
            this.bcmSex.EnterMoveNextControl = true;
            this.bcmSex.Location = new System.Drawing.Point(85, 59);
            this.bcmSex.Name = "bcmSex";
            this.bcmSex.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.bcmSex.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.bcmSex.Size = new System.Drawing.Size(231, 21);
            this.bcmSex.TabIndex = 30;
            // 
            // labelDorvitec1
            // 
            this.labelDorvitec1.AutoSize = true;
            this.labelDorvitec1.BackColor = System.Drawing.Color.Transparent;
            this.labelDorvitec1.Location = new System.Drawing.Point(44, 62);
            this.labelDorvitec1.Name = "labelDorvitec1";
            this.labelDorvitec1.Size = new System.Drawing.Size(35, 14);
            this.labelDorvitec1.TabIndex = 13;
            this.labelDorvitec1.Text = "性别:";
            // 
            // bmsVip
            // 
            this.bmsVip.Caption = "多选控件";
            this.bmsVip.EnterMoveNextControl = true;
            this.bmsVip.Location = new System.Drawing.Point(85, 97);
            this.bmsVip.Name = "bmsVip";
            this.bmsVip.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.bmsVip.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.bmsVip.Size = new System.Drawing.Size(231, 21);
            this.bmsVip.TabIndex = 69;
            // 
            // labelDorvitec3
            // 
            this.labelDorvitec3.AutoSize = true;
            this.labelDorvitec3.BackColor = System.Drawing.Color.Transparent;
            this.labelDorvitec3.Location = new System.Drawing.Point(49, 99);
            this.labelDorvitec3.Name = "labelDorvitec3";
            this.labelDorvitec3.Size = new System.Drawing.Size(30, 14);
            this.labelDorvitec3.TabIndex = 13;
            this.labelDorvitec3.Text = "VIP:";
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Location = new System.Drawing.Point(189, 148);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(73, 30);
            this.btnOk.TabIndex = 70;
            this.btnOk.Text = "确定(&O)";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(268, 148);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(73, 30);
            this.btnCancel.TabIndex = 71;
            this.btnCancel.Text = "取消(&C)";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // SelectVIP
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(354, 190);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.bmsVip);
            this.Controls.Add(this.bcmSex);
            this.Controls.Add(this.labelDorvitec3);
            this.Controls.Add(this.labelDorvitec1);
            this.Controls.Add(this.labelDorvitec2);
            this.Controls.Add(this.bcmVipGrade);
            this.Name = "SelectVIP";
            this.Text = "选择VIP条件";
            this.Load += new System.EventHandler(this.SelectVIP_Load);
            ((System.ComponentModel.ISupportInitialize)(this.bcmVipGrade.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bcmSex.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bmsVip.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }

}
