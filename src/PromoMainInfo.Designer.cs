namespace RentaNor
{
    partial class PromoMainInfo
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.lblSPromoID = new Dorvitec.Windows.LabelDorvitec();
            this.txtSPromoID = new Dorvitec.Windows.TextBoxDorvitec();
            this.lblManual_ID = new Dorvitec.Windows.LabelDorvitec();
            this.txtManual_ID = new Dorvitec.Windows.TextBoxDorvitec();
            this.lblSPromoExTypeID = new Dorvitec.Windows.LabelDorvitec();
            this.txtSPromoExTypeID = new Dorvitec.Windows.TextBoxDorvitec();
            this.lblSPromo_Date = new Dorvitec.Windows.LabelDorvitec();
            this.dteSPromo_Date = new Dorvitec.Windows.DateEditDorvitec();
            this.lblTakeEffectDate = new Dorvitec.Windows.LabelDorvitec();
            this.dteTakeEffectDate = new Dorvitec.Windows.DateEditDorvitec();
            this.lblLapseDate = new Dorvitec.Windows.LabelDorvitec();
            this.dteLapseDate = new Dorvitec.Windows.DateEditDorvitec();
            this.lblPriority = new Dorvitec.Windows.LabelDorvitec();
            this.txtPriority = new Dorvitec.Windows.TextBoxDorvitec();
            this.lblBalanceDiscount = new Dorvitec.Windows.LabelDorvitec();
            this.txtBalanceDiscount = new Dorvitec.Windows.TextBoxDorvitec();
            this.lblDescription = new Dorvitec.Windows.LabelDorvitec();
            this.txtDescription = new Dorvitec.Windows.TextBoxDorvitec();
            this.lblRemark = new Dorvitec.Windows.LabelDorvitec();
            this.txtRemark = new Dorvitec.Windows.TextBoxDorvitec();
            this.lblSpDateType = new Dorvitec.Windows.LabelDorvitec();
            this.rgSpDateType = new DevExpress.XtraEditors.RadioGroup();
            this.lblYear = new Dorvitec.Windows.LabelDorvitec();
            this.bteYear = new Dorvitec.Windows.ButtonEditDorvitec();
            this.lblMonth = new Dorvitec.Windows.LabelDorvitec();
            this.bteMonth = new Dorvitec.Windows.ButtonEditDorvitec();
            this.lblDay = new Dorvitec.Windows.LabelDorvitec();
            this.bteDay = new Dorvitec.Windows.ButtonEditDorvitec();
            this.lblWeek = new Dorvitec.Windows.LabelDorvitec();
            this.bteWeek = new Dorvitec.Windows.ButtonEditDorvitec();
            this.lblTime = new Dorvitec.Windows.LabelDorvitec();
            this.txtTime = new Dorvitec.Windows.TextBoxDorvitec();
            this.chkExclusive = new Dorvitec.Windows.CheckBoxDorvitec();
            ((System.ComponentModel.ISupportInitialize)(this.txtSPromoID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtManual_ID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSPromoExTypeID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteSPromo_Date.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteTakeEffectDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteLapseDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPriority.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBalanceDiscount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRemark.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgSpDateType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bteYear.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bteMonth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bteDay.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bteWeek.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkExclusive.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lblSPromoID
            // 
            this.lblSPromoID.Location = new System.Drawing.Point(4, 11);
            this.lblSPromoID.Name = "lblSPromoID";
            this.lblSPromoID.Size = new System.Drawing.Size(60, 14);
            this.lblSPromoID.TabIndex = 0;
            this.lblSPromoID.Text = "促销单号";
            this.lblSPromoID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtSPromoID
            // 
            this.txtSPromoID.EnterMoveNextControl = true;
            this.txtSPromoID.Location = new System.Drawing.Point(66, 8);
            this.txtSPromoID.Name = "txtSPromoID";
            this.txtSPromoID.Properties.ReadOnly = true;
            this.txtSPromoID.Size = new System.Drawing.Size(130, 20);
            this.txtSPromoID.TabIndex = 1;
            // 
            // lblManual_ID
            // 
            this.lblManual_ID.Location = new System.Drawing.Point(206, 11);
            this.lblManual_ID.Name = "lblManual_ID";
            this.lblManual_ID.Size = new System.Drawing.Size(60, 14);
            this.lblManual_ID.TabIndex = 2;
            this.lblManual_ID.Text = "手工单号";
            this.lblManual_ID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtManual_ID
            // 
            this.txtManual_ID.EnterMoveNextControl = true;
            this.txtManual_ID.Location = new System.Drawing.Point(268, 8);
            this.txtManual_ID.Name = "txtManual_ID";
            this.txtManual_ID.Size = new System.Drawing.Size(130, 20);
            this.txtManual_ID.TabIndex = 3;
            // 
            // lblSPromoExTypeID
            // 
            this.lblSPromoExTypeID.Location = new System.Drawing.Point(408, 11);
            this.lblSPromoExTypeID.Name = "lblSPromoExTypeID";
            this.lblSPromoExTypeID.Size = new System.Drawing.Size(60, 14);
            this.lblSPromoExTypeID.TabIndex = 4;
            this.lblSPromoExTypeID.Text = "促销类型";
            this.lblSPromoExTypeID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtSPromoExTypeID
            // 
            this.txtSPromoExTypeID.EnterMoveNextControl = true;
            this.txtSPromoExTypeID.Location = new System.Drawing.Point(470, 8);
            this.txtSPromoExTypeID.Name = "txtSPromoExTypeID";
            this.txtSPromoExTypeID.Properties.ReadOnly = true;
            this.txtSPromoExTypeID.Size = new System.Drawing.Size(140, 20);
            this.txtSPromoExTypeID.TabIndex = 5;
            // 
            // lblSPromo_Date
            // 
            this.lblSPromo_Date.Location = new System.Drawing.Point(4, 37);
            this.lblSPromo_Date.Name = "lblSPromo_Date";
            this.lblSPromo_Date.Size = new System.Drawing.Size(60, 14);
            this.lblSPromo_Date.TabIndex = 6;
            this.lblSPromo_Date.Text = "单据日期";
            this.lblSPromo_Date.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dteSPromo_Date
            // 
            this.dteSPromo_Date.Location = new System.Drawing.Point(66, 34);
            this.dteSPromo_Date.Name = "dteSPromo_Date";
            this.dteSPromo_Date.Size = new System.Drawing.Size(130, 20);
            this.dteSPromo_Date.TabIndex = 7;
            // 
            // lblTakeEffectDate
            // 
            this.lblTakeEffectDate.Location = new System.Drawing.Point(206, 37);
            this.lblTakeEffectDate.Name = "lblTakeEffectDate";
            this.lblTakeEffectDate.Size = new System.Drawing.Size(60, 14);
            this.lblTakeEffectDate.TabIndex = 8;
            this.lblTakeEffectDate.Text = "生效日期";
            this.lblTakeEffectDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dteTakeEffectDate
            // 
            this.dteTakeEffectDate.Location = new System.Drawing.Point(268, 34);
            this.dteTakeEffectDate.Name = "dteTakeEffectDate";
            this.dteTakeEffectDate.Size = new System.Drawing.Size(130, 20);
            this.dteTakeEffectDate.TabIndex = 9;
            // 
            // lblLapseDate
            // 
            this.lblLapseDate.Location = new System.Drawing.Point(408, 37);
            this.lblLapseDate.Name = "lblLapseDate";
            this.lblLapseDate.Size = new System.Drawing.Size(60, 14);
            this.lblLapseDate.TabIndex = 10;
            this.lblLapseDate.Text = "失效日期";
            this.lblLapseDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dteLapseDate
            // 
            this.dteLapseDate.Location = new System.Drawing.Point(470, 34);
            this.dteLapseDate.Name = "dteLapseDate";
            this.dteLapseDate.Size = new System.Drawing.Size(140, 20);
            this.dteLapseDate.TabIndex = 11;
            // 
            // lblPriority
            // 
            this.lblPriority.Location = new System.Drawing.Point(4, 63);
            this.lblPriority.Name = "lblPriority";
            this.lblPriority.Size = new System.Drawing.Size(60, 14);
            this.lblPriority.TabIndex = 12;
            this.lblPriority.Text = "优先级";
            this.lblPriority.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtPriority
            // 
            this.txtPriority.EnterMoveNextControl = true;
            this.txtPriority.Location = new System.Drawing.Point(66, 60);
            this.txtPriority.Name = "txtPriority";
            this.txtPriority.Size = new System.Drawing.Size(130, 20);
            this.txtPriority.TabIndex = 13;
            // 
            // lblBalanceDiscount
            // 
            this.lblBalanceDiscount.Location = new System.Drawing.Point(206, 63);
            this.lblBalanceDiscount.Name = "lblBalanceDiscount";
            this.lblBalanceDiscount.Size = new System.Drawing.Size(60, 14);
            this.lblBalanceDiscount.TabIndex = 14;
            this.lblBalanceDiscount.Text = "商场额折扣";
            this.lblBalanceDiscount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtBalanceDiscount
            // 
            this.txtBalanceDiscount.EnterMoveNextControl = true;
            this.txtBalanceDiscount.Location = new System.Drawing.Point(268, 60);
            this.txtBalanceDiscount.Name = "txtBalanceDiscount";
            this.txtBalanceDiscount.Size = new System.Drawing.Size(130, 20);
            this.txtBalanceDiscount.TabIndex = 15;
            // 
            // lblDescription
            // 
            this.lblDescription.Location = new System.Drawing.Point(4, 89);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(60, 14);
            this.lblDescription.TabIndex = 16;
            this.lblDescription.Text = "促销描述";
            this.lblDescription.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtDescription
            // 
            this.txtDescription.EnterMoveNextControl = true;
            this.txtDescription.Location = new System.Drawing.Point(66, 86);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(544, 20);
            this.txtDescription.TabIndex = 17;
            // 
            // lblRemark
            // 
            this.lblRemark.Location = new System.Drawing.Point(4, 115);
            this.lblRemark.Name = "lblRemark";
            this.lblRemark.Size = new System.Drawing.Size(60, 14);
            this.lblRemark.TabIndex = 18;
            this.lblRemark.Text = "备注";
            this.lblRemark.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtRemark
            // 
            this.txtRemark.EnterMoveNextControl = true;
            this.txtRemark.Location = new System.Drawing.Point(66, 112);
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new System.Drawing.Size(544, 20);
            this.txtRemark.TabIndex = 19;
            // 
            // lblSpDateType
            // 
            this.lblSpDateType.Location = new System.Drawing.Point(4, 141);
            this.lblSpDateType.Name = "lblSpDateType";
            this.lblSpDateType.Size = new System.Drawing.Size(60, 14);
            this.lblSpDateType.TabIndex = 20;
            this.lblSpDateType.Text = "日期方式";
            this.lblSpDateType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // rgSpDateType
            // 
            this.rgSpDateType.Location = new System.Drawing.Point(66, 138);
            this.rgSpDateType.Name = "rgSpDateType";
            this.rgSpDateType.Properties.Columns = 2;
            this.rgSpDateType.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "按日期范围"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(2, "按指定年月日")});
            this.rgSpDateType.Size = new System.Drawing.Size(332, 22);
            this.rgSpDateType.TabIndex = 21;
            // 
            // lblYear
            // 
            this.lblYear.Location = new System.Drawing.Point(4, 167);
            this.lblYear.Name = "lblYear";
            this.lblYear.Size = new System.Drawing.Size(60, 14);
            this.lblYear.TabIndex = 22;
            this.lblYear.Text = "年份";
            this.lblYear.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // bteYear
            // 
            this.bteYear.Location = new System.Drawing.Point(66, 164);
            this.bteYear.Name = "bteYear";
            this.bteYear.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis)});
            this.bteYear.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.bteYear.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.bteYear_ButtonClick);
            this.bteYear.Size = new System.Drawing.Size(130, 20);
            this.bteYear.TabIndex = 23;
            // 
            // lblMonth
            // 
            this.lblMonth.Location = new System.Drawing.Point(206, 167);
            this.lblMonth.Name = "lblMonth";
            this.lblMonth.Size = new System.Drawing.Size(60, 14);
            this.lblMonth.TabIndex = 24;
            this.lblMonth.Text = "月份";
            this.lblMonth.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // bteMonth
            // 
            this.bteMonth.Location = new System.Drawing.Point(268, 164);
            this.bteMonth.Name = "bteMonth";
            this.bteMonth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis)});
            this.bteMonth.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.bteMonth.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.bteMonth_ButtonClick);
            this.bteMonth.Size = new System.Drawing.Size(130, 20);
            this.bteMonth.TabIndex = 25;
            // 
            // lblDay
            // 
            this.lblDay.Location = new System.Drawing.Point(408, 167);
            this.lblDay.Name = "lblDay";
            this.lblDay.Size = new System.Drawing.Size(60, 14);
            this.lblDay.TabIndex = 26;
            this.lblDay.Text = "日期";
            this.lblDay.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // bteDay
            // 
            this.bteDay.Location = new System.Drawing.Point(470, 164);
            this.bteDay.Name = "bteDay";
            this.bteDay.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis)});
            this.bteDay.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.bteDay.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.bteDay_ButtonClick);
            this.bteDay.Size = new System.Drawing.Size(140, 20);
            this.bteDay.TabIndex = 27;
            // 
            // lblWeek
            // 
            this.lblWeek.Location = new System.Drawing.Point(4, 193);
            this.lblWeek.Name = "lblWeek";
            this.lblWeek.Size = new System.Drawing.Size(60, 14);
            this.lblWeek.TabIndex = 28;
            this.lblWeek.Text = "星期";
            this.lblWeek.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // bteWeek
            // 
            this.bteWeek.Location = new System.Drawing.Point(66, 190);
            this.bteWeek.Name = "bteWeek";
            this.bteWeek.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis)});
            this.bteWeek.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.bteWeek.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.bteWeek_ButtonClick);
            this.bteWeek.Size = new System.Drawing.Size(130, 20);
            this.bteWeek.TabIndex = 29;
            // 
            // lblTime
            // 
            this.lblTime.Location = new System.Drawing.Point(206, 193);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(60, 14);
            this.lblTime.TabIndex = 30;
            this.lblTime.Text = "时段";
            this.lblTime.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtTime
            // 
            this.txtTime.EnterMoveNextControl = true;
            this.txtTime.Location = new System.Drawing.Point(268, 190);
            this.txtTime.Name = "txtTime";
            this.txtTime.TextChanged += new System.EventHandler(this.txtTime_TextChanged);
            this.txtTime.Size = new System.Drawing.Size(342, 20);
            this.txtTime.TabIndex = 31;
            // 
            // chkExclusive
            // 
            this.chkExclusive.Location = new System.Drawing.Point(470, 60);
            this.chkExclusive.Name = "chkExclusive";
            this.chkExclusive.Properties.Caption = "排他";
            this.chkExclusive.Size = new System.Drawing.Size(140, 19);
            this.chkExclusive.TabIndex = 32;
            // 
            // PromoMainInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblSPromoID);
            this.Controls.Add(this.txtSPromoID);
            this.Controls.Add(this.lblManual_ID);
            this.Controls.Add(this.txtManual_ID);
            this.Controls.Add(this.lblSPromoExTypeID);
            this.Controls.Add(this.txtSPromoExTypeID);
            this.Controls.Add(this.lblSPromo_Date);
            this.Controls.Add(this.dteSPromo_Date);
            this.Controls.Add(this.lblTakeEffectDate);
            this.Controls.Add(this.dteTakeEffectDate);
            this.Controls.Add(this.lblLapseDate);
            this.Controls.Add(this.dteLapseDate);
            this.Controls.Add(this.lblPriority);
            this.Controls.Add(this.txtPriority);
            this.Controls.Add(this.lblBalanceDiscount);
            this.Controls.Add(this.txtBalanceDiscount);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.txtDescription);
            this.Controls.Add(this.lblRemark);
            this.Controls.Add(this.txtRemark);
            this.Controls.Add(this.lblSpDateType);
            this.Controls.Add(this.rgSpDateType);
            this.Controls.Add(this.lblYear);
            this.Controls.Add(this.bteYear);
            this.Controls.Add(this.lblMonth);
            this.Controls.Add(this.bteMonth);
            this.Controls.Add(this.lblDay);
            this.Controls.Add(this.bteDay);
            this.Controls.Add(this.lblWeek);
            this.Controls.Add(this.bteWeek);
            this.Controls.Add(this.lblTime);
            this.Controls.Add(this.txtTime);
            this.Controls.Add(this.chkExclusive);
            this.Name = "PromoMainInfo";
            this.Size = new System.Drawing.Size(621, 230);
            ((System.ComponentModel.ISupportInitialize)(this.txtSPromoID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtManual_ID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSPromoExTypeID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteSPromo_Date.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteTakeEffectDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteLapseDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPriority.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBalanceDiscount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRemark.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgSpDateType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bteYear.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bteMonth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bteDay.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bteWeek.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkExclusive.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Dorvitec.Windows.LabelDorvitec lblSPromoID;
        private Dorvitec.Windows.TextBoxDorvitec txtSPromoID;
        private Dorvitec.Windows.LabelDorvitec lblManual_ID;
        private Dorvitec.Windows.TextBoxDorvitec txtManual_ID;
        private Dorvitec.Windows.LabelDorvitec lblSPromoExTypeID;
        private Dorvitec.Windows.TextBoxDorvitec txtSPromoExTypeID;
        private Dorvitec.Windows.LabelDorvitec lblSPromo_Date;
        private Dorvitec.Windows.DateEditDorvitec dteSPromo_Date;
        private Dorvitec.Windows.LabelDorvitec lblTakeEffectDate;
        private Dorvitec.Windows.DateEditDorvitec dteTakeEffectDate;
        private Dorvitec.Windows.LabelDorvitec lblLapseDate;
        private Dorvitec.Windows.DateEditDorvitec dteLapseDate;
        private Dorvitec.Windows.LabelDorvitec lblPriority;
        private Dorvitec.Windows.TextBoxDorvitec txtPriority;
        private Dorvitec.Windows.LabelDorvitec lblBalanceDiscount;
        private Dorvitec.Windows.TextBoxDorvitec txtBalanceDiscount;
        private Dorvitec.Windows.LabelDorvitec lblDescription;
        private Dorvitec.Windows.TextBoxDorvitec txtDescription;
        private Dorvitec.Windows.LabelDorvitec lblRemark;
        private Dorvitec.Windows.TextBoxDorvitec txtRemark;
        private Dorvitec.Windows.LabelDorvitec lblSpDateType;
        private DevExpress.XtraEditors.RadioGroup rgSpDateType;
        private Dorvitec.Windows.LabelDorvitec lblYear;
        private Dorvitec.Windows.ButtonEditDorvitec bteYear;
        private Dorvitec.Windows.LabelDorvitec lblMonth;
        private Dorvitec.Windows.ButtonEditDorvitec bteMonth;
        private Dorvitec.Windows.LabelDorvitec lblDay;
        private Dorvitec.Windows.ButtonEditDorvitec bteDay;
        private Dorvitec.Windows.LabelDorvitec lblWeek;
        private Dorvitec.Windows.ButtonEditDorvitec bteWeek;
        private Dorvitec.Windows.LabelDorvitec lblTime;
        private Dorvitec.Windows.TextBoxDorvitec txtTime;
        private Dorvitec.Windows.CheckBoxDorvitec chkExclusive;
    }
}
