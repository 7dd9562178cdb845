namespace RentaNor
{
    public partial class ShowDataControl : Dorvitec.Windows.UserControlDorvitec
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public ShowDataControl()
        {
            InitializeComponent();
           
        }
        public void Reset()
        {
            lblOperator.Text = "";
            lblInput_Date.Text = "";
            lblModifyOperator.Text = "";
            lblModifyDate.Text = "";
            lblPostUser.Text = "";
            lblPostDate.Text = "";
            lblCancelOperator.Text = "";
            lblCancelDate.Text = "";  
        
        }

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.lblPercent = new DevExpress.XtraEditors.LabelControl();
            this.lblOperator = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.lblInput_Date = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.lblModifyOperator = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.lblModifyDate = new DevExpress.XtraEditors.LabelControl();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.lblPostUser = new DevExpress.XtraEditors.LabelControl();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.lblPostDate = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.lblCancelDate = new DevExpress.XtraEditors.LabelControl();
            this.lblCancelOperator = new DevExpress.XtraEditors.LabelControl();
            this.SuspendLayout();
            // 
            // lblPercent
            // 
            this.lblPercent.Appearance.ForeColor = System.Drawing.Color.Blue;
            this.lblPercent.Location = new System.Drawing.Point(3, 3);
            this.lblPercent.Name = "lblPercent";
            this.lblPercent.Size = new System.Drawing.Size(48, 14);
            this.lblPercent.TabIndex = 79;
            this.lblPercent.Text = "制单人：";
            // 
            // lblOperator
            // 
            this.lblOperator.Appearance.ForeColor = System.Drawing.Color.Blue;
            this.lblOperator.Location = new System.Drawing.Point(46, 3);
            this.lblOperator.Name = "lblOperator";
            this.lblOperator.Size = new System.Drawing.Size(48, 14);
            this.lblOperator.TabIndex = 79;
            this.lblOperator.Text = "制单人：";
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.ForeColor = System.Drawing.Color.Blue;
            this.labelControl2.Location = new System.Drawing.Point(171, 3);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(60, 14);
            this.labelControl2.TabIndex = 79;
            this.labelControl2.Text = "制单日期：";
            // 
            // lblInput_Date
            // 
            this.lblInput_Date.Appearance.ForeColor = System.Drawing.Color.Blue;
            this.lblInput_Date.Location = new System.Drawing.Point(225, 3);
            this.lblInput_Date.Name = "lblInput_Date";
            this.lblInput_Date.Size = new System.Drawing.Size(60, 14);
            this.lblInput_Date.TabIndex = 79;
            this.lblInput_Date.Text = "制单日期：";
            // 
            // labelControl4
            // 
            this.labelControl4.Appearance.ForeColor = System.Drawing.Color.Blue;
            this.labelControl4.Location = new System.Drawing.Point(304, 3);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(48, 14);
            this.labelControl4.TabIndex = 79;
            this.labelControl4.Text = "修改人：";
            // 
            // lblModifyOperator
            // 
            this.lblModifyOperator.Appearance.ForeColor = System.Drawing.Color.Blue;
            this.lblModifyOperator.Location = new System.Drawing.Point(347, 3);
            this.lblModifyOperator.Name = "lblModifyOperator";
            this.lblModifyOperator.Size = new System.Drawing.Size(48, 14);
            this.lblModifyOperator.TabIndex = 79;
            this.lblModifyOperator.Text = "修改人：";
            // 
            // labelControl6
            // 
            this.labelControl6.Appearance.ForeColor = System.Drawing.Color.Blue;
            this.labelControl6.Location = new System.Drawing.Point(489, 3);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(60, 14);
            this.labelControl6.TabIndex = 79;
            this.labelControl6.Text = "修改日期：";
            // 
            // lblModifyDate
            // 
            this.lblModifyDate.Appearance.ForeColor = System.Drawing.Color.Blue;
            this.lblModifyDate.Location = new System.Drawing.Point(543, 3);
            this.lblModifyDate.Name = "lblModifyDate";
            this.lblModifyDate.Size = new System.Drawing.Size(60, 14);
            this.lblModifyDate.TabIndex = 79;
            this.lblModifyDate.Text = "修改日期：";
            // 
            // labelControl8
            // 
            this.labelControl8.Appearance.ForeColor = System.Drawing.Color.Blue;
            this.labelControl8.Location = new System.Drawing.Point(3, 20);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(48, 14);
            this.labelControl8.TabIndex = 79;
            this.labelControl8.Text = "审核人：";
            // 
            // lblPostUser
            // 
            this.lblPostUser.Appearance.ForeColor = System.Drawing.Color.Blue;
            this.lblPostUser.Location = new System.Drawing.Point(46, 20);
            this.lblPostUser.Name = "lblPostUser";
            this.lblPostUser.Size = new System.Drawing.Size(48, 14);
            this.lblPostUser.TabIndex = 79;
            this.lblPostUser.Text = "审核人：";
            // 
            // labelControl10
            // 
            this.labelControl10.Appearance.ForeColor = System.Drawing.Color.Blue;
            this.labelControl10.Location = new System.Drawing.Point(171, 20);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(60, 14);
            this.labelControl10.TabIndex = 79;
            this.labelControl10.Text = "审核日期：";
            // 
            // lblPostDate
            // 
            this.lblPostDate.Appearance.ForeColor = System.Drawing.Color.Blue;
            this.lblPostDate.Location = new System.Drawing.Point(225, 20);
            this.lblPostDate.Name = "lblPostDate";
            this.lblPostDate.Size = new System.Drawing.Size(60, 14);
            this.lblPostDate.TabIndex = 79;
            this.lblPostDate.Text = "审核日期：";
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.ForeColor = System.Drawing.Color.Blue;
            this.labelControl1.Location = new System.Drawing.Point(304, 20);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(48, 14);
            this.labelControl1.TabIndex = 79;
            this.labelControl1.Text = "取消人：";
            // 
            // labelControl5
            // 
            this.labelControl5.Appearance.ForeColor = System.Drawing.Color.Blue;
            this.labelControl5.Location = new System.Drawing.Point(489, 20);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(60, 14);
            this.labelControl5.TabIndex = 79;
            this.labelControl5.Text = "取消日期：";
            // 
            // lblCancelDate
            // 
            this.lblCancelDate.Appearance.ForeColor = System.Drawing.Color.Blue;
            this.lblCancelDate.Location = new System.Drawing.Point(543, 20);
            this.lblCancelDate.Name = "lblCancelDate";
            this.lblCancelDate.Size = new System.Drawing.Size(60, 14);
            this.lblCancelDate.TabIndex = 79;
            this.lblCancelDate.Text = "取消日期：";
            // 
            // lblCancelOperator
            // 
            this.lblCancelOperator.Appearance.ForeColor = System.Drawing.Color.Blue;
            this.lblCancelOperator.Location = new System.Drawing.Point(347, 20);
            this.lblCancelOperator.Name = "lblCancelOperator";
            this.lblCancelOperator.Size = new System.Drawing.Size(48, 14);
            this.lblCancelOperator.TabIndex = 79;
            this.lblCancelOperator.Text = "取消人：";
            // 
            // ShowDataControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblCancelDate);
            this.Controls.Add(this.labelControl5);
            this.Controls.Add(this.lblModifyDate);
            this.Controls.Add(this.labelControl6);
            this.Controls.Add(this.lblCancelOperator);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.lblModifyOperator);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.lblPostDate);
            this.Controls.Add(this.labelControl10);
            this.Controls.Add(this.lblInput_Date);
            this.Controls.Add(this.lblPostUser);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.labelControl8);
            this.Controls.Add(this.lblOperator);
            this.Controls.Add(this.lblPercent);
            this.Name = "ShowDataControl";
            this.Size = new System.Drawing.Size(632, 38);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion


        private DevExpress.XtraEditors.LabelControl lblPercent;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        public DevExpress.XtraEditors.LabelControl lblOperator;
        public DevExpress.XtraEditors.LabelControl lblInput_Date;
        public DevExpress.XtraEditors.LabelControl lblModifyOperator;
        public DevExpress.XtraEditors.LabelControl lblModifyDate;
        public DevExpress.XtraEditors.LabelControl lblPostUser;
        public DevExpress.XtraEditors.LabelControl lblPostDate;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        public DevExpress.XtraEditors.LabelControl lblCancelDate;
        public DevExpress.XtraEditors.LabelControl lblCancelOperator;

    }
}
