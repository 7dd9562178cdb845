using Windows = Dorvitec.Windows;
namespace RentaNor
{
    partial class FormPromotions19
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
            this.lblCustomer = new Dorvitec.Windows.LabelDorvitec();
            this.txtIsPostedTag = new Dorvitec.Windows.TextBoxDorvitec();
            this.promoMainInfo1 = new PromoMainInfo();
            this.gbxOptions = new Dorvitec.Windows.GroupBoxDorvitec();
            this.chkSuperposeDiscountTicket = new DevExpress.XtraEditors.CheckEdit();
            this.chkOverlayAll = new DevExpress.XtraEditors.CheckEdit();
            this.chkNotOverlayCalculate = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.txtBuyCount = new DevExpress.XtraEditors.TextEdit();
            this.txtBuyTimes = new DevExpress.XtraEditors.TextEdit();
            this.txtBirthRangeDay = new DevExpress.XtraEditors.TextEdit();
            this.rbBirthRangeDay = new System.Windows.Forms.RadioButton();
            this.rbBirthday = new System.Windows.Forms.RadioButton();
            this.rbBirthMonth = new System.Windows.Forms.RadioButton();
            this.tabControlDorvitec1 = new Dorvitec.Windows.TabControlDorvitec();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.promoCustomerCondition1 = new PromoCustomerCondition();
            this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.promoGoodsCondition1 = new PromoGoodsCondition();
            this.tabPromo = new DevExpress.XtraTab.XtraTabPage();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.dgPromo = new Dorvitec.Windows.DataGridViewDorvitec();
            this.gvPromo = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.label1 = new System.Windows.Forms.Label();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.rdoGroupType2 = new Dorvitec.Windows.RadioButtonDorvitec();
            this.rdoGroupType1 = new Dorvitec.Windows.RadioButtonDorvitec();
            this.xtraTabPage3 = new DevExpress.XtraTab.XtraTabPage();
            this.dgRepeat = new DevExpress.XtraGrid.GridControl();
            this.gvRepeat = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.btnRepeat = new DevExpress.XtraEditors.SimpleButton();
            this.txtIsCancelTag = new Dorvitec.Windows.TextBoxDorvitec();
            this.showDataControl1 = new ShowDataControl();
            ((System.ComponentModel.ISupportInitialize)(this.txtIsPostedTag.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbxOptions)).BeginInit();
            this.gbxOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkSuperposeDiscountTicket.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkOverlayAll.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkNotOverlayCalculate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBuyCount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBuyTimes.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBirthRangeDay.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControlDorvitec1)).BeginInit();
            this.tabControlDorvitec1.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            this.xtraTabPage2.SuspendLayout();
            this.tabPromo.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgPromo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPromo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.xtraTabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgRepeat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvRepeat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIsCancelTag.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lblCustomer
            // 
            this.lblCustomer.BackColor = System.Drawing.Color.Transparent;
            this.lblCustomer.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblCustomer.Font = new System.Drawing.Font("宋体", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCustomer.Location = new System.Drawing.Point(0, 0);
            this.lblCustomer.Name = "lblCustomer";
            this.lblCustomer.Size = new System.Drawing.Size(610, 20);
            this.lblCustomer.TabIndex = 5;
            this.lblCustomer.Text = "19 - 会员特殊政策";
            this.lblCustomer.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtIsPostedTag
            // 
            this.txtIsPostedTag.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtIsPostedTag.EditValue = "未审核";
            this.txtIsPostedTag.Enabled = false;
            this.txtIsPostedTag.Location = new System.Drawing.Point(523, 1);
            this.txtIsPostedTag.Name = "txtIsPostedTag";
            this.txtIsPostedTag.Properties.Appearance.BorderColor = System.Drawing.Color.Blue;
            this.txtIsPostedTag.Properties.Appearance.Font = new System.Drawing.Font("黑体", 12F);
            this.txtIsPostedTag.Properties.Appearance.ForeColor = System.Drawing.Color.Blue;
            this.txtIsPostedTag.Properties.Appearance.Options.UseBorderColor = true;
            this.txtIsPostedTag.Properties.Appearance.Options.UseFont = true;
            this.txtIsPostedTag.Properties.Appearance.Options.UseForeColor = true;
            this.txtIsPostedTag.Properties.Appearance.Options.UseTextOptions = true;
            this.txtIsPostedTag.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.txtIsPostedTag.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.txtIsPostedTag.Size = new System.Drawing.Size(63, 22);
            this.txtIsPostedTag.TabIndex = 72;
            // 
            // promoMainInfo1
            // 
            this.promoMainInfo1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.promoMainInfo1.BalanceDiscount = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.promoMainInfo1.DayDataSource = null;
            this.promoMainInfo1.Description = "";
            this.promoMainInfo1.Exclusive = false;
            this.promoMainInfo1.Language = "A";
            this.promoMainInfo1.LapseDate = new System.DateTime(((long)(0)));
            this.promoMainInfo1.Location = new System.Drawing.Point(0, 24);
            this.promoMainInfo1.Manual_ID = "";
            this.promoMainInfo1.MonthDataSource = null;
            this.promoMainInfo1.Name = "promoMainInfo1";
            this.promoMainInfo1.Priority = "";
            this.promoMainInfo1.Remark = "";
            this.promoMainInfo1.ReturnID = 0;
            this.promoMainInfo1.ReturnMessage = "没有数据";
            this.promoMainInfo1.Size = new System.Drawing.Size(609, 230);
            this.promoMainInfo1.SpDateType = 1;
            this.promoMainInfo1.SPromo_Date = new System.DateTime(((long)(0)));
            this.promoMainInfo1.SPromoExTypeID = "";
            this.promoMainInfo1.SPromoID = "";
            this.promoMainInfo1.TabIndex = 73;
            this.promoMainInfo1.TakeEffectDate = new System.DateTime(((long)(0)));
            this.promoMainInfo1.TimeDataSource = null;
            this.promoMainInfo1.WeekDataSource = null;
            this.promoMainInfo1.YearDataSource = null;
            // 
            // gbxOptions
            // 
            this.gbxOptions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gbxOptions.Controls.Add(this.chkSuperposeDiscountTicket);
            this.gbxOptions.Controls.Add(this.chkOverlayAll);
            this.gbxOptions.Controls.Add(this.chkNotOverlayCalculate);
            this.gbxOptions.Controls.Add(this.labelControl3);
            this.gbxOptions.Controls.Add(this.labelControl2);
            this.gbxOptions.Controls.Add(this.labelControl1);
            this.gbxOptions.Controls.Add(this.txtBuyCount);
            this.gbxOptions.Controls.Add(this.txtBuyTimes);
            this.gbxOptions.Controls.Add(this.txtBirthRangeDay);
            this.gbxOptions.Controls.Add(this.rbBirthRangeDay);
            this.gbxOptions.Controls.Add(this.rbBirthday);
            this.gbxOptions.Controls.Add(this.rbBirthMonth);
            this.gbxOptions.Location = new System.Drawing.Point(4, 258);
            this.gbxOptions.Name = "gbxOptions";
            this.gbxOptions.Size = new System.Drawing.Size(600, 79);
            this.gbxOptions.TabIndex = 74;
            this.gbxOptions.Text = "促销选项";
            // 
            // chkSuperposeDiscountTicket
            // 
            this.chkSuperposeDiscountTicket.Location = new System.Drawing.Point(186, 52);
            this.chkSuperposeDiscountTicket.Name = "chkSuperposeDiscountTicket";
            this.chkSuperposeDiscountTicket.Properties.Caption = "叠加电子扣卷";
            this.chkSuperposeDiscountTicket.Size = new System.Drawing.Size(96, 19);
            this.chkSuperposeDiscountTicket.TabIndex = 83;
            // 
            // chkOverlayAll
            // 
            this.chkOverlayAll.Location = new System.Drawing.Point(95, 52);
            this.chkOverlayAll.Name = "chkOverlayAll";
            this.chkOverlayAll.Properties.Caption = "叠加全部";
            this.chkOverlayAll.Size = new System.Drawing.Size(75, 19);
            this.chkOverlayAll.TabIndex = 83;
            // 
            // chkNotOverlayCalculate
            // 
            this.chkNotOverlayCalculate.Location = new System.Drawing.Point(3, 52);
            this.chkNotOverlayCalculate.Name = "chkNotOverlayCalculate";
            this.chkNotOverlayCalculate.Properties.Caption = "不叠加计算";
            this.chkNotOverlayCalculate.Size = new System.Drawing.Size(88, 19);
            this.chkNotOverlayCalculate.TabIndex = 3;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(485, 31);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(48, 14);
            this.labelControl3.TabIndex = 2;
            this.labelControl3.Text = "购买数量";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(348, 31);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(48, 14);
            this.labelControl2.TabIndex = 2;
            this.labelControl2.Text = "购买次数";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(312, 31);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(12, 14);
            this.labelControl1.TabIndex = 2;
            this.labelControl1.Text = "天";
            // 
            // txtBuyCount
            // 
            this.txtBuyCount.Location = new System.Drawing.Point(539, 28);
            this.txtBuyCount.Name = "txtBuyCount";
            this.txtBuyCount.Properties.Mask.EditMask = "\\d*";
            this.txtBuyCount.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtBuyCount.Properties.Mask.ShowPlaceHolders = false;
            this.txtBuyCount.Size = new System.Drawing.Size(56, 20);
            this.txtBuyCount.TabIndex = 1;
            // 
            // txtBuyTimes
            // 
            this.txtBuyTimes.Location = new System.Drawing.Point(402, 28);
            this.txtBuyTimes.Name = "txtBuyTimes";
            this.txtBuyTimes.Properties.Mask.EditMask = "\\d*";
            this.txtBuyTimes.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtBuyTimes.Properties.Mask.ShowPlaceHolders = false;
            this.txtBuyTimes.Size = new System.Drawing.Size(56, 20);
            this.txtBuyTimes.TabIndex = 1;
            // 
            // txtBirthRangeDay
            // 
            this.txtBirthRangeDay.Location = new System.Drawing.Point(265, 28);
            this.txtBirthRangeDay.Name = "txtBirthRangeDay";
            this.txtBirthRangeDay.Properties.Mask.EditMask = "\\d*";
            this.txtBirthRangeDay.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtBirthRangeDay.Properties.Mask.ShowPlaceHolders = false;
            this.txtBirthRangeDay.Size = new System.Drawing.Size(40, 20);
            this.txtBirthRangeDay.TabIndex = 1;
            // 
            // rbBirthRangeDay
            // 
            this.rbBirthRangeDay.AutoSize = true;
            this.rbBirthRangeDay.Location = new System.Drawing.Point(188, 30);
            this.rbBirthRangeDay.Name = "rbBirthRangeDay";
            this.rbBirthRangeDay.Size = new System.Drawing.Size(73, 18);
            this.rbBirthRangeDay.TabIndex = 0;
            this.rbBirthRangeDay.TabStop = true;
            this.rbBirthRangeDay.Text = "生日前后";
            this.rbBirthRangeDay.UseVisualStyleBackColor = true;
            this.rbBirthRangeDay.CheckedChanged += new System.EventHandler(this.rbBirthRangeDay_CheckedChanged);
            // 
            // rbBirthday
            // 
            this.rbBirthday.AutoSize = true;
            this.rbBirthday.Location = new System.Drawing.Point(95, 30);
            this.rbBirthday.Name = "rbBirthday";
            this.rbBirthday.Size = new System.Drawing.Size(73, 18);
            this.rbBirthday.TabIndex = 0;
            this.rbBirthday.TabStop = true;
            this.rbBirthday.Text = "生日当日";
            this.rbBirthday.UseVisualStyleBackColor = true;
            this.rbBirthday.CheckedChanged += new System.EventHandler(this.radioButton2_CheckedChanged);
            // 
            // rbBirthMonth
            // 
            this.rbBirthMonth.AutoSize = true;
            this.rbBirthMonth.Location = new System.Drawing.Point(5, 30);
            this.rbBirthMonth.Name = "rbBirthMonth";
            this.rbBirthMonth.Size = new System.Drawing.Size(73, 18);
            this.rbBirthMonth.TabIndex = 0;
            this.rbBirthMonth.TabStop = true;
            this.rbBirthMonth.Text = "生日当月";
            this.rbBirthMonth.UseVisualStyleBackColor = true;
            // 
            // tabControlDorvitec1
            // 
            this.tabControlDorvitec1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControlDorvitec1.Location = new System.Drawing.Point(4, 340);
            this.tabControlDorvitec1.Margin = new System.Windows.Forms.Padding(1);
            this.tabControlDorvitec1.Name = "tabControlDorvitec1";
            this.tabControlDorvitec1.SelectedTabPage = this.xtraTabPage1;
            this.tabControlDorvitec1.Size = new System.Drawing.Size(606, 180);
            this.tabControlDorvitec1.TabIndex = 75;
            this.tabControlDorvitec1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1,
            this.xtraTabPage2,
            this.tabPromo,
            this.xtraTabPage3});
            this.tabControlDorvitec1.SelectedPageChanging += new DevExpress.XtraTab.TabPageChangingEventHandler(this.tabControlDorvitec1_SelectedPageChanging);
            this.tabControlDorvitec1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tabControlDorvitec1_MouseDown);
            this.tabControlDorvitec1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.tabControlDorvitec1_MouseMove);
            this.tabControlDorvitec1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.tabControlDorvitec1_MouseUp);
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Controls.Add(this.promoCustomerCondition1);
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Size = new System.Drawing.Size(600, 151);
            this.xtraTabPage1.Text = "&1.促销渠道";
            // 
            // promoCustomerCondition1
            // 
            this.promoCustomerCondition1.DataSource = null;
            this.promoCustomerCondition1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.promoCustomerCondition1.Language = "A";
            this.promoCustomerCondition1.Location = new System.Drawing.Point(0, 0);
            this.promoCustomerCondition1.Name = "promoCustomerCondition1";
            this.promoCustomerCondition1.ReturnID = 0;
            this.promoCustomerCondition1.ReturnMessage = "没有数据";
            this.promoCustomerCondition1.Size = new System.Drawing.Size(600, 151);
            this.promoCustomerCondition1.TabIndex = 0;
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.Controls.Add(this.promoGoodsCondition1);
            this.xtraTabPage2.Name = "xtraTabPage2";
            this.xtraTabPage2.Size = new System.Drawing.Size(600, 109);
            this.xtraTabPage2.Text = "&2.促销货品条件";
            // 
            // promoGoodsCondition1
            // 
            this.promoGoodsCondition1.DataSource = null;
            this.promoGoodsCondition1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.promoGoodsCondition1.GroupType = 1;
            this.promoGoodsCondition1.GroupVisible = true;
            this.promoGoodsCondition1.Language = "A";
            this.promoGoodsCondition1.Location = new System.Drawing.Point(0, 0);
            this.promoGoodsCondition1.Name = "promoGoodsCondition1";
            this.promoGoodsCondition1.ReturnID = 0;
            this.promoGoodsCondition1.ReturnMessage = "没有数据";
            this.promoGoodsCondition1.Size = new System.Drawing.Size(600, 109);
            this.promoGoodsCondition1.TabIndex = 0;
            // 
            // tabPromo
            // 
            this.tabPromo.Controls.Add(this.tableLayoutPanel1);
            this.tabPromo.Name = "tabPromo";
            this.tabPromo.Size = new System.Drawing.Size(600, 109);
            this.tabPromo.Text = "&3.促销方式";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 424F));
            this.tableLayoutPanel1.Controls.Add(this.dgPromo, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panelControl1, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(600, 109);
            this.tableLayoutPanel1.TabIndex = 14;
            // 
            // dgPromo
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.dgPromo, 3);
            this.dgPromo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgPromo.Location = new System.Drawing.Point(3, 28);
            this.dgPromo.MainView = this.gvPromo;
            this.dgPromo.Name = "dgPromo";
            this.dgPromo.Size = new System.Drawing.Size(594, 78);
            this.dgPromo.TabIndex = 13;
            this.dgPromo.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvPromo});
            // 
            // gvPromo
            // 
            this.gvPromo.GridControl = this.dgPromo;
            this.gvPromo.IndicatorWidth = 40;
            this.gvPromo.Name = "gvPromo";
            this.gvPromo.OptionsBehavior.Editable = false;
            this.gvPromo.OptionsNavigation.EnterMoveNextColumn = true;
            this.gvPromo.OptionsView.ShowGroupPanel = false;
            this.gvPromo.InitNewRow += new DevExpress.XtraGrid.Views.Grid.InitNewRowEventHandler(this.gvPromo_InitNewRow);
            this.gvPromo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gvPromo_KeyDown);
            this.gvPromo.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(this.gvPromo_ValidatingEditor);
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(4, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 14;
            this.label1.Text = "计算类型";
            // 
            // panelControl1
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.panelControl1, 2);
            this.panelControl1.Controls.Add(this.rdoGroupType2);
            this.panelControl1.Controls.Add(this.rdoGroupType1);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl1.Location = new System.Drawing.Point(63, 3);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(534, 19);
            this.panelControl1.TabIndex = 15;
            // 
            // rdoGroupType2
            // 
            this.rdoGroupType2.AutoSize = true;
            this.rdoGroupType2.BackColor = System.Drawing.Color.Transparent;
            this.rdoGroupType2.Location = new System.Drawing.Point(96, 1);
            this.rdoGroupType2.Name = "rdoGroupType2";
            this.rdoGroupType2.Size = new System.Drawing.Size(85, 18);
            this.rdoGroupType2.TabIndex = 14;
            this.rdoGroupType2.Text = "吊牌价折扣";
            this.rdoGroupType2.UseVisualStyleBackColor = false;
            this.rdoGroupType2.CheckedChanged += new System.EventHandler(this.rdoGroupType2_CheckedChanged);
            // 
            // rdoGroupType1
            // 
            this.rdoGroupType1.AutoSize = true;
            this.rdoGroupType1.BackColor = System.Drawing.Color.Transparent;
            this.rdoGroupType1.Checked = true;
            this.rdoGroupType1.Location = new System.Drawing.Point(5, 0);
            this.rdoGroupType1.Name = "rdoGroupType1";
            this.rdoGroupType1.Size = new System.Drawing.Size(85, 18);
            this.rdoGroupType1.TabIndex = 15;
            this.rdoGroupType1.TabStop = true;
            this.rdoGroupType1.Text = "实卖价折扣";
            this.rdoGroupType1.UseVisualStyleBackColor = false;
            this.rdoGroupType1.CheckedChanged += new System.EventHandler(this.rdoGroupType1_CheckedChanged);
            // 
            // xtraTabPage3
            // 
            this.xtraTabPage3.Controls.Add(this.dgRepeat);
            this.xtraTabPage3.Controls.Add(this.btnRepeat);
            this.xtraTabPage3.Name = "xtraTabPage3";
            this.xtraTabPage3.Size = new System.Drawing.Size(600, 109);
            this.xtraTabPage3.Text = "&4.叠加";
            // 
            // dgRepeat
            // 
            this.dgRepeat.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgRepeat.Location = new System.Drawing.Point(3, 32);
            this.dgRepeat.MainView = this.gvRepeat;
            this.dgRepeat.Name = "dgRepeat";
            this.dgRepeat.Size = new System.Drawing.Size(594, 74);
            this.dgRepeat.TabIndex = 1;
            this.dgRepeat.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvRepeat});
            this.dgRepeat.Click += new System.EventHandler(this.dgRepeat_Click);
            // 
            // gvRepeat
            // 
            this.gvRepeat.GridControl = this.dgRepeat;
            this.gvRepeat.Name = "gvRepeat";
            this.gvRepeat.OptionsBehavior.Editable = false;
            this.gvRepeat.OptionsCustomization.AllowFilter = false;
            this.gvRepeat.OptionsView.ShowGroupPanel = false;
            // 
            // btnRepeat
            // 
            this.btnRepeat.Location = new System.Drawing.Point(3, 3);
            this.btnRepeat.Name = "btnRepeat";
            this.btnRepeat.Size = new System.Drawing.Size(75, 23);
            this.btnRepeat.TabIndex = 0;
            this.btnRepeat.Text = "叠加";
            this.btnRepeat.Click += new System.EventHandler(this.btnRepeat_Click);
            // 
            // txtIsCancelTag
            // 
            this.txtIsCancelTag.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtIsCancelTag.EditValue = "未取消";
            this.txtIsCancelTag.Enabled = false;
            this.txtIsCancelTag.Location = new System.Drawing.Point(454, 1);
            this.txtIsCancelTag.Name = "txtIsCancelTag";
            this.txtIsCancelTag.Properties.Appearance.BorderColor = System.Drawing.Color.Blue;
            this.txtIsCancelTag.Properties.Appearance.Font = new System.Drawing.Font("黑体", 12F);
            this.txtIsCancelTag.Properties.Appearance.ForeColor = System.Drawing.Color.Blue;
            this.txtIsCancelTag.Properties.Appearance.Options.UseBorderColor = true;
            this.txtIsCancelTag.Properties.Appearance.Options.UseFont = true;
            this.txtIsCancelTag.Properties.Appearance.Options.UseForeColor = true;
            this.txtIsCancelTag.Properties.Appearance.Options.UseTextOptions = true;
            this.txtIsCancelTag.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.txtIsCancelTag.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.txtIsCancelTag.Size = new System.Drawing.Size(63, 22);
            this.txtIsCancelTag.TabIndex = 76;
            // 
            // showDataControl1
            // 
            this.showDataControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.showDataControl1.Language = "A";
            this.showDataControl1.Location = new System.Drawing.Point(0, 527);
            this.showDataControl1.Name = "showDataControl1";
            this.showDataControl1.ReturnID = 0;
            this.showDataControl1.ReturnMessage = "没有数据";
            this.showDataControl1.Size = new System.Drawing.Size(606, 38);
            this.showDataControl1.TabIndex = 78;
            // 
            // FormPromotions19
            // 
            this.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Appearance.ForeColor = System.Drawing.Color.Navy;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.Controls.Add(this.tabControlDorvitec1);
            this.Controls.Add(this.showDataControl1);
            this.Controls.Add(this.txtIsCancelTag);
            this.Controls.Add(this.gbxOptions);
            this.Controls.Add(this.promoMainInfo1);
            this.Controls.Add(this.txtIsPostedTag);
            this.Controls.Add(this.lblCustomer);
            this.Name = "FormPromotions19";
            this.Size = new System.Drawing.Size(610, 568);
            this.Load += new System.EventHandler(this.FormPromotions8_Load);
            ((System.ComponentModel.ISupportInitialize)(this.txtIsPostedTag.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbxOptions)).EndInit();
            this.gbxOptions.ResumeLayout(false);
            this.gbxOptions.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkSuperposeDiscountTicket.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkOverlayAll.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkNotOverlayCalculate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBuyCount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBuyTimes.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBirthRangeDay.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControlDorvitec1)).EndInit();
            this.tabControlDorvitec1.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            this.xtraTabPage2.ResumeLayout(false);
            this.tabPromo.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgPromo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPromo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            this.xtraTabPage3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgRepeat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvRepeat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIsCancelTag.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Dorvitec.Windows.LabelDorvitec lblCustomer;
        private Dorvitec.Windows.TextBoxDorvitec txtIsPostedTag;      //是否审核标志
        private PromoMainInfo promoMainInfo1;
        private Windows.GroupBoxDorvitec gbxOptions;
        private Windows.TabControlDorvitec tabControlDorvitec1;

        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private DevExpress.XtraTab.XtraTabPage tabPromo;
        private PromoCustomerCondition promoCustomerCondition1;
        private PromoGoodsCondition promoGoodsCondition1;
        private Windows.DataGridViewDorvitec dgPromo;
        private DevExpress.XtraGrid.Views.Grid.GridView gvPromo;
        private Windows.TextBoxDorvitec txtIsCancelTag;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit txtBirthRangeDay;
        private System.Windows.Forms.RadioButton rbBirthRangeDay;
        private System.Windows.Forms.RadioButton rbBirthday;
        private System.Windows.Forms.RadioButton rbBirthMonth;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit txtBuyCount;
        private DevExpress.XtraEditors.TextEdit txtBuyTimes;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage3;
        private DevExpress.XtraGrid.GridControl dgRepeat;
        private DevExpress.XtraGrid.Views.Grid.GridView gvRepeat;
        private DevExpress.XtraEditors.SimpleButton btnRepeat;
        private DevExpress.XtraEditors.CheckEdit chkNotOverlayCalculate;
        private ShowDataControl showDataControl1;
        private DevExpress.XtraEditors.CheckEdit chkOverlayAll;
        private DevExpress.XtraEditors.CheckEdit chkSuperposeDiscountTicket;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label label1;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private Windows.RadioButtonDorvitec rdoGroupType2;
        private Windows.RadioButtonDorvitec rdoGroupType1;
    }
}
